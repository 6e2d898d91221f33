// Stand-in for the back office's version service (/versionservice/versionservice.asmx).
using System.ServiceModel;
using System.Threading.Tasks;
using SkidataFormsVersionService;

namespace Stubs.Servers
{
    /// <summary>
    /// The version service's contract; the app's contracts declare only its messages.
    /// </summary>
    [ServiceContract(Namespace = "http://handheld.xss.parkingvendor.example/VersionServiceMessages")]
    public interface IVersionService
    {
        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://handheld.xss.parkingvendor.example/GetEDWSVersions", ReplyAction = "*")]
        Task<GetEDWSVersionsResponse> GetEDWSVersionsAsync(GetEDWSVersionsRequest request);
    }

    /// <summary>
    /// The version of the external device web services and of each service they hold. Needs no
    /// session.
    /// </summary>
    public class VersionService : IVersionService
    {
        private readonly BackOffice _backOffice;

        public VersionService(BackOffice backOffice)
        {
            _backOffice = backOffice;
        }

        public Task<GetEDWSVersionsResponse> GetEDWSVersionsAsync(GetEDWSVersionsRequest request)
        {
            var version = _backOffice.Data.Version;
            return Task.FromResult(new GetEDWSVersionsResponse(new[]
            {
                new EDWSVersionInfo
                {
                    Name = "ExternalDeviceWS",
                    Version = version,
                    WebserviceInfos = new[]
                    {
                        new EDWSWebserviceInfo { Name = "AuthenticationService", Version = version },
                        new EDWSWebserviceInfo { Name = "SalesService", Version = version },
                        new EDWSWebserviceInfo { Name = "InfrastructureService", Version = version }
                    }
                }
            }));
        }
    }
}
