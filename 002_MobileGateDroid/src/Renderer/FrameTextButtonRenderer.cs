using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using FrameTextButton = MobileGate.Controls.FrameTextButton;

namespace MobileGate.Droid.Renderer
{
    /// <summary>
    /// Inherits all pressed-state and command handling; the base renderer tells the two element
    /// types apart at run time.
    /// </summary>
    public class FrameTextButtonRenderer : FrameImageButtonRenderer
    {
        public FrameTextButtonRenderer(Context context) : base(context)
        {
        }
    }
}
