/*
 * Holds the app's shared session state in one instance, Current, which the static constructor
 * builds and seeds with terminal settings read from App.Database. The counters and the two
 * broadcast properties raise PropertyChanged on every assignment, so bound views refresh.
 * LoginInfoRespone and PrintBarcodeType also send their new value through MessagingCenter under an
 * empty message name, which reaches listeners that hold no binding to this object. The reply
 * properties start as faulted replies rather than null.
 */
using LinkOS.Plugin.Abstractions;
using MobileGate.Services;
using SkidataFormsAuthenticationService;
using SkidataFormsInfrastructureService;
using SkidataFormsVersionService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;

namespace MobileGate.Models
{
    // Singleton der die BasisInformation
    public class Common : INotifyPropertyChanged
    {
        /// <summary>
        /// Runs once, on the first use of Common, so App.Database must already be usable by then;
        /// if GetUserSetting throws, later access to Common fails with TypeInitializationException.
        /// </summary>
        static Common()
        {
            Current = new Common();
            UserSetting currenSetting = App.Database.GetUserSetting();
            // Both a missing stored setting and a stored one without TerminalSettings give Current
            // a fresh TerminalSettings, so TerminalSettings is not null once startup finishes.
            if(currenSetting != null)
            {
                Current.TerminalSettings = currenSetting.TerminalSettings == null ? new TerminalSettings() : currenSetting.TerminalSettings;
            }
            else
            {
                Current.TerminalSettings = new TerminalSettings();
            }
        }
        /// <summary>
        /// This is a writable public field, so assigning it replaces the shared instance for all
        /// later readers, while handlers subscribed to the old instance stay attached to that old
        /// object.
        /// </summary>
        public static Common Current;

        public string LastTransactionCreditCardRef { get; set; }
        public LoginResponse LoginResponse { get; set; }
        public DeviceInfo DeviceInfo { get; set; }
        public UserInfo UserInfo { get; set; }
        public ArticleInfo ArticleInfo { get; set; }
        /// <summary>
        /// Starts as a faulted reply with an empty message instead of null, so readers can check
        /// IsFaulted before any version call has answered.
        /// </summary>
        public GetEDWSVersionsResponse VersionResponse { get; set; } = new GetEDWSVersionsResponse { IsFaulted = true, ExceptionMessage = string.Empty };
        public ExternalCardSystemInfo SelectedExtCardSys { get; set; }
        public ValidationInfo SelectedValidation { get; set; }
        public IDiscoveredPrinter DiscoveredPrinter { get; set; }
        public ConfigurationInfo ConfigInfo { get; set; }
        
        private GetLoginInfoResponse _loginInfoRespone = new GetLoginInfoResponse { IsFaulted = true, ExceptionMessage = string.Empty };
        public bool LastCancellation { get; set; }
        public bool LastPaymentRespite { get; set; }
        public TimeSpan ServerOffsetTimeSpan { get; set; }
        public DateTime LoginDateTime { get; set; }
        private int _countPayments;
        private int _countIssueTickets;
        private int _countValidations;
        private int _countTransfer;
        private EnumTypes.PrintBarcodeType _printBarcodeType;
        public EnumTypes.SelectMode CurrentMode { get; set; }
        public TerminalSettings TerminalSettings { get; set; }

        /// <summary>
        /// Setting the same count again still raises PropertyChanged, because the setter does not
        /// compare the new value with the old one.
        /// </summary>
        public int CountPayments { 
            get {
                return _countPayments;
            }
            set {
                _countPayments = value;
                OnPropertyChanged(nameof(CountPayments));
            }
        }

        public int CountIssueTickets
        {
            get
            {
                return _countIssueTickets;
            }
            set
            {
                _countIssueTickets = value;
                OnPropertyChanged(nameof(CountIssueTickets));
            }
        }

        public int CountValidations
        {
            get
            {
                return _countValidations;
            }
            set
            {
                _countValidations = value;
                OnPropertyChanged(nameof(CountValidations));
            }
        }

        public int CountTransfer
        {
            get
            {
                return _countTransfer;
            }
            set
            {
                _countTransfer = value;
                OnPropertyChanged(nameof(CountTransfer));
            }
        }

        public GetLoginInfoResponse LoginInfoRespone {
            get => _loginInfoRespone;
            set {
                _loginInfoRespone = value;
                OnPropertyChanged(nameof(LoginInfoRespone));
                // Subscribers must register with the types object and GetLoginInfoResponse and an
                // empty message. PropertyChanged runs first, so bound views are told before
                // messaging listeners run.
                MessagingCenter.Send<object, GetLoginInfoResponse>(this, string.Empty, _loginInfoRespone);
            }
        }

        public EnumTypes.PrintBarcodeType PrintBarcodeType
        {
            get => _printBarcodeType;
            set
            {
                _printBarcodeType = value;
                OnPropertyChanged(nameof(PrintBarcodeType));
                MessagingCenter.Send<object, EnumTypes.PrintBarcodeType>(this, string.Empty, _printBarcodeType);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds the namespace-qualified name of each supported terminal class, as produced by
        /// Type.ToString. The setter is private, but the list itself can still be changed in place.
        /// </summary>
        public List<string> SupportedTerminalTypes { get; private set; } = new List<string>
        {
            typeof(PaymentExpressTerminal.Terminal).ToString()
             
        };
    }
}
