// Stand-in for the back office's infrastructure service (/ExternalDeviceWS/V3/InfrastructureService.asmx).
using System;
using System.Linq;
using System.Threading.Tasks;
using SkidataFormsInfrastructureService;

namespace Stubs.Servers
{
    /// <summary>
    /// The culture and states of the car park and the server time, for the header's session.
    /// </summary>
    public class InfrastructureService : InfrastructureServiceBinding
    {
        private readonly BackOffice _backOffice;

        public InfrastructureService(BackOffice backOffice)
        {
            _backOffice = backOffice;
        }

        public Task<GetConfigurationResponse> GetConfigurationAsync(GetConfigurationRequest request)
        {
            CheckSession(request.AuthenticationHeader);
            return Task.FromResult(new GetConfigurationResponse(new ConfigurationInfo
            {
                CultureDescriptor = _backOffice.Data.Culture,
                StateInfos = _backOffice.Data.States.Select(name => new StateInfo { Name = name }).ToArray()
            }));
        }

        public Task<GetServerTimeResponse> GetServerTimeAsync(GetServerTimeRequest request)
        {
            CheckSession(request.AuthenticationHeader);
            return Task.FromResult(new GetServerTimeResponse(DateTime.Now));
        }

        /// <summary>
        /// Unlike the back office's service, which answers GetVersion with a version, this stub
        /// throws NotSupportedException on every call, whatever the request holds.
        /// </summary>
        public Task<GetVersionResponse> GetVersionAsync(GetVersionRequest request) => throw new NotSupportedException("No job of the app calls GetVersion");

        private void CheckSession(AuthenticationHeader header)
        {
            lock (_backOffice)
            {
                _backOffice.GetSession(header?.SessionId);
            }
        }
    }
}
