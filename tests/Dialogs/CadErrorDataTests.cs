/*
 * Drives the CAD error dialog and the CAD load dialog against a real database and real temporary
 * CAD files. The constructor logs in through Start, clears leftovers and inserts a kind, a
 * diameter, one shape and a site with a group row; Dispose clears them again. ErrorDialog runs the
 * CAD check on a file and hands its error table to a new PErrorData. The tests then edit or delete
 * grid rows and read the rewritten file back.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using VELMEDOR.NormeVik;
using Xunit;
using static NormeVik.Tests.Program.ProgramTestSupport;

namespace NormeVik.Tests.Dialogs
{
    /// <summary>
    /// CAD情報取込のエラーデータ画面(PErrorData)と読込の画面(PLoadCADData)。ログインの後の状態から、テストの現場(略称 'CADエラーテスト現場')と
    /// マスタ(品種 'C91'(区分 D)、径 '913'、形状 '9071')を作る。
    /// </summary>
    public class CadErrorDataTests : IDisposable
    {
        public CadErrorDataTests()
        {
            Start();
            // Cleanup also runs before the inserts, so rows left by an interrupted run do not
            // collide with them.
            Cleanup();
            Sql("INSERT INTO AM30HINS VALUES ('C91', 'C異形', 0, 0, 'D')");
            Sql("INSERT INTO AM32KEIM VALUES ('913', 'D913', 0, 1.0, 1, 0)");
            Sql("INSERT INTO AM33KEIJ (AM33001, AM33002, AM33003, AM33004, AM33005, AM33006, AM33011) VALUES ('9071', 'S', 'C直', 1, 'Z', 'C91', '①')");
            Sql("INSERT INTO AM05GENB (AM05003) VALUES ('CADエラーテスト現場')");
            // The group row takes its site number from the site inserted just before, so it must
            // follow that insert.
            Sql("INSERT INTO AM43GKYO SELECT AM05001, 'C91', '913', '00345', 1, NULL FROM AM05GENB WHERE AM05003 = 'CADエラーテスト現場'");
        }

        public void Dispose()
        {
            Cleanup();
        }

        /// <summary>CAD ファイルを検査し、そのエラー行を持つエラーデータ画面を作る</summary>
        private static PErrorData ErrorDialog(string path)
        {
            // The shape list and site number are read from the database, so the check sees shape
            // 9071 created in the constructor.
            CheckCADData check = new CheckCADData { AM33KEIJ = BaseForm.ServiceApi.GetAM33KEIJList(null), FullPath = path,
                GenbaCD = Convert.ToString(Scalar("SELECT AM05001 FROM AM05GENB WHERE AM05003 = ?", "CADエラーテスト現場")) };
            check.CheckCADDataLoad();
            // The dialog receives the same shape list, path and site as the check, plus the error
            // table the check produced.
            return new PErrorData { AM33KEIJ = check.AM33KEIJ, FullPath = path, DtError = check.RetErrDt, GenbaCD = check.GenbaCD };
        }

        private static void Cleanup()
        {
            // Group rows are deleted first; they are found through kind C91 and belong to the test
            // site deleted next.
            Sql("DELETE FROM AM43GKYO WHERE AM43002 = 'C91'");
            Sql("DELETE FROM AM05GENB WHERE AM05003 = 'CADエラーテスト現場'");
            Sql("DELETE FROM AM33KEIJ WHERE AM33001 = '9071'");
            Sql("DELETE FROM AM32KEIM WHERE AM32001 = '913'");
            Sql("DELETE FROM AM30HINS WHERE AM30001 = 'C91'");
        }

        [Fact]
        public void ShapeCodeTypedIntoTheErrorRowIsWrittenBackToTheCadFile()
        {
            // 2行目の形状コードが形状マスタにない CAD ファイル
            string path = Path.Combine(Path.GetTempPath(), "normevik-cad-error.txt");
            string good = "'D','913','3000','10','9071','3000','','','','','',''";
            // Lines are CRLF separated and written in Shift_JIS, the same encoding used to read
            // the result back.
            File.WriteAllText(path, good + "\r\n'D','913','2000','4','9998','2000','','','','','',''\r\n", Encoding.GetEncoding("Shift_JIS"));
            using (PErrorData dlg = ErrorDialog(path))
            {
                dlg.Show();
                Application.DoEvents();
                // 形状のセルへ移ると画面の SelChange が編集を始める(グリッドの AllowEditing は false)。別のセルへ移ると確定する
                C1FlexGrid grid = Field<C1FlexGrid>(dlg, "fgdErrData");
                grid.Select(1, 6);
                grid.Select(1, 1);
                grid.Editor.Text = "9071";
                grid.Select(1, 6);
                // OK is expected to finish without a message and to close the dialog with
                // DialogResult.OK.
                Assert.Equal(0, Handle(dlg, "btnOK_Click"));
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            // The corrected line is written back with shape 9071, and its empty last column
            // becomes a run of dashes. The valid first line is unchanged.
            Assert.Equal(new[] { good, "'D','913','2000','4','9071','2000','','','','','','--------'" },
                File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS")));
        }

        [Fact]
        public void DeletingOneRowOfAnEarlierErrorRecordKeepsTheLaterRecordsRemark()
        {
            // 2行目と3行目の形状コードが形状マスタにない CAD ファイル。3行目は備考つき
            string path = Path.Combine(Path.GetTempPath(), "normevik-cad-error.txt");
            string good = "'D','913','3000','10','9071','3000','','','','','',''";
            File.WriteAllText(path, good + "\r\n'D','913','2000','4','9997','2000','','','','','',''\r\n'D','913','2000','4','9998','2000','','','','','','ABC'\r\n",
                Encoding.GetEncoding("Shift_JIS"));
            using (PErrorData dlg = ErrorDialog(path))
            {
                dlg.Show();
                Application.DoEvents();
                // 1件目の2行のうち1行だけを選んで削除すると、その1件が消える
                C1FlexGrid grid = Field<C1FlexGrid>(dlg, "fgdErrData");
                grid.Select(1, 6);
                // The delete asks for confirmation, answered Yes here, and the grid is left with
                // three rows.
                Assert.Equal(1, Handle(dlg, "btnDelete_Click", DialogResult.Yes));
                Assert.Equal(3, grid.Rows.Count);
                grid.Select(2, 6);
                grid.Select(1, 1);
                grid.Editor.Text = "9071";
                grid.Select(1, 6);
                Assert.Equal(0, Handle(dlg, "btnOK_Click"));
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            // The deleted record's line with 9997 is dropped from the file, and the later record
            // keeps its remark ABC instead of getting dashes.
            Assert.Equal(new[] { good, "'D','913','2000','4','9071','2000','','','','','','ABC'" },
                File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS")));
        }

        [Fact]
        public void LoadWithoutRemarkProcessingReturnsTheRowsWithoutRemark()
        {
            // 備考つきの1行の CAD ファイルを、「備考を処理する」を外して読み込む
            string path = Path.Combine(Path.GetTempPath(), "normevik-cad-load.txt");
            File.WriteAllText(path, "'D','913','3000','10','9071','3000','','','','','','ABC'\r\n", Encoding.GetEncoding("Shift_JIS"));
            using (PLoadCADData dlg = new PLoadCADData { AM33KEIJ = BaseForm.ServiceApi.GetAM33KEIJList(null), FullPath = path,
                GenbaCD = Convert.ToString(Scalar("SELECT AM05001 FROM AM05GENB WHERE AM05003 = ?", "CADエラーテスト現場")) })
            {
                dlg.Show();
                Application.DoEvents();
                Field<CheckBox>(dlg, "chkCommentSyori").Checked = false;
                Assert.Equal(0, Handle(dlg, "btnRead_Click"));
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                // With remark processing off, Comment is 0 and the returned row's BIKOU is empty,
                // even though the file line ends in ABC.
                Assert.Equal(0, dlg.Comment);
                Assert.Equal("", dlg.RetDt.Rows[0]["BIKOU"]);
            }
        }
    }
}
