/*
 * Encodes a string as a CodaBar symbol and draws it. The Value setter wraps the text in the
 * configured start and stop characters and can add a check character from SetCheckChar. It then
 * expands each character into seven bar or space elements plus one inter-character gap, stored in
 * barCodePattern. CalcBarWidth works out a module width from a requested overall width, and
 * CalcBarCodeSize and GetScaleSize turn the pattern into a physical size. Draw renders the bars
 * and optional text using the same width formula. Every step depends on barCodePattern and
 * patternSize from the setter, and Draw reads the charHeight field that CalcBarCodeSize sets.
 */
using System;
using System.Drawing.Drawing2D;

namespace JalvoRia.VBBarCode4
{
    #region CodaBar

    internal class CodaBar : BarCodeBase
    {
        public CodaBar(BarCodeProperties barCodeProp)
            : base(barCodeProp)
        {
        }

        #region Property
        /// <summary>
        /// Reading returns the full encoded string, including the start, check and stop characters,
        /// not the text that was assigned.
        /// </summary>
        public string Value
        {
            get
            {
                return barCodeString;
            }
            set
            {
                // Cleared first, so a later assignment with only known characters drops an earlier
                // error. An unknown character or an exception below sets it again.
                errorNo = VBBarCode4.ErrorNo.NoError;
                try
                {
                    // Total symbol length is the text plus start and stop, plus one for a check
                    // character. For "123" with a check character that is 6, laid out as start, 1,
                    // 2, 3, check, stop. A null value throws here and lands in the catch.
                    length = value.Length;
                    length += 2;
                    if (barCodeProp.CheckCharMode == true)
                    {
                        length++;
                    }

                    int i;

                    char[] chArr = new char[length];
                    chArr[0] = barCodeProp.StartChar;
                    value.CopyTo(0, chArr, 1, value.Length);
                    if (barCodeProp.CheckCharMode == true)
                    {
                        // The check character is computed from the assigned text only; Modulus16
                        // adds the start and stop values itself.
                        chArr[length - 2] = SetCheckChar(value);
                    }
                    chArr[length - 1] = barCodeProp.StopChar;

                    barCodeString = new string(chArr, 0, length);

                    char ch;
                    // Validation pass: each character is looked up linearly until it matches or
                    // reaches the '\0' sentinel entry. Reaching the sentinel flags an error, but
                    // the loop keeps going and the pattern below is still built.
                    foreach (char ch2 in barCodeString)
                    {
                        ch = ch2;
                        i = 0;
                        {
                            while ((charValue[i].ch != 0) && (charValue[i].ch != ch))
                            {
                                i++;
                            }
                        }

                        if (charValue[i].ch == 0)
                        {
                            errorNo = VBBarCode4.ErrorNo.Value;
                        }
                    }
                    int k = 0;
                    int m = 0;
                    // Each character yields eight entries (seven elements and a gap), so the array
                    // holds length*8. patternSize is one less, so every loop bounded by i <
                    // patternSize leaves out the trailing gap after the stop character. For 5
                    // characters that is 40 entries and a patternSize of 39.
                    patternSize = (length * 8) - 1;
                    barCodePattern = new byte[patternSize + 1];
                    foreach (char ch3 in barCodeString)
                    {
                        ch = ch3;
                        i = 0;
                        {
                            while ((charValue[i].ch != 0) && (charValue[i].ch != ch))
                            {
                                i++;
                            }
                        }
                        // The matched entry's val indexes barCode. An unknown character resolves
                        // to the sentinel's 0x14, whose row has no set bits, so it becomes seven
                        // narrow elements.
                        i = charValue[i].val;
                        byte e = 0x01;
                        m = 0;
                        // Bit m of dat decides element m. Even positions are bars and odd
                        // positions are spaces, so each character starts and ends with a bar. A
                        // set bit makes the element wide.
                        while (m < 7)
                        {
                            if ((m % 2) == 0)
                            {
                                if ((barCode[i].dat & e) != 0)
                                {
                                    barCodePattern[k++] = (byte)VBBarCode4.ElementType.WideBar;
                                }
                                else
                                {
                                    barCodePattern[k++] = (byte)VBBarCode4.ElementType.Bar;
                                }
                            }
                            else
                            {
                                if ((barCode[i].dat & e) != 0)
                                {
                                    barCodePattern[k++] = (byte)VBBarCode4.ElementType.WideSpace;
                                }
                                else
                                {
                                    barCodePattern[k++] = (byte)VBBarCode4.ElementType.Space;
                                }
                            }
                            m++;
                            e <<= 1;
                        }
                        // Gap separates characters; its width comes from CharGap when the symbol
                        // is measured and drawn.
                        barCodePattern[k++] = (byte)VBBarCode4.ElementType.Gap;
                    }
                }
                catch
                {
                    // Any exception, including one from a null value, is reported only through the
                    // error number.
                    errorNo = VBBarCode4.ErrorNo.Value;
                }
                // Runs whether or not an error was flagged, so InternalValue mirrors whatever
                // string the setter ended with.
                barCodeProp.InternalValue = barCodeString;
            }
        }
        #endregion

