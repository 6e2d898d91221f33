using Xamarin.Forms;
using MobileGate.Constants;

namespace MobileGate.Controls
{
    /// <summary>
    /// Right arrow icon that marks a row as navigable. The image file is a dynamic resource, so it
    /// follows the day and night mode.
    /// </summary>
    public class RighArrowImageControl : Image
    {
        public RighArrowImageControl()
        {
            HeightRequest = ThemeConstants.IconRightScale;
            WidthRequest = ThemeConstants.IconRightScale;
            SetDynamicResource(SourceProperty, "rightArrowImage");
        }
    }
}
