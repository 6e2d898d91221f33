/*
 * Alignment options for printed text; in declaration order Left is 0, Center 1, Right 2.
 */
namespace MobileGate.PrinterFields
{
    public enum AlignmentEnum
    {
        Left,
        Center,
        Right
    }
}
