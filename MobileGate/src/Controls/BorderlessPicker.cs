using Xamarin.Forms;

namespace MobileGate.Controls
{
    /// <summary>
    /// Picker whose platform renderer removes the native underline.
    /// </summary>
    public class BorderlessPicker : Picker
    {
    }
}
