/*
 * Groups stateless helpers that convert loosely typed values from data rows and input text, check
 * strings with regular expressions, round numbers, read and write configuration entries, and
 * handle colors and images. The conversions build on each other: ObjectToInt and ObjectToDecimal
 * send strings through StringToDecimal, which accepts only what IsNumeric allows, and
 * ObjectToDateTime goes through ObjectToString and StringToDateTime. Parsing uses the invariant
 * culture throughout, so results do not depend on regional settings.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// 共通関数(変換・チェック・設定・日付・色・画像)
    /// 変換できない値・null・DBNull は既定値(文字列は空文字、数値は 0)になる。
    /// </summary>
    public class NCPublicFunction
    {
        #region 変換
        /// <summary>文字列に変換(null・DBNull は空文字)</summary>
        public string ObjectToString(object obj)
        {
            if (obj == null || obj == DBNull.Value)
            {
                return "";
            }
            return obj.ToString();
        }

        /// <summary>int に変換(小数は切り捨て。変換できなければ 0)</summary>
        public int ObjectToInt(object obj)
        {
            try
            {
                if (obj == null || obj == DBNull.Value)
                {
                    return 0;
                }
                if (obj is string)
                {
                    // Strings pass the IsNumeric check first, so "12.9" gives 12, "-12.9" gives
                    // -12 (truncated toward zero), and "1e3" or "+5" give 0.
                    return (int)Math.Truncate(StringToDecimal((string)obj, 0));
                }
                return (int)Math.Truncate(Convert.ToDecimal(obj));
            }
            catch
            {
                // Also covers values outside the int range, whose cast from decimal throws, and
                // objects that Convert cannot handle.
                return 0;
            }
        }

        /// <summary>decimal に変換(変換できなければ 0)</summary>
        public decimal ObjectToDecimal(object obj)
        {
            try
            {
                if (obj == null || obj == DBNull.Value)
                {
                    return 0;
                }
                if (obj is string)
                {
                    return StringToDecimal((string)obj, 0);
                }
                return Convert.ToDecimal(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 日付に変換。yyyyMMdd の数値・文字列、yyyy/MM/dd などの文字列、DateTime を受け付ける。
        /// 変換できなければ DateTime.MinValue。
        /// </summary>
        public DateTime ObjectToDateTime(object obj)
        {
            if (obj is DateTime)
            {
                return (DateTime)obj;
            }
            return StringToDateTime(ObjectToString(obj));
        }

        /// <summary>文字列を日付に変換(ObjectToDateTime と同じ規則)</summary>
        public DateTime StringToDateTime(string str)
        {
            DateTime dt;
            str = (str ?? "").Trim();
            // Exactly eight digits are read only as yyyyMMdd; an eight-digit string that is not a
            // real date, such as one with month 13, returns MinValue without falling back to the
            // general parse.
            if (Regex.IsMatch(str, @"^[0-9]{8}$"))
            {
                if (DateTime.TryParseExact(str, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                {
                    return dt;
                }
                return DateTime.MinValue;
            }
            // Other text, such as yyyy/MM/dd or yyyy-MM-dd HH:mm forms, is parsed with the
            // invariant culture, so field order does not follow regional settings.
            if (str != "" && DateTime.TryParse(str, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// 日付を文字列に変換する(0: yyyyMMdd、1: yyyy/MM/dd)
        /// </summary>
        public string DateTimeToString(DateTime dt, int format = 0)
        {
            // The invariant culture keeps '/' as a literal slash, because in a format string '/'
            // is otherwise replaced by the current culture's date separator; any format other than
            // 1 gives yyyyMMdd.
            return dt.ToString(format == 1 ? "yyyy/MM/dd" : "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>文字列を int に変換(整数でなければ既定値)</summary>
        public int StringToInt(string str, int defaultValue = 0)
        {
            int result;
            str = (str ?? "").Trim();
            // IsInteger rejects "+5", "1,000" and "1.0", and text that passes but exceeds the int
            // range, such as "99999999999", fails TryParse and returns the default.
            if (IsInteger(str) && int.TryParse(str, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>文字列を decimal に変換(数値でなければ既定値)</summary>
        public decimal StringToDecimal(string str, int defaultValue = 0)
        {
            decimal result;
            str = (str ?? "").Trim();
            // Exponent and thousands-separator forms are rejected by IsNumeric before parsing, and
            // the int default is widened to decimal.
            if (IsNumeric(str) && decimal.TryParse(str, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>文字列を double に変換(数値でなければ 0)</summary>
        public double StringToDouble(string str)
        {
            return (double)StringToDecimal(str, 0);
        }

        /// <summary>
        /// 文字列の切り出し。範囲外は切り詰め、長さ -1 は末尾まで。
        /// </summary>
        public string SubString(string str, int start, int length)
        {
            if (str == null || start < 0 || start >= str.Length)
            {
                return "";
            }
            // On "abcdef": (2, 3) gives "cde", (4, 10) gives "ef", (2, -1) gives "cdef", and start
            // 6 or -1 gives "".
            if (length < 0 || start + length > str.Length)
            {
                length = str.Length - start;
            }
            return str.Substring(start, length);
        }
        #endregion

        #region 丸め
        /// <summary>
        /// 数値を小数 digits 桁に丸めて文字列にする
        /// mode 0: 切り捨て、1: 四捨五入、2: 切り上げ
        /// format は書式の整数部("##0." など)。小数部は digits 桁の "0" を付ける。空なら "0." を使う。
        /// </summary>
        public string DigitMarume(string format, decimal value, int mode, int digits)
        {
            decimal scale = 1;
            for (int i = 0; i < digits; i++)
            {
                scale *= 10;
            }
            decimal rounded;
            switch (mode)
            {
                case 0:
                    // Truncates toward zero: 1.239 with digits 2 becomes 123.9, truncated to 123,
                    // then 1.23, and -1.239 gives -1.23.
                    rounded = Math.Truncate(value * scale) / scale;
                    break;
                case 2:
                    // Rounds away from zero for both signs: 1.231 gives 1.24, and -1.231 gives
                    // Floor(-123.1) = -124, so -1.24.
                    rounded = (value < 0 ? Math.Floor(value * scale) : Math.Ceiling(value * scale)) / scale;
                    break;
                default:
                    rounded = Math.Round(value, digits, MidpointRounding.AwayFromZero);
                    break;
            }
            // With format "##0." and digits 2 the pattern is "##0.00", and an empty format gives
            // "0.00", so trailing zeros are kept: 1.2 prints as 1.20.
            string fmt = (IsEmpty(format) ? "0." : format) + new string('0', digits);
            return rounded.ToString(fmt, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 重量の丸め: 有効数字3桁に丸める(鉄筋の単位質量・1本当たりの質量の桁。JIS Z 8401 規則A)
        /// </summary>
        public decimal Round(decimal value)
        {
            if (value == 0)
            {
                return 0;
            }
            // exponent is the power of ten of the leading digit, computed through double: 1234.5
            // gives 3, 0.012345 gives -2.
            int exponent = (int)Math.Floor(Math.Log10((double)Math.Abs(value)));
            int digits = 2 - exponent;
            if (digits >= 0)
            {
                // digits is the number of decimals that keeps three significant figures: 0.012345
                // gives digits 4 and 0.0123, and 12.25 gives digits 1 and 12.2 by rounding half to
                // even. 28 is the largest decimal count Math.Round accepts.
                return Math.Round(value, Math.Min(digits, 28), MidpointRounding.ToEven);
            }
            decimal scale = 1;
            for (int i = 0; i < -digits; i++)
            {
                scale *= 10;
            }
            // With four or more integer digits the value is scaled down, rounded to a whole number
            // and scaled back: 1234.5 gives digits -1 and scale 10, so 123.45 rounds to 123 and
            // the result is 1230.
            return Math.Round(value / scale, 0, MidpointRounding.ToEven) * scale;
        }
        #endregion

        #region チェック
        /// <summary>null・空文字・空白のみなら true</summary>
        public bool IsEmpty(string str)
        {
            return str == null || str.Trim() == "";
        }

        /// <summary>null・DBNull・空文字・空白のみなら true</summary>
        public bool IsEmpty(object obj)
        {
            return obj == null || obj == DBNull.Value || IsEmpty(obj.ToString());
        }

        /// <summary>整数(先頭に "-" 可)かどうか</summary>
        public bool IsInteger(string str)
        {
            return str != null && Regex.IsMatch(str, @"^-?[0-9]+$");
        }

        /// <summary>
        /// 数値かどうか("1.5"、"-.5"、"-3"、".5" は数値。"-"、"5."、"1.2.3" は数値でない)
        /// </summary>
        public bool IsNumeric(string str)
        {
            return str != null && Regex.IsMatch(str, @"^-?([0-9]+|[0-9]*\.[0-9]+)$");
        }

        /// <summary>0 以上の整数(数字のみ)かどうか</summary>
        public bool IsWholeNumber(string str)
        {
            return str != null && Regex.IsMatch(str, @"^[0-9]+$");
        }

        /// <summary>半角英数字のみかどうか</summary>
        public bool IsAlphaNumeric(string str)
        {
            return str != null && Regex.IsMatch(str, @"^[a-zA-Z0-9]+$");
        }

        /// <summary>半角文字(Shift_JIS で1バイト)のみかどうか。空文字は true</summary>
        public bool IsHanKakuSign(string str)
        {
            str = str ?? "";
            // Compares the Shift_JIS byte count with the character count, so one full-width
            // character, which takes two bytes, makes the result false.
            return Encoding.GetEncoding("Shift_JIS").GetByteCount(str) == str.Length;
        }

        /// <summary>メールアドレスの形式かどうか</summary>
        public bool IsValidEmail(string str)
        {
            return str != null && Regex.IsMatch(str.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
        #endregion

        #region 設定
        /// <summary>
        /// 設定値の取得(キーがない・値が空なら既定値)
        /// </summary>
        public string GetSettingValue(KeyValueConfigurationCollection settings, string key, string defaultValue = "")
        {
            KeyValueConfigurationElement element = settings == null ? null : settings[key];
            if (element == null || IsEmpty(element.Value))
            {
                return defaultValue;
            }
            return element.Value;
        }

        /// <summary>
        /// 設定値の変更(キーがなければ追加。保存は Configuration.Save で行う)
        /// </summary>
        public void SetSettingValue(KeyValueConfigurationCollection settings, string key, string value)
        {
            if (settings[key] == null)
            {
                settings.Add(key, value);
            }
            else
            {
                settings[key].Value = value;
            }
        }

        /// <summary>実行中のアプリケーションの構成ファイル</summary>
        public Configuration GetCurrentConfigFile()
        {
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }
        #endregion

        #region 色・画像
        /// <summary>色の数値(Windows の COLORREF: 0x00BBGGRR)を色に変換</summary>
        public Color IntToColor(int color)
        {
            // The low byte is red, so 0x0000FF is red and 0xFF0000 is blue.
            return ColorTranslator.FromWin32(color);
        }

        /// <summary>色を数値(0x00BBGGRR)に変換</summary>
        public int ColorToInt(Color color)
        {
            return ColorTranslator.ToWin32(color);
        }

        /// <summary>色の数値の反転色(背景色に対する文字色)</summary>
        public Color GetInvertColor(int color)
        {
            Color c = IntToColor(color);
            // Each channel is subtracted from 255 at full opacity: white (0xFFFFFF) gives black,
            // and 0x808080 gives 0x7F7F7F.
            return Color.FromArgb(255 - c.R, 255 - c.G, 255 - c.B);
        }

        /// <summary>
        /// 画像ファイルの読み込み(ファイルをロックしない)。ファイルがなければ null。
        /// </summary>
        public Image GetImageFormFile(string fileName)
        {
            if (IsEmpty(fileName) || !File.Exists(fileName))
            {
                return null;
            }
            // Reading all bytes into memory releases the file handle at once. Copying into a new
            // Bitmap frees the result from the stream, which GDI+ otherwise needs kept open for an
            // image loaded with FromStream, so both can be disposed here and the caller owns the
            // returned Bitmap.
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(fileName)))
            using (Image img = Image.FromStream(ms))
            {
                return new Bitmap(img);
            }
        }
        #endregion
    }
}
