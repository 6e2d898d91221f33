/*
 * Wraps a requested culture in a message holding the new CultureInfo.
 */
using System.Globalization;

namespace MobileGate.Localization
{
    public class CultureChangedMessage
    {
        public CultureInfo NewCultureInfo { get; private set; }

        /// <summary>
        /// An unknown culture name makes the CultureInfo constructor throw.
        /// </summary>
        public CultureChangedMessage(string lngName) : this(new CultureInfo(lngName))
        { }

        public CultureChangedMessage(CultureInfo newCultureInfo)
        {
            NewCultureInfo = newCultureInfo;
        }
    }    
}
