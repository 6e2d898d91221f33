/*
 * Base for the card-reading view models: the constructor sets the area title and execute-button
 * text from the current select mode, then lets the subclass wire its commands through SetCommand.
 * ExecuteReadCard and ExecuteTransfer call the sales service asynchronously and bail out through
 * ExecuteErrorHandlerCallBack when the response is faulted. On a successful read, a message
 * matching the identification kind is published and the print pages are stored for display. A
 * successful transfer runs the caller's success action and then raises an alert.
 */
using System;
using System.Linq;
using MobileGate.Constants;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.SkidataPartialClasses;
using MobileGate.Services;
using MobileGate.ViewModels.Functions;
using SkidataFormsSalesService;
using Xamarin.Forms;
using EnumTypes = MobileGate.Models.EnumTypes;

namespace MobileGate.ViewModels
{
    public abstract class BaseReadViewModel : BaseViewModel
    {

        public BaseReadViewModel()
        {
            // Set first as the default title, so modes other than Transfer keep the plain area
            // name.
            AreaTitle = AreaName;
            //Validate command need to override by the different function viewModel
            
            SetCommand();

            var mode = Common.Current.CurrentMode;

            if (mode == EnumTypes.SelectMode.Functions)
            {
                ExecuteButtonText = LocalizedValues.ConfirmBtnText;
            }
            else if(mode == EnumTypes.SelectMode.Transfer)
            {
                ExecuteButtonText = LocalizedValues.TransferTxt;
                // For example, a source area "A" and a current area "B" give the title "A -> B".
                AreaTitle = Common.Current.DeviceInfo.TransferFromAreaName + " -> " +  Common.Current.DeviceInfo.AreaName;

            }
            else if(mode == EnumTypes.SelectMode.Validation)
            {
                ExecuteButtonText = LocalizedValues.ValidateBtnTxt;
            }
         }

        protected abstract void SetCommand();


        private string _areaTitle;
        public string AreaTitle
        {
            get => _areaTitle;
            set => SetProperty(ref _areaTitle, value);
        }

        private PrintPage[] _printPages;

        public PrintPage[] PrintPages
        {
            get => _printPages;
            set => SetProperty(ref _printPages, value);
        }

        public string IsTransferMode { get; set; }
        /// <summary>
        /// A plain auto-property with no change notification, so the text is meant to be fixed once
        /// the constructor finishes.
        /// </summary>
        public string ExecuteButtonText { get; set; }

        protected abstract void ExecuteMethod();

    
        #region Service Action

        /// <summary>
        /// Read Card from POS. After read Card back, it will try to
        /// assign PrintPages value to view model, then it will display
        /// the card information in Location Page detail
        /// </summary>
        /// <param name="req">request</param>
        public async void ExecuteReadCard(ReadCardRequest req, Action<bool> callback = null)
        {
            IsBusy = true;

            ReadCardResponse resp = await DependencyService.Get<ISalesService>().ReadCardAsync(req);

            // On a faulted response the method returns before any message is sent and before
            // PrintPages is touched.
            if (resp.IsFaulted)
            {
                ExecuteErrorHandlerCallBack(resp, LocalizedValues.CannotReceiveAnyDataTxt, callback);
                return;
            }


            // Only these three identification types publish a success message, and the first
            // matching type wins; any other kind still gets its print pages.
            if (req.ticketId is LicensePlateIdentification)
            {
                MessagingCenter.Send<object>(this, SubscribingMessage.FunctionsnLicenseSuc);
            }
            else if(req.ticketId is GenericIdentification)
            {
                MessagingCenter.Send<object>(this, SubscribingMessage.FunctionsExtCardSysSuc);
            }
            else if (req.ticketId is BarcodeIdentification)
            {
                MessagingCenter.Send<object>(this, SubscribingMessage.FunctionsBarcodeSuc);
            }
            // Assigned through SetProperty, so the bound detail view refreshes with the card data.
            PrintPages = resp.cardPrintData;
            IsBusy = false;
        }


        public async void ExecuteTransfer(Identification id, Action transferSuccessAction, Action<bool> callback = null)
        {
            IsBusy = true;
            
            ExecuteTransferRequest transferReq = new ExecuteTransferRequest
            {
                ticketId = id,
            };

            ExecuteTransferResponse resp = await DependencyService.Get<ISalesService>().ExecuteTransferAsync(transferReq);

            if (resp.IsFaulted)
            {
                ExecuteErrorHandlerCallBack(resp, LocalizedValues.CannotReceiveAnyDataTxt, callback);
                return;
            }

            // Invoked before the alert is built, so the caller's success step runs while IsBusy is
            // still true.
            transferSuccessAction.Invoke();

            AlertMessage = new AlertMessage
            {
                MessageTyp = EnumTypes.MessageType.Message,
                Title = LocalizedValues.InfoTxt,
                Message = LocalizedValues.TransferSuccessfulTxt,
                Cancel = LocalizedValues.OkButtonTxt,
                Callback =  callback ?? (res => 
                {
                    IsBusy = false;
                })
            };

        }
        /// <summary>
        /// Picks the HandleErrorMessage overload according to whether a callback was supplied, so a
        /// null callback is never passed on.
        /// </summary>
        private void ExecuteErrorHandlerCallBack(IServiceMessage response, string errorMsg, Action<bool> callback)
        {
            if (callback == null)
            {
                HandleErrorMessage(response, errorMsg);
            }
            else
            {
                HandleErrorMessage(response, errorMsg, callback);
            }

        }

        #endregion
    }
}
