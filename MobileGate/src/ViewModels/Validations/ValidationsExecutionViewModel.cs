using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MobileGate.Constants;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.Services;
using SkidataFormsAuthenticationService;
using SkidataFormsSalesService;
using Xamarin.Forms;

namespace MobileGate.ViewModels.Validations
{
    /// <summary>
    /// Lists the electronic validations of the device; tapping a row checks or unchecks it, and
    /// the validate command applies the checked ones to the identified ticket.
    /// </summary>
    public class ValidationsExecutionViewModel<T> : CustomListViewModel<T>
        where T : CustomListItem, new()
    {
        private readonly SkidataFormsSalesService.Identification _id;
        private readonly RelayCommand _validateCommand;

        #region Constructors
        public ValidationsExecutionViewModel(SkidataFormsSalesService.Identification id)
        {
            _id = id;

            CustomItems = new List<T>();
            if (DeviceInfo.ElectronicValidations != null)
            {
                foreach (ElectronicValidationInfo validationInfo in DeviceInfo.ElectronicValidations)
                {
                    CustomItems.Add(new T
                    {
                        Id = validationInfo.ValidationId.ToString(),
                        Title = validationInfo.Name
                    });
                }
            }

            // Enabled once at least one validation is checked.
            _validateCommand = new RelayCommand(Validate, () => CustomItems.Any(a => a.IsSelected));
        }
        #endregion

        #region Properties
        public ICommand ValidateCommand => _validateCommand;
        #endregion

        #region Helper methods
        /// <summary>
        /// Toggles the row instead of closing the list (the base is not called), then clears the
        /// selection once the tap is handled, so the same row can be tapped again.
        /// </summary>
        protected override void OnSelectedCustomItem()
        {
            SelectedCustomItem.IsSelected = !SelectedCustomItem.IsSelected;
            _validateCommand.RaiseCanExecuteChanged();
            Device.BeginInvokeOnMainThread(() =>
            {
                SelectedCustomItem = null;
            });
        }

        /// <summary>
        /// Applies the checked validations one after the other and stops at the first failure.
        /// IsBusy turning false at the end closes the list.
        /// </summary>
        async void Validate()
        {
            IsBusy = true;

            ISalesService salesService = DependencyService.Get<ISalesService>();
            foreach (T item in CustomItems.Where(a => a.IsSelected).ToList())
            {
                InsertElectronicValidationResponse response = await salesService.InsertElectronicValidationAsync(new InsertElectronicValidationRequest
                {
                    validationId = int.Parse(item.Id),
                    ticketId = _id
                });

                if (response.IsFaulted)
                {
                    HandleErrorMessage(response, LocalizedValues.CanNotValidateTicketTxt);
                    return;
                }

                Common.Current.CountValidations++;
            }

            // The read page that identified the ticket clears its input on this message.
            if (_id is LicensePlateIdentification)
            {
                MessagingCenter.Send<object>(this, SubscribingMessage.ValidationLicenseSuc);
            }
            else if (_id is GenericIdentification)
            {
                MessagingCenter.Send<object>(this, SubscribingMessage.ValidationExtCardSysSuc);
            }
            else if (_id is BarcodeIdentification)
            {
                MessagingCenter.Send<object>(this, SubscribingMessage.ValidationBarcodeSuc);
            }

            AlertMessage alert = HelperClass.CreateInfoAlert(LocalizedValues.ValidationOkTxt);
            alert.Callback = res =>
            {
                IsBusy = false;
            };
            AlertMessage = alert;
        }
        #endregion
    }
}
