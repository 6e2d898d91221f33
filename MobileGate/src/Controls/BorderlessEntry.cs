using Xamarin.Forms;

namespace MobileGate.Controls
{
    /// <summary>
    /// Entry whose platform renderer removes the native underline and the text suggestions.
    /// </summary>
    public class BorderlessEntry : Entry
    {
    }
}
