using Microsoft.AspNetCore.Builder;
using NorriRenServer;
using Xunit;

namespace NorriRen.Tests
{
    /// <summary>
    /// Starts the server stand-in in-process on 127.0.0.1 with a free port and points the setting
    /// NORRIREN_SERVER at it for the whole test run.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        readonly WebApplication app;

        public ServerFixture()
        {
            app = ServerHost.Build("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable(ServerHost.Setting, ServerHost.Start(app));
        }

        public void Dispose() => app.StopAsync().GetAwaiter().GetResult();
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }
}
