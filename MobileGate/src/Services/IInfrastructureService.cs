/*
 * Exposes the infrastructure service binding contract unchanged under an application interface
 * name, adding no members.
 */
using SkidataFormsInfrastructureService;

namespace MobileGate.Services
{
    public interface IInfrastructureService : InfrastructureServiceBinding
    {
    }
}
