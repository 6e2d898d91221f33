using Xamarin.Forms;

namespace MobileGate.Controls
{
    /// <summary>
    /// Button whose platform renderer recolours it when IsEnabled changes.
    /// </summary>
    public class BorderlessButton : Button
    {
    }
}
