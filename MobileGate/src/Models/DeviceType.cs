/*
 * Two device kinds, SmartPhone and ZebraDevice, with values 0 and 1.
 */
namespace MobileGate.Models
{
    public enum DeviceType
    { 
        SmartPhone,
        ZebraDevice  
    }
}
