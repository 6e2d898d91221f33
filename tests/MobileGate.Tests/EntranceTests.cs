/*
 * Tests the mode screen, entrance tickets, pay on entry, lost tickets, logout with its shift-end
 * printout, session expiry and the layout of printed text. Each test drives the real pages on the
 * UI thread through the shared fixture, then checks the screens and the ZPL written to the printer
 * file. Start first resets to the login page and logs in as the given user, then discards what
 * login printed. Later TakePrinted and WaitForPrinted calls therefore see only the test's own
 * output. The QR test changes a global setting and restores it in finally, because the app is
 * shared with every other test in the collection.
 */
using MobileGate.Controls;
using MobileGate.Models;
using MobileGate.Services;
using MobileGate.ViewModels;
using MobileGate.ViewModels.IssueTicket;
using MobileGate.Views;
using MobileGate.Views.Entrance;
using MobileGate.Views.Payment;
using SkidataFormsSalesService;
using Stubs.Host;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xunit;
using static MobileGate.Models.EnumTypes;

namespace MobileGate.Tests
{
    [Collection("app")]
    public class EntranceTests : ScreenTests
    {
        public EntranceTests(AppFixture app) : base(app)
        {
        }

        [Fact]
        public void ModeTilesFollowTheUsersRights()
        {
            // The same tiles are checked for two users. Each call to Start logs the previous user
            // out first, so the rights come from a fresh login.
            var page = Start("Berger", "1234");
            Assert.True(Tile(page, "validationButton").IsEnabled);
            Assert.Equal("Transfer", Tile(page, "entranceOrTransferButton").Text);

            page = Start("Koch", "5678");
            Assert.False(Tile(page, "validationButton").IsEnabled);
            Assert.True(Tile(page, "entranceOrTransferButton").IsEnabled);
            Assert.True(Tile(page, "exitButton").IsEnabled);
            Assert.Equal("Entrance", Tile(page, "entranceOrTransferButton").Text);
        }

        [Fact]
        public void TicketForThePlateIsPrintedWithTheChosenArticleAndReprinted()
        {
            Start("Koch", "5678");
            EnterPlate("2ENT123");
            // The list opens on the current article (the standard one), so another is chosen first.
            PickArticle("Event flat rate");
            // Picking the standard ticket back proves the choice is made through the list, not
            // left at its default.
            PickArticle("Standard ticket");

            Tap("printTicketOrPayOnEntryBtn");
            WaitFor<LicensePlate>();
            var ticket = _app.TakePrinted();
            Assert.Contains("^FDStandard ticket^FS", ticket);
            Assert.Contains("^FD2ENT123^FS", ticket);
            // ^B2N is a ZPL Interleaved 2 of 5 barcode with a numeric field.
            Assert.Matches(@"\^B2N\^FD\d+\^FS", ticket);
            // The fields after the barcode stay inside the one label.
            Assert.EndsWith("^XZ", ticket);
            // The first ^XZ sits exactly three characters from the end, so the printout holds a
            // single label end.
            Assert.Equal(ticket.Length - 3, ticket.IndexOf("^XZ"));

            Tap(Find<Button>(b => b.Text == "Reprint ticket"));
            // The reprint must give exactly the same ZPL as the first print.
            Assert.Equal(ticket, WaitForPrinted("^XA"));
        }

        [Fact]
        public void PayOnEntryPrintsTheTicketAndShowsThePrice()
        {
            Start("Koch", "5678");
            EnterPlate("2POE456");
            PickArticle("Event flat rate");

            Tap("printTicketOrPayOnEntryBtn");
            var payment = WaitFor<PaymentExecutionPage>();
            // The screen shows "$15.00", while the printed ticket has a space, "$ 15.00".
            Assert.Equal("$15.00", _app.Ui(() => payment.FindByName<Label>("priceAmount").Text));
            var ticket = _app.TakePrinted();
            Assert.Contains("^FDEvent flat rate^FS", ticket);
            Assert.Contains("^FD$ 15.00^FS", ticket);

            // The ticket page took itself off the stack.
            AndroidHost.PressBack();
            WaitFor<LicensePlate>();
        }

