/*
 * Switches the app's language on Android. It replaces the Java default locale with one built from
 * the given language code and applies that locale to the application's resource configuration.
 */
using Android.App;
using Java.Util;
using MobileGate.Services;

namespace MobileGate.Droid.Services
{
    public class LanguageSettings : ILanguageSettings
    {
        public void Set(string language)
        {
            Locale.Default = new Java.Util.Locale(language);
            Application.Context.Resources.Configuration.Locale = Locale.Default;
            // Pushing the changed configuration back makes later resource lookups use the new
            // locale.
            Application.Context.Resources.UpdateConfiguration(Application.Context.Resources.Configuration, Application.Context.Resources.DisplayMetrics);
        }
    }
}
