/*
 * Licence part of the server stand-in (/register): stands in for the licence server, and ALWAYS
 * refuses. isRegister and registered answer a non-200 code, regCode issues no key; machineCode
 * answers a code derived from this machine (machine and user name), the same on every call.
 */
using System.Security.Cryptography;
using System.Text;

namespace NorriRenServer
{
    public static class RegisterArea
    {
        public static void Map(WebApplication app)
        {
            app.MapPost("/register/machineCode", () =>
            {
                byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserName));
                return Reply.Ok(string.Join("-", hash.Take(8).Chunk(2).Select(Convert.ToHexString)));
            });
            app.MapPost("/register/isRegister", () => Reply.Fail(401, "not registered"));
            app.MapPost("/register/registered", () => Reply.Fail(403, "registration refused"));
            app.MapPost("/register/regCode", () => Reply.Fail(403, "no registration code is issued"));
        }
    }
}
