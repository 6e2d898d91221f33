/*
 * Exposes the sales service port binding contract unchanged, adding no members of its own.
 */
using SkidataFormsSalesService;

namespace MobileGate.Services
{
    public interface ISalesService : SalesServicePortBinding
    {
    }
}
