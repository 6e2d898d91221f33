/*
 * Creates ILogger instances named after the calling source file. The compiler supplies the
 * caller's path, the directory part is stripped off, and an NLog logger of that name is wrapped in
 * NLogLogger.
 */
using MobileGate.Services.Logging;
using NLog;
using ILogger = MobileGate.Services.Logging.ILogger;
using System;
using System.Runtime.CompilerServices;

namespace MobileGate.Droid.Services.Logging
{
    public class NLogManager : ILogManager
    {
        #region Constructor

        public NLogManager()
        {
        }

        #endregion

        #region ILogManager implementation
        public ILogger GetLog(
            [CallerFilePath] string callerFilePath = "")
        {
            string name = callerFilePath;
            if (name.Contains("/"))
            {
                // Keeps only the text after the last '/'; for example,
                // "/src/Services/VersionService.cs" becomes "VersionService.cs". A path with no
                // '/' is used whole.
                name = name.Substring(name.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase) + 1);
            }
            return new NLogLogger(LogManager.GetLogger(name));
        }
        #endregion
    }
}
