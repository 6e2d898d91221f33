/*
 * Central theme values: layout ratios, view-model state names, font names chosen per platform,
 * sizes and spacing derived from one device-reported base font size, fixed colors, and grey and
 * yellow image file names paired into day/night resources. Static readonly fields initialize in
 * declaration order, so each derived size and each resource pair reads only fields declared above
 * it. ThemeManager reads the colors and resource pairs when it switches between day and night
 * mode.
 */
using MobileGate.Models;
using MobileGate.Services;
using Xamarin.Forms;

namespace MobileGate.Constants
{
    public class ThemeConstants
    {
        public const double MainContentDisplayRatio = 0.85;
        public const double MainContentPadding = 0.1; // some percentage
        public const double CustomScanOverlayHeight = 0.2;
        public const int CornerRadius = 7;
        public const int FrameBorderWidth = 3;
        public const int FrameButtonBorderWidth = 2;

        #region States for the view models
        /// <summary>
        /// These are const, so their values are compiled into any code that uses them rather than
        /// read from this class at run time.
        /// </summary>
        public const string StateClicked = "Clicked";
        public const string StateNormal = "Normal";
        public const string StateLoading = "Loading";
        #endregion

        #region Font Sizes
        /// <summary>
        /// Chosen once at type initialization by comparing the runtime platform to iOS; every
        /// non-iOS platform gets the Roboto file reference. LightFont and ThinFont resolve to
        /// identical strings.
        /// </summary>
        public static readonly string LightFont = Device.RuntimePlatform == Device.iOS ?
        "SFCompactDisplay-Thin" : "Roboto-Light.ttf#Roboto-Light";
        public static readonly string ThinFont = Device.RuntimePlatform == Device.iOS ?
        "SFCompactDisplay-Thin" : "Roboto-Light.ttf#Roboto-Light";
        public static readonly string NormalFont = Device.RuntimePlatform == Device.iOS ?
        "SFCompactDisplay-Regular" : "Roboto-Regular.ttf#Roboto-Regular";
        

        /// <summary>
        /// Base for every derived size below. An IFontSize implementation must be registered with
        /// DependencyService before this class initializes. The reported size is multiplied by 1.1,
        /// so 16 gives 17.6. It is computed once, so a later change to the system font size is not
        /// picked up.
        /// </summary>
        public static readonly double StandardFontSize = DependencyService.Get<IFontSize>().GetStandardSize() * 1.1;
        /// <summary>
        /// Reads App.ScreenWidth once at initialization, so the width must already be set. At 320
        /// or less the factor is 3.35, otherwise 3.65. With StandardFontSize 20, a 320-wide screen
        /// gives 67 and a 375-wide screen gives 73.
        /// </summary>
        public static readonly double BigFontSize = App.ScreenWidth <= 320 ? StandardFontSize * 3.35 : StandardFontSize * 3.65;
        /// <summary>
        /// Built on BigFontSize, so it inherits the screen-width choice; for example, 73 × 0.57 ≈
        /// 41.6.
        /// </summary>
        public static readonly double BigFontSizeScalledLevelOne = BigFontSize * 0.57;
        public static readonly double DetailsFontSize = StandardFontSize * 0.88;
        public static readonly double ErrorFontSize = StandardFontSize * 0.7;
        /// <summary>
        /// Always the negative of a fifth of the base size: a StandardFontSize of 20 gives -4.
        /// </summary>
        public static readonly double BetweenSpacing = -(StandardFontSize / 5);

        public static readonly double IconRightScale = StandardFontSize * 1.2;
        public static readonly double SettingsIconScale = StandardFontSize * 1.35;
        public static readonly double SkidataLogoScale = StandardFontSize * 2.3;
        public static readonly double SkidataLogoNavDrawerScale = StandardFontSize * 1.9;

        public static readonly double SettingsViewSize = StandardFontSize * 3.00;
        public static readonly Thickness SettingsContainerPadding = new Thickness(16, 10, 16, 0);
        /// <summary>
        /// Top and bottom padding equal DetailsFontSize, so they grow with the base size; with
        /// StandardFontSize 20 each is 17.6.
        /// </summary>
        public static readonly Thickness SettingsTitlePadding = new Thickness(0, DetailsFontSize, 0, DetailsFontSize);
        public static readonly Thickness MainBtnPadding = new Thickness(0, (StandardFontSize / 2), 0, 0);

