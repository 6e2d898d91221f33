/*
 * Adapts the app's ILogger interface onto an NLog Logger. Each level method passes its message
 * template and arguments to the NLog method of the same level, appending only a carriage-return
 * line feed to the template.
 */
using MobileGate.Services.Logging;
using NLog;
using ILogger = MobileGate.Services.Logging.ILogger;

namespace MobileGate.Droid.Services.Logging
{
    public class NLogLogger : ILogger
    {
        #region Private Members

        private Logger log;
        /// <summary>
        /// This is appended to every template, so each entry ends with CRLF whatever line ending
        /// the platform uses.
        /// </summary>
        private readonly string NewLine = "\r\n";

        #endregion

        #region Constructor

        public NLogLogger(Logger log)
        {
            this.log = log;
        }

        #endregion

        #region ILogger implementation

        public void Debug(string text, params object[] args)
        {
            // The args are format parameters that NLog fills into the template. The appended line
            // break is literal text and takes no placeholder.
            log.Debug(text + NewLine, args);
        }

        public void Error(string text, params object[] args)
        {
            log.Error(text + NewLine, args);
        }

        public void Fatal(string text, params object[] args)
        {
            log.Fatal(text + NewLine, args);

        }

        public void Info(string text, params object[] args)
        {
            log.Info(text + NewLine, args);
        }

        public void Trace(string text, params object[] args)
        {
            log.Trace(text + NewLine, args);
        }

        public void Warn(string text, params object[] args)
        {
            log.Warn(text + NewLine, args);
        }

        #endregion
    }
}
