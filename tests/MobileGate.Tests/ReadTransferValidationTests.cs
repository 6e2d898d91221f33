/*
 * Drives three app flows from the mode screen: electronic validation, transfer between areas and
 * reading ticket data. Each flow is run with a barcode ticket, a licence plate and an external
 * card. Tickets are issued at the back office through the inherited helpers. The test then taps
 * and types on the shown pages, waits for each expected page type and answers the alerts. Results
 * are checked on screen and again by reading the ticket data back from the back office. The
 * aliases tell apart the same-named input pages of the Functions, Transfer and Validation screens.
 */
using MobileGate.Controls;
using MobileGate.Services;
using MobileGate.ViewModels;
using MobileGate.Views;
using MobileGate.Views.Functions;
using MobileGate.Views.Transfer;
using MobileGate.Views.Validation;
using SkidataFormsSalesService;
using Stubs.Host;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xunit;
using FunctionsTicketPage = MobileGate.Views.Functions.ReadTicketInputPage;
using TransferPlatePage = MobileGate.Views.Transfer.ReadLicensePlatePage;
using TransferTicketPage = MobileGate.Views.Transfer.ReadTicketInputPage;
using ValidationKindsPage = MobileGate.Views.Validation.ValidationsPage;
using ValidationPlatePage = MobileGate.Views.Validation.ReadLicensePlatePage;
using ValidationTicketPage = MobileGate.Views.Validation.ReadTicketInputPage;

namespace MobileGate.Tests
{
    /// <summary>
    /// Electronic validation, transfer and read ticket data, each from the mode screen with a
    /// barcode, a licence plate and an external card.
    /// </summary>
    [Collection("app")]
    public class ReadTransferValidationTests : ScreenTests
    {
        /// <summary>
        /// Device names passed to the login. Issue creates tickets in the area of the logged-in
        /// device, so the device chosen at login decides where each car starts.
        /// </summary>
        const string ShortTerm = "Handheld Short-term";
        const string LongTerm = "Handheld Long-term exit";

        // The one external card on site (stubs/Servers/data.json), in Short-term.
        static readonly GenericIdentification Card = new GenericIdentification { Identificator = "CP-100200", ExternalCardSystemId = 1 };

        /// <summary>
        /// Tests in the "app" collection share one fixture, so alerts, logins and back-office data
        /// carry over from one test to the next.
        /// </summary>
        public ReadTransferValidationTests(AppFixture app) : base(app)
        {
        }

        [Fact]
        public void ElectronicValidationIsInsertedForBarcodePlateAndCard()
        {
            Start(ShortTerm);
            // Without a plate the ticket is known only by its barcode. The plate ticket below is
            // found by its plate, so its returned barcode is not kept.
            var ticket = Issue(null);
            var plate = new LicensePlateIdentification { LicenseNo = "EV 2401" };
            Issue(plate.LicenseNo);
            Tap("validationButton");
            WaitFor<ValidationKindsPage>();

            Tap("barcodeBtn");
            WaitFor<ValidationTicketPage>();
            Type("barcodeEntry", ticket.Identificator);
            Tap("scanSendTicketBtn");
            // Validate taps the rows in the given order, finishes through the page's toolbar item
            // and returns the alert text. After a success the input entry is emptied.
            Assert.Equal("Validation successful.", Validate("Shop $1 off", "Theater 25 %"));
            Assert.True(string.IsNullOrEmpty(Find<Entry>().Text));

            // A second tap on a row unchecks it.
            Back<ValidationKindsPage>();
            Tap("licenseBtn");
            WaitFor<ValidationPlatePage>();
            Type("entry", plate.LicenseNo);
            Tap(Find<Button>());
            // Tapping "Theater 25 %" twice leaves only "Shop $1 off" applied to the plate, which
            // the check on the plate's data at the end confirms.
            Assert.Equal("Validation successful.", Validate("Theater 25 %", "Theater 25 %", "Shop $1 off"));
            Assert.True(string.IsNullOrEmpty(Find<Entry>().Text));

            // The card is of the standard system; under the other system it is unknown.
            Back<ValidationKindsPage>();
            Tap("extCardSystem");
            WaitFor<ReadExtCardSysPage>();
            PickCardSystem("Fleet card");
            Type("entry", Card.Identificator);
            Tap("executeBtn");
            // After the failure the entry keeps the card number, so the retry below taps execute
            // again without retyping.
            Assert.Contains("Unknown ticket.", Validate("Shop $1 off"));
            PickCardSystem("City parking card");
            Tap("executeBtn");
            Assert.Equal("Validation successful.", Validate("Shop $1 off"));
            Assert.True(string.IsNullOrEmpty(Find<Entry>().Text));

            // The back office's printed ticket data lists each applied validation as a text.
            Assert.Contains("Shop $1 off", TicketData(ticket));
            Assert.Contains("Theater 25 %", TicketData(ticket));
            Assert.Contains("Shop $1 off", TicketData(plate));
            Assert.DoesNotContain("Theater 25 %", TicketData(plate));
            Assert.Contains("Shop $1 off", TicketData(Card));
        }

