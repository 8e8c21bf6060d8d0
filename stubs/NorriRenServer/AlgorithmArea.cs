/*
 * Stand-in for the fitting algorithm (/algorithm), a plain rule computed from each request.
 * Targets: insertion gain = half the air-conduction loss, plus a quarter of any air-bone gap,
 * plus more gain for soft input (loss / 200 per dB below 65), plus 3 dB below 1 kHz for tonal
 * languages; points at the 11 audiogram frequencies, y = output (input + gain) or gain.
 * Device curves, 16 channels, inputs 50/65/80 dB, output limited by yMax:
 *   H01: WDRC item k of program_configs[mode]: gain = low_level_gain above lower_threshold
 *        reduced by (1 - 1/compress_ratio) per dB; yMax = 120 + agco (agco <= 0).
 *   A16: gain at 65 = 2 * eq[k] (eq 0..20), +5 - nr at 50, -5 at 80; yMax = 120 - 2 * mpoTK[k].
 * Changes (curve data deltas, MPO lists, first fits, assistant suggestions: "gain" and "band" of
 * the question's row in data.json) are written into the cfg sent, which comes back with
 * protocolIndexs = the program (mode) and the channels changed.
 * Languages and the assistant's topics and questions come from data.json.
 */
using Newtonsoft.Json.Linq;

namespace NorriRenServer
{
    public static class AlgorithmArea
    {
        const int Channels = 16;
        static readonly double[] Freqs = { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };
        static readonly int[] Levels = { 50, 65, 80 };
        static JObject data;

        public static void Map(WebApplication app)
        {
            Post(app, "targetCurveData", Target);
            Post(app, "curveData", d => Adjust(d, false));
            Post(app, "curveDataA16", d => Adjust(d, true));
            Post(app, "newFittingH01", d => FirstFit(d, false));
            Post(app, "newFittingA16", d => FirstFit(d, true));
            Post(app, "assistantFitting", d => Assistant(d, false));
            Post(app, "assistantFittingA16", d => Assistant(d, true));
            Post(app, "languages", d => Data()["languages"]);
            Post(app, "fittingAssistantTop", d => ByLanguage("assistantTop", d));
            Post(app, "fittingAssistant", d => ByLanguage("assistant", d));
        }

        static JToken Target(JToken d)
        {
            List<int> ac = Thresholds(d["ac"]), bc = Thresholds(d["bc"]);
            int level = int.Parse((string)d["nLevel"]);
            JArray points = new JArray();
            for (int i = 0; i < Freqs.Length && i < ac.Count; i++)
            {
                double gap = i < bc.Count && bc[i] > 0 ? Math.Max(0, ac[i] - bc[i]) : 0;
                double gain = Math.Max(0, ac[i] / 2.0 + gap / 4 + (65 - level) * ac[i] / 200.0 + ((string)d["tonal"] == "1" && Freqs[i] < 1000 ? 3 : 0));
                points.Add(new JObject { ["x"] = Freqs[i], ["y"] = Math.Round((string)d["isGain"] == "1" ? gain : level + gain, 1) });
            }
            return points;
        }

        // 13 values: the 11 audiogram points with zeros inserted at 1 and 3.
        static List<int> Thresholds(JToken t)
        {
            List<int> list = t?.ToObject<List<int>>() ?? new List<int>();
            if (list.Count == 13)
            {
                list.RemoveAt(3);
                list.RemoveAt(1);
            }
            return list;
        }

        // data rows: big, center, small deltas per channel (an A16 channel has one gain: their
        // sum); mpoList: new agco (H01) or mpoTK (A16).
        static JToken Adjust(JToken d, bool a16)
        {
            List<int> mpo = d["mpoList"]?.ToObject<List<int>>() ?? new List<int>();
            return Change(d, a16, (k, g) =>
            {
                int big = Delta(d, 0, k), center = Delta(d, 1, k), small = Delta(d, 2, k);
                return (g[0] + small + center, g[1] + small + center + big, g[2] + big + center, k < mpo.Count ? mpo[k] : null);
            });
        }

        // ynl2 rows: target output at 50, 65 and 80 dB input, scaled by gainPer.
        static JToken FirstFit(JToken d, bool a16)
        {
            double[][] rows = d["ynl2"].ToObject<double[][]>();
            double per = (double?)d["gainPer"] ?? 1;
            return Change(d, a16, (k, g) =>
            {
                double[] t = Levels.Select((l, i) => (At(rows.ElementAtOrDefault(i), Math.Max(125, 500 * k)) - l) * per).ToArray();
                return (t[0], t[1], t[2], (int?)null);
            });
        }

        // The suggestion's row in data.json gives the dB to add ("gain") and the channels
        // ("band": low 0-4, mid 5-10, high 11-15, all).
        static JToken Assistant(JToken d, bool a16)
        {
            JToken row = Data()["assistant"].First(x => (long)x["assistantId"] == (long)d["assistantId"]);
            int step = (int)row["gain"];
            (int from, int to) = (string)row["band"] switch { "low" => (0, 4), "mid" => (5, 10), "high" => (11, 15), _ => (0, 15) };
            return Change(d, a16, (k, g) => k < from || k > to ? (g[0], g[1], g[2], null) : (g[0] + step, g[1] + step, g[2] + step, null));
        }

