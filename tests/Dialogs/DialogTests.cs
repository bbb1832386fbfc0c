/*
 * Checks small forms of the ledger screens after logging in through Start. Each test sets text
 * boxes, check boxes or radio buttons through their private fields, then fires a button handler
 * with Handle. It then inspects DialogResult and the dialog's result properties. Handle's return
 * value is compared with the number of messages the handler is expected to show. Crypt reaches the
 * encryption helper by reflection, and the last two tests check generated QR content and rendered
 * report text boxes.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VELMEDOR.NormeVik;
using Xunit;
using static NormeVik.Tests.Program.ProgramTestSupport;

namespace NormeVik.Tests.Dialogs
{
    /// <summary>
    /// 加工帳入力・プレビューの小さな画面が守る決まり: 行の範囲選択と行・ページへの移動の範囲、
    /// 加工帳の QR コードの内容、鉄筋使用数量明細書の合計。ログインの後の状態から始める。
    /// </summary>
    public class DialogTests
    {
        public DialogTests()
        {
            Start();
        }

        private static void Set(Form form, string textBox, string value)
        {
            // Sets a text box by its field name, the same control the form's own handlers read.
            Field<TextBoxPlus>(form, textBox).Text = value;
        }

        [Fact]
        public void RowSelectTakesBothEndsWithinTheRowsAndReturnsThemAsEntered()
        {
            // With 10 rows and row 3 as the starting row, both ends begin at 3.
            using (PRowSelect dlg = new PRowSelect(10, 3, "caption"))
            {
                Assert.Equal(3, dlg.RowFrom);
                Assert.Equal(3, dlg.RowTo);

                // 終了行が行数を超える・開始行が 0 のときは閉じない(メッセージ1つ)
                Set(dlg, "txtRowTo", "11");
                Assert.Equal(1, Handle(dlg, "btnOk_Click"));
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                Set(dlg, "txtRowTo", "10");
                Set(dlg, "txtRowFrom", "0");
                Assert.Equal(1, Handle(dlg, "btnOk_Click"));
                Assert.Equal(DialogResult.None, dlg.DialogResult);

                // 逆順の範囲はそのまま返す(並べ替えは呼出し側)。解除は Result 1
                Set(dlg, "txtRowFrom", "8");
                Set(dlg, "txtRowTo", "2");
                Field<RadioButton>(dlg, "rdoRelease").Checked = true;
                Assert.Equal(0, Handle(dlg, "btnOk_Click"));
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.Equal(8, dlg.RowFrom);
                Assert.Equal(2, dlg.RowTo);
                Assert.Equal(1, dlg.Result);
            }
        }

        [Fact]
        public void GotoRowAndPageAcceptOnlyOneToTheLast()
        {
            using (PGotoRow row = new PGotoRow(5, 2))
            {
                // Zero, one past the last row and an empty box are each rejected with one message,
                // and CurrentRow keeps its starting value 2.
                foreach (string bad in new[] { "0", "6", "" })
                {
                    Set(row, "txtRow", bad);
                    Assert.Equal(1, Handle(row, "btnOk_Click"));
                    Assert.Equal(DialogResult.None, row.DialogResult);
                    Assert.Equal(2, row.CurrentRow);
                }
                Set(row, "txtRow", "5");
                Handle(row, "btnOk_Click");
                Assert.Equal(DialogResult.OK, row.DialogResult);
                Assert.Equal(5, row.CurrentRow);
            }
            using (PGotoPage page = new PGotoPage(3, 1))
            {
                // Page 4 of 3 is refused the same way, and 3, the last page, is accepted.
                Set(page, "txtPage", "4");
                Assert.Equal(1, Handle(page, "btnOk_Click"));
                Set(page, "txtPage", "3");
                Handle(page, "btnOk_Click");
                Assert.Equal(DialogResult.OK, page.DialogResult);
                Assert.Equal(3, page.CurrentPage);
            }
        }

        [Fact]
        public void PrintOptionSetsTheHideWeightBitWhenWeightsAreNotPrinted()
        {
            // 加工明細書・切断明細書は印刷区分 1・3 で重量を印字しない
            using (PPrintOption dlg = new PPrintOption())
            {
                Handle(dlg, "btnOk_Click");
                // With the defaults, Result is 0 and CutResult is -1.
                Assert.Equal(new[] { 0, -1 }, new[] { dlg.Result, dlg.CutResult });
                Field<CheckBox>(dlg, "chkJyuuryou").Checked = false;
                Field<RadioButton>(dlg, "rdoCutDetail").Checked = true;
                Handle(dlg, "btnOk_Click");
                // Unchecking weights and choosing the cut detail turns both values into 1.
                Assert.Equal(new[] { 1, 1 }, new[] { dlg.Result, dlg.CutResult });
            }
        }

        [Fact]
        public void LabelOutputIgnoringOneRemarkKeepsOnlyTheOtherRemarksBit()
        {
            // 絵符の Comment は GetEFUList の集計の鍵: bit 1 は備考1、bit 2 は備考2。無視する備考の bit を落とす
            foreach (string box in new[] { "chkComment1", "chkComment2" })
            {
                using (PEFUMsg dlg = new PEFUMsg())
                {
                    Field<RadioButton>(dlg, "rdoSUM").Checked = true;
                    Field<CheckBox>(dlg, box).Checked = true;
                    Handle(dlg, "btnOK_Click");
                    // Remark 1 is bit value 1 and remark 2 is bit value 2, so ignoring remark 1
                    // leaves 2 and ignoring remark 2 leaves 1.
                    Assert.Equal(box == "chkComment1" ? 2 : 1, dlg.Comment);
                }
            }
        }

        /// <summary>加工帳のデータファイルの暗号化(プログラムの Encryption)</summary>
        private static object Crypt(string method, params object[] args)
        {
            // Looks the Encryption type up by name in the assembly that holds BaseForm, then
            // invokes a static method with a null target. The args array is passed as is, so out
            // parameters come back in it.
            return typeof(BaseForm).Assembly.GetType("VELMEDOR.NormeVik.Encryption").GetMethod(method).Invoke(null, args);
        }

        [Fact]
        public void QRCodeIsAMailOfTheLedgerFileInTheCarriersForm()
        {
            // 加工帳のデータファイル(暗号化した XML)を作る
            DataSet ledger = new DataSet("KAKOU");
            DataTable header = ledger.Tables.Add("AD01KAKH");
            header.Columns.Add("AD01001");
            header.Columns.Add("AD01019");
            header.Rows.Add("15", "柱;梁,1:2");
            string path = Path.Combine(Path.GetTempPath(), "QR.datx");
            // The ledger is written as XML text and encrypted to path. The file is then read back
            // as Shift_JIS text so the expected mail bodies can be built from it.
            Assert.True((bool)Crypt("EncryptToFile", ledger.GetXml(), path));
            string file = File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS"));

            string docomo = PQRCode.CreateContent(OutputKbnEnum.DocomoQR, "qr@example.com", path);
            // The MATMSG form puts recipient, subject and body in one string ending with two
            // semicolons, and the subject is the file name.
            Assert.Equal("MATMSG:TO:qr@example.com;SUB:QR.datx;BODY:" + file + ";;", docomo);
            string au = PQRCode.CreateContent(OutputKbnEnum.AuQR, "qr@example.com", path);
            // The MAILTO form puts recipient, subject and body on separate CRLF-separated lines.
            Assert.Equal("MAILTO:qr@example.com\r\nSUBJECT:QR.datx\r\nBODY:" + file, au);
            string softbank = PQRCode.CreateContent(OutputKbnEnum.SoftBankQR, "qr@example.com", path);
            Assert.StartsWith("mailto:qr@example.com?subject=QR.datx&body=", softbank);

            // 本文から加工帳に戻せる(SoftBank は URI の逃がしを戻してから)
            string body = Uri.UnescapeDataString(softbank.Substring(softbank.IndexOf("&body=") + 6));
            object[] args = { body, null };
            // DecryptString's second parameter is an out string, and reflection writes it back
            // into args[1].
            Assert.True((bool)Crypt("DecryptString", args));
            Assert.Contains("柱;梁,1:2", (string)args[1]);

            // MATMSG の区切り文字は逃がす
            Assert.Equal("MATMSG:TO:a\\;b;SUB:x\\:y;BODY:1\\,2\\\\;;", PQRCode.CreateContent(OutputKbnEnum.DocomoQR, "a;b", "x:y", "1,2\\"));

            // 1つに入る内容は1つ、入らない内容は連結 QR コード(最大16)
            Assert.Single(PQRCode.CreateSymbols(docomo));
            // A 9000-character body needs more than one symbol but no more than 16.
            int n = PQRCode.CreateSymbols(PQRCode.CreateContent(OutputKbnEnum.DocomoQR, "qr@example.com", "QR.datx", new string('a', 9000))).Count;
            Assert.InRange(n, 2, 16);
            // 60000 characters exceed even 16 symbols, and CreateSymbols then returns an empty
            // list rather than throwing.
            Assert.Empty(PQRCode.CreateSymbols(new string('a', 60000)));
        }

        [Fact]
        public void UseAmountDetailTotalsRoundEachWeightBeforeAdding()
        {
            DataTable table = new DataTable("USEAMOUNTDETAIL");
            foreach (string c in new[] { "AM05003", "AM05005", "AM30002", "AM31002", "AM32002" })
            {
                table.Columns.Add(c);
            }
            // Twenty lengths from 3500 to 13000 in steps of 500, each with an integer count column
            // HS and a decimal weight column JR.
            for (int len = 3500; len <= 13000; len += 500)
            {
                table.Columns.Add("HS" + len, typeof(int));
                table.Columns.Add("JR" + len, typeof(decimal));
            }
            DataRow d13 = table.NewRow();
            d13["AM32002"] = "D13"; d13["AM31002"] = "SD295";
            d13["HS4000"] = 2; d13["JR4000"] = 3.5m; d13["HS6000"] = 5; d13["JR6000"] = 20.4m;
            table.Rows.Add(d13);
            DataRow d16 = table.NewRow();
            d16["AM32002"] = "D16"; d16["AM31002"] = "SD345";
            d16["HS6000"] = 1; d16["JR6000"] = 0.6m;
            table.Rows.Add(d16);

            // ZituAmount 0 is expected to hide its text box, while Amount 1234 prints with a
            // thousands separator.
            RptUseAmountDetail rpt = new RptUseAmountDetail { Amount = 1234, ZituAmount = 0, DataSource = table };
            rpt.Run(false);

            Func<string, string> text = name => Field<GrapeCity.ActiveReports.SectionReportModel.TextBox>(rpt, name).Text;
            // 6.0m: 20.4→20 と 0.6→1、4.0m: 3.5→4
            Assert.Equal("6", text("txtTotalHS6000"));
            Assert.Equal("21", text("txtTotalJR6000"));
            Assert.Equal("4", text("txtTotalJR4000"));
            // A length with no data prints an empty total rather than 0.
            Assert.Equal("", text("txtTotalJR3500"));
            Assert.Equal("8", text("txtTotalHS"));
            // The grand weight total is the rounded 4 + 20 + 1 = 25, while the raw weights 3.5 +
            // 20.4 + 0.6 add to 24.5. The count total is 2 + 5 + 1 = 8.
            Assert.Equal("25", text("txtTotalJR"));
            Assert.Equal("1,234", text("txtAmount"));
            Assert.False(Field<GrapeCity.ActiveReports.SectionReportModel.TextBox>(rpt, "txtZituAmount").Visible);
            // Two data rows fit on a single page.
            Assert.Equal(1, rpt.Document.Pages.Count);
        }
    }
}
