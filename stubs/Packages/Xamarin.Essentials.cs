// Stand-in for Xamarin.Essentials' AppInfo (the package's netstandard assembly only throws).
using System;
using System.IO;
using System.Xml.Linq;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        /// <summary>
        /// The app's version, as Android gives it: the versionName of the app's manifest, which
        /// the Android head puts beside its assembly.
        /// </summary>
        public static string VersionString => (string)XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AndroidManifest.xml"))
            .Root.Attribute(XName.Get("versionName", "http://schemas.android.com/apk/res/android"));
    }
}
