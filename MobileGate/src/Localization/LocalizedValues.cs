/*
 * Gives the rest of the app named, read-only access to its translated interface strings. Each
 * static property is an expression-bodied getter that passes one fixed resource key to
 * LocalizedResources.GetString, so the lookup runs again on every read and this class keeps no
 * state or cache of its own. Nothing here has to be called in a particular order; any setup the
 * lookup needs belongs to GetString. Several properties share a key, and many property names
 * differ from their keys, so the key in each getter is the only reliable link to a resource entry.
 */
using System.Text;
using Xamarin.Essentials;

namespace MobileGate.Localization
{
    /// <summary>
    /// Being static, the class cannot be instantiated and is used as LocalizedValues.Name. Every
    /// member is a getter-only string property, so callers can read texts but never replace them
    /// here.
    /// </summary>
    public static class LocalizedValues
    {
        /// <summary>
        /// Every property follows this pattern: reading FinishBtnText calls
        /// GetString("finishBtnText") at that moment and returns its result unchanged, with no
        /// formatting or fallback added in this class. A caller that stores the returned string
        /// keeps that exact text, whereas code that reads the property again gets a fresh lookup.
        /// </summary>
        public static string FinishBtnText => LocalizedResources.GetString("finishBtnText");
        public static string SessionTimedOutLoginAgain => LocalizedResources.GetString("sessionTimedOutLoginAgain");
        public static string ConfirmBtnText => LocalizedResources.GetString("confirmBtnText");
        public static string SelectExtCardSysTitle => LocalizedResources.GetString("selectExtCardSysTitle");
        /// <summary>
        /// The property name ends in Txt while its key ends in Text. Renaming the property leaves
        /// the key alone, but editing the key string needs a resource entry with exactly the new
        /// name.
        /// </summary>
        public static string ValidateBtnTxt => LocalizedResources.GetString("validateBtnText");
        public static string TransferTxt => LocalizedResources.GetString("transferText");
        public static string TextEntrance => LocalizedResources.GetString("textEntrance");
        /// <summary>
        /// ValidationsTitle and Validation further down both read "textValidation", so they always
        /// return the same text and one resource edit changes both.
        /// </summary>
        public static string ValidationsTitle => LocalizedResources.GetString("textValidation");
        public static string ValidationsLabel => LocalizedResources.GetString("validationsLabel");
        public static string PaymentsLabel => LocalizedResources.GetString("paymentsLabel");
        public static string TicketsLabel => LocalizedResources.GetString("ticketsLabel");
        /// <summary>
        /// The keys mix casing styles: "Login" and "Processing" start with a capital letter, unlike
        /// the camelCase keys around them. Copy a key exactly as written rather than deriving it
        /// from the property name.
        /// </summary>
        public static string LoginTxt => LocalizedResources.GetString("Login");
        /// <summary>
        /// LoadingTxt reads the key "Processing", so searching the resources for "Loading" finds
        /// nothing behind this property.
        /// </summary>
        public static string LoadingTxt => LocalizedResources.GetString("Processing");
        public static string TestConnection => LocalizedResources.GetString("testConnectionBtnText");
        public static string IpValidationTxt => LocalizedResources.GetString("ipValidationText");
        public static string ConnectionOkButNoLogin => LocalizedResources.GetString("connectionOkButNoLoginResponseText");
        public static string ConnectionSuccess => LocalizedResources.GetString("connectionSuccessfullText");
        public static string SettingsModeDetailsTitle => LocalizedResources.GetString("settingsModeDetailsTitle");
        public static string TitleArticles => LocalizedResources.GetString("titleArticles");
        public static string ReadLicensePlateTitle => LocalizedResources.GetString("readLicensePlateTitle");
        public static string ReadParkTicket => LocalizedResources.GetString("readParkTicketText");
        public static string EnableBluetoothTxt => LocalizedResources.GetString("enableBluetoothText");
        /// <summary>
        /// SearchingFinishedLabelTxt and SearchingFinishedLabel two lines below both read
        /// "searchingFinishedLabelText" and return identical strings.
        /// </summary>
        public static string SearchingFinishedLabelTxt => LocalizedResources.GetString("searchingFinishedLabelText");
        public static string NoPrinterFoundTxt => LocalizedResources.GetString("noPrinterFoundText");
        public static string SearchingFinishedLabel => LocalizedResources.GetString("searchingFinishedLabelText");
        public static string SelectedPrinterNone => LocalizedResources.GetString("selectedPrinterNoneLabelText");
        public static string SelectedPrinter => LocalizedResources.GetString("selectedPrinterLabelText");
        /// <summary>
        /// Print, Printing and Paid use bare PascalCase keys that equal the property names.
        /// </summary>
        public static string Print => LocalizedResources.GetString("Print");
        public static string SelectPrinterTitle => LocalizedResources.GetString("selectPrinterTitle");
        public static string SearchingLabelText => LocalizedResources.GetString("searchingLabelText");
        public static string PayOnEntryBtnTxt => LocalizedResources.GetString("payOnEntryBtnText");
        public static string PrintTicketBtnTxt => LocalizedResources.GetString("printTicketBtnText");
        public static string Printing => LocalizedResources.GetString("Printing");
        public static string RePrintTicketBtnTxt => LocalizedResources.GetString("rePrintTicketBtnText");
        public static string SettingsBarcodeFormatTitle => LocalizedResources.GetString("settingsBarcodeFormatTitle");
        public static string BarcodeTxt => LocalizedResources.GetString("barcodeText");
        /// <summary>
        /// ParkTicketTxt reads "ParkTicket", dropping the Txt suffix rather than turning it into
        /// Text.
        /// </summary>
        public static string ParkTicketTxt => LocalizedResources.GetString("ParkTicket");
        public static string QrCodeTxt => LocalizedResources.GetString("qrCodeText");
        public static string PaymentTerminalTitle => LocalizedResources.GetString("paymentTerminalTitle");
        public static string PaymentTerminalDetailsTitle => LocalizedResources.GetString("paymentTerminalDetailsTitle");
        public static string EnterAValueValidationTxt => LocalizedResources.GetString("enterAValueValidationText");
        public static string SelectionValidationTitle => LocalizedResources.GetString("selectionValidationTitle");
        /// <summary>
        /// Shares its key with ValidationsTitle.
        /// </summary>
        public static string Validation => LocalizedResources.GetString("textValidation");
        public static string Respite => LocalizedResources.GetString("textRespite");
        public static string CreditCard => LocalizedResources.GetString("textCreditCard");
        public static string CreditCardPayout => LocalizedResources.GetString("creditCardPayout");
        public static string LostTicketBtnText => LocalizedResources.GetString("lostTicketBtnText");
        public static string ScanTicketBtnText => LocalizedResources.GetString("scanTicketBtnText");
        public static string ExtCardSystemText => LocalizedResources.GetString("extCardSystemText");
        public static string Paid => LocalizedResources.GetString("Paid");
        public static string PayingTxt => LocalizedResources.GetString("payingText");
        public static string ValidatingTxt => LocalizedResources.GetString("validatingText");
        public static string ScanBtnText => LocalizedResources.GetString("scanBtnText");
        /// <summary>
        /// The torch texts use two separate keys, so the caller picks the getter that matches the
        /// current torch state; nothing here tracks that state.
        /// </summary>
        public static string ToggleTorchOnBtnText => LocalizedResources.GetString("toggleTorchOnBtnText");
        public static string ToggleTorchOffBtnText => LocalizedResources.GetString("toggleTorchOffBtnText");
        public static string Home => LocalizedResources.GetString("Home");
        public static string SettingsMasterDetailTitle => LocalizedResources.GetString("settingsMasterDetailTitle");
        public static string Logout => LocalizedResources.GetString("Logout");
        public static string SettingsServerTitle => LocalizedResources.GetString("settingsServerTitle");
        /// <summary>
        /// The spelling Detaits appears in both the property and the key, and the key has to stay
        /// as written for the lookup to match the resource entry.
        /// </summary>
        public static string SettingsServerDetaitsTitle => LocalizedResources.GetString("settingsServerDetaitsTitle");
        public static string SettingsPrinterTitle => LocalizedResources.GetString("settingsPrinterTitle");
        public static string SettingsPrinterDetailsTitle => LocalizedResources.GetString("settingsPrinterDetailsTitle");
        public static string DeviceIdTitle => LocalizedResources.GetString("deviceIdTitle");
        public static string VersionInfoTitle => LocalizedResources.GetString("versionInfoTitle");
        public static string NightModusLabelTitle => LocalizedResources.GetString("nightModusLabelTitle");
        public static string PhonePermission => LocalizedResources.GetString("phonePermission");
        public static string StoragePermission => LocalizedResources.GetString("storagePermission");
        public static string OkButtonWithQuestionMark => LocalizedResources.GetString("okButtonWithQuestionMark");
        public static string UnexpectedErrorPleaseContinue => LocalizedResources.GetString("unexpectedErrorPleaseContinue");
        /// <summary>
        /// Denied reads "deniedTxt", one of the few keys ending in Txt rather than Text.
        /// </summary>
        public static string Denied => LocalizedResources.GetString("deniedTxt");
        public static string TransactionRef => LocalizedResources.GetString("transactionRef");
        public static string ErrorTxt => LocalizedResources.GetString("errorText");
        public static string InfoTxt => LocalizedResources.GetString("infoText");
        /// <summary>
        /// Here the property name and the key are identical, including the leading capital.
        /// </summary>
        public static string FillAllMandatoryFields => LocalizedResources.GetString("FillAllMandatoryFields");
        public static string BarcodeValueTxt => LocalizedResources.GetString("barcodeValueText");
        public static string OkButtonTxt => LocalizedResources.GetString("okButtonText");
        public static string RetryPrintTxt => LocalizedResources.GetString("retryPrintText");
        public static string ShiftNotPrinted => LocalizedResources.GetString("ShiftNotPrinted");
        public static string ReceiptNotPrinted => LocalizedResources.GetString("ReceiptNotPrinted");
        public static string TicketNotPrinted => LocalizedResources.GetString("TicketNotPrinted");
        public static string CancelButtonTxt => LocalizedResources.GetString("cancelButtonText");
        public static string NoInternetConnectionTxt => LocalizedResources.GetString("noInternetConnectionText");
        public static string NoConnectionToServerTxt => LocalizedResources.GetString("NoConnectionToServer");
        public static string LoginFailed => LocalizedResources.GetString("LoginFailed");
        public static string CannotReceiveAnyDataTxt => LocalizedResources.GetString("cannotReceiveAnyDataText");
        public static string NoLoginInfoReceived => LocalizedResources.GetString("noLoginInfoReceived");
        /// <summary>
        /// PrinterIsInStatusTxt uses a key equal to its own name, including the Txt suffix, unlike
        /// neighbours such as NoZplPrinterTxt whose key ends in Text.
        /// </summary>
        public static string PrinterIsInStatusTxt => LocalizedResources.GetString("PrinterIsInStatusTxt");
        public static string PrinterNotReady => LocalizedResources.GetString("PrinterNotReady");
        /// <summary>
        /// The key spells ZPL in capitals while the property writes Zpl.
        /// </summary>
        public static string NoZplPrinterTxt => LocalizedResources.GetString("noZPLPrinterText");
        public static string PrintRetryOrConnectionViaSettingTxt => LocalizedResources.GetString("PrintRetryOrConnectionViaSettingTxt");
        /// <summary>
        /// UnknownErrorPrintTxt reads "InquiryDialogInfoText", a key that shares no words with the
        /// property name, so it must be looked up by this key when translations are edited.
        /// </summary>
        public static string UnknownErrorPrintTxt => LocalizedResources.GetString("InquiryDialogInfoText");
        public static string UnknownErrorTxt => LocalizedResources.GetString("unknownErrorText");
        public static string CannotNavigateTxt => LocalizedResources.GetString("cannotNavigateText");
        public static string ConfigureServerSettingsFirstTxt => LocalizedResources.GetString("configureServerSettingsFirstText");
        public static string ContinueButtonTxt => LocalizedResources.GetString("continueButtonText");
        public static string NoConfigAvailableTxt => LocalizedResources.GetString("noConfigAvailableText");
        /// <summary>
        /// The spelling Funtions is used in both the property and the key; changing one without the
        /// other breaks the link to the resource entry.
        /// </summary>
        public static string BackToFuntionsBtnTxt => LocalizedResources.GetString("backToFuntionsBtnText");
        public static string NoPrinterConnectedBtnTxt => LocalizedResources.GetString("noPrinterConnectedBtnText");
        /// <summary>
        /// The getter returns the resource text as stored; combining it with payment or printer
        /// details is left to the caller.
        /// </summary>
        public static string PayingSuccessfulButPrintingErrorTxt => LocalizedResources.GetString("payingSuccessfulButPrintingErrorText");
        public static string TransferSuccessfulTxt => LocalizedResources.GetString("transferSuccessfulText");
        public static string EnterCorrectAmountTxt => LocalizedResources.GetString("enterCorrectAmountText");
        /// <summary>
        /// EnterCorrectAmountTxt and this property read different keys, so each amount message has
        /// its own resource entry.
        /// </summary>
        public static string EnterCorrectAmountWithTwoDecimalsTxt => LocalizedResources.GetString("enterCorrectAmountWithTwoDecimalsText");
        public static string EnterAmountGreaterEqualTxt => LocalizedResources.GetString("enterAmountGreaterEqualText");
        /// <summary>
        /// CancelingTransactionTxt reads "cancelTransactionText", so the key and property name
        /// differ in wording, not just in suffix.
        /// </summary>
        public static string CancelingTransactionTxt => LocalizedResources.GetString("cancelTransactionText");
        public static string BeginTransactionErrorTxt => LocalizedResources.GetString("beginTransactionErrorText");
        public static string CanNotRetrieveAnyTicketTxt => LocalizedResources.GetString("canNotRetrieveAnyTicketText");
        public static string CanNotCancelLastTransactionTxt => LocalizedResources.GetString("canNotCancelLastTransactionText");
        public static string CancellationCompletedTxt => LocalizedResources.GetString("cancellationCompletedText");
        /// <summary>
        /// If the stored text holds a placeholder for the cash amount, the caller must fill it in,
        /// since this getter performs no formatting.
        /// </summary>
        public static string AskToPayoutWithCashAmount => LocalizedResources.GetString("askToPayoutWithCashAmount");
        /// <summary>
        /// AmountCanceled uses a PascalCase key identical to its name.
        /// </summary>
        public static string AmountCanceled => LocalizedResources.GetString("AmountCanceled");
        public static string CanNotCompleteBookPaymentTxt => LocalizedResources.GetString("canNotCompleteBookPaymentText");
        public static string CanNotValidateTicketTxt => LocalizedResources.GetString("canNotValidateTicketText");
        public static string ValidationOkTxt => LocalizedResources.GetString("validationOkText");
        public static string CanNotLogoutTxt => LocalizedResources.GetString("canNotLogoutText");
        /// <summary>
        /// The two terminal alerts use keys equal to their property names apart from the lowercase
        /// first letter.
        /// </summary>
        public static string DefinePaymentExpressTerminalSettingsAlert => LocalizedResources.GetString("definePaymentExpressTerminalSettingsAlert");
        /// <summary>
        /// A new text is added by copying this pattern: a getter-only static string property that
        /// passes its key to LocalizedResources.GetString.
        /// </summary>
        public static string TerminalInitFailedAlert => LocalizedResources.GetString("terminalInitFailedAlert");

    }
}
