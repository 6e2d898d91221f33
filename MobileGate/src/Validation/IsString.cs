namespace MobileGate.Validation
{
    /// <summary>
    /// Passes when the text is not empty or blank.
    /// </summary>
    public class IsString : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }

        public bool Check(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }
    }
}
