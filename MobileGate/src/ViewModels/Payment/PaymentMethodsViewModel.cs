/*
 * Builds a three-entry payment-method list (validation, respite, credit card), each enabled by
 * device configuration or access rights. Validation and respite open a page through TargetType,
 * while credit card runs an action instead. That action broadcasts PayWithCreditCard, which a
 * subscribed PaymentExecutionViewModel turns into IsCreditCardPayment = true.
 */
using MobileGate.Constants;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using static MobileGate.Models.EnumTypes;
using MobileGate.Views.Payment;
using System.Collections.Generic;
using Xamarin.Forms;

namespace MobileGate.ViewModels.Payment
{
   /// <summary>
   /// List entry for a payment method; PaymentType identifies which method was chosen independent
   /// of its localized title.
   /// </summary>
   public class PaymentMethod : CustomListItem
    {
        public PaymentMethodEnum PaymentType { get; set; }

        public PaymentMethod()
        {
            // Every entry shows its arrow by default; the credit-card entry overrides this with
            // false because it runs an action rather than opening a page.
            ShowIconAlways = true;
            IconPfad = ThemeManager.GetRightArrowImgPath();
        }
    }
    public class PaymentMethodsViewModel<T>: CustomListViewModel<T>
         where T : PaymentMethod, new()
    {
        public PaymentMethodsViewModel()
        {
            CustomItems = new List<T>
            {
                new T
                {
                    // Validation is offered only when the device has at least one configured
                    // validation; the other two depend on access rights.
                    Title =LocalizedValues.Validation,
                    PaymentType = PaymentMethodEnum.Validation,
                    IsEnabled = DeviceInfo.Validations != null && DeviceInfo.Validations.Length > 0,
                    TargetType = typeof(ValidationsPage)
                },
                new T
                {
                    Title = LocalizedValues.Respite,
                    PaymentType = PaymentMethodEnum.Respite,
                    TargetType= typeof(CustomerDetailsPage),
                    IsEnabled = FunctionAccessRight.Respite
                },
                new T
                {
                    Title = LocalizedValues.CreditCard,
                    PaymentType = PaymentMethodEnum.CreditCard,
                    IsEnabled = FunctionAccessRight.CreditCard,
                    TargetAction = ExecuteCreditCardPayment,
                    ShowIconAlways = false,
                }
            };
        }

        void ExecuteCreditCardPayment()
        {
            // The message carries no payload, so receivers must subscribe with the same key and
            // the plain object sender type to get it.
            MessagingCenter.Send<object>(this, SubscribingMessage.PayWithCreditCard);
        }
    }
}
