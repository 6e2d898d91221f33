/*
 * Single parameterless method that returns raw bytes.
 */
namespace MobileGate.Services
{
    public interface IFilePath
    {
        byte[] GetFilePath();

    }
}
