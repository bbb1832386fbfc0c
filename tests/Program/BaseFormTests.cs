/*
 * Tests the weight calculation that BaseForm shares with the screens, using the digit and rounding
 * settings that Start writes. It also tests how BaseForm counts and cuts strings by byte length.
 */
using VELMEDOR.NormeVik;
using Xunit;
using static NormeVik.Tests.Program.ProgramTestSupport;

namespace NormeVik.Tests.Program
{
    /// <summary>
    /// 画面が共通で使う BaseForm の処理: 重量計算(設定の桁数・丸め)、全角を含む文字列のバイト数での切り出し。
    /// </summary>
    public class BaseFormTests
    {
        [Fact]
        public void WeightFollowsPrecisionAndRoundingSettings()
        {
            // 0.995kg/m × 2.345m = 2.333275kg/本 × 10本
            Start("WeightPrecision", "2", "WeightRound", "1");
            // 1本の重量を有効数字3桁(2.33)に丸めてから掛ける
            Assert.Equal(23.30m, BaseForm.CalcJyuuryou(0.995m, "2345", "10"));

            Start("WeightPrecision", "2", "WeightRound", "0");
            // With rounding 0, the expected 23.33 matches 2.333275 × 10 = 23.33275 cut to two
            // places.
            Assert.Equal(23.33m, BaseForm.CalcJyuuryou(0.995m, "2345", "10"));

            // 桁数未満の重量は最小単位(0.1)にする。長さ・本数がなければ 0
            Start("WeightPrecision", "1", "WeightRound", "0");
            // 0.222 × 100/1000 = 0.0222, which is below the single digit kept, so the minimum 0.1
            // is expected.
            Assert.Equal(0.1m, BaseForm.CalcJyuuryou(0.222m, "100", "1"));
            Assert.Equal(0m, BaseForm.CalcJyuuryou(0.995m, "", "10"));
        }

        [Fact]
        public void ByteSubStringKeepsWholeCharacters()
        {
            // 全角2バイト、半角1バイト(Shift_JIS)
            Assert.Equal(14, BaseForm.GetByteCount("D13ﾃｽﾄ鉄筋加工"));
            // 境界をまたぐ全角文字は含めない
            Assert.Equal("aあ", BaseForm.ByteSubString("aあいう", 4));
            // 鉄筋 is 4 bytes, and 加 would make 6 > 5.
            Assert.Equal("鉄筋", BaseForm.ByteSubString("鉄筋加工", 5));
        }
    }
}
