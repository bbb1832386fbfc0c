/*
 * Pins down the behaviour of NCPublicFunction and related framework classes without a database. It
 * covers settings lookups with defaults, tolerant conversions, yyyyMMdd dates, weight rounding,
 * the expression evaluator, message text built from codes, and reading a Shift_JIS INI file. Each
 * Fact is independent. Only the INI test touches the disk, using a uniquely named temp file that
 * is removed in finally.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using VELMEDOR.NCFrameWork;
using Xunit;

namespace NormeVik.Tests.Framework
{
    /// <summary>
    /// 設定・変換・計算式・メッセージ・INIファイルの規則
    /// </summary>
    public class PublicFunctionTests
    {
        private readonly NCPublicFunction _pFunc = new NCPublicFunction();

        [Fact]
        public void GetSettingValue_ReturnsValue_OrDefaultWhenMissingOrEmpty()
        {
            KeyValueConfigurationCollection settings = new KeyValueConfigurationCollection();
            settings.Add("NeedPassword", "0");
            // An empty value counts as missing, so the default X wins below.
            settings.Add("Company", "");

            Assert.Equal("0", _pFunc.GetSettingValue(settings, "NeedPassword", "1"));
            Assert.Equal("5", _pFunc.GetSettingValue(settings, "HannyubiAddDays", "5"));
            Assert.Equal("X", _pFunc.GetSettingValue(settings, "Company", "X"));
            // With no default argument, a missing key gives the empty string. SetSettingValue then
            // adds the key, so the next read returns 1.
            Assert.Equal("", _pFunc.GetSettingValue(settings, "ShowToolTipFlag"));

            _pFunc.SetSettingValue(settings, "ShowToolTipFlag", "1");
            Assert.Equal("1", _pFunc.GetSettingValue(settings, "ShowToolTipFlag"));
        }

        [Fact]
        public void Conversions_OfEmptyAndBadInput_GiveDefaults()
        {
            Assert.Equal("", _pFunc.ObjectToString(DBNull.Value));
            Assert.Equal(0, _pFunc.ObjectToInt(DBNull.Value));
            // Non-numeric text becomes 0 instead of throwing; numeric text is parsed.
            Assert.Equal(0, _pFunc.ObjectToInt("abc"));
            Assert.Equal(12, _pFunc.ObjectToInt("12"));
            Assert.Equal(0m, _pFunc.ObjectToDecimal(""));
            // StringToInt returns the given default for empty or non-numeric text, as the 32768
            // and 21 cases show, and still parses a leading minus sign.
            Assert.Equal(32768, _pFunc.StringToInt("", 32768));
            Assert.Equal(21, _pFunc.StringToInt("ftp", 21));
            Assert.Equal(-3, _pFunc.StringToInt("-3", 0));
            // A second decimal point makes the text invalid, so the default 0 is returned. A point
            // with no leading zero is accepted, giving -0.5.
            Assert.Equal(0m, _pFunc.StringToDecimal("1.2.3", 0));
            Assert.Equal(-0.5m, _pFunc.StringToDecimal("-.5", 0));
            // A start of 5 past a two-character string gives an empty result. A length of -1 takes
            // the rest, so starting at 1 in ab gives b.
            Assert.Equal("", _pFunc.SubString("ab", 5, 1));
            Assert.Equal("b", _pFunc.SubString("ab", 1, -1));
        }

        [Fact]
        public void Dates_ReadYyyyMMddNumbers_AndBadInputIsMinValue()
        {
            // A yyyyMMdd integer and a slash-separated string read as the same date. DBNull and a
            // month of 13 give DateTime.MinValue.
            Assert.Equal(new DateTime(2024, 1, 15), _pFunc.ObjectToDateTime(20240115));
            Assert.Equal(new DateTime(2024, 1, 15), _pFunc.ObjectToDateTime("2024/01/15"));
            Assert.Equal(DateTime.MinValue, _pFunc.ObjectToDateTime(DBNull.Value));
            Assert.Equal(DateTime.MinValue, _pFunc.StringToDateTime("20241345"));
            // Format 0 produces digits that parse back to the yyyyMMdd integer, and format 1
            // inserts slashes.
            Assert.Equal(20240115, _pFunc.ObjectToInt(_pFunc.DateTimeToString(new DateTime(2024, 1, 15), 0)));
            Assert.Equal("2024/01/15", _pFunc.DateTimeToString(new DateTime(2024, 1, 15), 1));
        }

        [Fact]
        public void WeightRounding_ThreeSignificantDigits_AndDigitMarume()
        {
            // D13 の単位質量 0.995kg/m × 3.5m = 3.4825 → 3.48
            Assert.Equal(3.48m, _pFunc.Round(0.995m * 3.5m));
            // A value that already has three significant digits is returned unchanged.
            Assert.Equal(0.995m, _pFunc.Round(0.995m));
            // With format ##0. the value 12.5 comes out as 13. With an empty format and 2 as the
            // last argument, 3.14159 becomes 3.14.
            Assert.Equal("13", _pFunc.DigitMarume("##0.", 12.5m, 1, 0));
            Assert.Equal(3.14m, decimal.Parse(_pFunc.DigitMarume("", 3.14159m, 1, 2)));
        }

        [Fact]
        public void CalculateExpression_PrecedenceParentheses_AndMalformed()
        {
            CalculateExpression ce = new CalculateExpression();
            // Multiplication binds tighter: 200*2 is taken first, giving 1400. Parentheses give
            // 1200*2 = 2400. The minus applies to the bracketed 50, and /2 then gives -25.
            // Surrounding spaces are ignored.
            Assert.Equal(1400, (int)ce.evaluate("1000+200*2"));
            Assert.Equal(2400, (int)ce.evaluate("(1000+200)*2"));
            Assert.Equal(-25, (int)ce.evaluate("-(100-50)/2"));
            Assert.Equal(6, (int)ce.evaluate(" 2 * 3 "));
            // A missing operand, an unclosed parenthesis and division by zero must each throw; any
            // exception type is accepted.
            Assert.ThrowsAny<Exception>(() => ce.evaluate("1000+*2"));
            Assert.ThrowsAny<Exception>(() => ce.evaluate("(1000+2"));
            Assert.ThrowsAny<Exception>(() => ce.evaluate("10/0"));
        }

        [Fact]
        public void ErrorMessage_FillsArguments_AndUnknownCodeIsReturnedAsIs()
        {
            // A code with no arguments gives its fixed text. CM00601 inserts one argument from an
            // array, and CM99938 takes a plain string. CM99961 places two arguments on its middle
            // line between newlines. An unknown code comes back as the code itself.
            Assert.Equal("現場名は必須入力です。", new ErrorMessage("CM00136").ErrorMsg);
            Assert.Equal("ユーザIDは必須入力です。", new ErrorMessage("CM00601", new string[] { "ユーザID" }).ErrorMsg);
            Assert.Equal("使用期限まで残り11日です。", new ErrorMessage("CM99938", "11").ErrorMsg);
            Assert.Equal("このユーザーは他の端末でログイン中です。\nマシン名: PC1 ユーザー名: taro\nログインしますか？",
                new ErrorMessage("CM99961", new string[] { "マシン名: PC1", " ユーザー名: taro" }).ErrorMsg);
            Assert.Equal("CM12345", new ErrorMessage("CM12345").ErrorMsg);
        }

        [Fact]
        public void IniFile_ReadsShiftJisSectionKey_WithDefault()
        {
            // A GUID in the file name keeps separate runs from sharing the same file.
            string path = Path.Combine(Path.GetTempPath(), "NCIniFileTest_" + Guid.NewGuid().ToString("N") + ".ini");
            // The file is written in Shift_JIS. A GENBA key in another section comes first, and
            // the target key has spaces around =, so the reader must match the section and trim
            // the key and value.
            File.WriteAllText(path, "[OTHER]\r\nGENBA=x\r\n[GENBA]\r\nGENBACD=KKH-000000000001H\r\nGENBA = 東京現場\r\n", Encoding.GetEncoding("Shift_JIS"));
            try
            {
                NCIniFile ini = new NCIniFile(path);
                Assert.Equal("KKH-000000000001H", ini.IniReadValue("GENBA", "GENBACD", ""));
                Assert.Equal("東京現場", ini.IniReadValue("GENBA", "GENBA", ""));
                // A key that is absent from the section returns the supplied default.
                Assert.Equal("def", ini.IniReadValue("GENBA", "TOHNAME", "def"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
