using MobileGate.Localization;
using MobileGate.Models;
using Xamarin.Forms;

namespace MobileGate.Helper
{
    public static class HelperClass
    {
        public static bool IsIosDevice()
        {
            return Device.RuntimePlatform == Device.iOS;
        }

        public static bool IsZebraDevice(DeviceType deviceType)
        {
            return deviceType == DeviceType.ZebraDevice;
        }

        /// <summary>
        /// An alert with a single OK button, shown as an error.
        /// </summary>
        public static AlertMessage CreateErrorAlert(string msg)
        {
            return new AlertMessage
            {
                Title = LocalizedValues.ErrorTxt,
                Message = msg,
                Cancel = LocalizedValues.OkButtonTxt,
                MessageTyp = EnumTypes.MessageType.Error
            };
        }

        /// <summary>
        /// An alert with a single OK button, shown as information.
        /// </summary>
        public static AlertMessage CreateInfoAlert(string msg)
        {
            return new AlertMessage
            {
                Title = LocalizedValues.InfoTxt,
                Message = msg,
                Cancel = LocalizedValues.OkButtonTxt,
                MessageTyp = EnumTypes.MessageType.Message
            };
        }
    }
}
