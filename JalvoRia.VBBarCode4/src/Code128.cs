/*
 * Encodes a text as a Code 128 bar pattern and draws it. Setting Value pads or cuts the text and
 * passes it to ConvertValue, which returns the symbol values with a start code and set-switch
 * symbols and also fills internalString with the text to print. Value then expands each symbol
 * through the width table into one byte per module (1 bar, 0 space) and appends the modulo-103
 * check symbol and the stop pattern. CalcBarWidth, CalcBarCodeSize and GetScaleSize derive module
 * width and overall size from patternSize and barCodePattern. Draw paints the background, bars and
 * text, and uses the font and charHeight that CalcBarCodeSize sets, so Value, then sizing, then
 * Draw is the working order.
 */
namespace JalvoRia.VBBarCode4
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    /// <summary>
    /// Code128クラス
    /// </summary>
    internal class Code128 : BarCodeBase
    {
        /// <summary>
        /// GS1-128同等の文字列の長さ
        /// </summary>
        private const int MAX_GS1FIXED = 49;

        #region 変換テーブル
        /// <summary>
        /// Widths of one 11-module symbol as six alternating runs, bar first: b1, b3 and b5 are
        /// bars and b2, b4 and b6 are spaces, each 1 to 4 modules wide. For example, 2+1+2+2+2+2 =
        /// 11.
        /// </summary>
        private struct BitData
        {
            public byte b1;
            public byte b2;
            public byte b3;
            public byte b4;
            public byte b5;
            public byte b6;
            /// <summary>
            /// The six widths packed 4 bits each, b1 in bits 0-3 up to b6 in bits 20-23;
            /// (2,1,2,2,2,2) gives 0x222212. Value reads run b with the mask 0xF &lt;&lt; 4b and
            /// then shifts it right by 4b.
            /// </summary>
            public uint dat;
            public BitData(byte b1, byte b2, byte b3, byte b4, byte b5, byte b6)
            {
                this.b1 = b1;
                this.b2 = b2;
                this.b3 = b3;
                this.b4 = b4;
                this.b5 = b5;
                this.b6 = b6;
                // Only the low nibble of each width is kept, which holds every width in the table
                // since none exceeds 4.
                this.dat = (byte)(b1 & 0xF)
                        | (uint)(byte)(b2 & 0xF) << 4
                        | (uint)(byte)(b3 & 0xF) << 8
                        | (uint)(byte)(b4 & 0xF) << 12
                        | (uint)(byte)(b5 & 0xF) << 16
                        | (uint)(byte)(b6 & 0xF) << 20;
            }
        }

        /// <summary>
        /// Indexed by symbol value 0 to 106. Entries 103 to 105 are the three start patterns,
        /// reached when Value subtracts one from the set bytes 104 to 106 that ConvertValue puts
        /// first. The check symbol indexes this table directly with its value 0 to 102, while the
        /// 13-module stop pattern is written by Value itself and is not read from here.
        /// </summary>
        private static BitData[] barCode = new BitData[] {
            new BitData(2, 1, 2, 2, 2, 2), // 0:  '212222'
            new BitData(2, 2, 2, 1, 2, 2), // 1:  '222122'
            new BitData(2, 2, 2, 2, 2, 1), // 2:  '222221'
            new BitData(1, 2, 1, 2, 2, 3), // 3:  '121223'
            new BitData(1, 2, 1, 3, 2, 2), // 4:  '121322'
            new BitData(1, 3, 1, 2, 2, 2), // 5:  '131222'
            new BitData(1, 2, 2, 2, 1, 3), // 6:  '122213'
            new BitData(1, 2, 2, 3, 1, 2), // 7:  '122312'
            new BitData(1, 3, 2, 2, 1, 2), // 8:  '132212'
            new BitData(2, 2, 1, 2, 1, 3), // 9:  '221213'
            new BitData(2, 2, 1, 3, 1, 2), // 10: '221312'
            new BitData(2, 3, 1, 2, 1, 2), // 11: '231212'
            new BitData(1, 1, 2, 2, 3, 2), // 12: '112232'
            new BitData(1, 2, 2, 1, 3, 2), // 13: '122132'
            new BitData(1, 2, 2, 2, 3, 1), // 14: '122231'
            new BitData(1, 1, 3, 2, 2, 2), // 15: '113222'
            new BitData(1, 2, 3, 1, 2, 2), // 16: '123122'
            new BitData(1, 2, 3, 2, 2, 1), // 17: '123221'
            new BitData(2, 2, 3, 2, 1, 1), // 18: '223211'
            new BitData(2, 2, 1, 1, 3, 2), // 19: '221132'
            new BitData(2, 2, 1, 2, 3, 1), // 20: '221231'
            new BitData(2, 1, 3, 2, 1, 2), // 21: '213212'
            new BitData(2, 2, 3, 1, 1, 2), // 22: '223112'
            new BitData(3, 1, 2, 1, 3, 1), // 23: '312131'
            new BitData(3, 1, 1, 2, 2, 2), // 24: '311222'
            new BitData(3, 2, 1, 1, 2, 2), // 25: '321122'
            new BitData(3, 2, 1, 2, 2, 1), // 26: '321221'
            new BitData(3, 1, 2, 2, 1, 2), // 27: '312212'
            new BitData(3, 2, 2, 1, 1, 2), // 28: '322112'
            new BitData(3, 2, 2, 2, 1, 1), // 29: '322211'
            new BitData(2, 1, 2, 1, 2, 3), // 30: '212123'
            new BitData(2, 1, 2, 3, 2, 1), // 31: '212321'
            new BitData(2, 3, 2, 1, 2, 1), // 32: '232121'
            new BitData(1, 1, 1, 3, 2, 3), // 33: '111323'
            new BitData(1, 3, 1, 1, 2, 3), // 34: '131123'
            new BitData(1, 3, 1, 3, 2, 1), // 35: '131321'
            new BitData(1, 1, 2, 3, 1, 3), // 36: '112313'
            new BitData(1, 3, 2, 1, 1, 3), // 37: '132113'
            new BitData(1, 3, 2, 3, 1, 1), // 38: '132311'
            new BitData(2, 1, 1, 3, 1, 3), // 39: '211313'
            new BitData(2, 3, 1, 1, 1, 3), // 40: '231113'
            new BitData(2, 3, 1, 3, 1, 1), // 41: '231311'
            new BitData(1, 1, 2, 1, 3, 3), // 42: '112133'
            new BitData(1, 1, 2, 3, 3, 1), // 43: '112331'
            new BitData(1, 3, 2, 1, 3, 1), // 44: '132131'
            new BitData(1, 1, 3, 1, 2, 3), // 45: '113123'
            new BitData(1, 1, 3, 3, 2, 1), // 46: '113321'
            new BitData(1, 3, 3, 1, 2, 1), // 47: '133121'
            new BitData(3, 1, 3, 1, 2, 1), // 48: '313121'
            new BitData(2, 1, 1, 3, 3, 1), // 49: '211331'
            new BitData(2, 3, 1, 1, 3, 1), // 50: '231131'
            new BitData(2, 1, 3, 1, 1, 3), // 51: '213113'
            new BitData(2, 1, 3, 3, 1, 1), // 52: '213311'
            new BitData(2, 1, 3, 1, 3, 1), // 53: '213131'
            new BitData(3, 1, 1, 1, 2, 3), // 54: '311123'
            new BitData(3, 1, 1, 3, 2, 1), // 55: '311321'
            new BitData(3, 3, 1, 1, 2, 1), // 56: '331121'
            new BitData(3, 1, 2, 1, 1, 3), // 57: '312113'
            new BitData(3, 1, 2, 3, 1, 1), // 58: '312311'
            new BitData(3, 3, 2, 1, 1, 1), // 59: '332111'
            new BitData(3, 1, 4, 1, 1, 1), // 60: '314111'
            new BitData(2, 2, 1, 4, 1, 1), // 61: '221411'
            new BitData(4, 3, 1, 1, 1, 1), // 62: '431111'
            new BitData(1, 1, 1, 2, 2, 4), // 63: '111224'
            new BitData(1, 1, 1, 4, 2, 2), // 64: '111422'
            new BitData(1, 2, 1, 1, 2, 4), // 65: '121124'
            new BitData(1, 2, 1, 4, 2, 1), // 66: '121421'
            new BitData(1, 4, 1, 1, 2, 2), // 67: '141122'
            new BitData(1, 4, 1, 2, 2, 1), // 68: '141221'
            new BitData(1, 1, 2, 2, 1, 4), // 69: '112214'
            new BitData(1, 1, 2, 4, 1, 2), // 70: '112412'
            new BitData(1, 2, 2, 1, 1, 4), // 71: '122114'
            new BitData(1, 2, 2, 4, 1, 1), // 72: '122411'
            new BitData(1, 4, 2, 1, 1, 2), // 73: '142112'
            new BitData(1, 4, 2, 2, 1, 1), // 74: '142211'
            new BitData(2, 4, 1, 2, 1, 1), // 75: '241211'
            new BitData(2, 2, 1, 1, 1, 4), // 76: '221114'
            new BitData(4, 1, 3, 1, 1, 1), // 77: '413111'
            new BitData(2, 4, 1, 1, 1, 2), // 78: '241112'
            new BitData(1, 3, 4, 1, 1, 1), // 79: '134111'
            new BitData(1, 1, 1, 2, 4, 2), // 80: '111242'
            new BitData(1, 2, 1, 1, 4, 2), // 81: '121142'
            new BitData(1, 2, 1, 2, 4, 1), // 82: '121241'
            new BitData(1, 1, 4, 2, 1, 2), // 83: '114212'
            new BitData(1, 2, 4, 1, 1, 2), // 84: '124112'
            new BitData(1, 2, 4, 2, 1, 1), // 85: '124211'
            new BitData(4, 1, 1, 2, 1, 2), // 86: '411212'
            new BitData(4, 2, 1, 1, 1, 2), // 87: '421112'
            new BitData(4, 2, 1, 2, 1, 1), // 88: '421211'
            new BitData(2, 1, 2, 1, 4, 1), // 89: '212141'
            new BitData(2, 1, 4, 1, 2, 1), // 90: '214121'
            new BitData(4, 1, 2, 1, 2, 1), // 91: '412121'
            new BitData(1, 1, 1, 1, 4, 3), // 92: '111143'
            new BitData(1, 1, 1, 3, 4, 1), // 93: '111341'
            new BitData(1, 3, 1, 1, 4, 1), // 94: '131141'
            new BitData(1, 1, 4, 1, 1, 3), // 95: '114113'
            new BitData(1, 1, 4, 3, 1, 1), // 96: '114311'
            new BitData(4, 1, 1, 1, 1, 3), // 97: '411113'
            new BitData(4, 1, 1, 3, 1, 1), // 98: '411311'
            new BitData(1, 1, 3, 1, 4, 1), // 99: '113141'
            new BitData(1, 1, 4, 1, 3, 1), // 100:'114131'
            new BitData(3, 1, 1, 1, 4, 1), // 101:'311141'
            new BitData(4, 1, 1, 1, 3, 1), // 102:'411131'
            new BitData(2, 1, 1, 4, 1, 2), // 103:'211412'
            new BitData(2, 1, 1, 2, 1, 4), // 104:'211214'
            new BitData(2, 1, 1, 2, 3, 2), // 105:'211232'
            new BitData(2, 1, 2, 2, 2, 2), // 106:'212222'
        };

        /// <summary>
        /// One way to write a symbol value in one character set: chr is the input text to match,
        /// val the symbol value, cset the set number (0, 1 or 2) and len how many input chars a
        /// match consumes.
        /// </summary>
        private struct CharValue
        {
            public string chr;
            public int val;
            public byte cset;
            public byte len;
            public CharValue(string chr, int val, byte cset, byte len)
            {
                this.chr = chr;
                this.val = val;
                this.cset = cset;
                // A len of 0 means take it from chr. The terminator has a null chr and keeps len
                // 0, which places it last after ConvertValue's longest-first sort, where it stops
                // both search loops.
                if (len == 0 && chr != null)
                {
                    this.len = (byte)chr.Length;
                }
                else
                {
                    this.len = len;
                }
            }
        }
        /// <summary>
        /// Three entries per value 0 to 102. cset 1 holds printable ASCII from space to '}' plus
        /// "~~" and "~DEL". cset 0 holds space to '_' for values 0 to 63, then '~'-prefixed
        /// control-character names. cset 2 holds the two-digit pairs "00" to "99". Tokens such as
        /// "~FNC1", "~SHIFT" or "~CODEA" let the text name special symbols, and "~~" stands for a
        /// literal tilde. The last two non-null entries map raw 0x7F and 0x1F chars to value 95.
        /// ConvertValue reorders this shared array in place.
        /// </summary>
        private static CharValue[] charValue = new CharValue[] {
            new CharValue(" ", 0, 1, 0),
            new CharValue(" ", 0, 0, 0),
            new CharValue("00", 0, 2, 0),
            new CharValue("!", 1, 1, 0),
            new CharValue("!", 1, 0, 0),
            new CharValue("01", 1, 2, 0),
            new CharValue("\"", 2, 1, 0),
            new CharValue("\"", 2, 0, 0),
            new CharValue("02", 2, 2, 0),
            new CharValue("#", 3, 1, 0),
            new CharValue("#", 3, 0, 0),
            new CharValue("03", 3, 2, 0),
            new CharValue("$", 4, 1, 0),
            new CharValue("$", 4, 0, 0),
            new CharValue("04", 4, 2, 0),
            new CharValue("%", 5, 1, 0),
            new CharValue("%", 5, 0, 0),
            new CharValue("05", 5, 2, 0),
            new CharValue("&", 6, 1, 0),
            new CharValue("&", 6, 0, 0),
            new CharValue("06", 6, 2, 0),
            new CharValue("'", 7, 1, 0),
            new CharValue("'", 7, 0, 0),
            new CharValue("07", 7, 2, 0),
            new CharValue("(", 8, 1, 0),
            new CharValue("(", 8, 0, 0),
            new CharValue("08", 8, 2, 0),
            new CharValue(")", 9, 1, 0),
            new CharValue(")", 9, 0, 0),
            new CharValue("09", 9, 2, 0),
            new CharValue("*", 10, 1, 0),
            new CharValue("*", 10, 0, 0),
            new CharValue("10", 10, 2, 0),
            new CharValue("+", 11, 1, 0),
            new CharValue("+", 11, 0, 0),
            new CharValue("11", 11, 2, 0),
            new CharValue(",", 12, 1, 0),
            new CharValue(",", 12, 0, 0),
            new CharValue("12", 12, 2, 0),
            new CharValue("-", 13, 1, 0),
            new CharValue("-", 13, 0, 0),
            new CharValue("13", 13, 2, 0),
            new CharValue(".", 14, 1, 0),
            new CharValue(".", 14, 0, 0),
            new CharValue("14", 14, 2, 0),
            new CharValue("/", 15, 1, 0),
            new CharValue("/", 15, 0, 0),
            new CharValue("15", 15, 2, 0),
            new CharValue("0", 16, 1, 0),
            new CharValue("0", 16, 0, 0),
            new CharValue("16", 16, 2, 0),
            new CharValue("1", 17, 1, 0),
            new CharValue("1", 17, 0, 0),
            new CharValue("17", 17, 2, 0),
            new CharValue("2", 18, 1, 0),
            new CharValue("2", 18, 0, 0),
            new CharValue("18", 18, 2, 0),
            new CharValue("3", 19, 1, 0),
            new CharValue("3", 19, 0, 0),
            new CharValue("19", 19, 2, 0),
            new CharValue("4", 20, 1, 0),
            new CharValue("4", 20, 0, 0),
            new CharValue("20", 20, 2, 0),
            new CharValue("5", 21, 1, 0),
            new CharValue("5", 21, 0, 0),
            new CharValue("21", 21, 2, 0),
            new CharValue("6", 22, 1, 0),
            new CharValue("6", 22, 0, 0),
            new CharValue("22", 22, 2, 0),
            new CharValue("7", 23, 1, 0),
            new CharValue("7", 23, 0, 0),
            new CharValue("23", 23, 2, 0),
            new CharValue("8", 24, 1, 0),
            new CharValue("8", 24, 0, 0),
            new CharValue("24", 24, 2, 0),
            new CharValue("9", 25, 1, 0),
            new CharValue("9", 25, 0, 0),
            new CharValue("25", 25, 2, 0),
            new CharValue(":", 26, 1, 0),
            new CharValue(":", 26, 0, 0),
            new CharValue("26", 26, 2, 0),
            new CharValue(";", 27, 1, 0),
            new CharValue(";", 27, 0, 0),
            new CharValue("27", 27, 2, 0),
            new CharValue("<", 28, 1, 0),
            new CharValue("<", 28, 0, 0),
            new CharValue("28", 28, 2, 0),
            new CharValue("=", 29, 1, 0),
            new CharValue("=", 29, 0, 0),
            new CharValue("29", 29, 2, 0),
            new CharValue(">", 30, 1, 0),
            new CharValue(">", 30, 0, 0),
            new CharValue("30", 30, 2, 0),
            new CharValue("?", 31, 1, 0),
            new CharValue("?", 31, 0, 0),
            new CharValue("31", 31, 2, 0),
            new CharValue("@", 32, 1, 0),
            new CharValue("@", 32, 0, 0),
            new CharValue("32", 32, 2, 0),
            new CharValue("A", 33, 1, 0),
            new CharValue("A", 33, 0, 0),
            new CharValue("33", 33, 2, 0),
            new CharValue("B", 34, 1, 0),
            new CharValue("B", 34, 0, 0),
            new CharValue("34", 34, 2, 0),
            new CharValue("C", 35, 1, 0),
            new CharValue("C", 35, 0, 0),
            new CharValue("35", 35, 2, 0),
            new CharValue("D", 36, 1, 0),
            new CharValue("D", 36, 0, 0),
            new CharValue("36", 36, 2, 0),
            new CharValue("E", 37, 1, 0),
            new CharValue("E", 37, 0, 0),
            new CharValue("37", 37, 2, 0),
            new CharValue("F", 38, 1, 0),
            new CharValue("F", 38, 0, 0),
            new CharValue("38", 38, 2, 0),
            new CharValue("G", 39, 1, 0),
            new CharValue("G", 39, 0, 0),
            new CharValue("39", 39, 2, 0),
            new CharValue("H", 40, 1, 0),
            new CharValue("H", 40, 0, 0),
            new CharValue("40", 40, 2, 0),
            new CharValue("I", 41, 1, 0),
            new CharValue("I", 41, 0, 0),
            new CharValue("41", 41, 2, 0),
            new CharValue("J", 42, 1, 0),
            new CharValue("J", 42, 0, 0),
            new CharValue("42", 42, 2, 0),
            new CharValue("K", 43, 1, 0),
            new CharValue("K", 43, 0, 0),
            new CharValue("43", 43, 2, 0),
            new CharValue("L", 44, 1, 0),
            new CharValue("L", 44, 0, 0),
            new CharValue("44", 44, 2, 0),
            new CharValue("M", 45, 1, 0),
            new CharValue("M", 45, 0, 0),
            new CharValue("45", 45, 2, 0),
            new CharValue("N", 46, 1, 0),
            new CharValue("N", 46, 0, 0),
            new CharValue("46", 46, 2, 0),
            new CharValue("O", 47, 1, 0),
            new CharValue("O", 47, 0, 0),
            new CharValue("47", 47, 2, 0),
            new CharValue("P", 48, 1, 0),
            new CharValue("P", 48, 0, 0),
            new CharValue("48", 48, 2, 0),
            new CharValue("Q", 49, 1, 0),
            new CharValue("Q", 49, 0, 0),
            new CharValue("49", 49, 2, 0),
            new CharValue("R", 50, 1, 0),
            new CharValue("R", 50, 0, 0),
            new CharValue("50", 50, 2, 0),
            new CharValue("S", 51, 1, 0),
            new CharValue("S", 51, 0, 0),
            new CharValue("51", 51, 2, 0),
            new CharValue("T", 52, 1, 0),
            new CharValue("T", 52, 0, 0),
            new CharValue("52", 52, 2, 0),
            new CharValue("U", 53, 1, 0),
            new CharValue("U", 53, 0, 0),
            new CharValue("53", 53, 2, 0),
            new CharValue("V", 54, 1, 0),
            new CharValue("V", 54, 0, 0),
            new CharValue("54", 54, 2, 0),
            new CharValue("W", 55, 1, 0),
            new CharValue("W", 55, 0, 0),
            new CharValue("55", 55, 2, 0),
            new CharValue("X", 56, 1, 0),
            new CharValue("X", 56, 0, 0),
            new CharValue("56", 56, 2, 0),
            new CharValue("Y", 57, 1, 0),
            new CharValue("Y", 57, 0, 0),
            new CharValue("57", 57, 2, 0),
            new CharValue("Z", 58, 1, 0),
            new CharValue("Z", 58, 0, 0),
            new CharValue("58", 58, 2, 0),
            new CharValue("[", 59, 1, 0),
            new CharValue("[", 59, 0, 0),
            new CharValue("59", 59, 2, 0),
            new CharValue("\\", 60, 1, 0),
            new CharValue("\\", 60, 0, 0),
            new CharValue("60", 60, 2, 0),
            new CharValue("]", 61, 1, 0),
            new CharValue("]", 61, 0, 0),
            new CharValue("61", 61, 2, 0),
            new CharValue("^", 62, 1, 0),
            new CharValue("^", 62, 0, 0),
            new CharValue("62", 62, 2, 0),
            new CharValue("_", 63, 1, 0),
            new CharValue("_", 63, 0, 0),
            new CharValue("63", 63, 2, 0),
            new CharValue("`", 64, 1, 0),
            new CharValue("~NUL", 64, 0, 0),
            new CharValue("64", 64, 2, 0),
            new CharValue("a", 65, 1, 0),
            new CharValue("~SOH", 65, 0, 0),
            new CharValue("65", 65, 2, 0),
            new CharValue("b", 66, 1, 0),
            new CharValue("~STX", 66, 0, 0),
            new CharValue("66", 66, 2, 0),
            new CharValue("c", 67, 1, 0),
            new CharValue("~ETX", 67, 0, 0),
            new CharValue("67", 67, 2, 0),
            new CharValue("d", 68, 1, 0),
            new CharValue("~EOT", 68, 0, 0),
            new CharValue("68", 68, 2, 0),
            new CharValue("e", 69, 1, 0),
            new CharValue("~ENQ", 69, 0, 0),
            new CharValue("69", 69, 2, 0),
            new CharValue("f", 70, 1, 0),
            new CharValue("~ACK", 70, 0, 0),
            new CharValue("70", 70, 2, 0),
            new CharValue("g", 71, 1, 0),
            new CharValue("~BEL", 71, 0, 0),
            new CharValue("71", 71, 2, 0),
            new CharValue("h", 72, 1, 0),
            new CharValue("~BS", 72, 0, 0),
            new CharValue("72", 72, 2, 0),
            new CharValue("i", 73, 1, 0),
            new CharValue("~HT", 73, 0, 0),
            new CharValue("73", 73, 2, 0),
            new CharValue("j", 74, 1, 0),
            new CharValue("~LF", 74, 0, 0),
            new CharValue("74", 74, 2, 0),
            new CharValue("k", 75, 1, 0),
            new CharValue("~VT", 75, 0, 0),
            new CharValue("75", 75, 2, 0),
            new CharValue("l", 76, 1, 0),
            new CharValue("~FF", 76, 0, 0),
            new CharValue("76", 76, 2, 0),
            new CharValue("m", 77, 1, 0),
            new CharValue("~CR", 77, 0, 0),
            new CharValue("77", 77, 2, 0),
            new CharValue("n", 78, 1, 0),
            new CharValue("~SO", 78, 0, 0),
            new CharValue("78", 78, 2, 0),
            new CharValue("o", 79, 1, 0),
            new CharValue("~SI", 79, 0, 0),
            new CharValue("79", 79, 2, 0),
            new CharValue("p", 80, 1, 0),
            new CharValue("~DLE", 80, 0, 0),
            new CharValue("80", 80, 2, 0),
            new CharValue("q", 81, 1, 0),
            new CharValue("~DC1", 81, 0, 0),
            new CharValue("81", 81, 2, 0),
            new CharValue("r", 82, 1, 0),
            new CharValue("~DC2", 82, 0, 0),
            new CharValue("82", 82, 2, 0),
            new CharValue("s", 83, 1, 0),
            new CharValue("~DC3", 83, 0, 0),
            new CharValue("83", 83, 2, 0),
            new CharValue("t", 84, 1, 0),
            new CharValue("~DC4", 84, 0, 0),
            new CharValue("84", 84, 2, 0),
            new CharValue("u", 85, 1, 0),
            new CharValue("~NAK", 85, 0, 0),
            new CharValue("85", 85, 2, 0),
            new CharValue("v", 86, 1, 0),
            new CharValue("~SYN", 86, 0, 0),
            new CharValue("86", 86, 2, 0),
            new CharValue("w", 87, 1, 0),
            new CharValue("~ETB", 87, 0, 0),
            new CharValue("87", 87, 2, 0),
            new CharValue("x", 88, 1, 0),
            new CharValue("~CAN", 88, 0, 0),
            new CharValue("88", 88, 2, 0),
            new CharValue("y", 89, 1, 0),
            new CharValue("~EM", 89, 0, 0),
            new CharValue("89", 89, 2, 0),
            new CharValue("z", 90, 1, 0),
            new CharValue("~SUB", 90, 0, 0),
            new CharValue("90", 90, 2, 0),
            new CharValue("{", 91, 1, 0),
            new CharValue("~ESC", 91, 0, 0),
            new CharValue("91", 91, 2, 0),
            new CharValue("|", 92, 1, 0),
            new CharValue("~FS", 92, 0, 0),
            new CharValue("92", 92, 2, 0),
            new CharValue("}", 93, 1, 0),
            new CharValue("~GS", 93, 0, 0),
            new CharValue("93", 93, 2, 0),
            new CharValue("~~", 94, 1, 0),
            new CharValue("~RS", 94, 0, 0),
            new CharValue("94", 94, 2, 0),
            new CharValue("~DEL", 95, 1, 0),
            new CharValue("~US", 95, 0, 0),
            new CharValue("95", 95, 2, 0),
            new CharValue("~FNC3", 96, 1, 0),
            new CharValue("~FNC3", 96, 0, 0),
            new CharValue("96", 96, 2, 0),
            new CharValue("~FNC2", 97, 1, 0),
            new CharValue("~FNC2", 97, 0, 0),
            new CharValue("97", 97, 2, 0),
            new CharValue("~SHIFT", 98, 1, 0),
            new CharValue("~SHIFT", 98, 0, 0),
            new CharValue("98", 98, 2, 0),
            new CharValue("~CODEC", 99, 1, 0),
            new CharValue("~CODEC", 99, 0, 0),
            new CharValue("99", 99, 2, 0),
            new CharValue("~FNC4", 100, 1, 0),
            new CharValue("~CODEB", 100, 0, 0),
            new CharValue("~CODEB", 100,2, 0),
            new CharValue("~CODEA", 101, 1, 0),
            new CharValue("~FNC4", 101, 0, 0),
            new CharValue("~CODEA", 101,2, 0),
            new CharValue("~FNC1", 102, 1, 0),
            new CharValue("~FNC1", 102, 0, 0),
            new CharValue("~FNC1", 102,2, 0),
            new CharValue("\x7F", 95, 1, 0),
            new CharValue("\x1F", 95, 0, 0),
            new CharValue(null, 106, 0, 0),
        };
        #endregion
        /// <summary>
        /// Only hands the properties to BarCodeBase; no pattern exists and patternSize is not set
        /// here until Value is assigned.
        /// </summary>
        public Code128(BarCodeProperties barCodeProp)
            : base(barCodeProp)
        {
        }

        public string Value
        {
            // Returns barCodeString, the text after padding, cutting and the GS1Fixed check char,
            // which can differ from the text last assigned.
            get
            {
                return this.barCodeString;
            }
            // Rebuilds barCodeString, internalString, patternSize and barCodePattern from the new
            // text. An exception at any step only sets errorNo to ErrorNo.Value, so fields
            // assigned before the failing step keep their new values and later ones keep their
            // old.
            set
            {
                this.errorNo = ErrorNo.NoError;
                try
                {
                    // For types other than GS1Fixed the length is the input length, so the copy
                    // loop below reproduces the text unchanged.
                    this.length = value.Length;
                    if (this.barCodeProp.Type == BarCodeType.GS1Fixed)
                    {
                        this.length = MAX_GS1FIXED; // GS1-128 Width fixed barcode
                    }
                    int i, b;
                    char[] newVal = new char[this.length];
                    // Short text is padded with '0'. For GS1Fixed, "12" becomes "12" followed by
                    // 47 zeros, and then index 48 is replaced by the check char.
                    for (i = 0; i < this.length; i++)
                    {
                        char c = '0';
                        if (value.Length > i)
                        {
                            c = value[i];
                        }
                        newVal[i] = c;
                    }
                    if (this.barCodeProp.Type == BarCodeType.GS1Fixed)
                    {
                        // Whatever the caller put at index 48 is discarded. The check covers the
                        // 43 chars at indices 5 through 47 (MAX_GS1FIXED - 6 = 43 starting at 5).
                        newVal[48] = Tools.Modulus10Weight3(new string(newVal, 5, MAX_GS1FIXED - 6));
                    }
                    this.barCodeString = new string(newVal, 0, this.length);
                    String tmpValue = ConvertValue(this.barCodeString);
                    // ConvertValue has already set internalString. GS1Fixed needs at least 44
                    // printable chars there because Draw slices indices 0 to 43 from it. This
                    // return also skips the InternalValue update at the end of the setter.
                    if (this.barCodeProp.Type == BarCodeType.GS1Fixed && this.internalString.Length < 44)
                    {
                        this.errorNo = ErrorNo.Value;
                        return;
                    }
                    // パターン探し
                    int ptn = 0;
                    // Eleven modules for each char of tmpValue (start, data and switch symbols),
                    // eleven for the check symbol and 13 for the stop. For example, a start code
                    // and two data symbols give (3 + 1) * 11 + 13 = 57.
                    this.patternSize = (tmpValue.Length + 1) * 11 + 13;
                    this.barCodePattern = new byte[this.patternSize];
                    uint i6 = 0x0F;

                    // Each char of tmpValue is a symbol value plus one, and the leading set byte
                    // 104 to 106 gives start values 103 to 105, so c - 1 indexes barCode. Each
                    // symbol writes exactly 11 bytes, which keeps ptn inside the size computed
                    // above.
                    foreach (char c in tmpValue)
                    {
                        i6 = 0x0F;
                        for (b = 0; b < 6; b++)
                        {
                            int wextract = (int)(Code128.barCode[c - 1].dat & i6);
                            wextract >>= b * 4;
                            // Even b is a bar run (b1, b3, b5) and odd b is a space run, so every
                            // symbol starts with a bar and ends with a space.
                            if (b % 2 == 0)
                            {
                                for (i = 0; i < wextract; i++)
                                {
                                    this.barCodePattern[ptn++] = 1;
                                }
                            }
                            else
                            {
                                for (i = 0; i < wextract; i++)
                                {
                                    this.barCodePattern[ptn++] = 0;
                                }
                            }
                            i6 <<= 4;
                        }
                    }
                    //チェックデジットの計算
                    int w = 0;
                    b = 0;
                    // Modulo-103 checksum. The start symbol at position 0 and the first data
                    // symbol at position 1 both get weight 1, and later symbols get their position
                    // as weight; tmp - 1 undoes the plus-one offset. For tmpValue 105, 34, 67: 104
                    // + 33 + 66 * 2 = 269, and 269 % 103 = 63. Inserted switch symbols are
                    // weighted like data.
                    for (b = 0; b < tmpValue.Length; b++)
                    {
                        int tmp = tmpValue[b];
                        w += (tmp - 1) * (b != 0 ? b : 1);
                    }
                    // w is now 0 to 102, so barCode[w] below is always a data pattern and never a
                    // start pattern.
                    w %= 103;
                    // チェックデジットを追加
                    i6 = 0x0F;
                    // Same run expansion as above, except the index is the check value itself and
                    // not a value plus one.
                    for (b = 0; b < 6; b++)
                    {
                        int wextract = (int)(Code128.barCode[w].dat & i6);
                        wextract >>= b * 4;
                        if (b % 2 == 0)
                        {
                            for (i = 0; i < wextract; i++)
                            {
                                this.barCodePattern[ptn++] = 1;
                            }
                        }
                        else
                        {
                            for (i = 0; i < wextract; i++)
                            {
                                this.barCodePattern[ptn++] = 0;
                            }
                        }
                        i6 <<= 4;
                    }
                    // Stop pattern with runs 2, 3, 3, 1, 1, 1, 2, bar first, 13 modules in total.
                    // These fill exactly the last 13 bytes that patternSize reserves.
                    this.barCodePattern[ptn++] = 1; // for stop
                    this.barCodePattern[ptn++] = 1; // for stop
                    this.barCodePattern[ptn++] = 0; // for stop
                    this.barCodePattern[ptn++] = 0; // for stop
                    this.barCodePattern[ptn++] = 0; // for stop
                    this.barCodePattern[ptn++] = 1; // for stop
                    this.barCodePattern[ptn++] = 1; // for stop
                    this.barCodePattern[ptn++] = 1; // for stop
                    this.barCodePattern[ptn++] = 0; // for stop
                    this.barCodePattern[ptn++] = 1; // for stop
                    this.barCodePattern[ptn++] = 0; // for stop
                    this.barCodePattern[ptn++] = 1; // for stop
                    this.barCodePattern[ptn++] = 1; // for stop
                }
                catch
                {
                    // Reached for example by a null value, or by empty text: ConvertValue then
                    // returns a lone '\0' whose c - 1 is -1, or it throws earlier on
                    // sourceString[0] when the codeset is CodesetA.
                    this.errorNo = ErrorNo.Value;
                }
                // Runs after both success and the catch. If the failure came before ConvertValue
                // set internalString, the value published here is the one from an earlier
                // assignment.
                this.barCodeProp.InternalValue = this.internalString;
            }
        }
        /// <summary>
        /// Builds the symbol string that Value expands: a start set byte (cset + 104), then each
        /// symbol value plus one, with a switch value inserted where the set changes. As a side
        /// effect it sets internalString to the text Draw prints. The three buffers are sized 2n +
        /// 8, and their zero-filled slack lets the lookahead read up to six chars past the end of
        /// the text without leaving the array.
        /// </summary>
        private string ConvertValue(string sourceString)
        {
            int i, j;
            int skip = 0;
            // temp receives the display text. The source copied into it is overwritten from index
            // 0 as anf advances, and anf never passes the number of chars read.
            char[] temp = new char[sourceString.Length * 2 + 8];
            sourceString.CopyTo(0, temp, 0, sourceString.Length);
            char[] temp2 = new char[sourceString.Length * 2 + 8];
            bool flg = false;

            Codeset codeset = this.barCodeProp.Codeset;
            if (this.barCodeProp.Type == BarCodeType.GS1Fixed)
            {
                codeset = Codeset.CodesetC; // GS1-128 Width fixed barcode
            }
            // When the codeset is CodesetA and the text does not already start with '~', a '~' is
            // put in front and flg records it; the main loop drops it on its first pass. Empty
            // text throws here in that set because of sourceString[0].
            if (codeset == Codeset.CodesetA && sourceString[0] != '~')
            {
                temp2[skip++] = '~'; // 先頭データの退避
                flg = true;
            }
            sourceString.CopyTo(0, temp2, skip, sourceString.Length);

            // Number of chars to scan, counting the inserted '~'.
            int length = sourceString.Length + skip;
            char[] temp3 = new char[sourceString.Length * 2 + 8];
            int cr = Code128.charValue.Length;
            // Sorts the shared table by len, longest first, so the first match found is the
            // longest token: "~SOH" is taken whole rather than as "~SO" followed by 'H'. Once the
            // table is sorted, later calls swap nothing. The null terminator has len 0 and ends up
            // last.
            for (i = 0; i < cr - 1; i++)
            {
                for (j = i + 1; j < cr; j++)
                {
                    if (Code128.charValue[i].len < Code128.charValue[j].len)
                    {
                        Code128.CharValue tmpChar = Code128.charValue[i];
                        Code128.charValue[i] = Code128.charValue[j];
                        Code128.charValue[j] = tmpChar;
                    }
                }
            }

            // The Codeset value minus one. It has to line up with the cset numbers 0 to 2 in
            // charValue; for GS1Fixed, CodesetC was forced above.
            int currentSet = (int)codeset - 1; // 文字集合の指定
            int ptr = 0, wk = 0;
            int anf = 0;
            cr = 0;
            // Each pass consumes one token of temp2 at ptr. cr counts passes and is only tested to
            // recognise the first one.
            for (; ptr < length; cr++)
            {
                // The first search looks only in the current set, so a char that exists in several
                // sets keeps the set already in use and no switch symbol is needed.
                for (i = 0; Code128.charValue[i].chr != null; i++)
                {
                    if (Code128.charValue[i].cset == currentSet)
                    {
                        if (Code128.charValue[i].chr.CompareTo(new string(temp2, ptr, Code128.charValue[i].len)) == 0)
                        {
                            break;
                        }
                    }
                }
                // If the current set has no match, the first match in any set is taken. The token
                // then carries that entry's cset, so currentSet changes and the compaction below
                // inserts a switch. For example, an odd trailing digit in set 2 pairs with the
                // '\0' slack, fails the first search and lands in set 0 or 1 here.
                if (Code128.charValue[i].chr == null)
                {
                    for (i = 0; Code128.charValue[i].chr != null; i++)
                    {
                        if (Code128.charValue[i].chr.CompareTo(new string(temp2, ptr, Code128.charValue[i].len)) == 0)
                        {
                            break;
                        }
                    }
                }
                // Builds the display text. Only matches of at most two chars whose first char is
                // printable (not a control char and not DEL) are copied, and "~~" shows as one
                // '~'. Named tokens such as "~FNC1" add nothing, and neither do unmatched chars,
                // because the null entry has len 0 and copies an empty string.
                if (Code128.charValue[i].len <= 2 && temp2[ptr] >= 0x20 && temp2[ptr] != 127) // 差し替え文字データ無し以外
                {
                    string tmp1 = new string('~', 2);
                    if (tmp1.CompareTo(new string(temp2, ptr, 2)) == 0)
                    {
                        temp[anf] = '~';
                        anf++;
                    }
                    else
                    {
                        tmp1 = new string(temp2, ptr, Code128.charValue[i].len);
                        tmp1.CopyTo(0, temp, anf, tmp1.Length);
                        anf += Code128.charValue[i].len;
                    }
                }
                // The inserted leading '~' is never encoded, whatever follows it. It switches
                // to set A and is consumed without output.
                if (cr == 0 && ptr == 0 && flg != false)
                {
                    currentSet = 0;
                    ptr++; // 対象外は飛ばす
                }
                else if (Code128.charValue[i].chr == null)
                {
                    ptr++; // 対象外は飛ばす
                }
                else
                {
                    // For types other than Code128, '(' and ')' are consumed without producing a
                    // symbol. They were already copied to the display text above, so they still
                    // appear in internalString.
                    if (this.barCodeProp.Type != BarCodeType.Code128)
                    {
                        // Code128以外はスタートコードとチェックデジットは入力させない
                        if (temp2[ptr] == '(' || temp2[ptr] == ')')
                        {
                            ptr++; // 対象外は飛ばす
                            continue;
                        }
                    }
                    // Advances past the whole token and makes its set current, so the next first
                    // search prefers that set.
                    ptr += Code128.charValue[i].len;
                    currentSet = Code128.charValue[i].cset;
                    // コード文字集合の切り替え
                    if (Code128.charValue[i].chr.CompareTo("~CODEA") == 0)
                    {
                        currentSet = 0;
                    }
                    else if (Code128.charValue[i].chr.CompareTo("~CODEB") == 0)
                    {
                        currentSet = 1;
                    }
                    else if (Code128.charValue[i].chr.CompareTo("~CODEC") == 0)
                    {
                        currentSet = 2;
                    }
                    else
                    {
                        // Each emitted token takes two chars: its set byte (104, 105, 106 for cset
                        // 0, 1, 2) and its value plus one. The plus one keeps value 0 (space or
                        // "00") from reading as the '\0' terminator, and Value subtracts it again.
                        temp3[wk++] = (char)((Code128.charValue[i].cset) + 104);
                        temp3[wk++] = (char)(Code128.charValue[i].val + 1);
                    }
                }
            }
            // 解析用文字列格納
            temp[anf] = '\0';
            // The '\0' just written at anf lies outside this string.
            this.internalString = new string(temp, 0, anf);
            // チェックデジット用文字集合の切り替え用文字の追加
            temp3[wk++] = '\0';
            ptr = wk = 0;
            // The first set byte stays at index 0 as the start symbol, and wk moves past it. From
            // here temp3 is compacted in place into one value char per token. Each set byte is
            // read into currSet before its slot can be overwritten, and each two-char pair writes
            // at most two chars, so writes never pass unread data.
            int currSet = temp3[wk++];
            while (temp3[ptr] != '\0')
            {
                if (currSet != temp3[ptr])
                {
                    // The case labels are set bytes: 104 comes from cset 0, 105 from cset 1 and
                    // 106 from cset 2. On a change, one switch char is inserted before the value.
                    // 'd', 'e' and 'f' are values 99, 100 and 101 plus one, which charValue lists
                    // as ~CODEC, ~CODEB (sets 0 and 2) and ~CODEA (sets 1 and 2). For example,
                    // [105,34,106,13] becomes [105,34,'d',13].
                    switch (currSet)
                    {
                        case 104: // CodeB
                            currSet = temp3[ptr];
                            switch (currSet)
                            {
                                case 105: // CodeC
                                    temp3[wk] = 'e'; // ~CODEC
                                    break;
                                case 106: // CodeA
                                    temp3[wk] = 'd'; // ~CODEA
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 105: // CodeC
                            currSet = temp3[ptr];
                            switch (currSet)
                            {
                                case 104: // CodeB
                                    temp3[wk] = 'f'; // ~CODEB
                                    break;
                                case 106: // CodeA
                                    temp3[wk] = 'd'; // ~CODEA
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 106: // CodeA
                            currSet = temp3[ptr];
                            switch (currSet)
                            {
                                case 104: // CodeB
                                    temp3[wk] = 'f'; // ~CODEB
                                    break;
                                case 105: // CodeC
                                    temp3[wk] = 'e'; // ~CODEC
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                    wk++;
                }
                // Copies the pair's value char down to wk, dropping its set byte.
                temp3[wk] = temp3[ptr + 1];
                wk++;
                ptr += 2;
            }
            return new string(temp3, 0, wk);
        }
        /// <summary>
        /// バー幅からモジュール幅を計算する
        /// </summary>
        protected internal override void CalcBarWidth()
        {
            // When rotated by 90 or 270 degrees the bars run along Y, so the one-pixel minimum
            // below is checked against DpiY.
            double dpi = this.barCodeProp.DpiX;
            if (this.barCodeProp.Rotate == Rotate.Rotate90 || this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                dpi = this.barCodeProp.DpiY;
            }
            // The requested total width, handled here in millimetres like the 5.08 and 0.254
            // constants. val starts as the pattern's module count.
            double temp = this.barCodeProp.InternalBarWidth;
            double tmp = 0;
            double val = this.patternSize;
            // Automatic quiet zone: per side, the larger of 2.54 mm and ten modules. A trial width
            // with 5.08 mm removed picks the case: below 0.254 mm the 5.08 mm is subtracted,
            // otherwise 20 modules are added to the count. For 40 mm over 57 modules, (40 - 5.08)
            // / 57 ≈ 0.61, so the result is 40 / 77 ≈ 0.52 mm. For 15 mm, the trial gives ≈ 0.174,
            // so the result is 9.92 / 57 ≈ 0.174 mm.
            if (this.barCodeProp.Quiet == 0)
            {
                tmp = (temp - 5.08) / val;
                if (tmp < 0.254) // 10 mil
                {
                    temp -= (5.08); // クワイエットゾーンを20ミル
                }
                if (tmp >= 0.254) // 10ミル以上
                {
                    val += (10 * 2); // クワイエットゾーンを20ミル
                }
            }
            else
            {
                // An explicit quiet zone is taken off both sides before dividing by the module
                // count.
                temp -= (this.barCodeProp.InternalQuiet * 2);// クワイエットゾーンを計算対象外
            }
            tmp = temp / val;
            // If the quiet zones use up the whole width, the module falls back to 0.191 mm.
            if (tmp <= 0)
            {
                tmp = 0.191; // 初期化
            }
            else if (this.barCodeProp.Unit == Unit.Pixel) // モジュール最小幅 １ピクセル以上
            {
                if (ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, tmp, dpi) < 1)
                {
                    tmp = ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, 1, dpi);
                }
            }
            else
            {
                if (ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, tmp, 96) < 1)
                {
                    tmp = ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, 1, 96);
                }
            }
            // Element is stored in the caller's unit; CalcBarCodeSize reads it back right after
            // this call.
            this.barCodeProp.Element = ConvertUnits.ConvertUnit(Unit.Millimeter, this.barCodeProp.Unit, tmp, dpi);
        }
        /// <summary>
        /// バーコードのスケーリングサイズを取得
        /// </summary>
        /// <returns>スケーリングサイズ</returns>
        protected internal override BarCodeSizeD GetScaleSize()
        {
            // Computes the width from whole-pixel modules: the module and quiet zone are truncated
            // to ints in pixels before summing, so the result is a little smaller than the exact
            // size whenever the module is not a whole number of pixels. The height is read from
            // barCodeSize as CalcBarCodeSize or Draw left it.
            double dpiX, dpiY;
            dpiX = this.barCodeProp.DpiX;
            dpiY = this.barCodeProp.DpiY;
            if (this.barCodeProp.Rotate == Rotate.Rotate90 || this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                dpiX = this.barCodeProp.DpiY;
                dpiY = this.barCodeProp.DpiX;
            }
            int element = (int)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, this.barCodeProp.InternalElement, dpiX);
            // The automatic quiet zone is max(2.54 mm, ten modules); 2.54 * dpiX / 25.4 is 2.54 mm
            // in pixels, for example 60 at 600 dpi.
            int quiet = this.barCodeProp.InternalQuiet == 0 ? (int)Math.Max(2.54 * dpiX / 25.4, element * 10) : (int)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, this.barCodeProp.InternalQuiet, dpiX);
            // For example, 57 modules of 3 px with a 60 px quiet zone at 600 dpi give (171 + 120)
            // * 25.4 / 600 ≈ 12.32 mm.
            double ret1 = (((this.patternSize) * element + quiet * 2) * 25.4 / dpiX);
            double ret2;
            // barCodeSize is stored already swapped for 90 and 270 degrees, so its Width then
            // holds the bar height; the pair is swapped back into rotated order below.
            if (this.barCodeProp.Rotate == Rotate.Rotate90 || this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                ret2 = this.barCodeSize.Width;
            }
            else
            {
                ret2 = this.barCodeSize.Height;
            }
            if (this.barCodeProp.Rotate == Rotate.Rotate90 || this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                double tmp = ret1;
                ret1 = ret2;
                ret2 = tmp;
            }
            return new BarCodeSizeD(ret1, ret2);
        }
        /// <summary>
        /// バーコードの推奨サイズを計算する
        /// </summary>
        /// <returns>バーコードの推奨サイズを計算</returns>
        protected internal override bool CalcBarCodeSize()
        {
            // With no pattern and no size yet, sets a 200 by 100 pixel placeholder and returns
            // false without sizing anything.
            if (this.patternSize == 0 && this.barCodeSize.Width == 0)
            {
                this.barCodeSize = new BarCodeSizeD(ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, 200, this.barCodeProp.DpiX), ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, 100, this.barCodeProp.DpiY));
                return false;
            }
            // A requested total width recomputes Element first, so elem below uses the derived
            // module width.
            if (this.barCodeProp.BarWidth != 0)
            {
                CalcBarWidth();
            }
            double dpiX = this.barCodeProp.DpiX;
            double dpiY = this.barCodeProp.DpiY;
            if (this.barCodeProp.Rotate == Rotate.Rotate90 || this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                dpiY = this.barCodeProp.DpiX;
                dpiX = this.barCodeProp.DpiY;
            }
            // elem ends up in millimetres. In pixel units a positive Element is converted from
            // pixels to mm; otherwise InternalElement is used.
            double elem = ConvertUnits.InternalConvertUnit(this.barCodeProp.Unit, Unit.Pixel, this.barCodeProp.Element, dpiX);
            if (this.barCodeProp.Unit == Unit.Pixel && elem > 0)
            {
                elem = ConvertUnits.InternalConvertUnit(Unit.Pixel, Unit.Millimeter, elem, dpiX);
            }
            else
            {
                elem = this.barCodeProp.InternalElement;
            }
            // The same automatic quiet zone as in GetScaleSize and Draw: max(2.54 mm, ten
            // modules).
            double quiet = this.barCodeProp.Quiet == 0 ? Math.Max(10 * 0.254, elem * 10) : this.barCodeProp.InternalQuiet; // 2.54mm
            double charSize = this.barCodeProp.CharSize;
            // Text is at least 0.352778 mm high, that is one point (25.4 / 72). With no CharSize
            // set, the text is eight modules high.
            if (charSize > 0 && charSize < 0.352778) // 文字サイズを１行分確保
            {
                charSize = 0.352778;
            }
            this.charHeight = (charSize > 0 ? charSize : elem * 8);
            // Rebuilds the font with charHeight as its point size, keeping name and style. Draw
            // measures its text spacing from this font.
            this.barCodeProp.Font = new Font(this.barCodeProp.Font.Name, (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Point, this.charHeight, dpiY), this.barCodeProp.Font.Style);
            double t1 = ConvertUnits.InternalConvertUnit(Unit.Point, Unit.Millimeter, this.barCodeProp.Font.Size, dpiY);
            double t2 = ConvertUnits.ConvertFromFontSize(this.barCodeProp.Font);
            double t3 = t1 * t2;
            // Bar height is the set BarHeight, or else the larger of 5 mm and 15% of the symbol
            // length. For example, 57 modules of 0.5 mm give max(5, 4.275) = 5 mm.
            double length = this.barCodeProp.BarHeight != 0 ? this.barCodeProp.InternalBarHeight : Math.Max(5, this.patternSize * elem * 0.15);
            if (this.barCodeProp.ShowMessage)
            {
                // GS1Fixed reserves two text lines because Draw prints its text in two rows.
                length += this.barCodeProp.Type == BarCodeType.GS1Fixed ? t3 * 2 : t3;
            }
            double blackBarRev = ConvertUnits.InternalConvertUnit(Unit.Pixel, this.barCodeProp.Unit, this.barCodeProp.BlackBarRevision, dpiX);
            double whiteBarRev = ConvertUnits.InternalConvertUnit(Unit.Pixel, this.barCodeProp.Unit, this.barCodeProp.WhiteBarRevision, dpiX);
            // If the revisions would make a module zero or negative, both are dropped.
            if (ConvertUnits.InternalConvertUnit(Unit.Millimeter, this.barCodeProp.Unit, elem, dpiX) + blackBarRev + whiteBarRev <= 0)
            {
                blackBarRev = whiteBarRev = 0;
            }
            if (blackBarRev != 0 || whiteBarRev != 0)
            {
                blackBarRev = ConvertUnits.InternalConvertUnit(this.barCodeProp.Unit, Unit.Millimeter, this.barCodeProp.BlackBarRevision, dpiX);
                whiteBarRev = ConvertUnits.InternalConvertUnit(this.barCodeProp.Unit, Unit.Millimeter, this.barCodeProp.WhiteBarRevision, dpiX);
            }
            // Black and white modules are counted apart because each kind gets its own revision.
            // With 0.5 mm modules, no revisions and a 5 mm quiet zone, 57 modules give 57 * 0.5 +
            // 10 = 38.5 mm.
            int numBlack = 0;
            for (int i = 0; i < this.patternSize; i++)
            {
                if (this.barCodePattern[i] == 1)
                {
                    numBlack++;
                }
            }
            double wide = numBlack * (elem + blackBarRev) + quiet * 2;
            wide += ((this.patternSize - numBlack) * (elem + whiteBarRev));
            double height = length;
            if (this.barCodeProp.Rotate == Rotate.Rotate90 || this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                double tmp = wide;
                wide = height;
                height = tmp;
            }
            // Stored in rotated order; GetScaleSize and Draw swap back to read the unrotated
            // length.
            this.barCodeSize = new BarCodeSizeD(wide, height);
            this.barCodeProp.BarCodeSize = this.barCodeSize;
            return true;
        }
        internal override void Draw(Graphics g, bool display)
        {
            // The transform is saved before base.Draw and restored at the end together with
            // PageUnit, so the caller's Graphics leaves in the state it came in.
            Matrix backupMatrix = g.Transform;
            base.Draw(g, display);

            int i, j;

            double dpiX, dpiY;
            dpiX = this.barCodeProp.DpiX;
            dpiY = this.barCodeProp.DpiY;
            Unit tmpUnit = Unit.Pixel;
            GraphicsUnit tmpGUnit = g.PageUnit;
            g.PageUnit = GraphicsUnit.Pixel;
            // Pixel page units are used only when not drawing for display and the unit is Pixel.
            // Otherwise drawing is in millimetres, with the Graphics object's own dpi.
            if (display || this.barCodeProp.Unit != Unit.Pixel)
            {
                g.PageUnit = GraphicsUnit.Millimeter;
                dpiX = g.DpiX;
                dpiY = g.DpiY;
                tmpUnit = Unit.Millimeter;
            }
            int vCharH = (int)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, this.charHeight, dpiY);
            double t2 = ConvertUnits.ConvertFromFontSize(this.barCodeProp.Font);
            double t3 = this.barCodeProp.Font.Size * t2;
            double t4 = ConvertUnits.ConvertGraphicsUnit(GraphicsUnit.Point, tmpUnit, t3, dpiY);
            // Each text char advances by 5/8 of the text line height t4. When no text is shown, t4
            // becomes 0, so it adds no height below the bars.
            double fnsp = t4 / 8 * 5;
            if (this.barCodeProp.ShowMessage == false)
            {
                t4 = 0;
            }
            double elm = ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpUnit, this.barCodeProp.InternalElement, dpiX);
            // In pixel mode a module that truncates to 0 px is widened to 1 px so the bars stay
            // visible.
            if (tmpUnit == Unit.Pixel && (int)elm == 0)
            {
                elm = 1;
            }
            double bbr = ConvertUnits.InternalConvertUnit(Unit.Pixel, tmpUnit, this.barCodeProp.BlackBarRevision, dpiX);
            double wbr = ConvertUnits.InternalConvertUnit(Unit.Pixel, tmpUnit, this.barCodeProp.WhiteBarRevision, dpiY);
            if (elm + bbr + wbr <= 0)
            {
                bbr = wbr = 0;
            }
            double h;
            if (this.barCodeProp.BarHeight != 0)
            {
                h = ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpUnit, this.barCodeProp.InternalBarHeight, dpiY);
            }
            else
            {
                // Same height rule as CalcBarCodeSize: the larger of 5 mm and 15% of the symbol
                // length.
                h = Math.Max(ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpUnit, 5, dpiY), this.patternSize * elm * 0.15);
            }
            double qt = this.barCodeProp.Quiet == 0 ? Math.Max(ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpUnit, 2.54, dpiX), elm * 10) : ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpUnit, this.barCodeProp.InternalQuiet, dpiX);
            int nb = 0;
            i = 0;
            for (; i < this.patternSize; i++)
            {
                if (this.barCodePattern[i] == 1)
                {
                    nb++;
                }
            }
            // Width is summed in millimetres, like CalcBarCodeSize, and the background rectangle
            // below covers the quiet zones, the bars and the text rows.
            double wd = ConvertUnits.InternalConvertUnit(tmpUnit, Unit.Millimeter, nb * (elm + bbr) + qt * 2, dpiX);
            wd += ConvertUnits.InternalConvertUnit(tmpUnit, Unit.Millimeter, (this.patternSize - nb) * (elm + wbr), dpiX);
            double hgt = ConvertUnits.InternalConvertUnit(tmpUnit, Unit.Millimeter, this.barCodeProp.Type == BarCodeType.GS1Fixed ? h + t4 * 2 : h + t4, dpiY);
            g.FillRectangle(this.barCodeProp.BackColorBrush, 0, 0, (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpUnit, wd, dpiX), (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, tmpUnit, hgt, dpiY));
            double t;
            if (this.barCodeProp.Rotate == Rotate.Rotate90 || this.barCodeProp.Rotate == Rotate.Rotate270)
            {
                t = wd;
                wd = hgt;
                hgt = t;
            }
            this.barCodeSize = new BarCodeSizeD(wd, hgt);
            this.barCodeProp.BarCodeSize = this.barCodeSize;

            // x is computed as if every earlier module were black (i * (elm + bbr)). Left collects
            // bbr - wbr for each white module passed, so spaces come out elm + wbr wide. With elm
            // 2, bbr 1, wbr 0 and pattern 1,0,1, the second bar sits at qt + 2 * 3 - 1 = qt + 5.
            // Every black module gets its own rectangle, and j stays 0, so all bars start at the
            // top.
            int drwb = 0;
            double Left = 0;
            i = j = 0;
            for (; i < this.patternSize; i++)
            {
                if (this.barCodePattern[i] == 1)
                {
                    Left += ((elm + bbr - (elm + wbr)) * drwb);
                    FillRectangle(g, i * (elm + bbr) + qt - Left, j, elm + bbr, h, tmpUnit, dpiX, dpiY);
                    drwb = 0;
                }
                else
                {
                    drwb++;
                }
            }
            if (this.barCodeProp.ShowMessage)
            {
                if (this.barCodeProp.Type == BarCodeType.GS1Fixed)
                {
                    // GS1-128文字描画
                    try
                    {
                        // Printed form of the GS1Fixed text: chars 0 and 1 in parentheses, then
                        // groups of 6, 28, 1, 6 and 1 chars separated by '-', 50 chars in all,
                        // taken from internalString indices 0 to 43. The length check in Value
                        // keeps these slices in range.
                        string mess = "(";
                        mess += this.internalString.Substring(0, 2);
                        mess += ")";
                        mess += this.internalString.Substring(2, 6);
                        mess += "-";
                        mess += this.internalString.Substring(8, 28);
                        mess += "-";
                        mess += this.internalString.Substring(36, 1);
                        mess += "-";
                        mess += this.internalString.Substring(37, 6);
                        mess += "-";
                        mess += this.internalString.Substring(43, 1);
                        double asc, sideSp; // 開始X位置
                        // The first 33 of the 50 chars go on the first row, centred on the symbol
                        // width. The remaining 17 start at the same x one text line lower.
                        int messLen = 33;   // 固定GS1-128文字長
                        // barCodeSize is swapped when rotated, so Height is then the unrotated
                        // width used for centring.
                        double wdhg = this.barCodeProp.Rotate == Rotate.Rotate90 || this.barCodeProp.Rotate == Rotate.Rotate270 ? this.barCodeSize.Height : this.barCodeSize.Width;
                        if (tmpUnit == Unit.Pixel)
                        {
                            asc = (ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, wdhg, dpiX) - fnsp * messLen) / 2;
                            sideSp = asc;
                        }
                        else
                        {
                            asc = (wdhg - fnsp * messLen) / 2;
                            sideSp = asc;
                        }
                        double ys = h;
                        for (i = 0; i < messLen; i++)
                        {
                            string drvmess = mess.Substring(i, 1); // 固定部描画
                            DrawString(g, sideSp, ys, drvmess, 1, tmpUnit, dpiX, dpiY, vCharH);
                            sideSp += fnsp;
                        }
                        messLen = mess.Length; // 可変
                        sideSp = asc;		   // 初期値は固定部歩数
                        ys += t4;			   // 固定部と可変部の間隔
                        for (j = 33; j < messLen; j++)
                        {
                            string drvmess = mess.Substring(j, 1); // 可変部描画
                            DrawString(g, sideSp, ys, drvmess, 1, tmpUnit, dpiX, dpiY, vCharH);
                            sideSp += fnsp;
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // The text is centred on the unrotated width. For example, 38.5 mm and 10
                    // chars at a 2 mm advance start at (38.5 - 20) / 2 = 9.25 mm.
                    int len = this.internalString.Length;
                    double startK, sideSp; // 開始X位置
                    double wdhg = this.barCodeProp.Rotate == Rotate.Rotate90 || this.barCodeProp.Rotate == Rotate.Rotate270 ? this.barCodeSize.Height : this.barCodeSize.Width;
                    if (tmpUnit == Unit.Pixel)
                    {
                        startK = (ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, wdhg, dpiX) - fnsp * len) / 2;
                        sideSp = startK;
                    }
                    else
                    {
                        startK = (wdhg - fnsp * len) / 2;
                        sideSp = startK;
                    }
                    // Text starts at y = h, directly under the bars.
                    double ys = h;
                    for (i = 0; i < len; i++)
                    {
                        string drvmess = this.internalString.Substring(i, 1);
                        DrawString(g, sideSp, ys, drvmess, 1, tmpUnit, dpiX, dpiY, vCharH);
                        sideSp += fnsp;
                    }
                }
            }
            // Drawn after the bars and text, so it lies on top of them.
            DrawDemoString(g, 0, 0);
            g.PageUnit = tmpGUnit;
            g.Transform = backupMatrix;
        }
    }
}
