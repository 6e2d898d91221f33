// Stand-in for the Java.Lang, Java.Util and Android.Runtime types of Mono.Android that MobileGate.Droid calls.
namespace Java.Lang
{
    /// <summary>Root of the Java-bound types (ZebraBarcodeScanner derives from it).</summary>
    public class Object : Android.Runtime.IJavaObject
    {
    }
}

namespace Java.Util
{
    /// <summary>A language; Default is the process-wide locale that LanguageSettings sets.</summary>
    public class Locale : Java.Lang.Object
    {
        public Locale(string language)
        {
        }

        public static Locale Default { get; set; } = new Locale("en");
    }
}

namespace Android.Runtime
{
    /// <summary>Marks an object backed by a Java peer.</summary>
    public interface IJavaObject
    {
    }
}
