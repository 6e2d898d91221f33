using SkidataFormsAuthenticationService;
using System.Threading.Tasks;

namespace MobileGate.Services
{
    public interface IAuthenticationService : AuthenticationServiceBinding
    {
        /// <summary>
        /// Re-declared so callers may leave out the request; the implementation ignores it.
        /// </summary>
        new Task<GetLoginInfoResponse> GetLoginInfoAsync(GetLoginInfoRequest request = null);

        /// <summary>
        /// Re-declared so callers may leave out the request; the session comes from the last login.
        /// </summary>
        new Task<LogoutResponse> LogoutAsync(LogoutRequest request = null);
    }
}
