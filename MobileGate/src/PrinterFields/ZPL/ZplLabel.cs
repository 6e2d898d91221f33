/*
 * Renders one text label as a ZPL field string made of a field origin, a scalable font sized from
 * the label's size enum, and the field data with underscores escaped. Right and Center alignment
 * switch to a field block 550 dots wide that starts at X 0. PosXAsix therefore applies only to the
 * other alignments.
 */
using MobileGate.Constants;
using SkidataFormsSalesService;

namespace MobileGate.PrinterFields.ZPL
{
    using AlignmentEnum = SkidataFormsSalesService.AlignmentEnum;
    using FontSizeEnum = SkidataFormsSalesService.FontSizeEnum;

    public class ZplLabel : PrintBaseLabel
    {
        public override string ToString()
        {
            if (Alignment == AlignmentEnum.Right)
                return GetZpl_Alignment_RightOrCenter("R");
            else if (Alignment == AlignmentEnum.Center)
                return GetZpl_Alignment_RightOrCenter("C");
            string posField = string.Format("^FO{0},{1}", PosXAsix, PosYAsix);
            string font = GetZPLFont();
            // ^FH makes underscore the hex escape character, which is why literal underscores are
            // written as _5F. The trailing \r\n ends the field.
            string fielData = string.Format("^FH^FD{0}^FS\r\n", ReplaceUnderscoreWithHexVal());
            return posField + font + fielData;
        }

        private string GetZpl_Alignment_RightOrCenter(string alignment)
        {
            string posField = string.Format("^FO{0},{1}", 0, PosYAsix);
            string font = GetZPLFont();
            string fielData = string.Format("^FB550,1,0,{0},0^FH^FD{1}^FS\r\n", alignment, ReplaceUnderscoreWithHexVal());
            return posField + font + fielData;
        }

        private string GetZPLFont()
        {

            // Height and width both take the point size, so Normal gives ^A@N,27,27 followed by
            // the font constant.
            return $"^A@N,{GetFontSizeInPoints(FontSizeEnum)},{GetFontSizeInPoints(FontSizeEnum)},{ZPLConstants.Font}";
        }

        private string ReplaceUnderscoreWithHexVal()
        {
            // Text itself stays as it is, so every ToString encodes the underscores once.
            return Text.Replace("_", @"_5F");
        }

        /// <summary>
        /// Scales each base size by 1.5 and truncates: XLarge is 72, Large 33, Normal 27 and Small
        /// 18. Any other value gives 0.
        /// </summary>
        public static int GetFontSizeInPoints(FontSizeEnum fontSizeEnum)
        {
            int lFontSize = 0;
            switch (fontSizeEnum)
            {
                case (FontSizeEnum.XLarge):
                    lFontSize = (int)(48 * 1.5);
                    break;
                case (FontSizeEnum.Large):
                    lFontSize = (int)(22 * 1.5);
                    break;
                case (FontSizeEnum.Normal):
                    lFontSize = (int)(18 * 1.5);
                    break;
                case (FontSizeEnum.Small):
                    lFontSize = (int)(12 * 1.5);
                    break;
            }
            return lFontSize;
        }
    }
}
