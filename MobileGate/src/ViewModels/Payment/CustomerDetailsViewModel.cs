/*
 * Collects customer, vehicle and identification details for a respite payment and books it with
 * the sales service. Ten ValidatableObject fields each get an IsString rule in their setter.
 * FinishCommand depends on each field's Value, so editing any of them re-evaluates
 * CanExecuteFinishCommand. When state pickers are shown, all three StateInfo selections are
 * required as well. Finish builds a RespitePaymentItem and books it. It then records the result on
 * Common.Current and either prints the receipt or clears IsBusy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Services;
using MobileGate.SkidataPartialClasses;
using MobileGate.Validation;
using Xamarin.Forms;
using SkidataFormsInfrastructureService;
using SkidataFormsSalesService;

namespace MobileGate.ViewModels.Payment
{
    public class CustomerDetailsViewModel : BaseViewModel
    {
        readonly string _validationText;
        string _transactionId;
        /// <summary>
        /// Booking amount, passed through unchanged as the payment item's Amount.
        /// </summary>
        Money _amount;
        /// <summary>
        /// Read at the end of a successful Finish to choose between printing the receipt and simply
        /// clearing IsBusy.
        /// </summary>
        bool _printReceipt;

        public CustomerDetailsViewModel(string transactionId, Money amount, bool printReceipt)
        {
            _transactionId = transactionId;
            _amount = amount;
            _printReceipt = printReceipt;
            // Assigned before the fields below are created, because each field setter attaches an
            // IsString rule carrying this message.
            _validationText = LocalizedValues.EnterAValueValidationTxt;

            ConfigurationInfo cInfo = Common.Current.ConfigInfo;

            // When the configuration lists no states, StateInfos stays null and ShowStates stays
            // false, so the state pickers are neither shown nor required.
            if (cInfo.StateInfos.Length > 0)
            {
                StateInfos = cInfo.StateInfos.ToList();
                // Country code 1 turns the state pickers on. Any other code keeps them hidden even
                // when state data exists.
                ShowStates = cInfo.CultureDescriptor.CountryCode == 1;
            }

            // Each assignment goes through its property setter, which adds the IsString rule. A
            // replacement object assigned later gets its own rule in the same way.
            Telephone = new ValidatableObject<string>();
            FirstName = new ValidatableObject<string>();
            LastName = new ValidatableObject<string>();
            Street = new ValidatableObject<string>();
            Zip = new ValidatableObject<string>();
            City = new ValidatableObject<string>();
            Id = new ValidatableObject<string>();
            LicensePlate = new ValidatableObject<string>();
            CarManufacturer = new ValidatableObject<string>();
            CarType = new ValidatableObject<string>();

            // Lists the required fields and the Value property the command depends on for each.
            // Email and Note are left out because CheckRequiredFields does not check them.
            FinishCommand = new DependentRelayCommand(
                Finish,
                CanExecuteFinishCommand,
                new Dictionary<System.ComponentModel.INotifyPropertyChanged, string[]>
                {
                    { Telephone, new[] { nameof(ValidatableObject<string>.Value) } },
                    { FirstName, new[] { nameof(ValidatableObject<string>.Value) } },
                    { LastName, new[] { nameof(ValidatableObject<string>.Value) } },
                    { Street, new[] { nameof(ValidatableObject<string>.Value) } },
                    { Zip, new[] { nameof(ValidatableObject<string>.Value) } },
                    { City, new[] { nameof(ValidatableObject<string>.Value) } },
                    { Id, new[] { nameof(ValidatableObject<string>.Value) } },
                    { LicensePlate, new[] { nameof(ValidatableObject<string>.Value) } },
                    { CarManufacturer, new[] { nameof(ValidatableObject<string>.Value) } },
                    { CarType, new[] { nameof(ValidatableObject<string>.Value) } },
                });

            CheckRequiredFields();
        }

        /// <summary>
        /// True only when states exist and the country code is 1. It decides both whether the three
        /// pickers are required and whether their names are sent with the booking.
        /// </summary>
        public bool ShowStates { get; private set; }

        string _email;
        /// <summary>
        /// Property to hold the Email Value
        /// </summary>
        /// <value>The email.</value>
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                // Email is optional: it has no validation rule and FinishCommand does not depend
                // on it.
                SetProperty(ref _email, value);
            }
        }

        ValidatableObject<string> _telephone;
        /// <summary>
        /// Property to hold the Telephone Code Value
        /// </summary>
        /// <value>The Telephone.</value>
        public ValidatableObject<string> Telephone
        {
            get
            {
                return _telephone;
            }
            set
            {
                SetProperty(ref _telephone, value);
                // The rule is added to whichever object is assigned here. The same pattern repeats
                // for every validatable field below.
                _telephone.Validations.Add(new IsString { ValidationMessage = _validationText });
            }
        }

        ValidatableObject<string> _firstName;
        /// <summary>
        /// Property to hold the FirstName Code Value
        /// </summary>
        /// <value>The FirstName.</value>
        public ValidatableObject<string> FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                SetProperty(ref _firstName, value);
                _firstName.Validations.Add(new IsString { ValidationMessage = _validationText });
            }
        }

        ValidatableObject<string> _lastName;
        /// <summary>
        /// Property to hold the LastName Code Value
        /// </summary>
        /// <value>The LastName.</value>
        public ValidatableObject<string> LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                SetProperty(ref _lastName, value);
                _lastName.Validations.Add(new IsString { ValidationMessage = _validationText });
            }
        }

        ValidatableObject<string> _street;
        /// <summary>
        /// Property to hold the Street Code Value
        /// </summary>
        /// <value>The Street.</value>
        public ValidatableObject<string> Street
        {
            get
            {
                return _street;
            }
            set
            {
                SetProperty(ref _street, value);
                _street.Validations.Add(new IsString { ValidationMessage = _validationText });
            }
        }

        ValidatableObject<string> _zip;
        /// <summary>
        /// Property to hold the Zip Code Value
        /// </summary>
        /// <value>The Zip.</value>
        public ValidatableObject<string> Zip
        {
            get
            {
                return _zip;
            }
            set
            {
                SetProperty(ref _zip, value);
                _zip.Validations.Add(new IsString { ValidationMessage = _validationText });
            }
        }

        ValidatableObject<string> _city;
        /// <summary>
        /// Property to hold the City Code Value
        /// </summary>
        /// <value>The City.</value>
        public ValidatableObject<string> City
        {
            get
            {
                return _city;
            }
            set
            {
                SetProperty(ref _city, value);
                _city.Validations.Add(new IsString { ValidationMessage = _validationText });
            }
        }

        StateInfo _state;
        /// <summary>
        /// Property to hold the State Value
        /// </summary>
        /// <value>The State.</value>
        public StateInfo State
        {
            get
            {
                return _state;
            }
            set
            {
                SetProperty(ref _state, value);
                // Picker changes do not raise the command's dependencies, so the command is
                // re-evaluated here.
                FinishCommand.RaiseCanExecuteChanged();
            }
        }

        ValidatableObject<string> _id;
        /// <summary>
        /// Property to hold the Id Code Value
        /// </summary>
        /// <value>The Id.</value>
        public ValidatableObject<string> Id
        {
            get
            {
                return _id;
            }
            set
            {
                SetProperty(ref _id, value);
                _id.Validations.Add(new IsString { ValidationMessage = _validationText });
            }
        }

        StateInfo _idCountry;
        /// <summary>
        /// Property to hold the IdState Value
        /// </summary>
        /// <value>The IdState.</value>
        public StateInfo IdState
        {
            get
            {
                return _idCountry;
            }
            set
            {
                SetProperty(ref _idCountry, value);
                FinishCommand.RaiseCanExecuteChanged();
            }
        }

        ValidatableObject<string> _licensePlate;
        /// <summary>
        /// Property to hold the LicensePlate Code Value
        /// </summary>
        /// <value>The LicensePlate.</value>
        public ValidatableObject<string> LicensePlate
        {
            get
            {
                return _licensePlate;
            }
            set
            {
                SetProperty(ref _licensePlate, value);
                _licensePlate.Validations.Add(new IsString { ValidationMessage = _validationText });
            }
        }

        StateInfo _licensePlateCountry;
        /// <summary>
        /// Property to hold the LicensePlateState Value
        /// </summary>
        /// <value>The LicensePlateState.</value>
        public StateInfo LicensePlateState
        {
            get
            {
                return _licensePlateCountry;
            }
            set
            {
                SetProperty(ref _licensePlateCountry, value);
                FinishCommand.RaiseCanExecuteChanged();
            }
        }

        ValidatableObject<string> _carManufacturer;
        /// <summary>
        /// Property to hold the CarManufacturer Code Value
        /// </summary>
        /// <value>The CarManufacturer.</value>
        public ValidatableObject<string> CarManufacturer
        {
            get
            {
                return _carManufacturer;
            }
            set
            {
                SetProperty(ref _carManufacturer, value);
                _carManufacturer.Validations.Add(new IsString { ValidationMessage = _validationText });
            }
        }

        ValidatableObject<string> _carType;
        /// <summary>
        /// Property to hold the CarType Code Value
        /// </summary>
        /// <value>The CarType.</value>
        public ValidatableObject<string> CarType
        {
            get
            {
                return _carType;
            }
            set
            {
                SetProperty(ref _carType, value);
                _carType.Validations.Add(new IsString { ValidationMessage = _validationText });
            }
        }

        string _note;
        /// <summary>
        /// Property to hold the Note Code Value
        /// </summary>
        /// <value>The Note.</value>
        public string Note
        {
            get
            {
                return _note;
            }
            set
            {
                SetProperty(ref _note, value);
            }
        }

        /// <summary>
        /// Holds the booking response, faulted or not, once Finish has awaited the service. It is
        /// null until then.
        /// </summary>
        public BookPaymentResponse BookPaymentRespone { get; private set; }

        /// <summary>
        /// Copied from the configuration only when it has entries; otherwise it stays null.
        /// </summary>
        public List<StateInfo> StateInfos { get; private set; }

        public DependentRelayCommand FinishCommand { get; private set; }

        /// <summary>
        /// The IsBusy check keeps Finish from being started again while a booking is running.
        /// Finish raises CanExecuteChanged right after setting IsBusy so this check takes effect at
        /// once.
        /// </summary>
        bool CanExecuteFinishCommand()
        {
            return !IsBusy && CheckRequiredFields();
        }

        /// <summary>
        /// All ten fields must pass ValidateForSubmit. Because &amp;&amp; short-circuits, fields
        /// after the first failing one are not validated in this call. With states shown, the three
        /// pickers must also each have a selection.
        /// </summary>
        bool CheckRequiredFields()
        {
            var mainData = Telephone.ValidateForSubmit() && FirstName.ValidateForSubmit() && LastName.ValidateForSubmit() &&
                Street.ValidateForSubmit() && Zip.ValidateForSubmit() && City.ValidateForSubmit() && Id.ValidateForSubmit() &&
                LicensePlate.ValidateForSubmit() && CarManufacturer.ValidateForSubmit() && CarType.ValidateForSubmit();

            if (ShowStates)
            {
                return mainData && State != null && IdState != null && LicensePlateState != null;
            }
            else
            {
                return mainData;
            }
        }

        /// <summary>
        /// Runs from FinishCommand and marks the model busy before sending the booking. When a
        /// receipt is printed, the busy state is left for Print to handle; otherwise it is cleared
        /// here.
        /// </summary>
        async void Finish()
        {
            IsBusy = true;
            FinishCommand.RaiseCanExecuteChanged();

            RespitePaymentItem respitePaymentItem = new RespitePaymentItem
            {
                Amount = _amount,
                Name = FormatString.AddSpace(FirstName.Value, LastName.Value),
                CarManufacturer = CarManufacturer.Value,
                CarType = CarType.Value,
                City = City.Value,
                ZipCode = Zip.Value,
                Identification = Id.Value,
                Street = Street.Value,
                LicensePlate = LicensePlate.Value,
                PhoneNumber = Telephone.Value,
                Comment = Note,
                Email = Email
            };

            // The picker names are sent only when pickers are shown. In that case
            // CanExecuteFinishCommand requires all three selections to be non-null, so their Name
            // can be read.
            if (ShowStates)
            {
                respitePaymentItem.State = State.Name;
                respitePaymentItem.IdentificationCountry = IdState.Name;
                respitePaymentItem.LicensePlateCountry = LicensePlateState.Name;
            }

            // autoCommit means no separate commit step follows in this method. getReceipt asks for
            // the ReceiptPrintData that Print uses below.
            BookPaymentRequest bookPaymentRequest = new BookPaymentRequest
            {
                paymentItem = respitePaymentItem,
                autoCommit = true,
                getReceipt = true,
                transactionId = _transactionId
            };

            BookPaymentRespone = await DependencyService.Get<ISalesService>().BookPaymentAsync(bookPaymentRequest);

            // On a fault, HandleErrorMessage shows the response error with a localized fallback
            // text, and nothing is written to Common.Current.
            if (BookPaymentRespone.IsFaulted)
            {
                HandleErrorMessage(BookPaymentRespone, LocalizedValues.CanNotCompleteBookPaymentTxt);
                return;
            }

            // The respite is now the last payment: cancelling it takes back no money.
            Common.Current.LastCancellation = BookPaymentRespone.paymentInfo.CancelationAllowed;
            Common.Current.LastPaymentRespite = true;

            if (_printReceipt)
            {
                // The message built from ReceiptNotPrinted and PayingSuccessfulButPrintingErrorTxt
                // is handed to Print for the case where printing fails. The booking has already
                // succeeded by that point.
                Print(BookPaymentRespone.paymentInfo.ReceiptPrintData, FormatString.AddSpace(LocalizedValues.ReceiptNotPrinted, LocalizedValues.PayingSuccessfulButPrintingErrorTxt));
            }
            else
            {
                IsBusy = false;
            }
        }
    }
}
