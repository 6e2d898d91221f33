namespace MobileGate.Models
{
    /// <summary>
    /// A pair of image file names. ThemeManager.SetMode stores one of them as a string resource.
    /// </summary>
    public class DayNightImageResources
    {
        public string DayImageRes { get; set; }
        public string NightImageRes { get; set; }
    }
}
