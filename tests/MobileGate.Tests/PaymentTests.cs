/*
 * Drives exit payments through the app's pages against the back-office server. Results are checked
 * three ways: the screen texts and dialogs, the ZPL receipts read from the printer file, and each
 * ticket's state and amount read back through Row. Start first presses back out of any screens and
 * dialogs an earlier test left open, then logs in to the mode screen. Tests that pay by card first
 * call UseTerminal, which writes into the shared Common.Current.TerminalSettings. Begin opens a
 * ticket's payment and checks the first-hour price; PayCash and FillCustomerDetails carry on from
 * there.
 */
using MobileGate.Controls;
using MobileGate.Models;
using MobileGate.Services;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Payment;
using MobileGate.Views;
using MobileGate.Views.Functions;
using MobileGate.Views.Payment;
using SkidataFormsSalesService;
using Stubs.Host;
using Symbol.XamarinEMDK.Barcode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xunit;

namespace MobileGate.Tests
{
    /// <summary>
    /// Exit payments from the mode screen: cash, the change calculator, a validation, respite,
    /// card, cancelling a begun payment and cancelling the last payment with its payout.
    /// </summary>
    [Collection("app")]
    public class PaymentTests : ScreenTests
    {
        // A fresh ticket has started its first hour: the tariff's price per started hour.
        const string FirstHour = "$2.50";

        public PaymentTests(AppFixture app) : base(app)
        {
        }

        [Fact]
        public void CashPaymentOfATypedScannedAndPlateTicketPrintsTheReceipt()
        {
            // Three tickets are issued: two by number and one with a plate. The plate is kept as a
            // LicensePlateIdentification so that Row can look it up by plate.
            Start();
            var typed = Issue(null);
            var scanned = Issue(null);
            var plate = new LicensePlateIdentification { LicenseNo = "PY 1001" };
            var byPlate = Issue(plate.LicenseNo);
            Tap("exitButton");
            WaitFor<PaymentPage>();
            // Discards the ticket printouts, so each PayCash reads only its own receipt.
            _app.TakePrinted();

            // The first ticket is typed in by hand.
            Type("barcodeEntry", typed.Identificator);
            PayCash(typed.Identificator);

            // A decoded item without data reads nothing and leaves the scanner working.
            Assert.True(AndroidHost.Scan(null, ScanDataCollection.LabelType.I2of5) > 0);
            Assert.True(string.IsNullOrEmpty(Find<Entry>().Text));
            Assert.True(AndroidHost.Scan(scanned.Identificator, ScanDataCollection.LabelType.I2of5) > 0);
            // Polls, up to the fixture's 20 s, until the entry shows the scanned number.
            _app.WaitUntil(() => Find<Entry>().Text == scanned.Identificator);
            PayCash(scanned.Identificator);

            // A plate typed over a scanned number is sent as the plate.
            Assert.True(AndroidHost.Scan(typed.Identificator, ScanDataCollection.LabelType.I2of5) > 0);
            _app.WaitUntil(() => Find<Entry>().Text == typed.Identificator);
            Type("barcodeEntry", plate.LicenseNo);
            // PayCash checks that the receipt holds byPlate's number, so the plate was resolved to
            // that ticket.
            PayCash(byPlate.Identificator);

            // All three tickets are read back from the back office as Paid.
            Assert.Equal("Paid", Row(typed, "State"));
            Assert.Equal("Paid", Row(scanned, "State"));
            Assert.Equal("Paid", Row(plate, "State"));
        }

        [Fact]
        public void ChangeCalculatorShowsTheChangeOrWhyNot()
        {
            Start();
            var ticket = Issue(null);
            Begin(ticket);
            Tap("calculatorBtn");
            WaitFor<CalculatorPage>();

            Type("amountGivenEntry", "2");
            // "2" is below the $2.50 price.
            Assert.Equal("Please enter an amount greater than or equal to the price.", Answer());
            Type("amountGivenEntry", "ten");
            Assert.Equal("Please enter a valid amount.", Answer());
            Type("amountGivenEntry", "20");
            // 20 - 2.50 = 17.50 in change.
            Assert.Contains("$17.50", Texts());

            Tap("backButton");
            WaitFor<PaymentExecutionPage>();
        }

