// Stand-in for FormsAppCompatActivity and the Platform of Xamarin.Forms.Platform.Android: pages, renderers and popups, headless.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Stubs.Host;
using Xamarin.Forms.Internals;
using AActivity = global::Android.App.Activity;
using AAlertDialog = global::Android.App.AlertDialog;
using AContext = global::Android.Content.Context;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>The activity that hosts a Forms application.</summary>
    public class FormsAppCompatActivity : AActivity
    {
        Platform _platform;
        Application _application;

        /// <summary>Makes the application current, shows its MainPage and starts it.</summary>
        protected void LoadApplication(Application application)
        {
            Application.Current = application;
            _application = application;
            _platform = new Platform(this, application);
            application.SendStart();
        }

        protected override void OnResume()
        {
            base.OnResume();
            _platform?.Attach();
        }

        /// <summary>A stopped activity puts the application to sleep (which saves its Properties).</summary>
        protected override void OnStop()
        {
            base.OnStop();
            _application?.SendSleep();
        }

        /// <summary>The pages handle the back key first (pop, close the flyout); else the activity finishes.</summary>
        public override void OnBackPressed()
        {
            if (_platform?.SendBackButtonPressed() == true)
            {
                return;
            }
            base.OnBackPressed();
        }
    }

    /// <summary>
    /// Shows the application on the activity. After every piece of UI work it brings the screen up
    /// to date, as the Android views do when they attach and detach: the shown pages are the top
    /// modal page or MainPage with the current page of each container (NavigationPage, TabbedPage,
    /// both pages of a FlyoutPage); a page that leaves gets SendDisappearing and one that comes gets
    /// SendAppearing (once the activity has resumed); every element of the shown pages is platform
    /// enabled and gets the renderer exported for its type. DisplayAlert and DisplayActionSheet
    /// open an AlertDialog.
    /// </summary>
    public sealed class Platform
    {
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> Renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

        readonly AContext _context;
        readonly Application _application;
        List<Page> _shown = new List<Page>();
        bool _attached;

        internal Platform(AContext context, Application application)
        {
            _context = context;
            _application = application;
            // A new activity has a new window: the former one's platform and dialogs are gone.
            Current?.Detach();
            AAlertDialog.Showing.Clear();
            Current = this;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, arguments) => ShowAlert(arguments));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, arguments) => ShowActionSheet(arguments));
            AndroidHost.WorkDone += Refresh;
            Refresh();
        }

        internal static Platform Current { get; private set; }

        void Detach()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            AndroidHost.WorkDone -= Refresh;
        }

        /// <summary>The shown pages, outermost first.</summary>
        internal IReadOnlyList<Page> ShownPages => _shown;

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, AContext context)
        {
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context);
            if (renderer != null)
            {
                renderer.SetElement(element);
                Renderers.Add(element, renderer);
            }
            return renderer;
        }

        public static IVisualElementRenderer GetRenderer(VisualElement element)
        {
            return Renderers.TryGetValue(element, out var renderer) ? renderer : null;
        }

        internal bool SendBackButtonPressed()
        {
            var modalStack = _application.NavigationProxy.ModalStack;
            var top = modalStack.LastOrDefault() ?? _application.MainPage;
            if (top != null && top.SendBackButtonPressed())
            {
                return true;
            }
            if (modalStack.Count > 0)
            {
                _application.NavigationProxy.PopModalAsync();
                return true;
            }
            return false;
        }

        internal void Attach()
        {
            _attached = true;
            Refresh();
        }

        void Refresh()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                var top = _application.NavigationProxy.ModalStack.LastOrDefault() ?? _application.MainPage;
                var shown = new List<Page>();
                if (top != null)
                {
                    CollectShown(top, shown);
                }
                foreach (var page in shown)
                {
                    Realize(page);
                }
                if (!_attached || shown.SequenceEqual(_shown))
                {
                    return;
                }
                var gone = _shown.Where(p => !shown.Contains(p)).Reverse().ToList();
                var come = shown.Where(p => !_shown.Contains(p)).ToList();
                _shown = shown;
                foreach (var page in gone)
                {
                    page.SendDisappearing();
                }
                foreach (var page in come)
                {
                    page.SendAppearing();
                }
            }
        }

        static void CollectShown(Page page, List<Page> shown)
        {
            shown.Add(page);
            switch (page)
            {
                case FlyoutPage flyoutPage:
                    if (flyoutPage.Flyout != null) CollectShown(flyoutPage.Flyout, shown);
                    if (flyoutPage.Detail != null) CollectShown(flyoutPage.Detail, shown);
                    break;
                case IPageContainer<Page> container:
                    if (container.CurrentPage != null) CollectShown(container.CurrentPage, shown);
                    break;
            }
        }

        /// <summary>Platform-enables the element and its descendants (list rows included) and gives each its exported renderer.</summary>
        void Realize(Element element)
        {
            if (element is NavigationPage navigationPage)
            {
                ((INavigationPageController)navigationPage).PopRequested -= OnPopRequested;
                ((INavigationPageController)navigationPage).PopRequested += OnPopRequested;
            }
            if (element is VisualElement visualElement)
            {
                visualElement.IsPlatformEnabled = true;
                if (GetRenderer(visualElement) == null && Registrar.Registered.GetHandlerType(visualElement.GetType()) != null)
                {
                    CreateRendererWithContext(visualElement, _context);
                }
            }
            if (element is ListView listView)
            {
                var rows = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
                for (int i = 0; i < rows.Count; i++)
                {
                    Realize(rows[i]);
                }
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
            {
                if (!(child is Page))
                {
                    Realize(child);
                }
            }
        }

        /// <summary>
        /// As the Android navigation renderer does, a pop ends after its transition, on a later turn
        /// of the UI thread: until then the page that leaves is still on the stack.
        /// </summary>
        static void OnPopRequested(object sender, NavigationRequestedEventArgs e)
        {
            var transition = new TaskCompletionSource<bool>();
            AndroidHost.Post(() => transition.SetResult(true));
            e.Task = transition.Task;
        }

        void ShowAlert(AlertArguments arguments)
        {
            var builder = new AAlertDialog.Builder(_context).SetTitle(arguments.Title).SetMessage(arguments.Message);
            if (arguments.Accept != null)
            {
                builder.SetPositiveButton(arguments.Accept, (sender, e) => arguments.SetResult(true));
            }
            builder.SetNegativeButton(arguments.Cancel, (sender, e) => arguments.SetResult(false));
            var dialog = builder.Create();
            dialog.CancelEvent += (sender, e) => arguments.SetResult(false);
            dialog.Show();
        }

        void ShowActionSheet(ActionSheetArguments arguments)
        {
            var items = arguments.Buttons.ToArray();
            var builder = new AAlertDialog.Builder(_context).SetTitle(arguments.Title).SetItems(items, (sender, e) => arguments.SetResult(items[e.Which]));
            if (arguments.Cancel != null)
            {
                builder.SetPositiveButton(arguments.Cancel, (sender, e) => arguments.SetResult(arguments.Cancel));
            }
            if (arguments.Destruction != null)
            {
                builder.SetNegativeButton(arguments.Destruction, (sender, e) => arguments.SetResult(arguments.Destruction));
            }
            var dialog = builder.Create();
            dialog.CancelEvent += (sender, e) => arguments.SetResult(null);
            dialog.Show();
        }
    }
}