        public static readonly Thickness ReqieredLabelMargin = new Thickness(0, (StandardFontSize / 2), 0, 0);
        #endregion

        #region Day_Night Colors
        public static readonly Color GB40 = Color.FromHex("#44484b");
        public static readonly Color GB50 = Color.FromHex("#383c3e");
        public static readonly Color GNeutral = Color.FromHex("#71787d");
        public static readonly Color YNeutral_SkidataYellow = Color.FromHex("#ffd631");
        public static readonly Color GW20 = Color.FromHex("#8d9397");
        public static readonly Color GW50 = Color.FromHex("#b8bcbe");
        public static readonly Color GW60 = Color.FromHex("#c6c9cb");
        public static readonly Color BackGroundColorTextBtnDisabledNight = Color.FromHex("#4f5457");
        public static readonly Color TextColorTextBtnDisabledNight = Color.FromHex("#71787d");
        #endregion

        #region Image Path
        public static readonly string ValidationImageSourceDay = "validations_grey.png";
        public static readonly string FunctionsImageSourceDay = "functions_grey.png";
        public static readonly string EntanceImageSourceDay = "entrance_grey.png";
        public static readonly string ExitImageSourceDay = "exit_grey.png";

        public static readonly string ValidationImageSourceNight = "validations_yellow.png";
        public static readonly string FunctionsImageSourceNight = "functions_yellow.png";
        public static readonly string EntranceImageSourceNight = "entrance_yellow.png";
        public static readonly string ExitImageSourceNight = "exit_yellow.png";

        public static readonly string RightArrowDay = "right_grey.png";
        public static readonly string RightArrowNight = "right_yellow.png";

        public static readonly string CheckDay = "check_dark.png";
        public static readonly string CheckNight = "check_white.png";
        #endregion

        #region DayNightImageResources

        /// <summary>
        /// Each pair must stay below the string fields it reads; moved above them, static
        /// initialization order would copy null into the pair.
        /// </summary>
        public static readonly DayNightImageResources ValidationResource = new DayNightImageResources()
        {
            DayImageRes = ValidationImageSourceDay,
            NightImageRes = ValidationImageSourceNight
        };

        public static readonly DayNightImageResources FunctionsResource = new DayNightImageResources()
        {
            DayImageRes = FunctionsImageSourceDay,
            NightImageRes = FunctionsImageSourceNight
        };

        public static readonly DayNightImageResources EntranceResource = new DayNightImageResources()
        {
            DayImageRes = EntanceImageSourceDay,
            NightImageRes = EntranceImageSourceNight
        };

        public static readonly DayNightImageResources ExitResource = new DayNightImageResources()
        {
            DayImageRes = ExitImageSourceDay,
            NightImageRes = ExitImageSourceNight
        };

        /// <summary>
        /// The OnClick pairs use the grey day image for both modes, so a clicked item shows the
        /// same image whichever mode is active.
        /// </summary>
        public static readonly DayNightImageResources ValidationOnClickResource = new DayNightImageResources()
        {
            DayImageRes = ValidationImageSourceDay,
            NightImageRes = ValidationImageSourceDay
        };

        public static readonly DayNightImageResources FunctionsOnClickResource = new DayNightImageResources()
        {
            DayImageRes = FunctionsImageSourceDay,
            NightImageRes = FunctionsImageSourceDay
        };

        public static readonly DayNightImageResources EntranceOnClickResource = new DayNightImageResources()
        {
            DayImageRes = EntanceImageSourceDay,
            NightImageRes = EntanceImageSourceDay
        };

        public static readonly DayNightImageResources ExitOnClickResource = new DayNightImageResources()
        {
            DayImageRes = ExitImageSourceDay,
            NightImageRes = ExitImageSourceDay
        };

        public static readonly DayNightImageResources RightArrowResource = new DayNightImageResources()
        {
            DayImageRes = RightArrowDay,
            NightImageRes = RightArrowNight
        };

        public static readonly DayNightImageResources CheckResource = new DayNightImageResources()
        {
            DayImageRes = CheckDay,
            NightImageRes = CheckNight
        };

        #endregion

    }
}
