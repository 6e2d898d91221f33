// Stand-in for the Android.Bluetooth adapter of Mono.Android that MobileGate.Droid/src/Services/PrinterDiscovery.cs calls.
namespace Android.Bluetooth
{
    /// <summary>The phone's Bluetooth adapter; nothing in the stand-in starts an adapter discovery.</summary>
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        BluetoothAdapter()
        {
        }

        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        public bool IsDiscovering { get; private set; }

        public bool CancelDiscovery()
        {
            IsDiscovering = false;
            return true;
        }
    }
}
