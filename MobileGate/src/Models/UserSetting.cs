/*
 * Row of the UserSettings SQLite table holding a user's server, printer and display choices,
 * linked one-to-one to a TerminalSettings row.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;


namespace MobileGate.Models
{
    [Table("UserSettings")]
    public class UserSetting
    {
        /// <summary>
        /// Id defaults to 1, so each new instance maps to the same primary key unless it is set to
        /// another value.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; } = 1;

        [ForeignKey(typeof(TerminalSettings))]
        public int TerminalSettingsId { get; set; } //FK

        [OneToOne]
        public TerminalSettings TerminalSettings { get; set; } //connection object

        public int UserId { get; set; }

        public int LanguageId { get; set; }

        public int DeviceId { get; set; }

        public string ServerIP { get; set; }

        public bool IsTestUser { get; set; }

        public string PrinterBluetoothID { get; set; }

        public string PrinterIP { get; set; }

        public EnumTypes.DayNightMode DayNightMode { get; set; }

        public EnumTypes.PrintBarcodeType PrintBarcodeType { get; set; }
    }
}