        [Fact]
        public void ValidationLowersThePriceOnceAndIsPaid()
        {
            Start();
            var ticket = Issue(null);
            Begin(ticket);

            PickPaymentMethod("Validation");
            var validations = WaitFor<Views.Payment.ValidationsPage>();
            TapRow("Cinema $2 off");
            // The validations page has a single toolbar item, which confirms the chosen
            // validation.
            AndroidHost.TapToolbarItem(validations.ToolbarItems.Single());
            WaitFor<PaymentExecutionPage>();
            // $2.50 less the $2 validation leaves $0.50; the test polls because the new price
            // arrives after the booking.
            _app.WaitUntil(() => Named<Label>("priceAmount").Text == "$0.50");
            Assert.True(_app.Ui(() => Named<Label>("validationLabel").IsVisible));
            Assert.Contains("Cinema $2 off", Texts());

            // Coming back from another screen books the validation no second time.
            Tap("calculatorBtn");
            WaitFor<CalculatorPage>();
            Back<PaymentExecutionPage>();
            Assert.Empty(AndroidHost.Dialogs);
            Assert.Equal("$0.50", Named<Label>("priceAmount").Text);

            _app.TakePrinted();
            Tap("paidButton");
            WaitFor<PaymentPage>();
            var receipt = _app.TakePrinted();
            Assert.Contains("Paid (Cash)", receipt);
            // The receipt prints the reduced amount as "$ 0.50".
            Assert.Contains("$ 0.50", receipt);
            Assert.Equal("Paid", Row(ticket, "State"));
        }

        [Fact]
        public void RespiteBooksTheCustomerDetailsPrintsTheReceiptAndIsCancelledWithoutPayout()
        {
            Start();
            // A cash payment first: cancelling the respite after it pays nothing out.
            Begin(Issue(null));
            Tap("paidButton");
            WaitFor<PaymentPage>();
            // Back to the mode screen before the respite ticket.
            Back<SelectModePage>();
            var ticket = Issue(null);
            Begin(ticket);
            var finish = FillCustomerDetails();
            // FillCustomerDetails leaves the licence plate state unset, so Finish is still
            // disabled.
            Assert.False(_app.Ui(() => finish.IsEnabled));

            // An emptied field says why Finish stays disabled.
            var city = _app.Ui(() => All<LineEntry>(Current()).ElementAt(4));
            AndroidHost.Type(city, "");
            Assert.Contains("Please enter a value.", Texts());
            AndroidHost.Type(city, "Phoenix");
            Assert.DoesNotContain("Please enter a value.", Texts());

            // The states (CountryCode 1) are required; with the last one picked, Finish is enabled.
            Pick("licenseStatePicker", "Nevada");
            Assert.True(_app.Ui(() => finish.IsEnabled));

            _app.TakePrinted();
            // Finish books the respite and goes back to the payment page.
            AndroidHost.TapToolbarItem(finish);
            WaitFor<PaymentPage>();
            var receipt = _app.TakePrinted();
            Assert.Contains("Paid (Respite)", receipt);
            Assert.Contains("Maria Lopez", receipt);
            Assert.Equal("Paid", Row(ticket, "State"));

            Back<SelectModePage>();
            Tap("functionsButton");
            WaitFor<FunctionsPage>();
            Tap("cancelBtn");
            // The first Answer closes the confirmation; the second gives the completion text,
            // which here has no payout line, unlike the cash case.
            Answer();
            Assert.Equal("The cancellation is complete.", Answer());
            // The cancelled respite leaves the ticket unpaid.
            Assert.Equal("Not paid", Row(ticket, "State"));
        }

