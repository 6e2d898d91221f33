namespace MobileGate.SkidataPartialClasses
{
    /// <summary>
    /// A shared shape for service results, so callers check failure the same way whatever the
    /// concrete response type.
    /// </summary>
    public interface IServiceMessage
    {
        // Used for establishing if the call to the datacabinet service was successful
        // if unsuccessful, there will be a message in the exception message
        string ExceptionMessage { get; set; }

        // Used for establishing if the call to the datacabinet service was successful
        bool IsFaulted { get; set; }
    }
}
