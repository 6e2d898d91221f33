// Stand-in for the Android.Graphics and Android.Graphics.Drawables types of Mono.Android that MobileGate.Droid calls.
namespace Android.Graphics
{
    /// <summary>An ARGB colour packed in an int, as on Android.</summary>
    public struct Color
    {
        readonly int _argb;

        public Color(int argb)
        {
            _argb = argb;
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            _argb = (a << 24) | (r << 16) | (g << 8) | b;
        }

        public static Color Transparent => new Color(0);

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static explicit operator int(Color color) => color._argb;
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>Nothing is drawn in the stand-in, so what the renderers set on a drawable is not kept.</summary>
    public class Drawable : Java.Lang.Object
    {
        public void SetAlpha(int alpha)
        {
        }

        public void SetHotspot(float x, float y)
        {
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
        }
    }

    public class GradientDrawable : Drawable
    {
        public void SetColor(int argb)
        {
        }

        public void SetStroke(int width, Color color)
        {
        }

        public void SetCornerRadius(float radius)
        {
        }
    }
}