        [Fact]
        public void PaymentScreensLeftBehindTakeNoCardPayment()
        {
            // A working terminal key, so that the last payment can go through by card.
            UseTerminal("hit-key-0001");
            Start();
            // Four tickets: three left at a payment screen in different ways, and the last paid by
            // card.
            var respite = Issue(null);
            var home = Issue(null);
            var logout = Issue(null);
            var card = Issue(null);
            // A respite takes its payment screen off the stack; Home and Logout drop the stack.
            Begin(respite);
            var finish = FillCustomerDetails();
            Pick("licenseStatePicker", "Nevada");
            AndroidHost.TapToolbarItem(finish);
            WaitFor<PaymentPage>();
            Back<SelectModePage>();
            Begin(home);
            // Home is picked from the payment execution screen of a begun payment.
            PickMenu("Home");
            WaitFor<SelectModePage>();
            // Home chosen again works as the first time.
            Tap("exitButton");
            WaitFor<PaymentPage>();
            PickMenu("Home");
            WaitFor<SelectModePage>();
            Begin(logout);
            // Logout leaves the begun payment; Start then logs back in.
            PickMenu("Logout");
            WaitFor<LoginPage>();
            Start();
            // Discards the respite receipt, so only card receipts are counted.
            _app.TakePrinted();

            Begin(card);
            PickPaymentMethod("Credit card");
            WaitFor<PaymentPage>();

            // Gives any left-behind screen time to react to the card payment before the checks.
            AndroidHost.WaitForIdle(TimeSpan.FromMilliseconds(300));
            Assert.Empty(AndroidHost.Dialogs);
            var receipts = _app.TakePrinted();
            // Exactly one card receipt, for the card ticket; the home and logout tickets stay
            // unpaid.
            Assert.Single(Regex.Matches(receipts, Regex.Escape("Paid (Credit card)")).Cast<Match>());
            Assert.Contains(card.Identificator, receipts);
            Assert.Equal("Paid", Row(card, "State"));
            Assert.Equal("Not paid", Row(home, "State"));
            Assert.Equal("Not paid", Row(logout, "State"));
        }

        [Fact]
        public void CancelOnThePaymentPageGoesBackToScanning()
        {
            Start();
            var ticket = Issue(null);
            Begin(ticket);
            Back<PaymentPage>();
            // Back from the execution page keeps the number in the entry, and the button reads
            // Cancel.
            Assert.Equal("Cancel", Named<Button>("cancelOrLostTicketBtn").Text);

            Tap("cancelOrLostTicketBtn");

            // Cancel clears the entry and both buttons return to their scanning captions.
            Assert.True(string.IsNullOrEmpty(Find<Entry>().Text));
            Assert.Equal("Scan ticket", Named<Button>("scanSendTicketBtn").Text);
            Assert.Equal("Lost ticket", Named<Button>("cancelOrLostTicketBtn").Text);
        }

        [Fact]
        public void CancelTransactionDropsTheBegunPaymentAtTheBackOffice()
        {
            // Logs in without Start and drives PaymentViewModel directly, without any page.
            _app.Login();
            var ticket = Issue(null);
            var viewModel = _app.Ui(() => new PaymentViewModel { BarcoodeNumber = ticket.Identificator });
            _app.Ui(() => viewModel.SendCommand.Execute(null));
            // The transaction id is only read once the begin response is set and the view model is
            // no longer busy.
            _app.WaitUntil(() => viewModel.BeginPaymentTransactionRes != null && !viewModel.IsBusy);
            var transactionId = viewModel.BeginPaymentTransactionRes.paymentTransactionInfo.TransactionId;

            _app.Ui(() => viewModel.CancelTransactionCommand.Execute(null));
            _app.WaitUntil(() => !viewModel.IsBusy);

            // No alert: the first cancel was accepted.
            Assert.Null(viewModel.AlertMessage);
            // Books a cash payment straight through the sales service, on the cancelled
            // transaction. Result blocks the test thread, not the UI thread.
            var booked = DependencyService.Get<ISalesService>().BookPaymentAsync(new BookPaymentRequest { transactionId = transactionId, paymentItem = new CashPaymentItem { Amount = new Money { Amount = 2.50m } }, autoCommit = true }).Result;
            Assert.True(booked.IsFaulted);
            // The back office refuses it because the transaction is cancelled.
            Assert.Contains("is cancelled.", booked.ExceptionMessage);

            // Cancelling it again is refused, and the refusal is shown.
            _app.Ui(() => viewModel.CancelTransactionCommand.Execute(null));
            _app.WaitUntil(() => viewModel.AlertMessage != null);
            Assert.Contains("is cancelled.", viewModel.AlertMessage.Message);
        }

