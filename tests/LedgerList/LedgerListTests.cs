/*
 * Drives the ledger list form PProgressForDat for one test site with two registered ledgers. The
 * constructor logs in with weight settings, then removes leftovers by site name prefix and fixed
 * master codes. It inserts masters, two sites and the diameters allowed on the first site,
 * registers ledgers C1 (3000 × 10) and C2 (4500 × 4) through the service API, and shows the form.
 * Tests call the form's private handlers by reflection. Those handlers wait on dialogs and message
 * boxes, so each helper starts a WinForms Timer whose Tick still runs during that wait and answers
 * or presses buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.ActiveReports.Document.Section;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using VELMEDOR.NormeVik;
using Xunit;
using static NormeVik.Tests.Program.ProgramTestSupport;

namespace NormeVik.Tests.LedgerList
{
    /// <summary>
    /// 加工帳一覧(PProgressForDat)がみずから行う処理。ログインの後の状態から、テストの現場(略称 'LL一覧テスト…')と
    /// マスタ(品種 '991'、径 '047'(単位重量 1.0)・'057'(2.0)、材質 '00395'、階 'L00001'、部位 'L01'、定尺 6000)を作る。
    /// </summary>
    public class LedgerListTests : IDisposable
    {
        private readonly int _site;
        private readonly int _site2;
        private readonly int _no1;
        private readonly int _no2;
        private readonly PProgressForDat _form;

        public LedgerListTests()
        {
            // The list total is later expected to one decimal place, as 144.0.
            Start("WeightPrecision", "1", "WeightRound", "1");
            Cleanup();
            Sql("INSERT INTO AM30HINS VALUES ('991', 'L在来', 0, 0, 'D')");
            Sql("INSERT INTO AM31KYOD VALUES ('00395', 'SD395', 0, 0)");
            Sql("INSERT INTO AM32KEIM VALUES ('047', 'D47', 0, 1.0, 1, 0), ('057', 'D57', 0, 2.0, 2, 0)");
            Sql("INSERT INTO AM22KAIM VALUES ('L00001', 'L1F', 'L1F', 0)");
            Sql("INSERT INTO AM23BUIM VALUES (1, 'L01', 'L柱', 'L柱')");
            Sql("INSERT INTO AM44TEKI VALUES (6000, 6000, 1, 'LLT')");
            Sql("INSERT INTO AM33KEIJ (AM33001, AM33002, AM33003, AM33004, AM33005, AM33006, AM33007, AM33008, AM33009, AM33010, AM33011, AM33012, AM33013) "
                + "VALUES ('L001', 'S', 'L直', 1, 'Z', '991', 0, 0, 0, 0, '①', 'L001.jpg', 1)");
            // The row is added only when no AM35KAKO row has Z in AM35003, so an existing one is
            // reused. Cleanup deletes only code L1.
            Sql("INSERT INTO AM35KAKO SELECT 'L1', 'L在来', 'Z' WHERE NOT EXISTS (SELECT 1 FROM AM35KAKO WHERE AM35003 = 'Z')");
            _site = Site("LL一覧テスト現場", "genba@example.com");
            _site2 = Site("LL一覧テスト現場2", null);
            // Both diameters with material 00395 are allowed for the first site only; the second
            // site gets no such rows.
            Sql("INSERT INTO AM43GKYO VALUES (?, '991', '047', '00395', 1, NULL), (?, '991', '057', '00395', 1, NULL)", _site, _site);
            // By Register's formula, C1 weighs 30 + 60 = 90 and C2 weighs 18 + 36 = 54.
            _no1 = Register(_site, "C1", 3000, 10);
            _no2 = Register(_site, "C2", 4500, 4);
            _form = new PProgressForDat(new AM05GENBDC { AM05001 = _site });
            _form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The form is disposed before its rows are deleted.
            _form.Dispose();
            Cleanup();
        }

        private static void Cleanup()
        {
            // Sites are found by their name prefix. Children are deleted first: detail rows
            // through their headers, then headers, site diameters and finally the sites.
            const string sites = "(SELECT AM05001 FROM AM05GENB WHERE AM05003 LIKE 'LL一覧テスト%')";
            Sql("DELETE FROM AD02KAKM WHERE AD02001 IN (SELECT AD01001 FROM AD01KAKH WHERE AD01002 IN " + sites + ")");
            Sql("DELETE FROM AD01KAKH WHERE AD01002 IN " + sites);
            Sql("DELETE FROM AM43GKYO WHERE AM43001 IN " + sites);
            Sql("DELETE FROM AM05GENB WHERE AM05003 LIKE 'LL一覧テスト%'");
            Sql("DELETE FROM AM30HINS WHERE AM30001 = '991'");
            // L395A is created by one test only; deleting it here covers that test as well.
            Sql("DELETE FROM AM31KYOD WHERE AM31001 IN ('00395', 'L395A')");
            Sql("DELETE FROM AM32KEIM WHERE AM32001 IN ('047', '057')");
            Sql("DELETE FROM AM22KAIM WHERE AM22001 = 'L00001'");
            Sql("DELETE FROM AM23BUIM WHERE AM23001 = 1 AND AM23002 = 'L01'");
            Sql("DELETE FROM AM44TEKI WHERE AM44005 = 'LLT'");
            Sql("DELETE FROM AM33KEIJ WHERE AM33001 IN ('L001', 'L004')");
            Sql("DELETE FROM AM35KAKO WHERE AM35001 = 'L1'");
        }

        private static int Site(string name, string mail)
        {
            Sql("INSERT INTO AM05GENB (AM05003, AM05004, AM05005, AM05007, AM05008, AM05009, AM05014) VALUES (?, 'A棟', '03-1111-2222', '山田', '090', ?, '山田')", name, mail);
            // The new site key is read back by the name just inserted.
            return Convert.ToInt32(Scalar("SELECT AM05001 FROM AM05GENB WHERE AM05003 = ?", name));
        }

        /// <summary>径 047・057 の2行の加工帳(定尺重量・集計の重量は 0 のまま登録する)</summary>
        private static int Register(int site, string bui, int length, int count)
        {
            // Header fields other than the site and BUI are fixed. AD01014 starts at zero and
            // accumulates the row weights below.
            AD01KAKHDC ad01 = new AD01KAKHDC { AD01002 = site, AD01003From = 20250601, AD01004 = 930, AD01005 = "A棟", AD01006 = "1工区",
                AD01007 = "L00001", AD01008 = "L01", AD01009 = bui, AD01010 = "山田", AD01011 = "090", AD01012 = "991", AD01013 = 2, AD01020 = "Z" };
            ArrayList rows = new ArrayList();
            foreach (string kei in new[] { "047", "057" })
            {
                // Weight is length in metres × count × unit weight, which is 1 for 047 and 2 for
                // 057. So 3000 × 10 gives 30 and 60, total 90; 4500 × 4 gives 18 and 36, total 54.
                decimal weight = length / 1000m * count * (kei == "047" ? 1 : 2);
                ad01.AD01014 += weight;
                rows.Add(new AD02KAKMDC { AD02004 = "L001", AD02005 = length, AD02020 = "00395", AD02021 = kei, AD02022 = length, AD02023 = count, AD02024 = weight, AD02029 = 6000, AD02030 = count });
            }
            int no = 0;
            // RegisterData writes the new ledger number into no.
            Assert.True(BaseForm.ServiceApi.RegisterData(ad01, rows, ref no));
            return no;
        }

        private static decimal Dec(string sql, int no)
        {
            // Every ? is wrapped in an integer cast because Scalar sends strings as VarChar. The
            // number travels as text and is cast in SQL. Only one value is passed, so a query
            // needing a second number puts it directly into the SQL text.
            return new NCPublicFunction().ObjectToDecimal(Scalar(sql.Replace("?", "CAST(? AS integer)"), no.ToString()));
        }

        private C1FlexGrid Grid
        {
            get { return Field<C1FlexGrid>(_form, "fgdDataList"); }
        }

        private ArrayList Listed()
        {
            ArrayList list = new ArrayList();
            // Row 0 is the header, and KAKOUNO holds the ledger number.
            for (int i = 1; i < Grid.Rows.Count; i++)
            {
                list.Add(Convert.ToInt32(Grid.GetData(i, "KAKOUNO")));
            }
            return list;
        }

        private void Select(params int[] nos)
        {
            for (int i = 1; i < Grid.Rows.Count; i++)
            {
                // Rows whose number is in nos are selected and every other row is deselected.
                // Called with no arguments, it clears the selection.
                Grid.Rows[i].Selected = Array.IndexOf(nos, Convert.ToInt32(Grid.GetData(i, "KAKOUNO"))) >= 0;
            }
        }

        /// <summary>画面の非公開メソッドを呼び、開いたメッセージボックスには answer で答える</summary>
        private object Run(string method, DialogResult answer, params object[] args)
        {
            return Run(_form, method, answer, args);
        }

        private static object Run(PProgressForDat form, string method, DialogResult answer, params object[] args)
        {
            // The 50 ms timer closes the first open form whose type name contains MessageBox,
            // using answer. Invoke blocks inside the handler while the box is shown, and the timer
            // keeps ticking during that wait.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            f.DialogResult = answer;
                            f.Close();
                            // One box is answered per tick; a later box waits for a later tick.
                            return;
                        }
                    }
                };
                timer.Start();
                // args become the method's own parameters: sender and EventArgs for button
                // handlers, or a number list and a site for MoveData.
                return typeof(PProgressForDat).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            }
        }

        /// <summary>
        /// 加工帳入力を開くボタンを押し、開いた加工帳入力で搬入日(と空なら階・部位)を入れて入力完了を押してから閉じる。
        /// </summary>
        private void SaveInDataInput(string handler)
        {
            DriveDataInput(handler, input =>
            {
                Field<CheckBox>(input, "chkHannyuuBi").Checked = true;
                Field<DateTimePicker>(input, "dtpHannyuuBi").Value = DateTime.Today.AddDays(5);
                Field<TextBox>(input, "txtToki").Text = "10";
                Field<TextBox>(input, "txtBun").Text = "00";
                // 複合加工帳では階・部位を選ぶ
                foreach (string[] pick in new[] { new[] { "cboKai", "L1F" }, new[] { "cboBuiDai", "L柱" } })
                {
                    ComboBox combo = Field<ComboBox>(input, pick[0]);
                    // The loop stops at the first item containing the wanted text. A non-matching
                    // item resets SelectedIndex to -1 so the search continues. A combo that
                    // already has a selection is left as it is.
                    for (int i = 0; i < combo.Items.Count && combo.SelectedIndex < 0; i++)
                    {
                        combo.SelectedIndex = combo.Items[i].ToString().Contains(pick[1]) ? i : -1;
                    }
                }
            }, "btnOK_Click");
        }

        /// <summary>
        /// 加工帳入力を開くボタン(handler)を押し、開いた加工帳入力に fill で入力して button を押す。ボタンの後のメッセージに
        /// 答えても(または 5 秒たっても)開いたままの加工帳入力は閉じ、そのとき true を返す。
        /// メッセージには答える(はい・いいえ・キャンセルは「いいえ」、他は「はい」)
        /// </summary>
        private bool DriveDataInput(string handler, Action<FDataInput> fill, string button)
        {
            // step is 0 while waiting for the entry form, 1 once its button has been pressed, and
            // 2 once a message after the button has been answered. ticks counts ticks at step 1,
            // for the 50 × 100 ms = 5 s fallback.
            int step = 0;
            int ticks = 0;
            bool stayedOpen = false;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            int buttons = 0;
                            foreach (Control c in f.Controls)
                            {
                                buttons += c is Button ? 1 : 0;
                            }
                            // Three buttons means a Yes/No/Cancel box. BeginInvoke runs the close
                            // after this Tick handler returns.
                            f.BeginInvoke(new Action(() => { f.DialogResult = buttons == 3 ? DialogResult.No : DialogResult.Yes; f.Close(); }));
                            // Only the first message after the button moves step from 1 to 2.
                            // Messages at step 0 leave step unchanged.
                            step += step == 1 ? 1 : 0;
                            return;
                        }
                    }
                    foreach (Form f in Application.OpenForms)
                    {
                        FDataInput input = f as FDataInput;
                        // fill and the button press happen once, on the first tick that sees the
                        // visible form. The press is posted so that fill's changes are in place
                        // and the timer is not held by whatever the button opens.
                        if (input != null && input.Visible && step == 0)
                        {
                            step = 1;
                            fill(input);
                            input.BeginInvoke(new Action(() => typeof(FDataInput).GetMethod(button, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(input, new object[] { input, EventArgs.Empty })));
                        }
                        else if (input != null && input.Visible && (step >= 2 || ++ticks == 50))
                        {
                            stayedOpen = true;
                            input.BeginInvoke(new Action(() => input.DialogResult = DialogResult.Cancel));
                        }
                    }
                };
                timer.Start();
                // This call blocks until the entry form closes, either through its own button or
                // through the cancel above.
                typeof(PProgressForDat).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { _form, EventArgs.Empty });
            }
            return stayedOpen;
        }

        [Fact]
        public void CopySavesANewLedgerAndListsIt()
        {
            // Copying C2 must add a third ledger numbered above C2, with the same two 4500 × 4
            // rows, and leave C2 in place.
            Select(_no2);
            SaveInDataInput("btnCopy_Click");
            ArrayList listed = Listed();
            Assert.Equal(3, listed.Count);
            int no = (int)listed[2];
            Assert.True(no > _no2);
            Assert.Equal(2m, Dec("SELECT COUNT(*) FROM AD02KAKM WHERE AD02001 = ? AND AD02022 = 4500 AND AD02023 = 4", no));
            Assert.Equal(1m, Dec("SELECT COUNT(*) FROM AD01KAKH WHERE AD01001 = ?", _no2));
        }

        [Fact]
        public void MergeSavesOneLedgerOfBothAndDropsTheSources()
        {
            // Merging both ledgers must leave one ledger holding all four rows and delete both
            // source headers.
            Select(_no1, _no2);
            SaveInDataInput("btnMerge_Click");
            ArrayList listed = Listed();
            Assert.Single(listed);
            int no = (int)listed[0];
            Assert.Equal(4m, Dec("SELECT COUNT(*) FROM AD02KAKM WHERE AD02001 = ?", no));
            // The second number is written into the SQL because Dec fills only one value.
            Assert.Equal(0m, Dec("SELECT COUNT(*) FROM AD01KAKH WHERE AD01001 IN (?, " + _no2 + ")", _no1));
        }

        [Fact]
        public void SavesRowsOfAnAlphanumericMaterialCode()
        {
            // A letter-containing material code is allowed for the site and replaces 00395 on C1's
            // 047 row. The save must then end with CM00103 as the entry form's last message.
            Sql("INSERT INTO AM31KYOD VALUES ('L395A', 'SD395A', 0, 0)");
            Sql("INSERT INTO AM43GKYO VALUES (?, '991', '047', 'L395A', 1, NULL)", _site);
            Sql("UPDATE AD02KAKM SET AD02020 = 'L395A' WHERE AD02001 = ? AND AD02021 = '047'", _no1);
            Select(_no1);
            // 入力完了で現場鋼種の確認(CM00276)に止まらずに登録する
            FDataInput edit = null;
            DriveDataInput("btnEdit_Click", input =>
            {
                // The entry form is kept so its last message can be read after it closes.
                edit = input;
                Field<CheckBox>(input, "chkHannyuuBi").Checked = true;
                Field<DateTimePicker>(input, "dtpHannyuuBi").Value = DateTime.Today.AddDays(5);
                Field<TextBox>(input, "txtToki").Text = "10";
                Field<TextBox>(input, "txtBun").Text = "00";
            }, "btnOK_Click");
            Assert.Equal(new ErrorMessage("CM00103").ErrorMsg, LastMessage(edit));
        }

        [Fact]
        public void SumOfTickedRowsKeepsTheUntickedRows()
        {
            // 加工帳 1 の2行のうち1行だけにチェックを付けて集計する
            Select(_no1);
            ArrayList rows = null;
            DriveDataInput("btnEdit_Click", input =>
            {
                // The detail list is read inside fill, before the sum button, and only its first
                // row is ticked. After the sum, the same list must still show a shape code on both
                // rows.
                rows = Field<DetailInput>(input, "detailInput").GetDetail();
                ((DetailRow)rows[0]).Check = true;
            }, "btnSum_Click");
            int kept = 0;
            foreach (DetailRow row in rows)
            {
                kept += string.IsNullOrEmpty(row.KeijyouCD) ? 0 : 1;
            }
            Assert.Equal(2, kept);
        }

        [Fact]
        public void CloseAfterNoClosesTheEntryScreen()
        {
            // 新規入力で工区を入れ、閉じるボタンで閉じて「保存しますか？」に「いいえ」と答えると閉じる
            Assert.False(DriveDataInput("btnNew_Click", input => Field<TextBox>(input, "txtKouku").Text = "1工区", "btnClose_Click"));
        }

        [Fact]
        public void ListsTheSiteLedgersAndTheirWeights()
        {
            // Ledgers appear in registration order with weights 90 and 54. The total 144.0 is
            // their sum shown to one decimal place.
            Assert.Equal(new ArrayList { _no1, _no2 }, Listed());
            Assert.Equal(90m, Convert.ToDecimal(Grid.GetData(1, "WEIGHT")));
            Assert.Equal(54m, Convert.ToDecimal(Grid.GetData(2, "WEIGHT")));
            Assert.Equal("144.0", Field<TextBox>(_form, "txtTol").Text);
        }

        [Fact]
        public void RecalculationWritesRowTotalAndSummaryWeights()
        {
            // 径 047 の単位重量を 1.0 から 1.5 に変えて、加工帳 2 だけを計算し直す
            Sql("UPDATE AM32KEIM SET AM32005 = 1.5 WHERE AM32001 = '047'");
            Select(_no2);
            Run("btnCalcWeight_Click", DialogResult.OK, _form, EventArgs.Empty);
            // C2's 047 row becomes 4.5 m × 4 × 1.5 = 27, and its header total becomes 27 + 36 =
            // 63.
            Assert.Equal(27m, Dec("SELECT AD02024 FROM AD02KAKM WHERE AD02001 = ? AND AD02021 = '047'", _no2));
            Assert.Equal(63m, Dec("SELECT AD01014 FROM AD01KAKH WHERE AD01001 = ?", _no2));
            // 定尺 6m×4本×(1.5+2.0) = 84
            Assert.Equal(84m, Dec("SELECT AD01015 FROM AD01KAKH WHERE AD01001 = ?", _no2));
            // AD01038 also receives 63, AD01039 a positive value, and the grid row shows 63. C1
            // was not selected, so it keeps 90.
            Assert.Equal(63m, Dec("SELECT AD01038 FROM AD01KAKH WHERE AD01001 = ?", _no2));
            Assert.True(Dec("SELECT AD01039 FROM AD01KAKH WHERE AD01001 = ?", _no2) > 0);
            Assert.Equal(63m, Convert.ToDecimal(Grid.GetData(2, "WEIGHT")));
            Assert.Equal(90m, Dec("SELECT AD01014 FROM AD01KAKH WHERE AD01001 = ?", _no1));
        }

        [Fact]
        public void DeleteRemovesTheSelectedLedger()
        {
            Select(_no2);
            // Yes answers the delete confirmation. C2 and its rows go, and C1 stays.
            Run("btnDelete_Click", DialogResult.Yes, _form, EventArgs.Empty);
            Assert.Equal(new ArrayList { _no1 }, Listed());
            Assert.Equal(0m, Dec("SELECT COUNT(*) FROM AD02KAKM WHERE AD02001 = ?", _no2));
            Assert.Equal(1m, Dec("SELECT COUNT(*) FROM AD01KAKH WHERE AD01001 = ?", _no1));
        }

        [Fact]
        public void NothingSelectedIsRefused()
        {
            // With nothing selected, delete is refused with CM00169 and both ledgers remain.
            Select();
            Run("btnDelete_Click", DialogResult.Yes, _form, EventArgs.Empty);
            Assert.Equal(new ErrorMessage("CM00169").ErrorMsg, LastMessage(_form));
            Assert.Equal(2, Listed().Count);
            // 加工明細書も選んでいなければ断る
            typeof(BaseForm).GetField("ErrMsg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_form, null);
            Run("btnKakouDetail_Click", DialogResult.OK, _form, EventArgs.Empty);
            Assert.Equal(new ErrorMessage("CM00169").ErrorMsg, LastMessage(_form));
            Assert.Equal(1m, Dec("SELECT COUNT(*) FROM AD01KAKH WHERE AD01001 = ?", _no1));
        }

        [Fact]
        public void MoveHandsTheLedgerToTheOtherSite()
        {
            // MoveData is called directly with the ledger numbers and the target site. C1 leaves
            // this site's list but keeps its two rows.
            Run("MoveData", DialogResult.OK, new ArrayList { _no1 }, _site2);
            Assert.Equal(new ArrayList { _no2 }, Listed());
            Assert.Equal(_site2, (int)Dec("SELECT AD01002 FROM AD01KAKH WHERE AD01001 = ?", _no1));
            Assert.Equal(2m, Dec("SELECT COUNT(*) FROM AD02KAKM WHERE AD02001 = ?", _no1));
        }

        [Fact]
        public void FileOutAndInMakeANewLedgerOfTheSameRows()
        {
            // The fixed folder is emptied first so exactly one .dcf file can be expected.
            string dir = Path.Combine(Path.GetTempPath(), "ll-fileout");
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            Directory.CreateDirectory(dir);
            Assert.True((bool)Run("FileOut", DialogResult.OK, new ArrayList { _no1 }, dir));
            string[] files = Directory.GetFiles(dir, "*.dcf");
            Assert.Single(files);

            // files is wrapped in an object array so it arrives as one string[] argument instead
            // of being spread into params.
            ArrayList added = (ArrayList)Run("FileIn", DialogResult.Yes, new object[] { files });
            Assert.Single(added);
            int no = (int)added[0];
            Assert.Contains((object)no, Listed().ToArray());
            // The imported ledger gets a new number but the same two rows, the total 90 and BUI
            // C1.
            Assert.Equal(2m, Dec("SELECT COUNT(*) FROM AD02KAKM WHERE AD02001 = ? AND AD02022 = 3000 AND AD02023 = 10", no));
            Assert.Equal(90m, Dec("SELECT AD01014 FROM AD01KAKH WHERE AD01001 = ?", no));
            Assert.Equal("C1", Scalar("SELECT AD01009 FROM AD01KAKH WHERE AD01001 = CAST(? AS integer)", no.ToString()).ToString());

            // 他の現場のファイルは取り込まない
            using (PProgressForDat other = new PProgressForDat(new AM05GENBDC { AM05001 = _site2 }))
            {
                other.Show();
                Application.DoEvents();
                Assert.Empty((ArrayList)Run(other, "FileIn", DialogResult.OK, new object[] { files }));
                Assert.Equal(new ErrorMessage("CM00255").ErrorMsg, LastMessage(other));
            }
        }

        [Fact]
        public void SendMailOfASentLedgerAsksAndStops()
        {
            // AD01017 is set to 1 beforehand. Answering No stops the send, so the value stays 1.
            Sql("UPDATE AD01KAKH SET AD01017 = 1 WHERE AD01001 = ?", _no1);
            Select(_no1);
            Run("btnSendMail_Click", DialogResult.No, _form, EventArgs.Empty);
            Assert.Equal(new ErrorMessage("CM00199").ErrorMsg, LastMessage(_form));
            Assert.Equal(1m, Dec("SELECT AD01017 FROM AD01KAKH WHERE AD01001 = ?", _no1));
        }

        /// <summary>帳票のページに書かれた文字と、その位置(インチ)。代替の帳票エンジンが記録した描画命令から読む</summary>
        private static List<KeyValuePair<string, RectangleF>> Texts(Page page)
        {
            List<KeyValuePair<string, RectangleF>> texts = new List<KeyValuePair<string, RectangleF>>();
            // _ops is read as a sequence of delegates. Each delegate whose target has a public
            // field text with a non-empty value contributes that text together with its bounds
            // field.
            foreach (Delegate op in (IEnumerable)typeof(Page).GetField("_ops", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page))
            {
                FieldInfo text = op.Target == null ? null : op.Target.GetType().GetField("text");
                if (text != null && !string.IsNullOrEmpty((string)text.GetValue(op.Target)))
                {
                    texts.Add(new KeyValuePair<string, RectangleF>((string)text.GetValue(op.Target), (RectangleF)op.Target.GetType().GetField("bounds").GetValue(op.Target)));
                }
            }
            return texts;
        }

        /// <summary>明細書・別図のページの文字と、右上のページ番号("ページ/総ページ")</summary>
        private static KeyValuePair<List<string>, string> Sheet(Page page)
        {
            List<KeyValuePair<string, RectangleF>> texts = Texts(page);
            // Sorting by X orders the texts left to right. The page number is made of the texts
            // above 0.5 and right of 7.1, joined with /, so 1 and 2 become 1/2.
            texts.Sort((a, b) => a.Value.X.CompareTo(b.Value.X));
            return new KeyValuePair<List<string>, string>(texts.ConvertAll(t => t.Key),
                string.Join("/", texts.FindAll(t => t.Value.Y < 0.5F && t.Value.X > 7.1F).ConvertAll(t => t.Key)));
        }

        [Fact]
        public void DetailSheetOfTwoSelectedLedgersHoldsBothAndMarksBoth()
        {
            // 加工帳 2 の径 057 の行を別図の形状にする
            Sql("INSERT INTO AM33KEIJ (AM33001, AM33002, AM33003, AM33004, AM33005, AM33006, AM33007, AM33008, AM33009, AM33010, AM33011, AM33012, AM33013) "
                + "VALUES ('L004', 'S', 'L別図', 4, 'Z', '991', 0, 0, 0, 0, '①', 'L004.jpg', 1)");
            // Only C2's 057 row uses L004, so only C2 should get a separate drawing page and the
            // CM00186 question.
            Sql("UPDATE AD02KAKM SET AD02004 = 'L004' WHERE AD02001 = ? AND AD02021 = '057'", _no2);
            Select(_no1, _no2);

            // 帳票の選択で別図を付け(選べること)、図面の確認(CM00186)には「いいえ」、プレビューで印刷し、
            // 送信済みにするか(CM00306)には「はい」と答える
            List<string> asked = new List<string>();
            List<KeyValuePair<List<string>, string>> pages = null;
            // printed counts PrintPage events, and betuzu records whether the separate-drawing
            // checkbox was enabled.
            int printed = 0;
            bool betuzu = false;
            int ticks = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // 30 秒たっても残っている画面は閉じる(テストが止まらないように)
                    if (++ticks > 300)
                    {
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f != _form && f.Modal)
                            {
                                f.BeginInvoke(new Action(f.Close));
                            }
                        }
                    }
                    foreach (Form f in Application.OpenForms)
                    {
                        // Tag marks a box already handled, because BeginInvoke closes it only
                        // after this tick. The question text is the form's last message, and only
                        // CM00306 gets Yes.
                        if (f.GetType().Name.Contains("MessageBox") && f.Tag == null)
                        {
                            string msg = LastMessage(_form);
                            asked.Add(msg);
                            f.Tag = msg;
                            f.BeginInvoke(new Action(() => { f.DialogResult = msg == new ErrorMessage("CM00306").ErrorMsg ? DialogResult.Yes : DialogResult.No; f.Close(); }));
                            return;
                        }
                    }
                    foreach (Form f in Application.OpenForms)
                    {
                        PPrintOption option = f as PPrintOption;
                        PPreview preview = f as PPreview;
                        if (option != null && option.Visible && option.Tag == null)
                        {
                            // The Tag values make each step happen once across ticks: the print
                            // option is accepted once, and the preview is printed once.
                            option.Tag = "ok";
                            betuzu = Field<CheckBox>(option, "chkBetuzu").Enabled;
                            Field<CheckBox>(option, "chkBetuzu").Checked = true;
                            option.BeginInvoke(new Action(() => typeof(PPrintOption).GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(option, new object[] { option, EventArgs.Empty })));
                        }
                        else if (preview != null && preview.Visible && preview.Tag == null && !Field<bool>(preview, "_bLoading"))
                        {
                            preview.Tag = "print";
                            SectionDocument doc = Field<GrapeCity.ActiveReports.Viewer.Win.Viewer>(preview, "rptViewer").Document;
                            pages = new List<KeyValuePair<List<string>, string>>();
                            for (int i = 0; i < doc.Pages.Count; i++)
                            {
                                pages.Add(Sheet(doc.Pages[i]));
                            }
                            // PrintPage fires once per printed page, so printed should equal the
                            // number of preview pages.
                            Field<System.Drawing.Printing.PrintDocument>(preview, "PrintDocument").PrintPage += (ps, pe) => printed++;
                            // A click event built from a new ToolStripButton is passed to the
                            // viewer's tool handler to start printing.
                            preview.BeginInvoke(new Action(() => typeof(PPreview).GetMethod("rptViewer_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(preview, new object[] { preview, new ToolStripItemClickedEventArgs(new ToolStripButton("印刷...")) })));
                        }
                        else if (f.GetType().Name == "DialogForm" && f.Visible && f.AcceptButton != null && f.Tag == null)
                        {
                            // 印刷ダイアログ(プリンターは既定の PDF)
                            f.Tag = "ok";
                            // The dialog's accept button is pressed through BeginInvoke, after
                            // this tick ends.
                            Button ok = (Button)f.AcceptButton;
                            f.BeginInvoke(new Action(ok.PerformClick));
                        }
                    }
                };
                timer.Start();
                // Blocks until the whole chain of dialogs has ended, or until the 30 s fallback
                // closes whatever remains.
                typeof(PProgressForDat).GetMethod("btnKakouDetail_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { _form, EventArgs.Empty });
            }

            Assert.True(betuzu);
            // 加工帳 1 の明細書(1/1)、加工帳 2 の明細書(1/2)とその別図(2/2)を一覧の順に1つのプレビューに
            Assert.NotNull(pages);
            // Ledger 1 has one page and ledger 2 has two, its sheet and its separate drawing, in
            // list order.
            Assert.Equal(new[] { "1/1", "1/2", "2/2" }, pages.ConvertAll(p => p.Value).ToArray());
            Assert.Contains("C1", pages[0].Key);
            Assert.Contains("D47", pages[0].Key);
            Assert.Contains("3,000", pages[0].Key);
            Assert.DoesNotContain("C2", pages[0].Key);
            Assert.Contains("C2", pages[1].Key);
            Assert.Contains("D57", pages[1].Key);
            Assert.Contains("4,500", pages[1].Key);
            Assert.DoesNotContain("3,000", pages[1].Key);
            Assert.Contains("C2", pages[2].Key);
            Assert.DoesNotContain("D57", pages[2].Key);
            // The separate drawing page carries C2 but not the D57 diameter text.
            Assert.Contains("別図", string.Join("", pages[2].Key));
            // 印刷したのはプレビューの全ページ
            Assert.Equal(3, printed);
            // 図面の確認は別図のある加工帳 2 だけ、印刷の後に送信済みにするかを聞く
            Assert.Equal(new List<string> { new ErrorMessage("CM00186").ErrorMsg, new ErrorMessage("CM00306").ErrorMsg }, asked);
            // Answering Yes to CM00306 sets AD01017 to 1 on both printed ledgers.
            Assert.Equal(1m, Dec("SELECT AD01017 FROM AD01KAKH WHERE AD01001 = ?", _no1));
            Assert.Equal(1m, Dec("SELECT AD01017 FROM AD01KAKH WHERE AD01001 = ?", _no2));
        }

        [Fact]
        public void TagShowsTheDimensionsOfItsShape()
        {
            // 形状 L001 の寸法 1 (AD02005) が図の上に出る
            Sql("UPDATE AD02KAKM SET AD02005 = 1234 WHERE AD02001 = ?", _no1);
            // The private static ToAD01List turns the number list into the list that GetEFUList
            // takes.
            ArrayList ad01 = (ArrayList)typeof(PProgressForDat).GetMethod("ToAD01List", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new ArrayList { _no1 } });
            RptEFuList rpt = new RptEFuList { EFuDataSet = BaseForm.ServiceApi.GetEFUList(ad01, false, 0, "", null) };
            rpt.Run(false);
            // The 1234 written to C1's AD02005 must appear among the first page's texts.
            Assert.Contains("1234", Texts(rpt.Document.Pages[0]).ConvertAll(t => t.Key));
        }

        [Fact]
        public void MailStatusItemsSetAndClearTheSentKinds()
        {
            Select(_no1);
            // mniMailAll2 and then mniMailKa2 leave 5 in AD01017. mniMailAll then brings it to 4,
            // and the grid shows nothing in AD01017_1 and ● in AD01017_3.
            Run("mniMail_Click", DialogResult.OK, Field<ToolStripMenuItem>(_form, "mniMailAll2"), EventArgs.Empty);
            Run("mniMail_Click", DialogResult.OK, Field<ToolStripMenuItem>(_form, "mniMailKa2"), EventArgs.Empty);
            Assert.Equal(5m, Dec("SELECT AD01017 FROM AD01KAKH WHERE AD01001 = ?", _no1));
            Run("mniMail_Click", DialogResult.OK, Field<ToolStripMenuItem>(_form, "mniMailAll"), EventArgs.Empty);
            Assert.Equal(4m, Dec("SELECT AD01017 FROM AD01KAKH WHERE AD01001 = ?", _no1));
            // ?? maps a null or non-string cell to empty, so both count as no mark.
            Assert.Equal("", Grid.GetData(1, "AD01017_1") as string ?? "");
            Assert.Equal("●", Grid.GetData(1, "AD01017_3"));
        }

        [Fact]
        public void PastedFloorKeepsOnlyLettersAndDigits()
        {
            // CSVファイル作成の画面で、開始階のセルへ "B-1" を貼り付ける
            System.Data.DataTable dt = BaseForm.ServiceApi.GetKakouDetailData(new AD01KAKHDC { AD01001 = _no1 }).Tables["KAKOUDETAIL"];
            // The same table serves as Dt and DTKaiBui, and empty hashtables are given for the two
            // master lookups.
            using (PSumFile sum = new PSumFile { Dt = dt, DTKaiBui = dt, HTKeiMst = new Hashtable(), HTHinsyuMst = new Hashtable() })
            {
                sum.Show();
                Application.DoEvents();
                // Editing row 1, column 4 makes the grid use txtEdit. Setting its text to B-1 must
                // drop the hyphen and leave B1.
                Field<C1FlexGrid>(sum, "fgdKEITable").StartEditing(1, 4);
                TextBoxPlus txt = Field<TextBoxPlus>(sum, "txtEdit");
                txt.Text = "B-1";
                Assert.Equal("B1", txt.Text);
            }
        }
    }
}