        /// <summary>
        /// Chooses the check algorithm from CheckPattern; any pattern without its own case falls to
        /// Modulus16. The result is also kept in the checkChar field.
        /// </summary>
        private char SetCheckChar(string sourceString)
        {
            switch (barCodeProp.CheckPattern)
            {
                case CheckPattern.Modulus10Weight2:
                    checkChar = Tools.Modulus10Weight2(sourceString);
                    break;

                case CheckPattern.Modulus10Weight3:
                    checkChar = Tools.Modulus10Weight3(sourceString);
                    break;

                case CheckPattern.Modulus11:
                    checkChar = Tools.Modulus11(sourceString);
                    break;

                case CheckPattern.Modulus11Weight:
                    checkChar = Modulus11Weight(sourceString);
                    break;

                case CheckPattern.SevenCheckDR:
                    checkChar = Tools.SevenCheckDR(sourceString);
                    break;

                case CheckPattern.Runes:
                    checkChar = Tools.Runes(sourceString);
                    break;

                default:
                    checkChar = Modulus16(sourceString);
                    break;
            }

            return checkChar;
        }

        /// <summary>
        /// JAN用モジュラス11
        /// </summary>
        private char Modulus11Weight(string sourceString)
        {
            // Weights are consumed from the end: the rightmost digit takes Weight[11], the next
            // takes Weight[10], and so on.
            int[] Weight ={
                0x06, 0x03, 0x05, 0x09, 0x0A, 0x07, 0x08, 0x04, 0x05, 0x03, 0x06, 0x02,
            };

            int[] NoWeight ={
                0x05, 0x08, 0x06, 0x02, 0x0A, 0x04, 0x03, 0x07, 0x06, 0x08, 0x05, 0x09,
            };
            int size = sourceString.Length;
            // The length test counts every character, so once non-digits are dropped at most
            // twelve digits remain and the weight index never goes below zero.
            if (size > 12)
            {
                return Modulus16(sourceString);
            }

            char c;
            int i;
            int sum = 0;

            char[] srcStr = new char[size + 1];
            int j = 0;
            // Only ASCII digits are kept; every other character is skipped before weighting.
            foreach (char sc in sourceString)
            {
                if ((sc >= '0') && (sc <= '9'))
                {
                    srcStr[j++] = sc;
                }
            }
            srcStr[j] = '\0';

            // Text without any digits gives '0'.
            if (srcStr[0] == 0)
            {
                return (char)'0';
            }
            size = j;
            i = 0;
            while (size > 0)
            {
                // Example for digits "12": 2*Weight[11] = 4, plus 1*Weight[10] = 6, gives a sum of
                // 10 and a remainder of 10. The result is 11 - 10 = 1, so '1'.
                sum += (srcStr[size - 1] - 0x30) * Weight[11 - i];
                size--;
                i++;
            }
            sum %= 11;

            switch (sum)
            {
                case 0x00:
                    c = (char)'0';
                    break;
                // Remainder 1 triggers a second pass over the same digits with the NoWeight table,
                // and that pass's remainder decides the character.
                case 0x01:
                    sum = 0;
                    size = j;
                    i = 0;
                    while (size > 0)
                    {
                        sum += (srcStr[size - 1] - 0x30) * NoWeight[11 - i];
                        size--;
                        i++;
                    }
                    sum %= 11;
                    if (sum == 0)
                    {
                        c = (char)'0';
                    }
                    else
                    {
                        c = (char)(11 - sum + 0x30);
                    }
                    break;
                default:
                    // Remainders 2 to 10 map to '9' down to '1'.
                    c = (char)(11 - sum + 0x30);
                    break;
            }
            return c;
        }

