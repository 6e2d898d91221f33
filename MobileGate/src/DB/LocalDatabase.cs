using System;
using System.Globalization;
using MobileGate.Models;
using SQLite;

namespace MobileGate.DB
{
    /// <summary>
    /// The local settings store: a single UserSetting row (Id 1) and the TerminalSettings row it
    /// points to through TerminalSettingsId. Every call is synchronous.
    /// </summary>
    public class LocalDatabase
    {
        private const int UserSettingId = 1;

        private readonly SQLiteConnection _database;

        public LocalDatabase(string dbPath)
        {
            _database = new SQLiteConnection(dbPath);
            _database.CreateTable<UserSetting>();
            _database.CreateTable<TerminalSettings>();
        }

        #region UserSetting

        /// <summary>
        /// Null until one of the Update methods has stored the row. TerminalSettings is not a
        /// column, so it is read here by TerminalSettingsId; CurrencyRegionInfo is not stored
        /// either and is rebuilt from CurrencyKey.
        /// </summary>
        public UserSetting GetUserSetting()
        {
            UserSetting userSetting = _database.Find<UserSetting>(UserSettingId);
            if (userSetting != null)
            {
                userSetting.TerminalSettings = _database.Find<TerminalSettings>(userSetting.TerminalSettingsId);
                if (userSetting.TerminalSettings != null && !string.IsNullOrEmpty(userSetting.TerminalSettings.CurrencyKey))
                {
                    userSetting.TerminalSettings.CurrencyRegionInfo = new RegionInfo(userSetting.TerminalSettings.CurrencyKey);
                }
            }
            return userSetting;
        }

        public void UpdateServer(string ip)
        {
            UpdateUserSetting(userSetting => userSetting.ServerIP = ip);
        }

        public void UpdateBluetoothPrinterId(string address)
        {
            UpdateUserSetting(userSetting => userSetting.PrinterBluetoothID = address);
        }

        public void UpdateIsTestUser(bool isTestUser)
        {
            UpdateUserSetting(userSetting => userSetting.IsTestUser = isTestUser);
        }

        public void UpdatePrintBarcodeType(EnumTypes.PrintBarcodeType printBarcodeType)
        {
            UpdateUserSetting(userSetting => userSetting.PrintBarcodeType = printBarcodeType);
        }

        public void UpdateThemeModeInUserSetting(EnumTypes.DayNightMode dayNightMode)
        {
            UpdateUserSetting(userSetting => userSetting.DayNightMode = dayNightMode);
        }

        /// <summary>
        /// Keeps the user, language and device of the last login.
        /// </summary>
        public void UpdateLoginIds(int userId, int languageId, int deviceId)
        {
            UpdateUserSetting(userSetting =>
            {
                userSetting.UserId = userId;
                userSetting.LanguageId = languageId;
                userSetting.DeviceId = deviceId;
            });
        }

        /// <summary>
        /// Reads the stored row, or starts a new one (Id 1) when there is none, applies the change
        /// and writes it back.
        /// </summary>
        private void UpdateUserSetting(Action<UserSetting> change)
        {
            UserSetting userSetting = _database.Find<UserSetting>(UserSettingId) ?? new UserSetting();
            change(userSetting);
            _database.InsertOrReplace(userSetting);
        }

        #endregion

        #region TerminalSettings

        /// <summary>
        /// Stores the terminal settings under their own Id and links the user setting to them.
        /// </summary>
        public void UpdateTerminalSettings(TerminalSettings terminalSettings)
        {
            _database.InsertOrReplace(terminalSettings);
            UpdateUserSetting(userSetting => userSetting.TerminalSettingsId = terminalSettings.Id);
        }

        #endregion
    }
}
