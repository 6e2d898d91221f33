/*
 * Pairs the color for day mode with the color for night mode.
 */
using Xamarin.Forms;

namespace MobileGate.Models
{
    public class DayNightColor
    {
        public Color DayColor { get; set; }

        public Color NightColor { get; set; }
    }
}
