/*
 * Declares a single call that fetches service versions; the request defaults to null, so callers
 * may omit it.
 */
using SkidataFormsVersionService;
using System.Threading.Tasks;

namespace MobileGate.Services
{
    public interface IVersionService
    {
        Task<GetEDWSVersionsResponse> GetEDWSVersionsAsync(GetEDWSVersionsRequest request = null);
    }
}
