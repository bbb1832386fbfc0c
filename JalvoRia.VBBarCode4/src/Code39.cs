using System;

namespace JalvoRia.VBBarCode4
{
    #region Code39

    /// <summary>
    /// Code39 uses the same wide/narrow layout as CodaBar (BarRatio, CharGap, Element, Quiet), so
    /// sizing and drawing come from CodaBar; only the character table and the check character
    /// differ. Each character is nine elements, three of them wide, followed by a gap.
    /// </summary>
    internal class Code39 : CodaBar
    {
        public Code39(BarCodeProperties barCodeProp)
            : base(barCodeProp)
        {
        }

        #region Property
        /// <summary>
        /// Setting the value wraps it in the '*' start and stop characters plus an optional
        /// modulus 43 check character, then expands each character into nine elements and a gap.
        /// </summary>
        public new string Value
        {
            get
            {
                return barCodeString;
            }
            set
            {
                errorNo = VBBarCode4.ErrorNo.NoError;
                try
                {
                    // Length is the data plus start and stop, plus one more when a check character
                    // is wanted.
                    length = value.Length + 2;
                    if (barCodeProp.CheckCharMode == true)
                    {
                        length++;
                    }

                    char[] chArr = new char[length];
                    chArr[0] = '*';
                    value.CopyTo(0, chArr, 1, value.Length);
                    if (barCodeProp.CheckCharMode == true)
                    {
                        chArr[length - 2] = Modulus43(value);
                    }
                    chArr[length - 1] = '*';

                    barCodeString = new string(chArr, 0, length);

                    // '*' is only the start and stop character, so it is an error inside the data.
                    // An unknown character sets the error and is drawn as the '*' pattern.
                    foreach (char ch in value)
                    {
                        if (CharIndex(ch) >= 43)
                        {
                            errorNo = VBBarCode4.ErrorNo.Value;
                        }
                    }

                    // Each character takes 9 elements plus 1 gap. patternSize leaves the trailing
                    // gap out of sizing and drawing.
                    patternSize = (length * 10) - 1;
                    barCodePattern = new byte[patternSize + 1];
                    int k = 0;
                    foreach (char ch in barCodeString)
                    {
                        // Bit 8 of the table entry is the first element; even element positions
                        // are bars and odd ones are spaces.
                        int dat = barCode[Math.Min(CharIndex(ch), 43)];
                        for (int m = 0; m < 9; m++)
                        {
                            bool wide = (dat & (0x100 >> m)) != 0;
                            if ((m % 2) == 0)
                            {
                                barCodePattern[k++] = (byte)(wide ? VBBarCode4.ElementType.WideBar : VBBarCode4.ElementType.Bar);
                            }
                            else
                            {
                                barCodePattern[k++] = (byte)(wide ? VBBarCode4.ElementType.WideSpace : VBBarCode4.ElementType.Space);
                            }
                        }
                        barCodePattern[k++] = (byte)VBBarCode4.ElementType.Gap;
                    }
                }
                catch
                {
                    // Any exception, for example a null value, is reported as a value error.
                    errorNo = VBBarCode4.ErrorNo.Value;
                }
                barCodeProp.InternalValue = barCodeString;
            }
        }
        #endregion

        /// <summary>
        /// Returns the character's value 0..42, 43 for '*', or 44 for a character Code39 cannot
        /// hold.
        /// </summary>
        private static int CharIndex(char ch)
        {
            int i = charTable.IndexOf(ch);
            return (i < 0) ? 44 : i;
        }

        /// <summary>
        /// Code39のチェックキャラクタ(モジュラス43)
        /// </summary>
        private char Modulus43(string sourceString)
        {
            // The check character is the sum of the character values modulo 43. For example,
            // "CODE39" sums to 12 + 24 + 13 + 14 + 3 + 9 = 75, which leaves 32, so 'W'.
            int sum = 0;
            foreach (char ch in sourceString)
            {
                sum += Math.Min(CharIndex(ch), 42);
            }
            checkChar = charTable[sum % 43];
            return checkChar;
        }

        #region 変数

        /// <summary>
        /// Character values in table order: the position is the value used by the check character.
        /// </summary>
        private const string charTable = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";

        /// <summary>
        /// Wide flags for the nine elements of each character, in charTable order, first element in
        /// bit 8. Every entry has exactly three wide elements.
        /// </summary>
        private static readonly int[] barCode ={
            0x034, 0x121, 0x061, 0x160, 0x031, 0x130, 0x070, 0x025, 0x124, 0x064,     // 0-9
            0x109, 0x049, 0x148, 0x019, 0x118, 0x058, 0x00D, 0x10C, 0x04C, 0x01C,     // A-J
            0x103, 0x043, 0x142, 0x013, 0x112, 0x052, 0x007, 0x106, 0x046, 0x016,     // K-T
            0x181, 0x0C1, 0x1C0, 0x091, 0x190, 0x0D0,                                 // U-Z
            0x085, 0x184, 0x0C4, 0x0A8, 0x0A2, 0x08A, 0x02A,                          // - . space $ / + %
            0x094,                                                                    // *
        };

        #endregion
    }

    #endregion
}
