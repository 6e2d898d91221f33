using MobileGate.Constants;
using MobileGate.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MobileGate.Controls
{
    public class CustomNavigationPage : NavigationPage
    {
        public BaseViewModel _lastContext;

        public CustomNavigationPage(Page root) : base(root)
        {

            BarTextColor = ThemeConstants.GB40;
            BarBackgroundColor = ThemeConstants.YNeutral_SkidataYellow;

            PopRequested += CustomNavigationPage_PopRequested;
            // A page taken out of the stack without a pop leaves too, so its view model is
            // disposed as well.
            RemovePageRequested += (s, e) => (e.Page.BindingContext as BaseViewModel)?.Dispose();

            // This is attached after the base constructor has placed the root, so the root page's
            // view model is not subscribed here.
            Pushed += CustomNavigationPage_Pushed;
        }

        /// <summary>
        /// This runs before the pop, so CurrentPage is still the page being left, and its view
        /// model is disposed.
        /// </summary>
        private void CustomNavigationPage_PopRequested(object sender, NavigationRequestedEventArgs e)
        {
            object currentPageContext = CurrentPage.BindingContext;

            if (currentPageContext != null)
            {
                // An exact BaseViewModel is skipped, because IsSubclassOf matches derived types
                // only.
                if (currentPageContext.GetType().IsSubclassOf(typeof(BaseViewModel)))
                {
                    ((BaseViewModel)currentPageContext).Dispose();
                }
            }

        }

        /// <summary>
        /// For a stack dropped as a whole (a new detail page, or the login page), which raises no
        /// pop: disposes the view models of all its pages.
        /// </summary>
        public void DisposeViewModels()
        {
            foreach (Page page in Navigation.NavigationStack)
            {
                (page.BindingContext as BaseViewModel)?.Dispose();
            }
        }

        private void CustomNavigationPage_Pushed(object sender, NavigationEventArgs e)
        {
            object currentPageContext = CurrentPage.BindingContext;

            if (currentPageContext != null)
            {
                if (currentPageContext.GetType().IsSubclassOf(typeof(BaseViewModel)))
                {
                    ((BaseViewModel)currentPageContext).Subscribe();
                }
            }
        }
    }
}
