/*
 * Describes one text field to print: font, text, size, alignment and position. ZplLabel renders it
 * as ZPL.
 */
using SkidataFormsSalesService;

namespace MobileGate.PrinterFields
{
    public class PrintBaseLabel
    {
        public string FontName { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Always -1, because the setter is private. Rendering uses FontSizeEnum instead.
        /// </summary>
        public int FontSize { get; private set; } = -1;
        public SkidataFormsSalesService.FontSizeEnum FontSizeEnum { get; set; } = SkidataFormsSalesService.FontSizeEnum.Normal;
        public SkidataFormsSalesService.AlignmentEnum Alignment { get; set; }
        public int PosXAsix { get; set; }
        public int PosYAsix { get; set; }
    }
}
