/*
 * Ways to reach a printer: Bluetooth, USB, or network.
 */
namespace MobileGate.Services.Printer
{
    public enum ConnectionType
    {
        Bluetooth,
        USB,
        Network
    }
}
