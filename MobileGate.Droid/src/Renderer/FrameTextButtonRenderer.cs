/*
 * Gives FrameTextButton the same Android rendering and touch behaviour as FrameImageButton; the
 * base touch handler checks for FrameTextButton and runs its Command.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using FrameTextButton = MobileGate.Controls.FrameTextButton;

[assembly: ExportRenderer(typeof(MobileGate.Controls.FrameTextButton), typeof(MobileGate.Droid.Renderer.FrameTextButtonRenderer))]
namespace MobileGate.Droid.Renderer
{
    public class FrameTextButtonRenderer : FrameImageButtonRenderer
    {
        public FrameTextButtonRenderer(Context context) : base(context)
        {
        }
    }
}
