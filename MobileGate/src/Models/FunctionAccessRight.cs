/*
 * Keeps process-wide flags for which functions the signed-in user may use, set from a list of
 * access rights and cleared by ResetRights. The flags are static, so every reader shares one set.
 * SetRights only ever turns flags on, so calling ResetRights first is what drops rights left over
 * from an earlier list.
 */
using SkidataFormsAuthenticationService;
using System.Collections.Generic;

namespace MobileGate.Models
{
    public class FunctionAccessRight
    {
        public static bool Entry { get; private set; }

        public static bool Payment { get; private set; }

        public static bool Transfer { get; private set; }

        public static bool ElectronicValidation { get; private set; }

        public static bool Configuration { get; private set; }

        public static bool Cancelation { get; private set; }

        public static bool Respite { get; private set; }

        public static bool LicenseplateRequired { get; private set; }

        public static bool CreditCard { get; private set; }

        /// <summary>
        /// Each right turns on at most one flag: its Id is tested by substring in this order and
        /// the first match wins, so an Id containing both "Payment" and "Transfer" sets only
        /// Payment, because Transfer is tested last. Ids matching no name are ignored, and an empty
        /// list changes nothing.
        /// </summary>
        public static void SetRights(List<AccessRight> accessRights)
        {
            foreach (AccessRight right in accessRights)
            {
                if (right.Id.Contains("Entry"))
                {
                    Entry = true;
                }
                else if (right.Id.Contains("Payment"))
                {
                    Payment = true;
                }
                else if (right.Id.Contains("ElectronicValidation"))
                {
                    ElectronicValidation = true;
                }
                else if (right.Id.Contains("Configuration"))
                {
                    Configuration = true;
                }
                else if (right.Id.Contains("Cancelation"))
                {
                    Cancelation = true;
                }
                else if (right.Id.Contains("Respite"))
                {
                    Respite = true;
                }
                else if (right.Id.Contains("LicenseplateRequired"))
                {
                    LicenseplateRequired = true;
                }
                else if (right.Id.Contains("CreditCard"))
                {
                    CreditCard = true;
                }
                else if (right.Id.Contains("Transfer"))
                {
                    Transfer = true;
                }
            }
        }

        /// <summary>
        /// Sets all nine flags back to false.
        /// </summary>
        public static void ResetRights()
        {
            Entry = false;
            Payment = false;
            ElectronicValidation = false;
            Configuration = false;
            Cancelation = false;
            Respite = false;
            LicenseplateRequired = false;
            CreditCard = false;
            Transfer = false;
        }
    }
}
