/*
 * Android renderer for BorderlessButton that styles the native button by the Forms element's
 * enabled state. OnElementChanged and OnElementPropertyChanged both lead into SetColors. A button
 * with a visible background gets its text color swapped, and a transparent button gets its
 * background alpha toggled instead. Transparent buttons also lose their horizontal padding.
 */
using System.ComponentModel;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using MobileGate.Droid.Renderer;
using Xamarin.Forms;
using Color = Android.Graphics.Color;

[assembly: ExportRenderer(typeof(MobileGate.Controls.BorderlessButton), typeof(MobileGate.Droid.Renderer.ButtonRenderer))]
namespace MobileGate.Droid.Renderer
{
    public class ButtonRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer
    {
        public ButtonRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
            {
                SetColors();
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);
            // Only left and right padding are zeroed for transparent buttons; the current top and
            // bottom padding are kept.
            if (e.NewElement.BackgroundColor == Xamarin.Forms.Color.Transparent)
            {
                Control.SetPadding(0, Control.PaddingTop, 0, Control.PaddingBottom);
            }

            if (Control != null)
            {
                SetColors();
            }
        }

        private void SetColors()
        {
            if (Element.BackgroundColor != Xamarin.Forms.Color.Transparent)
            {
                // A disabled button with a visible background shows white text instead of its
                // TextColor.
                Control.SetTextColor(Element.IsEnabled ? Element.TextColor.ToAndroid() : Color.White);
            }
            else // bg color transparent
            {
                int minOpacity = 0;
                int maxOpacity = 255;
                // The text color is left alone here. The background drawable becomes fully opaque
                // (255) when enabled and fully transparent (0) when disabled.
                var enabledOpacity = Element.IsEnabled ? maxOpacity : minOpacity;
                Control.Background.SetAlpha(enabledOpacity);
            }
        }
    }
}
