/*
 * Hands out a logger; the compiler fills callerFilePath with the calling source file's path.
 */
using System.Runtime.CompilerServices;

namespace MobileGate.Services.Logging
{
    public interface ILogManager
    {
        ILogger GetLog([CallerFilePath] string callerFilePath = "");
    }
}
