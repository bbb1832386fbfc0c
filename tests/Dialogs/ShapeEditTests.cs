/*
 * Tests the shape edit form PAM33KEIJ_New against a prepared shape 2601. The constructor logs in
 * and clears earlier data. It then inserts the three type codes only where they are missing, adds
 * the shape row, and writes a small JPEG into the Bmp\Shape folder under the parent of the program
 * folder. Cleanup runs before setup and again at Dispose. It removes dependent rows before
 * AM33KEIJ, and deletes type rows only when both code and name still match this class's values.
 * Open reproduces how the master list opens a shape for change.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using VELMEDOR.NormeVik;
using Xunit;
using static NormeVik.Tests.Program.ProgramTestSupport;

namespace NormeVik.Tests.Dialogs
{
    /// <summary>
    /// 形状の登録画面(PAM33KEIJ_New)。ログインの後の状態から、品種 '001'、'002'、'011'(画面の使用品種の 3 つ、なければ作る)と
    /// 形状 '2601'(品種 '001'、図 2601.jpg)を作り、図をプログラムのフォルダの親の Bmp\Shape に置く。
    /// </summary>
    public class ShapeEditTests : IDisposable
    {
        private static readonly string[][] Hinsyu = { new[] { "001", "形状テスト在来" }, new[] { "002", "形状テストネジ" }, new[] { "011", "形状テスト高強度" } };
        private readonly string _shapeDir = Path.Combine(new DirectoryInfo(Application.StartupPath).Parent.FullName, "Bmp", "Shape");

        public ShapeEditTests()
        {
            Start();
            Cleanup();
            foreach (string[] hinsyu in Hinsyu)
            {
                // INSERT … SELECT with NOT EXISTS skips a code that already exists. The three
                // arguments fill the ? markers in order: code, name, code.
                Sql("INSERT INTO AM30HINS SELECT ?, ?, 0, 0, 'D' WHERE NOT EXISTS (SELECT 1 FROM AM30HINS WHERE AM30001 = ?)", hinsyu[0], hinsyu[1], hinsyu[0]);
            }
            // AM33009 starts at 1, which the save test changes to 2. AM33012 holds the picture
            // file name that the constructor writes below.
            Sql("INSERT INTO AM33KEIJ (AM33001, AM33002, AM33003, AM33004, AM33005, AM33006, AM33007, AM33008, AM33009, AM33010, AM33011, AM33012, AM33013, AM33014, AM33015, AM33016) "
                + "VALUES ('2601', 'S', '自由直', 1, 'Z', '001', 0, 0, 1, 0, '①', '2601.jpg', 1, 1, 300, 300)");
            Directory.CreateDirectory(_shapeDir);
            using (Bitmap bmp = new Bitmap(60, 40))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawLine(Pens.Black, 5, 20, 55, 20);
                }
                // The saved file name must equal AM33012 so the form finds the picture when it
                // opens.
                bmp.Save(Path.Combine(_shapeDir, "2601.jpg"), ImageFormat.Jpeg);
            }
        }

        public void Dispose()
        {
            Cleanup();
        }

        private void Cleanup()
        {
            // Child rows go before the AM33KEIJ row. The 9A1 and 9A2 diameters added by one test
            // are removed here as well.
            Sql("DELETE FROM AM37KOPT WHERE AM37001 = '2601'");
            Sql("DELETE FROM AM36KLBL WHERE AM36001 = '2601'");
            Sql("DELETE FROM AM34KYOC WHERE AM34001 = '2601'");
            Sql("DELETE FROM AM33KEIJ WHERE AM33001 = '2601'");
            Sql("DELETE FROM AM32KEIM WHERE AM32001 IN ('9A1', '9A2')");
            foreach (string[] hinsyu in Hinsyu)
            {
                // Matching on both code and name deletes only the rows this class created. A type
                // that already existed under another name is kept.
                Sql("DELETE FROM AM30HINS WHERE AM30001 = ? AND AM30002 = ?", hinsyu[0], hinsyu[1]);
            }
            // File.Delete does nothing when the file itself is absent.
            File.Delete(Path.Combine(_shapeDir, "2601.jpg"));
        }

        /// <summary>マスタ登録の一覧が開くのと同じに、形状を変更で開く</summary>
        private static PAM33KEIJ_New Open(string code)
        {
            PAM33KEIJ_New form = new PAM33KEIJ_New();
            // IsNew false together with the code puts the form in change mode for that shape. The
            // code list is reset so it holds only this code.
            form.AM33DC = new AM33KEIJDC { IsNew = false, Code = code };
            form.KeijyouCDList.Clear();
            form.KeijyouCDList.Add(code, code);
            form.Show();
            // DoEvents lets the form's load processing finish before the caller reads its
            // controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>曲げ回数だけを変えて実行しても、図のファイル名(AM33012)は拡張子ごと残り、開き直すと図が出る</summary>
        [Fact]
        public void SavingWithoutRedrawingKeepsThePicture()
        {
            using (PAM33KEIJ_New form = Open("2601"))
            {
                // The picture is present on the first open, so the file was found before anything
                // changes.
                Assert.NotNull(Field<PictureBox>(form, "picImage").Image);
                // Only the bend count text is changed. A save must therefore carry the existing
                // picture name over untouched.
                Field<TextBox>(form, "txtMageKaisu").Text = "2";
                Assert.Equal(1, Handle(form, "btnDo_Click"));
                Assert.Equal(new ErrorMessage("CM00604").ErrorMsg, LastMessage(form));
            }
            Assert.Equal("2", Convert.ToString(Scalar("SELECT AM33009 FROM AM33KEIJ WHERE AM33001 = ?", "2601")));
            // TrimEnd removes any trailing padding from the stored value. The stored name must
            // still include its .jpg extension.
            Assert.Equal("2601.jpg", Convert.ToString(Scalar("SELECT AM33012 FROM AM33KEIJ WHERE AM33001 = ?", "2601")).TrimEnd());
            using (PAM33KEIJ_New form = Open("2601"))
            {
                // After reopening, the path box and the picture both come from the stored name.
                Assert.Equal("2601.jpg", Field<TextBox>(form, "txtFilePath").Text);
                Assert.NotNull(Field<PictureBox>(form, "picImage").Image);
            }
        }

        /// <summary>径を追加しても、チェックしていない品種の余長はその径の行に残る(径の数が増えても追加は止まらない)</summary>
        [Fact]
        public void AddingDiametersKeepsTheUncheckedTypesLengthOnItsOwnDiameter()
        {
            // Two diameters are added. Only 9A2 carries a stored length, 700, for type 002, and
            // that type is never checked.
            Sql("INSERT INTO AM32KEIM VALUES ('9A1', 'D9A1', 0, 1.0, 1, 0), ('9A2', 'D9A2', 0, 1.0, 2, 0)");
            Sql("INSERT INTO AM34KYOC VALUES ('2601', '002', '9A2', 700)");
            using (PAM33KEIJ_New form = Open("2601"))
            {
                CheckedListBox hinsyu = Field<CheckedListBox>(form, "clbHinsyu");
                // Item 0 is relabelled and checked, while type 002 stays unchecked for the whole
                // test.
                hinsyu.Items[0] = "在来";
                hinsyu.SetItemChecked(0, true);
                bool pressed = false;
                // btnAdd_Click opens PKeiCDOption and waits on it. This 50 ms timer keeps ticking
                // inside that wait. Once the dialog is visible, the timer presses its OK button
                // once; BeginInvoke delays the click until the Tick handler has returned.
                using (Timer timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f is PKeiCDOption && f.Visible && !pressed)
                            {
                                pressed = true;
                                f.BeginInvoke(new Action(() => typeof(PKeiCDOption).GetMethod("btnDo_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty })));
                            }
                        }
                    };
                    timer.Start();
                    Handle(form, "btnAdd_Click");
                }
                C1FlexGrid grid = Field<C1FlexGrid>(form, "fgdRemnant");
                // FindRow searches the KEICD column from row 2. A result of 2 or more for both
                // codes shows that both diameters are listed.
                int row1 = grid.FindRow("9A1", 2, grid.Cols["KEICD"].Index, false);
                int row2 = grid.FindRow("9A2", 2, grid.Cols["KEICD"].Index, false);
                Assert.True(row1 >= 2 && row2 >= 2);
                // The unchecked type's length stays on its own diameter: 0 on 9A1 and 700 on 9A2.
                // Neither value is shifted to a neighbouring row by the add.
                Assert.Equal(0, Convert.ToInt32(grid.GetData(row1, "LENGTH2")));
                Assert.Equal(700, Convert.ToInt32(grid.GetData(row2, "LENGTH2")));
            }
        }
    }
}
