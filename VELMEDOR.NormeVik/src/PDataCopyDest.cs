/*
 * Lets the user pick an existing record from a search grid, or choose to start a new one, and
 * hands the choice back through the KakouNo and IsNew properties once DialogResult is OK. The
 * caller must set AM05DC before the form loads, because Init and the search read its fields
 * without null checks. On load, Init sets up the grid columns, fills the processing-method lookup
 * table and the floor and part drop-downs, sets default date ranges, and then runs a search.
 * btnSearch_Click builds an AD01KAKHDC filter from the controls and AM05DC and passes it to
 * DisplayInputData, which refills the grid. btnAdd_Click and btnNew_Click set the result
 * properties and close the dialog.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using VELMEDOR;
using VELMEDOR.NCFrameWork;
using VELMEDOR.DINServerObject;

using C1.Win.C1FlexGrid;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 加工帳コピー
    /// </summary>
    public partial class PDataCopyDest : BaseForm
    {
        #region [メンバ変数]

        #region [アクセサ]

        #endregion

        #region [プライベート変数]

        /// <summary>
        /// Set by the caller through AM05DC. Init and btnSearch_Click read its Comment1 to
        /// Comment3, AM05001, AM05003 and AM05004 fields.
        /// </summary>
        private AM05GENBDC _am05DC;

        /// <summary>
        /// Sent as the AD01001 search filter, then overwritten with the selected KAKOUNO by
        /// btnAdd_Click or with 0 by btnNew_Click.
        /// </summary>
        private int _nKakouNo;

        /// <summary>
        /// These four arrays work in parallel by index. InitDataGrid takes the column count from
        /// this array's Length, so the other three must have at least as many entries (11 here).
        /// </summary>
        private string[] _strCols =
			{
				"加工帳番号",
                "入力日",
                "加工方法",
                "搬入日",
                "搬入時刻",
                "工区",
                "階",
                "部位",
                "備考",
                "重量",
                "加工帳番号",
            };

        /// <summary>
        /// Column keys used by SetData, GetData and Cols["..."] lookups. Renaming one means
        /// changing every string that refers to it.
        /// </summary>
        private string[] _strNames =
			{
                "KAKOUNO",
                "AD01016",
                "KAKOUMETHOD",
                "HANNYUBI",
                "HANNYUBITIME",
                "KOUKU",
                "KAI",
                "BUI",
                "BIKO",
                "WEIGHT",
                "AD01023"
            };

        /// <summary>
        /// A width of 0 or less hides the column. Here the KAKOUNO and AD01023 columns are kept as
        /// hidden data.
        /// </summary>
        private int[] _nWidths =
			{
                0,
                55,
                80,
                55,
                50,
                96, 96, 110,
                156,
                80, 0,
            };

        C1.Win.C1FlexGrid.TextAlignEnum[] _alignCols =
			{
                  TextAlignEnum.RightCenter,
                  TextAlignEnum.CenterCenter,
                  TextAlignEnum.LeftCenter,
                  TextAlignEnum.LeftCenter,
                  TextAlignEnum.CenterCenter,
                  TextAlignEnum.LeftCenter,
                  TextAlignEnum.LeftCenter,
                  TextAlignEnum.LeftCenter,
                  TextAlignEnum.LeftCenter,
                  TextAlignEnum.RightCenter,
                  TextAlignEnum.RightCenter,
              };

        private ArrayList _lstProcessDetailCopy = new ArrayList();

        /// <summary>
        /// Result flag read by the caller. It stays true unless btnAdd_Click confirms a row.
        /// </summary>
        private Boolean _bIsNew = true;

        /// <summary>
        /// Maps the trimmed AM35003 value to the trimmed AM35002 value. Filled once in Init.
        /// Hashtable.Add throws on a duplicate key, which aborts the rest of Init. The indexer
        /// returns null for a missing key.
        /// </summary>
        private Hashtable _hsAM35009 = new Hashtable();

        #endregion

        #endregion

        #region [コンストラクタ]
        public PDataCopyDest()
        {
            // Builds the controls declared in the designer part. No data is loaded until the Load
            // event.
            InitializeComponent();
        }
        #endregion


        #region [プロパティ]

        public AM05GENBDC AM05DC
        {
            get { return _am05DC; }
            set { _am05DC = value; }
        }

        public int KakouNo
        {
            get { return _nKakouNo; }
            set { _nKakouNo = value; }
        }

        public Boolean IsNew
        {
            get { return _bIsNew; }
            set { _bIsNew = value; }
        }
        public ArrayList LstProcessDetailCopy
        {
            get { return _lstProcessDetailCopy; }
            set { _lstProcessDetailCopy = value; }
        }
        #endregion

        #region [イベントハンドラ]

        /// <summary>
        /// フォームロード時
        /// </summary>
        private void PStockPrint_Load(object sender, EventArgs e)
        {
            // Any exception from Init is only logged. The dialog then stays open with whatever
            // setup finished before the failure.
            try
            {
                //初期化
                Init();
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
        }

        /// <summary>
        /// 検索ボタン
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The cursor is restored in finally on every path, including the early returns after a
            // date-range error.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // 入力日
                if (this.chkNyuryokubi.Checked)
                {
                    // Compares only the date parts, so From and To on the same day pass whatever
                    // their time of day.
                    if (this.dtpNyuryokubiFrom.Value.Date > this.dtpNyuryokubiTo.Value.Date)
                    {
                        ErrMsg = new ErrorMessage("CM00010");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.dtpNyuryokubiFrom.Focus();
                        return;
                    }
                }

                // 搬入日
                if (this.chkHannyuubi.Checked)
                {
                    if (this.dtpHannyuubiFrom.Value.Date > this.dtpHannyuubiTo.Value.Date)
                    {
                        ErrMsg = new ErrorMessage("CM00011");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.dtpHannyuubiFrom.Focus();
                        return;
                    }
                }

                // txtTou is read-only and filled from AM05004 in Init, so this value always comes
                // from the site record.
                string strTo = txtTou.Text.TrimEnd();
            
                string strKai = cboKai.Text;
                string strBui = cboBui.Text;
                string strKakouMethod = "";
                string strBikou = "";
                // The processing-method and remarks filters come from AM05DC's comment fields, not
                // from the text boxes shown on screen.
                strKakouMethod = _am05DC.Comment1;
                strBikou = _am05DC.Comment2;

                String strNyuryokubiFrom = "";
                String strNyuryokubiTo = "";
                String strHannyuubiFrom = "";
                String strHannyuubiTo = "";

                // 入力日
                if (chkNyuryokubi.Checked)
                {
                    // Dates become yyyyMMdd strings, which StringToInt below turns into
                    // eight-digit integers.
                    strNyuryokubiFrom = dtpNyuryokubiFrom.Value.ToString("yyyyMMdd");
                    strNyuryokubiTo = dtpNyuryokubiTo.Value.ToString("yyyyMMdd");
                }

                // 搬入日
                if (chkHannyuubi.Checked)
                {
                    strHannyuubiFrom = dtpHannyuubiFrom.Value.ToString("yyyyMMdd");
                    strHannyuubiTo = dtpHannyuubiTo.Value.ToString("yyyyMMdd");
                }

                AD01KAKHDC ad01DC = new AD01KAKHDC();
                ad01DC.AD01002 = this._am05DC.AM05001;
                // When a date box is unchecked, its strings stay empty and StringToInt falls back
                // to 0 for both ends of that range.
                ad01DC.AD01003From = PFunc.StringToInt(strHannyuubiFrom, 0);
                ad01DC.AD01003To = PFunc.StringToInt(strHannyuubiTo, 0);
                ad01DC.AD01016From = PFunc.StringToInt(strNyuryokubiFrom, 0);
                ad01DC.AD01016To = PFunc.StringToInt(strNyuryokubiTo, 0);
                ad01DC.AD01005 = strTo;
                ad01DC.AD01006 = txtKouku.Text;
                ad01DC.AD01007 = strKai;
                ad01DC.AD01008 = strBui;
                ad01DC.AD01012 = strKakouMethod;
                ad01DC.AD01020 = strBikou;
                ad01DC.AD01001 = this.KakouNo;
                ad01DC.Comment1 = "1";          // コピー先用

                //入力データリストの表示
                if (!DisplayInputData(ad01DC))
                {
                    //件数0の場合、メッセージを表示
                    fgdDataCopyDest.Rows.Count = 1;
                    // DisplayInputData returns false only when the service returns null, returns
                    // no tables, or throws. A table with zero rows returns true and shows no
                    // message.
                    ErrMsg = new ErrorMessage("CM00051");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
            finally
            {
                // Ensures redraw is back on even if DisplayInputData threw before its own finally
                // ran.
                fgdDataCopyDest.Redraw = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 「入力日」のCLICKイベント
        /// </summary>
        private void chkNyuryokubi_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are enabled only while their check box is ticked, matching the
            // search, which ignores the pickers when the box is clear.
            this.dtpNyuryokubiFrom.Enabled = this.chkNyuryokubi.Checked;
            this.dtpNyuryokubiTo.Enabled = this.chkNyuryokubi.Checked;
        }

        /// <summary>
        /// 「搬入日」のCLICKイベント
        /// </summary>
        private void chkHannyuubi_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpHannyuubiFrom.Enabled = this.chkHannyuubi.Checked;
            this.dtpHannyuubiTo.Enabled = this.chkHannyuubi.Checked;
        }
        
        /// <summary>
        /// 新規入力
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Signals "create new": KakouNo 0 and IsNew true. Setting DialogResult on a modal
                // form closes it.
                this.IsNew = true;
                this.KakouNo = 0;

                this.DialogResult  = DialogResult.OK;
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// コピー先の加工帳
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Row 0 is the header row, and -1 means no selection. Only nRow > 0 counts as a
                // data row.
                int nRow = fgdDataCopyDest.Row;

                if(nRow > 0)
                { 
                    // Reads the hidden KAKOUNO column that DisplayInputData filled with AD01001.
                    int nKakouNo = PFunc.ObjectToInt(fgdDataCopyDest.GetData(nRow, "KAKOUNO"));

                    this.KakouNo = nKakouNo;
                    this.IsNew = false;

                    // Closes the modal dialog. The caller then reads KakouNo and IsNew.
                    this.DialogResult = DialogResult.OK;
                }
                else{
                    // Reached when no data row is selected. The dialog stays open.
                    ErrMsg = new ErrorMessage("CM00118");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way leaves DialogResult as Cancel, so the caller sees
            // neither choice.
            this.Close();
        }

        private void fgdDataCopyDest_DoubleClick(object sender, EventArgs e)
        {
            // Routes a double-click through the same row check as the confirm button.
            // Double-clicking the header therefore shows the no-selection message.
            this.btnAdd.PerformClick();
        }
        #endregion

        #region [プライベートメソッド]

        /// <summary>
        /// データグリッド初期化
        /// </summary>
        private void InitDataGrid(C1FlexGrid flexGrid, string[] strCols, string[] strNames, int[] nWidths, C1.Win.C1FlexGrid.TextAlignEnum[] alignCols)
        {
            try
            {
                // Redraw is turned off while styles and columns change and restored in finally,
                // even if setup fails.
                flexGrid.Redraw = false;

                //交互に背景色をセットする
                flexGrid.Styles.Alternate.BackColor = BaseForm.AlternateBackColor;
                flexGrid.Styles.Alternate.ForeColor = BaseForm.AlternateForeColor;

                // 背景色をセットする（総小計　）
                flexGrid.Styles[CellStyleEnum.GrandTotal].BackColor = BaseForm.GrandTotalBackColor;
                flexGrid.Styles[CellStyleEnum.GrandTotal].ForeColor = BaseForm.GrandTotalForeColor;
                // 背景色をセットする（　地区　　小計）
                flexGrid.Styles[CellStyleEnum.Subtotal0].BackColor = BaseForm.SubTotal0BackColor;
                flexGrid.Styles[CellStyleEnum.Subtotal0].ForeColor = BaseForm.SubTotal0ForeColor;
                // 背景色をセットする（　地区部門小計　）
                flexGrid.Styles[CellStyleEnum.Subtotal1].BackColor = BaseForm.SubTotal1BackColor;
                flexGrid.Styles[CellStyleEnum.Subtotal1].ForeColor = BaseForm.SubTotal1ForeColor;
                // 背景色をセットする（　客先小計　）
                flexGrid.Styles[CellStyleEnum.Subtotal2].BackColor = BaseForm.SubTotal2BackColor;
                flexGrid.Styles[CellStyleEnum.Subtotal2].ForeColor = BaseForm.SubTotal2ForeColor;

                // 背景色をセットする（　－－－－－－小計　）
                flexGrid.Styles[CellStyleEnum.Subtotal3].BackColor = BaseForm.SubTotal3BackColor;
                flexGrid.Styles[CellStyleEnum.Subtotal3].ForeColor = BaseForm.SubTotal3ForeColor;
                // Subtotal4 and Subtotal5 reuse the Subtotal0 colours.
                flexGrid.Styles[CellStyleEnum.Subtotal4].BackColor = BaseForm.SubTotal0BackColor;
                flexGrid.Styles[CellStyleEnum.Subtotal4].ForeColor = BaseForm.SubTotal0ForeColor;
                flexGrid.Styles[CellStyleEnum.Subtotal5].BackColor = BaseForm.SubTotal0BackColor;
                flexGrid.Styles[CellStyleEnum.Subtotal5].ForeColor = BaseForm.SubTotal0ForeColor;

                //初期表示行数＝１
                flexGrid.Rows.Count = 1;
                // Overrides the designer's default row height of 18.
                flexGrid.Rows.DefaultSize = 20;

                //固定列数＝０
                flexGrid.Cols.Fixed = 0;

                //列数をセットする
                int nColCount = strCols.Length;
                // Every column is rebuilt from the arrays, replacing the designer's ColumnInfo
                // layout.
                flexGrid.Cols.Count = nColCount;

                for (int i = 0; i < nColCount; i++)
                {
                    flexGrid.Cols[i].Width = nWidths[i];
                    // Hidden columns keep their Name, so GetData and SetData by key still work on
                    // them.
                    if (nWidths[i] <= 0)
                    {
                        flexGrid.Cols[i].Visible = false;
                    }

                    //項目名を表示する
                    flexGrid.Cols[i].Caption = strCols[i];

                    //項目名を隠しデータセットする
                    flexGrid.Cols[i].Name = strNames[i];

                    //列の水平文字配置を設定する
                    flexGrid.Cols[i].TextAlign = alignCols[i];

                    //固定行の水平文字配置を設定する
                    flexGrid.Cols[i].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                }
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
            finally
            {
                flexGrid.Redraw = true;
            }
        }

        /// <summary>
        /// 初期表示
        /// </summary>
        private void Init()
        {
            //グリッドの列設定
            InitDataGrid(
                fgdDataCopyDest, _strCols, _strNames, _nWidths, _alignCols
                );

            // 重量
            (this.fgdDataCopyDest.Cols["WEIGHT"] as C1.Win.C1FlexGrid.Column).Format = "#,##0.###kg";

            // 時刻
            (this.fgdDataCopyDest.Cols["HANNYUBITIME"] as C1.Win.C1FlexGrid.Column).Format = "0#:##";

            // The read-only header boxes show AM05DC values. This one shows Comment3.
            this.txtHinsu.Text = this._am05DC.Comment3;

            // 加工方法リスト
            DataSet dAM35 = ServiceApi.GetAM35KAKOList(null);
            // If the lookup fails, the table stays empty and every method lookup below shows as
            // empty text.
            if((dAM35 != null) && (dAM35.Tables.Count > 0))
            {
                foreach(DataRow r in dAM35.Tables["AM35KAKO"].Rows)
                {
                    // Key is AM35003 and value is AM35002. DisplayInputData later looks up the
                    // row's AD01020 value in this table.
                    this._hsAM35009.Add(PFunc.ObjectToString(r["AM35003"]).Trim(), PFunc.ObjectToString(r["AM35002"]).Trim());
                }
            }

            // The displayed method is looked up by Comment2. A key that is not present gives null,
            // which ObjectToString converts.
            txtKakouMethod.Text = PFunc.ObjectToString(this._hsAM35009[this._am05DC.Comment2]);
            this.txtGenba.Text = this._am05DC.AM05003;
            this.txtTou.Text = this._am05DC.AM05004;

            // CheckedChanged does not fire for the initial unchecked state, so the pickers are
            // disabled here explicitly.
            this.dtpNyuryokubiFrom.Enabled = this.chkNyuryokubi.Checked;
            this.dtpNyuryokubiTo.Enabled = this.chkNyuryokubi.Checked;
            this.dtpHannyuubiFrom.Enabled = this.chkHannyuubi.Checked;
            this.dtpHannyuubiTo.Enabled = this.chkHannyuubi.Checked;

            // 入力日　初期　先月　～　今日
            DateTime wkDate = System.DateTime.Today;
            // Only From is moved back one month. To keeps the picker's default value of the
            // current date.
            wkDate = wkDate.AddMonths(-1);
            this.dtpNyuryokubiFrom.Value = wkDate;

            // 搬入日　初期　今日　～　来月
            wkDate = System.DateTime.Today;
            wkDate = wkDate.AddMonths(1);
            // Only To is moved ahead one month. From keeps the current date.
            this.dtpHannyuubiTo.Value = wkDate;

            // 階リスト
            AM22KAIMDC AM22DC = new AM22KAIMDC();
            DataSet dAM22KAIM = ServiceApi.GetAM22KEIMList(AM22DC);
            // The leading blank entry lets the search run with an empty floor value, because
            // cboKai.Text is passed as-is.
            this.cboKai.Items.Add("");
            if ((dAM22KAIM != null) && (dAM22KAIM.Tables.Count > 0))
            {
                foreach (DataRow r in dAM22KAIM.Tables["AM22KEIM"].Rows)
                {
                    this.cboKai.Items.Add(PFunc.ObjectToString(r["AM22002"]).TrimEnd());
                }
            }

            // 部位リスト
            AM23BUIMDC AM23DC = new AM23BUIMDC();
            // Kind is set to 1 before fetching the part list.
            AM23DC.Kind = 1;
            // Reuses the dAM22KAIM variable for the part list. Its rows come from the AM23BUIM
            // table.
            dAM22KAIM = ServiceApi.GetAM23KEIMList(AM23DC);
            this.cboBui.Items.Add("");
            if ((dAM22KAIM != null) && (dAM22KAIM.Tables.Count > 0))
            {
                foreach (DataRow r in dAM22KAIM.Tables["AM23BUIM"].Rows)
                {
                    this.cboBui.Items.Add(PFunc.ObjectToString(r["AM23003"]).TrimEnd());
                }
            }

            // 検索
            this.btnSearch.PerformClick();
        }

        /// <summary>
        /// 入力データリストの表示
        /// </summary>
        /// <param name="ad01DC">部検索対象dc</param>
        /// <returns>true:正常終了 false:エラー終了</returns>
        private bool DisplayInputData(AD01KAKHDC ad01DC)
        {
            // Stays false unless the service returns at least one table and the loop finishes
            // without throwing.
            bool blnRet = false;
            try
            {
                this.fgdDataCopyDest.Redraw = false;
                // The grid is cut back to the header row before the query, so old results
                // disappear even if the query fails.
                this.fgdDataCopyDest.Rows.Count = 1;
                DataSet dsInputData = ServiceApi.GetInputDataList(ad01DC);

                if (dsInputData != null
                    && dsInputData.Tables.Count > 0)
                {
                    // One grid row per data row plus the header. For example, 5 result rows give
                    // Rows.Count 6, filled from row 1.
                    fgdDataCopyDest.Rows.Count = dsInputData.Tables["INPUTDATA"].Rows.Count + 1;
                    int nRow = 1;

                    string strKakouMethodKey = "";
                    foreach (DataRow r in dsInputData.Tables["INPUTDATA"].Rows)
                    {
                        fgdDataCopyDest.SetData(nRow, "KAKOUNO", PFunc.ObjectToInt(r["AD01001"]));                 // 加工帳番号
                        fgdDataCopyDest.SetData(nRow, "AD01016", PFunc.ObjectToDateTime(r["AD01016"]).ToString("yy/MM/dd"));        // 入力日付

                        // 加工方法
                        strKakouMethodKey = PFunc.ObjectToString(r["AD01020"]).TrimEnd().ToUpper();
                        string strKakouMethod = PFunc.ObjectToString(this._hsAM35009[strKakouMethodKey]);
                        fgdDataCopyDest.SetData(nRow, "KAKOUMETHOD", strKakouMethod);

                        fgdDataCopyDest.SetData(nRow, "HANNYUBI", PFunc.ObjectToDateTime(r["AD01003"]).ToString("yy/MM/dd"));      // 搬入日
                        // Stored as an integer and shown with the "0#:##" format from Init, so 930
                        // shows as 09:30 and 1415 as 14:15.
                        fgdDataCopyDest.SetData(nRow, "HANNYUBITIME", PFunc.ObjectToInt(r["AD01004"]));            // 搬入時刻
                        fgdDataCopyDest.SetData(nRow, "KOUKU", PFunc.ObjectToString(r["AD01006"]).TrimEnd());      // 工区
                        fgdDataCopyDest.SetData(nRow, "KAI", PFunc.ObjectToString(r["KAI"]).TrimEnd());            // 階
                        // Joins the BUI column and AD01009 with " - ". When both are empty, this
                        // gives " - ".
                        fgdDataCopyDest.SetData(nRow, "BUI", PFunc.ObjectToString(r["BUI"]).TrimEnd() + " - " + PFunc.ObjectToString(r["AD01009"]).TrimEnd());              // 部位
                        fgdDataCopyDest.SetData(nRow, "BIKO", PFunc.ObjectToString(r["AD01019"]).TrimEnd());       // 備考
                        // Shown with the "#,##0.###kg" format, so 1234.5 appears as 1,234.5kg.
                        fgdDataCopyDest.SetData(nRow, "WEIGHT", PFunc.ObjectToDecimal(r["AD01014"]));              // 重さ

                        // A zero value is shown as a blank cell instead of 0.
                        if (PFunc.ObjectToInt(r["AD01023"]) == 0)
                        {
                            fgdDataCopyDest.SetData(nRow, "AD01023", "");
                        }
                        else
                        {
                            fgdDataCopyDest.SetData(nRow, "AD01023", PFunc.ObjectToInt(r["AD01023"]));
                        }

                        nRow++;
                    }

                    blnRet = true;
                }
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
            finally
            {
                fgdDataCopyDest.Redraw = true;
            }

            return blnRet;
        }

        /// <summary>
        /// 権限によるボタン制御
        /// </summary>
        protected override void SetPowerLevel()
        {
            // Sets the tooltips for the new and confirm buttons from message codes, then runs the
            // base behaviour.
            ErrMsg = new ErrorMessage("CM91401");
            this.toolTip.SetToolTip(this.btnNew, ErrMsg.ErrorMsg);

            ErrMsg = new ErrorMessage("CM91402");
            this.toolTip.SetToolTip(this.btnAdd, ErrMsg.ErrorMsg);

            base.SetPowerLevel();
        }
        #endregion
    }
}
