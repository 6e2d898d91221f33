/*
 * Supplies the platform's standard font size, which ThemeConstants scales from.
 */
namespace MobileGate.Services
{
    public interface IFontSize
    {
        double GetStandardSize();
    }
}
