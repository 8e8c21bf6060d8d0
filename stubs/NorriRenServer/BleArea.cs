/*
 * Stand-in for the Bluetooth adapter and the hearing aids (/ble). aids.json lists the aids the
 * adapter finds by scanning ("bluetooth") and the aids on the wired programmer ("wired"). The
 * adapter keeps its port state, the connection type (0 wired, 2 Bluetooth) and one connected aid
 * per ear (0 right, 1 left). Each aid keeps its own memory: an H01 aid one DSPinfoModel, an A16
 * aid one cfg per program (DI0 "0x00".."0x03") and its global data (DI0 "0x06"). Reads answer
 * that memory, writes replace it. Commands the adapter or aid cannot carry out answer non-200.
 */
using Newtonsoft.Json.Linq;

namespace NorriRenServer
{
    public static class BleArea
    {
        static readonly JObject Aids = Reply.DataFile("aids.json");
        static readonly Dictionary<string, JToken> Memory = new();
        static readonly string[] Connected = new string[2];
        static readonly string[] Programs = { "0x00", "0x01", "0x02", "0x03" };
        static readonly object Gate = new();
        static bool open;
        static int connType;

        public static void Map(WebApplication app)
        {
            Post(app, "open", b => { open = true; return Reply.Ok(null); });
            Post(app, "close", b => { open = false; Connected[0] = Connected[1] = null; return Reply.Ok(null); });
            Post(app, "at", b => open ? Reply.Ok("OK") : Closed());
            Post(app, "scan", b => open ? Reply.Ok(Aids["bluetooth"]) : Closed());
            Post(app, "conn", b =>
            {
                int ear = (int?)b["ear"] ?? -1;
                JToken aid = Find("bluetooth", (string)b["mac"]);
                if (!open)
                {
                    return Closed();
                }
                if (aid == null || ear is not (0 or 1))
                {
                    return Reply.Fail(404, "no aid " + b["mac"] + " for ear " + ear);
                }
                Connected[ear] = (string)aid["mac"];
                return Reply.Ok(State(ear));
            });
            Post(app, "connStat", b => Reply.Ok(State((int?)b["ear"] ?? -1)));
            Post(app, "disc", b =>
            {
                int ear = (int?)b["ear"] ?? -1;
                if (Aid(ear) == null)
                {
                    return NotConnected(ear);
                }
                Connected[ear] = null;
                return Reply.Ok((bool?)b["qryConnStat"] == true ? State(ear) : null);
            });
            Post(app, "connType", b => { connType = (int?)b["type"] ?? 0; return Reply.Ok(null); });
            Post(app, "setting", b => Reply.Ok(null));
            Post(app, "values", b => Reply.Ok(null));
            Post(app, "receive", b => Reply.Ok(null));
            Post(app, "data", Data);
            Post(app, "dataA16", DataA16);
        }

        // H01 and D18 aids: "3" reads the DSPinfoModel, "4" writes it, "7" locks the settings, "8"
        // with DI0 "0x0A" reads the aid's id.
        static IResult Data(JToken b)
        {
            int ear = (int?)b["ear"] ?? -1;
            JToken dsp = b["dsp"];
            string type = (string)dsp?["protocolType"], mac = Aid(ear);
            if (mac == null)
            {
                return NotConnected(ear);
            }
            if (type == "8" && (string)dsp["DI0"] == "0x0A")
            {
                return Reply.Ok(mac);
            }
            if ((string)(Find("bluetooth", mac) ?? Find("wired", mac))["chipType"] == "A16")
            {
                return Reply.Fail(400, "aid " + mac + " is an A16");
            }
            switch (type)
            {
                case "3":
                    return Reply.Ok(Memory.TryGetValue(mac, out JToken cfg) ? cfg : DefaultDsp());
                case "4":
                    Memory[mac] = dsp["cfg"];
                    return Reply.Ok(dsp["cfg"]);
                case "7":
                    return Reply.Ok(null);
            }
            return Reply.Fail(400, "unknown protocolType " + type);
        }

        // A16 aids: "0" reads a program's cfg or the global data, "4" writes a program's cfg or a
        // setting such as the ear (DI0 "0x80").
        static IResult DataA16(JToken b)
        {
            int ear = (int?)b["ear"] ?? -1;
            JToken dsp = b["dsp"];
            string type = (string)dsp?["protocolType"], di0 = (string)dsp?["DI0"], mac = Mac(ear);
            if (mac == null)
            {
                return NotConnected(ear);
            }
            JToken aid = Find("bluetooth", mac);
            if ((string)aid["chipType"] != "A16")
            {
                return Reply.Fail(400, "aid " + mac + " is not an A16");
            }
            bool program = Programs.Contains(di0);
            if (type == "0" && di0 == "0x06")
            {
                return Reply.Ok(new JObject { ["name"] = aid["name"], ["mac"] = mac, ["programs"] = Programs.Length, ["volume"] = 8 });
            }
            if (type == "0" && program)
            {
                return Reply.Ok(new JObject { ["cfg"] = Memory.TryGetValue(mac + di0, out JToken cfg) ? cfg : DefaultCfg() });
            }
            if (type == "4" && program)
            {
                Memory[mac + di0] = dsp["cfg"];
                return Reply.Ok(new JObject { ["cfg"] = dsp["cfg"] });
            }
            if (type == "4")
            {
                return Reply.Ok(new JObject { ["DI0"] = di0, ["DI1"] = dsp["DI1"], ["ear"] = dsp["ear"] });
            }
            return Reply.Fail(400, "unknown protocolType " + type + " DI0 " + di0);
        }

