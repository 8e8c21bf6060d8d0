/*
 * Checks the fitting-algorithm service against fixed inputs: target curves from flat audiograms,
 * gain and MPO steps on H01 and A16 configurations, first fittings from targets, assistant
 * suggestions, and the assistant and language lists. Small builders make the inputs. H01Cfg and
 * A16Cfg set every channel alike, and Step changes one value on one row and channel, so each
 * expected figure traces back to a single change. The NewFitting tests pass the output of Target
 * back in as ynl2, one row for each input level: 50, 65 and 80.
 */
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.Services.Algorithm;
using Xunit;

namespace NorriRen.Tests
{
    /// <summary>
    /// Sits in the xUnit "server" collection, so it never runs in parallel with the other test
    /// classes of that collection.
    /// </summary>
    [Collection("server")]
    public class AlgorithmTests
    {
        readonly AlgorithmServices s = new AlgorithmServices();

        // A flat loss as the callers send it: 11 audiogram points with zeros inserted at 1 and 3.
        static List<int> Loss(int db)
        {
            List<int> list = Enumerable.Repeat(db, 11).ToList();
            // With db 40 the list becomes 40, 0, 40, 0 and then nine more 40s, 13 entries in all.
            list.Insert(1, 0);
            list.Insert(3, 0);
            return list;
        }

        List<AlgorithmInfoModel> Target(string level, int loss, string isGain = "0") => s.targetCurveData(new AlgorithmInfoDto
        {
            nLevel = level, isGain = isGain, ac = Loss(loss), bc = Loss(0), tonal = "0", ear = 0, model = "H01 RIC", requestId = Guid.NewGuid()
        });

        /// <summary>
        /// One program whose 17 WDRC channels are identical, so before any step every channel
        /// should give the same figures.
        /// </summary>
        static DSPinfoModel H01Cfg() => new DSPinfoModel
        {
            programs = 1,
            program_configs = new[] { new Program_configsItem { eq = new int[17], wdrc = Enumerable.Range(0, 17).Select(k => new WdrcItem { lower_threshold = 50, low_level_gain = 20, compress_ratio = 2, agco = -10 }).ToArray() } }
        };

        static Cfg A16Cfg(int eq) => new Cfg { nr = 2, fbc = 1, eq = Enumerable.Repeat(eq, 17).ToArray(), mpoTK = Enumerable.Repeat(5, 16).ToArray() };

        // Rows big, center, small with one step on one channel.
        static List<int[]> Step(int row, int channel, int db)
        {
            List<int[]> rows = Enumerable.Range(0, 3).Select(r => new int[16]).ToList();
            rows[row][channel] = db;
            return rows;
        }

        [Fact]
        public void TargetPointsFollowThresholdsAndInputLevel()
        {
            List<AlgorithmInfoModel> normal = Target("65", 40);
            Assert.Equal(new double[] { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 }, normal.Select(p => p.x));
            // Index 4 is 1000 Hz. A loss 20 dB greater raises the target by 10 (85 to 95), and an
            // input 15 dB lower drops it by 12 (85 to 73). With isGain "1" the same point is 20,
            // which is 85 less the 65 dB input.
            Assert.Equal((85.0, 95.0, 73.0, 20.0), (normal[4].y, Target("65", 60)[4].y, Target("50", 40)[4].y, Target("65", 40, "1")[4].y));
        }

        [Fact]
        public void CurveDataAppliesGainAndMpoStepsToTheH01Program()
        {
            DSPinfoModel cfg = H01Cfg();
            curveDataInfoModel before = s.curveData(new curveDataInfoDTO { data = new List<int[]>(), mpoList = new List<int>(), chipType = 1, cfg = cfg });
            Assert.Equal((3, 16, 3, 16, 16), (before.curve.Count, before.curve[2].Length, before.curveGain.Count, before.yMax.Length, before.ratio.Length));
            // A channel with low-level gain 20 and ratio 2 drops by 7.5 from row to row (20, 12.5,
            // 5), and with no step there is nothing to send.
            Assert.Equal((20.0, 12.5, 5.0, 110.0, 2.0), (before.curveGain[0][4], before.curveGain[1][4], before.curveGain[2][4], before.yMax[4], before.ratio[4]));
            Assert.Empty(before.protocolIndexs);
            // Every MPO value equals the configured agco of -10 except channel 9 at -4, so only
            // channel 9 counts as an MPO change.
            List<int> mpo = Enumerable.Repeat(-10, 16).ToList();
            mpo[9] = -4;
            curveDataInfoModel after = s.curveData(new curveDataInfoDTO { xx = 1, data = Step(1, 4, 3), mpoList = mpo, chipType = 1, cfg = cfg });
            // A 3 dB step on the center row of channel 4 lifts all three rows by 3 (23, 15.5, 8).
            // Raising channel 9's MPO by 6 lifts its yMax by 6, from 110 to 116.
            Assert.Equal((23.0, 15.5, 8.0, 116.0), (after.curveGain[0][4], after.curveGain[1][4], after.curveGain[2][4], after.yMax[9]));
            // Both changed channels, 4 for the gain step and 9 for the MPO, go out in one protocol
            // entry.
            Assert.Equal(new[] { 4, 9 }, Assert.Single(after.protocolIndexs).channels);
            Assert.Equal((23, -4), (after.cfg.program_configs[0].wdrc[4].low_level_gain, after.cfg.program_configs[0].wdrc[9].agco));
        }

