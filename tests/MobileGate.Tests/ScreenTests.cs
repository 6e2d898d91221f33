using MobileGate.Controls;
using MobileGate.Services;
using MobileGate.ViewModels;
using MobileGate.Views;
using SkidataFormsSalesService;
using Stubs.Host;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace MobileGate.Tests
{
    /// <summary>
    /// The steps the app's tests share: find, tap and type on the shown page, wait for a page,
    /// answer an alert, and issue and read tickets at the back office.
    /// </summary>
    public abstract class ScreenTests
    {
        protected readonly AppFixture _app;

        protected ScreenTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>After a login: the main menu with the mode screen, as the login page does.</summary>
        protected SelectModePage ShowModeScreen(LoginViewModel login)
        {
            Assert.NotNull(login.LoginResponse);
            _app.Ui(() => Application.Current.MainPage = new MobileGateMasterDetailPage());
            return WaitFor<SelectModePage>();
        }

        /// <summary>A new standard ticket in the logged-in device's area.</summary>
        protected BarcodeIdentification Issue(string licensePlate)
        {
            var response = DependencyService.Get<ISalesService>().BeginEntryTransactionAsync(new BeginEntryTransactionRequest { articleID = 1, licensePlate = licensePlate, autoCommit = true }).Result;
            Assert.False(response.IsFaulted, response.ExceptionMessage);
            return (BarcodeIdentification)response.entryTransactionInfo.TicketId;
        }

        /// <summary>The texts of the back office's data of the ticket.</summary>
        protected List<string> TicketData(Identification id)
        {
            var response = DependencyService.Get<ISalesService>().ReadCardAsync(new ReadCardRequest { ticketId = id }).Result;
            Assert.False(response.IsFaulted, response.ExceptionMessage);
            return response.cardPrintData.SelectMany(p => p.PrintObjects).OfType<PrintText>().Select(t => t.Text).ToList();
        }

        /// <summary>The value of a row of the back office's ticket data.</summary>
        protected string Row(Identification id, string label)
        {
            var texts = TicketData(id);
            return texts[texts.IndexOf(label) + 1];
        }

        /// <summary>Answers the alert with OK; returns its text.</summary>
        protected string Answer()
        {
            _app.WaitUntil(() => AndroidHost.Dialogs.Any());
            var message = _app.Ui(() => AndroidHost.Dialogs.Last().Message);
            Assert.True(AndroidHost.Answer("OK"));
            AndroidHost.WaitForIdle(TimeSpan.FromMilliseconds(100));
            return message;
        }

        protected Page Current() => AndroidHost.ShownPages.Last();

        protected T WaitFor<T>() where T : Page
        {
            _app.WaitUntil(() => Current() is T);
            return (T)Current();
        }

        protected void Back<T>() where T : Page
        {
            AndroidHost.PressBack();
            WaitFor<T>();
        }

        protected void Tap(string name, Page page = null) => Tap(Named<Element>(name, page));

        protected void Tap(Element element)
        {
            Assert.True(AndroidHost.Tap(element));
            AndroidHost.WaitForIdle(TimeSpan.FromMilliseconds(100));
        }

        protected void Type(string name, string text)
        {
            AndroidHost.Type(Named<Entry>(name), text);
            AndroidHost.WaitForIdle(TimeSpan.FromMilliseconds(100));
        }

        protected List<string> Rows()
        {
            var list = Find<ListView>();
            return _app.Ui(() => ((IEnumerable<CustomListItem>)list.ItemsSource).Select(i => i.Title).ToList());
        }

        protected void TapRow(string title)
        {
            AndroidHost.TapRow(Find<ListView>(), Rows().IndexOf(title));
            AndroidHost.WaitForIdle(TimeSpan.FromMilliseconds(100));
        }

        protected List<string> Texts() => _app.Ui(() => All<Label>(Current()).Select(l => l.Text).ToList());

        /// <summary>The element of that x:Name on the page, by default the shown one.</summary>
        protected T Named<T>(string name, Page page = null) where T : Element
        {
            page = page ?? Current();
            return _app.Ui(() => page.FindByName<T>(name));
        }

        protected T Find<T>(Func<T, bool> match = null) where T : Element => Find(Current(), match);

        protected T Find<T>(Element root, Func<T, bool> match = null) where T : Element => _app.Ui(() => All<T>(root).FirstOrDefault(match ?? (e => true)));

        protected static IEnumerable<T> All<T>(Element root) where T : Element
        {
            foreach (var child in ((IElementController)root).LogicalChildren.Where(c => !(c is Page)))
            {
                if (child is T found)
                {
                    yield return found;
                }
                foreach (var inner in All<T>(child))
                {
                    yield return inner;
                }
            }
        }
    }
}
