/*
 * Wraps the generated SOAP infrastructure client behind the shared Forms service interface,
 * turning its event-based calls into Tasks. Each method runs on a thread-pool thread and begins
 * with a faulted response. It attaches a completion handler to the single client, refreshes the
 * endpoint and session header with UpdateHeader, starts the call and waits on a signal up to the
 * configured timeout. Success replaces the response with the mapped or raw result, and a reported
 * error replaces it with a faulted response holding a readable message. Handlers are detached in
 * finally, and each result is logged as JSON.
 */
using MobileGate.Constants;
using MobileGate.Droid.Helper;
using MobileGate.Droid.TorvozoInfrastructureService;
using SkidataInfrastructureService = MobileGate.Droid.TorvozoInfrastructureService;
using MobileGate.Models;
using MobileGate.Services;
using Newtonsoft.Json;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MobileGate.Droid.Services
{
    public class InfrastructureService : IInfrastructureService, SkidataFormsInfrastructureService.InfrastructureServiceBinding
    {
        /// <summary>
        /// Shared by all calls; its Url, session header and completed events are set again for each
        /// call.
        /// </summary>
        private readonly SkidataInfrastructureService.InfrastructureService _infrastructureService;



        public InfrastructureService()
        {
            _infrastructureService = new SkidataInfrastructureService.InfrastructureService();
        }

        /// <summary>
        /// Gets the configuration asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public Task<SkidataFormsInfrastructureService.GetConfigurationResponse> GetConfigurationAsync(SkidataFormsInfrastructureService.GetConfigurationRequest request)
        {
            return Task.Run(() =>
            {
                // If the wait times out before the handler runs, this faulted response with an
                // empty message is the one returned.
                var response = new SkidataFormsInfrastructureService.GetConfigurationResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);
                GetConfigurationCompletedEventHandler onCompleted = (s, e) =>
                {
                    if (e.Error == null)
                    {
                        // Maps the generated configuration type into the shared Forms
                        // ConfigurationInfo with AutoMapper's static mapper.
                        var config = AutoMapper.Mapper.Map<ConfigurationInfo, SkidataFormsInfrastructureService.ConfigurationInfo>(e.Result);
                        response = new SkidataFormsInfrastructureService.GetConfigurationResponse(config);
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new SkidataFormsInfrastructureService.GetConfigurationResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                };
                try
                {
                    // Every call here sends the session header, so a login response must already
                    // be stored; otherwise the exception from reading it is caught below and the
                    // response stays faulted.
                    UpdateHeader();
                    _infrastructureService.GetConfigurationCompleted += onCompleted;
                    App.Logger.Info("Calling GetConfigurationAsync: {0}", _infrastructureService.Url);
                    _infrastructureService.GetConfigurationAsync();
                    // The result of the wait is ignored, so a timeout is only visible as the
                    // unchanged faulted response.
                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception ex)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(ex);
                    App.Logger.Error("Error: {@value1}", ex);
                }
                finally
                {
                    // The client is reused across calls, so the handler must be removed or it
                    // would fire on later completions.
                    _infrastructureService.GetConfigurationCompleted -= onCompleted;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Gets the server time asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public Task<SkidataFormsInfrastructureService.GetServerTimeResponse> GetServerTimeAsync(SkidataFormsInfrastructureService.GetServerTimeRequest request)
        {
            return Task.Run(() =>
            {
                var response = new SkidataFormsInfrastructureService.GetServerTimeResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);
                GetServerTimeCompletedEventHandler onCompleted = (s, e) =>
                {
                    if (e.Error == null)
                    {
                        // The server time is passed through as returned, without mapping.
                        response = new SkidataFormsInfrastructureService.GetServerTimeResponse(e.Result);

                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new SkidataFormsInfrastructureService.GetServerTimeResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                };
                try
                {
                    UpdateHeader();
                    _infrastructureService.GetServerTimeCompleted += onCompleted;
                    App.Logger.Info("Calling GetServerTimeAsync: {0}", _infrastructureService.Url);
                    _infrastructureService.GetServerTimeAsync();
                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception ex)
                {
                    // An exception thrown while preparing or starting the call only sets the
                    // message; IsFaulted is already true.
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(ex);
                    App.Logger.Error("Error: {@value1}", ex);
                }
                finally
                {
                    _infrastructureService.GetServerTimeCompleted -= onCompleted;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        /// <summary>
        /// Gets the service version asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public Task<SkidataFormsInfrastructureService.GetVersionResponse> GetVersionAsync(SkidataFormsInfrastructureService.GetVersionRequest request)
        {
            return Task.Run(() =>
            {
                var response = new SkidataFormsInfrastructureService.GetVersionResponse() { IsFaulted = true, ExceptionMessage = "" };
                using var signal = new ManualResetEvent(false);
                GetVersionCompletedEventHandler onCompleted = (s, e) =>
                {
                    if (e.Error == null)
                    {
                        // The version text is passed through without mapping.
                        response = new SkidataFormsInfrastructureService.GetVersionResponse(e.Result);
                    }
                    else
                    {
                        App.Logger.Error("Error", e.Error);
                        response = new SkidataFormsInfrastructureService.GetVersionResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                };
                try
                {
                    UpdateHeader();
                    _infrastructureService.GetVersionCompleted += onCompleted;
                    App.Logger.Info("Calling GetVersionAsync: {0}", _infrastructureService.Url);
                    _infrastructureService.GetVersionAsync();
                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception ex)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(ex);
                    App.Logger.Error("Error: {@value1}", ex);
                }
                finally
                {
                    _infrastructureService.GetVersionCompleted -= onCompleted;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }


        /// <summary>
        /// Sets the endpoint from the current server address and attaches the session id of the
        /// stored login. Unlike the authentication service, this header is sent with every
        /// infrastructure call, so all of them need an active session.
        /// </summary>
        private void UpdateHeader()
        {
            _infrastructureService.Url = $"https://{AppConstants.CurrentServerIP}/ExternalDeviceWS/V3/InfrastructureService.asmx";
            _infrastructureService.AuthenticationHeaderValue = new AuthenticationHeader
            {
                SessionId = Common.Current.LoginResponse.SessionId,
            };
        }
    }
}
