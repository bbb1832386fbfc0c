/*
 * A modal dialog lists every row from ServiceApi.GetAM32KEIMList in a three-column grid and lets
 * the user type one integer per row into the LENGTH column. Before showing it, the caller sets
 * Zairai, Neji and Koukyoudo. Load enables only the check boxes whose flag is true, pre-checks
 * them, and locks the grid when all three are false. Editing always goes through txtEdit1, which
 * StartEdit installs as the grid's editor; the Click, Enter, SelChange and KeyUp handlers push the
 * grid into edit mode on the LENGTH cell. Confirming writes the check box states back to the three
 * flags and appends one ItemStruct per data row to OutKei, then returns OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1FlexGrid;
using VELMEDOR.DINServerObject;


namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 補正値指定画面
    /// <summary>
    public class PKeiCDOption : BaseForm
    {
        /// <summary>
        /// Passed negated as the forward flag to SelectNextControl, so while it is false, leaving
        /// the grid by Tab or Return moves focus forward.
        /// </summary>
        private bool _bShift;
        /// <summary>
        /// On entry, true means the matching check box is enabled and pre-checked. After confirm,
        /// it holds that box's state and decides whether Length1 is filled.
        /// </summary>
        private bool _bZairai;
        private bool _bNeji;
        private bool _bKoukyoudo;

        private Hashtable _hashInKei = new Hashtable();
        /// <summary>
        /// btnDo_Click appends to this list without clearing it, so a list passed in through OutKei
        /// keeps its earlier entries ahead of the new ones.
        /// </summary>
        private ArrayList _lstOutKei = new ArrayList();
        /// <summary>
        /// Parallel arrays indexed by column position. InitDataGrid takes the column count from
        /// this array, so the other three must be at least as long. The empty second caption sits
        /// under the header merge made in Load, so "径" spans CODE and NAME.
        /// </summary>
        private string[] _strCols = {"径", "", "余長"};
        private string[] _strNames = {"CODE", "NAME", "LENGTH"};
        private int[] _nWidths = { 50, 50, 80 };
        private TextAlignEnum[] _alignCols = { TextAlignEnum.LeftCenter, TextAlignEnum.LeftCenter, TextAlignEnum.RightCenter };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PKeiCDOption()
        {
            // Only creates the controls and wires the handlers; grid columns and rows are built
            // later in PKeiCDOption_Load.
            InitializeComponent();
        }

    #region PKeiCDOption - プロパティ

        /// <summary>
        /// プロパティ - InKeiを設定または取得します。
        /// </summary>
        public Hashtable InKei
        {
            get { return this._hashInKei; }
            set { this._hashInKei = value; }
        }

        /// <summary>
        /// プロパティ - OutKeiを設定または取得します。
        /// </summary>
        public ArrayList OutKei
        {
            // Replacing the list here makes btnDo_Click append into the caller's own ArrayList.
            get { return this._lstOutKei; }
            set { this._lstOutKei = value; }
        }

        /// <summary>
        /// プロパティ - Zairaiを設定または取得します。
        /// </summary>
        public bool Zairai
        {
            get { return this._bZairai; }
            set { this._bZairai = value; }
        }

        /// <summary>
        /// プロパティ - Nejiを設定または取得します。
        /// </summary>
        public bool Neji
        {
            get { return this._bNeji; }
            set { this._bNeji = value; }
        }

        /// <summary>
        /// プロパティ - Koukyoudoを設定または取得します。
        /// </summary>
        public bool Koukyoudo
        {
            get { return this._bKoukyoudo; }
            set { this._bKoukyoudo = value; }
        }

    #endregion
    #region PKeiCDOption - イベントの定義
        /// <summary>
        /// 初期化処理
        /// <summary>
        private void PKeiCDOption_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run first: it assigns the column Names that the Cols["CODE"] lookups below
                // and the SetData calls in DoInit rely on.
                this.InitDataGrid(fgdKeiCD, this._strCols, this._strNames, this._nWidths, this._alignCols);
                // 部分的に入力不可にする
                ((RowCol)fgdKeiCD.Cols["CODE"]).AllowEditing = false;
                ((RowCol)fgdKeiCD.Cols["NAME"]).AllowEditing = false;
                ((RowCol)fgdKeiCD.Cols["LENGTH"]).AllowEditing = true;
                // センター結合の設定（行）
                CellRange rg = fgdKeiCD.GetCellRange(0, 0, 0, 1);
                // The designer sets AllowMerging to Custom, so only ranges added here are drawn
                // merged; this one joins header cells 0 and 1.
                fgdKeiCD.MergedRanges.Add(rg);
                // グリッドに値を表示
                this.DoInit();

                // 余長の入力可否チェック
                if (!_bZairai)
                {
                    // A false flag disables the box so the user cannot select that kind. A true
                    // flag checks it but leaves it enabled, so it can still be unchecked before
                    // confirming.
                    chkZairai.Enabled = false;
                }
                else
                {
                    chkZairai.Checked = true;
                }

                if (!_bNeji)
                {
                    chkNeji.Enabled = false;
                }
                else
                {
                    chkNeji.Checked = true;
                }

                if (!_bKoukyoudo)
                {
                    chkKoukyoudo.Enabled = false;
                }
                else
                {
                    chkKoukyoudo.Checked = true;
                }

                // With no kind allowed, grid-level editing is switched off, so the LENGTH column
                // cannot be edited even though its column flag is true.
                if (!_bZairai && !_bNeji && !_bKoukyoudo)
                {
                    fgdKeiCD.AllowEditing = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the dialog still opens, possibly with an empty
                // grid.
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 確定ボタンクリック時の処理
        /// <summary>
        private void btnDo_Click(object sender, EventArgs e)
        {

            try
            {
                // Rows.Count includes header row 0, so the loop from 1 to Count-1 visits exactly
                // the data rows; for example, 5 data rows give Count 6 and i runs 1..5.
                int nRow = fgdKeiCD.Rows.Count;
                int nLoopStart = 1;     // ループ開始行

                // 余長区分を保持する
                if (chkZairai.Checked)
                {
                    // The flags are overwritten with the final check box states (a disabled box
                    // reads false), so after OK the caller reads the user's choice through the
                    // same properties it set.
                    _bZairai = true;
                }
                else
                {
                    _bZairai = false;
                }

                if (chkNeji.Checked)
                {
                    _bNeji = true;
                }
                else
                {
                    _bNeji = false;
                }

                if (chkKoukyoudo.Checked)
                {
                    _bKoukyoudo = true;
                }
                else
                {
                    _bKoukyoudo = false;
                }

                for (int i = nLoopStart; i < nRow; i++)
                {
                    // A row is appended even when no box is checked; it then carries only Code and
                    // Name.
                    ItemStruct itemdata = new ItemStruct();
                    itemdata.Code = PFunc.ObjectToString(fgdKeiCD.GetData(i, "CODE"));
                    itemdata.Name = PFunc.ObjectToString(fgdKeiCD.GetData(i, "NAME"));
                    // The single LENGTH value is copied into each checked kind. For example,
                    // LENGTH 120 with Zairai and Koukyoudo checked gives Length1=120 and
                    // Length3=120, while Length2 keeps whatever ItemStruct starts with.
                    if (_bZairai)
                    {
                        itemdata.Length1 = PFunc.ObjectToInt(fgdKeiCD.GetData(i, "LENGTH"));
                    }
                    if (_bNeji)
                    {
                        itemdata.Length2 = PFunc.ObjectToInt(fgdKeiCD.GetData(i, "LENGTH"));
                    }
                    if (_bKoukyoudo)
                    {
                        itemdata.Length3 = PFunc.ObjectToInt(fgdKeiCD.GetData(i, "LENGTH"));
                    }
                    this._lstOutKei.Add(itemdata);
                }

                // Setting DialogResult on a modal form closes it. If an exception occurs first,
                // the form stays open and OutKei may already hold some of the rows.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// データ変更後のイベント
        /// </summary>
        private void fgdKeiCD_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                int nCol = e.Col;
                switch (nCol)
                {
                    case 2:     // 余長
                        // After a LENGTH edit, the cell is rewritten through PFunc.ObjectToInt so
                        // it stores an int rather than the editor's text. A null cell is left as
                        // is.
                        object objData = fgdKeiCD.GetData(e.Row, e.Col);
                        if (objData != null)
                        {
                            int cost = PFunc.ObjectToInt(objData);
                            fgdKeiCD.SetData(e.Row, e.Col, cost);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Enter
        /// </summary>
        private void fgdKeiCD_Enter(object sender, EventArgs e)
        {
            try
            {
                int nRow = fgdKeiCD.Row;
                int nCol = fgdKeiCD.Col;
                // If focus arrives on a data cell in an editable column, editing starts there.
                // Otherwise it jumps to row 1, column 2, the first LENGTH cell.
                if (nRow > 0 && nCol > 0)
                {
                    if (fgdKeiCD.Cols[nCol].AllowEditing)
                    {
                        fgdKeiCD.StartEditing();
                    }
                    else
                    {
                        fgdKeiCD.StartEditing(1, 2);    // 最初の行と列に移す
                    }
                }
                else
                {
                    fgdKeiCD.StartEditing(1, 2);    // 最初の行と列に移す
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// キー操作時の処理
        /// <summary>
        private void fgdKeiCD_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Row and Col are read in KeyUp, so they give the grid's current cell when the key
                // is released.
                int nMouseRow = fgdKeiCD.Row;   // 選択しているRow
                int nMouseCol = fgdKeiCD.Col;   // 選択しているColumn

                // Tabキー
                if (e.KeyCode == Keys.Tab)
                {
                    // Tab on a data row hands focus to the next control; on the header row the key
                    // is ignored.
                    if (nMouseRow > 0)
                    {
                        SelectNextControl(this.ActiveControl, !_bShift, true, true, false);
                    }
                    return;
                }
                // 左矢印キー
                else if (e.KeyCode == Keys.Left)
                {
                    if (nMouseRow > 0)
                    {
                        // Left or Right while on LENGTH reopens the editor on the same cell,
                        // keeping the user in edit mode.
                        if (nMouseCol == 2)
                        {
                            fgdKeiCD.StartEditing(nMouseRow, nMouseCol);
                        }
                    }
                }
                // 上矢印キー
                else if (e.KeyCode == Keys.Up)
                {
                    // Col > 1 means the LENGTH column here. At row 1, Up cannot move further, so
                    // the editor is reopened in place.
                    if (nMouseCol > 1)
                    {
                        if (nMouseRow == 1)
                        {
                            fgdKeiCD.StartEditing(nMouseRow, nMouseCol);
                        }
                    }
                }
                 // 右矢印キー
                else if (e.KeyCode == Keys.Right)
                {
                    if (nMouseRow > 0)
                    {
                        if (nMouseCol == 2)
                        {
                            fgdKeiCD.StartEditing(nMouseRow, nMouseCol);
                        }
                    }
                }
               // 下矢印キー
                else if (e.KeyCode == Keys.Down)
                {
                    if (nMouseCol > 1)
                    {
                        // The last data row is Rows.Count - 1; Down there reopens the editor
                        // instead of leaving it closed.
                        if (nMouseRow == fgdKeiCD.Rows.Count - 1)
                        {
                            fgdKeiCD.StartEditing(nMouseRow, nMouseCol);
                        }
                    }
                }
                // Returnキー 
                else if (e.KeyCode == Keys.Return)
                {
                    if (nMouseRow > 0 && nMouseCol > 1)
                    {
                        // Return on the last row's LENGTH cell moves focus out of the grid. For
                        // example, with 5 data rows, that is row 5.
                        if (nMouseRow == fgdKeiCD.Rows.Count -1 && nMouseCol == 2)
                        {
                            // 最終行への遷移
                            SelectNextControl(this.ActiveControl, !_bShift, true, true, false);
                            return;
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
        /// 編集開始時のイベント
        /// <summary>
        private void fgdKeiCD_StartEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // エディットの取得
                txtEdit1.Visible = true;
                // マルチライン化
                txtEdit1.Multiline = true;
                // The editor starts with the cell's current value as text, so editing continues
                // from the stored number.
                txtEdit1.Text = PFunc.ObjectToString(fgdKeiCD.GetData(e.Row, e.Col));
                txtEdit1.InputType = TextBoxPlus.E_InputType.Integer;

                // The editor takes the cell's back color so it blends into the grid; Window color
                // is used when the cell has no style.
                CellStyle style = fgdKeiCD.GetCellStyle(e.Row, e.Col);
                if (style != null)
                {
                    txtEdit1.BackColor = style.BackColor;
                }
                else
                {
                    txtEdit1.BackColor = System.Drawing.SystemColors.Window;
                }

                int nCol = e.Col;
                switch (nCol)
                {
                    case 2:     // 余長
                        // The range is ±99999; MaxLength 6 fits a minus sign plus five digits,
                        // such as "-99999".
                        txtEdit1.MaxValue = 99999;
                        txtEdit1.MinValue = -99999;
                        txtEdit1.FillZero = false;
                        txtEdit1.ReadOnly = false;
                        txtEdit1.MaxLength = 6;
                        txtEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        // Only column 2 gets txtEdit1 as its editor. The other columns never get
                        // here for editing because their AllowEditing is false.
                        fgdKeiCD.Editor = txtEdit1;
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// SelChange
        /// </summary>
        private void fgdKeiCD_SelChange(object sender, EventArgs e)
        {
            try
            {
                //Row位置
                int nShowRow = fgdKeiCD.Row;
                //Col位置
                int nShowCol = fgdKeiCD.Col;
                // Moving the selection onto any data cell in LENGTH opens the editor at once, so
                // typing goes straight into txtEdit1.
                if (nShowRow > 0 && nShowCol > 1)
                {
                    fgdKeiCD.StartEditing(nShowRow, nShowCol);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Click
        /// </summary>
        private void fgdKeiCD_Click(object sender, EventArgs e)
        {
            try
            {
                // MouseRow and MouseCol are the cell under the pointer. Clicks on the header row
                // or on the non-editable CODE and NAME columns do nothing.
                int nRow = fgdKeiCD.MouseRow; 
                int nCol = fgdKeiCD.MouseCol; 
                
                if (nRow > 0)
                {
                    if (nCol > 0)
                    {
                        if (fgdKeiCD.Cols[nCol].AllowEditing)
                        {
                            fgdKeiCD.StartEditing(nRow, nCol);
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
        /// 閉じるボタンクリック時の処理
        /// <summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so OutKei gets no new rows and the three flags
            // keep the values the caller set.
            this.Close();
        }

        /// <summary>
        /// 初期データ
        /// <summary>
        private void DoInit()
        {
            try
            {
                // Redraw is turned off while rows are filled and restored in finally, even if the
                // service call throws.
                fgdKeiCD.Redraw = false;

                // If the call returns null or no tables, the grid keeps only the header row left
                // by InitDataGrid.
                DataSet us = ServiceApi.GetAM32KEIMList(null);
                if (us != null && us.Tables.Count > 0)
                {
                    int nLoop = 1;

                    // One grid row per table row plus header row 0. Each gets CODE from AM32001,
                    // NAME from AM32002 and LENGTH 0.
                    fgdKeiCD.Rows.Count = us.Tables["AM32KEIM"].Rows.Count + 1;
                    foreach (DataRow dr in us.Tables["AM32KEIM"].Rows)
                    {
                        string strCode = PFunc.ObjectToString(dr["AM32001"]);
                        string strName = PFunc.ObjectToString(dr["AM32002"]);
                        fgdKeiCD.SetData(nLoop, "CODE", strCode);
                        fgdKeiCD.SetData(nLoop, "NAME", strName);
                        fgdKeiCD.SetData(nLoop, "LENGTH", 0);
                        nLoop++;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                fgdKeiCD.Redraw = true;
            }
        }

        /// <summary>
        /// グリッドセットアップ
        /// <summary>
        private void InitDataGrid(C1FlexGrid flexGrid, string[] strCols, string[] strNames, int[] nWidths, TextAlignEnum[] alignCols)
        {
            try
            {
                // Resets the grid to the header row alone and replaces the designer's column
                // layout with the given arrays.
                flexGrid.Redraw = false;
                // 初期化
                flexGrid.Rows.Count = 1;
                flexGrid.Rows.DefaultSize = 20;

                // グリッドの設定
                flexGrid.Cols.Fixed = 0;

                int nColCnt = strCols.Length;
                flexGrid.Cols.Count = nColCnt;
                for (int ii = 0; ii < nColCnt; ii++)
                {
                    // Widthの設定
                    flexGrid.Cols[ii].Width = nWidths[ii];
                    // A width of zero or less hides the column; all widths used by this form are
                    // positive, so all three columns show.
                    if (nWidths[ii] <= 0)   // Widthが0以下なら見えなくする
                    {
                        ((RowCol)flexGrid.Cols[ii]).Visible = false;
                    }
                    // Captionの設定
                    flexGrid.Cols[ii].Caption = strCols[ii];
                    // 名前（Dataにbindingするときのフィールド名）の設定
                    flexGrid.Cols[ii].Name = strNames[ii];
                    // Dataの整列
                    ((RowCol)flexGrid.Cols[ii]).TextAlign = alignCols[ii];
                    // Headerの整列
                    ((RowCol)flexGrid.Cols[ii]).TextAlignFixed = TextAlignEnum.CenterCenter;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                flexGrid.Redraw = true;
            }
        }

        /// <summary>
        /// Enterキー押下時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void DoEnter(KeyEventArgs e)
        {
            // When focus is in the grid's editor (its parent is the grid) or on the grid itself
            // while it is editable, base Enter handling is skipped so Return is handled by
            // fgdKeiCD_KeyUp instead.
            if ((this.ActiveControl.Parent is C1.Win.C1FlexGrid.C1FlexGrid)
             || ((this.ActiveControl is C1.Win.C1FlexGrid.C1FlexGrid) && ((C1.Win.C1FlexGrid.C1FlexGrid)this.ActiveControl).AllowEditing))
            {
                return;
            }
            base.DoEnter(e);
        }

    #endregion

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PKeiCDOption));
            this.fgdKeiCD = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnDo = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtEdit1 = new VELMEDOR.NormeVik.TextBoxPlus();
            this.chkZairai = new System.Windows.Forms.CheckBox();
            this.chkNeji = new System.Windows.Forms.CheckBox();
            this.chkKoukyoudo = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.fgdKeiCD)).BeginInit();
            this.SuspendLayout();
            // 
            // fgdKeiCD
            // 
            this.fgdKeiCD.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdKeiCD.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.fgdKeiCD.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgdKeiCD.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdKeiCD.ColumnInfo = "10,1,0,0,0,80,Columns:";
            this.fgdKeiCD.ExtendLastCol = true;
            this.fgdKeiCD.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdKeiCD.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgdKeiCD.Location = new System.Drawing.Point(12, 79);
            this.fgdKeiCD.Name = "fgdKeiCD";
            this.fgdKeiCD.Rows.DefaultSize = 16;
            this.fgdKeiCD.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.fgdKeiCD.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.fgdKeiCD.Size = new System.Drawing.Size(202, 264);
            this.fgdKeiCD.StyleInfo = resources.GetString("fgdKeiCD.StyleInfo");
            this.fgdKeiCD.TabIndex = 20;
            this.fgdKeiCD.Click += new System.EventHandler(this.fgdKeiCD_Click);
            this.fgdKeiCD.Enter += new System.EventHandler(this.fgdKeiCD_Enter);
            this.fgdKeiCD.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdKeiCD_StartEdit);
            this.fgdKeiCD.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdKeiCD_AfterEdit);
            this.fgdKeiCD.SelChange += new System.EventHandler(this.fgdKeiCD_SelChange);
            this.fgdKeiCD.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgdKeiCD_KeyUp);
            // 
            // btnDo
            // 
            this.btnDo.Location = new System.Drawing.Point(58, 363);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(75, 23);
            this.btnDo.TabIndex = 30;
            this.btnDo.Text = "確定(&O)";
            this.btnDo.UseVisualStyleBackColor = true;
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(139, 363);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 40;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtEdit1
            // 
            this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEdit1.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtEdit1.Location = new System.Drawing.Point(146, 10);
            this.txtEdit1.MaxLength = 6;
            this.txtEdit1.MaxValue = 99999;
            this.txtEdit1.MinValue = -99999;
            this.txtEdit1.Name = "txtEdit1";
            this.txtEdit1.Size = new System.Drawing.Size(68, 19);
            this.txtEdit1.TabIndex = 123;
            this.txtEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEdit1.Visible = false;
            // 
            // chkZairai
            // 
            this.chkZairai.AutoSize = true;
            this.chkZairai.Location = new System.Drawing.Point(14, 12);
            this.chkZairai.Name = "chkZairai";
            this.chkZairai.Size = new System.Drawing.Size(48, 16);
            this.chkZairai.TabIndex = 124;
            this.chkZairai.Text = "在来";
            this.chkZairai.UseVisualStyleBackColor = true;
            // 
            // chkNeji
            // 
            this.chkNeji.AutoSize = true;
            this.chkNeji.Location = new System.Drawing.Point(14, 33);
            this.chkNeji.Name = "chkNeji";
            this.chkNeji.Size = new System.Drawing.Size(48, 16);
            this.chkNeji.TabIndex = 125;
            this.chkNeji.Text = "ネジ";
            this.chkNeji.UseVisualStyleBackColor = true;
            // 
            // chkKoukyoudo
            // 
            this.chkKoukyoudo.AutoSize = true;
            this.chkKoukyoudo.Location = new System.Drawing.Point(14, 55);
            this.chkKoukyoudo.Name = "chkKoukyoudo";
            this.chkKoukyoudo.Size = new System.Drawing.Size(60, 16);
            this.chkKoukyoudo.TabIndex = 126;
            this.chkKoukyoudo.Text = "高強度";
            this.chkKoukyoudo.UseVisualStyleBackColor = true;
            // 
            // PKeiCDOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(226, 398);
            this.Controls.Add(this.chkKoukyoudo);
            this.Controls.Add(this.chkNeji);
            this.Controls.Add(this.chkZairai);
            this.Controls.Add(this.txtEdit1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDo);
            this.Controls.Add(this.fgdKeiCD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PKeiCDOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "余長入力";
            this.Load += new System.EventHandler(this.PKeiCDOption_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdKeiCD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.C1FlexGrid fgdKeiCD;
        private System.Windows.Forms.Button btnDo;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Hidden at design time; fgdKeiCD_StartEdit shows it, fills it from the cell and installs
        /// it as the grid's editor for LENGTH.
        /// </summary>
        private TextBoxPlus txtEdit1;
        private System.Windows.Forms.CheckBox chkZairai;
        private System.Windows.Forms.CheckBox chkNeji;
        private System.Windows.Forms.CheckBox chkKoukyoudo;



    }
}