        [Fact]
        public void CurveDataA16AppliesGainAndMpoStepsToTheCfg()
        {
            List<int> mpo = Enumerable.Repeat(5, 16).ToList();
            mpo[0] = 3;
            // Channel 3 gets a 2 dB step on the small row, and channel 0's MPO goes from 5 to 3
            // while the rest stay at the configured 5.
            curveDataInfoModelA16 r = s.curveDataA16(new curveDataInfoDTOA16 { xx = 1, data = Step(2, 3, 2), mpoList = mpo, chipType = 2, mode = 1, cfg = A16Cfg(10) });
            Assert.Equal((25.0, 22.0, 17.0, 114.0, 110.0), (r.curveGain[0][3], r.curveGain[1][3], r.curveGain[2][3], r.yMax[0], r.yMax[1]));
            Assert.Equal(new[] { 0, 3 }, Assert.Single(r.protocolIndexs).channels);
            Assert.Equal(1, r.protocolIndexs[0].protocolIndex);
            // The 2 dB step moves eq[3] only from 10 to 11, and the new MPO value of 3 lands in
            // mpoTK[0].
            Assert.Equal((11, 3), (r.cfg.eq[3], r.cfg.mpoTK[0]));
        }

        [Fact]
        public void NewFittingH01FitsTheTargetsOnceThenLeavesTheCfg()
        {
            List<double[]> ynl2 = new[] { "50", "65", "80" }.Select(l => Target(l, 40).Select(p => p.y).ToArray()).ToList();
            NewFittingModelH01 fit = s.NewFittingH01(new NewFittingModelDTOH01 { ynl2 = ynl2, gainPer = 1, chipType = 1, cfg = H01Cfg() });
            Assert.Equal(Enumerable.Range(0, 16), Assert.Single(fit.protocolIndexs).channels);
            // Rows 3 dB apart over 15 dB input steps match a ratio of 1.25: 15 × (1 − 1/1.25) = 3.
            Assert.Equal((23.0, 20.0, 17.0), (fit.curveGain[0][2], fit.curveGain[1][2], fit.curveGain[2][2]));
            Assert.Equal((23, 1.25), (fit.cfg.program_configs[0].wdrc[2].low_level_gain, fit.cfg.program_configs[0].wdrc[2].compress_ratio));
            // Fitting again from the already fitted configuration must find nothing to send.
            Assert.Empty(s.NewFittingH01(new NewFittingModelDTOH01 { ynl2 = ynl2, gainPer = 1, chipType = 1, cfg = fit.cfg }).protocolIndexs);
        }

        [Fact]
        public void NewFittingA16SetsTheEqOfEveryChannel()
        {
            List<double[]> ynl2 = new[] { "50", "65", "80" }.Select(l => Target(l, 40).Select(p => p.y).ToArray()).ToList();
            // Mode 2 is expected back as the protocol index, with all 16 channels in it.
            NewFittingModelA16 fit = s.NewFittingA16(new NewFittingModelDTOA16 { ynl2 = ynl2, gainPer = 1, chipType = 2, mode = 2, cfg = A16Cfg(0) });
            Assert.Equal((2, 16), (Assert.Single(fit.protocolIndexs).protocolIndex, fit.protocolIndexs[0].channels.Length));
            Assert.Equal((10, 20.0), (fit.cfg.eq[7], fit.curveGain[1][7]));
        }

        [Fact]
        public void AssistantSuggestionChangesItsBandOrNothingAtTheLimit()
        {
            Assistant_FittingModel h01 = s.Assistant_Fitting(new AssistantInfoDTO { assistantId = 24, chipType = 1, cfg = H01Cfg() });
            // Suggestion 24 touches channels 11 to 15 only. Channel 11 goes from 20 to 23 while
            // channel 10 keeps its 20.
            Assert.Equal(new[] { 11, 12, 13, 14, 15 }, Assert.Single(h01.protocolIndexs).channels);
            Assert.Equal((20, 23), (h01.cfg.program_configs[0].wdrc[10].low_level_gain, h01.cfg.program_configs[0].wdrc[11].low_level_gain));
            // Suggestion 123 lowers eq[4] from 10 to 8. Starting from eq 0, the same suggestion
            // sends no protocol entry.
            Assistant_FittingModelA16 a16 = s.Assistant_FittingA16(new AssistantInfoDTOA16 { assistantId = 123, chipType = 2, cfg = A16Cfg(10) });
            Assert.Equal((8, 10), (a16.cfg.eq[4], a16.cfg.eq[5]));
            Assert.Empty(s.Assistant_FittingA16(new AssistantInfoDTOA16 { assistantId = 123, chipType = 2, cfg = A16Cfg(0) }).protocolIndexs);
            Assert.Null(s.Assistant_Fitting(new AssistantInfoDTO { assistantId = 999, chipType = 1, cfg = H01Cfg() }).cfg);
        }

        [Fact]
        public void AssistantTopicsQuestionsAndLanguagesComeByLanguage()
        {
            List<fitting_assistantTopModel> topics = s.getfitting_assistantTop(1);
            List<fitting_assistantModel> questions = s.getfitting_assistant(1);
            // Language 1 has six topics, two of them at level 0. Each of its five questions points
            // at one of those topics through questionType.
            Assert.Equal((6, 2), (topics.Count, topics.Count(t => t.level == 0)));
            Assert.Equal(5, questions.Count);
            Assert.All(questions, q => Assert.Contains(topics, t => t.assistantTopId == q.questionType));
            Assert.Equal(new[] { 0, 1, 2, 3 }, s.GetLanguageInfo().Select(l => l.languageId));
        }
    }
}
