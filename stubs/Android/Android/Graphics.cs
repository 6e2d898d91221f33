// Stand-in for the Android.Graphics and Android.Graphics.Drawables types of Mono.Android that 002 calls.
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

        public override string ToString() => "#" + _argb.ToString("X8");
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public int Alpha { get; private set; } = 255;

        public void SetAlpha(int alpha)
        {
            Alpha = alpha;
        }

        public void SetHotspot(float x, float y)
        {
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    public class GradientDrawable : Drawable
    {
        public int Color { get; private set; }

        public int StrokeWidth { get; private set; }

        public Color StrokeColor { get; private set; }

        public float CornerRadius { get; private set; }

        public void SetColor(int argb)
        {
            Color = argb;
        }

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }

        public void SetCornerRadius(float radius)
        {
            CornerRadius = radius;
        }
    }
}
