/*
 * Stand-in for the NorriRen server, which is not part of this repository. It answers the requests
 * of the lower layer (NorriRen.Infrastructure): HTTP POST of a JSON body to /{area}/{action}, reply
 * a MessageInfo {code, msg, body} with code 200 for success. Each area lives in its own file:
 * data (/info), licence (/register, always refuses), Bluetooth adapter and aids (/ble) and the
 * fitting algorithm (/algorithm). Its address is the setting NORRIREN_SERVER.
 */
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Newtonsoft.Json.Linq;

namespace NorriRenServer
{
    public static class ServerHost
    {
        public const string Setting = "NORRIREN_SERVER";
        public const string DefaultAddress = "http://localhost:5080";

        /// <summary>Builds the stand-in listening on url (port 0 picks a free port).</summary>
        public static WebApplication Build(string url)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            var app = builder.Build();
            DataArea.Map(app);
            RegisterArea.Map(app);
            BleArea.Map(app);
            AlgorithmArea.Map(app);
            return app;
        }

        /// <summary>Starts the stand-in and returns the address it listens on.</summary>
        public static string Start(WebApplication app)
        {
            app.Start();
            return app.Services.GetRequiredService<IServer>().Features
                .Get<IServerAddressesFeature>().Addresses.First();
        }

        public static void Main(string[] args)
        {
            Build(Environment.GetEnvironmentVariable(Setting) ?? DefaultAddress).Run();
        }
    }

    /// <summary>Reading request bodies and writing MessageInfo replies, shared by the areas.</summary>
    public static class Reply
    {
        public static IResult Ok(object body) => Results.Text(
            new JObject { ["code"] = 200, ["msg"] = "success", ["body"] = body == null ? null : JToken.FromObject(body) }.ToString(),
            "application/json");

        public static IResult Fail(int code, string msg) => Results.Text(
            new JObject { ["code"] = code, ["msg"] = msg, ["body"] = null }.ToString(), "application/json");

        public static async Task<JToken> Body(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            string text = await reader.ReadToEndAsync();
            return string.IsNullOrWhiteSpace(text) ? new JObject() : JToken.Parse(text);
        }

        /// <summary>Reads a JSON data file that ships beside the stand-in.</summary>
        public static JObject DataFile(string name) =>
            JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, name)));
    }
}
