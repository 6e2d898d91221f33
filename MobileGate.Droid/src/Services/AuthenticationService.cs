/*
 * Adapts the generated SOAP authentication client to the shared Forms service interface by turning
 * each of its event-based calls into a Task. Every method runs on a thread-pool thread and starts
 * with a faulted response. It attaches a completion handler to the one client instance, points the
 * client at the current server through UpdateHeader, starts the call and blocks until the handler
 * signals or the timeout passes. The handler either maps the proxy result into the shared types or
 * replaces the response with a faulted one carrying a readable error message. The handler is
 * detached in finally, and the response is logged as JSON before it is returned.
 */
using MobileGate.Constants;
using MobileGate.Droid.Helper;
using MobileGate.Droid.TorvozoAuthenticationService;
using SkidataAuthenticationService = MobileGate.Droid.TorvozoAuthenticationService;
using MobileGate.Services;
using Newtonsoft.Json;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MobileGate.Droid.Services
{
    public class AuthenticationService : IAuthenticationService, SkidataFormsAuthenticationService.AuthenticationServiceBinding
    {
        /// <summary>
        /// Single generated client reused by every call; its Url, header and completed events are
        /// changed per call, so each method must detach its handler when it finishes.
        /// </summary>
        private readonly SkidataAuthenticationService.AuthenticationService _authenticationService;
        /// <summary>
        /// Read once, when the instance is created, through the dependency service, and sent as the
        /// device id with GetLoginInfo and Login.
        /// </summary>
        private readonly string _deviceId = DependencyService.Get<IDeviceInfo>().GetDeviceId();


        public AuthenticationService()
        {
            _authenticationService = new SkidataAuthenticationService.AuthenticationService();
        }

        /// <summary>
        /// Gets the login info asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public Task<SkidataFormsAuthenticationService.GetLoginInfoResponse> GetLoginInfoAsync(SkidataFormsAuthenticationService.GetLoginInfoRequest request)
        {
            return Task.Run(() =>
            {
                // Starting as faulted with an empty message means that a call which times out
                // before the handler runs returns exactly this faulted response.
                var response = new SkidataFormsAuthenticationService.GetLoginInfoResponse() { IsFaulted = true, ExceptionMessage = "" };
                // Lets the pool thread block until the completion handler has run; it is disposed
                // when the lambda returns.
                using var signal = new ManualResetEvent(false);
                GetLoginInfoCompletedEventHandler onCompleted = (s, e) =>
                {
                    if (e.Error == null)
                    {
                        // Converts the generated proxy type into the shared Forms LoginInfo
                        // through AutoMapper's static mapper, so a mapping between these two types
                        // has to be configured.
                        var info = AutoMapper.Mapper.Map<LoginInfo, SkidataFormsAuthenticationService.LoginInfo>(e.Result);
                        response = new SkidataFormsAuthenticationService.GetLoginInfoResponse(info);
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new SkidataFormsAuthenticationService.GetLoginInfoResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                };
                try
                {
                    // Setting the Url before every call means a change of server address takes
                    // effect on the next request.
                    UpdateHeader();
                    _authenticationService.GetLoginInfoCompleted += onCompleted;
                    App.Logger.Info("Calling GetLoginInfoAsync: {0} with DeviceId {1}", _authenticationService.Url, _deviceId);
                    _authenticationService.GetLoginInfoAsync(_deviceId);
                    // The boolean result of the wait is ignored, so after a timeout the method
                    // goes on with whatever response is current at that moment.
                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception ex)
                {
                    // An exception thrown while starting the call keeps IsFaulted true and only
                    // fills in the message.
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(ex);
                    App.Logger.Error("Error: {@value1}", ex);
                }
                finally
                {
                    // Detaching is needed because the client is reused; a handler left attached
                    // would run again on later completions.
                    _authenticationService.GetLoginInfoCompleted -= onCompleted;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Logins the asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public Task<SkidataFormsAuthenticationService.LoginResponse1> LoginAsync(SkidataFormsAuthenticationService.LoginRequest request)
        {
            return Task.Run(() =>
            {
                var response = new SkidataFormsAuthenticationService.LoginResponse1() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);
                LoginCompletedEventHandler onCompleted = (s, e) =>
                {
                    if (e.Error == null)
                    {
                        var info = AutoMapper.Mapper.Map<LoginResponse, SkidataFormsAuthenticationService.LoginResponse>(e.Result);
                        response = new SkidataFormsAuthenticationService.LoginResponse1(info);
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new SkidataFormsAuthenticationService.LoginResponse1() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                };
                try
                {
                    UpdateHeader();
                    _authenticationService.LoginCompleted += onCompleted;
                    // The password is passed to the call below but left out of this log line.
                    App.Logger.Info("Calling LoginAsync: {0} with DeviceId {1} and ParkingDeviceId {2} and LangId {3} and UserId {4} ", _authenticationService.Url, _deviceId, request.parkingDeviceId, request.languageId, request.userId);
                    _authenticationService.LoginAsync(_deviceId, request.parkingDeviceId, request.languageId, request.userId, request.password);
                    signal.WaitOne(AppConstants.ServiceRequestTimeout);

                }
                catch (Exception ex)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(ex);
                    App.Logger.Error("Error: {@value1}", ex);
                }
                finally
                {
                    _authenticationService.LoginCompleted -= onCompleted;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Logouts the asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public Task<SkidataFormsAuthenticationService.LogoutResponse> LogoutAsync(SkidataFormsAuthenticationService.LogoutRequest request)
        {
            return Task.Run(() =>
            {
                var response = new SkidataFormsAuthenticationService.LogoutResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);
                LogoutCompletedEventHandler onCompleted = (s, e) =>
                {
                    if (e.Error == null)
                    {
                        // The array of print pages is mapped element by element into the shared
                        // PrintPage type.
                        var printPages = AutoMapper.Mapper.Map<SkidataAuthenticationService.PrintPage[], SkidataFormsAuthenticationService.PrintPage[]>(e.Result);
                        response = new SkidataFormsAuthenticationService.LogoutResponse(printPages);
                    }
                    else
                    {
                        App.Logger.Error("Error", e.Error);
                        response = new SkidataFormsAuthenticationService.LogoutResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                };
                try
                {
                    UpdateHeader();
                    // Logout authenticates with the session id of the stored login; if no login
                    // response is stored, the resulting exception is caught below and a faulted
                    // response is returned.
                    _authenticationService.AuthenticationHeaderValue = new SkidataAuthenticationService.AuthenticationHeader
                    {
                        SessionId = Models.Common.Current.LoginResponse.SessionId,
                    };
                    _authenticationService.LogoutCompleted += onCompleted;
                    App.Logger.Info("Calling LogoutAsync: {0}", _authenticationService.Url);
                    _authenticationService.LogoutAsync();
                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception ex)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(ex);
                    App.Logger.Error("Error: {@value1}", ex);
                }
                finally
                {
                    _authenticationService.LogoutCompleted -= onCompleted;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Rebuilds the endpoint from the current server address; the HTTPS scheme and the service
        /// path are fixed.
        /// </summary>
        private void UpdateHeader()
        {
            _authenticationService.Url = $"https://{AppConstants.CurrentServerIP}/ExternalDeviceWS/V3/AuthenticationService.asmx";
        }
    }
}
