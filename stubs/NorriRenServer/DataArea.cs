/*
 * Data part of the server stand-in (/info/{select|save|update|remove}/{kind}). Rows of each record
 * kind live in memory as the JSON objects saved. Select applies wheres (opType, rela), orders and
 * paging; save gives the row a new id and replies it under the kind's id name; update applies sets
 * to the rows the wheres match (body = count); remove deletes by the kind's id (body = count).
 * The hearing-aid catalogue (kind 23) and the version row (kind 18) come from data.json.
 */
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NorriRenServer
{
    public static class DataArea
    {
        // Id field of each kind and the key its save reply carries, as the callers read them.
        static readonly Dictionary<int, (string field, string reply)> Ids = new()
        {
            [0] = ("infoId", "infoId"), [1] = ("sessionId", "sessionId"), [2] = ("audiogramId", "audiogramId"),
            [3] = ("fittingId", "fittingId"), [4] = ("id", "id"), [5] = ("id", "Id"),
            [18] = ("versionId", "versionId"), [23] = ("modelId", "modelId")
        };
        static readonly Dictionary<int, List<JObject>> Rows = new();
        static readonly Dictionary<int, long> Next = new();
        static readonly object Gate = new();

        static DataArea()
        {
            JObject data = Reply.DataFile("data.json");
            Rows[23] = data["models"].Children<JObject>().ToList();
            Rows[18] = data["versions"].Children<JObject>().ToList();
        }

        public static void Map(WebApplication app)
        {
            app.MapPost("/info/select/{kind:int}", async (int kind, HttpRequest request) =>
            {
                JToken m = await Reply.Body(request);
                int size = (int?)m["pageSize"] ?? 500, page = Math.Max(1, (int?)m["pageNumber"] ?? 1);
                lock (Gate)
                {
                    IEnumerable<JObject> rows = Table(kind).Where(x => Matches(x, m["wheres"] as JArray));
                    foreach (JToken o in ((m["orders"] as JArray) ?? new JArray()).Reverse())
                    {
                        string name = (string)o["name"];
                        int sign = (int?)o["sort"] == 1 ? 1 : -1;
                        rows = rows.OrderBy(x => x, Comparer<JObject>.Create((a, b) => sign * Compare(Text(a, name), Text(b, name))));
                    }
                    return Reply.Ok(rows.Skip((page - 1) * size).Take(size).ToList());
                }
            });
            app.MapPost("/info/save/{kind:int}", async (int kind, HttpRequest request) =>
            {
                JObject record = (JObject)await Reply.Body(request);
                (string field, string reply) = Id(kind);
                lock (Gate)
                {
                    List<JObject> table = Table(kind);
                    int key = Store(kind);
                    long id = Next.TryGetValue(key, out long n) ? n : table.Select(x => (long?)x[field] ?? 0).DefaultIfEmpty().Max() + 1;
                    Next[key] = id + 1;
                    record[field] = id;
                    table.Add(record);
                    return Reply.Ok(new JObject { [reply] = id });
                }
            });
            app.MapPost("/info/update/{kind:int}", async (int kind, HttpRequest request) =>
            {
                JToken m = await Reply.Body(request);
                lock (Gate)
                {
                    List<JObject> hit = Table(kind).Where(x => Matches(x, m["wheres"] as JArray)).ToList();
                    foreach (JObject row in hit)
                    {
                        foreach (JToken s in (m["sets"] as JArray) ?? new JArray())
                        {
                            Set(row, (string)s["name"], (string)s["value"]);
                        }
                    }
                    return Reply.Ok(hit.Count);
                }
            });
            app.MapPost("/info/remove/{kind:int}", async (int kind, HttpRequest request) =>
            {
                JToken m = await Reply.Body(request);
                string field = Id(kind).field;
                lock (Gate)
                {
                    return Reply.Ok(Table(kind).RemoveAll(x => Compare(Text(x, field), (string)m["id"] ?? "") == 0));
                }
            });
        }

        static (string field, string reply) Id(int kind) => Ids.TryGetValue(Store(kind), out var id) ? id : ("id", "id");

        // A16 fittings are saved as kind 6 but read and updated as kind 3: one table.
        static int Store(int kind) => kind == 6 ? 3 : kind;

        static List<JObject> Table(int kind)
        {
            kind = Store(kind);
            if (!Rows.TryGetValue(kind, out List<JObject> table))
            {
                Rows[kind] = table = new List<JObject>();
            }
            return table;
        }

        // Conditions fold left to right; each one's rela (2 or, else and) joins it to those before.
        static bool Matches(JObject row, JArray wheres)
        {
            bool result = true, first = true;
            foreach (JToken w in wheres ?? new JArray())
            {
                bool hit = Test(Text(row, (string)w["name"]), (int?)w["opType"] ?? 0, (string)w["value"] ?? "");
                result = first ? hit : (int?)w["rela"] == 2 ? result || hit : result && hit;
                first = false;
            }
            return result;
        }

        static bool Test(string field, int opType, string value) => opType switch
        {
            2 => Compare(field, value) > 0,
            3 => Compare(field, value) < 0,
            4 => Compare(field, value) >= 0,
            5 => Compare(field, value) <= 0,
            6 => Compare(field, value) != 0,
            7 => field.Contains(value, StringComparison.OrdinalIgnoreCase),
            8 => !field.Contains(value, StringComparison.OrdinalIgnoreCase),
            9 => value.Split(',').Any(x => Compare(field, x.Trim()) == 0),
            10 => !value.Split(',').Any(x => Compare(field, x.Trim()) == 0),
            _ => Compare(field, value) == 0
        };

        // Numbers compare as numbers when both sides parse, everything else as text.
        static int Compare(string a, string b) =>
            decimal.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal x)
            && decimal.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal y)
                ? x.CompareTo(y) : string.CompareOrdinal(a, b);

        static string Text(JObject row, string name)
        {
            JToken t = row.GetValue(name ?? "", StringComparison.OrdinalIgnoreCase);
            return t == null || t.Type == JTokenType.Null ? ""
                : t.Type == JTokenType.String ? (string)t ?? "" : t.ToString(Formatting.None).Trim('"');
        }

        // Set values arrive as text: a numeric field stays a number, JSON text into a field
        // that is not text (e.g. an audiogram list or dspData) is stored as JSON.
        static void Set(JObject row, string name, string value)
        {
            JProperty old = row.Property(name, StringComparison.OrdinalIgnoreCase);
            JTokenType type = old?.Value.Type ?? JTokenType.Null;
            JToken token = value;
            if (type == JTokenType.Integer && long.TryParse(value, out long l))
            {
                token = l;
            }
            else if (type == JTokenType.Float && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
            {
                token = d;
            }
            else if (type != JTokenType.String && value != null && (value.StartsWith('[') || value.StartsWith('{')))
            {
                token = JToken.Parse(value);
            }
            row[old?.Name ?? name] = token;
        }
    }
}
