using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorriRen.Infrastructure.Data;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.Services.Data;
using Xunit;

namespace NorriRen.Tests
{
    [Collection("server")]
    public class DataTests
    {
        readonly PatientInfoServices s = new PatientInfoServices();
        /// <summary>
        /// Eight hex characters of a new Guid. xUnit builds the class anew for each test, so each
        /// test gets its own tag.
        /// </summary>
        readonly string tag = Guid.NewGuid().ToString("N")[..8];

        /// <summary>
        /// Saves a patient with a fixed gender and birthday. The reply carries the new infoId and
        /// the id of the first session saved with it.
        /// </summary>
        GetPatientInfo Save(string first, string last) =>
            s.SavePatientInfo(new GetPatientInfoResuult { firstName = first, lastName = last, gender = 1, birthday = "1961-04-02" });

        static audiogrammodel[] Points(string value) =>
            new[] { "250", "1000", "4000" }.Select(f => new audiogrammodel { frequency = f, value = value }).ToArray();

        [Fact]
        public void ListFindsPatientsByPartOfFirstOrLastNameWithSessions()
        {
            GetPatientInfo a = Save("Ingrid" + tag, "Holm"), b = Save("Per", "Lund" + tag);
            List<UserInfoResult> both = s.GetUserPoint(1, 50, tag);
            // Newest first: b was saved after a, so it leads.
            Assert.Equal(new[] { b.infoId, a.infoId }, both.Select(x => x.infoId));
            // A search matches part of a name anywhere in it, so "grid" plus the tag finds
            // "Ingrid" plus the tag.
            UserInfoResult found = Assert.Single(s.GetUserPoint(1, 50, "grid" + tag));
            Assert.Equal("Holm", found.lastName);
            Assert.Equal(a.sessionId, Assert.Single(found.sessionResultDtoList).sessionId);
            Assert.Equal("听力图", found.stepName);
            Assert.Equal(b.infoId, Assert.Single(s.GetUserPoint(1, 50, "und" + tag)).infoId);
        }

        [Fact]
        public void PatientIsSavedWithFirstSessionAndReadBack()
        {
            GetPatientInfo saved = Save("Maja", tag);
            Assert.True(saved.success && saved.infoId > 0 && saved.sessionId > 0);
            PatientInfoModel read = s.GetUserPointByinfoid(saved.infoId);
            Assert.Equal(("Maja", tag, 1, "system"), (read.firstName, read.lastName, read.gender, read.createBy));
            Assert.Equal(0, s.GetUserPointByinfoid(saved.infoId + 100000).infoId);
        }

        [Fact]
        public void PatientIsEditedAndSessionAddedAndMoved()
        {
            GetPatientInfo p = Save("Old", tag);
            Assert.True(s.UpdatePatientInfo(new GetPatientInfoResuult { infoId = p.infoId, firstName = "New", lastName = tag, gender = 2, createBy = "system" }));
            Assert.Equal(("New", 2), (s.GetUserPointByinfoid(p.infoId).firstName, s.GetUserPointByinfoid(p.infoId).gender));
            GetPatientInfo added = s.AddSessionInfo(p.infoId);
            Assert.True(added.success && added.sessionId > p.sessionId);
            // Moving the added session to step 3 changes its step name too, and the list comes
            // back newest first.
            Assert.True(s.UpdateSessionState(added.sessionId, 3));
            List<PatientSessionResultDto> sessions = s.getPatientsessionInfo(p.infoId);
            Assert.Equal(new[] { (added.sessionId, 3, "预验配"), (p.sessionId, 1, "听力图") }, sessions.Select(x => (x.sessionId, x.step, x.stepName)));
        }

        [Fact]
        public void AudiogramIsSavedPerEarReadBackAndUpdated()
        {
            GetPatientInfo p = Save("Audio", tag);
            foreach (int ear in new[] { 0, 1 })
            {
                // Each ear gets its own air-conduction value, "20" for ear 0 and "21" for ear 1,
                // so the reads below can tell the ears apart.
                Assert.True(s.SaveAudiogramInfo(new SessionAudiogramInfoModel { infoId = p.infoId, sessionId = p.sessionId, ear = ear, noah4Guid = "", ac = Points("2" + ear), bc = Points("10"), mcl = Points("60"), ucl = Points("95") }));
            }
            Assert.Equal(new[] { 1, 0 }, s.GetAudiogramInfoResuults(p.infoId, p.sessionId).Select(x => x.ear));
            SessionAudiogramInfoModel left = Assert.Single(s.GetAudiogramInfoResuultsByEar(p.infoId, p.sessionId, 1));
            Assert.Equal("21", left.ac[0].value);
            left.ac = Points("35");
            Assert.True(s.UpdateAudiogramInfoResults(left));
            Assert.Equal("35", s.GetAudiogramInfoResuultsByEar(p.infoId, p.sessionId, 1)[0].ac[2].value);
            // Updating ear 1 to 35 leaves ear 0 at its 20.
            Assert.Equal("20", s.GetAudiogramInfoResuultsByEar(p.infoId, p.sessionId, 0)[0].ac[2].value);
        }

