namespace MobileGate.Services
{
    /// <summary>
    /// Platform hook that measures how wide a string renders.
    /// </summary>
    public interface ICalculateTextWidth
    {
        // Method to calculate the width of text
        double CalculateWidth(string text);
    }
}
