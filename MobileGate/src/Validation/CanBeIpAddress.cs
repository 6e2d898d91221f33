namespace MobileGate.Validation
{
    /// <summary>
    /// Passes while the text can still become an IPv4 address by typing on, e.g. "", "127.0."
    /// or "127.0.0.1"; fails for "127..0.1", "300.1" or "1.2.3.4.5".
    /// </summary>
    public class CanBeIpAddress : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }

        public bool Check(string value)
        {
            if (value == null)
            {
                return true;
            }

            string[] parts = value.Trim().Split('.');
            if (parts.Length > 4)
            {
                return false;
            }

            for (int i = 0; i < parts.Length; i++)
            {
                // Only the part being typed may still be empty.
                bool isLast = i == parts.Length - 1;
                if (!(isLast && parts[i].Length == 0) && !IsIpAddress.IsAddressNumber(parts[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