        [Fact]
        public void TransferMovesTheCarFromTheTransferFromArea()
        {
            // The login alone is enough for Issue, so the mode screen is only shown after logging
            // in again as the long-term device.
            _app.Login(deviceName: ShortTerm);
            var ticket = Issue(null);
            var plate = new LicensePlateIdentification { LicenseNo = "TR 2501" };
            Issue(plate.LicenseNo);
            Start(LongTerm);
            Tap("entranceOrTransferButton");
            WaitFor<TransferPage>();

            Tap("barcodeBtn");
            WaitFor<TransferTicketPage>();
            // The header names the area the car leaves and the area it enters.
            Assert.Equal("Short-term -> Long-term", Find<UpperPartIssueTicketPayment>().AreaName);
            Type("barcodeEntry", ticket.Identificator);
            Tap("scanSendTicketBtn");
            Assert.Equal("Transfer successful.", Answer());
            Assert.True(string.IsNullOrEmpty(Find<Entry>().Text));

            Back<TransferPage>();
            Tap("licenseBtn");
            WaitFor<TransferPlatePage>();
            Type("entry", plate.LicenseNo);
            Tap(Find<Button>());
            Assert.Equal("Transfer successful.", Answer());
            Assert.True(string.IsNullOrEmpty(Find<Entry>().Text));

            Back<TransferPage>();
            Tap("extCardSystem");
            WaitFor<ExtCardSystemsPage>();
            Type("entry", Card.Identificator);
            Tap("executeBtn");
            Assert.Equal("Transfer successful.", Answer());
            Assert.True(string.IsNullOrEmpty(Find<Entry>().Text));

            // Now in Long-term, the car cannot be transferred into it again.
            Type("entry", Card.Identificator);
            Tap("executeBtn");
            // A second transfer of the same card fails because the car is already in the target
            // area.
            Assert.Contains("is in area Long-term, not in Short-term.", Answer());

            // Row returns the text that follows the "Area" label in the back office's ticket data.
            Assert.Equal("Long-term", Row(ticket, "Area"));
            Assert.Equal("Long-term", Row(plate, "Area"));
            Assert.Equal("Long-term", Row(Card, "Area"));
        }

