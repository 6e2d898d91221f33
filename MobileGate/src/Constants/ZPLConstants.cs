/*
 * Two fixed names, a font file and a logo graphic, as string constants.
 */
namespace MobileGate.Constants
{
    public class ZPLConstants
    {
        public const string Font = "E:COU000.TTF";
        public const string Logo = "LOGO.GRF";
    }
}
