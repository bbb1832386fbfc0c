/*
 * Turns an 8- or 13-digit string into a JAN/EAN bar code pattern and draws it. The Value setter
 * pads or cuts the input to the code length, can replace the last digit with a check digit, flags
 * non-digits, and then fills barCodePattern with one byte per module: 0 is a space, 1 a normal bar
 * and 2 a taller guard bar. Each digit is found by its index in charValue, and that index picks a
 * row in a BitData table whose packed dat field gives its seven modules. CalcBarWidth turns a
 * requested width into a zoom clamped to 50–200, and Draw reads barCodePattern, patternSize and
 * that zoom, so Value must be set before Draw.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using ErrNo = JalvoRia.VBBarCode4.ErrorNo;

namespace JalvoRia.VBBarCode4
{
    class JANCode : BarCodeBase
    {
        /// <summary>
        /// The trailing '\0' ends every digit scan, so a character not found stops the scan at
        /// index 10, the blank row of each table.
        /// </summary>
        static string charValue = "0123456789\0";

        public JANCode(BarCodeProperties barCodeProp)
            : base(barCodeProp)
        {
        }

        /// <summary>
        /// Holds one seven-module digit pattern, with b1 as the leftmost module and 1 meaning a
        /// bar.
        /// </summary>
        struct BitData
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
                // Packs b1 into bit 0 through b7 into bit 6, so the pattern loops read modules
                // left to right by testing bit 1 first and shifting left; for example, leftO row 0
                // (0,0,0,1,1,0,1) gives dat 0x58.
                dat = (byte)(((b1 & 0xff)) | ((b2 & 0xff) << 1) | ((b3 & 0xff) << 2) | ((b4 & 0xff) << 3)
                    | ((b5 & 0xff) << 4) | ((b6 & 0xff) << 5) | ((b7 & 0xff) << 6));
            }
        }

        /// <summary>
        /// Rows 0 to 9 match the digits in charValue. Row 10 is all spaces and is reached by a
        /// non-digit, which the scan stops at the closing '\0' of charValue.
        /// </summary>
        static BitData[] leftO =
        {
            new BitData(0, 0, 0, 1, 1, 0, 1),
            new BitData(0, 0, 1, 1, 0, 0, 1),
            new BitData(0, 0, 1, 0, 0, 1, 1),
            new BitData(0, 1, 1, 1, 1, 0, 1),
            new BitData(0, 1, 0, 0, 0, 1, 1),
            new BitData(0, 1, 1, 0, 0, 0, 1),
            new BitData(0, 1, 0, 1, 1, 1, 1),
            new BitData(0, 1, 1, 1, 0, 1, 1),
            new BitData(0, 1, 1, 0, 1, 1, 1),
            new BitData(0, 0, 0, 1, 0, 1, 1),
            new BitData(0, 0, 0, 0, 0, 0, 0),
        };

        /// <summary>
        /// The other left-half encoding for each digit, chosen per position by the parity table in
        /// 13-digit codes; it has the same blank row 10 as leftO.
        /// </summary>
        static BitData[] leftE =
        {
            new BitData(0, 1, 0, 0, 1, 1, 1),
            new BitData(0, 1, 1, 0, 0, 1, 1),
            new BitData(0, 0, 1, 1, 0, 1, 1),
            new BitData(0, 1, 0, 0, 0, 0, 1),
            new BitData(0, 0, 1, 1, 1, 0, 1),
            new BitData(0, 1, 1, 1, 0, 0, 1),
            new BitData(0, 0, 0, 0, 1, 0, 1),
            new BitData(0, 0, 1, 0, 0, 0, 1),
            new BitData(0, 0, 0, 1, 0, 0, 1),
            new BitData(0, 0, 1, 0, 1, 1, 1),
            new BitData(0, 0, 0, 0, 0, 0, 0),
        };

        /// <summary>
        /// Right-half digit patterns, which start with a bar where the left-half patterns start
        /// with a space; row 10 is blank as in leftO.
        /// </summary>
        static BitData[] right =
        {
            new BitData(1, 1, 1, 0, 0, 1, 0),
            new BitData(1, 1, 0, 0, 1, 1, 0),
            new BitData(1, 1, 0, 1, 1, 0, 0),
            new BitData(1, 0, 0, 0, 0, 1, 0),
            new BitData(1, 0, 1, 1, 1, 0, 0),
            new BitData(1, 0, 0, 1, 1, 1, 0),
            new BitData(1, 0, 1, 0, 0, 0, 0),
            new BitData(1, 0, 0, 0, 1, 0, 0),
            new BitData(1, 0, 0, 1, 0, 0, 0),
            new BitData(1, 1, 1, 0, 1, 0, 0),
            new BitData(0, 0, 0, 0, 0, 0, 0),
        };

        /// <summary>
        /// Names, for one leading digit, which of leftO or leftE encodes each of the six left-half
        /// digits.
        /// </summary>
        struct ParityBits
        {
            public BitData[][] barCode;
            public ParityBits(BitData[] bar1, BitData[] bar2, BitData[] bar3, BitData[] bar4, BitData[] bar5, BitData[] bar6)
            {
                barCode = new BitData[6][];
                barCode[0] = bar1;
                barCode[1] = bar2;
                barCode[2] = bar3;
                barCode[3] = bar4;
                barCode[4] = bar5;
                barCode[5] = bar6;
            }
        }
        /// <summary>
        /// Indexed by the first digit of a 13-digit code, which has no bars of its own and is shown
        /// only through this choice; for example, leading 1 encodes the left digits as O,O,E,O,E,E.
        /// Row 10 is used when the first character is not a digit.
        /// </summary>
        static ParityBits[] parity = new ParityBits[]{
            new ParityBits(leftO, leftO, leftO, leftO, leftO, leftO),
            new ParityBits(leftO, leftO, leftE, leftO, leftE, leftE),
            new ParityBits(leftO, leftO, leftE, leftE, leftO, leftE),
            new ParityBits(leftO, leftO, leftE, leftE, leftE, leftO),
            new ParityBits(leftO, leftE, leftO, leftO, leftE, leftE),
            new ParityBits(leftO, leftE, leftE, leftO, leftO, leftE),
            new ParityBits(leftO, leftE, leftE, leftE, leftO, leftO),
            new ParityBits(leftO, leftE, leftO, leftE, leftO, leftE),
            new ParityBits(leftO, leftE, leftO, leftE, leftE, leftO),
            new ParityBits(leftO, leftE, leftE, leftO, leftE, leftO),
            new ParityBits(leftE, leftE, leftE, leftE, leftE, leftE),
        };

        public string Value
        {
            get
            {
                return barCodeString;
            }
            // Rebuilds barCodeString and barCodePattern on every assignment; errorNo is reset
            // first so an earlier error does not carry over.
            set
            {
                errorNo = ErrNo.NoError;

                try
                {
                    // Any length other than 8 or 13 is snapped: below 8 becomes 8, and anything
                    // else becomes 13, for example 10 becomes 13 and 20 becomes 13.
                    if (length != 8 && length != 13)
                    {
                        if (length < 8)
                            length = 8;
                        else
                            length = 13;
                    }

                    int i = 0;
                    char[] acceptChar = new char[length];
                    // Input longer than length is cut off, and shorter input is padded with '0';
                    // "123" with length 8 becomes "12300000".
                    for (i = 0; i < length; i++)
                    {
                        char chtmp = '0';
                        if (value.Length > i)
                            chtmp = value[i];
                        acceptChar[i] = chtmp;
                    }

                    // The last position is cleared before the check digit is computed, so only the
                    // first length-1 characters go into Modulus10Weight3.
                    if (barCodeProp.CheckCharMode)
                    {
                        acceptChar[length - 1] = '\0';
                        // A nonzero checkChar already held by the instance is used as is instead
                        // of being computed again.
                        if (checkChar == 0)
                            checkChar = Tools.Modulus10Weight3(new string(acceptChar, 0, length - 1));
                        acceptChar[length - 1] = checkChar;
                    }

                    // From here barCodeString always has exactly length characters, which the
                    // fixed readpos steps below depend on.
                    barCodeString = new string(acceptChar, 0, length);
                    char ch;
                    foreach (var item in barCodeString)
                    {
                        ch = item;
                        // For a non-digit this scan stops at the closing '\0' of charValue, which
                        // sets ErrNo.Value; the pattern is still built.
                        for (i = 0; charValue[i] != 0 && charValue[i] != ch; i++)
                            ;
                        if (charValue[i] == 0)
                            errorNo = ErrNo.Value;
                    }

                    int patindex = 0;
                    int readpos = 0;
                    int j = 0;
                    int locate = 0;

                    // The 13-digit layout is 11 margin modules, a 3-module start guard, 6×7 left
                    // modules, a 5-module centre guard, 6×7 right modules and a 3-module end
                    // guard, which is 106, leaving 7 zero modules of right margin in the 113-byte
                    // array.
                    if (length == 13)
                    {
                        patternSize = 113;
                        barCodePattern = new byte[patternSize];

                        // The margin is left at zero because a new byte array starts as all zeros,
                        // and zero modules are not drawn.
                        patindex += 11;

                        barCodePattern[patindex++] = 2;
                        barCodePattern[patindex++] = 0;
                        barCodePattern[patindex++] = 2;

                        // Finds the first digit's index in i; that index only selects the parity
                        // row, and readpos then moves past it without emitting modules.
                        for (i = 0; charValue[i] != 0 && charValue[i] != barCodeString[readpos]; i++)
                            ;
                        readpos++;

                        // Each left digit is drawn from the table that the parity row names for
                        // its position j, so the same digit can give different modules in
                        // different places.
                        for (j = 0; j < 6; j++)
                        {
                            for (locate = 0; charValue[locate] != 0 && charValue[locate] != barCodeString[readpos]; locate++)
                                ;
                            int testbit = 1;
                            for (int p = 0; p < 7; p++)
                            {
                                // Bit p of dat gives module p of the digit, and the loop writes
                                // exactly 7 modules for each digit.
                                if ((parity[i].barCode[j][locate].dat & testbit) != 0)
                                    barCodePattern[patindex++] = 1;
                                else
                                    barCodePattern[patindex++] = 0;
                                testbit <<= 1;
                            }
                            readpos++;
                        }

                        // The centre guard is space, tall bar, space, tall bar, space, and it
                        // fills modules 56 to 60.
                        barCodePattern[patindex++] = 0;
                        barCodePattern[patindex++] = 2;
                        barCodePattern[patindex++] = 0;
                        barCodePattern[patindex++] = 2;
                        barCodePattern[patindex++] = 0;

                        // The right six digits always use the right table, whatever the leading
                        // digit is.
                        for (j = 0; j < 6; j++)
                        {
                            for (locate = 0; charValue[locate] != 0 && charValue[locate] != barCodeString[readpos]; locate++)
                                ;
                            int testbit = 1;
                            for (int p = 0; p < 7; p++)
                            {
                                if ((right[locate].dat & testbit) != 0)
                                    barCodePattern[patindex++] = 1;
                                else
                                    barCodePattern[patindex++] = 0;
                                testbit <<= 1;
                            }
                            readpos++;
                        }

                        // The end guard fills modules 103 to 105, and the last 7 bytes stay zero
                        // as the right margin.
                        barCodePattern[patindex++] = 2;
                        barCodePattern[patindex++] = 0;
                        barCodePattern[patindex++] = 2;
                    }
                    else
                    {
                        // The 8-digit layout is 8 margin modules, 3 guard, 4×7 left, 5 centre, 4×7
                        // right and 3 guard, which is 75, leaving 6 zero modules of right margin
                        // in 81.
                        patternSize = 81;
                        barCodePattern = new byte[patternSize];

                        patindex += 8;

                        barCodePattern[patindex++] = 2;
                        barCodePattern[patindex++] = 0;
                        barCodePattern[patindex++] = 2;

                        // Every digit, the first one included, is encoded here, and all left
                        // digits use leftO because 8-digit codes have no parity selection.
                        for (j = 0; j < 4; j++)
                        {
                            for (locate = 0; charValue[locate] != 0 && charValue[locate] != barCodeString[readpos]; locate++)
                                ;
                            int testbit = 1;
                            for (int p = 0; p < 7; p++)
                            {
                                if ((leftO[locate].dat & testbit) != 0)
                                    barCodePattern[patindex++] = 1;
                                else
                                    barCodePattern[patindex++] = 0;
                                testbit <<= 1;
                            }
                            readpos++;
                        }

                        barCodePattern[patindex++] = 0;
                        barCodePattern[patindex++] = 2;
                        barCodePattern[patindex++] = 0;
                        barCodePattern[patindex++] = 2;
                        barCodePattern[patindex++] = 0;

                        for (j = 0; j < 4; j++)
                        {
                            for (locate = 0; charValue[locate] != 0 && charValue[locate] != barCodeString[readpos]; locate++)
                                ;
                            int testbit = 1;
                            for (int p = 0; p < 7; p++)
                            {
                                if ((right[locate].dat & testbit) != 0)
                                    barCodePattern[patindex++] = 1;
                                else
                                    barCodePattern[patindex++] = 0;
                                testbit <<= 1;
                            }
                            readpos++;
                        }

                        barCodePattern[patindex++] = 2;
                        barCodePattern[patindex++] = 0;
                        barCodePattern[patindex++] = 2;
                    }
                }
                catch
                {
                    // Any exception, for example a null value, marks the value as bad;
                    // barCodePattern and barCodeString can then still hold what the previous
                    // assignment produced.
                    errorNo = ErrNo.Value;
                }
                // The padded and checked string is passed back to the properties object even when
                // an error was flagged.
                barCodeProp.InternalValue = barCodeString;
            }
        }

        /// <summary>
        /// Works out a zoom so that the code's modules, each 0.33 × zoom/100 wide, come close to
        /// InternalBarWidth, and does nothing when no bar width is set.
        /// </summary>
        protected override internal void CalcBarWidth()
        {
            if (barCodeProp.BarWidth <= 0)
                return;

            double internalWidth = 0;

            // Uses the module count for the current length rather than the patternSize field, so
            // it works even before Value has built a pattern.
            double patternSize = length == 13 ? 113d : 81d;
            internalWidth = ((double)patternSize) * 0.33;
            // For 13 digits the width at zoom 100 is 113 × 0.33 = 37.29, so an InternalBarWidth of
            // 37.29 gives zoom 100 and 20 gives 53; results outside 50–200 are clamped.
            int zoom = (int)((barCodeProp.InternalBarWidth * 100) / internalWidth);
            if (zoom < 50)
                zoom = 50;
            if (zoom > 200)
                zoom = 200;
            CalcZoom(zoom, true);
        }

        /// <summary>
        /// These values match the lengths, pattern sizes and margins that the Value setter and Draw
        /// write out as literals.
        /// </summary>
        const int MAX_JAN8 = 8;
        const int MAX_JAN13 = 13;
        const int MAX_JAN13PATTERN = 113;
        const int MAX_JAN8PATTERN = 81;
        const int JAN13_LEFTMARGIN = 11;
        const int JAN8_LEFTMARGIN = 8;

        internal override void Draw(Graphics g, bool display)
        {
            // The transform and, below, the page unit are saved so that the changes made here and
            // by base.Draw can be undone before returning.
            System.Drawing.Drawing2D.Matrix prestate = g.Transform;

            base.Draw(g, display);


            int i = 0;
            int j = 0;
            double barheight;
            double dpiX = barCodeProp.DpiX;
            double dpiY = barCodeProp.DpiY;
            Unit conv = Unit.Pixel;

            GraphicsUnit prePageUnit = g.PageUnit;
            g.PageUnit = GraphicsUnit.Pixel;

            // On screen, or whenever the unit is not pixels, drawing is done in millimetres using
            // the device DPI of the Graphics object; otherwise pixel units and the DPI from the
            // properties are used.
            if (display || barCodeProp.Unit != Unit.Pixel)
            {
                g.PageUnit = GraphicsUnit.Millimeter;
                dpiX = g.DpiX;
                dpiY = g.DpiY;
                conv = Unit.Millimeter;
            }

            int charHeightP = (int)ConvertUnits.InternalConvertUnit(Unit.Millimeter,
                Unit.Pixel,
                charHeight,
                dpiY);

            double convFontsize = ConvertUnits.ConvertFromFontSize(barCodeProp.Font);
            double fontheight = barCodeProp.Font.Size * convFontsize;
            double messageheight = ConvertUnits.ConvertGraphicsUnit(GraphicsUnit.Point,
                conv,
                (double)fontheight,
                dpiY);
            // fontY is 14/24 of the message height and is used below as the width of one digit
            // when centring it in its 7-module cell.
            double fontY = messageheight / 24.0 * 14.0;

            if (!barCodeProp.ShowMessage)
                messageheight = 0;

            double module = ConvertUnits.InternalConvertUnit(Unit.Millimeter,
                conv, (0.33 * barCodeProp.Zoom / 100), dpiX);
            // In pixel mode a module that would round down to zero pixels is forced to 1, so thin
            // codes still draw every bar.
            if (conv == Unit.Pixel && (int)module == 0)
                module = 1;

            // A zero BarHeight means the default height of 22.86 mm scaled by zoom is used.
            if (barCodeProp.BarHeight != 0)
                barheight = ConvertUnits.InternalConvertUnit(Unit.Millimeter,
                    conv, barCodeProp.InternalBarHeight, dpiY);
            else
                barheight = ConvertUnits.InternalConvertUnit(Unit.Millimeter,
                    conv, (22.86 * barCodeProp.Zoom / 100), dpiY);

            double tallbar = barheight;
            // Guard bars (pattern value 2) go below the normal bars by zoom/100 mm unless
            // FlatHeight makes them the same height.
            if (!barCodeProp.FlatHeight)
                tallbar += ConvertUnits.InternalConvertUnit(Unit.Millimeter,
                    conv, (barCodeProp.Zoom / 100), dpiY);

            // width and height are worked out in millimetres whatever conv is, and they are
            // converted back to conv just for the background fill.
            double width = ConvertUnits.InternalConvertUnit(conv, Unit.Millimeter,
                (double)patternSize * module, dpiX);
            double height = ConvertUnits.InternalConvertUnit(conv, Unit.Millimeter,
                (barheight + messageheight), dpiY);
            // Adds the same 0.3 mm × zoom gap that is used below to set the text's y position
            // under the bars.
            if (barCodeProp.ShowMessage)
                height += (0.3 * barCodeProp.Zoom / 100);

            // The background is filled unrotated, and spaces (pattern value 0) get no rectangle of
            // their own, so they show this colour.
            g.FillRectangle(barCodeProp.BackColorBrush, 0, 0, (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, conv, width, dpiX),
                (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, conv, height, dpiY));

            // Only the reported size is swapped for quarter-turn rotations; the drawing itself
            // stays in unrotated coordinates here.
            if (barCodeProp.Rotate == Rotate.Rotate90 || barCodeProp.Rotate == Rotate.Rotate270)
            {
                double tmp = width;
                width = height;
                height = tmp;
            }

            barCodeSize = new BarCodeSizeD(width, height);
            barCodeProp.BarCodeSize = barCodeSize;

            i = 0;
            j = 0;

            // Module i is drawn at x = i × module from the top edge, so the zero margin modules
            // only shift the bars to the right.
            for (i = 0; i < patternSize; i++)
            {
                if (barCodePattern[i] == 1)
                    FillRectangle(g,
                        i * module,
                        j,
                        module,
                        barheight,
                        conv,
                        dpiX,
                        dpiY);

                if (barCodePattern[i] == 2)
                    FillRectangle(g,
                        i * module,
                        j,
                        module,
                        tallbar,
                        conv,
                        dpiX,
                        dpiY);
            }


            if (barCodeProp.ShowMessage)
            {
                if (length == 13)
                {
                    // Centres the leading 13-digit character in the 11-module left margin, since
                    // that digit has no bars of its own.
                    double x = (module * 11d - fontY) / 2;
                    double y = barheight + ConvertUnits.InternalConvertUnit(Unit.Millimeter,
                        conv, (0.3 * barCodeProp.Zoom / 100), dpiY);

                    string fchar = barCodeString.Substring(0, 1);
                    DrawString(g, x, y, fchar, 1, conv, dpiX, dpiY, charHeightP);

                    // Left digits start after the 11 margin and 3 guard modules, at module 14, and
                    // each one is centred in its 7-module cell.
                    x = module * 14d;
                    x += (module * 7d - fontY) / 2;

                    for (i = 1; i < 7; i++)
                    {
                        fchar = barCodeString.Substring(i, 1);
                        DrawString(g, x, y, fchar, 1, conv, dpiX, dpiY, charHeightP);
                        x += (module * 7d);
                    }

                    // After six digits x has moved 42 modules, and 5 more skip the centre guard,
                    // so the right digits start at module 61.
                    x += (module * 5d);

                    for (i = 7; i < MAX_JAN13; i++)
                    {
                        fchar = barCodeString.Substring(i, 1);
                        DrawString(g, x, y, fchar, 1, conv, dpiX, dpiY, charHeightP);
                        x += (module * 7d);
                    }
                }
                else
                {
                    // The text for 8-digit codes starts from module 10 and moves half of a cell's
                    // spare width to the right before the first digit.
                    double x = module * 10d;
                    double y = barheight + ConvertUnits.InternalConvertUnit(Unit.Millimeter,
                        conv, (0.3 * barCodeProp.Zoom / 100), dpiY);
                    string fchar;

                    fchar = "";
                    DrawString(g, x, y, fchar, 1, conv, dpiX, dpiY, charHeightP);
                    x += (module * 7d - fontY) / 2;

                    for (i = 0; i < 4; i++)
                    {
                        fchar = barCodeString.Substring(i, 1);
                        DrawString(g, x, y, fchar, 1, conv, dpiX, dpiY, charHeightP);
                        x += (module * 7d);
                    }

                    // Skips the 5-module centre guard between the fourth and fifth digits.
                    x += (module * 5d);

                    for (i = 4; i < 8; i++)
                    {
                        fchar = barCodeString.Substring(i, 1);
                        DrawString(g, x, y, fchar, 1, conv, dpiX, dpiY, charHeightP);
                        x += (module * 7d);
                    }
                }
            }

            // Runs after the bars and digits so its output is drawn over them, before the saved
            // units and transform come back.
            DrawDemoString(g, 0, 0);

            g.PageUnit = prePageUnit;
            g.Transform = prestate;
        }
    }
}
