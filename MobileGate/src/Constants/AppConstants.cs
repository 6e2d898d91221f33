/*
 * Holds app-wide settings: the service timeout, log file limits and layout, date and time formats,
 * the database file name and server defaults. The static constructor sets CurrentServerIP from the
 * stored user setting. It falls back to DefaultServerIP when the setting or its ServerIP is null.
 * It runs on the first access to a static field, so the database must be usable by then.
 */
using MobileGate.Models;

namespace MobileGate.Constants
{
    public class AppConstants
    {
        public const int ServiceRequestTimeout = 15000;


        public const long LogFileMaxSize = 10 * 1024 * 1024;// 10 MB
        public const string LoggingLayout = "${longdate} | ${level:upperCase=true} | ${message}";
        public const string LogFileName = "Log.txt";
        public const int LogFileMaxArchive = 1;

        public static string CurrentServerIP;

        public const string DefaultDateFormat = "dd.MM.yyyy";
        public const string DefaultHourMinFormat = "HH:mm";
        public const string DefaultSecFormat = ":ss";


        public const string DatabaseName = "localDatabase.db3";

        //default server
        public const string DefaultServerIP = "127.0.0.1";

        public const string PaymentExpressEndpointDefaultUrl = "https://sec.windcave.com/pxmi3/pos.aspx";

        public static readonly string IOSTestModeDeviceId = "db8f40cf-dc4d-4757-840d-777c777dc0da";

        static AppConstants()
        {
            var userSetting = App.Database.GetUserSetting();
            CurrentServerIP = userSetting != null && userSetting.ServerIP != null ? userSetting.ServerIP : DefaultServerIP;
        }
    }
}
