/*
 * Turns a label into printer text by calling the label's own ToString.
 */
using MobileGate.PrinterFields.ZPL;

namespace MobileGate.PrinterFields
{
    public class FieldGenFactory
    {
        public static string GetText(PrintBaseLabel label)
        {
            return label.ToString();
        }
    }
}
