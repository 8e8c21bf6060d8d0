/*
 * Writes the services' log lines through log4net: level "DEBUG" goes to Debug, any other to Info.
 */
using log4net;

namespace NorriRen.Net.Logs
{
    public class Logger
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Logger));

        public void Loggerlog(string level, string message)
        {
            if (level == "DEBUG")
            {
                log.Debug(message);
            }
            else
            {
                log.Info(message);
            }
        }
    }
}
