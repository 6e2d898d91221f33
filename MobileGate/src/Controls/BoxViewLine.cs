using Xamarin.Forms;

namespace MobileGate.Controls
{
    /// <summary>
    /// Thin divider line between rows. The colour is a dynamic resource, so it follows the day and
    /// night mode.
    /// </summary>
    public class BoxViewLine : BoxView
    {
        public BoxViewLine()
        {
            HeightRequest = 0.75;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            SetDynamicResource(BackgroundColorProperty, "dividerLineColor");
        }
    }
}
