// Stand-in for the Android.Widget and Android.Support.Design.Widget types of Mono.Android that MobileGate.Droid calls.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = string.Empty;

        public string Hint { get; set; }

        public InputTypes InputType { get; set; }

        public void SetRawInputType(InputTypes type)
        {
            InputType = type;
        }

        public void SetTextColor(Android.Graphics.Color color)
        {
        }
    }

    /// <summary>An editable text field with the theme's underline background.</summary>
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
            Background = new Drawable();
        }
    }

    /// <summary>A clickable text view with the theme's button background.</summary>
    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Background = new Drawable();
            Clickable = true;
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public void SetMargins(int left, int top, int right, int bottom)
            {
            }
        }
    }
}

namespace Android.Support.Design.Widget
{
    /// <summary>The layout around a text field that shows the field's hint above it.</summary>
    public class TextInputLayout : Android.Widget.LinearLayout
    {
        public TextInputLayout(Context context) : base(context)
        {
        }
    }
}