        [Fact]
        public void LostTicketPrintsItsTicketThenShowsItsPrice()
        {
            Start("Berger", "1234");
            // With the entry empty, the cancelOrLostTicketBtn button acts as Lost ticket.
            Tap("exitButton");
            WaitFor<PaymentPage>();

            Tap("cancelOrLostTicketBtn");
            var payment = WaitFor<PaymentExecutionPage>();
            Assert.Equal("$30.00", _app.Ui(() => payment.FindByName<Label>("priceAmount").Text));
            var ticket = _app.TakePrinted();
            Assert.Contains("^FDReplacement ticket^FS", ticket);
            Assert.Contains("^FDLost ticket^FS", ticket);
            Assert.Contains("^FD$ 30.00^FS", ticket);

            // Leaving the payment unsubscribes it from the card-payment message.
            AndroidHost.PressBack();
            WaitFor<PaymentPage>();
        }

        [Fact]
        public void LogoutShowsTheLoginAndPrintsTheShiftEnd()
        {
            Start("Berger", "1234");
            // One entry ticket is issued and nothing is paid, which gives the 1 and 0 in the shift
            // end below.
            Issue(null);

            var menu = AndroidHost.ShownPages.OfType<MasterDetailPageMaster>().Single();
            // Row 2 is tapped by position, not by title; the checks below expect it to log out.
            AndroidHost.TapRow(menu.ModiListView, 2);

            WaitFor<LoginPage>();
            Assert.Null(Common.Current.LoginResponse);
            // The shift end is complete once the label end ^XZ has arrived.
            var shiftEnd = WaitForPrinted("^XZ");
            Assert.Contains("^FDShift end^FS", shiftEnd);
            // Row reads the field printed after each label.
            Assert.Equal("Anna Berger", Row(shiftEnd, "Operator"));
            Assert.Equal("1", Row(shiftEnd, "Entry tickets"));
            Assert.Equal("0", Row(shiftEnd, "Payments"));
        }

        [Fact]
        public void ExpiredSessionAlertsAndReturnsToTheLogin()
        {
            Start("Koch", "5678");
            // The stopwatch starts before EnterPlate, so the sleep below ends 30.5 s after this
            // point. For example, if EnterPlate takes 2 s, the sleep is 28.5 s.
            var idle = Stopwatch.StartNew();
            EnterPlate("2EXP789");

            // The fixture's server drops a session after 30 s without a call.
            Thread.Sleep(TimeSpan.FromSeconds(30.5) - idle.Elapsed);
            Tap("printTicketOrPayOnEntryBtn");

            Assert.Equal("Your session has expired. Please log in again.", Answer());
            WaitFor<LoginPage>();
            Assert.Null(Common.Current.LoginResponse);
            // The refused ticket printed nothing.
            Assert.Equal(string.Empty, _app.TakePrinted());
        }

        [Fact]
        public void QrTicketPlacesTheCodeAtItsFieldOrigin()
        {
            Start("Berger", "1234");
            // The view model is built directly, without its page, and the ticket is printed from
            // it.
            var viewModel = _app.Ui(() => new IssueTicketViewModel(null));
            // A global setting of the shared app, so finally puts back the default for the tests
            // that follow.
            Common.Current.PrintBarcodeType = PrintBarcodeType.QrCode;
            try
            {
                _app.Ui(() => viewModel.PrintOrPayOnEntryCommand.Execute(null));
                // ^FO10 puts the code at x=10, ^BQN,2,10 is a ZPL QR code (model 2, magnification
                // 10), and "MA," in the field data selects error correction M and automatic input.
                Assert.Matches(@"\^FO10,\d+\^BY2,3,\d+\^BQN,2,10\^FDMA,\d+\^FS", WaitForPrinted("^XZ"));
            }
            finally
            {
                Common.Current.PrintBarcodeType = PrintBarcodeType.Barcode;
            }
        }

