/*
 * Shows and edits a weight table for the product rows of a usage-detail data set, then prints it
 * or exports it to Excel. Each product gets a group of three columns (length, count, weight), with
 * one grid row per standard length and a total row below. Load builds the columns from the data
 * set, and DoInit loads a density table and fills the cells. Editing a count recomputes that row's
 * weight from the density, refreshes the group's totals and the overall sum, and sets the change
 * flag. Printing and export first copy every grid count and weight back into the data set's HS and
 * JR columns.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;
using C1.Win.C1FlexGrid;
using VELMEDOR.DINServerObject;
using C1.C1Excel;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 重量表画面クラス。
    /// </summary>
    public class PWeightTable : BaseForm
    {
        /// <summary>
        /// Designer container for components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region メンバ変数

        /// <summary>
        /// 重量表グリッドコントロール定義
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgdWeightTable;

        /// <summary>
        /// 計マスタハッシュテーブル
        /// </summary>
        private Hashtable _htKeiMst;

        /// <summary>
        /// Search keys handed to ServiceApi. Load uses them to fetch the detail data set only when
        /// no data set was supplied through DsKakouDetail. Printing and GetWeight branch on whether
        /// this list has any entries: with entries they call GetUseAmount with it, and without
        /// entries they read the first detail row instead.
        /// </summary>
        private ArrayList _ad01DC = new ArrayList();
        /// <summary>
        /// Column captions, three identical entries per product, each built as AM32002 followed by
        /// AM31002 in parentheses. Load fills this list in step with the next three lists, so index
        /// n of every list describes grid column n. InitDataGrid reads all four lists by that
        /// shared index.
        /// </summary>
        private ArrayList _strCols = new ArrayList();
        /// <summary>
        /// Column names of the form AD02021_AD02020_position, where position is 0, 1 or 2 within
        /// the product's group. Every cell read or write in this form finds its column by this
        /// name. ValidateEdit splits the name on underscores and expects the position in the third
        /// part, so a code that contained an underscore would shift the parts.
        /// </summary>
        private ArrayList _strNames = new ArrayList();
        /// <summary>
        /// Widths 40, 65 and 75 for the three columns of each group. InitDataGrid hides any column
        /// whose width is zero or less, but Load only adds positive widths.
        /// </summary>
        private ArrayList _nWidths = new ArrayList();
        private ArrayList _alignCols = new ArrayList();
        private ArrayList _nVisible = new ArrayList();

        /// <summary>
        /// Passed negated to SelectNextControl as its forward flag. It keeps its initial false in
        /// this class, so Tab and the final Enter move focus forward.
        /// </summary>
        private bool _bShift = false;
        /// <summary>
        /// Usage-detail data set, either set through DsKakouDetail before the form loads or fetched
        /// in Load. Its USEAMOUNTDETAIL table has one row per product. DoInit reads the HS (count)
        /// and JR (weight) columns from it, and the print and export handlers write the grid values
        /// back into those columns.
        /// </summary>
        private DataSet _dataSet;
        /// <summary>
        /// Top-left cell of the previous selection, recorded in BeforeSelChange. SelChange compares
        /// _nOldCol with the new column to tell a move to the left from a move to the right.
        /// </summary>
        private int _nOldRow;
        private int _nOldCol;
        /// <summary>
        /// True until Load has filled the grid. Enter, BeforeSelChange and SelChange do nothing
        /// while it is set, so selection changes caused by building the grid do not open the
        /// editor. Load clears it after DoInit, and StartEdit clears it as well.
        /// </summary>
        private bool _bFirstSelected = true;
        /// <summary>
        /// Set by ValidateEdit once a count edit changes a weight. While it is set, printing uses
        /// the total recomputed from the grid and reports a zero actual-length weight, and
        /// GetWeight returns zero. Without it, both use the figures supplied by the service or the
        /// data set.
        /// </summary>
        private bool _bChange = false;
        /// <summary>
        /// Site record supplied by the caller. A non-blank AM05016 turns the actual-length weight
        /// option off everywhere, and AM05018 supplies the postal code in the Excel header.
        /// </summary>
        private AM05GENBDC _am05DC;
        /// <summary>
        /// Index of the last product group's count column, set in Load. The keyboard handlers treat
        /// it as the end of a row: Right stays on it, and Enter from it on the last length row
        /// leaves the grid. Example: with two products the columns are 0 to 5, and this becomes 4.
        /// </summary>
        private int _nLastCols = 1;
        /// <summary>
        /// Count column where editing restarts when the cursor wraps to a new row or lands on
        /// column 1. It is the first group's count column and keeps the value 1.
        /// </summary>
        private int _nfristCols = 1;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PWeightTable()
        {
            // Creates the controls and wires the grid events. The grid's columns and rows are
            // built later in Load, not here.
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Must be set before the form loads if Load is to fetch the data set itself. Setting it
        /// later changes only the keys that printing and GetWeight pass to the service.
        /// </summary>
        public ArrayList Ad01DC
        {
            get { return _ad01DC; }
            set { _ad01DC = value; }
        }

        /// <summary>
        /// コントロールに対する使用者数明細データセットを設定する。
        /// </summary>
        public DataSet DsKakouDetail
        {
            // Setting this before Load skips the service call. The print and export handlers write
            // grid values into this same DataSet object, so a caller that kept the reference sees
            // the edited counts and weights after either action.
            get { return _dataSet; }
            set { _dataSet = value; }
        }

        /// <summary>
        /// コントロールに対する現場データを設定する。
        /// </summary>
        public AM05GENBDC AM05DC
        {
            // Load, the print handler and GetWeight all read AM05016 from this object, so it must
            // be set before the form is shown.
            get { return _am05DC; }
            set { _am05DC = value; }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 画面ロード時の処理をする。
        /// </summary>
        private void PWeightTable_Load(object sender, EventArgs e)
        {
            // Any failure during loading is only logged, so the form still opens, possibly with an
            // incomplete grid.
            try
            {
                // データソースから検索実行
                if (_dataSet == null)
                {
                    // Reached only when the caller left DsKakouDetail unset; the keys in Ad01DC
                    // select the rows.
                    _dataSet = ServiceApi.GetUseAmountDetailData(_ad01DC);
                }

                // Editing is enabled for the whole grid here, and the loop below then makes each
                // group's length and weight columns read-only, so only count columns accept input.
                fgdWeightTable.AllowEditing = true;
                if (_dataSet != null && _dataSet.Tables.Count > 0)
                {
                    // 一行目の現場情報表示
                    int nCount = 0;
                    // Each product row adds three column descriptions to the parallel lists, in
                    // the order length, count, weight. Later code relies on this order: within a
                    // group, the count is at offset 1 and the weight at offset 2, and CalcTotal
                    // visits columns 2, 5, 8 and so on.
                    foreach (DataRow dr in _dataSet.Tables["USEAMOUNTDETAIL"].Rows)
                    {
                        // nCount counts columns, not rows, so this test is true only for the first
                        // column of the first product. The three header text boxes therefore show
                        // that row's site, company and kind, even when later rows differ.
                        if (nCount == 0)
                        {
                            txtAM05003.Text = PFunc.ObjectToString(dr["AM05003"]).Trim();
                            txtAM05005.Text = PFunc.ObjectToString(dr["AM05005"]).Trim();
                            txtAM30002.Text = PFunc.ObjectToString(dr["AM30002"]).Trim();
                        }

                        // 以下の３つは重量表に表示されています。
                        // 長さ、本数、重量
                        for (int i = 0; i < 3; i++)
                        {
                            // All three columns of a group get the same caption. Row 0 is merged
                            // across the group below, so the caption appears once.
                            _strCols.Add(PFunc.ObjectToString(dr["AM32002"]).Trim() + "(" + PFunc.ObjectToString(dr["AM31002"]).Trim() + ")");
                            //キー文字列（品ＣＤ＋工ＣＤ＋列位置）
                            _strNames.Add(PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(i));
                            // Width by position in the group: 40 for length, 65 for count and 75
                            // for weight.
                            if (i == 0)
                                _nWidths.Add(40);
                            else if (i == 1)
                            {
                                _nWidths.Add(65);
                                // At this point nCount equals the group's first column plus one,
                                // so for product k (counting from 0) it is 3k + 1. After the loop
                                // the field holds the last product's count column. Example: for
                                // the second product it is 4.
                                _nLastCols = nCount;
                            }
                            else
                                _nWidths.Add(75);
                            _alignCols.Add(TextAlignEnum.RightCenter);
                            nCount++;
                        }
                    }
                }

                // グリッド初期設定
                InitDataGrid(fgdWeightTable, _strCols, _strNames, _nWidths, _alignCols);

                // With Custom merging, only the ranges added to MergedRanges below are merged.
                fgdWeightTable.AllowMerging = AllowMergingEnum.Custom;
                // Cuts the grid back to header rows only. InitDataGrid had left a single fixed
                // row. The last fixed row gets the length, count and weight labels, and row 0
                // keeps the merged product caption.
                fgdWeightTable.Rows.Count = Constants.WEIGHTTABLE.FIXED_ROW_COUNT;
                fgdWeightTable.Rows.Fixed = Constants.WEIGHTTABLE.FIXED_ROW_COUNT;
                // Walks the groups three columns at a time. Example: with six columns, i takes the
                // values 0 and 3. Columns 0, 2, 3 and 5 become read-only, and only count columns 1
                // and 4 stay editable.
                for (int i = 0; i <= fgdWeightTable.Cols.Count - 3; i += 3)
                {
                    fgdWeightTable.Cols[i].AllowEditing = false;
                    fgdWeightTable.Cols[i + 2].AllowEditing = false;
                    fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT - 1, fgdWeightTable.Cols[i].Name, "長さ");
                    fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT - 1, fgdWeightTable.Cols[i + 1].Name, "本数");
                    // In the custom format "#,###", a zero value has no digits to show, so zero
                    // counts and weights display as blank cells.
                    fgdWeightTable.Cols[i + 1].Format = "#,###";
                    fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT - 1, fgdWeightTable.Cols[i + 2].Name, "重量");
                    fgdWeightTable.Cols[i + 2].Format = "#,###";
                    // Merges row 0 across the group's three columns, so the product caption spans
                    // its group.
                    CellRange cellRange = fgdWeightTable.GetCellRange(0, i, 0, i + 2);
                    fgdWeightTable.MergedRanges.Add(cellRange);
                }

                // DoInit must run after InitDataGrid and the loop above, because it addresses
                // cells by the column names and row layout set there.
                DoInit();
                // Cleared only after DoInit has filled the cells, so the selection changes caused
                // by that filling do not start editing.
                _bFirstSelected = false;
                // A non-blank AM05016 forces the actual-length weight option off. The print
                // handler and GetWeight also check this field first, so the exported and printed
                // actual-length weight is zero in that case either way.
                if (AM05DC.AM05016.Trim() != "")
                {
                    chkShowWeight.Checked = false;
                    chkShowWeight.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the form stays open.
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 実行を押下時の処理を行う。
        /// </summary>
        private void btnDo_Click(object sender, EventArgs e)
        {
            // The cursor is restored in finally, even when printing fails.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Total weight built from the same DigitMarume rounding of every JR value that
                // DoInit uses. It becomes the printed amount only after a count edit; otherwise
                // the figure shown in txtSum is used.
                decimal decTotal = 0;
                // Copies the grid back into each product row. Grid row FIXED_ROW_COUNT + k pairs
                // with the k-th length, HS3500/JR3500 for k = 0 up to HS13000/JR13000 for k = 19,
                // where HS takes the count and JR the weight. Each cell is found by the
                // AD02021_AD02020_position name that Load built.
                foreach (DataRow dr in _dataSet.Tables["USEAMOUNTDETAIL"].Rows)
                {
                    dr["HS3500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));         //本数
                    dr["JR3500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));          //重量
                    dr["HS4000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 1, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR4000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 1, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS4500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 2, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR4500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 2, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS5000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 3, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR5000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 3, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS5500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 4, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR5500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 4, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS6000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 5, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR6000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 5, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS6500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 6, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR6500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 6, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS7000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 7, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR7000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 7, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS7500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 8, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR7500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 8, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS8000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 9, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR8000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 9, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS8500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 10, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR8500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 10, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS9000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 11, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR9000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 11, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS9500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 12, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR9500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 12, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS10000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 13, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR10000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 13, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS10500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 14, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR10500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 14, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS11000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 15, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR11000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 15, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS11500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 16, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR11500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 16, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS12000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 17, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR12000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 17, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS12500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 18, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR12500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 18, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS13000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 19, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR13000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 19, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量

                    //切上をCALCの時と同じ計算を行う
                    decTotal = decTotal + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR3500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR4000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR4500"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR5000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR5500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR6000"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR6500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR7000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR7500"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR8000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR8500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR9000"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR9500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR10000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR10500"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR11000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR11500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR12000"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR12500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR13000"]), 1, 0));
                }

                // Nothing is printed when the data set has no tables or the detail table has no
                // rows.
                if (_dataSet != null && _dataSet.Tables.Count > 0)
                {
                    if (_dataSet.Tables["USEAMOUNTDETAIL"].Rows.Count > 0)
                    {
                        // プリンタチェック
                        // プリンタが無い場合はメッセージを表示
                        if (PrinterSettings.InstalledPrinters.Count > 0)
                        {
                            // The preview opens only when at least one printer is installed;
                            // otherwise message CM90005 is shown and nothing is printed.
                            PPreview pView = new PPreview();
                            pView.ReportCD = ReportCode.UseAmountDetail;
                            // How Amount and ZituAmount are chosen. With keys in Ad01DC and no
                            // edits, the service's WEIGHT table decides, and if that table has no
                            // rows neither value is set here. Without keys, the first detail row's
                            // ZITUWEIGHT is used. After any edit, Amount is the recomputed
                            // decTotal and ZituAmount is zero.
                            if (Ad01DC.Count > 0)
                            {
                                if (_bChange == false)
                                {
                                    DataSet dsWeight = ServiceApi.GetUseAmount(Ad01DC);
                                    if (dsWeight != null && dsWeight.Tables.Count > 0 && dsWeight.Tables["WEIGHT"].Rows.Count > 0)
                                    {
                                        // Reads the displayed total back from txtSum by stripping
                                        // the unit and the thousands separators. Example:
                                        // "12,345kg" gives 12345.
                                        pView.Amount = PFunc.ObjectToDecimal(txtSum.Text.Replace("kg", "").Replace(",", ""));
                                        // ZituAmount order: a non-blank AM05016 wins, then the
                                        // check box, and otherwise zero. GetWeight repeats the
                                        // same order for the Excel header.
                                        if (AM05DC.AM05016.Trim() != "")
                                        {
                                            pView.ZituAmount = 0;
                                        }
                                        else if (chkShowWeight.Checked)
                                        {
                                            pView.ZituAmount = PFunc.ObjectToDecimal(dsWeight.Tables["WEIGHT"].Rows[0]["ZITUWEIGHT"]);
                                        }
                                        else
                                        {
                                            pView.ZituAmount = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    // After an edit, the stored figures no longer match the grid,
                                    // so the total rebuilt from the copied-back JR values is used
                                    // and the actual-length weight is dropped.
                                    pView.Amount = decTotal;
                                    pView.ZituAmount = 0;
                                }
                            }
                            else
                            {
                                if (_bChange == false)
                                {
                                    pView.Amount = PFunc.ObjectToDecimal(txtSum.Text.Replace("kg", "").Replace(",", ""));
                                    if (AM05DC.AM05016.Trim() != "")
                                    {
                                        pView.ZituAmount = 0;
                                    }
                                    else if (chkShowWeight.Checked)
                                    {
                                        pView.ZituAmount = PFunc.ObjectToDecimal(_dataSet.Tables["USEAMOUNTDETAIL"].Rows[0]["ZITUWEIGHT"]);
                                    }
                                    else
                                    {
                                        pView.ZituAmount = 0;
                                    }
                                }
                                else
                                {
                                    pView.Amount = decTotal;
                                    pView.ZituAmount = 0;
                                }
                            }
                            // The preview receives the data set whose HS and JR columns were just
                            // refreshed from the grid.
                            pView.DataSource = _dataSet;
                            pView.ShowDialog(this);
                            // Released right after the modal preview closes.
                            pView.Dispose();
                            pView = null;
                        }
                        else
                        {
                            // メッセージ表示
                            ErrMsg = new ErrorMessage("CM90005");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// 閉じるを押下時の処理を行う。
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing keeps no edits of its own. The data set holds grid values only if printing
            // or export copied them back first.
            Close();
        }

        /// <summary>
        /// Excelに出力
        /// </summary>
        private void btnExeclOut_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                string dirpath = "";
                SaveFileDialog exDlg = new SaveFileDialog();
                exDlg.Filter = "Excel ファイル(*.xlsx)|*.xlsx";
                exDlg.FilterIndex = 0;

                // Replaces characters that cannot appear in a file name, taken from the site name.
                // Example: "A/B:C" becomes "A-B-C", giving the suggested name "A-B-C_重量表.xlsx".
                dirpath = System.Text.RegularExpressions.Regex.Replace(txtAM05003.Text, @"[\\/:*?""<>|\t\r\n]", "-");
                exDlg.FileName = dirpath + "_重量表.xlsx";

                #region 印刷項目作成

                // Same grid-to-data-set copy as in btnDo_Click. It runs before the save dialog
                // opens, so the data set is updated even when the user cancels.
                foreach (DataRow dr in _dataSet.Tables["USEAMOUNTDETAIL"].Rows)
                {
                    dr["HS3500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));         //本数
                    dr["JR3500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));          //重量
                    dr["HS4000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 1, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR4000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 1, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS4500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 2, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR4500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 2, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS5000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 3, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR5000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 3, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS5500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 4, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR5500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 4, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS6000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 5, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR6000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 5, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS6500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 6, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR6500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 6, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS7000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 7, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR7000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 7, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS7500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 8, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR7500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 8, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS8000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 9, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR8000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 9, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS8500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 10, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR8500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 10, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS9000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 11, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR9000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 11, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS9500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 12, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));     //本数
                    dr["JR9500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 12, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));      //重量
                    dr["HS10000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 13, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR10000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 13, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS10500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 14, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR10500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 14, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS11000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 15, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR11000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 15, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS11500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 16, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR11500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 16, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS12000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 17, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR12000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 17, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS12500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 18, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR12500"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 18, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                    dr["HS13000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 19, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION));    //本数
                    dr["JR13000"] = fgdWeightTable.GetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 19, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION));     //重量
                }

                #endregion

                if (System.Windows.Forms.DialogResult.OK == exDlg.ShowDialog(this))
                {
                    // Export is limited to 30 product rows; more rows give message CM00283 without
                    // writing a file.
                    if (_dataSet.Tables["USEAMOUNTDETAIL"].Rows.Count <= 30)
                    {
                        // The template is looked up in the Template folder under the application's
                        // start-up path. If it is missing, message CM00284 is shown.
                        string strOtputTemplate = string.Format("{0}\\Template\\重量表.xlsx", Application.StartupPath);
                        if (File.Exists(strOtputTemplate))
                        {

                            // SaveAsExcel runs inside PProgressWnd, with the template path, the
                            // target path and the data set packed into an object array in the
                            // order SaveAsExcel reads them. Success requires an OK dialog result
                            // and a Result that is the boolean true; anything else, including a
                            // false from SaveAsExcel, shows CM00282.
                            using (PProgressWnd pw = new PProgressWnd(obj => SaveAsExcel(obj), new Object[] { strOtputTemplate, exDlg.FileName, _dataSet }))
                            {
                                if (System.Windows.Forms.DialogResult.OK == pw.ShowDialog(this) && (pw.Result is bool) && ((bool)pw.Result))
                                {
                                    ErrMsg = new ErrorMessage("CM00257");   // 出力完了
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    ErrMsg = new ErrorMessage("CM00282");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else
                        {
                            ErrMsg = new ErrorMessage("CM00284");   // テンプレートエラー
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        ErrMsg = new ErrorMessage("CM00283");   // 印刷範囲エラー
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here is logged and also reported with the same CM00282 message as a
                // failed save.
                Log.WriteExceptionLog(ex);

                ErrMsg = new ErrorMessage("CM00282");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// When the grid receives focus after loading, opens the editor on the current cell if it
        /// lies below the first two rows and its column is visible.
        /// </summary>
        private void fgdWeightTable_Enter(object sender, EventArgs e)
        {
            try
            {
                int nRow, nCol;

                nRow = fgdWeightTable.Row;
                nCol = fgdWeightTable.Col;

                if (_bFirstSelected == false)
                {
                    if (nRow > 1 && nCol >= 1 && fgdWeightTable.Cols[nCol].Visible == true)
                    {
                        fgdWeightTable.StartEditing();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Cancels editing on the fixed header rows and on the total row or anything below it, so
        /// only the length rows between them can change.
        /// </summary>
        private void fgdWeightTable_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (e.Row >= Constants.WEIGHTTABLE.TOTAL_ROW_POSITION || e.Row <= Constants.WEIGHTTABLE.FIXED_ROW_COUNT - 1)
                e.Cancel = true;
        }

        /// <summary>
        /// Recalculates a row's weight when its count changes. It acts only on count columns,
        /// recognised by the third part of the column name. The weight is the group's density times
        /// the row's length and the new count, computed by CalcJyuuryou. The handler then rewrites
        /// the weight cell, the group's totals and the overall sum.
        /// </summary>
        private void fgdWeightTable_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            if (e.Col >= 1)
            {
                string strNew = fgdWeightTable.Editor.Text;
                object obj = fgdWeightTable.GetData(e.Row, e.Col);
                if (obj != null)
                {
                    string strOld = PFunc.ObjectToString(obj);
                    if (strNew != strOld)
                    {
                        // The first part of the name is the AD02021 code, which is also the key
                        // into the density table.
                        string[] strSpriKeys = fgdWeightTable.Cols[e.Col].Name.Split('_');
                        if (strSpriKeys.Length > 2 && strSpriKeys[2] == Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION.ToString())
                        {
                            // The row's length is derived from its offset below the header rows:
                            // STANDARD_LENGTH plus STANDARD_LENGTH_CHANGE for each row down.
                            if (e.Row >= Constants.WEIGHTTABLE.FIXED_ROW_COUNT && e.Row < Constants.WEIGHTTABLE.TOTAL_ROW_POSITION)
                            {
                                decimal decWeightOld = PFunc.ObjectToDecimal(fgdWeightTable.GetData(e.Row, e.Col + 1));
                                // Without a density entry for this code, nothing is recomputed and
                                // the change flag stays clear, although the new count is still
                                // stored.
                                if (_htKeiMst != null && _htKeiMst.Contains(strSpriKeys[0]))
                                {
                                    decimal decWeightNew = CalcJyuuryou(PFunc.ObjectToDecimal(_htKeiMst[strSpriKeys[0]]),
                                                                        PFunc.ObjectToString(Constants.WEIGHTTABLE.STANDARD_LENGTH + Constants.WEIGHTTABLE.STANDARD_LENGTH_CHANGE * (e.Row - Constants.WEIGHTTABLE.FIXED_ROW_COUNT)),
                                                                        PFunc.ObjectToString(strNew));

                                    // Math.Round uses banker's rounding by default, so 12.5
                                    // becomes 12 and 13.5 becomes 14.
                                    if (decWeightNew == 0)
                                        fgdWeightTable.SetData(e.Row, e.Col + 1, 0);
                                    else
                                        fgdWeightTable.SetData(e.Row, e.Col + 1, Math.Round(decWeightNew, 0));
                                    int nSuu = 0;
                                    int nTotalACol = 0;
                                    // Compares the displayed old weight with the unrounded new
                                    // one, so a new weight of 12.4 against a displayed 12 still
                                    // triggers the recount.
                                    if (decWeightOld != decWeightNew)
                                    {
                                        // The edited cell still holds its old count while
                                        // ValidateEdit runs, so the new text is used for that row.
                                        // The weight column already holds the new value, because
                                        // it was written just above.
                                        for (int i = Constants.WEIGHTTABLE.FIXED_ROW_COUNT; i < Constants.WEIGHTTABLE.TOTAL_ROW_POSITION; i++)
                                        {
                                            nTotalACol += PFunc.ObjectToInt(fgdWeightTable.GetData(i, e.Col + 1));//T重量列の合計
                                            if (i == e.Row)
                                            {
                                                nSuu += PFunc.ObjectToInt(strNew);//T本数列の合計
                                            }
                                            else
                                            {
                                                nSuu += PFunc.ObjectToInt(fgdWeightTable.GetData(i, e.Col));//T本数列の合計
                                            }
                                        }
                                        // The weight total is written to the column after the
                                        // count, matching the length, count, weight layout of each
                                        // group.
                                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.TOTAL_ROW_POSITION, e.Col + 1, nTotalACol);
                                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.TOTAL_ROW_POSITION, e.Col, nSuu);
                                        // CalcTotal must run after the group's total row is
                                        // updated, because it sums the total row of every group.
                                        CalcTotal();
                                        // From now on, printing and GetWeight use grid-based
                                        // figures instead of stored ones.
                                        _bChange = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores the edited value as an integer, so later sums and the copy back into HS columns
        /// read numbers rather than editor text.
        /// </summary>
        private void fgdWeightTable_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if (e.Col >= 1)
                {
                    object obj = fgdWeightTable.GetData(e.Row, e.Col);
                    if (obj != null)
                    {
                        fgdWeightTable.SetData(e.Row, e.Col, PFunc.ObjectToInt(obj));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// A mouse click on an editable count cell between the header rows and the total row opens
        /// the editor there directly.
        /// </summary>
        private void fgdWeightTable_Click(object sender, EventArgs e)
        {
            try
            {
                int nRow, nCol;

                nRow = fgdWeightTable.MouseRow;
                nCol = fgdWeightTable.MouseCol;

                if (nRow > 1 && nCol >= 1 && fgdWeightTable.Cols[nCol].AllowEditing == true && nRow < Constants.WEIGHTTABLE.TOTAL_ROW_POSITION)
                {
                    fgdWeightTable.StartEditing(nRow, nCol);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Keyboard navigation after the grid has handled a key. Tab leaves the grid, and Left, Up,
        /// Right and Down keep editing within the count columns and length rows. Enter on the last
        /// length row in the last count column moves focus out of the grid.
        /// </summary>
        private void fgdWeightTable_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                int nRow, nCol;
                nRow = fgdWeightTable.Row;
                nCol = fgdWeightTable.Col;
                if (e.KeyCode == Keys.Tab)
                {
                    // Tab moves to the next control only once the cursor is below the header rows.
                    if (nRow > 1)
                        SelectNextControl(ActiveControl, !_bShift, true, true, false);
                }
                else if (e.KeyCode == Keys.Left)
                {
                    // A length column at index 0 sends editing to column 1, the first count
                    // column.
                    if (nRow > 1 && nCol == 0)
                    {
                        fgdWeightTable.StartEditing(nRow, nCol + 1);
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // On row 2, Up keeps editing the same cell instead of moving into the header.
                    if (nCol >= 1 && nRow == 2)
                    {
                        fgdWeightTable.StartEditing(nRow, nCol);
                    }
                }
                else if (e.KeyCode == Keys.Right)
                {
                    // On the last count column Right stays put. Otherwise it jumps two columns,
                    // which from a weight column reaches the next group's count column. Example:
                    // from weight column 2 to count column 4.
                    if (nRow > 1)
                    {
                        if (nCol == _nLastCols)
                        {
                            fgdWeightTable.StartEditing(nRow, nCol);
                        }
                        else
                        {
                            fgdWeightTable.StartEditing(nRow, nCol + 2);
                        }
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // On the grid's last row, which is the total row, Down sends editing back to
                    // the row above.
                    if (nCol >= 1 && nRow == fgdWeightTable.Rows.Count - 1)
                    {
                        fgdWeightTable.StartEditing(nRow - 1, nCol);
                    }
                }
                else if (e.KeyCode == Keys.Enter &&
                nRow > 1 && nCol >= 1 && nRow == fgdWeightTable.Rows.Count - 2 && nCol == _nLastCols)
                        SelectNextControl(ActiveControl, !_bShift, true, true, false);

            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Cancels mouse-down outside cells, on read-only columns and on the total row, so a click
        /// can select only editable count cells.
        /// </summary>
        private void fgdWeightTable_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                HitTestInfo hitInfo = fgdWeightTable.HitTest(e.X, e.Y);
                if (hitInfo.Type == HitTestTypeEnum.Cell)
                {
                    if (fgdWeightTable.Cols[hitInfo.Column].AllowEditing == false || hitInfo.Row == Constants.WEIGHTTABLE.TOTAL_ROW_POSITION)
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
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
        /// Records the selection being left; SelChange uses the old column to detect leftward
        /// movement.
        /// </summary>
        private void fgdWeightTable_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            try
            {
                if (_bFirstSelected)
                    return;

                _nOldRow = e.OldRange.TopRow;
                _nOldCol = e.OldRange.LeftCol;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Redirects every selection to an editable count cell and opens the editor there. Example
        /// with two products (count columns 1 and 4): landing on weight column 2 goes to 4. Moving
        /// left from 4 onto length column 3 goes to 1. Moving right from 4 onto 5 wraps to column 1
        /// of the next row, or back to the first length row from the last one.
        /// </summary>
        private void fgdWeightTable_SelChange(object sender, EventArgs e)
        {
            try
            {
                if (_bFirstSelected)
                    return;

                int nRow, nCol;
                nRow = fgdWeightTable.Row;
                nCol = fgdWeightTable.Col;

                // The total row and anything below are left alone.
                if (nRow >= Constants.WEIGHTTABLE.TOTAL_ROW_POSITION)
                    return;

                // Column 1 goes straight to the first count column.
                if (nRow > 1 && nCol == 1)
                {
                    fgdWeightTable.StartEditing(nRow, _nfristCols);
                    return;
                }

                if (nRow > 1 && nCol > 1 && fgdWeightTable.Cols[nCol].AllowEditing)
                {
                    fgdWeightTable.StartEditing(nRow, nCol);
                }
                else if (nRow > 1 && nCol + 2 <= fgdWeightTable.Cols.Count - 1 && fgdWeightTable.Cols[nCol + 2].AllowEditing)
                {
                    // Next group's count column, two to the right; this case applies to a weight
                    // column, or to a length column whose column two to the right is editable.
                    fgdWeightTable.StartEditing(nRow, nCol + 2);
                }
                else if (nRow > 1 && _nOldCol > nCol && nCol - 2 >= 1 && fgdWeightTable.Cols[nCol - 2].AllowEditing)
                {
                    // Taken only when moving left, so a length column sends the cursor back to the
                    // previous group's count column.
                    fgdWeightTable.StartEditing(nRow, nCol - 2);
                }
                else if (nRow > 1 && nCol > 1 && nRow + 1 < fgdWeightTable.Rows.Count - 1)
                {
                    // Nothing editable to the right, so editing wraps to the first count column of
                    // the next row, unless the next row is the last grid row.
                    fgdWeightTable.StartEditing(nRow + 1, _nfristCols);
                }
                else if (nRow > 1 && nCol > 1 && nRow + 1 >= fgdWeightTable.Rows.Count - 1)
                {
                    // From the last length row, the wrap goes back to the first length row.
                    fgdWeightTable.StartEditing(Constants.WEIGHTTABLE.FIXED_ROW_COUNT, _nfristCols);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Prepares txtEdit1 as the grid's editor: visible, integer input, the cell's current value
        /// and the cell's background colour.
        /// </summary>
        private void fgdWeightTable_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if (e.Row >= Constants.WEIGHTTABLE.TOTAL_ROW_POSITION)
                    return;

                txtEdit1.Visible = true;
                txtEdit1.Multiline = true;
                txtEdit1.Text = PFunc.ObjectToString(fgdWeightTable.GetData(e.Row, e.Col));
                txtEdit1.InputType = TextBoxPlus.E_InputType.Integer;

                // Without a cell style, the editor falls back to the standard window colour.
                CellStyle cellStyle = fgdWeightTable.GetCellStyle(e.Row, e.Col);
                if (cellStyle != null)
                {
                    txtEdit1.BackColor = cellStyle.BackColor;
                }
                else
                {
                    txtEdit1.BackColor = SystemColors.Window;
                }

                // Counts are limited to 0 through 999999, at most six characters, right-aligned.
                if (e.Col >= 1)
                {
                    txtEdit1.MaxValue = 999999;
                    txtEdit1.MinValue = 0;
                    txtEdit1.FillZero = false;
                    txtEdit1.ReadOnly = false;
                    txtEdit1.MaxLength = 6;
                    txtEdit1.TextAlign = HorizontalAlignment.Right;
                    // The custom editor replaces the grid's built-in one for this edit.
                    fgdWeightTable.Editor = txtEdit1;
                    _bFirstSelected = false;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        #endregion

        #region カスタムメソッド

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        private void DoInit()
        {
            // Exceptions are logged. The finally block re-enables drawing even when filling stops
            // partway.
            try
            {
                // Density table keyed by AM32001 with AM32005 as its decimal value. ValidateEdit
                // and SaveAsExcel look up each product's AD02021 in it. Hashtable.Add throws on a
                // duplicate key, which sends control to the catch and leaves the grid unfilled.
                _htKeiMst = new Hashtable();
                DataSet dsKei = ServiceApi.GetAM32KEIMList(null);
                if (dsKei != null && dsKei.Tables.Count > 0)
                {
                    foreach (DataRow dr in dsKei.Tables["AM32KEIM"].Rows)
                    {
                        string ad02021 = PFunc.ObjectToString(dr["AM32001"]);      //計
                        decimal am32114 = PFunc.ObjectToDecimal(dr["AM32005"]);    //密度
                        _htKeiMst.Add(ad02021, am32114);
                    }
                }

                // Drawing is suspended during the many SetData calls below.
                fgdWeightTable.Redraw = false;
                // 23 rows: the header rows, 20 length rows and the total row written at
                // FIXED_ROW_COUNT + 20.
                fgdWeightTable.Rows.Count = 23;
                decimal jyuryouAll = 0;//重量
                if (_dataSet != null && _dataSet.Tables.Count > 0)
                {
                    // Fills every product's group for the 20 lengths from 3.5 to 13.0, each step
                    // adding 0.5. Each row gets the length text, the HS count and the JR weight
                    // rounded by DigitMarume. Cells are found by column name, so the order of the
                    // data rows matters only through the column order fixed in Load.
                    foreach (DataRow dr in _dataSet.Tables["USEAMOUNTDETAIL"].Rows)
                    {
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "3.5");          //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS3500"]));   //本数
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR3500"]), 1, 0)));   //重量

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 1, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "4.0");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 1, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR4000"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 1, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS4000"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 2, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "4.5");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 2, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR4500"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 2, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS4500"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 3, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "5.0");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 3, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR5000"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 3, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS5000"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 4, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "5.5");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 4, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR5500"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 4, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS5500"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 5, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "6.0");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 5, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR6000"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 5, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS6000"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 6, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "6.5");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 6, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR6500"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 6, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS6500"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 7, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "7.0");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 7, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR7000"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 7, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS7000"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 8, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "7.5");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 8, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR7500"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 8, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS7500"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 9, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "8.0");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 9, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR8000"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 9, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS8000"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 10, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "8.5");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 10, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR8500"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 10, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS8500"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 11, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "9.0");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 11, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR9000"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 11, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS9000"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 12, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "9.5");      //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 12, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR9500"]), 1, 0)));   //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 12, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS9500"]));   //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 13, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "10.0");     //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 13, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR10000"]), 1, 0)));  //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 13, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS10000"]));  //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 14, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "10.5");     //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 14, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR10500"]), 1, 0)));  //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 14, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS10500"]));  //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 15, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "11.0");     //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 15, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR11000"]), 1, 0)));  //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 15, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS11000"]));  //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 16, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "11.5");     //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 16, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR11500"]), 1, 0)));  //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 16, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS11500"]));  //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 17, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "12.0");     //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 17, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR12000"]), 1, 0)));  //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 17, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS12000"]));  //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 18, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "12.5");     //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 18, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR12500"]), 1, 0)));  //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 18, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS12500"]));  //本数

                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 19, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "13.0");     //長さ
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 19, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), PFunc.ObjectToInt(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR13000"]), 1, 0)));  //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 19, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), PFunc.ObjectToInt(dr["HS13000"]));  //本数
                        //合計行(各品種、寸法)
                        int totalAS = PFunc.ObjectToInt(dr["HS3500"]) + PFunc.ObjectToInt(dr["HS4000"]) + PFunc.ObjectToInt(dr["HS4500"]) + PFunc.ObjectToInt(dr["HS5000"]) + PFunc.ObjectToInt(dr["HS5500"]) + PFunc.ObjectToInt(dr["HS6000"]) + PFunc.ObjectToInt(dr["HS6500"]) + PFunc.ObjectToInt(dr["HS7000"]) + PFunc.ObjectToInt(dr["HS7500"])
                                    + PFunc.ObjectToInt(dr["HS8000"]) + PFunc.ObjectToInt(dr["HS8500"]) + PFunc.ObjectToInt(dr["HS9000"]) + PFunc.ObjectToInt(dr["HS9500"]) + PFunc.ObjectToInt(dr["HS10000"]) + PFunc.ObjectToInt(dr["HS10500"]) + PFunc.ObjectToInt(dr["HS11000"]) + PFunc.ObjectToInt(dr["HS11500"]) + PFunc.ObjectToInt(dr["HS12000"]) + PFunc.ObjectToInt(dr["HS12500"]) + PFunc.ObjectToInt(dr["HS13000"]);
                        //切上をCALCの時と同じ計算を行う
                        decimal total = PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR3500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR4000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR4500"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR5000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR5500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR6000"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR6500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR7000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR7500"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR8000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR8500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR9000"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR9500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR10000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR10500"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR11000"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR11500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR12000"]), 1, 0))
                              + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR12500"]), 1, 0)) + PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["JR13000"]), 1, 0));
                        jyuryouAll = jyuryouAll + total;
                        // The total row shows the label, the sum of the rounded weights and the
                        // sum of the counts for this product. The rounded weights are summed the
                        // same way the print handler builds decTotal.
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 20, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.METER_COLUMN_POSITION), "合計");
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 20, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.WEIGHT_COLUMN_POSITION), total);  //重量
                        fgdWeightTable.SetData(Constants.WEIGHTTABLE.FIXED_ROW_COUNT + 20, PFunc.ObjectToString(dr["AD02021"]).Trim() + "_" + PFunc.ObjectToString(dr["AD02020"]).Trim() + "_" + PFunc.ObjectToString(Constants.WEIGHTTABLE.NUMBER_COLUMN_POSITION), totalAS);  //本数
                    }
                }
                // The overall weight is shown in "###,###kg". Example: 12345 shows as "12,345kg",
                // while zero shows as just "kg" because # drops a lone zero. CalcTotal uses
                // "#,##0kg", which shows "0kg".
                txtSum.Text = jyuryouAll.ToString("###,###kg");
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                // Drawing resumes even after an exception.
                fgdWeightTable.Redraw = true;
            }
        }

        /// <summary>
        /// グリッド初期化処理を行う
        /// </summary>
        /// <param name="flexGrid">コントロール</param>
        /// <param name="strCols">列タイトル配列</param>
        /// <param name="strNames">列名称配列</param>
        /// <param name="nWidths">列の幅配列</param>
        /// <param name="alignCols">列表示文字配列</param>
        private void InitDataGrid(C1.Win.C1FlexGrid.C1FlexGrid flexGrid, ArrayList strCols, ArrayList strNames, ArrayList nWidths, ArrayList alignCols)
        {
            try
            {
                // Drawing is paused while columns are rebuilt and resumed in finally.
                flexGrid.Redraw = false;

                // Starts from one fixed row and no fixed columns, so every column, including each
                // group's length column, can scroll. Load raises the fixed row count afterwards.
                flexGrid.Rows.Count = 1;
                flexGrid.Rows.Fixed = 1;
                flexGrid.Rows.DefaultSize = 20;

                flexGrid.Cols.Fixed = 0;

                //列の数を定義
                int cnt = strCols.Count;
                // One column per caption. The width, name and alignment lists must have at least
                // as many entries; Load guarantees this by adding to all four together. With no
                // products, the count is 0 and the grid has no columns.
                flexGrid.Cols.Count = cnt;

                int n = 0;
                for (n = 0; n < cnt; n++)
                {
                    flexGrid.Cols[n].Width = PFunc.ObjectToInt(nWidths[n]);
                    // A zero or negative width hides the column instead of showing it collapsed.
                    if (PFunc.ObjectToInt(nWidths[n]) <= 0)
                    {
                        flexGrid.Cols[n].Visible = false;
                    }
                    flexGrid.Cols[n].Caption = PFunc.ObjectToString(strCols[n]);
                    flexGrid.Cols[n].Name = PFunc.ObjectToString(strNames[n]);
                    flexGrid.Cols[n].TextAlign = (TextAlignEnum)alignCols[n];
                    flexGrid.Cols[n].TextAlignFixed = TextAlignEnum.CenterCenter;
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
        /// 合計を表示
        /// </summary>
        private void CalcTotal()
        {
            // Recomputes the overall sum shown in txtSum from the grid rather than from the data
            // set.
            decimal decTotalAll = 0;
            int cont = fgdWeightTable.Cols.Count;
            // Starts at column 2 and steps by 3, visiting each group's weight column. With two
            // groups it reads columns 2 and 5 in the total row.
            for (int ncol = 2; ncol < cont; ncol += 3)
            {
                decTotalAll += PFunc.ObjectToDecimal(fgdWeightTable.GetData(Constants.WEIGHTTABLE.TOTAL_ROW_POSITION, ncol));
            }
            // Example: 12345 shows as "12,345kg", and zero as "0kg".
            txtSum.Text = PFunc.ObjectToString(decTotalAll.ToString("#,##0kg"));
        }
        /// <summary>
        /// Actual-length weight for the Excel header, chosen the same way as ZituAmount in
        /// btnDo_Click. It is zero after any edit, when AM05016 is non-blank, or when the check box
        /// is clear. Otherwise it is ZITUWEIGHT from the service's WEIGHT table when Ad01DC has
        /// keys, or from the first detail row. Each call queries the service again.
        /// </summary>
        private decimal GetWeight()
        {
            decimal decWeight = 0;
            if (Ad01DC.Count > 0)
            {
                if (_bChange == false)
                {
                    DataSet dsWeight = ServiceApi.GetUseAmount(Ad01DC);
                    if (dsWeight != null && dsWeight.Tables.Count > 0 && dsWeight.Tables["WEIGHT"].Rows.Count > 0)
                    {
                        if (AM05DC.AM05016.Trim() != "")
                        {
                            decWeight = 0;
                        }
                        else if (chkShowWeight.Checked)
                        {
                            decWeight = PFunc.ObjectToDecimal(dsWeight.Tables["WEIGHT"].Rows[0]["ZITUWEIGHT"]);
                        }
                        else
                        {
                            decWeight = 0;
                        }
                    }
                }
            }
            else
            {
                if (_bChange == false)
                {
                    if (AM05DC.AM05016.Trim() != "")
                    {
                        decWeight = 0;
                    }
                    else if (chkShowWeight.Checked)
                    {
                        decWeight = PFunc.ObjectToDecimal(_dataSet.Tables["USEAMOUNTDETAIL"].Rows[0]["ZITUWEIGHT"]);
                    }
                    else
                    {
                        decWeight = 0;
                    }
                }
            }
            return decWeight;
        }

        /// <summary>
        /// Excelに出力(バックグラウンド印刷用)
        /// </summary>
        /// <param name="args">0:テンプレートファイルパス、1:生成後ファイルパス、2:データセット</param>
        /// <returns>true:出力完了、false:出力失敗</returns>
        private object SaveAsExcel(object[] args)
        {
            // Row bounds for trimming the 150-row template; set near the end and passed to
            // DeleteExcelRow.
            int from = 0;
            int to = 0;
            // Number of decimal places written into every ROUND formula below.
            int precision = PFunc.ObjectToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "WeightPrecision"));
            // When the WeightRound setting is absent it defaults to "1", which turns rounding of
            // the per-piece weight on.
            bool round = PFunc.GetSettingValue(Config.AppSettings.Settings, "WeightRound", "1") == "1";
            bool blnResult = false;
            // Disposed in finally whether or not the export succeeds.
            C1XLBook workBook = new C1XLBook();
            XLSheet workSheet = null;
            try
            {
                string fromPath = PFunc.ObjectToString(args[0]);
                string toPath = PFunc.ObjectToString(args[1]);
                DataSet dsResult = (DataSet)args[2];

                // 元のExcelファイルを開いて
                File.Copy(fromPath, toPath, true);
                // The template is copied over any existing target file and only the copy is
                // edited. A read-only attribute carried over by the copy is cleared so the later
                // Save can write.
                FileInfo fileInfo = new FileInfo(toPath);
                if (fileInfo.Exists)
                {
                    // ファイルにセットされている読み取り専用属性を削除
                    if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        fileInfo.Attributes = FileAttributes.Normal;
                    }

                    // Loads the copy, so the same path is both read here and written by Save.
                    workBook.Load(toPath); // テンプレートをロードします。
                    workSheet = workBook.Sheets[0]; // テンプレートはSheetは一つしかありません。
                    // 先ず、シートの保護はFalseにします。
                    workSheet.Locked = false;

                    // One-based product counter; (all - 1) % 6 picks the column group, and it also
                    // drives the page index.
                    int all = 1;
                    string strVlue = "";
                    // 会社名
                    strVlue = txtAM05005.Text;
                    // Every header value goes into the same cell of all five 30-row blocks (rows
                    // 2, 32, 62, 92 and 122 here). Blocks not needed for the row count are deleted
                    // at the end.
                    SetCell(workSheet, "C2", strVlue);
                    SetCell(workSheet, "C32", strVlue);
                    SetCell(workSheet, "C62", strVlue);
                    SetCell(workSheet, "C92", strVlue);
                    SetCell(workSheet, "C122", strVlue);
                    // 品種
                    strVlue = txtAM30002.Text;
                    SetCell(workSheet, "C4", strVlue);
                    SetCell(workSheet, "C34", strVlue);
                    SetCell(workSheet, "C64", strVlue);
                    SetCell(workSheet, "C94", strVlue);
                    SetCell(workSheet, "C124", strVlue);
                    // 現場名
                    strVlue = txtAM05003.Text;
                    SetCell(workSheet, "K6", strVlue);
                    SetCell(workSheet, "K36", strVlue);
                    SetCell(workSheet, "K66", strVlue);
                    SetCell(workSheet, "K96", strVlue);
                    SetCell(workSheet, "K126", strVlue);
                    // 会社名(右)
                    strVlue = PFunc.GetSettingValue(Config.AppSettings.Settings, "Company", "");
                    // The Company, Home and TEL settings fill column R on rows 3, 4 and 5 of each
                    // block. An empty setting instead removes the bottom border under columns Q
                    // through X on that row and writes the empty string into Q.
                    if (strVlue != "")
                    {
                        SetCell(workSheet, "R3", strVlue);
                        SetCell(workSheet, "R33", strVlue);
                        SetCell(workSheet, "R63", strVlue);
                        SetCell(workSheet, "R93", strVlue);
                        SetCell(workSheet, "R123", strVlue);
                    }
                    else
                    {
                        // 下線を消す
                        XLStyle style = new XLStyle(workBook);
                        style.BorderBottom = XLLineStyleEnum.None;
                        // Converts one-based row numbers to zero-based indexes: row 3 becomes
                        // index 2, and columns 16 to 23 are Q to X.
                        foreach (int lineoffset in new int[] { 3, 33, 63, 93, 123 })
                            for (int colOffset = 16; colOffset <= 23; colOffset++)
                                workSheet[lineoffset-1, colOffset].Style = style;

                        // 職名と名前は前で吸えます。
                        SetCell(workSheet, "Q3", strVlue);
                        SetCell(workSheet, "Q33", strVlue);
                        SetCell(workSheet, "Q63", strVlue);
                        SetCell(workSheet, "Q93", strVlue);
                        SetCell(workSheet, "Q123", strVlue);
                    }
                    // 本社住所
                    strVlue = PFunc.GetSettingValue(Config.AppSettings.Settings, "Home", "");
                    if (strVlue != "")
                    {
                        SetCell(workSheet, "R4", strVlue);
                        SetCell(workSheet, "R34", strVlue);
                        SetCell(workSheet, "R64", strVlue);
                        SetCell(workSheet, "R94", strVlue);
                        SetCell(workSheet, "R124", strVlue);
                    }
                    else
                    {
                        // 下線を消す
                        XLStyle style = new XLStyle(workBook);
                        style.BorderBottom = XLLineStyleEnum.None;
                        foreach (int lineoffset in new int[] { 4, 34, 64, 94, 124 })
                            for (int colOffset = 16; colOffset <= 23; colOffset++)
                                workSheet[lineoffset - 1, colOffset].Style = style;

                        // 職名と名前は前で吸えます。
                        SetCell(workSheet, "Q4", strVlue);
                        SetCell(workSheet, "Q34", strVlue);
                        SetCell(workSheet, "Q64", strVlue);
                        SetCell(workSheet, "Q94", strVlue);
                        SetCell(workSheet, "Q124", strVlue);
                    }
                    // 本社TEL
                    strVlue = PFunc.GetSettingValue(Config.AppSettings.Settings, "TEL", "");
                    if (strVlue != "")
                    {
                        SetCell(workSheet, "R5", strVlue);
                        SetCell(workSheet, "R35", strVlue);
                        SetCell(workSheet, "R65", strVlue);
                        SetCell(workSheet, "R95", strVlue);
                        SetCell(workSheet, "R125", strVlue);
                    }
                    else
                    {
                        // 下線を消す
                        XLStyle style = new XLStyle(workBook);
                        style.BorderBottom = XLLineStyleEnum.None;
                        foreach (int lineoffset in new int[] { 5, 35, 65, 95, 125 })
                            for (int colOffset = 16; colOffset <= 23; colOffset++)
                                workSheet[lineoffset - 1, colOffset].Style = style;
                        // 職名と名前は前で吸えます。
                        SetCell(workSheet, "Q5", strVlue);
                        SetCell(workSheet, "Q35", strVlue);
                        SetCell(workSheet, "Q65", strVlue);
                        SetCell(workSheet, "Q95", strVlue);
                        SetCell(workSheet, "Q125", strVlue);
                    }
                    // 重量
                    decimal decTotal = 0;
                    // Zero whenever a count was edited or the actual-length option does not apply;
                    // see GetWeight.
                    decTotal = GetWeight();
                    // A non-zero weight goes into F. For zero, F is left as in the template, "kg"
                    // is written into E, and an empty string into H on row 3 of each block.
                    if (decTotal != 0)
                    {
                        strVlue = string.Format("{0}", decTotal);
                        SetCell(workSheet, "F3", strVlue);
                        SetCell(workSheet, "F33", strVlue);
                        SetCell(workSheet, "F63", strVlue);
                        SetCell(workSheet, "F93", strVlue);
                        SetCell(workSheet, "F123", strVlue);
                    }
                    else
                    {
                        strVlue = "";
                        SetCell(workSheet, "E3", "kg");
                        SetCell(workSheet, "H3", strVlue);
                        SetCell(workSheet, "E33", "kg");
                        SetCell(workSheet, "H33", strVlue);
                        SetCell(workSheet, "E63", "kg");
                        SetCell(workSheet, "H63", strVlue);
                        SetCell(workSheet, "E93", "kg");
                        SetCell(workSheet, "H93", strVlue);
                        SetCell(workSheet, "E123", "kg");
                        SetCell(workSheet, "H123", strVlue);
                    }
                    // 工番
                    DataRow dr = (DataRow)dsResult.Tables["USEAMOUNTDETAIL"].Rows[0];
                    // AM05006 from the first detail row goes into R2 of each block. An empty value
                    // removes the border under Q through X instead, as for the settings above.
                    // Rows[0] throws for an empty table, and the catch then makes the export fail.
                    strVlue = PFunc.ObjectToString(dr["AM05006"]).TrimEnd();
                    if (strVlue != "")
                    {
                        SetCell(workSheet, "R2", strVlue);
                        SetCell(workSheet, "R32", strVlue);
                        SetCell(workSheet, "R62", strVlue);
                        SetCell(workSheet, "R92", strVlue);
                        SetCell(workSheet, "R122", strVlue);
                    }
                    else
                    {
                        // 下線を消す
                        XLStyle style = new XLStyle(workBook);
                        style.BorderBottom = XLLineStyleEnum.None;
                        foreach (int lineoffset in new int[] { 2, 32, 62, 92, 122 })
                            for (int colOffset = 16; colOffset <= 23; colOffset++)
                                workSheet[lineoffset - 1, colOffset].Style = style;
                        // 職名と名前は前で吸えます。
                        SetCell(workSheet, "Q2", strVlue);
                        SetCell(workSheet, "Q32", strVlue);
                        SetCell(workSheet, "Q62", strVlue);
                        SetCell(workSheet, "Q92", strVlue);
                        SetCell(workSheet, "Q122", strVlue);
                    }

                    // 受注日
                    strVlue = PFunc.ObjectToDateTime(dr["AD01003"]).ToString("yyyy年M月d日");
                    // The order date is written without zero padding, in the year-month-day
                    // pattern with Japanese unit characters.
                    SetCell(workSheet, "K4", strVlue);
                    SetCell(workSheet, "K34", strVlue);
                    SetCell(workSheet, "K64", strVlue);
                    SetCell(workSheet, "K94", strVlue);
                    SetCell(workSheet, "K124", strVlue);
                    // 代表者名
                    strVlue = PFunc.ObjectToString(dr["AM22002"]).TrimEnd();
                    SetCell(workSheet, "C5", strVlue);
                    SetCell(workSheet, "C35", strVlue);
                    SetCell(workSheet, "C65", strVlue);
                    SetCell(workSheet, "C95", strVlue);
                    SetCell(workSheet, "C125", strVlue);
                    // 納入先
                    strVlue = PFunc.ObjectToString(dr["AM23003"]).TrimEnd() + " - " + PFunc.ObjectToString(dr["AD01009"]).TrimEnd();
                    SetCell(workSheet, "C6", strVlue);
                    SetCell(workSheet, "C36", strVlue);
                    SetCell(workSheet, "C66", strVlue);
                    SetCell(workSheet, "C96", strVlue);
                    SetCell(workSheet, "C126", strVlue);
                    // 郵便番号
                    string postCode = PFunc.ObjectToString(_am05DC.AM05018) == "" || PFunc.ObjectToString(_am05DC.AM05018) == "0" ? "" : PFunc.ObjectToString(_am05DC.AM05018).PadLeft(6, '0') + " ";
                    if (postCode != "")
                    {
                        SetCell(workSheet, "L5", postCode);
                        SetCell(workSheet, "L35", postCode);
                        SetCell(workSheet, "L65", postCode);
                        SetCell(workSheet, "L95", postCode);
                        SetCell(workSheet, "L125", postCode);
                    }
                    else
                    {
                        // 下線を消す
                        XLStyle style = new XLStyle(workBook);
                        style.BorderBottom = XLLineStyleEnum.None;

                        foreach (int lineoffset in new int[] { 5, 35, 65, 95, 125 })
                            for (int colOffset = 8; colOffset <= 12; colOffset++)
                                workSheet[lineoffset - 1, colOffset].Style = style;

                        SetCell(workSheet, "I5", postCode);
                        SetCell(workSheet, "I35", postCode);
                        SetCell(workSheet, "I65", postCode);
                        SetCell(workSheet, "I95", postCode);
                        SetCell(workSheet, "I125", postCode);
                    }
                    // ページ数
                    int maxPageCount = (int)Math.Ceiling((decimal) dsResult.Tables["USEAMOUNTDETAIL"].Rows.Count / Constants.WEIGHTTABLE.ONE_PAGE_MAX_LINE);
                    // Writes "page/total" into X6, X36, X66, X96 and X126. The page count uses
                    // decimal division so Math.Ceiling sees the fraction. Example: with
                    // maxPageCount 2, the cells read 1/2 to 5/2, and only the first two blocks
                    // survive the row deletion.
                    for (int i = 1; i < 6; i++)
                    {
                        strVlue = string.Format("{0}/{1}", i, maxPageCount);
                        SetCell(workSheet, "X" + (6 + 30 * (i - 1)).ToString(), strVlue);
                    }

                    string colAspri = "";
                    // Six column groups across a block: the caption goes in the first array's
                    // letter, counts in the second's and weight formulas in the third's. Product n
                    // uses index (n - 1) mod 6, so the eighth product uses E, F and H.
                    string[] strAY = new string[] { "A", "E", "I", "M", "Q", "U" };
                    string[] strBZ = new string[] { "B", "F", "J", "N", "R", "V" };
                    string[] strKY = new string[] { "D", "H", "L", "P", "T", "X" };
                    int page = 0;
                    string k = "";
                    decimal dec = 0;
                    decimal decTotalJyuryou = 0;
                    // Every detail row becomes one column group, with its caption on row 8 and its
                    // 20 length rows from row 10, offset by 30 rows for each page.
                    foreach (DataRow dr1 in dsResult.Tables["USEAMOUNTDETAIL"].Rows)
                    {
                        dec = 0;
                        strVlue = string.Format("{0}({1})", PFunc.ObjectToString(dr1["AM32002"]).TrimEnd(), PFunc.ObjectToString(dr1["AM31002"]).TrimEnd());
                        colAspri = string.Format("{0}{1}", strAY[(all - 1) % 6], 8 + 30 * page);
                        SetCell(workSheet, colAspri, strVlue);
                        strVlue = PFunc.ObjectToString(dr1["AD02021"]).TrimEnd();
                        // This lookup uses TrimEnd while the grid keys use Trim. A missing code
                        // leaves the density at 0, so every weight formula for that product
                        // evaluates to 0.
                        if (_htKeiMst.Contains(strVlue))
                        {
                            dec = PFunc.ObjectToDecimal(_htKeiMst[strVlue]);
                        }
                        // 合計用処理          
                        for (int j = 0; j < Constants.WEIGHTTABLE.NUMBER_OF_SPECIFIED_LENGTH; j++)
                        {
                            // HS column name for the j-th length, built from the same constants
                            // ValidateEdit uses. It must name an existing column, because the
                            // DataRow indexer throws for unknown names, and the outer catch then
                            // fails the export.
                            strVlue = string.Format("HS{0}", Constants.WEIGHTTABLE.STANDARD_LENGTH + Constants.WEIGHTTABLE.STANDARD_LENGTH_CHANGE * j);
                            decimal sun;
                            // Per-piece weight is density times length over
                            // MILLIMETER_CONVERT_UNIT. The cast to decimal keeps the division
                            // fractional. Example: density 2.5 with a length-to-unit ratio of 4
                            // gives 10 per piece, before optional rounding by PFunc.Round.
                            if (round)
                            {
                                sun = PFunc.Round(dec * ((Constants.WEIGHTTABLE.STANDARD_LENGTH + (decimal)Constants.WEIGHTTABLE.STANDARD_LENGTH_CHANGE * j) / Constants.WEIGHTTABLE.MILLIMETER_CONVERT_UNIT));
                            }
                            else
                            {
                                sun = dec * ((Constants.WEIGHTTABLE.STANDARD_LENGTH + (decimal)Constants.WEIGHTTABLE.STANDARD_LENGTH_CHANGE * j) / Constants.WEIGHTTABLE.MILLIMETER_CONVERT_UNIT);
                            }
                            // The count is written with thousands separators, and SetCell turns it
                            // back into a number with a "#,##0" format.
                            int suuryou = PFunc.ObjectToInt(dr1[strVlue]);
                            strVlue = suuryou.ToString("#,##0");
                            colAspri = string.Format("{0}{1}", strBZ[(all - 1) % 6], 10 + j + 30 * page);
                            SetCell(workSheet, colAspri, strVlue);
                            k = string.Format("{0}{1}", strKY[(all - 1) % 6], 10 + j + 30 * page);
                            // The weight cell holds a formula, so it follows the count cell in
                            // Excel. Example: a per-piece weight of 10, count cell F10 and
                            // precision 0 give "ROUND(10*F10,0)".
                            strVlue = string.Format("ROUND({0}*{1},{2})", sun, colAspri, precision);
                            SetCellFormula(workSheet, k, strVlue);
                        }
                        all++;
                        // Computed after all has been advanced, so it selects the block for the
                        // next product.
                        page = (int)Math.Ceiling((decimal)all / Constants.WEIGHTTABLE.ONE_PAGE_MAX_LINE) - 1;

                    }
                    // Keeps exactly maxPageCount blocks of 30 rows and removes the rest of the
                    // 150-row template. Example: 8 products give maxPageCount 2, so from row 61
                    // to row 150 is deleted. With no rows at all maxPageCount is 0 and every row
                    // is removed, but the earlier Rows[0] read has already thrown by then.
                    to = 30 * maxPageCount + 1;
                    from = 150;
                    // DeleteExcelRow's first parameter receives to (the first row to remove, 30 ×
                    // pages + 1) and its second receives from (150, the last row).
                    DeleteExcelRow(workSheet, to, from);
                    

                    // Saved once with the filled and trimmed sheet, then loaded and saved again as
                    // the following comment explains.
                    workBook.Save(toPath);

                    // 改ページ毎のセルに、改ページが適用されてしまっているので解放しておく
                    workBook.Load(toPath);
                    workSheet = workBook.Sheets[0];
                    workBook.Save(toPath);

                    // Set only after both saves succeed; any exception leaves it false, and the
                    // error is logged.
                    blnResult = true;
                }
            }
            catch (System.Exception e)
            {
                // The exception is logged and the method returns false, which the caller reports
                // as CM00282.
                Log.WriteExceptionLog(e);
            }
            finally
            {
                if (workSheet != null)
                {
                    workSheet = null;
                }

                if (workBook != null)
                {
                    workBook.Dispose();
                    workBook = null;
                }

                GC.Collect();
            }

            return blnResult;
        }

        /// <summary>
        /// Excelにセル値をセットする。
        /// </summary>
        /// <param name="workSheet">ワークシート</param>
        /// <param name="locate">値を出力するセル</param>
        /// <param name="value">出力する値</param>
        private void SetCell(XLSheet workSheet, string locate, string value)
        {
            // Writes a value into an A1-style cell and swallows any error, so a bad address or
            // value just leaves the cell unchanged.
            XLCellRange cr = null;
            try
            {
                cr = new XLCellRange(workSheet, locate);
                // Values that are numeric once commas are removed are stored as decimals. A comma
                // after the first character adds the "#,##0" format. Example: "1,234" becomes 1234
                // with that format, "12" becomes 12, and text such as "kg" is stored as a string.
                if (PFunc.IsNumeric(value.Replace(",", ""))) //３桁区切りが付いていると数値でないので、区切りを除く
                {
                    if (value.IndexOf(",") > 0) //もし、数値に「,」が入っていたら
                    {
                        cr.Value = PFunc.ObjectToDecimal(value.Replace(",", ""));
                        cr.Style.Format = "#,##0"; //３桁区切り」表示を追加する
                    }
                    else
                    {
                        cr.Value = PFunc.ObjectToDecimal(value);
                    }
                }
                else
                {
                    cr.Value = value;
                }
            }
            catch { }
        }

        /// <summary>
        /// Excelにセル値をセットする。
        /// </summary>
        /// <param name="workSheet">ワークシート</param>
        /// <param name="locate">値を出力するセル</param>
        /// <param name="value">出力する値</param>
        private void SetCellFormula(XLSheet workSheet, string locate, string value)
        {
            // Resolves the A1 address to a row and column and sets that cell's formula; errors are
            // swallowed like in SetCell.
            XLCellRange cr = null;
            try
            {
                cr = new XLCellRange(workSheet, locate);
                workSheet[cr.RowFrom, cr.ColumnFrom].Formula = value;
            }
            catch { }
        }

        /// <summary>
        /// Excelの行を削除
        /// </summary>
        /// <param name="workSheet">ワークシート</param>
        /// <param name="from">行先</param>
        /// <param name="to">行元</param>
        private void DeleteExcelRow(XLSheet workSheet, int from, int to)
        {
            // Errors are logged. Rows already removed stay removed, and page breaks may not be
            // reset.
            try
            {
                // The loop runs over zero-based indexes from to - 1 down to from - 1, that is,
                // one-based rows from to to. Going bottom-up means each removal does not shift the
                // rows still to be removed. Example: from 61 and to 150 remove indexes 149 down to
                // 60.
                for (int i = to - 1; i >= from - 1; i--)
                {
                    int j = 0;
                    while (j < workSheet.MergedCells.Count)
                    {
                        // Matches only merged ranges whose first and last row are both this row,
                        // that is, single-row merges on it; those are removed before the row
                        // itself.
                        if (workSheet.MergedCells[j].RowFrom >= i && workSheet.MergedCells[j].RowTo <= i)
                        {
                            workSheet.MergedCells.RemoveAt(j);
                        }
                        else
                        {
                            j++;
                        }
                    }
                    workSheet.Rows.RemoveAt(i);
                }
                // Sets a page break on the last row of each 30-row block except the sheet's final
                // row, and clears all others. Example: a 60-row sheet gets a break on index 29
                // only.
                for (int j = 0; j < workSheet.Rows.Count; j++)
                {
                    if ((j + 1) % 30 == 0 && (j + 1) != workSheet.Rows.Count)
                        workSheet.Rows[j].PageBreak = true;
                    else
                        workSheet.Rows[j].PageBreak = false;
                }

            }
            catch (Exception e)
            {
                Log.WriteExceptionLog(e);
            }
        }

        /// <summary>
        /// Suppresses the base Enter handling while an editor inside the grid or an editable grid
        /// has focus, so the grid's own Enter action (move across, then out) applies.
        /// </summary>
        protected override void DoEnter(KeyEventArgs e)
        {
            if ((ActiveControl.Parent is C1.Win.C1FlexGrid.C1FlexGrid) || (ActiveControl is C1.Win.C1FlexGrid.C1FlexGrid && ((C1.Win.C1FlexGrid.C1FlexGrid)ActiveControl).AllowEditing))
            {
                return;
            }
            base.DoEnter(e);
        }

        #endregion

        #region リソース解放
        /// <summary>
        /// 使用中のすべてのリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PWeightTable));
            this.fgdWeightTable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnDo = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtEdit1 = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblGenba = new System.Windows.Forms.Label();
            this.txtAM30002 = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtAM05003 = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAM05005 = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSum = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label3 = new System.Windows.Forms.Label();
            this.btnExeclOut = new System.Windows.Forms.Button();
            this.chkShowWeight = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.fgdWeightTable)).BeginInit();
            this.SuspendLayout();
            // 
            // fgdWeightTable
            // 
            this.fgdWeightTable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdWeightTable.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.fgdWeightTable.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgdWeightTable.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdWeightTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgdWeightTable.ColumnInfo = "10,1,0,0,0,80,Columns:";
            this.fgdWeightTable.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdWeightTable.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdWeightTable.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgdWeightTable.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fgdWeightTable.Location = new System.Drawing.Point(12, 89);
            this.fgdWeightTable.Name = "fgdWeightTable";
            this.fgdWeightTable.Rows.DefaultSize = 18;
            this.fgdWeightTable.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.fgdWeightTable.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.fgdWeightTable.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.fgdWeightTable.Size = new System.Drawing.Size(921, 481);
            this.fgdWeightTable.StyleInfo = resources.GetString("fgdWeightTable.StyleInfo");
            this.fgdWeightTable.TabIndex = 20;
            this.fgdWeightTable.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.fgdWeightTable_BeforeMouseDown);
            this.fgdWeightTable.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgdWeightTable_BeforeSelChange);
            this.fgdWeightTable.SelChange += new System.EventHandler(this.fgdWeightTable_SelChange);
            this.fgdWeightTable.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdWeightTable_BeforeEdit);
            this.fgdWeightTable.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdWeightTable_StartEdit);
            this.fgdWeightTable.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdWeightTable_AfterEdit);
            this.fgdWeightTable.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.fgdWeightTable_ValidateEdit);
            this.fgdWeightTable.Click += new System.EventHandler(this.fgdWeightTable_Click);
            this.fgdWeightTable.Enter += new System.EventHandler(this.fgdWeightTable_Enter);
            this.fgdWeightTable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgdWeightTable_KeyUp);
            // 
            // btnDo
            // 
            this.btnDo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDo.Location = new System.Drawing.Point(780, 612);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(73, 23);
            this.btnDo.TabIndex = 40;
            this.btnDo.Text = "印刷(&P)";
            this.btnDo.UseVisualStyleBackColor = true;
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(859, 612);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 23);
            this.btnClose.TabIndex = 50;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtEdit1
            // 
            this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEdit1.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtEdit1.Location = new System.Drawing.Point(12, 581);
            this.txtEdit1.MaxLength = 6;
            this.txtEdit1.MaxValue = 999999;
            this.txtEdit1.MinValue = 0;
            this.txtEdit1.Name = "txtEdit1";
            this.txtEdit1.Size = new System.Drawing.Size(100, 19);
            this.txtEdit1.TabIndex = 123;
            this.txtEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEdit1.Visible = false;
            // 
            // lblGenba
            // 
            this.lblGenba.AutoSize = true;
            this.lblGenba.Location = new System.Drawing.Point(24, 66);
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Size = new System.Drawing.Size(35, 12);
            this.lblGenba.TabIndex = 202;
            this.lblGenba.Text = "品種:";
            // 
            // txtAM30002
            // 
            this.txtAM30002.CausesValidation = false;
            this.txtAM30002.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtAM30002.Location = new System.Drawing.Point(65, 63);
            this.txtAM30002.MaxLength = 40;
            this.txtAM30002.MaxValue = 999999999;
            this.txtAM30002.MinValue = 0;
            this.txtAM30002.Name = "txtAM30002";
            this.txtAM30002.ReadOnly = true;
            this.txtAM30002.Size = new System.Drawing.Size(117, 19);
            this.txtAM30002.TabIndex = 201;
            this.txtAM30002.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            this.txtAM30002.TabStop = false;
            // 
            // txtAM05003
            // 
            this.txtAM05003.CausesValidation = false;
            this.txtAM05003.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtAM05003.Location = new System.Drawing.Point(65, 38);
            this.txtAM05003.MaxLength = 40;
            this.txtAM05003.MaxValue = 999999999;
            this.txtAM05003.MinValue = 0;
            this.txtAM05003.Name = "txtAM05003";
            this.txtAM05003.ReadOnly = true;
            this.txtAM05003.Size = new System.Drawing.Size(293, 19);
            this.txtAM05003.TabIndex = 201;
            this.txtAM05003.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            this.txtAM05003.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 202;
            this.label1.Text = "現場名:";
            // 
            // txtAM05005
            // 
            this.txtAM05005.CausesValidation = false;
            this.txtAM05005.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtAM05005.Location = new System.Drawing.Point(65, 13);
            this.txtAM05005.MaxLength = 40;
            this.txtAM05005.MaxValue = 999999999;
            this.txtAM05005.MinValue = 0;
            this.txtAM05005.Name = "txtAM05005";
            this.txtAM05005.ReadOnly = true;
            this.txtAM05005.Size = new System.Drawing.Size(151, 19);
            this.txtAM05005.TabIndex = 201;
            this.txtAM05005.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            this.txtAM05005.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 202;
            this.label2.Text = "会社名:";
            // 
            // txtSum
            // 
            this.txtSum.CausesValidation = false;
            this.txtSum.Location = new System.Drawing.Point(830, 576);
            this.txtSum.MaxValue = 999999999;
            this.txtSum.MinValue = 0;
            this.txtSum.Name = "txtSum";
            this.txtSum.ReadOnly = true;
            this.txtSum.Size = new System.Drawing.Size(89, 19);
            this.txtSum.TabIndex = 203;
            this.txtSum.TabStop = false;
            this.txtSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(788, 579);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 204;
            this.label3.Text = "合計:";
            // 
            // btnExeclOut
            // 
            this.btnExeclOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExeclOut.Location = new System.Drawing.Point(675, 612);
            this.btnExeclOut.Name = "btnExeclOut";
            this.btnExeclOut.Size = new System.Drawing.Size(99, 23);
            this.btnExeclOut.TabIndex = 25;
            this.btnExeclOut.Text = "Excelに出力(&S)";
            this.btnExeclOut.UseVisualStyleBackColor = true;
            this.btnExeclOut.Click += new System.EventHandler(this.btnExeclOut_Click);
            // 
            // chkShowWeight
            // 
            this.chkShowWeight.AutoSize = true;
            this.chkShowWeight.Location = new System.Drawing.Point(667, 578);
            this.chkShowWeight.Name = "chkShowWeight";
            this.chkShowWeight.Size = new System.Drawing.Size(156, 16);
            this.chkShowWeight.TabIndex = 205;
            this.chkShowWeight.Text = "実長重量合計を出力する";
            this.chkShowWeight.UseVisualStyleBackColor = true;
            // 
            // PWeightTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 647);
            this.Controls.Add(this.chkShowWeight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAM05005);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtAM05003);
            this.Controls.Add(this.lblGenba);
            this.Controls.Add(this.txtAM30002);
            this.Controls.Add(this.txtEdit1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExeclOut);
            this.Controls.Add(this.btnDo);
            this.Controls.Add(this.fgdWeightTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PWeightTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "重量表";
            this.Load += new System.EventHandler(this.PWeightTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdWeightTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnDo;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Hidden text box that StartEdit makes visible and installs as the grid's editor for count
        /// cells.
        /// </summary>
        private TextBoxPlus txtEdit1;
        private System.Windows.Forms.Label lblGenba;
        private TextBoxPlus txtAM30002;
        private TextBoxPlus txtAM05003;
        private System.Windows.Forms.Label label1;
        private TextBoxPlus txtAM05005;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Read-only overall weight. DoInit and CalcTotal write it, and the print handler parses it
        /// back as the printed amount when nothing was edited.
        /// </summary>
        private TextBoxPlus txtSum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnExeclOut;
        /// <summary>
        /// When checked, and when AM05016 is blank and nothing was edited, the stored actual-length
        /// weight is passed to the preview and written into the Excel header.
        /// </summary>
        private System.Windows.Forms.CheckBox chkShowWeight;
    }
}
