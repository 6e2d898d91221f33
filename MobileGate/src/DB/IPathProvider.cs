/*
 * Contract that turns a file name into a local file path.
 */
using Xamarin.Forms;

namespace MobileGate.DB
{
    public interface IPathProvider
    {
        string GetLocalFilePath(string filename);
    }
}