        static JObject DefaultDsp()
        {
            JArray programs = new JArray();
            for (int p = 0; p < Programs.Length; p++)
            {
                JArray wdrc = new JArray();
                for (int k = 0; k < 17; k++)
                {
                    wdrc.Add(new JObject
                    {
                        ["lower_threshold"] = 50, ["low_level_gain"] = 12 + k - 2 * p, ["upper_threshold"] = 90, ["compress_ratio"] = 1.5,
                        ["squelch_threshold"] = 30, ["squelch_ratio"] = 2.0, ["agco"] = -10, ["attack_time_ms"] = 5, ["release_time_ms"] = 50
                    });
                }
                programs.Add(new JObject
                {
                    ["pre_amplifier_0"] = 0, ["pre_amplifier_1"] = 0, ["denoise_alpha"] = 0.9, ["denoise_beta"] = 0.5, ["denoise_enabled"] = 1,
                    ["denoise_coeff"] = 5, ["denoise_template_update_ms"] = 1000, ["afc_enabled"] = 1, ["pi_mode"] = 0, ["wdrc_enabled"] = 1,
                    ["afc"] = new JObject { ["phi1"] = 0.0, ["phi2"] = 0.0, ["phi3"] = 0.0, ["phase_count"] = 3, ["mag_count"] = 3, ["depress_frame"] = 8, ["gain"] = 0.5 },
                    ["wdrc"] = wdrc, ["eq"] = new JArray(new int[17])
                });
            }
            int[] steps = { 11, 8, 5, 2, 1, -2, -5, -8, -11, -14, -17, -20, -23, -26, -30 };
            return new JObject
            {
                ["programs"] = Programs.Length, ["default_program"] = 0, ["autosave"] = 1, ["gpio"] = 0, ["vc_enabled"] = 1, ["vc_mode"] = 0,
                ["vc_analog_range"] = 0, ["vc_digital_step_size"] = 0.25, ["vc_digital_steps"] = 15, ["vc_digital_poweron_position"] = 8,
                ["vc_max_mode"] = 0, ["overall_gain"] = 0, ["ps_mode"] = 0, ["pt"] = new JArray(steps.Select(x => new JObject { ["db"] = x, ["period"] = 5 })),
                ["initial_volumn"] = 8, ["delay_until"] = 3000, ["log_enabled"] = 0, ["log_doubleerval"] = 0, ["low_power_warning_enabled"] = 1,
                ["low_power_warning_threshold"] = 3.3, ["low_power_warning_doubleerval"] = 60,
                ["agco"] = new JObject { ["attack_ms"] = 5, ["release_ms"] = 50, ["rm_db"] = 0 },
                ["knock"] = new JObject { ["enabled"] = 0, ["times"] = 2, ["doubleerval_ms"] = 300 },
                ["program_configs"] = programs
            };
        }

        static JObject DefaultCfg() => new JObject
        {
            ["nr"] = 2, ["fbc"] = 1, ["eq"] = new JArray(Enumerable.Repeat(10, 17)), ["mpoTK"] = new JArray(Enumerable.Repeat(5, 16))
        };

        static string Mac(int ear) => ear is 0 or 1 ? Connected[ear] : null;

        static JToken Find(string list, string mac) => Aids[list].FirstOrDefault(x => (string)x["mac"] == mac);

        // The aid on an ear: the one connected over Bluetooth, else, when the type is wired, the
        // one on the wired programmer.
        static string Aid(int ear) => Mac(ear) ?? (open && connType == 0 ? (string)Wired(ear)?["mac"] : null);

        // channel 1 is the left aid (ear 1), any other channel the right one (ear 0).
        static JToken Wired(int ear) => Aids["wired"].FirstOrDefault(x => ((int)x["channel"] == 1 ? 1 : 0) == ear);

        static JObject State(int ear) => new JObject { ["ear"] = ear, ["connected"] = Mac(ear) != null, ["mac"] = Mac(ear) };

        static IResult Closed() => Reply.Fail(503, "serial port is not open");

        static IResult NotConnected(int ear) => Reply.Fail(404, "no aid connected on ear " + ear);

        static void Post(WebApplication app, string action, Func<JToken, IResult> handle) =>
            app.MapPost("/ble/" + action, async (HttpRequest request) =>
            {
                JToken body = await Reply.Body(request);
                lock (Gate)
                {
                    return handle(body);
                }
            });
    }
}