        [Fact]
        public void CancelLastCashPaymentAsksForTheCashPayout()
        {
            Start();
            var ticket = Issue(null);
            Begin(ticket);
            Tap("paidButton");
            WaitFor<PaymentPage>();
            Back<SelectModePage>();
            Tap("functionsButton");
            WaitFor<FunctionsPage>();

            Tap("cancelBtn");
            // The first dialog asks to confirm cancelling the last transaction.
            Assert.Equal("Cancel the last transaction", Answer());

            // The $2.50 paid in cash is the amount to pay out.
            Assert.Equal("The cancellation is complete.\nPlease pay out in cash: " + FirstHour, Answer());
            // The cancel button stays disabled after the cancellation.
            Assert.False(_app.Ui(() => Named<FrameTextButton>("cancelBtn").IsEnabled));
            Assert.Equal("Not paid", Row(ticket, "State"));
            // The ticket owes its first hour again, printed as "$ 2.50".
            Assert.Equal("$ 2.50", Row(ticket, "Amount due"));
        }

        [Fact]
        public void CardPaymentBooksACreditCardItemWithTheTerminalsReference()
        {
            UseTerminal("hit-key-0001");
            Start();
            // The terminal settings carry the currency region, here US dollars.
            Assert.Equal("USD", Common.Current.TerminalSettings.CurrencyRegionInfo.ISOCurrencySymbol);
            var ticket = Issue(null);
            Begin(ticket);
            _app.TakePrinted();

            PickPaymentMethod("Credit card");

            WaitFor<PaymentPage>();
            // The stored card reference must be exactly 32 lowercase hex digits; the pattern is
            // anchored at both ends.
            Assert.Matches("^[0-9a-f]{32}$", Common.Current.LastTransactionCreditCardRef);
            var receipt = _app.TakePrinted();
            Assert.Contains("Paid (Credit card)", receipt);
            Assert.Contains(ticket.Identificator, receipt);
            Assert.Equal("Paid", Row(ticket, "State"));
        }

        [Fact]
        public void RefusedTerminalShowsTheFailureAndBooksNothing()
        {
            // A key the terminal refuses.
            UseTerminal("wrong-key");
            Start();
            var ticket = Issue(null);
            Begin(ticket);
            _app.TakePrinted();

            PickPaymentMethod("Credit card");

            // The terminal's refusal is shown as the dialog text.
            Assert.Equal("INVALID USER OR KEY", Answer());
            WaitFor<PaymentExecutionPage>();
            // The payment screen stays ready for another method: Paid is shown and enabled,
            // nothing was printed, and the ticket is still unpaid.
            Assert.Equal("Paid", Named<Button>("paidButton").Text);
            Assert.True(_app.Ui(() => Named<Button>("paidButton").IsEnabled));
            Assert.Equal(string.Empty, _app.TakePrinted());
            Assert.Equal("Not paid", Row(ticket, "State"));
        }

        [Fact]
        public void CancelLastCardPaymentOffersThePayoutsAndVoidsOnTheCard()
        {
            UseTerminal("hit-key-0001");
            Start();
            var ticket = Issue(null);
            Begin(ticket);
            PickPaymentMethod("Credit card");
            WaitFor<PaymentPage>();
            // Kept before the cancellation, because the completion message repeats it.
            string txnRef = Common.Current.LastTransactionCreditCardRef;
            Back<SelectModePage>();
            Tap("functionsButton");
            WaitFor<FunctionsPage>();
            Tap("cancelBtn");
            Answer();

            WaitFor<CancellationPayoutMethodsPage>();
            // Both payouts are offered for $2.50, card first and cash second; Assert.Equal on
            // arrays checks their order too.
            Assert.Equal(new[] { "Credit card payout " + FirstHour, "Please pay out in cash: " + FirstHour }, Rows());
            TapRow("Credit card payout " + FirstHour);

            // The card payout message ends with the reference of the original card payment.
            Assert.Equal("The cancellation is complete.\nCredit card payout " + FirstHour + "\nTransaction reference " + txnRef, Answer());
            WaitFor<FunctionsPage>();
            Assert.Equal("Not paid", Row(ticket, "State"));
        }

        #region Helper methods

        /// <summary>Logs in and shows the mode screen, as the login page does.</summary>
        void Start()
        {
            // The back key leaves the screens an earlier test left open, so that their view models
            // are disposed as on a device.
            for (int i = 0; i < 10 && _app.Ui(() => AndroidHost.Dialogs.Any() || (Application.Current.MainPage as MasterDetailPage)?.Detail.Navigation.NavigationStack.Count > 1); i++)
            {
                AndroidHost.PressBack();
                // Lets each back press finish before the loop checks again.
                AndroidHost.WaitForIdle(TimeSpan.FromMilliseconds(100));
            }
            ShowModeScreen(_app.Login());
        }

