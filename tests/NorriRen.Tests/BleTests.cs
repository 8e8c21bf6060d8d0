using Newtonsoft.Json;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.Services.Ble;
using Xunit;

namespace NorriRen.Tests
{
    [Collection("server")]
    public class BleTests
    {
        const string H01R = "C4:7F:51:10:00:01", H01L = "C4:7F:51:10:00:02", A16R = "C4:7F:51:16:00:01";
        readonly BleOperationServices s = new BleOperationServices();

        /// <summary>
        /// Builds an H01 request of the given protocol type with a fresh request id and, unless one
        /// is passed, an empty configuration.
        /// </summary>
        static conf_dspModel H01(string type, DSPinfoModel cfg = null) =>
            new conf_dspModel { requestId = Guid.NewGuid(), protocolType = type, chipType = "1", cfg = cfg ?? new DSPinfoModel() };

        static conf_dspModelA16 A16(string type, string di0, Cfg cfg = null) =>
            new conf_dspModelA16 { requestId = Guid.NewGuid(), protocolType = type, chipType = "2", DI0 = di0, DI1 = "0x03", cfg = cfg ?? new Cfg() };

        // Closing drops every connection, so each test starts from an open port and no aid.
        void Reopen()
        {
            s.Close();
            Assert.True(s.Open());
            s.ConnType(2);
        }

        [Fact]
        public void OpenAtAndScanGiveAidsWithLocationColourAndPicture()
        {
            Reopen();
            Assert.True(s.At());
            List<ScanBleModelDto> aids = s.Scan(0);
            // Scan lists four aids: aid 0 is the right H01 and aid 1 the left one, on channel 1.
            Assert.Equal(4, aids.Count);
            Assert.Equal(("H01 RIC", "Right", "Red", "images/11R.png", true), (aids[0].aidType, aids[0].location, aids[0].locationColor, aids[0].image, aids[0].BtnIsEnabled));
            Assert.Equal(("Left", "#326CF3", "images/11L.png", H01L, 1), (aids[1].location, aids[1].locationColor, aids[1].image, aids[1].mac, aids[1].channel));
            List<ScanBleModelDto> a16 = s.ScanA16(1);
            Assert.Equal(("A16", "A16", "images/71L.png"), (a16[3].chipType, a16[3].aidType, a16[3].image));
        }

        [Fact]
        public void EarIsConnectedQueriedAndDisconnected()
        {
            Reopen();
            Assert.True(s.Conn(0, H01R));
            Assert.Equal("", s.ConnStat(0));
            Assert.NotNull(s.Data(H01("3"), 0));
            Assert.True(s.Disc(0, true));
            Assert.Null(s.Data(H01("3"), 0));
        }

        [Fact]
        public void H01ConfigurationIsReadWrittenReadBackAndLocked()
        {
            Reopen();
            Assert.True(s.Conn(1, H01L));
            DSPinfoModel cfg = s.Data(H01("3"), 1);
            Assert.Equal((4, 4, 17, 17), (cfg.programs, cfg.program_configs.Length, cfg.program_configs[2].wdrc.Length, cfg.program_configs[2].eq.Length));
            cfg.program_configs[2].wdrc[3].low_level_gain += 5;
            cfg.program_configs[2].denoise_enabled = 0;
            conf_dspModel write = H01("4", cfg);
            write.mode = 2;
            write.protocolIndex = 30;
            Assert.NotNull(s.Data(write, 1));
            DSPinfoModel back = s.Data(H01("3"), 1);
            // The read-back must serialize exactly like the edited cfg, so both the gain change
            // and the denoise flag survived the write.
            Assert.Equal(JsonConvert.SerializeObject(cfg), JsonConvert.SerializeObject(back));
            Assert.Equal("true", s.DataLock(H01("7", back), 1));
        }

        [Fact]
        public void A16ProgramIsReadWrittenAndReadBackBesideGlobalData()
        {
            Reopen();
            Assert.True(s.Conn(0, A16R));
            // Global data (DI0 0x06) carries the aid's MAC, while program data is read with DI0
            // 0x01.
            Assert.Contains(A16R, s.DataA16(A16("0", "0x06"), 0));
            Cfg cfg = JsonConvert.DeserializeObject<CfgData>(s.DataA16(A16("0", "0x01"), 0)).cfg;
            Assert.Equal((17, 16), (cfg.eq.Length, cfg.mpoTK.Length));
            cfg.nr = 4;
            cfg.eq[5] = 3;
            Assert.Equal("200", s.DataWriteA16(A16("4", "0x01", cfg), 0));
            Assert.Equal(JsonConvert.SerializeObject(cfg), JsonConvert.SerializeObject(JsonConvert.DeserializeObject<CfgData>(s.DataA16(A16("0", "0x01"), 0)).cfg));
            // Data under DI0 0x00 is kept apart: the nr of 4 written under 0x01 does not show up
            // there.
            Assert.NotEqual(4, JsonConvert.DeserializeObject<CfgData>(s.DataA16(A16("0", "0x00"), 0)).cfg.nr);
            // A write with DI0 0x80 and DI1 0x05 still gets an answer, even without a request id
            // or configuration.
            Assert.NotNull(s.DataA16(new conf_dspModelA16 { protocolType = "4", DI0 = "0x80", DI1 = "0x05", ear = "0" }, 0));
        }

        [Fact]
        public void WiredTypeReadsTheD18IdAndSettingsWhichBluetoothWithoutAidDoesNot()
        {
            Reopen();
            conf_dspModel id = H01("8");
            id.DI0 = "0x0A";
            // The wired type answers with an empty string. Under it the D18 id can be read, and
            // ear 1 gives a configuration without any Conn call.
            Assert.Equal("", s.ConnType(0));
            Assert.Equal("D18-000A01", s.DataD18(id));
            Assert.NotNull(s.Data(H01("3"), 1));
            s.ConnType(2);
            // Back on Bluetooth with no aid connected, the D18 id comes back empty.
            Assert.Equal("", s.DataD18(id));
        }

        [Fact]
        public void RefusedCommandsGiveFalseNullOrEmpty()
        {
            s.Close();
            Assert.False(s.At());
            Assert.Empty(s.Scan(0));
            Assert.False(s.Conn(0, H01R));
            Assert.True(s.Open());
            s.ConnType(2);
            // The all-zero MAC is refused, and with nothing on ear 1, disconnect and lock refuse
            // too.
            Assert.False(s.Conn(0, "00:00:00:00:00:00"));
            Assert.False(s.Disc(1, true));
            Assert.Null(s.DataLock(H01("7"), 1));
            Assert.Null(s.DataA16(A16("0", "0x00"), 1));
            Assert.True(s.Conn(0, A16R) && s.Conn(1, H01L));
            // Ear 0 holds the A16 and ear 1 the H01, so reading one chip's data on the other's ear
            // gives null. Protocol type 9 is not accepted for an A16 write.
            Assert.Null(s.Data(H01("3"), 0));
            Assert.Null(s.DataA16(A16("0", "0x00"), 1));
            Assert.Null(s.DataWriteA16(A16("9", "0x00"), 0));
        }
    }
}
