/*
 * Builds a footer that shows the signed-in user's name, the login date and time, and a title with
 * a live count for the active mode, taken from the shared Common.Current object. All of it is set
 * once when the footer is constructed. Init picks the mode from Common.Current.CurrentMode, not
 * from the bindable CurrentMode property.
 */
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using static MobileGate.Models.EnumTypes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Footer
    {
        /// <summary>
        /// One-way bindable property that defaults to SelectMode.None.
        /// </summary>
        public static readonly BindableProperty CurrentModeProperty = BindableProperty.Create(propertyName: "CurrentMode", returnType: typeof(SelectMode), declaringType: typeof(Footer), defaultValue: SelectMode.None, defaultBindingMode: BindingMode.OneWay);

        public bool _stopTimer;

        public SelectMode CurrentMode
        {
            get => (SelectMode)GetValue(CurrentModeProperty);
            set => SetValue(CurrentModeProperty, value);
        }

        public Footer()
        {
            InitializeComponent();
            // Init has to run after InitializeComponent because it uses the named elements created
            // from the XAML.
            Init();
        }

        public void Init()
        {
            // A negative row spacing pulls the grid rows closer together. The default branch flips
            // it to +6.
            mainGrid.RowSpacing = -6;

            SkidataFormsAuthenticationService.UserInfo userInfo = Common.Current.UserInfo;
            userNameLabel.Text = FormatString.AddSpace(userInfo.FirstName, userInfo.LastName);
            loginDateTime.Text = FormatString.AddSpace(Common.Current.LoginDateTime.ToString(App.GetDateFormat()), Common.Current.LoginDateTime.ToString(App.GetTimeFormatWithoutSeconds()));

            // Each known mode sets a localized title ending in a colon. It then binds the count
            // label by property name to Common.Current, so the label follows that counter.
            switch (Common.Current.CurrentMode)
            {
                case SelectMode.IssueTicket:
                    titleLabel.Text = FormatString.AddColon(LocalizedValues.TicketsLabel);
                    countLabel.SetBinding(Label.TextProperty, new Binding("CountIssueTickets", source: Common.Current));
                    return;
                case SelectMode.Payment:
                    titleLabel.Text = FormatString.AddColon(LocalizedValues.PaymentsLabel);
                    countLabel.SetBinding(Label.TextProperty, new Binding("CountPayments", source: Common.Current));
                    return;
                case SelectMode.Validation:
                    titleLabel.Text = FormatString.AddColon(LocalizedValues.ValidationsLabel);
                    countLabel.SetBinding(Label.TextProperty, new Binding("CountValidations", source: Common.Current));
                    return;
                case SelectMode.Transfer:
                    titleLabel.Text = FormatString.AddColon(LocalizedValues.TransferTxt);
                    countLabel.SetBinding(Label.TextProperty, new Binding("CountTransfer", source: Common.Current));
                    return;
                default:
                    // For None or any unlisted mode, the spacing becomes +6 and both labels get
                    // zero height, which collapses the title and count.
                    mainGrid.RowSpacing *= -1;
                    titleLabel.HeightRequest = 0;
                    countLabel.HeightRequest = 0;
                    return;
            }
        }
    }
}
