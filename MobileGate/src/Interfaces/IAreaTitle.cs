/*
 * Internal contract for types exposing a readable, writable AreaTitle string.
 */
namespace MobileGate.Interfaces
{
    interface IAreaTitle
    {
        string AreaTitle { get; set; }  
    }
}
