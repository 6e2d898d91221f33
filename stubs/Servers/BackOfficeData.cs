// Stand-in for the back office's master data: the contents of data.json.
using System.Collections.Generic;
using SkidataFormsAuthenticationService;
using SkidataFormsInfrastructureService;

namespace Stubs.Servers
{
    /// <summary>
    /// What the back office is configured with. Read once at start from the data file.
    /// </summary>
    public class BackOfficeData
    {
        /// <summary>
        /// Printed at the top of tickets, receipts and shift-end pages.
        /// </summary>
        public string OperatorName { get; set; }

        /// <summary>
        /// The version the version service reports.
        /// </summary>
        public string Version { get; set; }

        public List<LanguageData> Languages { get; set; } = new List<LanguageData>();

        public List<UserData> Users { get; set; } = new List<UserData>();

        public List<DeviceData> Devices { get; set; } = new List<DeviceData>();

        public CultureDescriptor Culture { get; set; }

        public List<string> States { get; set; } = new List<string>();

        public TariffData Tariff { get; set; }

        /// <summary>
        /// Cars already parked when the back office starts.
        /// </summary>
        public List<TicketOnSiteData> TicketsOnSite { get; set; } = new List<TicketOnSiteData>();
    }

    public class LanguageData
    {
        public int LanguageId { get; set; }

        public string DisplayName { get; set; }
    }

    public class UserData
    {
        public int UserId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Ids of the languages the user may log in with.
        /// </summary>
        public List<int> Languages { get; set; } = new List<int>();

        /// <summary>
        /// Access right ids, sent as they are at login.
        /// </summary>
        public List<string> AccessRights { get; set; } = new List<string>();
    }

    public class DeviceData
    {
        public int DeviceId { get; set; }

        public string DeviceName { get; set; }

        /// <summary>
        /// The area the device issues tickets into and transfers cars into.
        /// </summary>
        public string AreaName { get; set; }

        /// <summary>
        /// The area the device takes cars over from.
        /// </summary>
        public string TransferFromAreaName { get; set; }

        /// <summary>
        /// A payment at this device is the car's exit.
        /// </summary>
        public bool ExitAtPayment { get; set; }

        public List<ArticleData> Articles { get; set; } = new List<ArticleData>();

        public List<ValidationData> Validations { get; set; } = new List<ValidationData>();

        public List<ValidationData> ElectronicValidations { get; set; } = new List<ValidationData>();

        public List<ExternalCardSystemInfo> ExternalCardSystems { get; set; } = new List<ExternalCardSystemInfo>();
    }

    public class ArticleData
    {
        public int ArticleId { get; set; }

        public string Name { get; set; }

        public ArticleTypeEnum ArticleType { get; set; }

        public PrePaymentModeEnum PrePaymentMode { get; set; }

        /// <summary>
        /// Time of day ("HH:mm") a PaidUntil article is paid up to: today, or tomorrow once passed.
        /// </summary>
        public string PrePaymentUntil { get; set; }

        /// <summary>
        /// Hours a Range article is paid for.
        /// </summary>
        public int PrePaymentRange { get; set; }

        /// <summary>
        /// Price of a Flatrate article.
        /// </summary>
        public decimal Price { get; set; }
    }

    /// <summary>
    /// A validation takes Amount off the price, and Percent of the price.
    /// </summary>
    public class ValidationData
    {
        public int ValidationId { get; set; }

        public string Name { get; set; }

        public decimal Amount { get; set; }

        public decimal Percent { get; set; }
    }

    /// <summary>
    /// Each started hour costs PricePerStartedHour, a day at most DailyMaximum; after a payment the
    /// car has GraceMinutes to leave before it pays again.
    /// </summary>
    public class TariffData
    {
        public decimal PricePerStartedHour { get; set; }

        public decimal DailyMaximum { get; set; }

        public int GraceMinutes { get; set; }
    }

    /// <summary>
    /// A car on site at start: a barcode ticket (Barcode) or an external card
    /// (ExternalCardSystemId and CardNumber), perhaps with a licence plate.
    /// </summary>
    public class TicketOnSiteData
    {
        public string Barcode { get; set; }

        public int ExternalCardSystemId { get; set; }

        public string CardNumber { get; set; }

        public string LicensePlate { get; set; }

        public string AreaName { get; set; }

        public int EnteredMinutesAgo { get; set; }
    }
}
