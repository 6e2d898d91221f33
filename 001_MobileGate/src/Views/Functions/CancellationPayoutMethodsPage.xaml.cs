using MobileGate.Models;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Abstract;
using SkidataFormsAuthenticationService;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Views.Functions
{
    public partial class CancellationPayoutMethodsPage : BaseContentPage
    {
        /// <summary>
        /// The constructor does not call InitializeComponent, so the XAML list view is not loaded.
        /// </summary>
        public CancellationPayoutMethodsPage()
        {
        }
    }
}
