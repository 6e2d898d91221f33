using Android.Content;
using Android.Graphics.Drawables;
using Android.Text;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using MobileGate.Droid.Renderer;
using EntryRenderer = Xamarin.Forms.Platform.Android.EntryRenderer;
using Color = Android.Graphics.Color;
[assembly: ExportRenderer(typeof(MobileGate.Controls.BorderlessEntry), typeof(BorderlessEntryRenderer))]

namespace MobileGate.Droid.Renderer
{
    public class BorderlessEntryRenderer : EntryRenderer
    {
        public BorderlessEntryRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                GradientDrawable gd = new GradientDrawable();
                // A transparent GradientDrawable replaces the native background, which removes the
                // default underline.
                gd.SetColor((int)Color.Transparent); //set color to transparent
                Control.SetBackgroundDrawable(gd); //set background
                // Adds the no-suggestions flag to the raw input type that came from the Entry's
                // keyboard settings.
                Control.SetRawInputType(Control.InputType | Android.Text.InputTypes.TextFlagNoSuggestions); // disable auto coorecte
            }
        }
    }
}
