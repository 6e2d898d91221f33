/*
 * Fetches EDWS version information from the server's SOAP version service and exposes it as a
 * Task. A thread-pool thread subscribes a completion handler, starts the event-based proxy call
 * and blocks on a ManualResetEvent until the handler signals or the timeout expires. The handler
 * either maps the proxy's result types onto the app's shared types or turns the error into a
 * message. The handler is removed in a finally block whatever the outcome.
 */
using AutoMapper;
using MobileGate.Constants;
using MobileGate.Droid.Helper;
using MobileGate.Droid.TorvozoVersionService;
using MobileGate.Services;
using Newtonsoft.Json;
using SkidataFormsVersionService;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MobileGate.Droid.Services
{
    public class VersionService : IVersionService
    {
        #region Private Members

        private readonly MobileGate.Droid.TorvozoVersionService.VersionService _versionService;

        #endregion

        #region Constructor

        public VersionService()
        {
            _versionService = new MobileGate.Droid.TorvozoVersionService.VersionService();
        }

        #endregion

        #region IVersionService Methods
        public Task<GetEDWSVersionsResponse> GetEDWSVersionsAsync(GetEDWSVersionsRequest request)
        {
            return Task.Run(() =>
            {
                // The response starts faulted with an empty message. If nothing replaces it before
                // the return, the handler never ran in time, and the finally block logs that case.
                var response = new GetEDWSVersionsResponse() { IsFaulted = true, ExceptionMessage = "" };

                // Each call has its own wait handle and user state, so overlapping calls on the
                // shared proxy each take only their own completion.
                using var signal = new ManualResetEvent(false);
                var userState = new object();
                GetEDWSVersionsCompletedEventHandler handler = (s, e) =>
                {
                    // A completion from another call carries a different user state, so it is
                    // ignored here and this call's signal stays unset.
                    if (e.UserState != userState)
                    {
                        return;
                    }
                    if (e.Error == null)
                    {
                        // AutoMapper converts the proxy's EDWSVersionInfo array into the shared
                        // EDWSVersionInfo array, which needs a mapping registered for these two
                        // types.
                        var mappedResult = Mapper.Map<TorvozoVersionService.EDWSVersionInfo[], SkidataFormsVersionService.EDWSVersionInfo[]>(e.Result);
                        response = new GetEDWSVersionsResponse(mappedResult);
                    }
                    else
                    {
                        App.Logger.Error("Error: {@value1}", e.Error);
                        response = new GetEDWSVersionsResponse() { IsFaulted = true, ExceptionMessage = ServiceErrorMessage.GetMessage(e.Error) };
                    }
                    signal.Set();
                };

                try
                {
                    // The URL is rebuilt on every call from the current server address, so a
                    // changed address takes effect on the next request. Because the proxy is
                    // shared, the URL is also shared between calls.
                    _versionService.Url = "https://" + AppConstants.CurrentServerIP + "/versionservice/versionservice.asmx";
                    _versionService.GetEDWSVersionsCompleted += handler;
                    App.Logger.Info("Calling GetEDWSVersionsAsync: {0}", _versionService.Url);
                    _versionService.GetEDWSVersionsAsync(userState);

                    // The result of WaitOne is ignored; after a timeout, response simply keeps its
                    // initial faulted, empty-message state.
                    signal.WaitOne(AppConstants.ServiceRequestTimeout);
                }
                catch (Exception ex)
                {
                    response.ExceptionMessage = ServiceErrorMessage.GetMessage(ex);
                    App.Logger.Error("Error: {@value1}", ex);
                }
                finally
                {
                    // A faulted response with an empty message means neither the handler nor the
                    // catch block filled it in, which here means the wait ran out.
                    if (response.IsFaulted && String.IsNullOrEmpty(response.ExceptionMessage))
                    {
                        App.Logger.Error("Wrong IP Address and AppConstants.ServiceRequestTimeout is called from ManualResetEvent");
                    }
                    // Removing the handler in finally stops handlers from finished calls from
                    // piling up on the shared proxy.
                    _versionService.GetEDWSVersionsCompleted -= handler;
                }
                App.Logger.Info("Result: {0}", JsonConvert.SerializeObject(response));
                return response;
            });
        }

        #endregion

    }
}
