/*
 * Pairs an image resource string for day mode with one for night mode.
 */
namespace MobileGate.Models
{
    public class DayNightImageResources 
    {
        public string DayImageRes { get; set; }

        public string NightImageRes { get; set; }
    }
}
