/*
 * Lists the device's validations for selection. When Back is pressed it stores the chosen
 * ValidationInfo in Common.Current.SelectedValidation and raises ReturnBackFlag, and that stored
 * value is what PaymentExecutionViewModel.ValidatePrice books.
 */
using MobileGate.Helper;
using MobileGate.Models;
using MobileGate.Views;
using SkidataFormsAuthenticationService;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace MobileGate.ViewModels.Payment
{
    public class ValidationViewModel<T> : CustomListViewModel<T>
        where T : CustomListItem, new()
    {
        #region Properties
        public ICommand BackCommand { get; private set; }

        private bool _returnBackFlag;
        public bool ReturnBackFlag
        {
            get => _returnBackFlag;
            set => SetProperty(ref _returnBackFlag, value);
        }
        #endregion

        #region Constructors
        public ValidationViewModel()
        {
            // With no validations, CustomItems is not replaced by an empty list and keeps its
            // previous value.
            if (DeviceInfo.Validations != null && DeviceInfo.Validations.Length > 0)
            {
                CustomItems = new System.Collections.Generic.List<T>();
                foreach (ValidationInfo validationInfo in DeviceInfo.Validations.ToList())
                {
                    this.CustomItems.Add(new T
                    {
                        Id = validationInfo.ValidationId.ToString(),
                        Title = validationInfo.Name
                    });
                }
            }
            // Clears a selection left from an earlier visit so only a choice made here is handed
            // on.
            Common.Current.SelectedValidation = null;
            // Back is enabled only once an item is selected; the command also receives this view
            // model and the SelectedCustomItem property name.
            BackCommand = new DependentRelayCommand(SetReturnBackAndSelectedCurrentValidation, CanExecuteBackCommand, this, "SelectedCustomItem");
        }
        #endregion

        #region Helper methods
        protected override void OnSelectedCustomItem()
        {
            base.OnSelectedCustomItem();
        }

        private bool CanExecuteBackCommand()
        {
            return SelectedCustomItem != null;
        }
        void SetReturnBackAndSelectedCurrentValidation()
        {
            // Ids are compared as strings, matching the Id text set when the items were built.
            Common.Current.SelectedValidation = DeviceInfo.Validations.Where(a => a.ValidationId.ToString() == SelectedCustomItem.Id).First();
            ReturnBackFlag = true;
        }
        #endregion
    }
}
