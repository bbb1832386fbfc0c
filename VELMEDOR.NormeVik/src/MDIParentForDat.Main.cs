/*
 * Runs the main MDI window's startup checks, keeps a contractor tree and a site grid in step, and
 * moves one site's data out to a CSV file and back in. On load it makes the USB key checks,
 * enables import from the key's license, then fills the tree. The tree's selected text filters the
 * site grid. OutPut writes the site, witness and steel grade tables, plus processing book headers
 * and details unless only site data is asked for, as bracketed sections. FileInPut parses such a
 * file into string tables, which UpdTable maps onto new containers by reflection and saves with
 * one UpdateMasterTables call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// MDI親の画面：起動時の処理、ゼネコン・現場の一覧、加工データのCSV出力・取込
    /// </summary>
    public partial class MDIParentForDat : BaseForm
    {
        #region 定数・変数

        /// <summary>現場一覧の列：現場CD(AM05001)</summary>
        private const int CM_GENBACD = 1;

        /// <summary>現場一覧の列：現場名(AM05003)</summary>
        private const int CM_GENBA = 3;

        /// <summary>現場一覧の列：棟名(AM05004)</summary>
        private const int CM_TOU = 4;

        /// <summary>CSVファイルの表の始まりの行([表名])。次の行が列名、その後がデータ</summary>
        private const string CSV_SECTION = "[{0}]";

        /// <summary>true:終了の確認をしない(再起動のときなど)</summary>
        private bool _bNoMessage = false;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MDIParentForDat()
        {
            // The designer must build the controls first, because the loop below looks for the
            // MdiClient among them.
            InitializeComponent();
            //自動更新：新しいバージョンを置くフォルダ
            appUpdater.UpdateUrl = PFunc.GetSettingValue(Config.AppSettings.Settings, "UpdateFolder");
            //MDIクライアント領域の子画面の削除を受け取る。一覧の後ろに置く
            foreach (Control control in this.Controls)
            {
                // The MDI client area is created as a control of type MdiClient, so it is found by
                // type rather than by name.
                if (control is MdiClient)
                {
                    control.ControlRemoved += new ControlEventHandler(mdiClient_ControlRemoved);
                    control.SendToBack();
                }
            }
        }

        #region 画面表示・一覧

        /// <summary>
        /// 画面を開いた場合：起動時のチェックと、ゼネコン・現場の一覧表示
        /// </summary>
        private void MDIParentForDat_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Every startup step runs inside one try, so an exception in an early step skips the
            // later ones, including the tree fill, and is only logged.
            try
            {
                // The timer handler is called once here, so its work is done before the first
                // tick.
                tmrDate_Tick(sender, e);
                //USBキー証明書サーバの設定と、証明書の自動更新
                SetUsbKeyServer();
                CheckUsbKeyAutoUpdate();
                //E-USBのライセンスによる機能の設定
                InitInputFunctions();
                //重量が計算されていない加工帳の重量計算
                CheckTotalWight();
                //ゼネコン一覧を表示し、先頭のゼネコンの現場一覧を表示する
                DisplayZenekonList(true);
            }
            catch (Exception ex)
            {
                //xmlログに書き込みます
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                // The cursor is restored here, so it is reset whether the steps succeed or throw.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// E-USBキーのライセンスによる機能の設定。
        /// キーが読めないときは画面の状態をそのままにする(加工帳入力と同じ)
        /// </summary>
        private void InitInputFunctions()
        {
            EUsb eUsb;
            // If the key cannot be read, the import button and menu item keep whatever state the
            // designer gave them.
            if (CheckEUsb(out eUsb))
            {
                //スマート連携機能(0x0001)：現場情報ファイルの取込は、最終使用日～有効期限の間だけ使える
                bool bSmart = (eUsb.Functions & 0x0001) > 0 && eUsb.LastUseDate <= DateTime.Today && DateTime.Today <= eUsb.EndDate;
                btnImport.Enabled = bSmart;
                importToolStripMenuItem.Enabled = bSmart;
            }
        }

        /// <summary>
        /// ゼネコン一覧(ツリー)を表示する
        /// </summary>
        /// <param name="bSelect">true:表示していたゼネコン(なければ先頭)を選択して現場一覧を表示する</param>
        private void DisplayZenekonList(bool bSelect)
        {
            // The selected name is read before Clear, because clearing the nodes drops the
            // selection. An empty string means nothing was selected.
            string strZenekon = tvZenekonList.SelectedNode == null ? "" : tvZenekonList.SelectedNode.Text;
            tvZenekonList.BeginUpdate();
            tvZenekonList.Nodes.Clear();
            // If the call returns null or no tables, the tree is simply left empty.
            DataSet ds = ServiceApi.GetZenekonList(new AM05GENBDC());
            if (ds != null && ds.Tables.Count > 0)
            {
                // When any table is returned, one with this exact name is expected to be present.
                foreach (DataRow dr in ds.Tables["GETZENEKONLIST"].Rows)
                {
                    // Names are end-trimmed here, so they compare equal to the end-trimmed AM05005
                    // values in DisplayGenbaList.
                    tvZenekonList.Nodes.Add(PFunc.ObjectToString(dr["AM05005"]).TrimEnd());
                }
            }
            tvZenekonList.EndUpdate();
            // The grid is reset to its fixed header rows. When bSelect is false it stays empty
            // until a contractor is selected.
            fgdGenbaList.Rows.Count = fgdGenbaList.Rows.Fixed;
            if (bSelect)
            {
                UpdateGenba(strZenekon);
            }
        }

        /// <summary>
        /// ゼネコンを選択して、その現場一覧を表示する(ゼネコンが一覧になければ先頭のゼネコン)
        /// </summary>
        private void UpdateGenba(string strZenekon)
        {
            TreeNode select = null;
            foreach (TreeNode node in tvZenekonList.Nodes)
            {
                // With an empty or missing name nothing matches, so the code falls back to the
                // first node.
                if (node.Text == strZenekon.Trim())
                {
                    select = node;
                    break;
                }
            }
            // With an empty tree, select stays null. SelectedNode is also null after Clear, so the
            // equality branch below runs and just clears the grid.
            if (select == null && tvZenekonList.Nodes.Count > 0)
            {
                select = tvZenekonList.Nodes[0];
            }
            if (select == tvZenekonList.SelectedNode)
            {
                //選択が変わらないときは AfterSelect が起きない
                DisplayGenbaList();
            }
            else
            {
                tvZenekonList.SelectedNode = select;
            }
        }

        /// <summary>
        /// 選択したゼネコンの現場一覧を表示する
        /// </summary>
        private void DisplayGenbaList()
        {
            // The grid is cleared before any early return, so rows from a previous contractor
            // never remain.
            fgdGenbaList.Rows.Count = fgdGenbaList.Rows.Fixed;
            if (tvZenekonList.SelectedNode == null)
            {
                return;
            }
            // All sites are fetched unfiltered, and the contractor filter is applied below by
            // comparing trimmed AM05005 with the node text.
            DataSet ds = ServiceApi.GetAM05GENBDCList(new AM05GENBDC());
            if (ds == null || ds.Tables.Count == 0)
            {
                return;
            }
            foreach (DataRow dr in ds.Tables["GETAM05GENBDCLIST"].Rows)
            {
                if (PFunc.ObjectToString(dr["AM05005"]).TrimEnd() == tvZenekonList.SelectedNode.Text)
                {
                    // The new row's index is the old count. With one fixed row, the first site
                    // goes to row 1, the next to row 2.
                    int row = fgdGenbaList.Rows.Count;
                    fgdGenbaList.Rows.Count = row + 1;
                    fgdGenbaList.SetData(row, CM_GENBACD, dr["AM05001"]);
                    // AM05002 and AM05007 are addressed by column key, while the other columns use
                    // the index constants above.
                    fgdGenbaList.SetData(row, "AM05002", PFunc.ObjectToString(dr["AM05002"]).TrimEnd());
                    fgdGenbaList.SetData(row, CM_GENBA, PFunc.ObjectToString(dr["AM05003"]).TrimEnd());
                    fgdGenbaList.SetData(row, CM_TOU, PFunc.ObjectToString(dr["AM05004"]).TrimEnd());
                    fgdGenbaList.SetData(row, "AM05007", PFunc.ObjectToString(dr["AM05007"]).TrimEnd());
                }
            }
        }

        /// <summary>
        /// 加工帳ボタンをクリックした場合：選択した現場の加工帳一覧を表示する
        /// </summary>
        private void btnKakou_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A value above 0 is taken as a data row below a single header row. When nothing
                // is selected, Row is 0 or less and the message branch runs.
                int row = fgdGenbaList.Row;
                if (row > 0)
                {
                    //加工帳一覧画面(現場の情報は画面が読み込む)
                    AM05GENBDC am05DC = new AM05GENBDC();
                    // Only the site code is passed; the dialog reads the rest itself.
                    am05DC.AM05001 = PFunc.ObjectToInt(fgdGenbaList.GetData(row, CM_GENBACD));
                    using (PProgressForDat form = new PProgressForDat(am05DC))
                    {
                        form.ShowDialog(this);
                    }
                }
                else
                {
                    ErrMsg = new ErrorMessage(ECODE.CM00120);
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                //xmlログに書き込みます
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region CSV出力・取込

        /// <summary>
        /// 現場の加工データをCSVファイル(Shift_JIS)に出力する。進捗画面から別スレッドで実行する。
        /// 表ごとに「[表名]」の行、列名の行、データの行を書く(現場・立会者・鋼種、加工帳、加工帳明細)
        /// </summary>
        /// <param name="args">0:ファイル名、1:現場CD(AM05001)、2:true なら現場情報のみ</param>
        /// <returns>true:出力した</returns>
        private object OutPut(params object[] args)
        {
            string fileName = PFunc.ObjectToString(args[0]);
            int genbaCD = PFunc.ObjectToInt(args[1]);
            // The direct cast requires args[2] to be a boxed bool.
            bool bOnlySite = (bool)args[2];
            // A site code of 0 or less returns false before any service call or file is written.
            if (genbaCD <= 0)
            {
                return false;
            }
            AM05GENBDC am05DC = new AM05GENBDC();
            am05DC.AM05001 = genbaCD;
            AM10GBTTDC am10DC = new AM10GBTTDC();
            am10DC.AM10001 = genbaCD.ToString();
            AM43GKYODC am43DC = new AM43GKYODC();
            am43DC.AM43001 = genbaCD.ToString();
            List<DataSet> list = new List<DataSet>();
            list.Add(ServiceApi.GetAM05GENBDCList(am05DC));
            list.Add(ServiceApi.GetAM10List(am10DC));
            list.Add(ServiceApi.GetAM43GKYO(am43DC));
            // These names are matched to list entries by index. With bOnlySite the list holds
            // three sets, so only the first three names are written.
            string[] tables = { "AM05GENB", "AM10GBTT", "AM43GKYO", "AD01KAKH", "AD02KAKM" };
            if (!bOnlySite)
            {
                AD01KAKHDC ad01DC = new AD01KAKHDC();
                ad01DC.AD01002 = genbaCD;
                DataSet dsAD01 = ServiceApi.GetInputDataList(ad01DC);
                // This set starts empty and grows through Merge, one detail call per header row.
                DataSet dsAD02 = new DataSet();
                list.Add(dsAD01);
                list.Add(dsAD02);
                if (dsAD01 != null && dsAD01.Tables.Count > 0)
                {
                    foreach (DataRow dr in dsAD01.Tables[0].Rows)
                    {
                        AD01KAKHDC meisaiDC = new AD01KAKHDC();
                        meisaiDC.AD01001 = PFunc.ObjectToInt(dr["AD01001"]);
                        // A single failed detail fetch returns false at once, so no partial file
                        // is written.
                        DataSet ds = ServiceApi.GetKakoutoMeisaiData(meisaiDC);
                        if (ds == null || ds.Tables.Count == 0)
                        {
                            return false;
                        }
                        // The first Merge creates the table and its schema, and later merges
                        // append to it.
                        dsAD02.Merge(ds.Tables[0]);
                    }
                }
            }
            //取得に失敗した表があれば出力しない
            if (list.Any(ds => ds == null))
            {
                return false;
            }
            // The false argument overwrites any existing file rather than appending to it.
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("Shift_JIS")))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    //表の列のうち表名の先頭4文字で始まるもの(結合した名称などは除く)
                    string prefix = tables[i].Substring(0, 4);
                    // A set with no tables still writes its section line and an empty header line.
                    DataTable dt = list[i].Tables.Count > 0 ? list[i].Tables[0] : new DataTable();
                    DataColumn[] cols = dt.Columns.Cast<DataColumn>().Where(c => c.ColumnName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)).ToArray();
                    sw.WriteLine(string.Format(CSV_SECTION, tables[i]));
                    // Column names are upper-cased, which matches the upper-cased property lookup
                    // in SetDataContainer on import.
                    sw.WriteLine(string.Join(",", cols.Select(c => c.ColumnName.ToUpper())));
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Every value is quoted and inner quotes are doubled, so a"b is written as
                        // "a""b". A null value is written through ObjectToString.
                        sw.WriteLine(string.Join(",", cols.Select(c => "\"" + PFunc.ObjectToString(dr[c]).Replace("\"", "\"\"") + "\"")));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// CSV出力したファイルを読み込む(表ごとの DataTable。値はすべて文字列)
        /// </summary>
        /// <param name="filePath">ファイル名</param>
        /// <param name="intError">-1:ファイルが読めない(メッセージは表示済み)</param>
        /// <returns>読み込んだ表。現場の行がなければ表のない DataSet</returns>
        private DataSet FileInPut(string filePath, out int intError)
        {
            // On any failure this method returns null with -1. A file without site rows returns an
            // empty set with 0, so callers must check both.
            intError = 0;
            DataSet ds = new DataSet();
            try
            {
                using (TextFieldParser parser = new TextFieldParser(filePath, Encoding.GetEncoding("Shift_JIS")))
                {
                    parser.TextFieldType = FieldType.Delimited;
                    parser.SetDelimiters(new string[] { "," });
                    parser.HasFieldsEnclosedInQuotes = true;
                    parser.TrimWhiteSpace = false;
                    DataTable dt = null;
                    while (!parser.EndOfData)
                    {
                        string[] fields = parser.ReadFields();
                        // A line holding one bracketed field starts a new table. Lines before the
                        // first section are ignored, because dt is still null.
                        if (fields.Length == 1 && fields[0].StartsWith("[") && fields[0].EndsWith("]"))
                        {
                            //表の始まり
                            dt = ds.Tables.Add(fields[0].Trim('[', ']'));
                        }
                        else if (dt != null && dt.Columns.Count == 0)
                        {
                            //列名
                            foreach (string field in fields)
                            {
                                // A repeated column name, or a repeated section name in Tables.Add
                                // above, throws and is handled as an unreadable file.
                                dt.Columns.Add(field);
                            }
                        }
                        else if (dt != null)
                        {
                            //列の数が合わない行があれば読み込まない
                            if (fields.Length != dt.Columns.Count)
                            {
                                // One bad row rejects the whole file. The message names the table
                                // and the parser's line number, and is logged by the catch below.
                                throw new InvalidDataException(string.Format("{0}:{1}", dt.TableName, parser.LineNumber));
                            }
                            dt.Rows.Add(fields);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                intError = -1;
                ErrMsg = new ErrorMessage("CM00254");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            //現場がなければ取り込むデータはない
            if (!ds.Tables.Contains("AM05GENB") || ds.Tables["AM05GENB"].Rows.Count == 0)
            {
                return new DataSet();
            }
            return ds;
        }

        /// <summary>
        /// 読み込んだCSVの現場と加工帳を新しい現場・加工帳としてDBに登録する。進捗画面から別スレッドで実行する。
        /// ファイルの現場CD・加工番号は登録時に採番し直す(ファイルの現場CDは古い現場コード AM05016 に残る)
        /// </summary>
        /// <param name="args">0:FileInPut で読み込んだ DataSet</param>
        /// <returns>true:登録した</returns>
        private object UpdTable(params object[] args)
        {
            DataSet ds = (DataSet)args[0];
            List<AM05GENBDC> listAM05 = new List<AM05GENBDC>();
            Dictionary<string, List<AD01KAKHDC>> dicAD01 = new Dictionary<string, List<AD01KAKHDC>>();
            foreach (DataRow drAM05 in ds.Tables["AM05GENB"].Rows)
            {
                // The file's site code is the key that links witness, steel grade and header rows
                // to this site, and also keys dicAD01.
                string strAM05001 = PFunc.ObjectToString(drAM05["AM05001"]);
                AM05GENBDC am05DC = new AM05GENBDC();
                //現場CDは登録時に採番する
                SetDataContainer(am05DC, drAM05, "AM05001");
                am05DC.IsNew = true;
                am05DC.AM05016 = strAM05001;
                //立会者
                foreach (DataRow dr in SelectRows(ds, "AM10GBTT", "AM10001", strAM05001))
                {
                    AM10GBTTDC am10DC = new AM10GBTTDC();
                    SetDataContainer(am10DC, dr);
                    // Witnesses go in by their AM10003 value, not in file order.
                    am05DC.GBTTData[am10DC.AM10003] = am10DC;
                }
                //鋼種
                foreach (DataRow dr in SelectRows(ds, "AM43GKYO", "AM43001", strAM05001))
                {
                    AM43GKYODC am43DC = new AM43GKYODC();
                    SetDataContainer(am43DC, dr);
                    am05DC.GKyoData.Add(am43DC);
                }
                //加工帳と明細(明細は行番号順)
                List<AD01KAKHDC> listAD01 = new List<AD01KAKHDC>();
                foreach (DataRow dr in SelectRows(ds, "AD01KAKH", "AD01002", strAM05001))
                {
                    AD01KAKHDC ad01DC = new AD01KAKHDC();
                    SetDataContainer(ad01DC, dr);
                    ad01DC.IsNew = true;
                    // Details link to their header by the file's AD01001 and are sorted
                    // numerically by AD02002, so line "10" comes after "9" instead of before it as
                    // in text order.
                    foreach (DataRow drAD02 in SelectRows(ds, "AD02KAKM", "AD02001", PFunc.ObjectToString(dr["AD01001"])).OrderBy(r => PFunc.ObjectToInt(r["AD02002"])))
                    {
                        AD02KAKMDC ad02DC = new AD02KAKMDC();
                        SetDataContainer(ad02DC, drAD02);
                        ad01DC.ArrySearch.Add(ad02DC);
                    }
                    listAD01.Add(ad01DC);
                }
                listAM05.Add(am05DC);
                // If two site rows share the same code, this entry is overwritten while listAM05
                // keeps both.
                dicAD01[strAM05001] = listAD01;
            }
            // One call saves all the sites together with their books, and its result is returned
            // boxed as the task result.
            return ServiceApi.UpdateMasterTables(listAM05, dicAD01);
        }

        /// <summary>
        /// 表の、指定の列が値と等しい行(表がなければなし)
        /// </summary>
        private IEnumerable<DataRow> SelectRows(DataSet ds, string tableName, string column, string value)
        {
            // A missing table or column yields no rows, so files exported with site data only
            // still import.
            if (!ds.Tables.Contains(tableName) || !ds.Tables[tableName].Columns.Contains(column))
            {
                return new DataRow[0];
            }
            // Both sides are trimmed before comparing. Where is deferred, so rows are filtered
            // only when the caller enumerates them.
            return ds.Tables[tableName].Rows.Cast<DataRow>().Where(dr => PFunc.ObjectToString(dr[column]).Trim() == value.Trim());
        }

        /// <summary>
        /// 行の各列の値を、同じ名前のデータコンテナのプロパティ(int・decimal・string)に入れる
        /// </summary>
        /// <param name="skipColumns">入れない列</param>
        private void SetDataContainer(object dc, DataRow dr, params string[] skipColumns)
        {
            foreach (DataColumn col in dr.Table.Columns)
            {
                // Property lookup uses the upper-cased column name and is case-sensitive, so
                // lower-case names in the file still map.
                PropertyInfo pi = dc.GetType().GetProperty(col.ColumnName.ToUpper());
                // skipColumns is compared against the upper-cased name, so its entries must be
                // upper case to take effect.
                if (pi == null || !pi.CanWrite || skipColumns.Contains(col.ColumnName.ToUpper()))
                {
                    continue;
                }
                // Only int, decimal and string properties are filled. Properties of any other type
                // keep their default values.
                if (pi.PropertyType == typeof(int))
                {
                    pi.SetValue(dc, PFunc.ObjectToInt(dr[col]), null);
                }
                else if (pi.PropertyType == typeof(decimal))
                {
                    pi.SetValue(dc, PFunc.ObjectToDecimal(dr[col]), null);
                }
                else if (pi.PropertyType == typeof(string))
                {
                    pi.SetValue(dc, PFunc.ObjectToString(dr[col]), null);
                }
            }
        }

        #endregion
    }
}
