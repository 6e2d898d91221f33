/*
 * Returns a fixed test id in test mode; otherwise creates a GUID on first use and keeps it in the
 * application properties, so later calls return the same id.
 */
using MobileGate.Constants;
using MobileGate.Services;
using System;
using Xamarin.Forms;

namespace MobileGate.Droid.Services
{
    public class DeviceInfo : IDeviceInfo
    {
        public bool IsTestMode { get; set; }

        public string GetDeviceId()
        {
            if (IsTestMode)
            {
                return AppConstants.IOSTestModeDeviceId;
            }

            const string key = App.PROPERTY_ANDROID_DEVICE_ID_KEY;
            if (!Application.Current.Properties.ContainsKey(key))
            {
                Application.Current.Properties[key] = Guid.NewGuid().ToString();
            }
            return Application.Current.Properties[key] as string;
        }
    }
}
