namespace MobileGate.Validation
{
    /// <summary>
    /// Passes for a complete IPv4 address: four numbers from 0 to 255 separated by dots, e.g.
    /// "127.0.0.1". Surrounding blanks are ignored, as the address is trimmed before use.
    /// </summary>
    public class IsIpAddress : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }

        public bool Check(string value)
        {
            if (value == null)
            {
                return false;
            }

            string[] parts = value.Trim().Split('.');
            if (parts.Length != 4)
            {
                return false;
            }

            foreach (string part in parts)
            {
                if (!IsAddressNumber(part))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// One to three digits with a value of at most 255.
        /// </summary>
        internal static bool IsAddressNumber(string part)
        {
            if (part.Length == 0 || part.Length > 3)
            {
                return false;
            }

            foreach (char c in part)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return int.Parse(part) <= 255;
        }
    }
}
