/*
 * Shows the processing records of one site in a grid and runs each action on the selected or
 * listed records. Load fetches the site row and master lists, fills the filter combos and lookup
 * maps, and then DisplayList queries the server and fills or reselects the grid. Each action takes
 * record numbers from GetSelectKakouNo or GetListKakouNo and calls ServiceApi. It then resyncs
 * rows with UpdateList or RefreshList and totals with UpdateDataSubTotal. The lookup maps and
 * _am05DC are shared by search, export and import. _bUpdate, set by saves, deletes, moves and
 * imports, makes closing return OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;
using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 加工帳一覧(現場の加工帳の一覧と、選択した加工帳の処理)
    /// </summary>
    public partial class PProgressForDat : VELMEDOR.NormeVik.BaseForm
    {
        #region [メンバ変数]

        /// <summary>現場</summary>
        private AM05GENBDC _am05DC;

        /// <summary>絵符用の加工帳データファイルを作る(CreateDataFile が1回ごとに戻す)</summary>
        private bool _bEfu = false;

        /// <summary>図面指示書の無い加工帳を赤く表示する</summary>
        private bool _bRedflag = false;

        /// <summary>図面指示書の無い加工番号</summary>
        private ArrayList _redArrayList = new ArrayList();

        /// <summary>現場の鋼種(AM43GKYO)</summary>
        private DataTable _dtGenbaKyoudoMst = new DataTable();

        /// <summary>加工方法 名称→コード</summary>
        private Hashtable _hsAM35009 = new Hashtable();

        /// <summary>加工方法 コード→名称</summary>
        private Hashtable _hsAM35009_2 = new Hashtable();

        /// <summary>品種 名称→コード</summary>
        private Hashtable _hsAM30002 = new Hashtable();

        /// <summary>加工帳を登録・削除した(閉じるとき OK を返す)</summary>
        private bool _bUpdate = false;

        #endregion

        #region [コンストラクタ]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="am05DC">現場(AM05001 を指定する。他の項目は画面表示時に読み込む)</param>
        public PProgressForDat(AM05GENBDC am05DC)
        {
            InitializeComponent();
            // Only AM05001 must be set by the caller. Until load replaces this object with the
            // server row, and for good if the server returns no row, every other field holds
            // whatever the caller supplied.
            _am05DC = am05DC;
        }

        #endregion

        #region [画面]

        /// <summary>
        /// 画面表示
        /// </summary>
        private void MDIParentForDat_Load(object sender, EventArgs e)
        {
            // The wait cursor is restored in finally, so it comes back even when a service call
            // throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // 現場情報
                DataSet ds = ServiceApi.GetAM05GENBDCList(new AM05GENBDC { AM05001 = _am05DC.AM05001 });
                // The site object is replaced only when the server returns at least one row;
                // otherwise the caller's object stays, and its AM05003 and AM05004 fill the text
                // boxes below.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables["GETAM05GENBDCLIST"].Rows.Count > 0)
                {
                    AM05GENBDC dc = ToDC<AM05GENBDC>(ds.Tables["GETAM05GENBDCLIST"].Rows[0]);
                    // ToDC copies columns by name, so AM05001 is written back afterwards. This
                    // keeps the key that was passed in, which later queries such as DisplayList
                    // and MoveData compare against.
                    dc.AM05001 = _am05DC.AM05001;
                    _am05DC = dc;
                }
                this.txtGenba.Text = PFunc.ObjectToString(_am05DC.AM05003);
                this.txtTou.Text = PFunc.ObjectToString(_am05DC.AM05004);

                // 加工方法
                ds = ServiceApi.GetAM35KAKOList(null);
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["AM35KAKO"].Rows)
                    {
                        // Each method row fills both maps: trimmed AM35002 to trimmed upper-case
                        // AM35003, and the reverse. DisplayList turns the method combo text into a
                        // code with the first map, and WriteWeightCsv turns a code back into a
                        // name with the second. A repeated key keeps the last row's value.
                        _hsAM35009[PFunc.ObjectToString(dr["AM35002"]).Trim()] = PFunc.ObjectToString(dr["AM35003"]).Trim().ToUpper();
                        _hsAM35009_2[PFunc.ObjectToString(dr["AM35003"]).Trim().ToUpper()] = PFunc.ObjectToString(dr["AM35002"]).Trim();
                    }
                }

                // 品種
                this.cboHinsu.Items.Add("");
                // The blank first item lets the user clear the product filter; it has no key in
                // _hsAM30002, so DisplayList's lookup finds nothing for it.
                ds = ServiceApi.GetAM30HINSList(null);
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["AM30HINS"].Rows)
                    {
                        // Maps the trimmed product name to its AM30001 code. DisplayList uses it
                        // for the filter and FileIn uses it for the H12 header name, so a repeated
                        // name resolves to the last row read.
                        _hsAM30002[PFunc.ObjectToString(dr["AM30002"]).Trim()] = PFunc.ObjectToString(dr["AM30001"]);
                        this.cboHinsu.Items.Add(PFunc.ObjectToString(dr["AM30002"]).Trim());
                    }
                }

                // 階・部位
                this.cboKai.Items.Add("");
                // Floor names are added with only trailing spaces removed, and DisplayList passes
                // the combo text to AD01007 unchanged.
                ds = ServiceApi.GetAM22KEIMList(new AM22KAIMDC());
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["AM22KEIM"].Rows)
                    {
                        this.cboKai.Items.Add(PFunc.ObjectToString(dr["AM22002"]).TrimEnd());
                    }
                }
                this.cboBui.Items.Add("");
                // Kind = 1 is the same value FileIn passes for its part-name lookup.
                ds = ServiceApi.GetAM23KEIMList(new AM23BUIMDC { Kind = 1 });
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["AM23BUIM"].Rows)
                    {
                        this.cboBui.Items.Add(PFunc.ObjectToString(dr["AM23003"]).TrimEnd());
                    }
                }

                // 現場の鋼種(ファイル取込の確認)
                ds = ServiceApi.GetAM43GKYOList(new AM43GKYODC { AM43001 = _am05DC.AM05001.ToString() });
                if (ds != null && ds.Tables.Count > 0)
                {
                    _dtGenbaKyoudoMst = ds.Tables["AM43GKYO"];
                }

                // 入力日 先月～今日、搬入日 今日～来月
                this.dtpNyuryokubiFrom.Value = DateTime.Today.AddMonths(-1);
                this.dtpNyuryokubiTo.Value = DateTime.Today;
                this.dtpHannyuubiFrom.Value = DateTime.Today;
                this.dtpHannyuubiTo.Value = DateTime.Today.AddMonths(1);
                this.chkNyuryokubi_CheckedChanged(this, EventArgs.Empty);
                this.chkHannyuubi_CheckedChanged(this, EventArgs.Empty);

                this.fgdDataList.ContextMenuStrip = this.mnuExpand;
                // The reset button stays hidden until CreateDataFiles marks records that lack
                // drawings.
                this.btnRedRest.Visible = false;

                // DisplayList runs last because it reads the combos, date pickers and lookup maps
                // filled above.
                DisplayList();
            }
            catch (Exception ex)
            {
                // A failure anywhere in load is logged and reported. The form stays open with
                // whatever had been filled before the failing call.
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00051");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 閉じるとき、加工帳を登録・削除していたら OK を返す
        /// </summary>
        private void PProgressForDat_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any way of closing, including the title bar, reports OK to the opener once a record
            // was saved, deleted, moved or imported here, so the opener can tell that data
            // changed.
            if (_bUpdate)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 画面の大きさが変わったとき、一覧を描き直す
        /// </summary>
        private void PProgressForDat_Resize(object sender, EventArgs e)
        {
            // Invalidate only schedules a repaint of the grid; no data is reloaded.
            this.fgdDataList.Invalidate();
        }

        /// <summary>
        /// F2～F12 は、キャプションにそのキーのあるボタンを押す
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The array order is the key order: index 0 is F2, index 1 is F3, and so on up to
            // index 10 for F12. Reordering the array rebinds the keys.
            Button[] buttons = { btnNew, btnEdit, btnCopy, btnDelete, btnAmountDetail, btnKakouDetail,
                btnSendMail, btnProgressList, btnMove, btnMerge, btnSumFileCreate };
            // Keys values subtract directly: F4 minus F2 gives 2, which presses btnCopy. Modifier
            // bits make keyData far larger, so Shift+F2 falls outside the range, and keys below F2
            // give a negative value; both go to the base handler.
            int n = keyData - Keys.F2;
            if (n >= 0 && n < buttons.Length)
            {
                buttons[n].PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region [検索]

        /// <summary>
        /// 「搬入日」のCLICKイベント
        /// </summary>
        private void chkHannyuubi_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpHannyuubiFrom.Enabled = this.chkHannyuubi.Checked;
            this.dtpHannyuubiTo.Enabled = this.chkHannyuubi.Checked;
        }

        /// <summary>
        /// 「入力日」のCLICKイベント
        /// </summary>
        private void chkNyuryokubi_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpNyuryokubiFrom.Enabled = this.chkNyuryokubi.Checked;
            this.dtpNyuryokubiTo.Enabled = this.chkNyuryokubi.Checked;
        }

        /// <summary>
        /// 検索。「更新しない」をチェックしたときは一覧をそのままにして該当する加工帳を選択する
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Only ticked ranges are validated. .Date drops any time part, so a same-day range
                // passes. Focus moves to the start picker of the bad range.
                if (this.chkNyuryokubi.Checked && this.dtpNyuryokubiFrom.Value.Date > this.dtpNyuryokubiTo.Value.Date)
                {
                    ErrMsg = new ErrorMessage("CM00010");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.dtpNyuryokubiFrom.Focus();
                    return;
                }
                if (this.chkHannyuubi.Checked && this.dtpHannyuubiFrom.Value.Date > this.dtpHannyuubiTo.Value.Date)
                {
                    ErrMsg = new ErrorMessage("CM00011");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.dtpHannyuubiFrom.Focus();
                    return;
                }
                // DisplayList returns every match even when it only reselects rows, so the
                // no-match message appears in both modes.
                if (DisplayList().Count == 0)
                {
                    ErrMsg = new ErrorMessage("CM00612");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Search errors are only logged; no message is shown.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 検索条件の加工帳を一覧に表示する(「更新しない」のときは選択する)
        /// </summary>
        /// <returns>該当した加工番号</returns>
        private ArrayList DisplayList()
        {
            // Builds the search filter. The site code is always set and the date ranges only when
            // ticked. Each date becomes the integer of its yyyyMMdd text so ranges compare as
            // numbers, and the text filters are passed as typed.
            AD01KAKHDC ad01DC = new AD01KAKHDC();
            ad01DC.AD01002 = _am05DC.AM05001;
            if (this.chkHannyuubi.Checked)
            {
                ad01DC.AD01003From = PFunc.StringToInt(this.dtpHannyuubiFrom.Value.ToString("yyyyMMdd"), 0);
                ad01DC.AD01003To = PFunc.StringToInt(this.dtpHannyuubiTo.Value.ToString("yyyyMMdd"), 0);
            }
            if (this.chkNyuryokubi.Checked)
            {
                ad01DC.AD01016From = PFunc.StringToInt(this.dtpNyuryokubiFrom.Value.ToString("yyyyMMdd"), 0);
                ad01DC.AD01016To = PFunc.StringToInt(this.dtpNyuryokubiTo.Value.ToString("yyyyMMdd"), 0);
            }
            ad01DC.AD01005 = this.txtTou.Text.TrimEnd();
            ad01DC.AD01006 = this.txtKouku.Text.TrimEnd();
            ad01DC.AD01007 = this.cboKai.Text;
            ad01DC.AD01008 = this.cboBui.Text;
            // Product and method names are turned into codes through the load-time maps; a blank
            // or unknown name has no key there.
            ad01DC.AD01012 = PFunc.ObjectToString(_hsAM30002[this.cboHinsu.Text]);
            ad01DC.AD01020 = PFunc.ObjectToString(_hsAM35009[this.cboKakouMethod.Text]);

            ArrayList arrList = new ArrayList();
            // Only AD01001 of each returned row is collected; these numbers are what the grid step
            // below receives.
            DataSet ds = ServiceApi.GetInputDataList(ad01DC);
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables["INPUTDATA"].Rows)
                {
                    arrList.Add(PFunc.ObjectToInt(dr["AD01001"]));
                }
            }

            // With chkNotRefresh ticked the grid is left as it is and the numbers go to Search2.
            // Otherwise the grid is cut back to its fixed header rows, all matches are passed to
            // RefreshList, and the totals are redone.
            if (this.chkNotRefresh.Checked)
            {
                Search2(arrList);
            }
            else
            {
                this.fgdDataList.Rows.Count = this.fgdDataList.Rows.Fixed;
                RefreshList(arrList, 0, 0);
                UpdateDataSubTotal();
            }
            return arrList;
        }

        /// <summary>
        /// 合計重量(選択した加工帳、選択が無いときは一覧の加工帳)
        /// </summary>
        private void UpdateDataSubTotal()
        {
            // Totals cover the selected records, or every listed record when nothing is selected.
            // They are read back from the server rather than summed from grid cells.
            ArrayList arrList = GetSelectKakouNo();
            if (arrList.Count == 0)
            {
                arrList = GetListKakouNo();
            }
            decimal[] dTotal = new decimal[4];
            if (arrList.Count > 0)
            {
                // With no records the server call is skipped and all four boxes show 0.0.
                DataSet ds = ServiceApi.GetInputDataList(new AD01KAKHDC { AD01002 = _am05DC.AM05001, ArrySearch = arrList });
                if (ds != null && ds.Tables.Count > 0)
                {
                    // Index i of strCols feeds dTotal[i]. AD01015 goes to txtAR01015Tol, AD01014
                    // to txtTol, AD01039 to txtAD01039Tol and AD01038 to txtAD01038Tol, so the
                    // array and the four text boxes must stay in step.
                    string[] strCols = { "AD01015", "AD01014", "AD01039", "AD01038" };
                    foreach (DataRow dr in ds.Tables["INPUTDATA"].Rows)
                    {
                        for (int i = 0; i < strCols.Length; i++)
                        {
                            dTotal[i] += PFunc.ObjectToDecimal(dr[strCols[i]]);
                        }
                    }
                }
            }
            // The format keeps one to three decimals with group separators: 1234.5 shows as
            // 1,234.5, 0 as 0.0 and 12.34567 as 12.346.
            this.txtAR01015Tol.Text = dTotal[0].ToString("#,##0.0##");
            this.txtTol.Text = dTotal[1].ToString("#,##0.0##");
            this.txtAD01039Tol.Text = dTotal[2].ToString("#,##0.0##");
            this.txtAD01038Tol.Text = dTotal[3].ToString("#,##0.0##");
        }

        /// <summary>
        /// 選択が変わったとき、選択した加工帳の合計重量を表示する
        /// </summary>
        private void fgdDataList_SelChange(object sender, EventArgs e)
        {
            // Every selection change, sort and column drag makes a server query, because the
            // totals depend on which rows are selected.
            UpdateDataSubTotal();
        }

        /// <summary>
        /// 並べ替えたあと合計を表示し直す
        /// </summary>
        private void fgdDataList_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            UpdateDataSubTotal();
        }

        /// <summary>
        /// 列を移動したあと合計を表示し直す
        /// </summary>
        private void fgdDataList_AfterDragColumn(object sender, C1.Win.C1FlexGrid.DragRowColEventArgs e)
        {
            UpdateDataSubTotal();
        }

        /// <summary>
        /// ダブルクリックで修正
        /// </summary>
        private void fgdDataList_DoubleClick(object sender, EventArgs e)
        {
            // MouseRow below Rows.Fixed means a header row or no row under the mouse, so only a
            // double-click on a data row opens the edit.
            if (this.fgdDataList.MouseRow >= this.fgdDataList.Rows.Fixed)
            {
                this.btnEdit.PerformClick();
            }
        }

        /// <summary>
        /// 赤く表示された行を元に戻す
        /// </summary>
        private void btnRedRest_Click(object sender, EventArgs e)
        {
            // Only rows whose record number is in _redArrayList lose their style; setting Style to
            // null returns them to the grid's default look. The list and flag are then cleared,
            // and the button is hidden until CreateDataFiles finds drawing-less records again.
            for (int i = this.fgdDataList.Rows.Fixed; i < this.fgdDataList.Rows.Count; i++)
            {
                if (_redArrayList.Contains(PFunc.ObjectToInt(this.fgdDataList.GetData(i, "KAKOUNO"))))
                {
                    this.fgdDataList.Rows[i].Style = null;
                }
            }
            _redArrayList.Clear();
            _bRedflag = false;
            this.btnRedRest.Visible = false;
        }

        /// <summary>
        /// 一覧(表示中の列)をクリップボードへ
        /// </summary>
        private void btnClipboard_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Row 0 is written as column captions and every later row as cell text, with hidden
            // and fixed columns skipped. Each row becomes one tab-separated line, so the text
            // pastes into a spreadsheet grid.
            for (int i = 0; i < this.fgdDataList.Rows.Count; i++)
            {
                List<string> cells = new List<string>();
                for (int j = this.fgdDataList.Cols.Fixed; j < this.fgdDataList.Cols.Count; j++)
                {
                    if (this.fgdDataList.Cols[j].Visible)
                    {
                        cells.Add(i == 0 ? this.fgdDataList.Cols[j].Caption : PFunc.ObjectToString(this.fgdDataList.GetData(i, j)));
                    }
                }
                sb.AppendLine(string.Join("\t", cells.ToArray()));
            }
            Clipboard.SetText(sb.ToString());
        }

        #endregion

        #region [加工帳入力]

        /// <summary>
        /// 新規入力
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // A new record has number 0 and nothing to recheck afterwards.
            ShowDataInput(new FDataInput { IsNew = true, KakouNo = 0 }, new ArrayList());
        }

        /// <summary>
        /// 修正(選択した加工帳)
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Only the first selected record is opened, but the whole selection is passed as
            // arrCheck so all selected rows are resynced when the input form closes.
            ArrayList arrList = GetSelectKakouNo(true);
            if (arrList.Count > 0)
            {
                int nKakouNo = (int)arrList[0];
                ShowDataInput(new FDataInput { IsNew = false, KakouNo = nKakouNo, KakouMethodCD = GetKakouMethod(nKakouNo) }, arrList);
            }
        }

        /// <summary>
        /// コピー(選択した加工帳を新しい加工帳として入力する)
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            ArrayList arrList = GetSelectKakouNo(true);
            if (arrList.Count > 0)
            {
                int nKakouNo = (int)arrList[0];
                // A copy does not change the source record, so nothing needs rechecking.
                ShowDataInput(new FDataInput { IsNew = false, IsCopy = true, KakouNo = nKakouNo, KakouMethodCD = GetKakouMethod(nKakouNo) }, new ArrayList());
            }
        }

        /// <summary>
        /// 複合加工帳(選択した加工帳を一つにまとめて入力する)
        /// </summary>
        private void btnMerge_Click(object sender, EventArgs e)
        {
            ArrayList arrList = GetSelectKakouNo(true);
            if (arrList.Count > 0)
            {
                int nKakouNo = (int)arrList[0];
                // KakouNoMerge carries every selected record. The same list goes to arrCheck, so
                // records absorbed into the merge disappear from the grid if the input form
                // removed them.
                ShowDataInput(new FDataInput { IsNew = false, IsMerge = true, KakouNo = nKakouNo, KakouNoMerge = arrList, KakouMethodCD = GetKakouMethod(nKakouNo) }, arrList);
            }
        }

        /// <summary>
        /// 加工帳入力を開き、閉じたら登録した加工帳を一覧に反映する
        /// </summary>
        /// <param name="arrCheck">入力で削除されたかもしれない加工番号</param>
        private void ShowDataInput(FDataInput form, ArrayList arrCheck)
        {
            try
            {
                // The using block disposes the input form after this method has read its results.
                using (form)
                {
                    form.AM05DC = _am05DC;
                    form.ShowDialog(this);

                    // KakouNoSearch is copied before arrCheck is appended, so the form's own list
                    // is left unchanged. UpdateList then drops rows no longer on this site and
                    // refreshes the rest.
                    ArrayList arrList = new ArrayList(form.KakouNoSearch);
                    arrList.AddRange(arrCheck);
                    UpdateList(arrList);
                    // Only saved records mark the screen as changed and are reselected through
                    // Search2.
                    if (form.KakouNoSearch.Count > 0)
                    {
                        _bUpdate = true;
                        Search2(form.KakouNoSearch);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the input form or the refresh are only logged.
                Log.WriteExceptionLog(ex);
            }
        }

        #endregion

        #region [加工帳の処理]

        /// <summary>
        /// 削除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Deletion asks first, with No as the default button, and then removes all
                // selected records in one server call.
                ArrayList arrList = GetSelectKakouNo(true);
                if (arrList.Count == 0)
                {
                    return;
                }
                ErrMsg = new ErrorMessage("CM00274");
                if (DialogResult.Yes != MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    return;
                }
                // Local folders are removed through DelDirectory only after the server delete
                // succeeds, so a failed delete leaves both the records and their folders.
                if (ServiceApi.DeleteMasterTable(ToAD01List(arrList)))
                {
                    foreach (int nKakouNo in arrList)
                    {
                        DelDirectory(nKakouNo);
                    }
                    _bUpdate = true;
                    // UpdateList finds the deleted numbers missing on the server and removes their
                    // rows.
                    UpdateList(arrList);
                    ErrMsg = new ErrorMessage("CM00607");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ErrMsg = new ErrorMessage("CM00608");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 加工帳移動(選択した加工帳を選んだ現場へ移す)
        /// </summary>
        private void btnMove_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList arrList = GetSelectKakouNo(true);
                if (arrList.Count == 0)
                {
                    return;
                }
                // The site picker opens on the current site. Only a positive code for a different
                // site leads to a move; a non-numeric code parses to 0 and is ignored.
                using (PGenbaList frmGenbaList = new PGenbaList())
                {
                    frmGenbaList.GenbaCD = _am05DC.AM05001.ToString();
                    frmGenbaList.Genba = this.txtGenba.Text;
                    if (frmGenbaList.ShowDialog(this) == DialogResult.OK)
                    {
                        int nGenbaCD = PFunc.StringToInt(frmGenbaList.GenbaCD, 0);
                        if (nGenbaCD > 0 && nGenbaCD != _am05DC.AM05001)
                        {
                            MoveData(arrList, nGenbaCD);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 加工帳を別の現場へ移す(棟名・送り先は移動先の現場のもの)
        /// </summary>
        private void MoveData(ArrayList arrList, int nGenbaCD)
        {
            // There is no catch here, so an exception from any service call goes to
            // btnMove_Click's handler; the finally still restores the cursor.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataSet ds = ServiceApi.GetAM05GENBDCList(new AM05GENBDC { AM05001 = nGenbaCD });
                // The target site's first row supplies AM05004 and AM05014 for every moved record.
                DataRow drGenba = ds.Tables["GETAM05GENBDCLIST"].Rows[0];
                bool bRet = true;
                foreach (int nKakouNo in arrList)
                {
                    AD01KAKHDC ad01DC = new AD01KAKHDC { AD01001 = nKakouNo };
                    // Each header is reread in full and converted with ToDC. Only the site code
                    // and the two site-derived fields are replaced before it is registered again
                    // with its unchanged details.
                    AD01KAKHDC ad01 = ToDC<AD01KAKHDC>(ServiceApi.GetKakoutoData(ad01DC).Tables["KAKOUTO"].Rows[0]);
                    ad01.AD01002 = nGenbaCD;
                    ad01.AD01005 = PFunc.ObjectToString(drGenba["AM05004"]);
                    ad01.AD01030 = PFunc.ObjectToString(drGenba["AM05014"]);
                    int nKakouNoOut = 0;
                    // &= does not short-circuit, so after a failure the remaining records are
                    // still registered, and a single failure is enough for the error message. The
                    // number returned in nKakouNoOut is not used.
                    bRet &= ServiceApi.RegisterData(ad01, GetAD02List(ad01DC), ref nKakouNoOut);
                }
                // Rows are resynced even after a partial failure. UpdateList filters by this site,
                // so records that moved away lose their rows and records that stayed are
                // refreshed.
                _bUpdate = true;
                UpdateList(arrList);
                ErrMsg = new ErrorMessage(bRet ? "CM00604" : "CM00605");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, bRet ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 重量再計算(選択した加工帳の明細と合計の重量を、今の径の単位重量で計算し直す)
        /// </summary>
        private void btnCalcWeight_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ArrayList arrList = GetSelectKakouNo(true);
                if (arrList.Count == 0)
                {
                    return;
                }
                // The grid and totals are refreshed whatever CalcWeight returned, so they show the
                // values the server holds afterwards.
                bool bRet = CalcWeight(arrList);
                RefreshList(arrList, 0, 0);
                UpdateDataSubTotal();
                ErrMsg = new ErrorMessage(bRet ? "CM00604" : "CM00605");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, bRet ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 加工帳の重量を計算し直す。明細の重量(長さ×本数)・定尺重量(定尺長さ×定尺本数)と
        /// その合計を更新し、集計の重量はサーバの計算(UpdateAD01KAKHTotalWight)で付け直す
        /// </summary>
        private bool CalcWeight(ArrayList arrList)
        {
            // The diameter master is keyed by trimmed AM32001 and looked up with each detail's
            // AD02021.
            Hashtable htKeiMst = GetMaster(ServiceApi.GetAM32KEIMList(null), "AM32KEIM", "AM32001");
            List<AD01KAKHDC> ad01List = new List<AD01KAKHDC>();
            List<AD02KAKMDC> ad02List = new List<AD02KAKMDC>();
            foreach (int nKakouNo in arrList)
            {
                // Each record gets a new header object that carries only AD01001 and the two
                // weight sums, which start at zero.
                AD01KAKHDC ad01DC = new AD01KAKHDC { AD01001 = nKakouNo };
                foreach (AD02KAKMDC ad02 in GetAD02List(ad01DC))
                {
                    DataRow drKei = (DataRow)htKeiMst[ad02.AD02021];
                    // A detail whose diameter is missing from the master keeps its stored weights,
                    // and those weights are still added to the header sums.
                    if (drKei != null)
                    {
                        decimal dUnit = PFunc.ObjectToDecimal(drKei["AM32005"]);
                        // AD02024 comes from length AD02022 and count AD02023, and AD02031 from
                        // standard length AD02029 and count AD02030, both using the unit weight
                        // AM32005.
                        ad02.AD02024 = CalcJyuuryou(dUnit, ad02.AD02022.ToString(), ad02.AD02023.ToString());
                        ad02.AD02031 = CalcJyuuryou(dUnit, ad02.AD02029.ToString(), ad02.AD02030.ToString());
                    }
                    ad02.AD02001 = nKakouNo;
                    // The header sums use the detail weights after recalculation: AD01014 adds
                    // AD02024 and AD01015 adds AD02031.
                    ad01DC.AD01014 += ad02.AD02024;
                    ad01DC.AD01015 += ad02.AD02031;
                    ad02List.Add(ad02);
                }
                ad01List.Add(ad01DC);
            }
            // All headers and details go to the server in one call. If that call fails, the server
            // total recalculation is skipped and false is returned.
            if (!ServiceApi.UpdateAD01KAKH_AD02KAKM(ad01List, ad02List))
            {
                return false;
            }
            // WeightRound defaults to "1", so the flag passed is true unless the setting holds
            // another value; the other three settings are read as integers through GetSettingInt.
            return ServiceApi.UpdateAD01KAKHTotalWight(GetSettingInt("WeightPrecision"),
                PFunc.GetSettingValue(Config.AppSettings.Settings, "WeightRound", "1") == "1",
                GetSettingInt("StandardLengthOption"), GetSettingInt("MinStandardLength"));
        }

        #endregion

        #region [出力]

        /// <summary>
        /// 重量表(選択した加工帳)
        /// </summary>
        private void btnAmountDetail_Click(object sender, EventArgs e)
        {
            // The weight table form receives header objects that carry only the record numbers.
            ArrayList arrList = GetSelectKakouNo(true);
            if (arrList.Count == 0)
            {
                return;
            }
            using (PWeightTable form = new PWeightTable())
            {
                form.Ad01DC = ToAD01List(arrList);
                form.AM05DC = _am05DC;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 加工明細書(選択した加工帳)
        /// </summary>
        private void btnKakouDetail_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ArrayList arrList = GetSelectKakouNo(true);
                if (arrList.Count == 0)
                {
                    return;
                }
                // 選んだ加工帳の明細を一覧の順に1つにする(プレビューは加工帳ごとに明細書と別図を作ってつなげる)
                DataSet ds = null;
                // arrPrint keeps, in selection order, only the records that had detail rows. The
                // first such record's data set becomes the combined set, and the other records'
                // rows are appended to its KAKOUDETAIL table.
                ArrayList arrPrint = new ArrayList();
                foreach (int nKakouNo in arrList)
                {
                    DataSet dsOne = GetKakouDetail(nKakouNo);
                    if (dsOne == null)
                    {
                        continue;
                    }
                    arrPrint.Add(nKakouNo);
                    if (ds == null)
                    {
                        ds = dsOne;
                    }
                    else
                    {
                        foreach (DataRow dr in dsOne.Tables["KAKOUDETAIL"].Rows)
                        {
                            // ImportRow copies values by column name. Every set comes from
                            // GetKakouDetail with the same added columns, so appended rows keep
                            // the extra site, material, diameter and shape fields.
                            ds.Tables["KAKOUDETAIL"].ImportRow(dr);
                        }
                    }
                }
                if (ds == null)
                {
                    // No selected record had details, so nothing is printed.
                    ErrMsg = new ErrorMessage("CM90005");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DataTable dtDetail = ds.Tables["KAKOUDETAIL"];

                // 帳票の選択(別図のある形状があれば別図を選べる)
                int nReportFlag, nCutFlag, nLossFlag;
                using (PPrintOption fo = new PPrintOption())
                {
                    // The 別図 option is offered only if some combined row has AM33004 = 4.
                    fo.Betuzu = dtDetail.Select("AM33004 = 4").Length > 0;
                    fo.AM05DC = _am05DC;
                    fo.ShowDialog(this);
                    nReportFlag = fo.Result;
                    nCutFlag = fo.CutResult;
                    nLossFlag = fo.ResultLoss;
                }
                // -1 covers both the Back button and closing the dialog without OK.
                if (nReportFlag == -1)
                {
                    return;
                }
                DataSet dsHis = null;
                // A flag of 2 or more means PPrintOption added 2 for the 別図 box; the weight bit
                // alone never reaches this branch.
                if (nReportFlag >= 2)
                {
                    // 別図のヘッダー(別図のある加工帳ごとにその加工帳の1行目)と図面チェック
                    DataTable dtHis = dtDetail.Clone();
                    // The clone copies the detail schema but no rows. Renaming it gives the
                    // preview a second table named KAKOUBETUZU.
                    dtHis.TableName = "KAKOUBETUZU";
                    dsHis = new DataSet();
                    dsHis.Tables.Add(dtHis);
                    foreach (int nKakouNo in arrPrint)
                    {
                        // Records with no AM33004 = 4 row get no 別図 header. For the others, the
                        // header is the record's first row in the combined table.
                        if (dtDetail.Select("AM33004 = 4 AND AD01001 = " + nKakouNo).Length == 0)
                        {
                            continue;
                        }
                        dtHis.ImportRow(dtDetail.Select("AD01001 = " + nKakouNo)[0]);

                        // When CheckFile returns false, the user may open PPaint for that record.
                        // PPaint is shown only if GetPaintList returns entries, and either answer
                        // continues to the preview.
                        if (!CheckFile(nKakouNo, ds))
                        {
                            ErrMsg = new ErrorMessage("CM00186");
                            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                            {
                                using (PPaint fo = new PPaint())
                                {
                                    fo.KakouNo = nKakouNo;
                                    fo.PaintList = GetPaintList(ds, nKakouNo);
                                    if (fo.PaintList.Count > 0)
                                    {
                                        fo.ShowDialog(this);
                                    }
                                }
                            }
                        }
                    }
                }

                // The same CM90005 message is used when no printer is installed as when there is
                // no data.
                if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
                {
                    ErrMsg = new ErrorMessage("CM90005");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using (PPreview fo = new PPreview())
                {
                    fo.ReportCD = ReportCode.KakouDetail;
                    // KakouNo is the first printed record. The whole combined set goes in
                    // DataSource, and PrintJyuuryou gets the full 0 to 3 flag.
                    fo.KakouNo = (int)arrPrint[0];
                    fo.DataSource = ds;
                    fo.DataSourceHis = dsHis;
                    fo.PrintJyuuryou = nReportFlag;
                    fo.PrintCutJyuuryou = nCutFlag;
                    fo.PrintLoss = nLossFlag;
                    fo.Digitnumber = GetSettingInt("WeightPrecision");
                    fo.ShowDialog(this);
                    // 印刷したら送信済みにできる
                    if (fo.Mailflag)
                    {
                        // If the preview reports Mailflag, the user may mark every printed record
                        // as MailSendModeEnum.New. The refresh then covers the whole selection,
                        // including records skipped for lacking details.
                        ErrMsg = new ErrorMessage("CM00306");
                        if (DialogResult.Yes == MessageBox.Show(this, ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            foreach (int nKakouNo in arrPrint)
                            {
                                ServiceApi.UpdateSendMailStatus(new AD01KAKHDC { AD01001 = nKakouNo, AD01017 = (int)MailSendModeEnum.New });
                            }
                            RefreshList(arrList, 0, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 加工明細書のデータ(加工帳の明細に現場・材質・径・形状の項目を付ける)
        /// </summary>
        /// <returns>DataSet(KAKOUDETAIL)。明細が無ければ null</returns>
        private DataSet GetKakouDetail(int nKakouNo)
        {
            // Returns null when the server gives no table or no detail rows, which the callers
            // treat as a record to skip.
            DataSet ds = ServiceApi.GetKakouDetailData(new AD01KAKHDC { AD01001 = nKakouNo });
            if (ds == null || ds.Tables.Count == 0 || ds.Tables["KAKOUDETAIL"].Rows.Count == 0)
            {
                return null;
            }
            DataTable dt = ds.Tables["KAKOUDETAIL"];
            Hashtable htKyodo = GetMaster(ServiceApi.GetAM31KYODList(null), "AM31KYOD", "AM31001");
            Hashtable htKei = GetMaster(ServiceApi.GetAM32KEIMList(null), "AM32KEIM", "AM32001");
            Hashtable htHinsyu = GetMaster(ServiceApi.GetAM30HINSList(null), "AM30HINS", "AM30001");
            Hashtable htKeijyou = GetMaster(ServiceApi.GetAM33KEIJList(null), "AM33KEIJ", "AM33001");
            // The list has 65 names: four site, material and diameter fields, then AM33012 through
            // AM33072 from the loop. The shape copy below relies on the shape columns starting at
            // index 4.
            List<string> lstCols = new List<string> { "AM05005", "AM05003", "AM31002", "AM32002" };
            for (int i = 12; i <= 72; i++)
            {
                // {0:000} pads to three digits, so i = 12 gives AM33012 and i = 72 gives AM33072.
                lstCols.Add(string.Format("AM33{0:000}", i));
            }
            foreach (string strCol in lstCols)
            {
                // A column is added only when missing, so a column the server already returned is
                // reused rather than duplicated; added columns hold strings.
                if (!dt.Columns.Contains(strCol))
                {
                    dt.Columns.Add(strCol);
                }
            }
            foreach (DataRow dr in dt.Rows)
            {
                // Every row gets the site fields from _am05DC, the object read at load.
                dr["AM05005"] = _am05DC.AM05005;
                dr["AM05003"] = _am05DC.AM05003;
                // The material name is found by trimmed AD02020. When the code is not in the
                // master, the column keeps the server value or stays empty.
                DataRow drKyodo = (DataRow)htKyodo[PFunc.ObjectToString(dr["AD02020"]).Trim()];
                if (drKyodo != null)
                {
                    dr["AM31002"] = PFunc.ObjectToString(drKyodo["AM31002"]);
                }
                // 径の名称は品種の記号＋径(D13 など)
                DataRow drKei = (DataRow)htKei[PFunc.ObjectToString(dr["AD02021"]).Trim()];
                DataRow drHinsyu = (DataRow)htHinsyu[PFunc.ObjectToString(dr["AD01012"]).Trim()];
                if (drKei != null && drHinsyu != null)
                {
                    // Needs both the diameter row and the row for the record's product AD01012.
                    // The product's AM30005 is joined with the part of the diameter name that
                    // PFunc.SubString returns.
                    dr["AM32002"] = PFunc.ObjectToString(drHinsyu["AM30005"]) + PFunc.SubString(PFunc.ObjectToString(drKei["AM32002"]), 1, 99);
                }
                DataRow drKeijyou = (DataRow)htKeijyou[PFunc.ObjectToString(dr["AD02004"]).Trim()];
                if (drKeijyou != null)
                {
                    // Copies all 61 shape columns from the shape master row found by trimmed
                    // AD02004. Rows without a master shape keep the server values or empty cells.
                    for (int i = 4; i < lstCols.Count; i++)
                    {
                        dr[lstCols[i]] = drKeijyou[lstCols[i]];
                    }
                }
            }
            return ds;
        }

        /// <summary>
        /// 加工帳一覧表(一覧の加工帳を一覧の順に)
        /// </summary>
        private void btnProgressList_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // This report uses every listed record, not the selection. With an empty grid no
                // query is made and the no-data message appears.
                ArrayList arrList = GetListKakouNo();
                DataSet ds = arrList.Count == 0 ? null : ServiceApi.GetInputDataList(new AD01KAKHDC { AD01002 = _am05DC.AM05001, ArrySearch = arrList });
                if (ds == null || ds.Tables.Count == 0)
                {
                    ErrMsg = new ErrorMessage("CM90005");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DataTable dt = ds.Tables["INPUTDATA"];
                DataTable dtList = dt.Clone();
                // The server order is replaced by grid order: for each listed number its rows are
                // copied in turn, so the report follows the grid's current sort.
                foreach (int nKakouNo in arrList)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (PFunc.ObjectToInt(dr["AD01001"]) == nKakouNo)
                        {
                            dtList.ImportRow(dr);
                        }
                    }
                }
                // The old table is removed before the new one is added because the clone keeps the
                // name INPUTDATA, and a data set cannot hold two tables with the same name.
                ds.Tables.Remove(dt);
                ds.Tables.Add(dtList);
                using (PPreview fo = new PPreview())
                {
                    fo.ReportCD = ReportCode.ProgressList;
                    fo.DataSource = ds;
                    fo.AM05DC = _am05DC;
                    fo.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// CSVﾌｧｲﾙ作成(選択した加工帳の明細)
        /// </summary>
        private void btnSumFileCreate_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ArrayList arrList = GetSelectKakouNo(true);
                if (arrList.Count == 0)
                {
                    return;
                }
                // Material names are looked up once for all records.
                Hashtable htKyodo = GetMaster(ServiceApi.GetAM31KYODList(null), "AM31KYOD", "AM31001");
                DataTable dtData = null;
                DataTable dtKaiBui = null;
                foreach (int nKakouNo in arrList)
                {
                    DataSet ds = ServiceApi.GetKakouDetailData(new AD01KAKHDC { AD01001 = nKakouNo });
                    if (ds == null || ds.Tables.Count == 0 || ds.Tables["KAKOUDETAIL"].Rows.Count == 0)
                    {
                        continue;
                    }
                    DataTable dt = ds.Tables["KAKOUDETAIL"];
                    if (dtData == null)
                    {
                        // The first record with details fixes both schemas. dtData gets an extra
                        // AM31002 column for the material name, and dtKaiBui is a plain copy of
                        // the detail schema.
                        dtData = dt.Clone();
                        dtData.Columns.Add("AM31002");
                        dtKaiBui = dt.Clone();
                    }
                    // 階・部位は加工帳ごとに1行
                    dtKaiBui.ImportRow(dt.Rows[0]);
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The material name goes onto the row just imported, which is the last row
                        // of dtData. Rows whose code is not in the master leave AM31002 empty.
                        dtData.ImportRow(dr);
                        DataRow drKyodo = (DataRow)htKyodo[PFunc.ObjectToString(dr["AD02020"]).Trim()];
                        if (drKyodo != null)
                        {
                            dtData.Rows[dtData.Rows.Count - 1]["AM31002"] = drKyodo["AM31002"];
                        }
                    }
                }
                // Every selected record lacked details.
                if (dtData == null)
                {
                    ErrMsg = new ErrorMessage("CM90005");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using (PSumFile form = new PSumFile())
                {
                    form.Dt = dtData;
                    form.DTKaiBui = dtKaiBui;
                    // The diameter and product masters are fetched again for the form instead of
                    // reusing the load-time maps.
                    form.HTKeiMst = GetMaster(ServiceApi.GetAM32KEIMList(null), "AM32KEIM", "AM32001");
                    form.HTHinsyuMst = GetMaster(ServiceApi.GetAM30HINSList(null), "AM30HINS", "AM30001");
                    form.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 階・部位別重量(選択した加工帳、選択が無いときは一覧の加工帳)を CSV ファイルに出力する
        /// </summary>
        private void btnOutP_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Like the totals, this uses the selection or, when nothing is selected, every
                // listed record. GetInputDataList3 receives only the record numbers, without the
                // site code.
                ArrayList arrList = GetSelectKakouNo();
                if (arrList.Count == 0)
                {
                    arrList = GetListKakouNo();
                }
                DataSet ds = arrList.Count == 0 ? null : ServiceApi.GetInputDataList3(new AD01KAKHDC { ArrySearch = arrList });
                if (ds == null || ds.Tables.Count == 0 || ds.Tables["INPUTDATA"].Rows.Count == 0)
                {
                    ErrMsg = new ErrorMessage("CM90005");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.InitialDirectory = WorkDir;
                    dialog.Filter = "CSV File(*.csv)|*.csv";
                    // Characters not allowed in Windows file names, plus tab and line breaks,
                    // become '-'. A site name A/B with building 1 gives A-B1_階・部位別重量.csv.
                    dialog.FileName = System.Text.RegularExpressions.Regex.Replace(
                        string.Format("{0}{1}_階・部位別重量.csv", this.txtGenba.Text.TrimEnd(), this.txtTou.Text.TrimEnd()), @"[\\/:*?""<>|\t\r\n]", "-");
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // The chosen folder becomes WorkDir, which the other file dialogs here start
                    // from.
                    WorkDir = Path.GetDirectoryName(dialog.FileName);
                    // WriteWeightCsv logs its own errors and returns false on failure, which
                    // selects the error message.
                    bool bRet = WriteWeightCsv(dialog.FileName, ds.Tables["INPUTDATA"]);
                    ErrMsg = new ErrorMessage(bRet ? "CM00618" : "CM00619");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, bRet ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 階・部位別重量の CSV(Shift_JIS)。階・部位・品種・加工方法・材質ごとの径別重量
        /// </summary>
        private bool WriteWeightCsv(string strFileName, DataTable dt)
        {
            try
            {
                // The twelve names are both the header labels and the INPUTDATA columns read for
                // each row, so the server result must have a column for each. A missing column
                // throws, and the method returns false.
                string[] strKei = { "D10", "D13", "D16", "D19", "D22", "D25", "D29", "D32", "D35", "D38", "D41", "D51" };
                // The file is overwritten, not appended to, and written in Shift_JIS.
                using (StreamWriter sw = new StreamWriter(strFileName, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.WriteLine("階,部位,品種,加工方法,材質," + string.Join(",", strKei));
                    foreach (DataRow dr in dt.Rows)
                    {
                        List<string> values = new List<string>();
                        // The method column holds the name found through _hsAM35009_2 from the
                        // trimmed upper-case AD01020 code.
                        foreach (object obj in new object[] { dr["AM22002"], dr["BUI"], dr["AM30002"],
                            _hsAM35009_2[PFunc.ObjectToString(dr["AD01020"]).Trim().ToUpper()], dr["AM31002"] })
                        {
                            // Text fields are trimmed, inner quotes are doubled and the result is
                            // quoted, so ab"c is written as "ab""c". Weight columns are written
                            // unquoted.
                            values.Add("\"" + PFunc.ObjectToString(obj).Trim().Replace("\"", "\"\"") + "\"");
                        }
                        foreach (string strCol in strKei)
                        {
                            values.Add(PFunc.ObjectToDecimal(dr[strCol]).ToString());
                        }
                        sw.WriteLine(string.Join(",", values.ToArray()));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                return false;
            }
        }

        /// <summary>
        /// 絵符(選択した加工帳)。印刷したら絵符用の加工帳データファイルを作る
        /// </summary>
        private void btnEFU_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // EFU labels are refused when the site's AM05002 is filled in.
                if (!PFunc.IsEmpty(_am05DC.AM05002))
                {
                    ErrMsg = new ErrorMessage("CM00205");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The selection is read without GetSelectKakouNo's message because CM00676 is
                // shown here instead.
                ArrayList arrList = GetSelectKakouNo();
                if (arrList.Count == 0)
                {
                    ErrMsg = new ErrorMessage("CM00676");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                bool bEFUSadamu = false;
                int nComment, nEFUBackColor, nPageCount;
                using (PEFUMsg wMsgForm = new PEFUMsg())
                {
                    wMsgForm.ShowDialog(this);
                    if (wMsgForm.Result == -1)//キャンセル
                    {
                        return;
                    }
                    // Any Result above zero selects standard-length output; zero prints plain
                    // labels.
                    bEFUSadamu = wMsgForm.Result > 0;
                    nComment = wMsgForm.Comment;
                    nEFUBackColor = wMsgForm.EFUBackColor;
                    nPageCount = wMsgForm.PageCount;
                }
                // The server builds the label rows for all selected records at once, given the
                // standard-length flag and the comment choice.
                DataSet ds = ServiceApi.GetEFUList(ToAD01List(arrList), bEFUSadamu, nComment, "", null);
                // Missing label rows and a machine without printers both end with CM90005.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables["EFULIST"].Rows.Count == 0
                    || System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
                {
                    ErrMsg = new ErrorMessage("CM90005");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // 定尺で出すときは定尺長さ・本数と重量を計算し直す
                if (bEFUSadamu)
                {
                    Hashtable htKeiMst = GetMaster(ServiceApi.GetAM32KEIMList(null), "AM32KEIM", "AM32001");
                    DataTable dtTekizai = GetTekizaiMst();
                    foreach (DataRow dr in ds.Tables["EFULIST"].Rows)
                    {
                        // For each label row, the standard length and count replace AD02029 and
                        // AD02030 only when GetTekizai finds a fit. AD02024 is recomputed from the
                        // row's own AD02022 and AD02023 with the diameter's unit weight.
                        int nLength = PFunc.ObjectToInt(dr["AD02022"]);
                        int nHonsu = PFunc.ObjectToInt(dr["AD02023"]);
                        int nSadamuSaku, nSadamuHonsu;
                        if (GetTekizai(nLength, nHonsu, out nSadamuSaku, out nSadamuHonsu, dtTekizai))
                        {
                            dr["AD02029"] = nSadamuSaku;
                            dr["AD02030"] = nSadamuHonsu;
                        }
                        DataRow drKei = (DataRow)htKeiMst[PFunc.ObjectToString(dr["AD02021"]).Trim()];
                        if (drKei != null)
                        {
                            dr["AD02024"] = CalcJyuuryou(PFunc.ObjectToDecimal(drKei["AM32005"]), nLength.ToString(), nHonsu.ToString());
                        }
                    }
                }
                using (PPreview pForm = new PPreview())
                {
                    pForm.ReportCD = ReportCode.EFuList;
                    pForm.DataSource = ds;
                    pForm.EFUColor = nEFUBackColor;
                    pForm.PageCount = nPageCount;
                    pForm.ShowDialog(this);
                    if (pForm.PrintF)
                    {
                        // Data files are written only when the preview reports printing. The
                        // folder is created first, and this has no effect if it already exists.
                        Directory.CreateDirectory(EFUDir);
                        foreach (int nKakouNo in arrList)
                        {
                            bool bCheck;
                            // _bEfu is set before every CreateDataFile call so each record's file
                            // is built for EFU. The returned path and bCheck are not used.
                            _bEfu = true;
                            CreateDataFile(nKakouNo, false, out bCheck);
                        }
                    }
                }
                // The rows are refreshed whether or not anything was printed.
                RefreshList(arrList, 0, 0);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region [ファイル・メール]

        /// <summary>
        /// メール送信(選択した加工帳のデータファイルを添付する)
        /// </summary>
        private void btnSendMail_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Declared outside the try so finally can delete the temporary attachments on every
            // exit, including a cancelled or failed send.
            ArrayList files = null;
            try
            {
                ArrayList arrList = GetSelectKakouNo(true);
                if (arrList.Count == 0)
                {
                    return;
                }
                // 取引先のメールアドレスが登録されていなかったら、メールを送信できない
                if (PFunc.IsEmpty(_am05DC.AM05009))
                {
                    ErrMsg = new ErrorMessage("CM00302");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // 送信済みの加工帳があれば確認する
                foreach (int nKakouNo in arrList)
                {
                    // Only the MailSendModeEnum.New bit of CheckMail's result is tested. One
                    // confirmation, with No as the default, covers the whole selection; the loop
                    // stops at the first sent record.
                    if ((ServiceApi.CheckMail(new AD01KAKHDC { AD01001 = nKakouNo }) & (int)MailSendModeEnum.New) > 0)
                    {
                        ErrMsg = new ErrorMessage("CM00199");
                        if (DialogResult.Yes != MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            return;
                        }
                        break;
                    }
                }
                // CreateDataFiles returns null after showing its own message, for example when a
                // record lacks a drawing or cannot be mailed.
                files = CreateDataFiles(arrList, true);
                if (files == null)
                {
                    return;
                }
                using (PSendMail fr = new PSendMail(1))
                {
                    fr.MailTo = _am05DC.AM05009;
                    // The attachment paths are copied into a string array for the mail form.
                    fr.AttachmentFile = (string[])files.ToArray(typeof(string));
                    if (DialogResult.OK == fr.ShowDialog(this))
                    {
                        foreach (int nKakouNo in arrList)
                        {
                            // After a confirmed send, each record is marked MailSendModeEnum.New
                            // and gets the mail details that the form holds in its AD01DC.
                            AD01KAKHDC argDC = new AD01KAKHDC();
                            argDC.AD01001 = nKakouNo;
                            argDC.AD01017 = (int)MailSendModeEnum.New;
                            argDC.AD01025 = fr.AD01DC.AD01025;
                            argDC.AD01026 = fr.AD01DC.AD01026;
                            argDC.AD01027 = fr.AD01DC.AD01027;
                            argDC.AD01028 = fr.AD01DC.AD01028;
                            argDC.AD01029 = fr.AD01DC.AD01029;
                            argDC.AD01032 = fr.AD01DC.AD01032;
                            argDC.AD01033 = fr.AD01DC.AD01033;
                            argDC.AD01034 = fr.AD01DC.AD01034;
                            ServiceApi.UpdateSendMailStatus(argDC);
                        }
                        RefreshList(arrList, 0, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                // Any failure while preparing or sending shows the same CM00258 message that
                // FileOut uses.
                ErrMsg = new ErrorMessage("CM00258");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                DeleteFiles(files);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ファイル出力(選択した加工帳を .dcf ファイルにしてフォルダへ)
        /// </summary>
        private void btnFileOut_Click(object sender, EventArgs e)
        {
            ArrayList arrList = GetSelectKakouNo(true);
            if (arrList.Count == 0)
            {
                return;
            }
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The folder dialog starts at WorkDir and stores the chosen folder back; FileOut's
                // result is not used.
                dialog.SelectedPath = WorkDir;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    WorkDir = dialog.SelectedPath;
                    FileOut(arrList, dialog.SelectedPath);
                }
            }
        }

        /// <summary>
        /// 加工帳データファイル(.dcf)をフォルダへ出力する
        /// </summary>
        private bool FileOut(ArrayList arrList, string strFolder)
        {
            this.Cursor = Cursors.WaitCursor;
            ArrayList files = null;
            try
            {
                // Files are built in their working location and copied into the chosen folder,
                // overwriting files with the same name. They are then deleted in finally whether
                // or not the copy succeeded.
                files = CreateDataFiles(arrList, false);
                if (files == null)
                {
                    return false;
                }
                foreach (string strFile in files)
                {
                    File.Copy(strFile, Path.Combine(strFolder, Path.GetFileName(strFile)), true);
                }
                ErrMsg = new ErrorMessage("CM00257");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00258");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                DeleteFiles(files);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 加工帳ごとのデータファイル(.dcf)を作る。図面指示書の無い加工帳は赤く表示して作らない
        /// </summary>
        /// <param name="bMail">メール送信(形状コード2600～2999の行がある加工帳は送れない)</param>
        /// <returns>作ったファイル。作れなかったときはメッセージを出して null</returns>
        private ArrayList CreateDataFiles(ArrayList arrList, bool bMail)
        {
            ArrayList files = new ArrayList();
            ArrayList arrRed = new ArrayList();
            string strErr = "";
            foreach (int nKakouNo in arrList)
            {
                bool bCheck;
                // CreateDataFile returns the file path, or one of three markers: CM00189 for a
                // record without a drawing, ERROR CNT, or an empty string. bCheck reports whether
                // the file blocks mailing.
                string strPath = CreateDataFile(nKakouNo, true, out bCheck);
                // Records without drawings are collected and skipped so the remaining records can
                // still be checked.
                if (strPath == "CM00189")
                {
                    arrRed.Add(nKakouNo);
                    continue;
                }
                if (strPath == "ERROR CNT" || strPath == "")
                {
                    // An empty path selects CM00258 and ERROR CNT selects CM00185; either one
                    // stops the loop at once.
                    strErr = strPath == "" ? "CM00258" : "CM00185";
                    break;
                }
                files.Add(strPath);
                // The blocking record's file is added before stopping, so the cleanup below
                // deletes it too.
                if (bMail && bCheck)
                {
                    strErr = "CM00683";
                    break;
                }
            }
            // Drawing-less records are reported only when no other error occurred. They are added
            // to _redArrayList and refreshed with _bRedflag set, and the reset button appears.
            if (strErr == "" && arrRed.Count > 0)
            {
                // 図面指示書の無い加工帳を赤く表示する
                _bRedflag = true;
                _redArrayList.AddRange(arrRed);
                RefreshList(arrRed, 0, 0);
                this.btnRedRest.Visible = true;
                strErr = "CM00189";
            }
            // Any error makes the result all or nothing. For a selection 5, 7, 9 where 7 lacks a
            // drawing, files for 5 and 9 are built and then deleted, row 7 is marked, CM00189 is
            // shown and null is returned.
            if (strErr != "")
            {
                DeleteFiles(files);
                ErrMsg = new ErrorMessage(strErr);
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            return files;
        }

        /// <summary>
        /// 作業用のファイルを消す
        /// </summary>
        private void DeleteFiles(ArrayList files)
        {
            if (files == null)
            {
                return;
            }
            // Each file is deleted in its own try, so one locked file is logged and the rest are
            // still removed.
            foreach (string strFile in files)
            {
                try
                {
                    File.Delete(strFile);
                }
                catch (Exception ex)
                {
                    Log.WriteExceptionLog(ex);
                }
            }
        }

        /// <summary>
        /// ファイル取込(.datx / .dcf を新しい加工帳として登録する)
        /// </summary>
        private void btnFileIn_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = WorkDir;
                dialog.Filter = "Dat File(*.Datx;*.Dcf)|*.datx;*.dcf";
                // Several files can be picked. WorkDir is taken from the first file's folder, and
                // FileIn registers the files one by one.
                dialog.Multiselect = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    WorkDir = Path.GetDirectoryName(dialog.FileName);
                    FileIn(dialog.FileNames);
                }
            }
        }

        /// <summary>
        /// 加工帳データファイルを読み、この現場の新しい加工帳として登録する
        /// (ファイルの現場・バージョン・現場の鋼種を確認する。重量は登録後に計算する)
        /// </summary>
        /// <returns>登録した加工番号</returns>
        private ArrayList FileIn(string[] fileNames)
        {
            this.Cursor = Cursors.WaitCursor;
            ArrayList arrNew = new ArrayList();
            // One working folder under CurrentDir is shared by all files. ReadDataFile empties and
            // recreates it for each file, and finally removes it.
            string strTempDatDir = Path.Combine(Path.Combine(CurrentDir, "Temp"), "Dat");
            try
            {
                // The floor and part masters are keyed by name (AM22002, AM23003) because the file
                // header stores names and the record needs the codes AM22001 and AM23002.
                Hashtable htKai = GetMaster(ServiceApi.GetAM22KAIMList(new AM22KAIMDC()), "AM22KAIM", "AM22002");
                Hashtable htBui = GetMaster(ServiceApi.GetAM23BUIMList(new AM23BUIMDC { Kind = 1 }), "AM23BUIM", "AM23003");
                DataTable dtTekizai = GetTekizaiMst();
                // Applied to material codes to remove every character except digits and '-'.
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("[^0-9-]");
                foreach (string strFileName in fileNames)
                {
                    DataSet ds = ReadDataFile(strFileName, strTempDatDir);
                    if (ds == null)
                    {
                        continue;
                    }
                    // ReadDataFile has already checked that Header has a row and that Detail
                    // exists.
                    DataRow drHeader = ds.Tables["Header"].Rows[0];
                    DataTable dtDetail = ds.Tables["Detail"];
                    // The product name in H12 is turned into a code through the load-time map.
                    // That code is used for every steel-grade check below.
                    string strHinsyuCD = PFunc.ObjectToString(_hsAM30002[PFunc.ObjectToString(drHeader["H12"]).Trim()]);

                    AD01KAKHDC ad01 = new AD01KAKHDC();
                    ad01.AD01002 = _am05DC.AM05001;
                    // H11 is parsed as a date and written back through PFunc as an integer, which
                    // is 0 when that fails.
                    ad01.AD01003From = PFunc.StringToInt(PFunc.DateTimeToString(PFunc.ObjectToDateTime(drHeader["H11"])), 0);
                    string[] strTime = PFunc.ObjectToString(drHeader["H13"]).Split(':');
                    // H13 holds hours and minutes: 8:30 becomes 8 * 100 + 30 = 830, and 14 with no
                    // minutes part becomes 1400. Unreadable parts count as 0.
                    ad01.AD01004 = PFunc.StringToInt(strTime[0], 0) * 100 + (strTime.Length > 1 ? PFunc.StringToInt(strTime[1], 0) : 0);
                    // The building name and AD01030 come from the current site rather than the
                    // file, because ReadDataFile has already matched the file to this site.
                    ad01.AD01005 = _am05DC.AM05004;
                    ad01.AD01006 = PFunc.ObjectToString(drHeader["H08"]).Trim();
                    DataRow drKai = (DataRow)htKai[PFunc.ObjectToString(drHeader["H07"]).Trim()];
                    // Floor and part names not found in the masters are stored as empty codes.
                    ad01.AD01007 = drKai == null ? "" : PFunc.ObjectToString(drKai["AM22001"]).Trim();
                    DataRow drBui = (DataRow)htBui[PFunc.ObjectToString(drHeader["H09"]).Trim()];
                    ad01.AD01008 = drBui == null ? "" : PFunc.ObjectToString(drBui["AM23002"]).Trim();
                    ad01.AD01009 = PFunc.ObjectToString(drHeader["H10"]).Trim();
                    ad01.AD01010 = PFunc.ObjectToString(drHeader["H04"]).Trim();
                    ad01.AD01011 = PFunc.ObjectToString(drHeader["H05"]).Trim();
                    ad01.AD01012 = strHinsyuCD;
                    // AD01013 holds the number of detail rows.
                    ad01.AD01013 = dtDetail.Rows.Count;
                    ad01.AD01019 = PFunc.ObjectToString(drHeader["H17"]).Trim();
                    ad01.AD01020 = PFunc.ObjectToString(drHeader["H18"]).Trim();
                    ad01.AD01030 = _am05DC.AM05014;
                    ad01.AD01036 = PFunc.ObjectToDecimal(drHeader["H24"]);
                    ad01.AD01037 = PFunc.ObjectToDecimal(drHeader["H25"]);
                    // 鉄道用 H29 "1"(連結)→2、"0"(単発)→1
                    if (drHeader.Table.Columns.Contains("H29"))
                    {
                        // Without an H29 column, AD01040 keeps the new object's default.
                        ad01.AD01040 = PFunc.ObjectToString(drHeader["H29"]) == "1" ? 2 : 1;
                    }

                    ArrayList aryAD02 = new ArrayList();
                    bool bKyoudo = true;
                    foreach (DataRow drDetail in dtDetail.Rows)
                    {
                        AD02KAKMDC ad02 = new AD02KAKMDC();
                        // Material codes keep only digits and '-' and are left-padded to five
                        // characters, so AB345 becomes 345 and then 00345. Diameter codes are
                        // padded to three, so 13 becomes 013.
                        ad02.AD02020 = reg.Replace(PFunc.ObjectToString(drDetail["D13"]), "").PadLeft(5, '0');
                        ad02.AD02021 = PFunc.ObjectToString(drDetail["D14"]).PadLeft(3, '0');
                        // The first row that fails the site steel-grade check stops reading this
                        // file. The file is then reported with CM00276 and skipped, and later
                        // files still import.
                        if (!CheckGAKyoudo(strHinsyuCD, ad02.AD02021, ad02.AD02020))
                        {
                            bKyoudo = false;
                            break;
                        }
                        ad02.AD02003 = PFunc.ObjectToInt(drDetail["D19"]);
                        ad02.AD02004 = PFunc.ObjectToString(drDetail["D02"]);
                        // D03～D12 → AD02005～AD02014、D25～D29 → AD02015～AD02019、D30～D33 → AD02035～AD02038
                        for (int i = 3; i <= 33; i++)
                        {
                            string strCol = string.Format("D{0:00}", i);
                            // i = 5 fills AD02007, i = 27 fills AD02017 and i = 31 fills AD02036.
                            // D13 to D24 fall outside the condition below.
                            int nAD02 = i <= 12 ? i + 2 : i <= 29 ? i - 10 : i + 5;
                            // Columns missing from older files are skipped, so those properties
                            // keep their defaults.
                            if ((i <= 12 || i >= 25) && dtDetail.Columns.Contains(strCol))
                            {
                                // The boxed value must match the property type for SetValue, which
                                // is why D30 to D33 are converted to decimal and the others to
                                // int.
                                typeof(AD02KAKMDC).GetProperty(string.Format("AD02{0:000}", nAD02)).SetValue(ad02,
                                    i >= 30 ? (object)PFunc.ObjectToDecimal(drDetail[strCol]) : PFunc.ObjectToInt(drDetail[strCol]), null);
                            }
                        }
                        ad02.AD02022 = PFunc.ObjectToInt(drDetail["D15"]);
                        ad02.AD02023 = PFunc.ObjectToInt(drDetail["D16"]);
                        ad02.AD02026 = PFunc.ObjectToString(drDetail["D17"]);
                        ad02.AD02028 = PFunc.ObjectToString(drDetail["D18"]);
                        if (dtDetail.Columns.Contains("D20"))
                        {
                            ad02.AD02033 = PFunc.ObjectToInt(drDetail["D20"]);
                        }
                        int nSadamuSaku, nSadamuHonsu;
                        // The standard length and count are worked out locally from the material
                        // master; weights are left for CalcWeight after registration.
                        if (GetTekizai(ad02.AD02022, ad02.AD02023, out nSadamuSaku, out nSadamuHonsu, dtTekizai))
                        {
                            ad02.AD02029 = nSadamuSaku;
                            ad02.AD02030 = nSadamuHonsu;
                        }
                        aryAD02.Add(ad02);
                    }
                    if (!bKyoudo)
                    {
                        ErrMsg = new ErrorMessage("CM00276");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        continue;
                    }

                    int nKakouNo = 0;
                    // A failed call or a non-positive returned number skips this file with
                    // CM00275; files registered earlier stay registered.
                    if (!ServiceApi.RegisterData(ad01, aryAD02, ref nKakouNo) || nKakouNo <= 0)
                    {
                        ErrMsg = new ErrorMessage("CM00275");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    // カスタム図面は加工番号のフォルダへ
                    string strShape = Path.Combine(strTempDatDir, "CustomShape");
                    if (Directory.Exists(strShape))
                    {
                        string strDest = Path.Combine(Path.Combine(Path.Combine(CurrentDir, "Bmp"), "CustomShape"), nKakouNo.ToString());
                        Directory.CreateDirectory(strDest);
                        foreach (string strFile in Directory.GetFiles(strShape, "*.jpg"))
                        {
                            File.Copy(strFile, Path.Combine(strDest, Path.GetFileName(strFile)), true);
                        }
                    }
                    arrNew.Add(nKakouNo);
                }

                if (arrNew.Count > 0)
                {
                    // Weights are computed once for all new records, and CalcWeight's result is
                    // not checked. The rows are then resynced and reselected, with one success
                    // message for the batch.
                    CalcWeight(arrNew);
                    _bUpdate = true;
                    UpdateList(arrNew);
                    Search2(arrNew);
                    ErrMsg = new ErrorMessage("CM00103");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00275");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The working folder is removed on every exit, including errors.
                if (Directory.Exists(strTempDatDir))
                {
                    Directory.Delete(strTempDatDir, true);
                }
                this.Cursor = Cursors.Default;
            }
            // Returns the numbers registered before any exception.
            return arrNew;
        }

        /// <summary>
        /// 加工帳データファイルを読む(.dcf は作業フォルダに展開して Dat.datx を読む)。
        /// ファイルのバージョンと現場を確認する
        /// </summary>
        /// <returns>Header・Detail。読めない・取り込まないときは null</returns>
        private DataSet ReadDataFile(string strFileName, string strTempDatDir)
        {
            // Emptying the folder first keeps entries extracted from an earlier file out of this
            // one.
            if (Directory.Exists(strTempDatDir))
            {
                Directory.Delete(strTempDatDir, true);
            }
            Directory.CreateDirectory(strTempDatDir);
            string strDatFile = strFileName;
            // The extension test ignores case; any other extension is read as a plain data file.
            if (Path.GetExtension(strFileName).ToUpper() == ".DCF")
            {
                using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(strFileName, new Ionic.Zip.ReadOptions { Encoding = Encoding.GetEncoding("Shift_JIS") }))
                {
                    zip.UseUnicodeAsNecessary = true;
                    // strRoot ends with a separator so that a sibling folder such as Dat2 cannot
                    // pass the prefix test.
                    string strRoot = Path.GetFullPath(strTempDatDir) + Path.DirectorySeparatorChar;
                    foreach (Ionic.Zip.ZipEntry entry in zip)
                    {
                        // 展開先フォルダの外を指すエントリは展開しない
                        if (Path.GetFullPath(Path.Combine(strRoot, entry.FileName)).StartsWith(strRoot, StringComparison.OrdinalIgnoreCase))
                        {
                            // An entry such as ../x.jpg resolves outside strRoot and is not
                            // extracted. Entries that are extracted overwrite existing files
                            // silently.
                            entry.Extract(strTempDatDir, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                        }
                    }
                }
                // A .dcf must contain Dat.datx at its root; that file is the one read.
                strDatFile = Path.Combine(strTempDatDir, "Dat.datx");
            }

            DataSet ds = ReadData(strDatFile);
            // An empty result is skipped here without a message.
            if (ds.Tables.Count == 0)
            {
                return null;
            }
            // A missing Header or Detail table, or a Header without rows, is reported as CM00271.
            if (!ds.Tables.Contains("Header") || !ds.Tables.Contains("Detail") || ds.Tables["Header"].Rows.Count == 0)
            {
                ErrMsg = new ErrorMessage("CM00271");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            DataRow drHeader = ds.Tables["Header"].Rows[0];
            // A version mismatch with the running assembly only warns: Yes imports anyway, and No
            // skips the file.
            if (PFunc.ObjectToString(drHeader["H14"]) != GetAssemblyVersion())
            {
                ErrMsg = new ErrorMessage("CM00259");
                if (DialogResult.No == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {
                    return null;
                }
            }
            // 現場の確認(古い現場コードがあればそれで、なければ現場コード(無ければ電話番号)と略称で)
            bool bGenba = PFunc.IsEmpty(_am05DC.AM05016)
                ? HeaderIs(drHeader, PFunc.IsEmpty(_am05DC.AM05002) ? "H01" : "H03", PFunc.IsEmpty(_am05DC.AM05002) ? _am05DC.AM05005 : _am05DC.AM05002)
                    && HeaderIs(drHeader, "H02", _am05DC.AM05003)
                : HeaderIs(drHeader, "H26", _am05DC.AM05016) && HeaderIs(drHeader, "H27", _am05DC.AM05017.ToString());
            // When AM05016 is empty, the file must match H02 with AM05003, plus H01 with AM05005
            // if AM05002 is empty, or H03 with AM05002 otherwise. When AM05016 is set, H26 must
            // equal AM05016 and H27 the text of AM05017.
            if (!bGenba)
            {
                ErrMsg = new ErrorMessage("CM00255");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            return ds;
        }

        /// <summary>
        /// ヘッダーの項目が値と同じか(後ろの空白は除く)
        /// </summary>
        private bool HeaderIs(DataRow drHeader, string strColumn, string strValue)
        {
            // A header without the column never matches, so a file lacking H26 and H27 is refused
            // when the site has AM05016. Only trailing spaces are ignored.
            return drHeader.Table.Columns.Contains(strColumn)
                && PFunc.ObjectToString(drHeader[strColumn]).TrimEnd() == PFunc.ObjectToString(strValue).TrimEnd();
        }

        /// <summary>
        /// 送信済解除・送信済にする(全・定尺集計・加工物集計)。Tag 1,2,4 は解除、5,6,7 は送信済にする
        /// </summary>
        private void mniMail_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList arrList = GetSelectKakouNo(true);
                if (arrList.Count == 0)
                {
                    return;
                }
                // Tags 5, 6 and 7 become 1, 2 and 4 through 1 << (nTag - 5), so Tag 6 sets 2.
                // Smaller tags go unchanged to ClearSendMailStatus, and a Tag that cannot be
                // parsed becomes 0.
                int nTag = PFunc.StringToInt(PFunc.ObjectToString(((ToolStripItem)sender).Tag), 0);
                foreach (int nKakouNo in arrList)
                {
                    if (nTag <= 4)
                    {
                        ServiceApi.ClearSendMailStatus(new AD01KAKHDC { AD01001 = nKakouNo, AD01017 = nTag });
                    }
                    else
                    {
                        ServiceApi.UpdateSendMailStatus(new AD01KAKHDC { AD01001 = nKakouNo, AD01017 = 1 << (nTag - 5) });
                    }
                }
                // 一覧は送信済みの区分だけ書き直すので、先に消しておく
                for (int i = this.fgdDataList.Rows.Fixed; i < this.fgdDataList.Rows.Count; i++)
                {
                    // Only the three sent-status columns of the selected rows are blanked before
                    // RefreshList.
                    if (arrList.Contains(PFunc.ObjectToInt(this.fgdDataList.GetData(i, "KAKOUNO"))))
                    {
                        this.fgdDataList.SetData(i, "AD01017_1", "");
                        this.fgdDataList.SetData(i, "AD01017_2", "");
                        this.fgdDataList.SetData(i, "AD01017_3", "");
                    }
                }
                RefreshList(arrList, 0, 0);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 送信履歴(選択した加工帳の最後の送信)
        /// </summary>
        private void mniHistroy_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList arrList = GetSelectKakouNo(true);
                if (arrList.Count == 0)
                {
                    return;
                }
                // Only the first selected record's history is shown, in a read-only mail form
                // filled from its header.
                DataSet ds = ServiceApi.GetKakoutoData(new AD01KAKHDC { AD01001 = (int)arrList[0] });
                if (ds != null && ds.Tables.Count > 0 && ds.Tables["KAKOUTO"].Rows.Count > 0)
                {
                    using (PSendMail fr = new PSendMail(1))
                    {
                        fr.ReadOnly = true;
                        fr.AD01DC = ToDC<AD01KAKHDC>(ds.Tables["KAKOUTO"].Rows[0]);
                        fr.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        #endregion

        #region [共通]

        /// <summary>
        /// 選択した行の加工番号(一覧の順)
        /// </summary>
        /// <param name="bMessage">選択が無いときメッセージを出す</param>
        private ArrayList GetSelectKakouNo(bool bMessage = false)
        {
            ArrayList arrList = new ArrayList();
            // Fixed rows and cells without a positive record number are dropped from the grid's
            // selected rows.
            foreach (C1.Win.C1FlexGrid.Row row in this.fgdDataList.Rows.Selected)
            {
                int nKakouNo = PFunc.ObjectToInt(this.fgdDataList.GetData(row.Index, "KAKOUNO"));
                if (row.Index >= this.fgdDataList.Rows.Fixed && nKakouNo > 0)
                {
                    arrList.Add(nKakouNo);
                }
            }
            // The message is shown only when requested; callers that show their own message or
            // fall back to the whole list pass false.
            if (arrList.Count == 0 && bMessage)
            {
                ErrMsg = new ErrorMessage("CM00169");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return arrList;
        }

        /// <summary>
        /// 一覧の加工番号(一覧の順)
        /// </summary>
        private ArrayList GetListKakouNo()
        {
            ArrayList arrList = new ArrayList();
            // Unlike GetSelectKakouNo, this keeps every data row's number, including 0 for an
            // empty cell.
            for (int i = this.fgdDataList.Rows.Fixed; i < this.fgdDataList.Rows.Count; i++)
            {
                arrList.Add(PFunc.ObjectToInt(this.fgdDataList.GetData(i, "KAKOUNO")));
            }
            return arrList;
        }

        /// <summary>
        /// 一覧の加工帳の加工方法コード
        /// </summary>
        private string GetKakouMethod(int nKakouNo)
        {
            // Returns the trimmed upper-case AD01020 of the first matching row, or an empty string
            // when the record is not listed. The edit, copy and merge actions pass it to the input
            // form.
            for (int i = this.fgdDataList.Rows.Fixed; i < this.fgdDataList.Rows.Count; i++)
            {
                if (PFunc.ObjectToInt(this.fgdDataList.GetData(i, "KAKOUNO")) == nKakouNo)
                {
                    return PFunc.ObjectToString(this.fgdDataList.GetData(i, "AD01020")).Trim().ToUpper();
                }
            }
            return "";
        }

        /// <summary>
        /// 加工帳の変更を一覧に反映する(無くなった・他の現場へ移った加工帳は行を消す)
        /// </summary>
        private void UpdateList(ArrayList arrList)
        {
            ArrayList arrExist = new ArrayList();
            // The server is asked only for this site's records among the given numbers.
            DataSet ds = arrList.Count == 0 ? null : ServiceApi.GetInputDataList(new AD01KAKHDC { AD01002 = _am05DC.AM05001, ArrySearch = arrList });
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables["INPUTDATA"].Rows)
                {
                    arrExist.Add(PFunc.ObjectToInt(dr["AD01001"]));
                }
            }
            // Rows are walked from the bottom so removing one does not shift the rows still to be
            // checked. For arrList 3, 8 with only 3 returned, row 8 is removed and dropped from
            // the red list, and 3 is refreshed.
            for (int i = this.fgdDataList.Rows.Count - 1; i >= this.fgdDataList.Rows.Fixed; i--)
            {
                int nKakouNo = PFunc.ObjectToInt(this.fgdDataList.GetData(i, "KAKOUNO"));
                if (arrList.Contains(nKakouNo) && !arrExist.Contains(nKakouNo))
                {
                    this.fgdDataList.Rows.Remove(i);
                    _redArrayList.Remove(nKakouNo);
                }
            }
            // Only records still on the site are refreshed, and then the totals.
            RefreshList(arrExist, 0, 0);
            UpdateDataSubTotal();
        }

        /// <summary>
        /// 加工番号の AD01KAKHDC の一覧
        /// </summary>
        private static ArrayList ToAD01List(ArrayList arrList)
        {
            // Builds header objects that carry only AD01001, the form in which the delete,
            // weight-table and EFU calls take their records.
            ArrayList aryDC = new ArrayList();
            foreach (int nKakouNo in arrList)
            {
                aryDC.Add(new AD01KAKHDC { AD01001 = nKakouNo });
            }
            return aryDC;
        }

        /// <summary>
        /// 加工帳の明細(行番号順の AD02KAKMDC)
        /// </summary>
        private ArrayList GetAD02List(AD01KAKHDC ad01DC)
        {
            ArrayList aryAD02 = new ArrayList();
            // The detail rows are converted with ToDC in the order the server returns them.
            DataSet ds = ServiceApi.GetKakoutoMeisaiData(ad01DC);
            foreach (DataRow dr in ds.Tables["KAKOUTOMEISAI"].Rows)
            {
                aryAD02.Add(ToDC<AD02KAKMDC>(dr));
            }
            return aryAD02;
        }

        /// <summary>
        /// データ行の項目を同じ名前のプロパティに入れる(加工帳の日付 AD01003・AD01016 は From に入れる)
        /// </summary>
        private T ToDC<T>(DataRow dr) where T : new()
        {
            T dc = new T();
            foreach (DataColumn col in dr.Table.Columns)
            {
                // Column names are upper-cased because GetProperty matches names case-sensitively.
                // A column such as AD01003 with no property of the same name falls back to
                // AD01003From.
                string strName = col.ColumnName.ToUpper();
                System.Reflection.PropertyInfo pi = typeof(T).GetProperty(strName) ?? typeof(T).GetProperty(strName + "From");
                if (pi == null || !pi.CanWrite)
                {
                    continue;
                }
                // Only int, decimal and string properties are filled. Other types, unmatched
                // columns and read-only properties are skipped and keep their defaults.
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
            return dc;
        }

        /// <summary>
        /// マスタのコード→データ行
        /// </summary>
        private Hashtable GetMaster(DataSet ds, string strTable, string strKey)
        {
            // Keys are trimmed text, so callers must trim their lookup values. A repeated key
            // keeps the last row, and a missing data set or table yields an empty map whose
            // lookups find nothing.
            Hashtable ht = new Hashtable();
            if (ds != null && ds.Tables.Contains(strTable))
            {
                foreach (DataRow dr in ds.Tables[strTable].Rows)
                {
                    ht[PFunc.ObjectToString(dr[strKey]).Trim()] = dr;
                }
            }
            return ht;
        }

        /// <summary>
        /// 定尺材料マスタ
        /// </summary>
        private DataTable GetTekizaiMst()
        {
            DataSet ds = ServiceApi.GetTekizaiData();
            // Returns a new empty table when the server gives no TEKIZAI table, so callers need
            // not test for null.
            return ds != null && ds.Tables.Contains("TEKIZAI") ? ds.Tables["TEKIZAI"] : new DataTable();
        }

        /// <summary>
        /// 長さ・本数に合う定尺の長さ・本数(設定の狭長尺基準による)
        /// </summary>
        private bool GetTekizai(int nLength, int nHonsu, out int nSadamuSaku, out int nSadamuHonsu, DataTable dtTekizai)
        {
            // Passes the StandardLengthOption and MinStandardLength settings with every call; both
            // FileIn and the EFU labels use it.
            return ServiceApi.GetTekizai(nLength, nHonsu, out nSadamuSaku, out nSadamuHonsu, dtTekizai,
                GetSettingInt("StandardLengthOption"), GetSettingInt("MinStandardLength"));
        }

        /// <summary>
        /// 数値の設定
        /// </summary>
        private int GetSettingInt(string strKey)
        {
            // The setting text is converted by PFunc.ObjectToInt. This is used for WeightPrecision
            // and the two standard-length settings.
            return PFunc.ObjectToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, strKey));
        }

        #endregion
    }
}
