/*
 * Supplies a device identifier and a settable test-mode flag.
 */
namespace MobileGate.Services
{
    public interface IDeviceInfo
    {
        bool IsTestMode {get; set; }
        string GetDeviceId();
    }
}