        /// <summary>The terminal settings a user enters on TerminalSettingsPage, with this key.</summary>
        void UseTerminal(string key)
        {
            _app.Ui(() =>
            {
                var settings = Common.Current.TerminalSettings;
                settings.IPPort = $"https://{AppFixture.ServerAddress}/pxmi3/pos.aspx";
                settings.UserName = "MobileGateHit";
                settings.Key = key;
                settings.DllName = "PaymentExpressTerminal.dll";
                settings.ClassName = "Terminal";
                settings.DeviceId = "HH-01";
            });
        }

        /// <summary>From the mode screen, types the ticket on the payment page and confirms it.</summary>
        void Begin(BarcodeIdentification ticket)
        {
            Tap("exitButton");
            WaitFor<PaymentPage>();
            Type("barcodeEntry", ticket.Identificator);
            Tap("scanSendTicketBtn");
            WaitFor<PaymentExecutionPage>();
            // Every ticket issued by these tests is new, so its price is the first hour.
            Assert.Equal(FirstHour, Named<Label>("priceAmount").Text);
        }

        /// <summary>Confirms the ticket in the entry, pays it in cash and checks the receipt and the return to scanning.</summary>
        void PayCash(string ticketNumber)
        {
            Tap("scanSendTicketBtn");
            WaitFor<PaymentExecutionPage>();
            Assert.Equal(FirstHour, Named<Label>("priceAmount").Text);
            // The parking time shown for a ticket that was just issued.
            Assert.Contains("0:00", Texts());
            Tap("paidButton");
            WaitFor<PaymentPage>();
            var receipt = _app.TakePrinted();
            Assert.Contains("Paid (Cash)", receipt);
            Assert.Contains(ticketNumber, receipt);
            // After payment the page is back to scanning.
            Assert.Equal("Scan ticket", Named<Button>("scanSendTicketBtn").Text);
        }

        /// <summary>
        /// Opens the customer details from the payment screen and fills them, all but the licence
        /// plate state; returns the Finish item.
        /// </summary>
        ToolbarItem FillCustomerDetails()
        {
            PickPaymentMethod("Respite");
            var form = WaitFor<CustomerDetailsPage>();
            var fields = _app.Ui(() => All<LineEntry>(form).ToList());
            // Twelve values go into the first twelve LineEntry fields in order: index 4 is the
            // city that the respite test empties, and index 8 is the plate "PY 2001".
            var values = new[] { "Maria", "Lopez", "1 Main St", "85001", "Phoenix", "555-0101", "maria@example.com", "D1234567", "PY 2001", "Ford", "Focus", "next week" };
            for (int i = 0; i < values.Length; i++)
            {
                AndroidHost.Type(fields[i], values[i]);
            }
            // The licence plate state picker is left unset, so Finish stays disabled until the
            // caller picks it.
            Pick("statePicker", "Arizona");
            Pick("idStatePicker", "Arizona");
            return form.ToolbarItems.Single();
        }

        void PickMenu(string title)
        {
            var menu = _app.Ui(() => ((MasterDetailPageMaster)((MasterDetailPage)Application.Current.MainPage).Master).ModiListView);
            // The row is found by its title; a title that is not there gives -1, which is passed
            // on to TapRow as it is.
            AndroidHost.TapRow(menu, _app.Ui(() => ((IEnumerable<MasterDetailPageMenuItem>)menu.ItemsSource).ToList().FindIndex(i => i.Title == title)));
            AndroidHost.WaitForIdle(TimeSpan.FromMilliseconds(100));
        }

        void PickPaymentMethod(string method)
        {
            AndroidHost.Tap(Named<Label>("paymentMethodsBtnName"));
            WaitFor<PaymentMethodsPage>();
            TapRow(method);
        }

        void Pick(string pickerName, string item)
        {
            var picker = Named<Picker>(pickerName);
            // An item not in the list gives -1, which leaves the picker with no selection.
            _app.Ui(() => picker.SelectedIndex = picker.Items.IndexOf(item));
        }

        #endregion
    }
}
