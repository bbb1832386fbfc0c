/*
 * Tests drive the MDI parent form end to end against the test database: each test inserts rows,
 * shows the form, then calls its private click handlers through reflection. Those handlers open
 * modal dialogs and block, so Drive runs a WinForms timer alongside each call that fills file
 * dialogs from a queue, answers message boxes and passes any other form to a callback. CleanupSql
 * closes the form left by the previous test and deletes the rows tied to sites whose contractor
 * name starts with the test prefix. The update test also replaces the program assembly on disk and
 * restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using VELMEDOR.NormeVik;
using Xunit;
using static NormeVik.Tests.Program.ProgramTestSupport;

namespace NormeVik.Tests.MainWindow
{
    /// <summary>
    /// MDI親の画面(MDIParentForDat)の仕事: ゼネコン・現場の一覧、暗号化した現場情報ファイルの取込、
    /// 現場の加工データのCSV出力と取込。ログインの後の状態(BaseForm.Operator)から始める。
    /// テストのデータはゼネコン名が「主画面」で始まる現場。
    /// </summary>
    public class MainWindowTests : DbTestBase
    {
        /// <summary>
        /// Both names start with the prefix that SITES and the cleanup filter match with LIKE, so
        /// every site added under them is deleted.
        /// </summary>
        private const string ZENE_A = "主画面ゼネコンA";
        private const string ZENE_B = "主画面ゼネコンB";
        /// <summary>
        /// A fixed folder under the temp path, shared by all tests and runs; files in it are
        /// overwritten or deleted by the tests that use them.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "normevik-main-window-tests");
        /// <summary>
        /// Holds the form shown by the current test so CleanupSql can close it before the next one.
        /// </summary>
        private MDIParentForDat _main;

        public MainWindowTests()
        {
            Start();
            Directory.CreateDirectory(_dir);
            BaseForm.Operator = new OperatorStruct { OperatorCD = "P93", OperatorUseID = "p93user", Name = "主画面" };
            VELMEDOR.NormeVik.Program.Login = true;
        }

        /// <summary>
        /// Spliced into the SQL text as a subquery for IN clauses, yielding the internal keys
        /// (AM05001) of the test sites.
        /// </summary>
        private const string SITES = "(SELECT AM05001 FROM AM05GENB WHERE AM05005 LIKE '主画面%')";

        protected override string[] CleanupSql
        {
            get
            {
                // 前のテストの画面が残っていれば閉じる(終了の確認はしない)
                if (_main != null)
                {
                    // Type.GetField returns null if the private flag is renamed, and then this
                    // line throws NullReferenceException.
                    _main.GetType().GetField("_bNoMessage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_main, true);
                    _main.Close();
                    _main.Dispose();
                    _main = null;
                }
                // AD02KAKM goes first because its filter reaches rows only through AD01KAKH, which
                // the next statement deletes; the site rows go last since the other filters select
                // through them.
                return new[]
                {
                    "DELETE FROM AD02KAKM WHERE AD02001 IN (SELECT AD01001 FROM AD01KAKH WHERE AD01002 IN " + SITES + ")",
                    "DELETE FROM AD01KAKH WHERE AD01002 IN " + SITES,
                    "DELETE FROM AM10GBTT WHERE AM10001 IN " + SITES,
                    "DELETE FROM AM43GKYO WHERE AM43001 IN " + SITES,
                    "DELETE FROM AM05GENB WHERE AM05005 LIKE '主画面%'",
                    "DELETE FROM AM30HINS WHERE AM30001 = 'M01'",
                };
            }
        }

        /// <summary>現場を登録し、現場CDを返す</summary>
        private int AddSite(string code, string name, string zenekon)
        {
            // Only code, name and contractor vary; the other two columns get fixed values.
            Sql("INSERT INTO AM05GENB (AM05002, AM05003, AM05004, AM05005, AM05007) VALUES (?, ?, '1棟', ?, '担当')", code, name, zenekon);
            // MAX picks the newest row when the same code exists twice, as it does after the CSV
            // import copies a site.
            return Convert.ToInt32(Scalar("SELECT MAX(AM05001) FROM AM05GENB WHERE AM05002 = ?", code));
        }

        /// <summary>
        /// 画面の処理を実行し、その間に開く画面を操作する: ファイル選択には files を順に入力し、
        /// メッセージは「はい」(重量計算の確認 CM00460 だけ「いいえ」)で閉じ、その他の画面は act に渡す。
        /// </summary>
        private static void Drive(Action action, Queue<string> files = null, Action<Form> act = null)
        {
            // Forms already passed to act, so a form that stays open is not handed over again on
            // later ticks.
            HashSet<Form> done = new HashSet<Form>();
            DateTime limit = DateTime.Now.AddSeconds(60);
            // A WinForms timer ticks on the UI thread, and its messages still arrive while action
            // sits in a modal dialog loop, which is what lets the handler answer those dialogs.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last entry in OpenForms is treated as the topmost, most recently opened
                // form.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                // After 60 seconds any form but the main one is closed on every tick, including
                // forms already given to act.
                if (top != null && !(top is MDIParentForDat) && DateTime.Now > limit)
                {
                    // 想定外の画面が残ったときはテストを止めずに閉じる(結果の確認で失敗する)
                    top.Close();
                    return;
                }
                if (top == null || done.Contains(top) || top is MDIParentForDat)
                {
                    return;
                }
                string type = top.GetType().Name;
                if (type == "DialogForm")
                {
                    // ファイルを開く・保存するダイアログ
                    object dialog = GetField(top, "owner");
                    // Each file dialog consumes one path in queue order; a null or empty queue
                    // throws inside the tick.
                    GetField<ComboBox>(dialog, "fileNameComboBox").Text = files.Dequeue();
                    GetField<Button>(dialog, "openSaveButton").PerformClick();
                }
                else if (type.Contains("MessageBox"))
                {
                    // Only the CM00460 text gets No; every other message box gets Yes.
                    bool weight = GetField<string>(top, "msgbox_text") == new ErrorMessage("CM00460").ErrorMsg;
                    // DialogResult is set before Close so the code that opened the box receives
                    // it.
                    top.DialogResult = weight ? DialogResult.No : DialogResult.Yes;
                    top.Close();
                }
                else if (act != null && !(top is PProgressWnd))
                {
                    done.Add(top);
                    // BeginInvoke runs act after this tick returns, so a modal call inside act
                    // does not nest in the timer handler.
                    top.BeginInvoke((Action)(() => act(top)));
                }
            };
            timer.Start();
            try
            {
                // Runs synchronously on the test thread; the finally stops the timer even when
                // action throws.
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        private static object GetField(object o, string name)
        {
            // Walks base types because GetField with NonPublic does not return private fields
            // declared on a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi != null)
                {
                    return fi.GetValue(o);
                }
            }
            throw new MissingFieldException(name);
        }

        private static T GetField<T>(object o, string name)
        {
            return (T)GetField(o, name);
        }

        private static void Invoke(Form form, string handler)
        {
            // The handler gets the form as sender and EventArgs.Empty; private handlers declared
            // on a base class are not found by this lookup.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>画面を表示し(起動時の処理と一覧表示)、ゼネコンを選ぶ</summary>
        private MDIParentForDat ShowMain(string zenekon)
        {
            _main = new MDIParentForDat();
            // Shown inside Drive because Load can open message boxes; DoEvents lets the pending
            // load messages run before returning.
            Drive(() => { _main.Show(); Application.DoEvents(); });
            if (zenekon != null)
            {
                TreeView tree = Field<TreeView>(_main, "tvZenekonList");
                // Setting SelectedNode is what fills the site grid; First throws if the contractor
                // is not listed.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == zenekon);
            }
            return _main;
        }

        /// <summary>現場一覧の現場名(列 3)</summary>
        private List<string> GenbaNames()
        {
            C1FlexGrid grid = Field<C1FlexGrid>(_main, "fgdGenbaList");
            // Row 0 is the header, so data rows run from 1 to Count-1; with 3 rows this reads rows
            // 1 and 2, and with only the header it returns an empty list.
            return Enumerable.Range(1, grid.Rows.Count - 1).Select(r => Convert.ToString(grid.GetData(r, 3))).ToList();
        }

        [Fact]
        public void ContractorsAndTheirSitesAreListed()
        {
            AddSite("MW-A1", "主画面現場1", ZENE_A);
            AddSite("MW-A2", "主画面現場2", ZENE_A);
            AddSite("MW-B1", "主画面現場3", ZENE_B);
            ShowMain(ZENE_B);
            List<string> zenekons = Field<TreeView>(_main, "tvZenekonList").Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
            Assert.Contains(ZENE_A, zenekons);
            Assert.Contains(ZENE_B, zenekons);
            // With contractor B selected, only its single site is listed.
            Assert.Equal(new[] { "主画面現場3" }, GenbaNames());

            // Changing the selected node reloads the grid with contractor A's two sites.
            Field<TreeView>(_main, "tvZenekonList").SelectedNode = Field<TreeView>(_main, "tvZenekonList").Nodes.Cast<TreeNode>().First(n => n.Text == ZENE_A);
            Assert.Equal(new[] { "主画面現場1", "主画面現場2" }, GenbaNames());
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Field<ToolStripStatusLabel>(_main, "DateToolStripStatusLabel").Text);
        }

        [Fact]
        public void EncryptedSiteFileIsImported()
        {
            AddSite("MW-A1", "主画面現場1", ZENE_A);
            // 現場画面は品種マスタの数だけ材質のタブを作る(品種がないと登録できない)
            Sql("INSERT INTO AM30HINS (AM30001, AM30002, AM30003, AM30004) VALUES ('M01', '主画面在来', 0, 0)");
            ShowMain(ZENE_A);
            // ZENE names contractor B while A is selected, so the test also checks that the form
            // switches contractor after import.
            string ini = "[GENBA]\r\nGENBACD=MW-INI1\r\nGENBA=主画面取込現場\r\nTOHNAME=東棟\r\nZENE=" + ZENE_B
                + "\r\nTANTOU=取込担当\r\nTEL=03-0000-1111\r\nMAILTO=site@example.com\r\nPROCESSCOMPANY=加工会社\r\nTANTOUCD=T9\r\n";
            string file = Path.Combine(_dir, "genba.ini");
            // 現場情報ファイルはプログラムの暗号化(Encryption)で暗号化されている
            Type encryption = typeof(BaseForm).Assembly.GetType("VELMEDOR.NormeVik.Encryption");
            // EncryptToFile is reached by reflection and returns true when it writes the file.
            Assert.True((bool)encryption.GetMethod("EncryptToFile").Invoke(null, new object[] { ini, file }));

            // One file is queued for the open dialog, and btnAdd_Click is called on the form the
            // import opens.
            Drive(() => Invoke(_main, "btnImport_Click"), new Queue<string>(new[] { file }), form => Invoke(form, "btnAdd_Click"));

            Assert.Equal("主画面取込現場", Scalar("SELECT AM05003 FROM AM05GENB WHERE AM05002 = ?", "MW-INI1"));
            // Trim strips any padding the stored contractor value carries before comparing.
            Assert.Equal(ZENE_B, Convert.ToString(Scalar("SELECT AM05005 FROM AM05GENB WHERE AM05002 = ?", "MW-INI1")).Trim());
            // 取り込んだ現場のゼネコンを選び、その現場を一覧に表示する
            Assert.Equal(ZENE_B, Field<TreeView>(_main, "tvZenekonList").SelectedNode.Text);
            Assert.Equal(new[] { "主画面取込現場" }, GenbaNames());
        }

        [Fact]
        public void SiteDataRoundTripsThroughCsv()
        {
            int site = AddSite("MW-CSV", "主画面CSV現場", ZENE_A);
            Sql("INSERT INTO AM10GBTT (AM10001, AM10002, AM10003, AM10004) VALUES (?, 'T1', '立会者', '03-1')", site);
            Sql("INSERT INTO AM43GKYO (AM43001, AM43002, AM43003, AM43004, AM43005, AM43006) VALUES (?, '001', '013', 'SD295', 1, ' ')", site);
            // AD01006 holds a comma and double quotes so the export must quote and escape it.
            Sql("INSERT INTO AD01KAKH (AD01002, AD01005, AD01006, AD01007, AD01008, AD01012, AD01013, AD01020, AD01038, AD01039) "
                + "VALUES (?, '1工区', '基礎,\"B\"', '000001', '000002', '001', 2, ' ', 12.5, 3.5)", site);
            int kakou = Convert.ToInt32(Scalar("SELECT MAX(AD01001) FROM AD01KAKH WHERE AD01002 = ?", site));
            Sql("INSERT INTO AD02KAKM (AD02001, AD02002, AD02004, AD02021, AD02022, AD02023, AD02026, AD02031) VALUES (?, 1, '0001', '013', 3000, 10, '一行目', 29.85)", kakou);
            // The second line's text contains CRLF, so a quoted field spans lines in the CSV.
            Sql("INSERT INTO AD02KAKM (AD02001, AD02002, AD02004, AD02021, AD02022, AD02023, AD02026, AD02031) VALUES (?, 2, '0002', '016', 4500, 4, ?, 27.94)", kakou, "改行\r\nあり");
            ShowMain(ZENE_A);
            // Selects the first data row, the only site under contractor A.
            Field<C1FlexGrid>(_main, "fgdGenbaList").Row = 1;
            string csv = Path.Combine(_dir, "genba.csv");
            // No earlier run's file remains when the export writes to this path.
            File.Delete(csv);

            // Any form the export opens is closed with OK.
            Drive(() => Invoke(_main, "btnKakouOutPut_Click"), new Queue<string>(new[] { csv }), form => form.DialogResult = DialogResult.OK);
            Assert.Equal(new ErrorMessage("CM00618").ErrorMsg, LastMessage(_main));

            // No act: only the file dialog and message boxes are expected during import.
            Drive(() => Invoke(_main, "btnKakouInPut_Click"), new Queue<string>(new[] { csv }));
            Assert.Equal(new ErrorMessage("CM00620").ErrorMsg, LastMessage(_main));

            // 新しい現場として登録し、元の現場CDを古い現場コードに残す。加工帳と明細、立会者、鋼種も写す
            int copy = Convert.ToInt32(Scalar("SELECT MAX(AM05001) FROM AM05GENB WHERE AM05002 = ?", "MW-CSV"));
            Assert.NotEqual(site, copy);
            Assert.Equal(site.ToString(), Convert.ToString(Scalar("SELECT TRIM(AM05016) FROM AM05GENB WHERE AM05001 = ?", copy)));
            Assert.Equal("立会者", Convert.ToString(Scalar("SELECT TRIM(AM10003) FROM AM10GBTT WHERE AM10001 = ?", copy)));
            Assert.Equal("SD295", Convert.ToString(Scalar("SELECT TRIM(AM43004) FROM AM43GKYO WHERE AM43001 = ?", copy)));
            Assert.Equal("基礎,\"B\"", Scalar("SELECT AD01006 FROM AD01KAKH WHERE AD01002 = ?", copy));
            // One string per site joining the detail columns in AD02002 order, for example
            // "1:0001:013:3000:10:一行目:29.85|2:…", so source and copy compare in one assertion.
            string details = "SELECT STRING_AGG(AD02002 || ':' || AD02004 || ':' || AD02021 || ':' || AD02022 || ':' || AD02023 || ':' || AD02026 || ':' || AD02031, '|' ORDER BY AD02002) "
                + "FROM AD02KAKM WHERE AD02001 IN (SELECT AD01001 FROM AD01KAKH WHERE AD01002 = ?)";
            Assert.Equal(Scalar(details, site), Scalar(details, copy));
            // The source and the copy both appear under contractor A.
            Assert.Equal(new[] { "主画面CSV現場", "主画面CSV現場" }, GenbaNames());
        }

        [Fact]
        public void DamagedOrSitelessCsvRegistersNothing()
        {
            ShowMain(null);
            string damaged = Path.Combine(_dir, "damaged.csv");
            // The header names four columns but the data row has three values.
            File.WriteAllText(damaged, "[AM05GENB]\r\nAM05001,AM05002,AM05003,AM05005\r\n\"1\",\"MW-BAD\",\"主画面壊れ\"\r\n", Encoding.GetEncoding("Shift_JIS"));
            string siteless = Path.Combine(_dir, "siteless.csv");
            // The AM05GENB section has a header and no rows, while AD01KAKH has one row.
            File.WriteAllText(siteless, "[AM05GENB]\r\nAM05001,AM05002,AM05003,AM05005\r\n[AD01KAKH]\r\nAD01001,AD01002\r\n\"5\",\"1\"\r\n", Encoding.GetEncoding("Shift_JIS"));

            // 列の数が合わない行があるファイルは読み込まない
            Drive(() => Invoke(_main, "btnKakouInPut_Click"), new Queue<string>(new[] { damaged }));
            Assert.Equal(new ErrorMessage("CM00254").ErrorMsg, LastMessage(_main));
            // 現場のないファイルは取り込むデータがない
            Drive(() => Invoke(_main, "btnKakouInPut_Click"), new Queue<string>(new[] { siteless }));
            Assert.Equal(new ErrorMessage("CM00271").ErrorMsg, LastMessage(_main));
            // Neither import added a site; this needs cleanup to have removed earlier test sites.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM AM05GENB WHERE AM05005 LIKE ?", "主画面%")));
        }

        [Fact]
        public void NewerVersionInTheUpdateFolderIsCopiedInAndRestarts()
        {
            // 更新のフォルダに、このプログラムより新しいバージョンのプログラム(中身のないアセンブリ)を置く
            string folder = Path.Combine(_dir, "update");
            Directory.CreateDirectory(folder);
            string program = typeof(MDIParentForDat).Assembly.Location;
            // Version 99 so it is newer than the program being tested.
            AssemblyName name = new AssemblyName("VELMEDOR.NormeVik") { Version = new Version(99, 0, 0, 0) };
            // AssemblyBuilderAccess.Save and Save() are available only on .NET Framework.
            AssemblyBuilder newer = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, folder);
            newer.DefineDynamicModule(name.Name, Path.GetFileName(program));
            // Written under the program's own file name inside the update folder.
            newer.Save(Path.GetFileName(program));
            BaseForm.PFunc.SetSettingValue(BaseForm.Config.AppSettings.Settings, "UpdateFolder", folder);
            // Backup taken before the update overwrites the program file.
            File.Copy(program, program + ".bak", true);
            // 重量が計算されていない加工帳があれば、画面の表示(Load)の中で重量計算の確認(CM00460)を出す
            int site = AddSite("MW-UPD", "主画面更新現場", ZENE_A);
            Sql("INSERT INTO AD01KAKH (AD01002, AD01005, AD01006, AD01007, AD01008, AD01012, AD01013, AD01020, AD01038, AD01039) "
                + "VALUES (?, '1工区', '基礎', '000001', '000002', '001', 1, ' ', 0, 0)", site);
            try
            {
                // 更新の説明で「はい」、更新完了(CM99992)で「はい」。更新は画面の表示が済んでから(確認の後、一覧の表示の後)
                bool afterLoad = false;
                _main = new MDIParentForDat();
                Drive(() => { _main.Show(); Application.DoEvents(); }, null, form =>
                {
                    // Evaluated when the update form is handed over: the CM00460 box was answered,
                    // the contractor list is filled and no message box remains open.
                    afterLoad = LastMessage(_main) == new ErrorMessage("CM00460").ErrorMsg
                        && Field<TreeView>(_main, "tvZenekonList").Nodes.Cast<TreeNode>().Any(n => n.Text == ZENE_A)
                        && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox"));
                    // Drive then answers the completion message box with Yes.
                    Invoke(form, "btnYes_Click");
                });
                Assert.True(afterLoad);
                // Byte equality shows the empty assembly was copied over the program.
                Assert.Equal(File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(program))), File.ReadAllBytes(program));
                Assert.Equal(new ErrorMessage(ECODE.CM99992, new[] { "99.0.0.0" }).ErrorMsg, LastMessage(_main));
                // 再起動: 画面を閉じてログインへ戻る
                Assert.True(_main.IsDisposed);
                // The form leaves 2 in Program.ReturnCode when it closes for the restart.
                Assert.Equal(2, VELMEDOR.NormeVik.Program.ReturnCode);
            }
            finally
            {
                // 実行中のプログラムのファイルは書き換えず、元のファイルの名前を戻す
                File.Delete(program);
                File.Move(program + ".bak", program);
                // Reset so later tests start with a return code of 0.
                VELMEDOR.NormeVik.Program.ReturnCode = 0;
            }
        }
    }
}
