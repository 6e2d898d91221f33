// Stand-in for the Android.Content and Android.Content.Res types of Mono.Android that MobileGate.Droid calls.
using System;
using Android.Content.Res;
using Android.Views.InputMethods;

namespace Android.Content
{
    /// <summary>
    /// The app's context. All contexts of the stand-in share one Resources (the configuration, the
    /// display metrics and the theme).
    /// </summary>
    public class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";

        static readonly Resources SharedResources = new Resources();

        public Resources Resources => SharedResources;

        public Resources.Theme Theme => Resources.AppTheme;

        public Java.Lang.Object GetSystemService(string name)
        {
            return name == InputMethodService ? InputMethodManager.Instance : null;
        }
    }

    public enum DialogButtonType
    {
        Negative = -2,
        Positive = -1
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
    }

    public class Resources : Java.Lang.Object
    {
        Configuration _configuration = new Configuration();

        internal Resources()
        {
            AppTheme = new Theme();
        }

        internal Theme AppTheme { get; }

        public Configuration Configuration => _configuration;

        /// <summary>The stand-in phone: 720 x 1280 pixels at density 2 (360 x 640 dp).</summary>
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics { WidthPixels = 720, HeightPixels = 1280, Density = 2f };

        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
        {
            _configuration = config;
        }

        /// <summary>Every drawable resource is a plain drawable in the stand-in.</summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme)
        {
            return new Android.Graphics.Drawables.Drawable();
        }

        public class Theme : Java.Lang.Object
        {
            /// <summary>
            /// An attribute of the stand-in theme resolves to a resource of the same id.
            /// </summary>
            public bool ResolveAttribute(int resid, Android.Util.TypedValue outValue, bool resolveRefs)
            {
                outValue.ResourceId = resid;
                return true;
            }
        }
    }
}
