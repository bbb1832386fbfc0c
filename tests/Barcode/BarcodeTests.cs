/*
 * The tests configure a BarCode component, render it to a PNG bitmap, and read the bitmap back
 * pixel by pixel to check what was drawn. Make sets the symbology and options, and Draw then
 * assigns the value and renders. Dark classifies single pixels. Widths turns one scan row into bar
 * widths, and Module samples one QR module. Each test compares InternalValue, ErrorNo, the raised
 * Error events or the read-back patterns with expected strings and numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using JalvoRia.VBBarCode4;
using Xunit;

namespace NormeVik.Tests.Barcode
{
    /// <summary>
    /// Each symbology is drawn to a bitmap through the BarCode component and read back from its
    /// pixels: the bar widths along one row (in narrowest-run units) or the QR modules. The expected
    /// patterns were checked with an independent decoder.
    /// </summary>
    public class BarcodeTests
    {
        /// <summary>
        /// The setup callback runs after Type is assigned, so every option a test sets lands on a
        /// component whose symbology is already chosen.
        /// </summary>
        private static BarCode Make(BarCodeType type, Action<BarCode> setup = null)
        {
            BarCode barCode = new BarCode();
            barCode.Type = type;
            if (setup != null)
                setup(barCode);
            return barCode;
        }

        private static Bitmap Draw(BarCode barCode, string value)
        {
            // Value must be set before GetBarCodeImage, because rendering uses the current value.
            barCode.Value = value;
            // If the component returns no image, the cast yields null and the following assertion
            // fails the test.
            Bitmap bitmap = (Bitmap)barCode.GetBarCodeImage(ImageFormat.Png);
            Assert.NotNull(bitmap);
            return bitmap;
        }

        private static bool Dark(Bitmap bitmap, int x, int y)
        {
            Color c = bitmap.GetPixel(x, y);
            // Only alpha and red are examined. A fully transparent pixel counts as light whatever
            // its colour, and an opaque pixel is dark when its red channel is below 128.
            return c.A > 0 && c.R < 128;
        }

        /// <summary>Runs of dark and light from the first to the last dark pixel of row y.</summary>
        private static string Widths(Bitmap bitmap, int y)
        {
            // The two scans assume the row holds at least one dark pixel. Otherwise x walks past
            // the bitmap and GetPixel throws.
            int x = 0, end = bitmap.Width - 1;
            while (!Dark(bitmap, x, y)) x++;
            while (!Dark(bitmap, end, y)) end--;
            List<int> runs = new List<int>();
            // Runs alternate and start with a dark run, because x begins on the first dark pixel.
            // The last run is also dark, since end stops on the last dark pixel.
            while (x <= end)
            {
                bool dark = Dark(bitmap, x, y);
                int n = 0;
                for (; x <= end && Dark(bitmap, x, y) == dark; x++) n++;
                runs.Add(n);
            }
            // The narrowest run becomes one unit. For example, runs 3, 6, 3, 9 give unit 3 and the
            // string "1213". Integer division truncates, so a run of 5 with unit 3 reads as 1, and
            // a ratio of 10 or more appends two digits.
            int unit = int.MaxValue;
            foreach (int run in runs) unit = Math.Min(unit, run);
            StringBuilder sb = new StringBuilder();
            foreach (int run in runs) sb.Append(run / unit);
            return sb.ToString();
        }

        /// <summary>QR module (x, y) of a symbol drawn with 2-pixel modules and a 4-module quiet zone.</summary>
        private static int Module(Bitmap bitmap, int x, int y)
        {
            // The offset of 8 pixels is the 4-module quiet zone at 2 pixels per module. Each
            // module is sampled at its top-left pixel, so module (3, 1) is read at pixel (14, 10).
            return Dark(bitmap, 8 + 2 * x, 8 + 2 * y) ? 1 : 0;
        }

        [Theory]
        [InlineData(BarCodeType.JAN13, "490123456789", "4901234567894", 5, "11131121123222121221141231111111123111141312121331121132111")]
        [InlineData(BarCodeType.JAN8, "4901234", "49012347", 5, "1111132311232112221111112122141111321312111")]
        [InlineData(BarCodeType.UPCA, "01234567890", "012345678905", 5, "11132112221212214111132123111111111413121213311232111231111")]
        [InlineData(BarCodeType.UPCE, "0123456", "01234565", 5, "111122221221411231113211114111111")]
        [InlineData(BarCodeType.ITF14, "1234567890123", "12345678901231", 30, "11112112111122212112111221122211111211112221112112221121121111222221111112211")]
        [InlineData(BarCodeType.CodaBar, "123456", "a123456-b", 5, "11221211111122111112112122111111112112112111121112111121111221111212112")]
        [InlineData(BarCodeType.Code39, "CODE39-ABC", "*CODE39-ABCF*", 5, "121121211121211211112111211211111122112121112211112122111111112211211112111121212111121121112112112121211211111121221111121121211")]
        [InlineData(BarCodeType.Code128, "Hello-128", "Hello-128", 5, "2112142311131122142211142211141341111221321232212232113112221132222331112")]
        public void LinearSymbolHasCheckCharacterAndBars(BarCodeType type, string value, string encoded, int row, string widths)
        {
            // The same setup is applied to every row, and the CodaBar case shows 'a' and 'b' at
            // both ends of InternalValue. The row argument chooses which scan line Widths reads:
            // 30 for ITF14 and 5 for the rest.
            BarCode barCode = Make(type, b => { b.StartChar = 'a'; b.StopChar = 'b'; b.ShowBearer = false; });
            Bitmap bitmap = Draw(barCode, value);
            Assert.Equal(ErrorNo.NoError, barCode.ErrorNo);
            Assert.Equal(encoded, barCode.InternalValue);
            Assert.Equal(widths, Widths(bitmap, row));
        }

        [Fact]
        public void Code128SetAKeepsLettersThatSpellAControlName()
        {
            // Forcing Codeset A checks that the letters "GS1" reach InternalValue unchanged.
            BarCode barCode = Make(BarCodeType.Code128, b => b.Codeset = Codeset.CodesetA);
            Draw(barCode, "GS1");
            Assert.Equal(ErrorNo.NoError, barCode.ErrorNo);
            Assert.Equal("GS1", barCode.InternalValue);
        }

        [Fact]
        public void BlackRatioWidensBarsOnBothEdgesInMillimetres()
        {
            // The first bar of the start character is narrow: 2 mm at 96 dpi is about 7.6 pixels, and 150% about 11.3.
            BarCode barCode = Make(BarCodeType.CodaBar, b => { b.Unit = Unit.Millimeter; b.Element = 2; b.BlackRatio = 150; });
            Bitmap bitmap = Draw(barCode, "1");
            int x = 0;
            while (!Dark(bitmap, x, 5)) x++;
            int start = x;
            while (Dark(bitmap, x, 5)) x++;
            // The range 11 to 12 accepts the 11.3-pixel width rounded either way.
            Assert.InRange(x - start, 11, 12);
        }

        [Fact]
        public void CustomerBarCodeHasCheckCodeAndBarKinds()
        {
            BarCode barCode = Make(BarCodeType.CustomerBarCode);
            Bitmap bitmap = Draw(barCode, "1234567");
            // Codes 1..7 and thirteen CC4 (14) fillers add up to 210; 19 - 210 % 19 = 18 is CC8.
            Assert.Equal(18 + 1, (int)barCode.InternalValue[21]);
            // L long, U upper half, D lower half, T timing bar.
            StringBuilder kinds = new StringBuilder();
            // Each dark run along the middle row counts as one bar. The top and bottom rows then
            // tell its kind, and the inner while skips the rest of that bar's pixels.
            for (int x = 0; x < bitmap.Width; x++)
            {
                if (!Dark(bitmap, x, bitmap.Height / 2))
                    continue;
                bool top = Dark(bitmap, x, 0), bottom = Dark(bitmap, x, bitmap.Height - 1);
                kinds.Append(top && bottom ? 'L' : top ? 'U' : bottom ? 'D' : 'T');
                while (x + 1 < bitmap.Width && Dark(bitmap, x + 1, bitmap.Height / 2)) x++;
            }
            // Insert with a count of 13 puts "TDU" in thirteen times, one for each CC4 filler
            // counted in the comment above.
            Assert.Equal("LD" + "LLTLDUDLULUDLTLDULULD" + new StringBuilder().Insert(0, "TDU", 13) + "LLL" + "DL", kinds.ToString());
        }

        [Fact]
        public void Pdf417RowsStartAndStopWithTheirPatterns()
        {
            Bitmap bitmap = Draw(Make(BarCodeType.PDF417), "PDF417");
            // Row 2 is read, and because widths are normalised, the 8-unit bar at the start of the
            // row reads as the digit 8.
            string widths = Widths(bitmap, 2);
            Assert.StartsWith("81111113", widths);
            Assert.EndsWith("7113111" + "21", widths);
        }

        [Fact]
        public void QRCodeModel2MatrixForMixedModes()
        {
            BarCode barCode = Make(BarCodeType.QRCode, b => b.QRModel = QRModel.Model2);
            Bitmap bitmap = Draw(barCode, "QR-01234567ab");
            // No version is set, so the component chooses Version 1 (21 by 21 modules) for this
            // value.
            Assert.Equal(QRVersion.Version1, barCode.InternalQRVersion);
            string[] expected =
            {
                "#######.###.#.#######",
                "#.....#...###.#.....#",
                "#.###.#....##.#.###.#",
                "#.###.#.###...#.###.#",
                "#.###.#.#...#.#.###.#",
                "#.....#.#..#..#.....#",
                "#######.#.#.#.#######",
                "........##.##........",
                "#...#.######.#####..#",
                "##......#..###..#...#",
                "#..#####.###....#####",
                "####...####....##...#",
                "..##.##...#.###.#.##.",
                "........###.#.##.####",
                "#######.#...#..#.#.##",
                "#.....#..#.####.##.#.",
                "#.###.#.#.##.###..###",
                "#.###.#...#.####...##",
                "#.###.#..#.#..####...",
                "#.....#...##.##..#..#",
                "#######.#..####...###",
            };
            // 21 modules plus 4 quiet-zone modules on each side give 29 modules, at 2 pixels each.
            Assert.Equal(29 * 2, bitmap.Width);
            for (int y = 0; y < 21; y++)
            {
                StringBuilder row = new StringBuilder();
                for (int x = 0; x < 21; x++)
                    row.Append(Module(bitmap, x, y) == 1 ? '#' : '.');
                Assert.Equal(expected[y], row.ToString());
            }
        }

        [Theory]
        [InlineData(QRModel.Model2, 0x5E7C)]
        [InlineData(QRModel.Model1, 0x224B)]
        public void QRCodeFormatBitsCarryLevelMaskAndModel(QRModel model, int format)
        {
            BarCode barCode = Make(BarCodeType.QRCode, b => { b.QRModel = model; b.QRLevel = QRLevel.LevelM; b.QRMask = QRMask.Mask010; });
            Bitmap bitmap = Draw(barCode, "FORMAT");
            // Removing the 8-pixel quiet zone on each side and halving gives the module count: (58
            // - 16) / 2 = 21 for Version 1.
            int size = (bitmap.Width - 16) / 2;
            int first = 0, second = 0;
            // Bits are read from 14 down to 0 and shifted in, so bit 14 ends up as the most
            // significant bit of the result.
            for (int i = 14; i >= 0; i--)
            {
                // Bit i sits at the same places in every QR symbol (both copies).
                first = first << 1 | (i < 8 ? Module(bitmap, 8, i < 6 ? i : i + 1) : Module(bitmap, i < 9 ? 7 : 14 - i, 8));
                // In the second copy, bits 0 to 7 run leftward along row 8 from column size - 1.
                // Bits 8 to 14 run down column 8 from row size - 7; with size 21, bit 8 is at row
                // 14 and bit 14 at row 20.
                second = second << 1 | (i < 8 ? Module(bitmap, size - 1 - i, 8) : Module(bitmap, 8, size - 15 + i));
            }
            Assert.Equal(format, first);
            Assert.Equal(format, second);
            // The module at column 8, row size - 8 must be dark; in Version 1 that is (8, 13).
            Assert.Equal(1, Module(bitmap, 8, size - 8));
        }

        [Fact]
        public void QRCodeVersionBitsFromVersion7()
        {
            BarCode barCode = Make(BarCodeType.QRCode, b => { b.QRModel = QRModel.Model2; b.QRVersion = QRVersion.Version7; });
            Bitmap bitmap = Draw(barCode, "VERSION 7");
            Assert.Equal(QRVersion.Version7, barCode.InternalQRVersion);
            // The size formula gives 7 * 4 + 17 = 45 modules for Version 7.
            int size = 7 * 4 + 17, lowerLeft = 0, upperRight = 0;
            for (int i = 17; i >= 0; i--)
            {
                // The lower-left block is 6 columns by 3 rows, with bit i at column i / 3 and row
                // size - 11 + i % 3. For example, bit 17 is at (5, 36). The upper-right block uses
                // the same places with rows and columns swapped.
                lowerLeft = lowerLeft << 1 | Module(bitmap, i / 3, size - 11 + i % 3);
                upperRight = upperRight << 1 | Module(bitmap, size - 11 + i % 3, i / 3);
            }
            // Both copies must carry the same 18-bit value, with bit 17 as the most significant
            // bit.
            Assert.Equal(0x07C94, lowerLeft);
            Assert.Equal(0x07C94, upperRight);
        }

        [Fact]
        public void QRCodeConnectedSymbolsEndAtTheLastOne()
        {
            List<ErrorNo> errors = new List<ErrorNo>();
            BarCode barCode = Make(BarCodeType.QRCode, b =>
            {
                b.QRModel = QRModel.Model2;
                b.QRVersion = QRVersion.Version1;
                b.QRConnect = QRConnect.AutoConnect;
                b.QRSymbolNumber = 3;
                b.Error += (s, e) => errors.Add(e.ErrorNo);
            });
            // Version 1-M holds 28 digits after the 20-bit header, so 100 digits take symbols 0 to 3.
            Draw(barCode, new string('7', 100));
            // Symbol number 3 is still inside the four connected symbols, so no error is raised.
            Assert.Empty(errors);
            barCode.QRSymbolNumber = 4;
            // Asking for symbol 4, past the last one, returns no image and raises exactly one
            // QRConnectPos error.
            Assert.Null(barCode.GetBarCodeImage(ImageFormat.Png));
            Assert.Equal(ErrorNo.QRConnectPos, Assert.Single(errors));
        }

        [Fact]
        public void BadValueRaisesErrorWithItsMessage()
        {
            List<ErrorNo> errors = new List<ErrorNo>();
            // The handler is attached before any property is set, so any error from the Type or
            // Unit assignments would be recorded.
            BarCode barCode = new BarCode();
            barCode.Error += (s, e) => errors.Add(e.ErrorNo);
            // JAN13 and Pixel are the first members of their enums and must be accepted.
            barCode.Type = BarCodeType.CodaBar;
            barCode.Type = BarCodeType.JAN13;
            barCode.Unit = Unit.Pixel;
            Assert.Empty(errors);
            Assert.Equal(BarCodeType.JAN13, barCode.Type);
            // "12AB" holds letters, which JAN13 does not accept.
            barCode.Value = "12AB";
            Assert.Null(barCode.GetBarCodeImage(ImageFormat.Png));
            Assert.Equal(ErrorNo.Value, Assert.Single(errors));
            // The message keeps the literal "{value}" placeholder rather than the rejected value.
            Assert.Equal("Invalid value.({value})", barCode.ErrorMessage);

            // Only the last recorded error is checked, since the list now holds the earlier one as
            // well.
            barCode.Type = BarCodeType.Code39;
            barCode.Value = "lower";
            Assert.Null(barCode.GetBarCodeImage(ImageFormat.Png));
            Assert.Equal(ErrorNo.Value, errors[errors.Count - 1]);
        }

        [Theory]
        [InlineData(BarCodeType.JAN13)]
        [InlineData(BarCodeType.UPCA)]
        [InlineData(BarCodeType.UPCE)]
        [InlineData(BarCodeType.ITF14)]
        public void NonDigitIsAValueErrorButTheSymbolKeepsItsSize(BarCodeType type)
        {
            // Both components share a type and a length and differ only in the letter at the sixth
            // place.
            BarCode digits = Make(type), letter = Make(type);
            digits.Value = "0123456";
            letter.Value = "01234A6";
            // The all-digit symbol's width in millimetres is the reference for the range check
            // below.
            double width = digits.GetScaleSize(Unit.Millimeter).Width;
            // The letter takes the blank pattern row; in ITF that row has no wide element, so the
            // symbol comes out a little narrower.
            Assert.InRange(letter.GetScaleSize(Unit.Millimeter).Width, width * 0.95, width);
            // ErrorNo already reads Value after only GetScaleSize has run, before any image is
            // requested.
            Assert.Equal(ErrorNo.Value, letter.ErrorNo);
            Assert.Null(letter.GetBarCodeImage(ImageFormat.Png));
        }

        [Fact]
        public void CodaBarWeightedCheckDigitSkipsNonDigits()
        {
            BarCode barCode = Make(BarCodeType.CodaBar, b => b.CheckPattern = CheckPattern.Modulus10Weight2);
            Draw(barCode, "12-34");
            // As for "1234": (4 + 2) * 2 + 3 + 1 = 16, so the check digit is 4.
            Assert.Equal("a12-344a", barCode.InternalValue);
        }

        [Fact]
        public void CodaBarFitsTheRequestedBarWidthWithCharacterGaps()
        {
            BarCode barCode = Make(BarCodeType.CodaBar, b => { b.Unit = Unit.Millimeter; b.CharGap = 1; b.BarWidth = 60; });
            barCode.Value = "123456";
            // The total width must equal the requested 60 mm to six decimal places, with the
            // character gaps included.
            Assert.Equal(60.0, barCode.GetScaleSize(Unit.Millimeter).Width, 6);
        }
    }
}
