/*
 * Android renderer for BorderlessPicker that removes the native picker view's background once the
 * base renderer has built it, so the view draws no underline or frame.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using MobileGate.Droid.Renderer;
using Android.Graphics.Drawables;

using PickerRenderer = Xamarin.Forms.Platform.Android.PickerRenderer;

[assembly: ExportRenderer(typeof(MobileGate.Controls.BorderlessPicker), typeof(BorderlessPickerRenderer))]
namespace MobileGate.Droid.Renderer
{
    public class BorderlessPickerRenderer : PickerRenderer
    {
        public BorderlessPickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Picker> e)
        {
            base.OnElementChanged(e);
            // The background is cleared only on first attachment, when there is no old element; if
            // the element is swapped later, the view keeps whatever background it has.
            if (e.OldElement == null)
            {
                Control.Background = null;
            }
        }
    }
}