        /// <summary>
        /// CodaBarのチェックデジット
        /// </summary>
        private char Modulus16(string sourceString)
        {
            int i, sum;
            int size = sourceString.Length;
            sum = 0;
            // Each character of the text contributes its table value: 0 to 15 for digits and
            // symbols, 16 to 19 for letters. A character not in the table adds the sentinel's 20.
            for (i = 0; i < size; i++)
            {
                if (i != size)
                {
                    int j = 0;
                    while ((charValue[j].ch != 0) && (charValue[j].ch != sourceString[i]))
                    {
                        j++;
                    }

                    sum += charValue[j].val;
                }
            }
            {
                // The configured start and stop characters are counted too, even though they are
                // not in sourceString.
                int j = 0;
                while ((charValue[j].ch != 0) && (charValue[j].ch != barCodeProp.StartChar))
                {
                    j++;
                }

                sum += charValue[j].val;

                j = 0;
                while ((charValue[j].ch != 0) && (charValue[j].ch != barCodeProp.StopChar))
                {
                    j++;
                }

                sum += charValue[j].val;
            }
            // The check value brings the total to a multiple of 16. Example: text "12" with start
            // 'A' (16) and stop 'B' (17) sums to 36; 36 % 16 = 4, and 16 - 4 = 12, which maps back
            // to ':'.
            sum %= 16;
            if (sum != 0)
            {
                sum = 16 - sum;
            }

            {
                int j = 0;
                // The reverse lookup returns the first entry with that value, so 11 yields '$'
                // rather than '\\'. Every value from 0 to 15 has an entry before the sentinel.
                while ((charValue[j].ch != 0) && (charValue[j].val != sum))
                {
                    j++;
                }

                return charValue[j].ch;
            }
        }

