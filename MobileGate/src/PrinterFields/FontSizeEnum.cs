/*
 * Four printed font sizes in ascending order, Small 0 through XLarge 3.
 */
namespace MobileGate.PrinterFields
{
    public enum FontSizeEnum
    {
        Small,
        Normal,
        Large,
        XLarge
    }
}
