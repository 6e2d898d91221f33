/*
 * Abstract view model for pages that run an action on an identifier within an external card
 * system. The constructor sets the title and picks a default card system from DeviceInfo. It
 * exposes the selected system, the identifier and the button text as bindable properties, and
 * builds ExecuteCommand, which is enabled only when a system is selected and an identifier is
 * entered. A success message for either validation or functions clears the identifier.
 */
using MobileGate.Constants;
using MobileGate.Helper;
using SkidataFormsAuthenticationService;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace MobileGate.ViewModels
{
    public abstract class BaseExtCardSystemViewModel : BaseReadViewModel
    {
        private SkidataFormsAuthenticationService.ExternalCardSystemInfo _selectedExtCardSystem;
        private string _id;
        private string _executeBtnText;

        public BaseExtCardSystemViewModel(string pageTitle)
        {
            Init(pageTitle);
        }

        #region Commands
        public ICommand ExecuteCommand { get; private set; }
        #endregion

        #region Properties
        public SkidataFormsAuthenticationService.ExternalCardSystemInfo SelectedExtCardSystem
        {
            get { return _selectedExtCardSystem; }
            set { SetProperty(ref _selectedExtCardSystem, value); }
        }

        public string Identificator
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }

        public string ExecuteBtnText
        {
            get { return _executeBtnText; }
            set { SetProperty(ref _executeBtnText, value); }
        }
        #endregion

        #region Methods
        public override void Subscribe()
        {
            // After either success message, the identifier is cleared, so CanExecute returns false
            // until a new identifier is entered.
            MessagingCenter.Subscribe<Object>(this, SubscribingMessage.ValidationExtCardSysSuc, ResetValue);
            MessagingCenter.Subscribe<Object>(this, SubscribingMessage.FunctionsExtCardSysSuc, ResetValue);
        }

        protected override void UnSubscribe()
        {
            // These calls remove both subscriptions made in Subscribe.
            MessagingCenter.Unsubscribe<Object>(this, SubscribingMessage.ValidationExtCardSysSuc);
            MessagingCenter.Unsubscribe<Object>(this, SubscribingMessage.FunctionsExtCardSysSuc);
        }

        private void ResetValue(Object s)
        {
            Identificator = string.Empty;
        }

        private void Init(string pageTitle)
        {
            Title = pageTitle;
            var allCardSystems = DeviceInfo.ExternalCardSystems;
            if (allCardSystems != null && allCardSystems.Any())
            {
                // The first card system flagged IsStandard is preferred. For example, [A,
                // B(standard)] selects B, and [A, B] falls back to A below. If the list is null or
                // empty, the selection stays null and CanExecute returns false.
                SelectedExtCardSystem = allCardSystems.ToList().Where(a => a.IsStandard == true).FirstOrDefault();
                if (SelectedExtCardSystem == null)
                {
                    SelectedExtCardSystem = allCardSystems[0];
                }
            }
        }

        protected override void SetCommand()
        {
            // Both property names are passed so the command's enabled state is tied to changes in
            // the selection and the identifier.
            ExecuteCommand = new DependentRelayCommand(ExecuteMethod, CanExecute, this,
                new string[] { nameof(SelectedExtCardSystem), nameof(Identificator) }
            );
        }

        private bool CanExecute()
        {
            if (SelectedExtCardSystem == null)
            {
                return false;
            }
            // Only a null or empty identifier blocks execution, so a whitespace-only value still
            // enables the command.
            return !string.IsNullOrEmpty(Identificator);
        }
        #endregion
    }
}
