/*
 * Encodes a string of digits as an interleaved two-of-five bar pattern, then sizes and paints it
 * through the BarCodeBase framework. Assigning Value normalises the digits, which covers padding
 * and an optional modulus-10 weight-3 check digit. It then validates them and fills barCodePattern
 * with one byte per module position, and the sizing and drawing methods all read that array and
 * patternSize. CalcBarCodeSize turns the pattern into a zoom and a millimetre size, calling
 * CalcBarWidth and CalcZoom when a target bar width is set. GetScaleSize reports that size with
 * whole-pixel modules, and Draw paints the background, optional bearer frame, bars and digits.
 * Without a pattern, CalcBarCodeSize falls back to a default 200 by 100 pixel size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace JalvoRia.VBBarCode4
{
    internal class ITF : BarCodeBase
    {
        #region Private constant declarations

        /// <summary>
        /// Ten digits whose index equals their value, ended by '\0', which stops each linear scan
        /// below; a character not in the list leaves the scan at index 10, which flags an error and
        /// selects the last barCode entry.
        /// </summary>
        private static String charValue = "0123456789\0";
        /// <summary>
        /// Number of leading pattern entries left unwritten before the start pattern.
        /// </summary>
        private const int LEFTMARGIN = 10;


        #endregion

        #region Private structure declarations

        /// <summary>
        /// Widths of one digit's five elements: a flag of 1 means wide, 0 means narrow.
        /// </summary>
        private struct BitData
        {
            public byte b1;
            public byte b2;
            public byte b3;
            public byte b4;
            public byte b5;
            /// <summary>
            /// Packed flags, b1 in bit 0 through b5 in bit 4, tested by Value with a mask that
            /// shifts left once per element.
            /// </summary>
            public byte dat;

            public BitData(byte b1, byte b2, byte b3, byte b4, byte b5)
            {
                this.b1 = b1;
                this.b2 = b2;
                this.b3 = b3;
                this.b4 = b4;
                this.b5 = b5;
                // For example (1,0,0,0,1) packs to 1 | 16 = 17.
                this.dat = (byte)((b1 & Byte.MaxValue) |
                    (b2 & Byte.MaxValue) << 1 |
                    (b3 & Byte.MaxValue) << 2 |
                    (b4 & Byte.MaxValue) << 3 |
                    (b5 & Byte.MaxValue) << 4);
            }
        }

        #endregion

        #region Private field declarations

        /// <summary>
        /// Indexed by the digit value found in charValue; each digit entry has exactly two wide
        /// flags, and the last entry has none, so an unmatched character yields five narrow
        /// elements.
        /// </summary>
        private static BitData[] barCode = new BitData[] {
            new BitData(0, 0, 1, 1, 0),    // 0
            new BitData(1, 0, 0, 0, 1),    // 1
            new BitData(0, 1, 0, 0, 1),    // 2
            new BitData(1, 1, 0, 0, 0),    // 3
            new BitData(0, 0, 1, 0, 1),    // 4
            new BitData(1, 0, 1, 0, 0),    // 5
            new BitData(0, 1, 1, 0, 0),    // 6
            new BitData(0, 0, 0, 1, 1),    // 7
            new BitData(1, 0, 0, 1, 0),    // 8
            new BitData(0, 1, 0, 1, 0),    // 9
            new BitData(0, 0, 0, 0, 0),    // w
        };

        /// <summary>
        /// When set, Value evens out the digit count by putting a '0' in front.
        /// </summary>
        private bool isFree;

        #endregion

        #region Public property declarations

        public bool IsFree
        {
            get { return isFree; }
            set { isFree = value; }
        }

        /// <summary>
        /// Hides the base Value; the getter returns the normalised string actually encoded, which
        /// can differ from what was assigned, and the setter rebuilds barCodeString and
        /// barCodePattern in one pass, recording problems in errorNo instead of throwing.
        /// </summary>
        public new String Value
        {
            get { return this.barCodeString; }

            set
            {
                this.errorNo = ErrorNo.NoError;

                try
                {
                    int num = 0;
                    // length comes from the base and decides how many characters are taken from
                    // value: shorter input is padded with '0', longer input is cut.
                    char[] c = new char[this.length];
                    if (this.isFree)
                    {
                        if (this.barCodeProp.CheckCharMode == true)
                        {
                            // Reserves a slot for the check character before the count is made
                            // even.
                            this.length++;
                        }
                        int tmp_len = this.length;
                        // For example 5 digits plus a check slot give 6 and stay even, while 4
                        // plus the check slot give 5, which rounds up to 6; since tmp_len 5 is
                        // odd, a leading '0' is placed and input starts at index 1.
                        this.length += this.length % 2;
                        c = new char[this.length];

                        if (tmp_len % 2 != 0)
                            c[num++] = '0';
                    }
                    int i = num;
                    int j = 0;
                    while (i < this.length)
                    {
                        char tmp = '0';
                        if (value.Length > j)
                        {
                            tmp = value[j];
                        }
                        c[i] = tmp;
                        i++;
                        j++;
                    }
                    if (this.barCodeProp.CheckCharMode == true)
                    {
                        // Here i equals length, so in free mode the last slot is overwritten with
                        // '0'; that slot is then blanked so the check digit is computed over the
                        // first length-1 characters only.
                        if (this.isFree == true) c[i - 1] = '0';
                        c[this.length - 1] = '\0';
                        // A check character already held is reused; only '\0' triggers a new
                        // Modulus10Weight3 calculation.
                        if (this.checkChar == '\0')
                        {
                            this.checkChar = Tools.Modulus10Weight3(new String(c, 0, this.length - 1));
                        }
                        c[this.length - 1] = this.checkChar;
                    }
                    this.barCodeString = new String(c, 0, this.length);
                    // Any character outside 0-9, including an embedded '\0', sets ErrorNo.Value,
                    // but building continues.
                    foreach (char ch in this.barCodeString)
                    {
                        for (i = 0; ITF.charValue[i] != '\0' &&
                            ITF.charValue[i] != ch; i++) ;
                        if (ITF.charValue[i] == '\0')
                        {
                            this.errorNo = ErrorNo.Value;
                        }
                    }

                    int pos, pos2;
                    pos = pos2 = 0;
                    // Ten entries per digit pair plus 27; for example 6 digits give 57 entries, of
                    // which 10 margin, 4 start, 30 data and 3 stop entries are written and the
                    // rest keep their default value.
                    this.patternSize = this.length / 2 * LEFTMARGIN + 7 + 20;
                    this.barCodePattern = new byte[this.patternSize];
                    pos += LEFTMARGIN;
                    // Start pattern: narrow bar, space, bar, space.
                    barCodePattern[pos++] = (byte)ElementType.Bar;
                    barCodePattern[pos++] = (byte)ElementType.Space;
                    barCodePattern[pos++] = (byte)ElementType.Bar;
                    barCodePattern[pos++] = (byte)ElementType.Space;
                    // The string carries no terminator of its own, so the break at the end of the
                    // body ends the loop after the last pair; an empty string throws here and
                    // lands in the catch.
                    for (; barCodeString[pos2] != '\0'; pos2 += 2)
                    {
                        int number1, number2;
                        for (number1 = 0; ITF.charValue[number1] != '\0' &&
                            ITF.charValue[number1] != barCodeString[pos2]; number1++) ;
                        for (number2 = 0; ITF.charValue[number2] != '\0' &&
                            ITF.charValue[number2] != barCodeString[pos2 + 1]; number2++) ;
                        // The pair's first digit sets the five bars and its second the five
                        // spaces, interleaved bar then space; for example "12" gives bars W N N N
                        // W from 17 and spaces N W N N W from (0,1,0,0,1).
                        byte tableValue = 1;
                        for (i = 0; i < 5; i++)
                        {
                            if ((ITF.barCode[number1].dat & tableValue) != 0)
                            {
                                this.barCodePattern[pos++] = (byte)ElementType.WideBar;
                            }
                            else
                            {
                                this.barCodePattern[pos++] = (byte)ElementType.Bar;
                            }
                            if ((ITF.barCode[number2].dat & tableValue) != 0)
                            {
                                this.barCodePattern[pos++] = (byte)ElementType.WideSpace;
                            }
                            else
                            {
                                this.barCodePattern[pos++] = (byte)ElementType.Space;
                            }
                            tableValue <<= 1;
                        }
                        if (pos2 + 2 >= barCodeString.Length) break;
                    }
                    // Stop pattern: wide bar, space, narrow bar.
                    this.barCodePattern[pos++] = (byte)ElementType.WideBar;
                    this.barCodePattern[pos++] = (byte)ElementType.Space;
                    this.barCodePattern[pos++] = (byte)ElementType.Bar;
                }
                catch
                {
                    // Any exception, such as the index error from an empty string, is reported as
                    // ErrorNo.Value instead of propagating.
                    this.errorNo = ErrorNo.Value;
                }

                // Runs even after an error, so the properties receive barCodeString, which keeps
                // its previous content if the failure came before it was rebuilt.
                this.barCodeProp.InternalValue = this.barCodeString;
            }
        }

        #endregion

        #region Public constructor

        public ITF(BarCodeProperties barCodeProp)
            : base(barCodeProp)
        {
        }

        #endregion

        #region Protected and internal method overrides

        /// <summary>
        /// Derives the zoom that makes the symbol as long as InternalBarWidth, counting each
        /// pattern entry as one 1.016 module at zoom 100 and each wide element as 1.5 more; for
        /// example 100 weighted modules give 101.6, so a bar width of 50.8 gives zoom 50. Clamping
        /// to 25..120 first means this path never sets the zoom error.
        /// </summary>
        protected internal override void CalcBarWidth()
        {
            if (barCodeProp.BarWidth <= 0) return;

            double _barcodelength = 0;
            int numberOfWideSpaces = 0;
            for (int i = 0; i < this.patternSize; i++)
                if (this.barCodePattern[i] == (byte)(ElementType.WideSpace) ||
                    this.barCodePattern[i] == (byte)(ElementType.WideBar)) numberOfWideSpaces++;
            _barcodelength = (this.patternSize + numberOfWideSpaces * 1.5) * 1.016;
            int zoom = (int)(barCodeProp.InternalBarWidth * 100.0 / _barcodelength);
            if (zoom < 25) zoom = 25;
            if (zoom > 120) zoom = 120;
            CalcZoom(zoom, true);
        }


        /// <summary>
        /// Out-of-range zooms are clamped and flagged as ErrorNo.Zoom when isZoom is true,
        /// otherwise as ErrorNo.BarWidth.
        /// </summary>
        protected internal override void CalcZoom(int zoom, bool isZoom)
        {
            barCodeProp.Zoom = zoom;

            double prefixlen = 1.016;
            if (zoom < 25 || zoom > 120)
            {
                errorNo = (ErrorNo)(isZoom ? ErrorNo.Zoom : ErrorNo.BarWidth);
                if (zoom < 25) barCodeProp.Zoom = 25;
                if (zoom > 120) barCodeProp.Zoom = 120;
            }

            // In pixel output the module width is cut to whole pixels, at least one, and the zoom
            // is recomputed from it; for example zoom 100 at 96 dpi gives 1.016 / 0.26458 = 3.84,
            // so 3 px = 0.79375, and the zoom becomes 78.125 + 0.9, truncated to 79.
            if (barCodeProp.Unit == Unit.Pixel)
            {
                double dpi = barCodeProp.DpiX;
                // Rotated by 90 or 270 degrees, the modules run along the vertical device axis, so
                // that resolution applies.
                if (barCodeProp.Rotate == Rotate.Rotate90 ||
                    barCodeProp.Rotate == Rotate.Rotate270) dpi = barCodeProp.DpiY;
                double barwidthmm = prefixlen * barCodeProp.Zoom / 100.0;
                int pixel = (int)(barwidthmm / (25.4 / dpi));
                if (pixel == 0) pixel++;
                barwidthmm = pixel * (25.4 / dpi);
                barCodeProp.Zoom = (int)(100.0 * barwidthmm / prefixlen + 0.9);
            }
            // For example zoom 79 gives a Point of 7.9.
            barCodeProp.Point = barCodeProp.Zoom / 10.0;
        }

        /// <summary>
        /// Uses a module rounded to whole pixels at DpiX, with Convert.ToInt32 rounding to nearest,
        /// plus a bearer at each end; the other dimension is read from barCodeSize, so
        /// CalcBarCodeSize or Draw must have run first.
        /// </summary>
        protected internal override BarCodeSizeD GetScaleSize()
        {
            int pixelw = Convert.ToInt32(1.016 * barCodeProp.Zoom / 100.0 * barCodeProp.DpiX / 25.4);

            double emptyw = barCodeProp.ShowBearer ? 4.8 * barCodeProp.Zoom / 100.0 : 0;
            int num = 0;
            for (int i = 0; i < this.patternSize; i++)
                if (this.barCodePattern[i] == (byte)(ElementType.WideSpace) ||
                    this.barCodePattern[i] == (byte)(ElementType.WideBar)) num++;
            double baselength = (this.patternSize + num * 1.5) * pixelw * 25.4 / barCodeProp.DpiX + emptyw * 2;

            double baseheight;
            // barCodeSize is stored already swapped for rotation, so its Width is the extent
            // across the bars in that case; the swap below returns the result in that same
            // orientation.
            if (this.barCodeProp.Rotate == Rotate.Rotate90 ||
                this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                baseheight = barCodeSize.Width;
            }
            else
            {
                baseheight = barCodeSize.Height;
            }

            if (this.barCodeProp.Rotate == Rotate.Rotate90 ||
                this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                double tmp = baselength;
                baselength = baseheight;
                baseheight = tmp;
            }
            return new BarCodeSizeD(baselength, baseheight);
        }

        /// <summary>
        /// Computes the symbol size in millimetres from the pattern, zoom, bar height, text and
        /// bearer, stores it both here and on the properties, and replaces the font; returns false
        /// only when there is neither a pattern nor an earlier size.
        /// </summary>
        protected internal override bool CalcBarCodeSize()
        {
            if (this.patternSize == 0 && this.barCodeSize.Width == 0)
            {
                this.barCodeSize = new BarCodeSizeD(
                    ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, 200.0, this.barCodeProp.DpiX),
                    ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, 100.0, this.barCodeProp.DpiY));
                return false;
            }

            if (this.barCodeProp.BarWidth != 0)
            {
                this.CalcBarWidth();
            }
            // Every unit other than pixels is computed in millimetres.
            Unit tmpunit = this.barCodeProp.Unit == Unit.Pixel ? Unit.Pixel : Unit.Millimeter;
            int numberOfWideSpaces = 0;
            for (int i = 0; i < this.patternSize; i++)
                if (this.barCodePattern[i] == (byte)(ElementType.WideSpace) ||
                    this.barCodePattern[i] == (byte)(ElementType.WideBar)) numberOfWideSpaces++;
            double dpix = this.barCodeProp.DpiX;
            double dpiy = this.barCodeProp.DpiY;
            // Swapped so that dpix always measures along the symbol's length and dpiy across it.
            if (this.barCodeProp.Rotate == Rotate.Rotate90 ||
                this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                dpix = this.barCodeProp.DpiY;
                dpiy = this.barCodeProp.DpiX;
            }

            double curCharSize = this.barCodeProp.CharSize;
            // 0.352778 mm is one point, the smallest size accepted; zero or negative selects a
            // default of 5.72 scaled by zoom.
            if (curCharSize > 0 && curCharSize < 0.352778)
            {
                curCharSize = 0.352778;
            }
            this.charHeight = curCharSize > 0 ? curCharSize : 5.72 * this.barCodeProp.Zoom / 100.0;
            // The font is rebuilt at the point size matching charHeight, and the message height is
            // derived back from that float size times the factor from ConvertFromFontSize.
            this.barCodeProp.Font = new Font(this.barCodeProp.Font.Name,
                (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Point, this.charHeight, dpiy),
                this.barCodeProp.Font.Style);
            double localCharHeight = ConvertUnits.InternalConvertUnit(
                Unit.Point, Unit.Millimeter, this.barCodeProp.Font.Size, dpiy);
            double rotatefont = ConvertUnits.ConvertFromFontSize(this.barCodeProp.Font);
            double msgHeight = localCharHeight * rotatefont;

            double pixelw = ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpunit,
                1.016 * this.barCodeProp.Zoom / 100.0, dpix);

            // Default bar height is 31.8 at zoom 100; the message height is added so the total
            // includes the text.
            double barHeight = this.barCodeProp.BarHeight != 0 ? this.barCodeProp.InternalBarHeight :
                31.8 * this.barCodeProp.Zoom / 100.0;
            if (this.barCodeProp.ShowMessage) barHeight += msgHeight;
            barHeight = ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpunit, barHeight, dpiy);

            // Bearer thickness is 4.8 scaled by zoom, converted with dpix and reused for the
            // vertical bearers.
            double emptyw = this.barCodeProp.ShowBearer ? 4.8 * this.barCodeProp.Zoom / 100.0 : 0;
            emptyw = ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpunit, emptyw, dpix);
            double emptyh = emptyw;

            // Weighted module count times module width plus two bearers, converted back to
            // millimetres.
            double barcodeLength = ConvertUnits.InternalConvertUnit(tmpunit, Unit.Millimeter,
                (this.patternSize + numberOfWideSpaces * 1.5) * pixelw + emptyw * 2, dpix);
            double barcodeHeight = ConvertUnits.InternalConvertUnit(tmpunit, Unit.Millimeter,
                barHeight + emptyh * 2, dpiy);

            if (this.barCodeProp.Rotate == Rotate.Rotate90 ||
                this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                double tmp = barcodeLength;
                barcodeLength = barcodeHeight;
                barcodeHeight = tmp;
            }
            this.barCodeSize = new BarCodeSizeD(barcodeLength, barcodeHeight);
            this.barCodeProp.BarCodeSize = this.barCodeSize;
            return true;
        }

        /// <summary>
        /// Recomputes the same measures as CalcBarCodeSize and overwrites barCodeSize, so painting
        /// also refreshes the stored size; PageUnit and Transform are restored at the end.
        /// </summary>
        internal override void Draw(Graphics g, bool display)
        {
            Matrix prior = g.Transform;
            base.Draw(g, display);

            int i = 0;
            int num = 0;
            double dpix = this.barCodeProp.DpiX;
            double dpiy = this.barCodeProp.DpiY;
            double barHeight;
            Unit tmpunit = Unit.Pixel;
            GraphicsUnit oldUnit = g.PageUnit;
            g.PageUnit = GraphicsUnit.Pixel;
            // Screen display or a non-pixel unit draws in millimetres at the graphics' own
            // resolution; only pixel-unit output elsewhere works in raw pixels at the property
            // dpi.
            if (display || this.barCodeProp.Unit != Unit.Pixel)
            {
                g.PageUnit = GraphicsUnit.Millimeter;
                dpix = g.DpiX;
                dpiy = g.DpiY;
                tmpunit = Unit.Millimeter;
            }
            int numberOfWideSpaces = 0;
            for (i = 0; i < this.patternSize; i++)
                if (this.barCodePattern[i] == (byte)(ElementType.WideSpace) ||
                    this.barCodePattern[i] == (byte)(ElementType.WideBar)) numberOfWideSpaces++;
            // Relies on charHeight as last set by CalcBarCodeSize.
            int curCharHeight = (int)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, this.charHeight, dpiy);

            double rotatefont = ConvertUnits.ConvertFromFontSize(this.barCodeProp.Font);
            double localCharHeight = this.barCodeProp.Font.Size * rotatefont;
            double ttpSize = ConvertUnits.ConvertGraphicsUnit(GraphicsUnit.Point, tmpunit, localCharHeight, dpiy);
            // Each character advances by the text height scaled by 36.5/57.2.
            double charWidth = ttpSize / 57.2 * 36.5;
            double msgHeight = !this.barCodeProp.ShowMessage ? 0 : ttpSize;

            double pixelw = ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpunit,
                1.016 * this.barCodeProp.Zoom / 100.0, dpix);
            // A module narrower than one pixel is widened to one.
            if (tmpunit == Unit.Pixel && (int)pixelw == 0) pixelw = 1;
            if (this.barCodeProp.BarHeight != 0)
            {
                barHeight = ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpunit, this.barCodeProp.InternalBarHeight, dpiy);
            }
            else
            {
                barHeight = ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpunit,
                    31.8 * this.barCodeProp.Zoom / 100.0, dpiy);
            }

            double emptyw = this.barCodeProp.ShowBearer ?
                ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpunit, 4.8 * this.barCodeProp.Zoom / 100.0, dpix) : 0;
            double emptyh = this.barCodeProp.ShowBearer ?
                ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpunit, 4.8 * this.barCodeProp.Zoom / 100.0, dpiy) : 0;

            double barcodeLength = ConvertUnits.InternalConvertUnit(tmpunit, Unit.Millimeter,
                (this.patternSize + numberOfWideSpaces * 1.5) * pixelw + emptyw * 2, dpix);
            // Here the message height is added beside the bar height, and the bearer height is
            // converted with dpiy.
            double barcodeHeight = ConvertUnits.InternalConvertUnit(tmpunit, Unit.Millimeter,
                barHeight + msgHeight + emptyh * 2, dpiy);

            // The background covers the unrotated extent from the origin, before the sizes are
            // swapped for storage.
            g.FillRectangle(barCodeProp.BackColorBrush, 0, 0,
                (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpunit, barcodeLength, dpix),
                (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpunit, barcodeHeight, dpiy));

            if (this.barCodeProp.Rotate == Rotate.Rotate90 ||
                this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                double tmp = barcodeLength;
                barcodeLength = barcodeHeight;
                barcodeHeight = tmp;
            }
            this.barCodeSize = new BarCodeSizeD(barcodeLength, barcodeHeight);
            this.barCodeProp.BarCodeSize = this.barCodeSize;

            // Four rectangles frame the bars, on the left, top, right and bottom edges; buflen is
            // the length of the bar area.
            if (this.barCodeProp.ShowBearer)
            {
                double buflen = (this.patternSize + numberOfWideSpaces * 1.5) * pixelw;
                FillRectangle(g, 0, 0, emptyw, barHeight + emptyh * 2, tmpunit, dpix, dpiy);
                FillRectangle(g, 0, 0, buflen + emptyw * 2, emptyh, tmpunit, dpix, dpiy);
                FillRectangle(g, buflen + emptyw, 0, emptyw, barHeight + emptyh * 2, tmpunit, dpix, dpiy);
                FillRectangle(g, 0, barHeight + emptyh, buflen + emptyw * 2, emptyh, tmpunit, dpix, dpiy);
            }

            // xwidth collects 1.5 extra modules for every wide element passed, so element i starts
            // at emptyw + i*pixelw + xwidth; narrow spaces draw nothing. For example Bar, Space,
            // WideBar puts the wide bar at emptyw + 2*pixelw, 2.5 modules wide. num stays 0, so
            // each bar's top is emptyh.
            double xwidth = 0;
            i = 0;
            num = 0;
            for (; i < this.patternSize; i++)
            {
                switch ((ElementType)this.barCodePattern[i])
                {
                    case ElementType.Bar:
                        FillRectangle(g, emptyw + i * pixelw + xwidth, emptyh + num,
                            pixelw, barHeight, tmpunit, dpix, dpiy);
                        break;

                    case ElementType.WideSpace:
                        xwidth += pixelw * 1.5;
                        break;

                    case ElementType.WideBar:
                        FillRectangle(g, emptyw + i * pixelw + xwidth, emptyh + num, pixelw * 2.5, barHeight,
                            tmpunit, dpix, dpiy);
                        xwidth += pixelw * 1.5;
                        break;
                }
            }

            // Digits go below the bottom bearer, centred over the full width; barcodelen2 adds one
            // empty cell per gap, for example 8 digits give 8 + 11/5 = 10 cells.
            if (this.barCodeProp.ShowMessage)
            {
                int barcodelen = this.barCodeString.Length;
                int barcodelen2 = barcodelen + (barcodelen + 3) / 5;
                double x = (this.patternSize * pixelw + xwidth + emptyw * 2 - charWidth * barcodelen2) / 2;
                double y = barHeight + emptyh * 2;
                int j = 0;
                int barcodelen3 = barcodelen;
                while (j < barcodelen)
                {
                    string h = this.barCodeString.Substring(j, 1);
                    DrawString(g, x, y, h, 1, tmpunit, dpix, dpiy, curCharHeight);
                    x += charWidth;
                    // barcodelen3 counts the digits left, including the current one; a gap follows
                    // when that count minus 2 is a multiple of five, so 8 digits get gaps after
                    // the 2nd (7 left) and the 7th (2 left).
                    if ((barcodelen3 - 2) % 5 == 0)
                    {
                        x += charWidth;
                    }
                    j++;
                    barcodelen3--;
                }
            }

            DrawDemoString(g, emptyw, emptyh);

            // Puts back the page unit and the transform held in prior.
            g.PageUnit = oldUnit;
            g.Transform = prior;
        }

        #endregion
    }

    /// <summary>
    /// Width and height pair in whole numbers.
    /// </summary>
    public struct BarCodeSize
    {
        public int Width;
        public int Height;

        public BarCodeSize(int w, int h)
        {
            Width = w;
            Height = h;
        }
    }
    /// <summary>
    /// In this file it holds millimetre sizes, with Width along the bars unless the symbol is
    /// rotated by 90 or 270 degrees, when the two values are swapped.
    /// </summary>
    public struct BarCodeSizeD
    {
        public double Width;
        public double Height;

        public BarCodeSizeD(double w, double h)
        {
            Width = w;
            Height = h;
        }
    }

    /// <summary>
    /// Within this namespace the name Point refers to this struct rather than to the one from
    /// System.Drawing.
    /// </summary>
    internal struct Point
    {
        public Int32 X;     //X coordinate 
        public Int32 Y;     //Y coordinate 

        public Point(Int32 x, Int32 y)
        {
            X = x; Y = y;
        }
    }
}
