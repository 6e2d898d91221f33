/*
 * Wraps an event-based SOAP sales proxy so the app can await each sales operation as a Task that
 * yields a response object. Every operation follows the same path: it runs on the thread pool,
 * starts with a response already marked as faulted, refreshes the proxy's session header and URL,
 * attaches a completion handler, and starts the proxy call. The worker then blocks on a
 * ManualResetEvent until the handler signals or the timeout passes. AutoMapper converts between
 * the proxy's types and the app-side types in both directions. A single proxy instance is shared
 * by all calls, so the handler is always detached again in a finally block.
 */
using AutoMapper;
using MobileGate.Constants;
using MobileGate.Droid.Helper;
using MobileGate.Droid.TorvozoSalesService;
using SkidataSalesService = MobileGate.Droid.TorvozoSalesService;
using AuthenticationHeader = MobileGate.Droid.TorvozoSalesService.AuthenticationHeader;
using MobileGate.Models;
using Newtonsoft.Json;
using SkidataFormsAuthenticationService;
using SkidataFormsSalesService;
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace MobileGate.Droid.Services
{
    /// <summary>
    /// Serves both the app-level ISalesService contract and the port-binding contract by delegating
    /// to one proxy. All public methods share one pattern, so a change to the timeout, logging or
    /// error handling has to be repeated in each method.
    /// </summary>
    public class SalesService : MobileGate.Services.ISalesService, SkidataFormsSalesService.SalesServicePortBinding
    {
        /// <summary>
        /// The one proxy that every operation uses. UpdateHeader overwrites its
        /// AuthenticationHeaderValue and Url before each request. Its Completed events are where
        /// each call's handler is attached and later detached.
        /// </summary>
        private readonly SkidataSalesService.SalesService _salesService;

        /// <summary>
        /// Creates the proxy with its generated defaults. Every operation calls UpdateHeader before
        /// starting a request, so the URL set at construction is replaced before it is used.
        /// </summary>
        public SalesService()
        {
            _salesService = new SkidataSalesService.SalesService();
        }

        #region SalesServicePortBinding

        /// <summary>
        /// Starts an entry transaction for request.articleID and request.licensePlate. Auto-commit
        /// is always sent as true, whatever the request holds. On success the EntryTransactionInfo
        /// is assembled member by member from the proxy result instead of being mapped in one step.
        /// </summary>
        public Task<BeginEntryTransactionResponse> BeginEntryTransactionAsync(BeginEntryTransactionRequest request)
        {
            // Task.Run keeps the blocking WaitOne off the caller's thread. The returned task
            // completes once the handler signals or the timeout passes.
            return Task.Run(() =>
            {
                // The response starts as faulted with an empty message. If no completion arrives
                // within the timeout, this is what the caller gets. IsFaulted set with an empty
                // ExceptionMessage is therefore the result a timeout leaves behind.
                var response = new BeginEntryTransactionResponse() { IsFaulted = true, ExceptionMessage = "" };
                // The event starts unset and only the completion handler sets it. The using
                // declaration disposes it when the Task.Run lambda returns.
                using var signal = new ManualResetEvent(false);

                // Runs when the proxy raises BeginEntryTransactionCompleted. It replaces the
                // captured response variable, which the waiting thread reads after WaitOne
                // returns.
                var onBeginEntryTransactionCompleted = new BeginEntryTransactionCompletedEventHandler((s, e) =>
                {
                    if (e.Error == null)
                    {
                        var info = e.Result;

                        // The explicit cast needs TicketId to be a proxy BarcodeIdentification at
                        // runtime; any other runtime type makes the cast throw
                        // InvalidCastException. Mapping to the app-side BarcodeIdentification
                        // keeps the barcode-specific members.
                        SkidataFormsSalesService.BarcodeIdentification mappedTicketId = Mapper.Map<SkidataSalesService.BarcodeIdentification, SkidataFormsSalesService.BarcodeIdentification>((SkidataSalesService.BarcodeIdentification)info.TicketId);
                        // The print pages are mapped as a whole array. Each proxy PrintPage
                        // becomes an app-side PrintPage at the same index.
                        SkidataFormsSalesService.PrintPage[] mappedPrintData = Mapper.Map<SkidataSalesService.PrintPage[], SkidataFormsSalesService.PrintPage[]>(info.EntryTicketPrintData);

                        // The result is built by hand: the two mapped members are combined with
                        // the scalar fields copied as they are. A member added to the proxy
                        // EntryTransactionInfo reaches the app only if it is also assigned here.
                        SkidataFormsSalesService.EntryTransactionInfo entryInfo = new SkidataFormsSalesService.EntryTransactionInfo()
                        {
                            AutoCommited = info.AutoCommited,
                            EntryTicketPrintData = mappedPrintData,
                            TicketId = mappedTicketId,
                            TransactionDateTime = info.TransactionDateTime,
                            TransactionId = info.TransactionId
                        };

                        // The payload-carrying constructor wraps the entry info as the successful
                        // result.
                        response = new BeginEntryTransactionResponse(entryInfo);
                    }
                    else
                    {
                        // A service error is logged with its exception and turned into a faulted
                        // response. The readable text comes from ServiceErrorMessage.GetMessage.
                        App.Logger.Error("Error", e.Error);
                        response = new BeginEntryTransactionResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    // Setting the event releases WaitOne on the worker thread. It is reached on
                    // both the success and the error path.
                    signal.Set();
                });

                try
                {
                    // Refreshes the session header and URL immediately before the request. A login
                    // or a server change since the previous call then applies to this one.
                    UpdateHeader();

                    // The handler is attached before the call starts, so a completion raised right
                    // after the start is not missed.
                    _salesService.BeginEntryTransactionCompleted += onBeginEntryTransactionCompleted;

                    // Logs the endpoint and arguments. The last placeholder shows the literal true
                    // that is passed as autoCommit.
                    App.Logger.Info("Calling BeginEntryTransactionAsync: {0} with ArticleId {1} and LicensePlate {2} and  autoCommit {3}", _salesService.Url, request.articleID, request.licensePlate, true);

                    // The third argument is the literal true, so the service is asked to
                    // auto-commit every entry transaction started here.
                    _salesService.BeginEntryTransactionAsync(request.articleID, request.licensePlate, true);

                    // The boolean that WaitOne returns is not checked. Whether it returns on the
                    // signal or on the timeout, the method continues with whatever response holds
                    // at that moment.
                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    // This catches exceptions thrown synchronously by UpdateHeader, a mapping or
                    // the start of the call. For example, a null Common.Current.LoginResponse
                    // makes UpdateHeader throw NullReferenceException. The still-faulted initial
                    // response then gains that exception's message.
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    // Detaching in finally removes the handler after success, error, timeout or
                    // exception. Without it, a later call of the same operation on the shared
                    // proxy would also run this handler.
                    _salesService.BeginEntryTransactionCompleted -= onBeginEntryTransactionCompleted;
                }

                // Logs the final response as JSON just before it is returned to the awaiting
                // caller.
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Maps request.ticketId from the app-side Identification to the proxy's Identification and
        /// starts a payment transaction for that ticket. On success the whole
        /// PaymentTransactionInfo is converted by AutoMapper in one step. The timeout and
        /// faulted-default behaviour match BeginEntryTransactionAsync.
        /// </summary>
        public Task<BeginPaymentTransactionResponse> BeginPaymentTransactionAsync(BeginPaymentTransactionRequest request)
        {
            return Task.Run(() =>
            {
                var response = new BeginPaymentTransactionResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new BeginPaymentTransactionCompletedEventHandler((s, e) =>
                {
                    if (e.Error == null)
                    {
                        // A single map call converts the complete proxy result to the app-side
                        // PaymentTransactionInfo. Members the map configuration does not cover are
                        // not carried over.
                        SkidataFormsSalesService.PaymentTransactionInfo info = Mapper.Map<SkidataSalesService.PaymentTransactionInfo, SkidataFormsSalesService.PaymentTransactionInfo>(e.Result);

                        response = new BeginPaymentTransactionResponse(info);
                    }
                    else
                    {
                        App.Logger.Error("Error", e.Error);
                        response = new BeginPaymentTransactionResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    // The mapping runs inside the try, so a mapping failure is caught and reported
                    // as a faulted response. It happens before the handler is attached; removing a
                    // handler that was never added has no effect on the event.
                    SkidataSalesService.Identification id = Mapper.Map<SkidataFormsSalesService.Identification, SkidataSalesService.Identification>(request.ticketId);

                    _salesService.BeginPaymentTransactionCompleted += handler;

                    // The mapped identification is serialized to JSON so that the log shows its
                    // member values.
                    App.Logger.Info("Calling BeginPaymentTransactionAsync: {0} with Identification {1} ", _salesService.Url, JsonConvert.SerializeObject(id));

                    _salesService.BeginPaymentTransactionAsync(id);

                    // Blocks until the payment handler signals or the timeout elapses. On timeout
                    // the initial faulted response is returned.
                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.BeginPaymentTransactionCompleted -= handler;
                }

                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Starts a transaction that is paid on entry. It forwards the article, the license plate
        /// and three prepayment settings from the request. On success the PayOnEntryTransactionInfo
        /// is mapped to the app-side type.
        /// </summary>
        public Task<BeginPayOnEntryTransactionResponse> BeginPayOnEntryTransactionAsync(BeginPayOnEntryTransactionRequest request)
        {
            return Task.Run(() =>
            {
                var response = new BeginPayOnEntryTransactionResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new BeginPayOnEntryTransactionCompletedEventHandler((s, e) =>
                {
                    if (e.Error == null)
                    {
                        SkidataFormsSalesService.PayOnEntryTransactionInfo info = Mapper.Map<SkidataSalesService.PayOnEntryTransactionInfo, SkidataFormsSalesService.PayOnEntryTransactionInfo>(e.Result);

                        response = new BeginPayOnEntryTransactionResponse(info);
                    }
                    else
                    {
                        App.Logger.Error("Error", e.Error);
                        response = new BeginPayOnEntryTransactionResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    _salesService.BeginPayOnEntryTransactionCompleted += handler;

                    // The whole request is serialized to JSON, so every request member appears in
                    // the log whatever the fixed text says.
                    App.Logger.Info("Calling BeginPayOnEntryTransactionAsync: {0} with License Plate null and Request {1}", _salesService.Url, JsonConvert.SerializeObject(request));

                    // The prepayment mode is cast to the proxy enum by its underlying number. Both
                    // enums must therefore give the same number to the same mode, and a number
                    // with no proxy member is passed on unnamed. The remaining arguments are
                    // forwarded unchanged.
                    _salesService.BeginPayOnEntryTransactionAsync(request.articleID, request.licensePlate, (SkidataSalesService.PrePaymentModeEnum)request.prePaymentMode, request.prePaymentUntil, request.prePaymentRange);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.BeginPayOnEntryTransactionCompleted -= handler;
                }

                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Books one payment item into request.transactionId. The autoCommit and getReceipt flags
        /// are forwarded exactly as the caller set them. On success the service's PaymentInfo is
        /// mapped to the app-side type.
        /// </summary>
        public Task<BookPaymentResponse> BookPaymentAsync(BookPaymentRequest request)
        {
            return Task.Run(() =>
            {
                var response = new BookPaymentResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new BookPaymentCompletedEventHandler((s, e) =>
                {
                    if (e.Error == null)
                    {
                        // The booked payment is mapped back to the app-side PaymentInfo and
                        // wrapped as the successful response.
                        SkidataFormsSalesService.PaymentInfo info = Mapper.Map<SkidataSalesService.PaymentInfo, SkidataFormsSalesService.PaymentInfo>(e.Result);

                        response = new BookPaymentResponse(info);
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new BookPaymentResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    // The app-side payment item is converted to the proxy's PaymentItem before the
                    // handler is attached. A mapping exception here lands in the catch below.
                    SkidataSalesService.PaymentItem item = Mapper.Map<SkidataFormsSalesService.PaymentItem, SkidataSalesService.PaymentItem>(request.paymentItem);

                    _salesService.BookPaymentCompleted += handler;

                    App.Logger.Info("Calling BookPaymentAsync: {0} with TransactionId {1} and PaymentItem {2} and AutoCommit {3} and GetReceipt {4}", _salesService.Url, request.transactionId, JsonConvert.SerializeObject(item), request.autoCommit, request.getReceipt);

                    // Sends the transaction id, the mapped item and the two flags. The outcome
                    // arrives later through BookPaymentCompleted.
                    _salesService.BookPaymentAsync(request.transactionId, item, request.autoCommit, request.getReceipt);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.BookPaymentCompleted -= handler;
                }

                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Applies the validation identified by request.validationId to the transaction
        /// request.transactionId. On success the service returns a Money value, which is mapped to
        /// the app-side Money.
        /// </summary>
        public Task<BookValidationResponse> BookValidationAsync(BookValidationRequest request)
        {
            return Task.Run(() =>
            {
                var response = new BookValidationResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new BookValidationCompletedEventHandler((s, e) =>
                {
                    if (e.Error == null)
                    {
                        // The Money result is converted by AutoMapper. The response carries only
                        // this converted value.
                        SkidataFormsSalesService.Money result = Mapper.Map<SkidataSalesService.Money, SkidataFormsSalesService.Money>(e.Result);

                        response = new BookValidationResponse(result);
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new BookValidationResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    _salesService.BookValidationCompleted += handler;

                    App.Logger.Info("Calling BookValidationAsync: {0} with TransactionId {1} and ValidationId {2}", _salesService.Url, request.transactionId, request.validationId);

                    // Both ids go to the service as they are; no mapping is needed for them.
                    _salesService.BookValidationAsync(request.transactionId, request.validationId);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.BookValidationCompleted -= handler;
                }

                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Cancels the last payment. The request argument is not read and the proxy call takes no
        /// parameters. On success the returned Money is mapped to the app-side type.
        /// </summary>
        public Task<CancelLastPaymentResponse> CancelLastPaymentAsync(CancelLastPaymentRequest request)
        {
            return Task.Run(() =>
            {
                var response = new CancelLastPaymentResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new CancelLastPaymentCompletedEventHandler((s, e) => {

                    if (e.Error == null)
                    {
                        // The Money value from the service is converted and becomes the response
                        // payload.
                        SkidataFormsSalesService.Money val = Mapper.Map<SkidataSalesService.Money, SkidataFormsSalesService.Money>(e.Result);

                        response = new CancelLastPaymentResponse(val);
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new CancelLastPaymentResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    _salesService.CancelLastPaymentCompleted += handler;

                    App.Logger.Info("Calling CancelLastPaymentAsync: {0}", _salesService.Url);

                    // Called without arguments. The service determines which payment is the last
                    // one.
                    _salesService.CancelLastPaymentAsync();

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.CancelLastPaymentCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Cancels the last transfer. The request is not read and the call takes no parameters. A
        /// success has no payload to map; the cancelled-completion case is handled inside the
        /// handler.
        /// </summary>
        public Task<CancelLastTransferResponse> CancelLastTransferAsync(CancelLastTransferRequest request)
        {
            return Task.Run(() =>
            {
                var response = new CancelLastTransferResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new CancelLastTransferCompletedEventHandler((s, e) =>
                {

                    if (e.Error == null)
                    {
                        // On success the service returns no payload, so only the fault flag is
                        // cleared; a cancelled call keeps the initial faulted value.
                        if (!e.Cancelled)
                        {
                            response = new CancelLastTransferResponse();
                        }
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        // A service error is logged and turned into a faulted response carrying
                        // the message from ServiceErrorMessage.
                        response = new CancelLastTransferResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    _salesService.CancelLastTransferCompleted += handler;

                    App.Logger.Info("Calling CancelLastTransferAsync: {0}", _salesService.Url);

                    // Called without arguments. The service determines which transfer is the last
                    // one.
                    _salesService.CancelLastTransferAsync();

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.CancelLastTransferCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Cancels the transaction request.transactionId. The completion carries no payload, so the
        /// handler only decides between success and a faulted response.
        /// </summary>
        public Task<CancelTransactionResponse> CancelTransactionAsync(CancelTransactionRequest request)
        {
            return Task.Run(() =>
            {
                var response = new CancelTransactionResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new CancelTransactionCompletedEventHandler((s, e) => 
                {
                    // A service error is logged and reported as faulted with its message.
                    if (e.Error != null)
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new CancelTransactionResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    else
                    {
                        // On success IsFaulted is cleared explicitly. The response built when the
                        // object is created started as faulted.
                        response = new CancelTransactionResponse() { IsFaulted = false };
                    }
                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    _salesService.CancelTransactionCompleted += handler;

                    App.Logger.Info("Calling CancelTransactionAsync: {0} with TransactionId {1}", _salesService.Url, request.transactionId);

                    // Sends only the transaction id. The result arrives through
                    // CancelTransactionCompleted.
                    _salesService.CancelTransactionAsync(request.transactionId);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.CancelTransactionCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Maps request.ticketId to the proxy's Identification and runs a transfer for that ticket.
        /// A success carries no payload. This method logs only the final response, not the outgoing
        /// arguments.
        /// </summary>
        public Task<ExecuteTransferResponse> ExecuteTransferAsync(ExecuteTransferRequest request)
        {
            return Task.Run(() =>
            {
                var response = new ExecuteTransferResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new ExecuteTransferCompletedEventHandler((s, e) =>
                {
                    // A completion without an error yields a response built with the parameterless
                    // constructor.
                    if (e.Error == null)
                        response = new ExecuteTransferResponse();
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new ExecuteTransferResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                }
               );

                try
                {
                    UpdateHeader();

                    // The identification is mapped before the handler is attached. A mapping
                    // failure is caught and reported with the initial faulted response.
                    SkidataSalesService.Identification id = Mapper.Map<SkidataFormsSalesService.Identification, SkidataSalesService.Identification>(request.ticketId);

                    _salesService.ExecuteTransferCompleted += handler;

                    // Starts the transfer with the mapped identification. The result arrives
                    // through ExecuteTransferCompleted.
                    _salesService.ExecuteTransferAsync(id);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.ExecuteTransferCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Fetches the receipt for request.transactionId. The service returns it as an array of
        /// print pages, which is mapped element by element to the app-side PrintPage array.
        /// </summary>
        public Task<GetReceiptResponse> GetReceiptAsync(GetReceiptRequest request)
        {
            return Task.Run(() =>
            {
                var response = new GetReceiptResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new GetReceiptCompletedEventHandler((s, e) =>
                {
                    if (e.Error == null)
                    {
                        // Each proxy PrintPage is converted to an app-side PrintPage. The
                        // converted array is the response payload.
                        SkidataFormsSalesService.PrintPage[] result = Mapper.Map<SkidataSalesService.PrintPage[], SkidataFormsSalesService.PrintPage[]>(e.Result);

                        response = new GetReceiptResponse(result);
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new GetReceiptResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                }
               );

                try
                {
                    UpdateHeader();
                    _salesService.GetReceiptCompleted += handler;

                    App.Logger.Info("Calling GetReceiptAsync: {0} with TransactionId {1}", _salesService.Url, request.transactionId);

                    // Requests the receipt by transaction id. The pages arrive through
                    // GetReceiptCompleted.
                    _salesService.GetReceiptAsync(request.transactionId);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.GetReceiptCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Fetches the receipt for a ticket instead of a transaction id. The app-side
        /// identification is mapped to the proxy type, and the returned print pages are mapped back
        /// to the app-side array.
        /// </summary>
        public Task<GetReceiptByIdentificationResponse> GetReceiptByIdentificationAsync(GetReceiptByIdentificationRequest request)
        {
            return Task.Run(() =>
            {
                var response = new GetReceiptByIdentificationResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new GetReceiptByIdentificationCompletedEventHandler((s, e) =>
                {

                    if (e.Error == null)
                    {
                        // The receipt pages are mapped with the same PrintPage array map used by
                        // GetReceiptAsync.
                        var result = Mapper.Map<SkidataSalesService.PrintPage[], SkidataFormsSalesService.PrintPage[]>(e.Result);

                        response = new GetReceiptByIdentificationResponse(result);
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new GetReceiptByIdentificationResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    // Here the handler is attached before the identification is mapped. Both steps
                    // still happen before the call starts, so no completion can be missed.
                    _salesService.GetReceiptByIdentificationCompleted += handler;

                    SkidataSalesService.Identification id = Mapper.Map<SkidataFormsSalesService.Identification, SkidataSalesService.Identification>(request.ticketId);

                    // The identification object is passed straight to the log placeholder, not
                    // serialized as JSON. What appears depends on its string form.
                    App.Logger.Info("Calling GetReceiptByIdentificationAsync: {0} with Identification {1}", _salesService.Url, id);

                    _salesService.GetReceiptByIdentificationAsync(id);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.GetReceiptByIdentificationCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Attaches the validation request.validationId to the ticket identified by
        /// request.ticketId. The completion has no payload, so only the fault state and the message
        /// are set.
        /// </summary>
        public Task<InsertElectronicValidationResponse> InsertElectronicValidationAsync(InsertElectronicValidationRequest request)
        {
            return Task.Run(() =>
            {
                var response = new InsertElectronicValidationResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new InsertElectronicValidationCompletedEventHandler((s, e) =>
                {

                    if (e.Error == null)
                    {
                        // On success IsFaulted is cleared explicitly, as in
                        // CancelTransactionAsync.
                        response = new InsertElectronicValidationResponse() { IsFaulted = false };
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new InsertElectronicValidationResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    _salesService.InsertElectronicValidationCompleted += handler;

                    // The ticket identification is converted to the proxy type after the handler
                    // is attached and before the call starts.
                    SkidataSalesService.Identification id = Mapper.Map<SkidataFormsSalesService.Identification, SkidataSalesService.Identification>(request.ticketId);

                    App.Logger.Info("Calling InsertElectronicValidationAsync: {0} with ValidationId {1} and Identification {2}", _salesService.Url, request.validationId, id);

                    // Sends the validation id first and the mapped ticket identification second,
                    // as the proxy method expects.
                    _salesService.InsertElectronicValidationAsync(request.validationId, id);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.InsertElectronicValidationCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Reads the card or ticket identified by request.ticketId. The result comes back as print
        /// pages and is mapped to the app-side PrintPage array.
        /// </summary>
        public Task<ReadCardResponse> ReadCardAsync(ReadCardRequest request)
        {
            return Task.Run(() =>
            {
                var response = new ReadCardResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new ReadCardCompletedEventHandler((s, e) =>
                {
                    if (e.Error == null)
                    {
                        // The card data is returned as printable pages. Each one is converted with
                        // the shared PrintPage map.
                        SkidataFormsSalesService.PrintPage[] result = Mapper.Map<SkidataSalesService.PrintPage[], SkidataFormsSalesService.PrintPage[]>(e.Result);

                        response = new ReadCardResponse(result);
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new ReadCardResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    SkidataSalesService.Identification id = Mapper.Map<SkidataFormsSalesService.Identification, SkidataSalesService.Identification>(request.ticketId);

                    _salesService.ReadCardCompleted += handler;

                    App.Logger.Info("Calling ReadCardAsync: {0} with Identification {1}", _salesService.Url, id);

                    // Starts the read with the mapped identification. The pages arrive through
                    // ReadCardCompleted.
                    _salesService.ReadCardAsync(id);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.ReadCardCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Voids the entry transaction that belongs to the ticket in request.ticketId. The
        /// completion has no payload, so success yields a response built with the parameterless
        /// constructor.
        /// </summary>
        public Task<VoidEntryTransactionResponse> VoidEntryTransactionAsync(VoidEntryTransactionRequest request)
        {
            return Task.Run(() =>
            {
                var response = new VoidEntryTransactionResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new VoidEntryTransactionCompletedEventHandler((s, e) =>
                {
                    if (e.Error == null)
                    {
                        response = new VoidEntryTransactionResponse();
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new VoidEntryTransactionResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }

                    signal.Set();
                });

                try
                {
                    UpdateHeader();

                    // Maps the ticket identification before the handler is attached. A failure
                    // here is caught like every other synchronous exception.
                    SkidataSalesService.Identification id = Mapper.Map<SkidataFormsSalesService.Identification, SkidataSalesService.Identification>(request.ticketId);

                    _salesService.VoidEntryTransactionCompleted += handler;

                    App.Logger.Info("Calling VoidEntryTransactionAsync: {0} with Identification {1}", _salesService.Url, id);

                    // Starts the void with the mapped identification. The result arrives through
                    // VoidEntryTransactionCompleted.
                    _salesService.VoidEntryTransactionAsync(id);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.VoidEntryTransactionCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Commits the transaction request.transactionId. Transactions started by
        /// BeginEntryTransactionAsync are already sent with auto-commit set.
        /// </summary>
        public Task<CommitTransactionResponse> CommitTransactionAsync(CommitTransactionRequest request)
        {
            return Task.Run(() =>
            {
                var response = new CommitTransactionResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new CommitTransactionCompletedEventHandler((s, e) =>
                {
                    // A successful commit returns a response built with its parameterless
                    // constructor and no payload.
                    if (e.Error == null)
                        response = new CommitTransactionResponse();
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new CommitTransactionResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                }
               );

                try
                {
                    UpdateHeader();

                    _salesService.CommitTransactionCompleted += handler;

                    App.Logger.Info("Calling CommitTransactionAsync: {0} with TransactionId {1}", _salesService.Url, request.transactionId);

                    // Only the transaction id is sent. The completion arrives through
                    // CommitTransactionCompleted.
                    _salesService.CommitTransactionAsync(request.transactionId);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.CommitTransactionCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Records an event on the service from an app-level event kind and a free text. Both come
        /// from the request without any mapping.
        /// </summary>
        public Task<StoreEventResponse> StoreEventAsync(StoreEventRequest request)
        {
            return Task.Run(() =>
            {
                var response = new StoreEventResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new StoreEventCompletedEventHandler((s, e) =>
                {
                    // The event is only stored; a success carries no payload.
                    if (e.Error == null)
                        response = new StoreEventResponse();
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new StoreEventResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                }
               );

                try
                {
                    UpdateHeader();

                    _salesService.StoreEventCompleted += handler;

                    App.Logger.Info("Calling StoreEventAsync: {0} with Event {1} and Text {2}", _salesService.Url, request.eventEnum, request.text);

                    // The app-level event kind is cast to the proxy enum, which has the same
                    // members in the same order.
                    _salesService.StoreEventAsync((SkidataSalesService.EventEnum)request.eventEnum, request.text);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.StoreEventCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Records a system event identified by request.unrNumber together with request.text.
        /// Neither value is mapped or checked before it is sent.
        /// </summary>
        public Task<StoreSystemEventResponse> StoreSystemEventAsync(StoreSystemEventRequest request)
        {
            return Task.Run(() =>
            {
                var response = new StoreSystemEventResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);

                var handler = new StoreSystemEventCompletedEventHandler((s, e) =>
                {
                    // The event is only stored; a success carries no payload.
                    if (e.Error == null)
                        response = new StoreSystemEventResponse();
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new StoreSystemEventResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                }
               );

                try
                {
                    UpdateHeader();

                    _salesService.StoreSystemEventCompleted += handler;

                    App.Logger.Info("Calling StoreSystemEventAsync: {0} with UnrNumber {1} and Text {2}", _salesService.Url, request.unrNumber, request.text);

                    // Both values are forwarded unchanged. The completion carries no payload.
                    _salesService.StoreSystemEventAsync(request.unrNumber, request.text);

                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception err)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(err);
                    App.Logger.Error("Error: {@value1}", err);
                }
                finally
                {
                    _salesService.StoreSystemEventCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Prepares the shared proxy for the next request. It copies the current session id into
        /// the authentication header and rebuilds the endpoint URL from the configured server
        /// address. Every operation calls it first, so a new login or a changed server address
        /// takes effect on the next call.
        /// </summary>
        private void UpdateHeader()
        {
            // Reads the login result held by Common.Current. If it is null, the next line throws
            // and the calling operation returns its faulted response.
            LoginResponse loginResponse = Common.Current.LoginResponse;       
            // A null SessionId is sent as an empty string, so the header object is always present.
            _salesService.AuthenticationHeaderValue = new AuthenticationHeader() { SessionId = loginResponse.SessionId ?? string.Empty };
            // The URL is rebuilt on every call from AppConstants.CurrentServerIP, using HTTPS and
            // a fixed service path.
            _salesService.Url = "https://" + AppConstants.CurrentServerIP + "/ExternalDeviceWS/V3/SalesService.asmx";
        }
        #endregion
    }
}