        [Fact]
        public void ReadTicketShowsItsDataAndPrintsIt()
        {
            Start(ShortTerm);
            var plate = new LicensePlateIdentification { LicenseNo = "RD 2601" };
            var ticket = Issue(plate.LicenseNo);
            Tap("functionsButton");
            WaitFor<FunctionsPage>();
            Tap("readTicketBtn");
            WaitFor<ReadTickePage>();
            // Empties the printer output, so the later take holds only what this test printed.
            _app.TakePrinted();

            Tap("barcodeBtn");
            WaitFor<FunctionsTicketPage>();
            Type("barcodeEntry", ticket.Identificator);
            Tap("scanSendTicketBtn");
            var data = WaitFor<ShowPrintPageDataPage>();
            Assert.Contains(ticket.Identificator, Texts());
            Assert.Contains("RD 2601", Texts());
            // The data page has a single toolbar item, which prints and returns to the ticket
            // input page.
            AndroidHost.TapToolbarItem(data.ToolbarItems.Single());
            WaitFor<FunctionsTicketPage>();
            var printed = _app.TakePrinted();
            Assert.Contains("Ticket information", printed);
            Assert.Contains(ticket.Identificator, printed);

            Back<ReadTickePage>();
            Tap("licenseBtn");
            WaitFor<LicensePlatePage>();
            Type("entry", "NO 0000");
            Tap(Find<Button>());
            // An unknown plate raises an alert and stays on the plate page, so a second plate can
            // be typed straight away.
            Assert.Contains("Unknown ticket.", Answer());
            Type("entry", plate.LicenseNo);
            Tap(Find<Button>());
            WaitFor<ShowPrintPageDataPage>();
            Assert.Contains(ticket.Identificator, Texts());

            Back<LicensePlatePage>();
            // The data page was shown over the plate page, so two back presses are needed to reach
            // the read-ticket menu.
            Back<ReadTickePage>();
            Tap("extCardSystem");
            WaitFor<ReadExtCardSystemPage>();
            Type("entry", Card.Identificator);
            Tap("executeBtn");
            WaitFor<ShowPrintPageDataPage>();
            Assert.Contains("City parking card", Texts());
            Assert.Contains(Card.Identificator, Texts());

            // Data whose first line is a blank text, then a right-aligned one, shows that text in
            // the first row.
            var blankFirst = new PrintPage { PrintObjects = new PrintObject[] { new PrintText { Text = " " }, new PrintText { Text = "Due", Alignment = AlignmentEnum.Right } } };
            // The page is built directly on the UI thread from hand-made print data, without going
            // through the back office.
            var page = _app.Ui(() => new ShowPrintPageDataPage(new[] { blankFirst }));
            // Single fails if "Due" is found in more than one label. Row 0 means the blank text
            // did not take a row of its own.
            Assert.Equal(0, _app.Ui(() => Grid.GetRow(All<Label>(page).Single(l => l.Text == "Due"))));
        }

        #region Helper methods

        /// <summary>Logs in and shows the mode screen, as the login page does.</summary>
        void Start(string device)
        {
            // An alert left open before would take the back key.
            while (AndroidHost.Dialogs.Any())
            {
                // Back is pressed once per open dialog. The short idle wait lets each dialog close
                // before the check runs again.
                AndroidHost.PressBack();
                AndroidHost.WaitForIdle(TimeSpan.FromMilliseconds(100));
            }
            // ShowModeScreen asserts that the login got a response before it replaces the main
            // page.
            ShowModeScreen(_app.Login(deviceName: device));
        }

        /// <summary>Taps the rows of the validations, finishes and answers the alert; returns its text.</summary>
        string Validate(params string[] taps)
        {
            var page = WaitFor<ElectronicValidationsPage>();
            foreach (var validation in taps)
            {
                TapRow(validation);
            }
            // Single throws unless the page has exactly one toolbar item.
            AndroidHost.TapToolbarItem(page.ToolbarItems.Single());
            var message = Answer();
            // Waits until the app has left the validations page, so the caller's next step acts on
            // the page shown after it.
            _app.WaitUntil(() => !(Current() is ElectronicValidationsPage));
            return message;
        }

        /// <summary>
        /// Opens the card system list, taps the system by its row title and waits for the list to
        /// close. A title not in the list gives index -1 to TapRow.
        /// </summary>
        void PickCardSystem(string name)
        {
            Tap("extCardSysListBtn");
            WaitFor<ExtCardSystemsListPage>();
            TapRow(name);
            _app.WaitUntil(() => !(Current() is ExtCardSystemsListPage));
        }

        #endregion
    }
}
