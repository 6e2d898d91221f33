// Stand-in for Xamarin.Essentials' AppInfo (the package's netstandard assembly only throws).
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        /// <summary>
        /// The running app's version: that of the assembly the process started from.
        /// </summary>
        public static string VersionString => Assembly.GetEntryAssembly()?.GetName().Version?.ToString();
    }
}
