using MobileGate.Services;

namespace MobileGate.Droid.Services
{
    /// <summary>
    /// Supplies a fixed standard font size of 16 on Android.
    /// </summary>
    public class FontSize : IFontSize
    {
        public double GetStandardSize()
        {
            return 16;
        }
    }
}
