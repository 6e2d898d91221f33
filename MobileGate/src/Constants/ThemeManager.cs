/*
 * Applies day or night theming by writing one variant of every themed color and image into the
 * application's shared resource dictionary. _themeDictionary pairs each resource key with a
 * DayNightColor or a DayNightImageResources. SetMode picks the day or night member of each pair
 * and stores it under the same key, records the mode, and sets a few extra entries. The static
 * getters read those entries back with a direct cast, so they depend on SetMode having run at
 * least once.
 */
using MobileGate.Models;
using static MobileGate.Models.EnumTypes;
using System.Collections.Generic;
using Xamarin.Forms;

namespace MobileGate.Constants
{
    public class ThemeManager
    {
        /// <summary>
        /// The getters below read back the keys held in these constants; sharing one constant keeps
        /// SetMode's write and the getter's read on the same string.
        /// </summary>
        private const string BackgroundClrKey = "backgroundColor";
        private const string TextClrKey = "textColor";

        private const string ListViewDetailTitleClrKey = "listViewDetailTitleColor";
        private const string DividerLineClrKey = "dividerLineColor";
        private const string EntryTextClrKey = "entryTextColor";
        private const string FooterTitleTextClrKey = "footerTitleTextColor";
        private const string RightArrowImgPath = "rightArrowImage";
        private const string CheckImage = "checkImage";
        /// <summary>
        /// Values are typed object so color pairs and image pairs can share one map; SetMode
        /// dispatches on their runtime type and silently ignores any other type. A duplicate key
        /// here would make the collection initializer throw when the class first initializes.
        /// </summary>
        private static Dictionary<string, object> _themeDictionary = new Dictionary<string, object>
        {
           { //View background color
                BackgroundClrKey, new DayNightColor
                {
                    DayColor = Color.Transparent,
                    NightColor = ThemeConstants.GB40,
                }
            },
            { // Default text color
                TextClrKey, new DayNightColor
                {
                    DayColor = ThemeConstants.GB40,
                    NightColor = Color.White,
                }
            },
            { // List View Details Title
                ListViewDetailTitleClrKey, new DayNightColor
                {
                    DayColor = ThemeConstants.GNeutral,
                    NightColor = ThemeConstants.GW60,
                }
            },
            { // Right Arrow Frame Background image
                "frameRightImageBackgroundColor", new DayNightColor
                {
                    DayColor = Color.Transparent,
                    NightColor = Color.White
                }
            },
            { // Toggle Button between Day and Night mode
                "modeBtnBackgroundColor", new DayNightColor
                {
                    DayColor = Color.Transparent,
                    NightColor = ThemeConstants.GNeutral
                }
            },
            { // Toggle Button between Day and Night mode
                "modeBtnOnClickBackgroundColor", new DayNightColor
                {
                    DayColor = ThemeConstants.YNeutral_SkidataYellow,
                    NightColor = ThemeConstants.YNeutral_SkidataYellow
                }
            },
            { // Toggle Button between Day and Night mode //mode text color
                "modeBtnTextColor", new DayNightColor
                {
                    DayColor = ThemeConstants.GB40,
                    NightColor = ThemeConstants.YNeutral_SkidataYellow
                }
            },
            { // Toggle Button between Day and Night mode
                "modeBtnOnClickTextColor", new DayNightColor
                {
                    DayColor = ThemeConstants.GB40,
                    NightColor = ThemeConstants.GB40
                }
            },
            { // Toggle Button between Day and Night mode
                "modeBtnFrameColor", new DayNightColor
                {
                    DayColor = ThemeConstants.GW50,
                    NightColor = Color.Transparent
                }
            },
            { // Footer Title color
                FooterTitleTextClrKey, new DayNightColor
                {
                    DayColor = ThemeConstants.GNeutral,
                    NightColor = ThemeConstants.GW20
                }
            },
            { // Main Interaction Button background color
                "mainInteractionBtnBackgroundColor", new DayNightColor
                {
                    DayColor = ThemeConstants.YNeutral_SkidataYellow,
                    NightColor = ThemeConstants.GNeutral
                }
            },
            { // Main Interaction Button text Color
                "mainInteractionBtnTextColor", new DayNightColor
                {
                    DayColor = ThemeConstants.GB40,
                    NightColor = ThemeConstants.YNeutral_SkidataYellow
                }
            },
            { // Images
                "validationImage", ThemeConstants.ValidationResource
            },
            {
                "functionsImage", ThemeConstants.FunctionsResource
            },
            {
                "entranceImage", ThemeConstants.EntranceResource
            },
            {
                "exitImage", ThemeConstants.ExitResource
            },

            // OnClick Images
            {
                "validationImageOnClick", ThemeConstants.ValidationOnClickResource
            },
            {
                "functionsImageOnClick", ThemeConstants.FunctionsOnClickResource
            },
            {
                "entranceImageOnClick", ThemeConstants.EntranceOnClickResource
            },
            {
                "exitImageOnClick", ThemeConstants.ExitOnClickResource
            },
            {
                RightArrowImgPath, ThemeConstants.RightArrowResource
            },
            {
                CheckImage, ThemeConstants.CheckResource
            },
            { // Card line divider color
                DividerLineClrKey, new DayNightColor
                {
                    DayColor = ThemeConstants.GW60,
                    NightColor = ThemeConstants.GW60
                }
            },
            { // Disabled text button
                "frameTextButtonDisabled", new DayNightColor
                {
                    DayColor = Color.Transparent,
                    NightColor = ThemeConstants.BackGroundColorTextBtnDisabledNight
                }
            },

        };