        [Fact]
        public void PrintedTextShowsTodayAndSpacesItsLinesByItsFont()
        {
            // Logs in without Start. The TakePrinted below discards the login printout, so only
            // this page's output is checked.
            _app.Login();
            _app.TakePrinted();
            var page = new PrintPage
            {
                PrintObjects = new PrintObject[]
                {
                    new PrintText { Position = 10, Text = "Printed {0}", FontSize = FontSizeEnum.Normal, Alignment = AlignmentEnum.Left },
                    new PrintNewLine(),
                    new PrintText { Position = 10, Text = "Large\nlines", FontSize = FontSizeEnum.Large, Alignment = AlignmentEnum.Left },
                }
            };

            // Print returns null when it succeeds.
            Assert.Null(App.PrintService.Print(new[] { page }));
            var printed = _app.TakePrinted();
            // The "{0}" in the text is filled with today's date as yyyy/MM/dd.
            Assert.Contains("^FDPrinted " + DateTime.Now.ToString("yyyy/MM/dd") + "^FS", printed);
            // The lines of a Large text (33 dots) are 33 dots apart, below a Normal line (27 dots from 115).
            Assert.Contains("^FO10,142^A@N,33,33,E:COU000.TTF^FH^FDLarge^FS", printed);
            // 142 + 33 = 175: the second Large line sits one Large height below the first.
            Assert.Contains("^FO10,175^A@N,33,33,E:COU000.TTF^FH^FDlines^FS", printed);
        }

        #region Helper methods

        /// <summary>Logged out, then logged in and on the mode screen, as the login page does.</summary>
        SelectModePage Start(string lastName, string password)
        {
            // Passed as a method group, so the reset runs on the UI thread.
            _app.Ui(MobileGateMasterDetailPage.ResetCommonInfo_GoToLoginPage);
            var page = ShowModeScreen(_app.Login(lastName, password: password));
            // Discards the login printout so the test reads only its own ZPL.
            _app.TakePrinted();
            return page;
        }

        /// <summary>From the mode screen: the entrance tile, the plate, Confirm; returns the ticket page.</summary>
        IssueTicketPage EnterPlate(string plate)
        {
            Tap("entranceOrTransferButton");
            WaitFor<LicensePlate>();
            Type("licensePlateEntry", plate);
            Tap(Find<Button>(b => b.Text == "Confirm"));
            return WaitFor<IssueTicketPage>();
        }

        void PickArticle(string name)
        {
            Tap("articlesButton");
            WaitFor<ArticlesPage>();
            // The row is picked by its text, and the ticket page must show that article on its
            // button.
            TapRow(name);
            var page = WaitFor<IssueTicketPage>();
            Assert.Equal(name, _app.Ui(() => page.FindByName<FrameImageButton>("articlesButton").Text));
        }

        /// <summary>The ZPL printed from now on, once it holds the text.</summary>
        string WaitForPrinted(string text)
        {
            var printed = string.Empty;
            // TakePrinted moves its offset on every poll, so each poll's new text is added on. The
            // result holds everything printed until the text appeared, which can be more than one
            // label.
            _app.WaitUntil(() => (printed += _app.TakePrinted()).Contains(text));
            return printed;
        }

        /// <summary>The right-hand value of a label's row in the printed ZPL (the next field).</summary>
        static string Row(string zpl, string label)
        {
            // "\r\n" comes before "\n" in the array so that a Windows line break is cut as a
            // whole.
            var lines = zpl.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
            // With no matching label, FindIndex gives -1 and the first line is read.
            var next = lines[lines.FindIndex(l => l.EndsWith("^FD" + label + "^FS")) + 1];
            // For example, "^FO300,200^FDAnna Berger^FS" gives "Anna Berger": the text after the
            // last ^FD, with ^FS removed.
            return next.Substring(next.LastIndexOf("^FD") + 3).Replace("^FS", string.Empty);
        }

        /// <summary>A mode tile's enabled state and caption, read on the UI thread.</summary>
        (bool IsEnabled, string Text) Tile(Page page, string name) => _app.Ui(() =>
        {
            // FindByName and both reads run on the UI thread, and the results come back as a
            // tuple.
            var tile = page.FindByName<FrameImageButton>(name);
            return (tile.IsEnabled, tile.Text);
        });

        #endregion
    }
}
