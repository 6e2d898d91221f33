/*
 * Base view model for screens that read a license plate. It holds the entered plate and builds a
 * send command that can run only while the plate text is non-empty. It clears the plate when
 * either of two success messages arrives through MessagingCenter. Subscribe and UnSubscribe must
 * be called in pairs, since subscriptions are keyed by this instance and the message name.
 */
using System.Windows.Input;
using MobileGate.Constants;
using MobileGate.Helper;
using Xamarin.Forms;

namespace MobileGate.ViewModels
{
    public abstract class BaseReadLicensePlateViewModel : BaseReadViewModel
    {
        private string _licensePlate = null;

        public BaseReadLicensePlateViewModel()
        {
        }

        #region Commands list

        public ICommand SendCommand { get; private set; }

        #endregion

        #region Binding props

        public string LicensePlateNo
        {
            get => _licensePlate;
            set => SetProperty(ref _licensePlate, value);
        }

        #endregion

        /// <summary>
        /// Both success messages go to the same reset, so a success from either source empties the
        /// field.
        /// </summary>
        public override void Subscribe()
        {
            MessagingCenter.Subscribe<object>(this, SubscribingMessage.ValidationLicenseSuc,
                ResetValue);

            MessagingCenter.Subscribe<object>(this, SubscribingMessage.FunctionsnLicenseSuc,
                ResetValue);
        }

        protected override void UnSubscribe()
        {
            MessagingCenter.Unsubscribe<object>(this, SubscribingMessage.ValidationLicenseSuc);
            MessagingCenter.Unsubscribe<object>(this, SubscribingMessage.FunctionsnLicenseSuc);
        }

        private void ResetValue(object s)
        {
            LicensePlateNo = string.Empty;
        }

        /// <summary>
        /// The send command's can-execute check is IsLicensePlateNotEmpty, and the view model and
        /// the LicensePlateNo name are passed along with it.
        /// </summary>
        protected override void SetCommand()
        {
            SendCommand = new DependentRelayCommand(
                ExecuteMethod,
                () => IsLicensePlateNotEmpty(),
                this,
                nameof(LicensePlateNo)
            );
        }

        /// <summary>
        /// Null and empty both count as not ready, but whitespace-only text such as " " counts as
        /// ready.
        /// </summary>
        private bool IsLicensePlateNotEmpty()
        {
            return !string.IsNullOrEmpty(LicensePlateNo);
        }
    }
}