        // Gives each channel's gains at 50/65/80 to rule, which answers the wanted gains and MPO
        // setting; writes them into the cfg and answers the curves of the new cfg.
        static JToken Change(JToken d, bool a16, Func<int, double[], (double g50, double g65, double g80, int? mpo)> rule)
        {
            JToken cfg = d["cfg"];
            int mode = (int?)d["mode"] ?? 0;
            JArray wdrc = a16 ? null : (JArray)cfg["program_configs"][Math.Clamp(mode, 0, cfg["program_configs"].Count() - 1)]["wdrc"];
            List<int> changed = new List<int>();
            for (int k = 0; k < Channels; k++)
            {
                var want = rule(k, Levels.Select(l => Gain(cfg, wdrc, k, l)).ToArray());
                string before = cfg.ToString();
                if (a16)
                {
                    double steps = Math.Round((want.g65 - Gain(cfg, null, k, 65)) / 2, MidpointRounding.AwayFromZero);
                    cfg["eq"][k] = Math.Clamp((int)cfg["eq"][k] + (int)steps, 0, 20);
                    if (want.mpo.HasValue)
                    {
                        cfg["mpoTK"][k] = Math.Clamp(want.mpo.Value, 0, 15);
                    }
                }
                else
                {
                    JToken w = wdrc[k];
                    double slope = Math.Clamp((want.g50 - want.g80) / 30, 0, 0.9);
                    if (Math.Abs(want.g50 - Gain(cfg, wdrc, k, 50)) > 0.01 || Math.Abs(want.g80 - Gain(cfg, wdrc, k, 80)) > 0.01)
                    {
                        w["lower_threshold"] = 50;
                        w["low_level_gain"] = (int)Math.Round(want.g50);
                        w["compress_ratio"] = Math.Round(1 / (1 - slope), 3);
                    }
                    if (want.mpo.HasValue)
                    {
                        w["agco"] = Math.Min(0, want.mpo.Value);
                    }
                }
                if (cfg.ToString() != before)
                {
                    changed.Add(k);
                }
            }
            double[] yMax = Enumerable.Range(0, Channels).Select(k => a16 ? 120 - 2 * (double)cfg["mpoTK"][k] : 120 + (double)wdrc[k]["agco"]).ToArray();
            double[][] output = Levels.Select(l => Enumerable.Range(0, Channels).Select(k => Math.Round(Math.Min(l + Gain(cfg, wdrc, k, l), yMax[k]), 1)).ToArray()).ToArray();
            return new JObject
            {
                ["yMax"] = new JArray(yMax),
                ["curve"] = new JArray(output.Select(r => new JArray(r))),
                ["curveGain"] = new JArray(output.Select((r, i) => new JArray(r.Select(y => Math.Round(y - Levels[i], 1))))),
                ["ratio"] = new JArray(Enumerable.Range(0, Channels).Select(k => Math.Round(30 / Math.Max(1, output[2][k] - output[0][k]), 2))),
                ["cfg"] = cfg,
                ["protocolIndexs"] = changed.Count == 0 ? new JArray() : new JArray(new JObject { ["protocolIndex"] = mode, ["channels"] = new JArray(changed) })
            };
        }

        static double Gain(JToken cfg, JArray wdrc, int k, int level)
        {
            if (wdrc == null)
            {
                return 2 * (double)cfg["eq"][k] + (level == 50 ? 5 - (double)cfg["nr"] : level == 80 ? -5 : 0);
            }
            JToken w = wdrc[k];
            return (double)w["low_level_gain"] - Math.Max(0, level - (double)w["lower_threshold"]) * (1 - 1 / Math.Max(1, (double)w["compress_ratio"]));
        }

        static int Delta(JToken d, int row, int k) =>
            d["data"] is JArray rows && row < rows.Count && rows[row] is JArray r && k < r.Count ? (int)r[k] : 0;

        // Linear between the points of a target row (audiogram frequencies, or evenly spread).
        static double At(double[] row, double f)
        {
            if (row == null || row.Length < 2)
            {
                return row?.FirstOrDefault() ?? 0;
            }
            double[] x = row.Length == Freqs.Length ? Freqs : Enumerable.Range(0, row.Length).Select(i => 125 + i * 7875.0 / (row.Length - 1)).ToArray();
            int j = Math.Clamp(Array.FindIndex(x, v => v >= f) is int i && i >= 0 ? i : row.Length - 1, 1, row.Length - 1);
            return row[j - 1] + (row[j] - row[j - 1]) * Math.Clamp((f - x[j - 1]) / (x[j] - x[j - 1]), 0, 1);
        }

        static JToken ByLanguage(string section, JToken d) =>
            new JArray(Data()[section].Where(x => (int?)x["languageId"] == (int?)d["languageId"]));

        static JObject Data() => data ??= Reply.DataFile("data.json");

        static void Post(WebApplication app, string action, Func<JToken, JToken> answer) =>
            app.MapPost("/algorithm/" + action, async (HttpRequest request) =>
            {
                JToken body = await Reply.Body(request);
                try
                {
                    return Reply.Ok(answer(body));
                }
                catch (Exception ex)
                {
                    return Reply.Fail(400, ex.Message);
                }
            });
    }
}
