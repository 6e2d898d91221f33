/*
 * Holds the payment-terminal configuration as one row of the SQLite table TerminalSettings. Each
 * settable property raises PropertyChanged with its own name on every assignment, so views can
 * bind to the same object that is stored. Common's static constructor loads an instance from the
 * stored user setting or creates a new one. CurrencyRegionInfo is kept out of the table and only
 * feeds the derived CurrencyDisplayText.
 */
using MobileGate.Constants;
using SQLite;
using System.ComponentModel;
using System.Globalization;

namespace MobileGate.Models
{
    [Table("TerminalSettings")]
    public class TerminalSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Every new instance starts with key 1, so all instances map to the same single row unless
        /// code sets another Id.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; } = 1;

        private RegionInfo _currencyRegionInfo;

        /// <summary>
        /// SQLite ignores this property, so the selected region is not stored and is null on an
        /// instance read back from the database.
        /// </summary>
        [Ignore]
        public RegionInfo CurrencyRegionInfo { 
            get
            {
                return _currencyRegionInfo;
            }
            set
            {
                _currencyRegionInfo = value;
                // Assigning null clears the region but keeps the previous display text.
                if (value != null)
                {
                    // For example, RegionInfo("CH") gives "Swiss Franc CHF".
                    CurrencyDisplayText = $"{value.CurrencyEnglishName} {value.ISOCurrencySymbol}";
                };
                OnPropertyChanged(nameof(CurrencyRegionInfo));
            }
        }
        

        private string _terminalId;
        public string TerminalId { 
            get
            {
                return _terminalId;
            }
            set
            {
                _terminalId = value;
                OnPropertyChanged(nameof(TerminalId));
            }

        }
        
        private string _currencyKey;
        public string CurrencyKey {         
            get { return _currencyKey; }
            set 
            {
                _currencyKey = value;
                OnPropertyChanged(nameof(CurrencyKey));
            }
        }
        /// <summary>
        /// Shows "---" until a non-null region is assigned, and can be changed only through
        /// CurrencyRegionInfo.
        /// </summary>
        public string CurrencyDisplayText { get; private set; } = "---";

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts at the app's default PaymentExpress endpoint, so an instance whose IPPort was
        /// never set still points at that endpoint.
        /// </summary>
        private string _ipPort = AppConstants.PaymentExpressEndpointDefaultUrl;

        public string IPPort
        {
            get { return _ipPort; }
            set 
            {
                _ipPort = value;
                OnPropertyChanged(nameof(IPPort));
            }
        }


        private string _terminalDeviceName;

        public string TerminalDeviceName
        {
            get { return _terminalDeviceName; }
            set
            {
                _terminalDeviceName = value;
                OnPropertyChanged(nameof(TerminalDeviceName));
            }
        }

        private string _deviceId;
        public string DeviceId
        {
            get { return _deviceId; }
            set
            {
                _deviceId = value;
                OnPropertyChanged(nameof(DeviceId));
            }
        }

        public string DllName
        {
            get { return _dllName; }
            set
            {
                _dllName = value;
                OnPropertyChanged(nameof(DllName));
            }
        }

        public string ClassName
        {
            get { return _className; }
            set
            {
                _className = value;
                OnPropertyChanged(nameof(ClassName));
            }
        }

        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                OnPropertyChanged(nameof(UserName));
            }
        }

        public string Key
        {
            get { return _key; }
            set
            {
                _key = value;
                OnPropertyChanged(nameof(Key));
            }
        }

        private string _dllName;
        private string _className;
        private string _userName;
        private string _key;

        /// <summary>
        /// Each setter calls this after storing its field, so handlers already read the new value.
        /// With no subscriber, it returns without creating event arguments.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
