// Stand-in for the Android.OS, Android.Util and Android.Text types of Mono.Android that MobileGate.Droid calls.
using System;

namespace Android.OS
{
    /// <summary>Saved instance state; the stand-in host always starts fresh (null).</summary>
    public sealed class Bundle : Java.Lang.Object
    {
    }

    public interface IBinder
    {
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }

        public int HeightPixels { get; set; }

        public float Density { get; set; }
    }

    public class TypedValue : Java.Lang.Object
    {
        public int ResourceId { get; set; }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassNumber = 2,
        TextFlagNoSuggestions = 0x80000
    }
}
