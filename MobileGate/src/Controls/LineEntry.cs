using Xamarin.Forms;

namespace MobileGate.Controls
{
    /// <summary>
    /// Entry of the customer form; its look comes from the implicit LineEntry style in App.xaml.
    /// </summary>
    public class LineEntry : Entry
    {
    }
}