        /// <summary>
        /// Only SetMode assigns this, so it always holds the last mode applied.
        /// </summary>
        public static DayNightMode Mode { get; private set; }

        /// <summary>
        /// Direct cast: this throws if the entry holds something other than a Color. The key exists
        /// only after SetMode has written it.
        /// </summary>
        public static Color GetBackgroundColor()
        {
            return (Color)Application.Current.Resources[BackgroundClrKey];
        }

        public static Color GetTextColor()
        {
            return (Color)Application.Current.Resources[TextClrKey];
        }

        /// <summary>
        /// Reads a Style stored under "secondaryButton". SetMode does not write that key, so
        /// something else must place it in the resources before this is called.
        /// </summary>
        public static Style GetSecondaryBtnStyle()
        {
            return (Style)Application.Current.Resources["secondaryButton"];
        }

        /// <summary>
        /// Returns the file name SetMode chose, for example "right_yellow.png" after
        /// SetMode(Night).
        /// </summary>
        public static string GetRightArrowImgPath()
        {
            return (string)Application.Current.Resources[RightArrowImgPath];
        }

        public static string GetCheckImgPath()
        {
            return (string)Application.Current.Resources[CheckImage];
        }

        public static Color GetListViewDetailColor()
        {
            return (Color)Application.Current.Resources[ListViewDetailTitleClrKey];
        }

        public static Color GetDividerLineColor()
        {
            return (Color)Application.Current.Resources[DividerLineClrKey];
        }

        public static Color GetFooterTitleTxtColor()
        {
            return (Color)Application.Current.Resources[FooterTitleTextClrKey];
        }

        public static void SetMode(DayNightMode mode)
        {
            // Written on every call, whatever the mode, so the detail font size resource exists
            // once any mode has been set.
            Application.Current.Resources["dFontSize"] = ThemeConstants.DetailsFontSize;
            Mode = mode;
            // Any mode other than Day takes the night branch everywhere below.
            bool isDayMode = mode == DayNightMode.Day;
            // updates the application resources
            foreach (var dayNightColor in _themeDictionary)
            {
                // For example, in Night mode "backgroundColor" becomes GB40 and "textColor"
                // becomes White; in Day mode they become Transparent and GB40.
                if (dayNightColor.Value is DayNightColor colorPair)
                {
                    Application.Current.Resources[dayNightColor.Key] = isDayMode ? colorPair.DayColor : colorPair.NightColor;
                }
                else if (dayNightColor.Value is DayNightImageResources imagePair)
                {
                    Application.Current.Resources[dayNightColor.Key] = isDayMode ? imagePair.DayImageRes : imagePair.NightImageRes;
                }
            }

            // The entryTextClrKey needs to be different for day and night
            if (isDayMode)
            {
                // In day mode only iOS and Android write this entry; on other platforms whatever
                // value it already held stays.
                if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
                {
                    Application.Current.Resources[EntryTextClrKey] = ThemeConstants.GB40;
                }
            }
            else
            {
                // In night mode iOS keeps GB40, while every other platform gets White.
                Application.Current.Resources[EntryTextClrKey] = Device.RuntimePlatform == Device.iOS ? ThemeConstants.GB40 : Color.White;
            }
        }
    }
}