        [Fact]
        public void CatalogueIsReadPerLanguageAndSessionAidsAreSavedAndReplaced()
        {
            List<conf_modelInfoDto> catalogue = s.GetconfModelInfo(2);
            // Language 2 has at least these series, and its catalogue comes sorted by name in
            // descending ordinal order. An unknown language gives an empty list.
            Assert.Subset(catalogue.Select(x => x.seriesName).ToHashSet(), new HashSet<string> { "H01", "Xline", "Sonus 7E", "Alitus", "Pima EQ", "A16" });
            Assert.Equal(catalogue.OrderByDescending(x => x.name, StringComparer.Ordinal).Select(x => x.name), catalogue.Select(x => x.name));
            Assert.Empty(s.GetconfModelInfo(9));
            conf_modelInfoDto cic = s.GetconfModelInfoByModeId(73, 2);
            Assert.Equal(("A16 CIC", "images/73L.png"), (cic.modelName, cic.imageUrlL));

            GetPatientInfo p = Save("Aids", tag);
            conf_modelInfoDto Aid(long model, string aid, int ear) => new conf_modelInfoDto { modelId = model, aid = aid, ear = ear, infoId = p.infoId, sessionId = p.sessionId };
            Assert.True(s.UpdateHearAids(new List<conf_modelInfoDto> { Aid(71, "R" + tag, 0), Aid(72, "L" + tag, 1) }));
            Assert.Equal(new[] { (0, 71L), (1, 72L) }, s.GetHearingAid(p.infoId, p.sessionId, 2).Select(x => (x.ear, x.modelId)).OrderBy(x => x));
            // Saving aids replaces all of the session's aids. After a list holding only model 73,
            // just that one is left, and its name comes from the catalogue.
            Assert.True(s.UpdateHearAids(new List<conf_modelInfoDto> { Aid(73, "R" + tag, 0) }));
            conf_modelInfoDto now = Assert.Single(s.GetHearingAid(p.infoId, p.sessionId, 2));
            Assert.Equal((0, 73L, "A16 CIC"), (now.ear, now.modelId, now.modelName));
        }

        [Fact]
        public void FittingIsInsertedFoundByEarAndUpdated()
        {
            GetPatientInfo p = Save("Fit", tag);
            Assert.True(s.InsertFitting(new SessionFittingInfoModel { infoId = p.infoId, sessionId = p.sessionId, ear = 0, dspData = new DSPinfoModel { programs = 1 } }));
            Assert.Single(s.GetFittingByear(p.infoId, p.sessionId, 0));
            Assert.Empty(s.GetFittingByear(p.infoId, p.sessionId, 1));
            Assert.True(s.InsertFittingA16(new SessionFittingInfoModelA16 { infoId = p.infoId, sessionId = p.sessionId, ear = 1, dspData = new DSPA16InfoModel() }));
            Assert.Single(s.GetFittingA16Byear(p.infoId, p.sessionId, 1));
            // Formula type 2 and a four-program configuration go to the ear 0 fitting as JSON
            // text.
            Assert.True(s.UpdateFitting(p.infoId, p.sessionId, 0, JsonConvert.SerializeObject(new DSPinfoModel { programs = 4 }), 2));
            RequestWheleMessage Is(string name, long value) => new RequestWheleMessage { name = name, value = value.ToString() };
            string reply = new PatientInfrastructure().InfoSelect(3, new RequesetSelectMessage { wheres = new[] { Is("sessionId", p.sessionId), Is("ear", 0) } });
            JToken row = Assert.Single(JObject.Parse(reply)["body"]);
            Assert.Equal((2, 4), ((int)row["formulaType"], (int)row["dspData"]["programs"]));
        }

        [Fact]
        public void SessionAndPatientAreDeleted()
        {
            GetPatientInfo p = Save("Gone", tag);
            long second = s.AddSessionInfo(p.infoId).sessionId;
            // Deleting the first session leaves only the session added after it.
            Assert.True(s.DelectSession(p.sessionId));
            Assert.Equal(second, Assert.Single(s.getPatientsessionInfo(p.infoId)).sessionId);
            Assert.True(s.DelectUser(p.infoId));
            Assert.Equal(0, s.GetUserPointByinfoid(p.infoId).infoId);
            Assert.Empty(s.GetUserPoint(1, 50, tag));
        }

        [Fact]
        public void VersionIsRead() => Assert.Equal("1.0.0", s.GetVersionByApp().majorVersionNumber);

        [Fact]
        public void PatientListIsPagedAndNumberedPerPage()
        {
            GetPatientInfo a = Save("First", tag), b = Save("Second", tag), c = Save("Third", tag);
            // Page size 2 over three tagged patients, newest first: page 1 holds c and b with
            // indexes 1 and 2, and page 2 holds a, numbered 1 again.
            Assert.Equal(new[] { (c.infoId, 1), (b.infoId, 2) }, s.GetUserPoint(1, 2, tag).Select(x => (x.infoId, x.index)));
            Assert.Equal((a.infoId, 1), s.GetUserPoint(2, 2, tag).Select(x => (x.infoId, x.index)).Single());
        }

        [Fact]
        public void UnreachableServerGivesFalseAndEmptyResults()
        {
            string server = Environment.GetEnvironmentVariable("NORRIREN_SERVER");
            // Nothing is expected to listen on port 1 of the loopback address, so every call below
            // should fail. The setting is process-wide, so the finally block restores the old
            // value for the tests that follow.
            Environment.SetEnvironmentVariable("NORRIREN_SERVER", "http://127.0.0.1:1");
            try
            {
                Assert.Empty(s.GetUserPoint(1, 50, ""));
                Assert.False(s.SavePatientInfo(new GetPatientInfoResuult()).success);
                Assert.False(s.UpdateSessionState(1, 2) || s.DelectSession(1) || s.InsertFitting(new SessionFittingInfoModel()));
                Assert.Empty(s.GetconfModelInfo(1));
                // A failed version read still gives an object, but its major version is null.
                Assert.Null(s.GetVersionByApp().majorVersionNumber);
            }
            finally
            {
                Environment.SetEnvironmentVariable("NORRIREN_SERVER", server);
            }
        }
    }
}
