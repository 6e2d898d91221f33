/*
 * Holds the error message text for an invalid session.
 */
namespace MobileGate.Constants
{
    public class ServerErrorConstant
    {
        public const string SessionInvalid = "Session invalid.";
    }
}
