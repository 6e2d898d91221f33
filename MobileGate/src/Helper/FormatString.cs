using System;

namespace MobileGate.Helper
{
    /// <summary>
    /// Text building for labels and alerts. The methods are extension methods, so both
    /// FormatString.AddSpace(a, b) and a.AddSpace(b) can be written.
    /// </summary>
    public static class FormatString
    {
        /// <summary>
        /// "a b".
        /// </summary>
        public static string AddSpace(this string a, string b)
        {
            return a + " " + b;
        }

        /// <summary>
        /// "a:".
        /// </summary>
        public static string AddColon(this string a)
        {
            return a + ":";
        }

        /// <summary>
        /// The symbol followed by the amount with two decimals, e.g. "€7.50" or "€-2.50".
        /// </summary>
        public static string GetCurrenyAmount(string currencySymbol, decimal amount)
        {
            return currencySymbol + amount.ToString("0.00");
        }

        /// <summary>
        /// On iOS the leading line break of a message is dropped; elsewhere the message stays as
        /// it is.
        /// </summary>
        public static string FormatAlertForIOS(string message)
        {
            if (HelperClass.IsIosDevice() && message != null)
            {
                return message.TrimStart('\n');
            }
            return message;
        }

        /// <summary>
        /// "H:mm" with the total hours, so 26 hours 5 minutes gives "26:05".
        /// </summary>
        public static string GetHoursMinutes(this TimeSpan timeSpan)
        {
            return $"{(int)timeSpan.TotalHours}:{timeSpan.Minutes:00}";
        }
    }
}