        /// <summary>
        /// Works backwards from the requested overall width InternalBarWidth, treated as
        /// millimetres like the result, to the narrow module width. The result is stored in
        /// barCodeProp.Element in the user's unit.
        /// </summary>
        protected internal override void CalcBarWidth()
        {
            double dpiX = barCodeProp.DpiX;
            // With a 90 or 270 degree rotation the bars run along the Y axis, so the Y resolution
            // is used.
            if ((barCodeProp.Rotate == Rotate.Rotate90) || (barCodeProp.Rotate == Rotate.Rotate270))
            {
                dpiX = barCodeProp.DpiY;
            }

            double sWidth = barCodeProp.InternalBarWidth;
            double element = 0;

            int wideSpace = 0, sGap = 0;

            int i;
            // Counts wide elements and gaps, leaving out the trailing gap that patternSize
            // excludes. GetScaleSize, CalcBarCodeSize and Draw repeat the same count.
            for (i = 0; i < patternSize; i++)
            {
                if ((barCodePattern[i] == (byte)VBBarCode4.ElementType.WideSpace) || (barCodePattern[i] == (byte)VBBarCode4.ElementType.WideBar))
                {
                    wideSpace++;
                }
                if (barCodePattern[i] == (byte)VBBarCode4.ElementType.Gap)
                {
                    sGap++;
                }
            }

            // Width in narrow modules: each non-gap entry counts one, and each wide element counts
            // BarRatio. A zero CharGap makes each gap one module; otherwise the fixed gap widths
            // are taken off the available width instead.
            double totalSize = patternSize - sGap + (wideSpace * (barCodeProp.BarRatio - 1));
            if (barCodeProp.CharGap == 0)
            {
                totalSize += sGap;
            }
            else
            {
                sWidth -= barCodeProp.InternalCharGap * sGap;
            }
            // With no quiet zone set, the margins follow CalcBarCodeSize's rule of max(2.54 mm, 10
            // modules) per side. A trial module from the width minus 5.08 picks the rule: below
            // 0.254 the fixed 5.08 is subtracted, otherwise 20 modules join the divisor. Example:
            // 30 mm and 40 modules give a trial of 0.623, so the module is 30/60 = 0.5 with 5 mm
            // margins.
            if (barCodeProp.Quiet == 0)
            {
                element = (((sWidth - 5.08) / totalSize));
                if (element < 0.254)
                {
                    sWidth -= 5.08;
                }
                if (element >= 0.254)
                {
                    totalSize += 20;
                }
            }
            else
            {
                sWidth -= barCodeProp.InternalQuiet * 2;
            }

            element = (sWidth / totalSize);

            // A non-positive result, from a requested width too small for the margins and gaps,
            // falls back to 0.191 mm.
            if (element <= 0)
            {
                element = 191.0 / 1000;
            }
            else
            {
                // The module is never thinner than one pixel, measured at the target DPI for pixel
                // output and at 96 DPI otherwise.
                if (barCodeProp.Unit == Unit.Pixel)
                {
                    if (ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, element, dpiX) < 1)
                    {
                        element = ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, 1, dpiX);
                    }
                }
                else
                {
                    if (ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, element, 96) < 1)
                    {
                        element = ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, 1, 96);
                    }
                }
            }
            barCodeProp.Element = ConvertUnits.ConvertUnit(Unit.Millimeter, barCodeProp.Unit, element, dpiX);
        }

        /// <summary>
        /// Reports the width the symbol has once module, gap and quiet zone are truncated to whole
        /// pixels at the current DPI, converted back to millimetres. The height comes from the
        /// barCodeSize stored by CalcBarCodeSize or Draw.
        /// </summary>
        protected internal override BarCodeSizeD GetScaleSize()
        {
            double dpiX = barCodeProp.DpiX; // 横方向DPI
            _ = barCodeProp.DpiY; // 縦方向DPI

            if ((barCodeProp.Rotate == Rotate.Rotate90) || (barCodeProp.Rotate == Rotate.Rotate270))
            {
                dpiX = barCodeProp.DpiY;
                _ = barCodeProp.DpiX;
            }
            int element = (int)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.InternalElement, dpiX);
            int charGap;
            if (barCodeProp.InternalCharGap == 0)
            {
                charGap = element;
            }
            else
            {
                charGap = (int)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.InternalCharGap, dpiX);
            }
            int quiet;
            if (barCodeProp.InternalQuiet == 0)
            {
                // 2.54 mm expressed in pixels, or ten modules if that is wider, matching the
                // millimetre rule in CalcBarCodeSize.
                quiet = (int)Math.Max((2.54 * dpiX / 25.4), (element * 10));
            }
            else
            {
                quiet = (int)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.InternalQuiet, dpiX);
            }

            int wideSpace = 0, sGap = 0;
            int i;
            for (i = 0; i < patternSize; i++)
            {
                if ((barCodePattern[i] == (byte)VBBarCode4.ElementType.WideSpace) || (barCodePattern[i] == (byte)VBBarCode4.ElementType.WideBar))
                {
                    wideSpace++;
                }
                if (barCodePattern[i] == (byte)VBBarCode4.ElementType.Gap)
                {
                    sGap++;
                }
            }

            double width = ((patternSize - sGap + (wideSpace * (barCodeProp.BarRatio - 1))) * element + quiet * 2 + charGap * sGap) * 25.4 / dpiX;
            double height;
            // barCodeSize is stored with width and height already swapped for rotation, so the
            // unrotated height is read from Width. The pair is swapped back before returning.
            if ((barCodeProp.Rotate == Rotate.Rotate90) || (barCodeProp.Rotate == Rotate.Rotate270))
            {
                height = barCodeSize.Width;
            }
            else
            {
                height = barCodeSize.Height;
            }

            if ((barCodeProp.Rotate == Rotate.Rotate90) || (barCodeProp.Rotate == Rotate.Rotate270))
            {
                double x = width;
                width = height;
                height = x;
            }
            return new BarCodeSizeD(width, height);
        }

        /// <summary>
        /// Computes the symbol's outer size in millimetres, stores it in barCodeSize and
        /// barCodeProp.BarCodeSize, and sets charHeight for Draw. Returns false only when nothing
        /// is encoded and no size exists yet.
        /// </summary>
        protected internal override bool CalcBarCodeSize()
        {
            if ((patternSize == 0) && (barCodeSize.Width == 0))
            {
                // Placeholder size of 200 by 100 pixels at the configured DPI.
                barCodeSize = new BarCodeSizeD(ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, 200, barCodeProp.DpiX), ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, 100, barCodeProp.DpiY));
                return false;
            }

            // A requested overall width overrides Element, so CalcBarWidth has to run before
            // Element is read below.
            if (barCodeProp.BarWidth != 0)
            {
                CalcBarWidth();
            }

            int i, wideSpace = 0, sGap = 0;

            for (i = 0; i < patternSize; i++)
            {
                if ((barCodePattern[i] == (byte)VBBarCode4.ElementType.WideSpace) || (barCodePattern[i] == (byte)VBBarCode4.ElementType.WideBar))
                {
                    wideSpace++;
                }
                if (barCodePattern[i] == (byte)VBBarCode4.ElementType.Gap)
                {
                    sGap++;
                }
            }

            double dpiX = barCodeProp.DpiX; // 横方向DPI
            double dpiY = barCodeProp.DpiY; // 縦方向DPI

            if ((barCodeProp.Rotate == Rotate.Rotate90) || (barCodeProp.Rotate == Rotate.Rotate270))
            {
                dpiX = barCodeProp.DpiY;
                dpiY = barCodeProp.DpiX;
            }

            double element = ConvertUnits.InternalConvertUnit(barCodeProp.Unit, Unit.Pixel, barCodeProp.Element, dpiX);
            // In pixel units the module is taken from Element and converted to millimetres. Other
            // units, or a non-positive pixel value, use the internal millimetre value.
            if ((barCodeProp.Unit != Unit.Pixel) || (element <= 0))
            {
                element = barCodeProp.InternalElement;
            }
            else
            {
                element = ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, element, dpiX);  // Pixel→Millimeter
            }
            double charGap = ((barCodeProp.CharGap == 0) ? element : barCodeProp.InternalCharGap);
            double quiet = ((barCodeProp.Quiet == 0) ? Math.Max(2.54, (element * 10)) : barCodeProp.InternalQuiet);
            double charSize = barCodeProp.CharSize;
            // Text height is at least 0.352778 mm (one point), and zero selects eight modules.
            if ((charSize > 0) && (charSize < 0.352778))
            {
                charSize = 0.352778;
            }
            charHeight = (charSize > 0) ? charSize : element * 8;  // Millimeter

            // The font is rebuilt at the point size equal to charHeight, keeping its name and
            // style.
            barCodeProp.Font = new System.Drawing.Font(barCodeProp.Font.Name, (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Point, charHeight, dpiY), barCodeProp.Font.Style);
            double caHeight = ConvertUnits.InternalConvertUnit(Unit.Point, Unit.Millimeter, barCodeProp.Font.Size, dpiY);
            double fontRatio = ConvertUnits.ConvertFromFontSize(barCodeProp.Font);
            // Space reserved below the bars is the font size in millimetres scaled by the ratio
            // from ConvertFromFontSize.
            double messageHeight = caHeight * fontRatio;
            double width = ((patternSize - sGap + (wideSpace * (barCodeProp.BarRatio - 1))) * element) + (quiet * 2) + (charGap * sGap);
            // Without a set bar height, the height is 15% of the width but at least 5 mm; for
            // example, 40 mm wide gives 6 mm.
            double height = ((barCodeProp.BarHeight != 0) ? barCodeProp.InternalBarHeight : Math.Max(5, width * 0.15));
            if (barCodeProp.ShowMessage == true)
            {
                height += messageHeight;
            }
            double realWidth = width;
            double realHeight = height;
            // The stored size is the bounding box after rotation, so 90 and 270 degrees swap the
            // axes.
            if ((barCodeProp.Rotate == Rotate.Rotate90) || (barCodeProp.Rotate == Rotate.Rotate270))
            {
                double rw = realWidth;
                realWidth = realHeight;
                realHeight = rw;
            }
            barCodeSize = new BarCodeSizeD(realWidth, realHeight);
            barCodeProp.BarCodeSize = barCodeSize;
            return true;
        }

        /// <summary>
        /// Paints the background, bars and optional text onto g, and refreshes barCodeSize from the
        /// drawn dimensions. The original page unit and transform are put back before returning.
        /// </summary>
        internal override void Draw(System.Drawing.Graphics g, bool display)
        {
            Matrix savedTransform = g.Transform;
            base.Draw(g, display);
            int i, j;

            double height, dpiX = barCodeProp.DpiX, dpiY = barCodeProp.DpiY;
            Unit boundsUnit = Unit.Pixel;
            System.Drawing.GraphicsUnit originalPageUnit = g.PageUnit;
            g.PageUnit = System.Drawing.GraphicsUnit.Pixel;
            // Screen display or non-pixel units draw in millimetres with the device's own DPI.
            // Only pixel-unit output that is not for display draws in pixels at the configured
            // DPI.
            if (display || (barCodeProp.Unit != Unit.Pixel))
            {
                g.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                dpiX = g.DpiX;
                dpiY = g.DpiY;
                boundsUnit = Unit.Millimeter;
            }

            int wideSpace = 0, sGap = 0;
            for (i = 0; i < patternSize; i++)
            {
                if ((barCodePattern[i] == (byte)VBBarCode4.ElementType.WideSpace) || (barCodePattern[i] == (byte)VBBarCode4.ElementType.WideBar))
                {
                    wideSpace++;
                }
                if (barCodePattern[i] == (byte)VBBarCode4.ElementType.Gap)
                {
                    sGap++;
                }
            }

            // Text height in pixels, derived from the charHeight field set by CalcBarCodeSize.
            int charHeight = (int)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, this.charHeight, dpiY);

            double fontRatio = ConvertUnits.ConvertFromFontSize(barCodeProp.Font);
            double fSize = barCodeProp.Font.Size * fontRatio;
            double messageSize = ConvertUnits.ConvertGraphicsUnit(System.Drawing.GraphicsUnit.Point, boundsUnit, fSize, dpiY);
            // wordGap, five eighths of the text size, is used to centre each character in its
            // slot.
            double wordGap = messageSize / 8 * 5;
            if (barCodeProp.ShowMessage == false)
            {
                messageSize = 0;
            }
            double element = ConvertUnits.InternalConvertUnit(Unit.Millimeter, boundsUnit, barCodeProp.InternalElement, dpiX);
            // In pixel output, a module or gap that truncates to zero is widened to one pixel.
            if ((boundsUnit == Unit.Pixel) && ((int)element == 0))
            {
                element = 1;
            }
            double charGap = ((barCodeProp.CharGap == 0) ? element : ConvertUnits.InternalConvertUnit(Unit.Millimeter, boundsUnit, barCodeProp.InternalCharGap, dpiX));
            if ((boundsUnit == Unit.Pixel) && ((int)charGap == 0))
            {
                charGap = 1;
            }
            double quiet = ((barCodeProp.Quiet == 0) ? Math.Max(ConvertUnits.InternalConvertUnit(Unit.Millimeter, boundsUnit, 2.54, dpiX), element * 10) : ConvertUnits.InternalConvertUnit(Unit.Millimeter, boundsUnit, barCodeProp.InternalQuiet, dpiX));

            double width = ((patternSize - sGap + (wideSpace * (barCodeProp.BarRatio - 1))) * element) + (quiet * 2) + (charGap * sGap);
            if (barCodeProp.BarHeight != 0)
            {
                height = ConvertUnits.InternalConvertUnit(Unit.Millimeter, boundsUnit, barCodeProp.InternalBarHeight, dpiY);
            }
            else
            {
                height = Math.Max(ConvertUnits.InternalConvertUnit(Unit.Millimeter, boundsUnit, 5, dpiY), width * 0.15);
            }
            double realWidth = ConvertUnits.InternalConvertUnit(boundsUnit, Unit.Millimeter, width, dpiX);
            double realHeight = ConvertUnits.InternalConvertUnit(boundsUnit, Unit.Millimeter, height + messageSize, dpiY);
            // The background covers both the bars and the text area, converted to millimetres and
            // back into boundsUnit.
            g.FillRectangle(barCodeProp.BackColorBrush, 0, 0, (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, boundsUnit, realWidth, dpiX), (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, boundsUnit, realHeight, dpiY));

            double tRealWidth = realWidth, tRealHeight = realHeight;
            if ((barCodeProp.Rotate == Rotate.Rotate90) || (barCodeProp.Rotate == Rotate.Rotate270))
            {
                tRealWidth = realHeight;
                tRealHeight = realWidth;
            }
            barCodeSize = new BarCodeSizeD(tRealWidth, tRealHeight);
            barCodeProp.BarCodeSize = barCodeSize;

            double wideSp = 0;
            i = 0;
            j = 0;
            // Each entry is placed at i modules plus wideSp, the extra width that wide elements
            // and measured gaps have added beyond one module each. Narrow spaces draw nothing and
            // add nothing. Example with a 1-unit module and ratio 3: Bar at quiet, then WideSpace
            // adds 2, so the next Bar lands at quiet + 2 + 2.
            for (; i < patternSize; i++)
            {
                switch (barCodePattern[i])
                {
                    case (byte)VBBarCode4.ElementType.Bar:
                        FillRectangle(g, (i * element) + wideSp + quiet, j, element, height, boundsUnit, dpiX, dpiY);
                        break;

                    case (byte)VBBarCode4.ElementType.WideSpace:
                        wideSp += (element * barCodeProp.BarRatio) - element;
                        break;

                    case (byte)VBBarCode4.ElementType.WideBar:
                        FillRectangle(g, (i * element) + wideSp + quiet, j, element * barCodeProp.BarRatio, height, boundsUnit, dpiX, dpiY);
                        wideSp += (element * barCodeProp.BarRatio) - element;
                        break;

                    case (byte)VBBarCode4.ElementType.Gap:
                        wideSp += charGap - element;
                        break;
                }
            }

            if (barCodeProp.ShowMessage == true)
            {
                int size = barCodeString.Length;
                // Every character of barCodeString, including start, stop and check, gets an equal
                // slot of the symbol width without margins. Text starts at y = height, right under
                // the bars.
                double charGapSize = (((patternSize - sGap + (wideSpace * (barCodeProp.BarRatio - 1))) * element) + charGap * sGap) / size;
                double x = quiet + (charGapSize - wordGap) / 2;
                double y = height;
                for (i = 0; i < size; i++)
                {
                    string barStr = barCodeString.Substring(i, 1);
                    DrawString(g, x, y, barStr, 1, boundsUnit, dpiX, dpiY, charHeight);
                    x += charGapSize;
                }
            }
            DrawDemoString(g, 0, 0);
            g.PageUnit = originalPageUnit;
            g.Transform = savedTransform;
        }

        #region 変数

        /// <summary>
        /// Maps an input character to its row index in barCode. Several characters share an index,
        /// such as case variants and pairs like 'a' and 't'. The '\0' entry ends every linear
        /// search in this class.
        /// </summary>
        private struct CharValue
        {
            public char ch;
            public int val;

            public CharValue(char ch, int val)
            {
                this.ch = ch;
                this.val = val;
            }
        }

        /// <summary>
        /// Seven wide-or-narrow flags for one character, packed by the constructor into dat with b1
        /// as bit 0 and b7 as bit 6. For example, flags 1,0,0,0,0,0,1 give 0x41: a wide first bar
        /// and a wide last bar.
        /// </summary>
        private struct BitData
        {
            public byte b1;
            public byte b2;
            public byte b3;
            public byte b4;
            public byte b5;
            public byte b6;
            public byte b7;
            public byte dat;

            public BitData(byte b1, byte b2, byte b3, byte b4, byte b5, byte b6, byte b7)
            {
                this.b1 = b1;
                this.b2 = b2;
                this.b3 = b3;
                this.b4 = b4;
                this.b5 = b5;
                this.b6 = b6;
                this.b7 = b7;
                dat = (byte)((((byte)(b1 & 0xFF) | (byte)((b2 & 0xFF) << 1)) | (byte)((b3 & 0xFF) << 2)) | (byte)((b4 & 0xFF) << 3) | (byte)((b5 & 0xFF) << 4) | (byte)((b6 & 0xFF) << 5) | (byte)((b7 & 0xFF) << 6));
            }
        }

        /// <summary>
        /// Searched linearly; order matters only for the reverse lookup in Modulus16, where the
        /// first entry with a given value wins.
        /// </summary>
        private static readonly CharValue[] charValue ={
            new (
                '0', 0x00
            ),
            new (
                '1', 0x01
            ),
            new (
                '2', 0x02
            ),
            new (
                '3', 0x03
            ),
            new (
                '4', 0x04
            ),
            new (
                '5', 0x05
            ),
            new (
                '6', 0x06
            ),
            new (
                '7', 0x07
            ),
            new (
                '8', 0x08
            ),
            new (
                '9', 0x09
            ),
            new (
                '-', 0x0A
            ),
            new (
                '$', 0x0B
            ),
            new (
                '\\', 0x0B
            ),
            new (
                ':', 0x0C
            ),
            new (
                '/', 0x0D
            ),
            new (
                '.', 0x0E
            ),
            new (
                '+', 0x0F
            ),
            new (
                'a', 0x10
            ),
            new (
                't', 0x10
            ),
            new (
                'A', 0x10
            ),
            new (
                'T', 0x10
            ),
            new (
                'b', 0x11
            ),
            new (
                'n', 0x11
            ),
            new (
                'B', 0x11
            ),
            new (
                'N', 0x11
            ),
            new (
                'c', 0x12
            ),
            new (
                '*', 0x12
            ),
            new (
                'C', 0x12
            ),
            new (
                'd', 0x13
            ),
            new (
                'e', 0x13
            ),
            new (
                'D', 0x13
            ),
            new (
                'E', 0x13
            ),
            new (
                '\0', 0x14
            ),
        };

        /// <summary>
        /// Indexed by CharValue.val. Row 20, reached through the sentinel, has no wide elements.
        /// </summary>
        private static readonly BitData[] barCode ={
            new    (
                0, 0, 0, 0, 0, 1, 1
            ),
            new    (
                0, 0, 0, 0, 1, 1, 0
            ),
            new    (
                0, 0, 0, 1, 0, 0, 1
            ),
            new    (
                1, 1, 0, 0, 0, 0, 0
            ),
            new    (
                0, 0, 1, 0, 0, 1, 0
            ),
            new    (
                1, 0, 0, 0, 0, 1, 0
            ),
            new    (
                0, 1, 0, 0, 0, 0, 1
            ),
            new    (
                0, 1, 0, 0, 1, 0, 0
            ),
            new    (
                0, 1, 1, 0, 0, 0, 0
            ),
            new    (
                1, 0, 0, 1, 0, 0, 0
            ),
            new    (
                0, 0, 0, 1, 1, 0, 0
            ),
            new    (
                0, 0, 1, 1, 0, 0, 0
            ),
            new    (
                1, 0, 0, 0, 1, 0, 1
            ),
            new    (
                1, 0, 1, 0, 0, 0, 1
            ),
            new    (
                1, 0, 1, 0, 1, 0, 0
            ),
            new    (
                0, 0, 1, 0, 1, 0, 1
            ),
            new    (
                0, 0, 1, 1, 0, 1, 0
            ),
            new    (
                0, 1, 0, 1, 0, 0, 1
            ),
            new    (
                0, 0, 0, 1, 0, 1, 1
            ),
            new    (
                0, 0, 0, 1, 1, 1, 0
            ),
            new    (
                0, 0, 0, 0, 0, 0, 0
            ),
        };

        #endregion
    }

    #endregion 
}
