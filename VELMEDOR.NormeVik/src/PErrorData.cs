/*
 * Lets the user correct the records of a data file that failed checks, then writes the corrected
 * records back into that same file. PErrorData_Load fetches several masters into fields and
 * hashtables, then SetErrData fills the grid with two rows per record. It marks the cells listed
 * in each record's ERRORLIST with the red "ERROR" style and adds a ShapeKakouMethod control to the
 * side panel for each distinct KakouMethod code. While the user edits, fgdErrData_ValidateEdit
 * re-styles cells using those masters and may run AutoCalcSize, which calls RetData and StrCalc.
 * btnOK_Click refuses to save while any red cell other than Material remains; otherwise SaveAsFile
 * rewrites the file. The caller must set DtError, FullPath, GenbaCD and AM33KEIJ before the form
 * loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using VELMEDOR.NCFrameWork;


namespace VELMEDOR.NormeVik
{
    public partial class PErrorData : BaseForm
    {
        // 列番号
        private const int COL_ROWNO = 0;
        /// <summary>
        /// Column indexes follow the order of strNames in SetErrData: 0 ROWNO, 1 Shape, 2 Kind, 3
        /// Material, 4 Kei, 5 Kisun, 6 Number, 7–14 the columns "1"–"8", 15 BIKOU. The hidden INDEX
        /// column is 16 and has no constant. The constant names do not match the grid column names:
        /// COL_KEISAKYU addresses Kind and COL_HINSYUKB addresses Kei.
        /// </summary>
        private const int COL_KEIJOUCODE = 1;
        private const int COL_KEISAKYU = 2;
        private const int COL_MATERIAL = 3;
        private const int COL_HINSYUKB = 4;
        private const int COL_KIRSUN = 5;
        private const int COL_HONSU = 6;
        /// <summary>
        /// Each record uses two grid rows. On the first row, columns 7–14 hold HATARAKI1–8. On the
        /// second row, they hold HATARAKI9–15 and then HANTI in column 14.
        /// </summary>
        private const int COL_KISN1 = 7;
        private const int COL_KISN2 = 8;
        private const int COL_KISN3 = 9;
        private const int COL_KISN4 = 10;
        private const int COL_KISN5 = 11;
        private const int COL_KISN6 = 12;
        private const int COL_KISN7 = 13;
        private const int COL_KISN8 = 14;
        private const int COL_BIKOU = 15;

        /// <summary>
        /// These circled digits are the tokens that AutoCalcSize replaces in the shape expression.
        /// Index i stands for slot i+1. Entries 0–7 take first-row values and entries 8–14 take
        /// second-row values, so the order of the array must not change.
        /// </summary>
        private string[] _strCalCount = new string[]
      {"①", "②", "③", "④", "⑤",
      "⑥", "⑦", "⑧", "⑨", "⑩",
      "⑪", "⑫", "⑬", "⑭", "⑮"
      };

        /// <summary>
        /// Holds the records supplied by the caller, in file order. Each DataRow needs ERRORLIST
        /// (an ArrayList of column codes), INDEX, KakouMethod, BIKOU and the data columns read in
        /// SetErrData. SaveAsFile walks it with its own counter that advances once per error line.
        /// </summary>
        private DataTable _dtError;
        /// <summary>
        /// Holds the shape master. It is queried by Select on the table AM33KEIJ, with AM33001 as
        /// the four-digit shape code. The same DataSet instance is handed to every ShapeKakouMethod
        /// control.
        /// </summary>
        private DataSet _dsAM33KEIJ = new DataSet();
        /// <summary>
        /// ProcessCmdKey sets this on every key. fgdErrData_KeyUp reads it to choose the direction
        /// of SelectNextControl, because by then the editor has already handled the key.
        /// </summary>
        private bool _bShift;
        private string _strGenbaCD;
        private int _nComment;
        /// <summary>
        /// Maps the key "AM37001-AM37002" to the whole DataRow. RetData reads it to supply a
        /// default or copied slot value when a slot cell is empty.
        /// </summary>
        private Hashtable _htAM37KOPTMst;
        /// <summary>
        /// Maps the key "AM34001-AM34003-AM34002" to an int. StrCalc adds the value it finds to the
        /// evaluated expression.
        /// </summary>
        private Hashtable _htYotyouMst;
        /// <summary>
        /// Records the top-left cell of the selection before the last change, taken in
        /// fgdErrData_BeforeSelChange. fgdErrData_SelChange reads only the column to tell which way
        /// the cursor was moving.
        /// </summary>
        private int _nOldRow;
        private int _nOldCol;
        /// <summary>
        /// btnOK_Click overwrites this with chkData.Checked after a successful save. The caller
        /// reads it through Check.
        /// </summary>
        private bool _bcheck;
        /// <summary>
        /// Holds the rows of AM43GKYO fetched for GenbaCD. GetMaterial and CheckKindCode filter it
        /// on AM43002 (the kind code) and AM43003 (Kei).
        /// </summary>
        private DataSet _dsAM43GKYO = new DataSet();
        /// <summary>
        /// Stays true until fgdErrData_StartEdit opens an editor on a column that has a case. While
        /// it is true, BeforeSelChange, SelChange and Enter do nothing, so setting up the grid does
        /// not open editors.
        /// </summary>
        private bool _bFirstSelected = true;
        /// <summary>
        /// fgdErrData_StartEdit sets this from the Kind of the row being edited in the Shape
        /// column. PShapeList and SupportChk receive it. It starts as "001" until the first Shape
        /// edit.
        /// </summary>
        private string _strHinsyuCD = "001";
        /// <summary>
        /// Evaluates the text of the Number column in ValidateEdit, so the value checked is the
        /// evaluated result, not the raw text.
        /// </summary>
        private CalculateExpression _kisnCalc = new CalculateExpression();
        private string _strFullPath = "";
        /// <summary>
        /// These defaults apply only if the AM30HINS master returns no row with the matching
        /// abbreviation. PErrorData_Load otherwise replaces each one with the AM30001 of a row
        /// whose AM30005 is D, N or S.
        /// </summary>
        private string _strKIND_D = "001"; // Ｄ品種のＣＤ
        private string _strKIND_N = "002"; // Ｎ品種のＣＤ
        private string _strKIND_S = "011"; // Ｓ品種のＣＤ
        /// <summary>
        /// Holds the INDEX of every loaded error record as both key and value. SaveAsFile compares
        /// it with the 1-based line number read as a string, so INDEX must equal the file line
        /// number of its record.
        /// </summary>
        private Hashtable _errDataS = new Hashtable();
        /// <summary>
        /// Starts as the same set as _errDataS. Deleting rows removes their INDEX, and Delete All
        /// clears it. SaveAsFile leaves out error lines whose INDEX is missing here.
        /// </summary>
        private Hashtable _hashRest = new Hashtable();
        /// <summary>
        /// Holds the shape codes that have a ShapeKakouMethod control. Values stay "" until
        /// btnOK_Click stores each control's KakouMethod. The caller sees it through
        /// HasKakouMethod.
        /// </summary>
        private Hashtable _hasKakouMethod = new Hashtable();
        /// <summary>
        /// Holds the position of the most recently placed ShapeKakouMethod control. While _nX is 0,
        /// ValidateEdit reuses the designer's shapeKakouMethod1 instead of creating a new control.
        /// </summary>
        private int _nX;
        private int _nY;

        public PErrorData()
        {
            InitializeComponent();
        }

        #region Property

        /// <summary>
        /// エラーデータを取得または設定します。
        /// </summary>
        public DataTable DtError
        {
            get
            {
                return this._dtError;
            }
            set
            {
                // SetErrData reads this table during Load, so it must be assigned before the form
                // is shown. A null table makes SetErrData throw; the exception is only logged, and
                // the grid keeps just its header.
                this._dtError = value;
            }
        }
        /// <summary>
        /// 現場CDを取得または設定します。
        /// </summary>
        public string GenbaCD
        {
            get
            {
                return this._strGenbaCD;
            }
            set
            {
                // PErrorData_Load puts this value in AM43001 of the AM43GKYO request. The Material
                // lookups then depend on the rows that request returns.
                this._strGenbaCD = value;
            }
        }
        /// <summary>
        /// データ内のコメントの処理方法を取得または設定します。
        /// </summary>
        public int Comment
        {
            get
            {
                return this._nComment;
            }
            set
            {
                this._nComment = value;
            }
        }
        /// <summary>
        /// ファイルパスを取得または設定します。
        /// </summary>
        public string FullPath
        {
            get
            {
                return this._strFullPath;
            }
            set
            {
                // SaveAsFile opens this path for reading, then deletes it and creates it again. It
                // must name the same file whose 1-based line numbers are the INDEX values in
                // DtError.
                this._strFullPath = value;
            }
        }
        /// <summary>
        /// 送出時にError時のデータを記録する。フラグを取得または設定します。
        /// </summary>
        public bool Check
        {
            get
            {
                return this._bcheck;
            }
            set
            {
                // Is written only by btnOK_Click, after the file was saved. Its value is whether
                // the ⑦ column was being treated as text.
                this._bcheck = value;
            }
        }
        /// <summary>
        /// 加工方法の一覧を取得または設定します。
        /// </summary>
        public Hashtable HasKakouMethod
        {
            get
            {
                return this._hasKakouMethod;
            }
            set
            {
                // After OK, the keys are shape codes and the values are each panel control's
                // KakouMethod. A caller may also pass a pre-filled table; SetErrData then skips
                // creating controls for codes it already contains.
                this._hasKakouMethod = value;
            }
        }
        /// <summary>
        /// AM33KEIJを取得または設定します。
        /// </summary>
        public DataSet AM33KEIJ
        {
            get
            {
                return this._dsAM33KEIJ;
            }
            set
            {
                // Must hold a table named AM33KEIJ before the user edits Shape, Kind, Kisun or
                // slot cells, because those handlers call Tables["AM33KEIJ"].Select.
                this._dsAM33KEIJ = value;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// Form_Loadイベント
        /// </summary>
        private void PErrorData_Load(object sender, EventArgs e)
        {
            // The masters are loaded before SetErrData because the panel controls it creates
            // receive these hashtables. Any exception, including a duplicate key in Add, is logged
            // and returns at once, so the grid is not filled.
            try
            {
                // 現場CD設定
                DINServerObject.AM43GKYODC daAM43GKYO = new DINServerObject.AM43GKYODC();
                // The request object carries the site code in AM43001.
                daAM43GKYO.AM43001 = this._strGenbaCD;
                this._dsAM43GKYO = ServiceApi.GetAM43GKYO(daAM43GKYO);
                if (this._dsAM43GKYO != null && this._dsAM43GKYO.Tables.Count > 0)
                {
                    // Makes Select filters on AM43GKYO compare strings case-sensitively. For
                    // example, "d" no longer matches "D" in GetMaterial and CheckKindCode.
                    this._dsAM43GKYO.Tables["AM43GKYO"].CaseSensitive = true;
                }

                // 品種マスタ
                DataSet tmpHinsyu = ServiceApi.GetAM30HINSList();
                if (tmpHinsyu != null && tmpHinsyu.Tables.Count > 0)
                {
                    // When several rows share an abbreviation, the last one wins. Rows with other
                    // abbreviations are ignored.
                    foreach (DataRow dr in tmpHinsyu.Tables["AM30HINS"].Rows)
                    {
                        String strKindCD = PFunc.ObjectToString(dr["AM30001"]).Trim();
                        String strKindFlgRyaku = PFunc.ObjectToString(dr["AM30005"]).Trim(); // 品種区分略称
                        if (strKindFlgRyaku == "D")
                        {
                            this._strKIND_D = strKindCD;
                        }
                        else if (strKindFlgRyaku == "N")
                        {
                            this._strKIND_N = strKindCD;
                        }
                        else if (strKindFlgRyaku == "S")
                        {
                            this._strKIND_S = strKindCD;
                        }
                    }
                }

                // 標準工法マスタ
                this._htAM37KOPTMst = new Hashtable();
                DINServerObject.AM37KOPTDC daAM37KOPT = new DINServerObject.AM37KOPTDC();
                // tmpHinsyu is reused here for the AM37KOPT result set; from this point it no
                // longer holds the kind master.
                tmpHinsyu = ServiceApi.GetAM37KOPTList(daAM37KOPT);
                if (tmpHinsyu != null && tmpHinsyu.Tables.Count > 0)
                {
                    foreach (DataRow dr in tmpHinsyu.Tables["AM37KOPT"].Rows)
                    {
                        // Builds the same key form that RetData uses. For example, shape "0095"
                        // and slot 3 give "0095-3". A repeated key makes Add throw, which ends
                        // Load.
                        String strKey = String.Format("{0}-{1}", PFunc.ObjectToString(dr["AM37001"]), PFunc.ObjectToString(dr["AM37002"]));
                        this._htAM37KOPTMst.Add(strKey, dr);
                    }
                }

                // 余長マスタ
                this._htYotyouMst = new Hashtable();
                DINServerObject.AM34KYOCDC daAM34KYOC = new DINServerObject.AM34KYOCDC();
                tmpHinsyu = ServiceApi.GetAM34KYOCList(daAM34KYOC);
                if (tmpHinsyu != null && tmpHinsyu.Tables.Count > 0)
                {
                    foreach (DataRow dr in tmpHinsyu.Tables["AM34KYOC"].Rows)
                    {
                        // StrCalc looks this up as shape-Kei-kind code. A hit therefore needs
                        // AM34001, AM34003 and AM34002 to hold those values, in that order.
                        String strKey = String.Format("{0}-{1}-{2}",
                            PFunc.ObjectToString(dr["AM34001"]),
                            PFunc.ObjectToString(dr["AM34003"]),
                            PFunc.ObjectToString(dr["AM34002"]));
                        this._htYotyouMst.Add(strKey, PFunc.ObjectToInt(dr["AM34004"]));
                    }
                }
                //----------------------------------------
                // 取込処理部
                //----------------------------------------
                this.SetErrData();
            }
             catch (Exception ex)
             {
                Log.WriteExceptionLog(ex);
                return;
            }
        }
        #region エラーデータ入力系イベント
        /// <summary>
        /// ⑦が備考として処理するチェックボックスの全角処理をする。
        /// </summary>
        private void txtEdit1_Enter(object sender, System.EventArgs e)
        {
            // Every time the shared editor receives focus, IME starts off. Hiragana input is
            // allowed only when the editor is named "txtKisn7" and chkData is checked.
            this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;
            if (this.txtEdit1.Name == "txtKisn7")
            {
                if (this.chkData.Checked == true)
                {
                    this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
                }
            }
        }
        /// <summary>
        /// チェックボックスのイベント
        /// </summary>
        private void chkData_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region FlexGridイベント処理

        /// <summary>
        /// セル単位で編集できるようにエディターを作成します。
        /// </summary>
        private void fgdErrData_StartEdit(object sender, RowColEventArgs e)
        {
            // Reconfigures the single shared TextBoxPlus before the grid shows it on a cell. It
            // copies the cell text, resets the name, input type, alignment and casing, matches the
            // cell background, and then applies settings for each column.
            try
            {
                // 編集不可なセルは対象外
                if (!this.fgdErrData.Cols[e.Col].AllowEditing)
                {
                    // Skips the read-only columns ROWNO and Material, which get no editor.
                    return;
                }

                this.txtEdit1.Multiline = true;

                // 値設定
                this.txtEdit1.Text = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, e.Col));

                // The name is reset on every edit. The Shape case renames it "txtKeijyouCD", which
                // DoActionF2 and ProcessCmdKey test before opening PShapeList.
                this.txtEdit1.Name = "txtEdit1";
                // Every column edits as Text, which overrides the Integer type set in the
                // designer.
                this.txtEdit1.InputType = TextBoxPlus.E_InputType.Text;
                this.txtEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.txtEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
                // The editor takes the cell's background so that an "ERROR" cell stays red while
                // it is being edited. A cell with no style gets the window color.
                CellStyle cs = this.fgdErrData.GetCellStyle(e.Row, e.Col);
                if (cs != null)
                {
                    this.txtEdit1.BackColor = cs.BackColor;
                }
                else
                {
                    this.txtEdit1.BackColor = System.Drawing.SystemColors.Window;
                }

                // 取込データにより入力モードをセットします。
                switch (e.Col)
                {
                    case COL_KEIJOUCODE:
                        // 形状コード
                        this.txtEdit1.MaxValue = 9999;
                        this.txtEdit1.MinValue = 1;
                        this.txtEdit1.FillZero = false;
                        this.txtEdit1.ReadOnly = false;
                        this.txtEdit1.Name = "txtKeijyouCD";
                        this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;
                        this.fgdErrData.Editor = this.txtEdit1;
                        this._bFirstSelected = false;
                        // Records the code of the row's kind for PShapeList and SupportChk. For
                        // example, Kind "DD" gives _strKIND_D, and unknown text gives "".
                        this._strHinsyuCD = GetKindCode(PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kind"))); // 品種取得
                        break;
                    case COL_KEISAKYU: // 品種
                        this.txtEdit1.MaxValue = 99999;
                        this.txtEdit1.MinValue = -99999;
                        // Kind is typed in upper case. AfterEdit upper-cases it again when storing
                        // it.
                        this.txtEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
                        this.txtEdit1.FillZero = false;
                        this.txtEdit1.ReadOnly = false;
                        this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;
                        this.fgdErrData.Editor = this.txtEdit1;
                        this._bFirstSelected = false;
                        break;
                    case COL_HINSYUKB: // 径
                        this.txtEdit1.MaxValue = 999;
                        this.txtEdit1.MinValue = 1;
                        this.txtEdit1.FillZero = false;
                        this.txtEdit1.ReadOnly = false;
                        this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;
                        this.fgdErrData.Editor = this.txtEdit1;
                        this._bFirstSelected = false;
                        break;
                    case COL_KIRSUN: // 切寸
                        // The editor range 1–13000 matches the range that ValidateEdit enforces
                        // for Kisun.
                        this.txtEdit1.MaxValue = 13000;
                        this.txtEdit1.MinValue = 1;
                        this.txtEdit1.FillZero = false;
                        this.txtEdit1.ReadOnly = false;
                        this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;
                        this.fgdErrData.Editor = this.txtEdit1;
                        this._bFirstSelected = false;
                        break;
                    case COL_HONSU: // 本数
                        this.txtEdit1.MaxValue = 9999999;
                        this.txtEdit1.MinValue = 1;
                        this.txtEdit1.FillZero = false;
                        this.txtEdit1.ReadOnly = false;
                        this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;
                        this.fgdErrData.Editor = this.txtEdit1;
                        this._bFirstSelected = false;
                        break;
                    // Slots "1"–"6" share these limits. Columns "7", "8" and BIKOU repeat the same
                    // settings in their own cases.
                    case COL_KISN1:
                    case COL_KISN2:
                    case COL_KISN3:
                    case COL_KISN4:
                    case COL_KISN5:
                    case COL_KISN6:
                        this.txtEdit1.MaxValue = 99999;
                        this.txtEdit1.MinValue = 1;
                        this.txtEdit1.FillZero = false;
                        this.txtEdit1.ReadOnly = false;
                        this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;
                        this.fgdErrData.Editor = this.txtEdit1;
                        this._bFirstSelected = false;
                        break;
                    case COL_KISN7:
                        this.txtEdit1.MaxValue = 99999;
                        this.txtEdit1.MinValue = 1;
                        this.txtEdit1.FillZero = false;
                        this.txtEdit1.ReadOnly = false;
                        this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;
                        fgdErrData.Editor = this.txtEdit1;
                        this._bFirstSelected = false;
                        break;
                    case COL_KISN8: // ⑧・ハンチ
                        this.txtEdit1.MaxValue = 99999;
                        this.txtEdit1.MinValue = 1;
                        this.txtEdit1.FillZero = false;
                        this.txtEdit1.ReadOnly = false;
                        this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;
                        fgdErrData.Editor = this.txtEdit1;
                        this._bFirstSelected = false;
                        break;
                    case COL_BIKOU: // 備考
                        this.txtEdit1.MaxValue = 99999;
                        this.txtEdit1.MinValue = 1;
                        this.txtEdit1.FillZero = false;
                        this.txtEdit1.ReadOnly = false;
                        this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;
                        fgdErrData.Editor = this.txtEdit1;
                        this._bFirstSelected = false;
                        break;
                }
                this.txtEdit1.Visible = true;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// SelChange前のイベント
        /// </summary>
        private void fgdErrData_BeforeSelChange(object sender, RangeEventArgs e)
        {
            try
            {
                // Before the first edit, no previous position is recorded, so _nOldCol keeps its
                // default of 0.
                if (this._bFirstSelected)
                {
                    return;
                }

                // 保持
                this._nOldRow = e.OldRange.TopRow;
                this._nOldCol = e.OldRange.LeftCol;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// SelChangeイベント
        /// </summary>
        private void fgdErrData_SelChange(object sender, EventArgs e)
        {
            // Keeps the grid in edit mode as the cursor moves. Landing on an editable data cell
            // opens the editor there. Landing on a read-only column is redirected according to the
            // column the cursor came from.
            try
            {
                if (this._bFirstSelected)
                {
                    return;
                }

                this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Off;

                int nRow = this.fgdErrData.Row;
                int nCol = this.fgdErrData.Col;

                // Row 0 is the header and column 0 is the row number, so both are excluded from
                // automatic editing.
                if (nRow >= 1 && nCol >= 1 && this.fgdErrData.Cols[nCol].AllowEditing)
                {
                    this.fgdErrData.StartEditing(nRow, nCol);
                }
                else if (this.fgdErrData.Cols[nCol].AllowEditing == false)
                {
                    // Material lies between Kind and Kei. Coming from Kind, the cursor moves on to
                    // Kei (nCol + 1). Coming from Kei, it goes back to Kind. From any other
                    // column, the cursor stays on Material without an editor.
                    if (nCol == COL_MATERIAL)
                    {
                        if (this._nOldCol == COL_KEISAKYU)
                        {
                            this.fgdErrData.StartEditing(nRow, nCol + 1);
                        }
                        else if (this._nOldCol == COL_HINSYUKB)
                        {
                            this.fgdErrData.StartEditing(nRow, COL_KEISAKYU);
                        }
                    }
                    // Moving across past the last column lands on column 0. When the previous
                    // column was "8", editing continues on the row's first editable cell.
                    if (nCol == COL_ROWNO && this._nOldCol == COL_KISN8)
                    {
                        // 偶数行は①列へ、奇数行は形状列へ移動
                        if (nRow % 2 == 0)
                        {
                            // Shape is merged over both rows of a pair, so the second (even) row
                            // starts at the column named "1", not at Shape.
                            this.fgdErrData.StartEditing(nRow, this.fgdErrData.Cols["1"].DataIndex);
                        }
                        else
                        {
                            this.fgdErrData.StartEditing(nRow, COL_KEIJOUCODE);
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
        /// KeyUpイベント
        /// </summary>
        private void fgdErrData_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Runs after the grid has handled the key, so nRow and nCol are the position after
                // the move. In some edge positions editing restarts on the current cell. Tab, or
                // Enter on the last cell, moves focus to the next control on the form.
                int nRow = this.fgdErrData.Row;
                int nCol = this.fgdErrData.Col;

                if (e.KeyCode == Keys.Tab)
                {
                    if (nRow >= 1)
                    {
                        // Moves forward unless Shift was held, wrapping around and including
                        // nested controls.
                        this.SelectNextControl(this.ActiveControl, !this._bShift, true, true, false);
                    }
                }
                else if (e.KeyCode == Keys.Left)
                {
                    if (nRow >= 1 && nCol == COL_KEIJOUCODE && this.fgdErrData.Cols[nCol].AllowEditing)
                    {
                        this.fgdErrData.StartEditing(nRow, nCol);
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (nCol > COL_KEISAKYU && nRow == 2)
                    {
                        this.fgdErrData.StartEditing(nRow, nCol);
                    }
                }
                else if (e.KeyCode == Keys.Right)
                {
                    if (nRow >= 1 && nCol == COL_KISN7 && this.fgdErrData.Cols[nCol].AllowEditing)
                    {
                        this.fgdErrData.StartEditing(nRow, nCol);
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Down on the last row cannot move any further, so the editor is reopened
                    // where it is.
                    if (nCol > COL_KEISAKYU && nRow == this.fgdErrData.Rows.Count - 1)
                    {
                        this.fgdErrData.StartEditing(nRow, nCol);
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter on column "8" of the last row is the end of the data, so focus leaves
                    // the grid. The direction again comes from _bShift.
                    if (nRow >= 1 && nCol >= 1 && nRow == this.fgdErrData.Rows.Count - 1 && nCol == COL_KISN8)
                    {
                        this.SelectNextControl(this.ActiveControl, !this._bShift, true, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Enterイベント
        /// </summary>
        private void fgdErrData_Enter(object sender, EventArgs e)
        {
            try
            {
                int nRow = this.fgdErrData.Row;
                int nCol = this.fgdErrData.Col;

                // When focus returns to the grid after the first edit, the editor reopens on the
                // current cell. Tabbing back in therefore lands straight in the editor.
                if (!this._bFirstSelected && nRow >= 1 && nCol >= 1 && this.fgdErrData.Cols[nCol].AllowEditing)
                {
                    this.fgdErrData.StartEditing();
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        private void fgdErrData_Click(object sender, EventArgs e)
        {
            try
            {
                // MouseRow and MouseCol give the clicked cell. The header row and the row-number
                // column are left to the grid's own selection.
                int nRow = this.fgdErrData.MouseRow;
                int nCol = this.fgdErrData.MouseCol;
                if (nRow >= 1 && nCol >= 1 && this.fgdErrData.Cols[nCol].AllowEditing)
                {
                    this.fgdErrData.StartEditing(nRow, nCol);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// マウス編集不可
        /// </summary>
        private void fgdErrData_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            // Cancels clicks on read-only data columns and any hit that is not a cell. Column 0 is
            // let through, so ListBox-mode row selection still works for btnDelete_Click, which
            // reads Rows.Selected.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                HitTestInfo hitTest;
                hitTest = this.fgdErrData.HitTest(e.X, e.Y);
                if (hitTest.Type == HitTestTypeEnum.Cell)
                {
                    if (hitTest.Column > 0 && this.fgdErrData.Cols[hitTest.Column].AllowEditing == false)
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
        /// AfterEditイベント
        /// </summary>
        private void fgdErrData_AfterEdit(object sender, RowColEventArgs e)
        {
            // Normalises the stored text after ValidateEdit has styled the cell. Codes are padded
            // with zeros, Kind is upper-cased, and numeric columns lose leading zeros or become
            // empty when the value is zero.
            try
            {
                //編集後のデータ
                String str = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, e.Col));
                switch (e.Col)
                {
                    case COL_KEIJOUCODE:
                        #region  [ 形状コード ]
                        // Shape becomes four digits; for example "95" becomes "0095". Zero,
                        // negative or non-integer text is left as typed.
                        if (PFunc.IsInteger(str))
                        {
                            if (PFunc.StringToInt(str, 0) > 0)
                            {
                                str = str.PadLeft(4, '0');
                                this.fgdErrData.SetData(e.Row, e.Col, str);
                            }
                        }
                        #endregion
                        break;
                    case COL_KEISAKYU:
                        #region  [ 品種 ]
                        if (!PFunc.IsEmpty(str))
                        {
                            string upWord = str.ToUpper();
                            this.fgdErrData.SetData(e.Row, e.Col, upWord);
                        }
                        #endregion
                        break;
                    case COL_MATERIAL:
                    case COL_HINSYUKB:
                        #region  [ 材質 or 径 ]
                        // Kei becomes three digits; for example "5" becomes "005". Material is
                        // read-only, so only Kei reaches this case through editing.
                        if (PFunc.IsInteger(str))
                        {
                            if (PFunc.StringToInt(str, 0) > 0)
                            {
                                str = str.PadLeft(3, '0');
                                this.fgdErrData.SetData(e.Row, e.Col, str);
                            }
                        }
                        #endregion
                        break;
                    case COL_KIRSUN:
                    case COL_HONSU:
                    case COL_KISN1:
                    case COL_KISN2:
                    case COL_KISN3:
                    case COL_KISN4:
                    case COL_KISN5:
                    case COL_KISN6:
                        #region  [ 切寸、本数、①～⑥ ]
                        // Integer text is rewritten through int: "0120" becomes "120" and "0"
                        // becomes empty. Non-integer text stays as typed.
                        if (PFunc.IsInteger(str))
                        {
                            int nNum = PFunc.StringToInt(str, 0);
                            if (nNum == 0)
                            {
                                this.fgdErrData.SetData(e.Row, e.Col, "");
                            }
                            else
                            {
                                this.fgdErrData.SetData(e.Row, e.Col, nNum.ToString());
                            }
                        }
                        #endregion
                        break;
                    case COL_KISN7:
                        #region  [ ⑦ ]
                        // When chkData is checked, column "7" may hold text, so it is stored as
                        // typed.
                        if (this.chkData.Checked == false)
                        {
                            // 数値チェックのみ可能
                            if (PFunc.IsInteger(str))
                            {
                                int nNum = PFunc.StringToInt(str, 0);
                                if (nNum == 0)
                                {
                                    this.fgdErrData.SetData(e.Row, e.Col, "");
                                }
                                else
                                {
                                    this.fgdErrData.SetData(e.Row, e.Col, nNum.ToString());
                                }
                            }
                        }
                        #endregion
                        break;
                    case COL_KISN8:
                        #region  [ ⑧ ]
                        // Column "8" follows chkData in the same way as column "7".
                        if (this.chkData.Checked == false)
                        {
                            // 数値チェックのみ可能
                            if (PFunc.IsInteger(str))
                            {
                                int nNum = PFunc.StringToInt(str, 0);
                                if (nNum == 0)
                                {
                                    this.fgdErrData.SetData(e.Row, e.Col, "");
                                }
                                else
                                {
                                    this.fgdErrData.SetData(e.Row, e.Col, nNum.ToString());
                                }
                            }
                        }
                        break;
                        #endregion
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// OwnerDrawCellイベント
        /// </summary>
        private void fgdErrData_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            #region 0列目情報表示処理

            try
            {
                // Row numbers are drawn rather than stored. Both rows of a pair show the record
                // number; for example, rows 3 and 4 give Ceiling(1.5) = 2 and Ceiling(2.0) = 2.
                if (e.Row >= this.fgdErrData.Rows.Fixed && e.Col == COL_ROWNO)
                {
                    e.Text = Math.Ceiling(e.Row / 2d).ToString();
                }

                // On a selected row, and on the row just above a selected row, the cell's own
                // style replaces the selection highlight. An "ERROR" cell therefore stays red, and
                // a cell without a style draws with Normal.
                if (e.Row >= this.fgdErrData.Rows.Fixed && e.Col > COL_ROWNO)
                {
                    if (this.fgdErrData.Rows[e.Row].Selected)
                    {
                        CellStyle cs = this.fgdErrData.GetCellStyle(e.Row, e.Col);
                        if (cs != null)
                        {
                            e.Style = cs;
                        }
                        else
                        {
                            e.Style = this.fgdErrData.Styles.Normal;
                        }
                    }
                    else if (e.Row + 1 < this.fgdErrData.Rows.Count && this.fgdErrData.Rows[e.Row].Selected == false && this.fgdErrData.Rows[e.Row + 1].Selected)
                    {
                        CellStyle cs = this.fgdErrData.GetCellStyle(e.Row, e.Col);
                        if (cs != null)
                        {
                            e.Style = cs;
                        }
                        else
                        {
                            e.Style = this.fgdErrData.Styles.Normal;
                        }
                    }
                }
            }
            catch
            {
            }

            #endregion
        }

        /// <summary>
        /// ValidateEditイベント
        /// </summary>
        private void fgdErrData_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Checks the editor text before it is committed and sets "ERROR" or "NOERROR" on this
            // cell and on related cells. It never sets e.Cancel, so invalid text is kept and only
            // marked. btnOK_Click refuses to save while a red cell remains.
            try
            {
                // strOld is the value stored in the cell and strNew is the editor text. Most
                // branches act only when the two differ.
                String strOld = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, e.Col));
                String strNew = this.fgdErrData.Editor.Text;
                //径コード
                String strOldKei = "";
                //品種
                String strKind = "";
                //素材CD
                String strKeijyouCD = "";
                //品種CD
                String kindCD = "";
                //形状マスタ検索
                String strKeiShouCD = "";

                switch (e.Col)
                {
                    #region 形状CD処理
                    case COL_KEIJOUCODE:
                        if (!PFunc.IsEmpty(strNew))
                        {
                            // The comparison uses the padded text because AfterEdit stores Shape
                            // as four digits. Typing "95" over "0095" therefore does nothing.
                            if (strNew.PadLeft(4, '0') != strOld)
                            {
                                // The first lookup requires a non-blank AM33005. A shape that
                                // exists but has a blank AM33005 fails here and goes to the second
                                // lookup.
                                strKeiShouCD = String.Format("AM33001 = '{0}' AND TRIM(AM33005) <> ''", strNew.PadLeft(4, '0'));

                                DataRow[] drAM33KEIJ = this._dsAM33KEIJ.Tables["AM33KEIJ"].Select(strKeiShouCD);

                                if (drAM33KEIJ.Length == 0)
                                {
                                    this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");

                                    strKeiShouCD = String.Format("AM33001 = '{0}' ", strNew.PadLeft(4, '0'));

                                    // A shape found only by the second lookup stays red. It also
                                    // gets a ShapeKakouMethod control and a _hasKakouMethod entry,
                                    // once per shape code.
                                    drAM33KEIJ = this._dsAM33KEIJ.Tables["AM33KEIJ"].Select(strKeiShouCD);

                                    if (drAM33KEIJ.Length != 0)
                                    {
                                        if (this._hasKakouMethod.Contains(strNew.PadLeft(4, '0')) == false)
                                        {
                                            // Reopens the side panel if SetErrData hid it, and
                                            // restores the dialog and grid sizes to the designer
                                            // layout.
                                            if (this.pnlKakouMethod.Visible == false)
                                            {
                                                this.pnlKakouMethod.Visible = true;
                                                this.Size = new Size(980, 682);
                                                this.fgdErrData.Size = new Size(800, 564);
                                            }

                                            // 加工方法コントロールの名前は"skm"+形状コード
                                            string conName = string.Format("skm{0}", strNew.PadLeft(4, '0'));
                                            // The search includes nested controls, so a control
                                            // already created for this code is not created again.
                                            // This matters after btnDelete_Click has removed the
                                            // code from _hasKakouMethod but left its control in
                                            // place.
                                            Control[] cons = pnlKakouMethod.Controls.Find(conName, true);
                                            if (cons == null || cons.Length == 0)
                                            {
                                                // While _nX is still 0, the designer's
                                                // shapeKakouMethod1 takes this shape. Each later
                                                // shape gets a new control.
                                                if (this._nX == 0)
                                                {
                                                    // 加工方法画面コントロールのアレンジ
                                                    // 場所取得
                                                    this._nX = this.shapeKakouMethod1.Location.X;
                                                    this._nY = this.shapeKakouMethod1.Location.Y;
                                                    this.shapeKakouMethod1.ShapeNo = strNew.PadLeft(4, '0');
                                                    this.shapeKakouMethod1.Name = "skm" + strNew.PadLeft(4, '0');
                                                    this.shapeKakouMethod1.AM33KEIJ = this._dsAM33KEIJ;
                                                    this.shapeKakouMethod1.FgdErrData = this.fgdErrData;
                                                    this.shapeKakouMethod1.HTAM37KOPTMst = this._htAM37KOPTMst;
                                                    this.shapeKakouMethod1.HTYotyouMst = this._htYotyouMst;
                                                }
                                                else
                                                {
                                                    ShapeKakouMethod skmTmp = new ShapeKakouMethod();

                                                    // Each new control is placed 78 pixels below the
                                                    // last one, and _nY moves with it: Y 55, then 133,
                                                    // then 211.
                                                    skmTmp.Location = new Point(this._nX, this._nY + 78);
                                                    skmTmp.ShapeNo = strNew.PadLeft(4, '0');
                                                    skmTmp.Name = "skm" + strNew.PadLeft(4, '0');
                                                    skmTmp.AM33KEIJ = this._dsAM33KEIJ;
                                                    skmTmp.HTAM37KOPTMst = this._htAM37KOPTMst;
                                                    skmTmp.HTYotyouMst = this._htYotyouMst;
                                                    skmTmp.FgdErrData = this.fgdErrData;
                                                    this.pnlKakouMethod.Controls.Add(skmTmp);

                                                    this._nY = skmTmp.Location.Y;
                                                }
                                                // The entry starts with an empty value. btnOK_Click
                                                // fills in the method chosen in the control.
                                                this._hasKakouMethod.Add(strNew.PadLeft(4, '0'), "");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // 支持可能なデータか
                                    if (this.SupportChk(this._strHinsyuCD, strNew.PadLeft(4, '0')))
                                    {
                                        // The cell becomes normal, and the shape code it replaced
                                        // loses its _hasKakouMethod entry. The panel control for
                                        // that code stays.
                                        this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");

                                        if (this._hasKakouMethod.Contains(strOld))
                                        {
                                            this._hasKakouMethod.Remove(strOld);
                                        }

                                        //値がなければ自動設定
                                        if (PFunc.IsEmpty(PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kisun"))))
                                        {
                                            strOldKei = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kei")).PadLeft(3, '0');
                                            strKind = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kind"));

                                            // nCol is the Shape column, which matches no slot
                                            // column 7–14. The last argument is therefore not
                                            // substituted, and every slot comes from the grid or
                                            // from RetData.
                                            int nCutLength = this.AutoCalcSize(strNew.PadLeft(4, '0'), strOldKei, strKind, e.Row, e.Col, PFunc.ObjectToInt(strNew));
                                            int nIndex = e.Row;
                                            // Kisun is merged across the pair, so its style is
                                            // kept on the odd first row. For example, editing row
                                            // 4 styles row 3.
                                            if (e.Row % 2 == 0)
                                            {
                                                nIndex = e.Row - 1;
                                            }
                                            if (nCutLength <= 0)
                                            {
                                                this.fgdErrData.SetCellStyle(nIndex, COL_KIRSUN, "ERROR");
                                            }
                                            else
                                            {
                                                this.fgdErrData.SetCellStyle(nIndex, COL_KIRSUN, "NOERROR");
                                            }

                                        }
                                    }
                                    else
                                    {
                                        this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                    }

                                    // The row's kind code passes if it equals AM33006, AM33089 or
                                    // AM33090 of the shape row. If none match and at least one of
                                    // them is set, a non-empty kind code marks Shape red. An empty
                                    // kind code is never flagged here.
                                    bool blnFlag = false;

                                    kindCD = GetKindCode(PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kind")));
                                    if (!PFunc.IsEmpty(kindCD))
                                    {
                                        if (kindCD == PFunc.ObjectToString(drAM33KEIJ[0]["AM33006"]))
                                        {
                                            blnFlag = true;
                                        }
                                        else if (kindCD == PFunc.ObjectToString(drAM33KEIJ[0]["AM33089"]))
                                        {
                                            blnFlag = true;
                                        }
                                        else if (kindCD == PFunc.ObjectToString(drAM33KEIJ[0]["AM33090"]))
                                        {
                                            blnFlag = true;
                                        }
                                        else
                                        {
                                            blnFlag = false;
                                        }
                                    }
                                    if (blnFlag == false)
                                    {
                                        if (!PFunc.IsEmpty(PFunc.ObjectToString(drAM33KEIJ[0]["AM33006"])) || !PFunc.IsEmpty(PFunc.ObjectToString(drAM33KEIJ[0]["AM33089"])) || !PFunc.IsEmpty(PFunc.ObjectToString(drAM33KEIJ[0]["AM33090"])))
                                        {
                                            if (!PFunc.IsEmpty(kindCD))
                                            {
                                                // 対象外形状：対象外品種
                                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Empty Shape text is always marked as an error.
                            this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                        }
                        break;
                    #endregion
                    #region 形状材質処理
                    // Kind edit: CheckKindCode validates the kind against AM43GKYO, GetMaterial
                    // derives Material from Kind and Kei, and then the row's shape is checked
                    // again against the new kind.
                    case COL_KEISAKYU:
                        // Kei is padded to three digits to match AM43003 in the GetMaterial
                        // filter; for example "5" becomes "005".
                        strOldKei = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kei")).PadLeft(3, '0');

                        if (!PFunc.IsEmpty(strNew))
                        {
                            if (strNew != strOld)
                            {
                                // The text is upper-cased here because the AM43GKYO filters are
                                // case-sensitive, and AfterEdit upper-cases the stored value only
                                // after this handler runs.
                                if (this.CheckKindCode(strNew.ToUpper()))
                                {
                                    this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");

                                    // GetMaterial returns "" when there is no match, so the else
                                    // branch stores an empty Material.
                                    strKeijyouCD = GetMaterial(strNew.ToUpper(), strOldKei);
                                    if (!PFunc.IsEmpty(strKeijyouCD))
                                    {
                                        this.fgdErrData.SetData(e.Row, "Material", strKeijyouCD);
                                        this.fgdErrData.SetCellStyle(e.Row, COL_HINSYUKB, "NOERROR");
                                        this.fgdErrData.SetCellStyle(e.Row, COL_MATERIAL, "NOERROR");
                                    }
                                    else
                                    {
                                        //素材情報が見当たらないときは径・素材両方エラー
                                        this.fgdErrData.SetCellStyle(e.Row, COL_MATERIAL, "ERROR");
                                        this.fgdErrData.SetCellStyle(e.Row, COL_HINSYUKB, "ERROR");
                                        this.fgdErrData.SetData(e.Row, "Material", strKeijyouCD);
                                    }
                                }
                                else
                                {
                                    //品種がないときは径・素材両方エラー
                                    this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                    this.fgdErrData.SetCellStyle(e.Row, COL_MATERIAL, "ERROR");
                                    this.fgdErrData.SetCellStyle(e.Row, COL_HINSYUKB, "ERROR");
                                    this.fgdErrData.SetData(e.Row, "Material", strKeijyouCD);
                                }

                                //形状CDが数値入力されているときは存在チェック
                                if (PFunc.IsInteger(PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Shape"))))
                                {
                                    strKeiShouCD = String.Format("AM33001 = '{0}' AND TRIM(AM33005) <> '' ", PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Shape")).PadLeft(4, '0'));

                                    DataRow[] drAM33KEIJ = this._dsAM33KEIJ.Tables["AM33KEIJ"].Select(strKeiShouCD);

                                    if (drAM33KEIJ.Length != 0)
                                    {
                                        bool blnFlag = false;
                                        kindCD = GetKindCode(strNew);
                                        if (!PFunc.IsEmpty(kindCD))
                                        {
                                            if (kindCD == PFunc.ObjectToString(drAM33KEIJ[0]["AM33006"]))
                                            {
                                                blnFlag = true;
                                            }
                                            else if (kindCD == PFunc.ObjectToString(drAM33KEIJ[0]["AM33089"]))
                                            {
                                                blnFlag = true;
                                            }
                                            else if (kindCD == PFunc.ObjectToString(drAM33KEIJ[0]["AM33090"]))
                                            {
                                                blnFlag = true;
                                            }
                                            else
                                            {
                                                blnFlag = false;
                                            }
                                        }

                                        if (blnFlag == false)
                                        {
                                            if (!PFunc.IsEmpty(PFunc.ObjectToString(drAM33KEIJ[0]["AM33006"])) || !PFunc.IsEmpty(PFunc.ObjectToString(drAM33KEIJ[0]["AM33089"])) || !PFunc.IsEmpty(PFunc.ObjectToString(drAM33KEIJ[0]["AM33090"])))
                                            {
                                                if (!PFunc.IsEmpty(kindCD))
                                                {
                                                    // 対象外形状：対象外品種
                                                    this.fgdErrData.SetCellStyle(e.Row, COL_KEIJOUCODE, "ERROR");
                                                }
                                                else
                                                {
                                                    // 対象外形状
                                                    this.fgdErrData.SetCellStyle(e.Row, COL_KEIJOUCODE, "NOERROR");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //エラー中の形状コードが指定されていたら
                                            this.fgdErrData.SetCellStyle(e.Row, COL_KEIJOUCODE, "NOERROR");
                                        }


                                    }
                                }
                            }
                        }
                        else
                        {
                            //形状CDが無効なら取得しない
                            if (PFunc.IsInteger(PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Shape"))))
                            {
                                strKeiShouCD = String.Format("AM33001 = '{0}'", PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Shape")).PadLeft(4, '0'));

                                DataRow[] drAM33KEIJ = this._dsAM33KEIJ.Tables["AM33KEIJ"].Select(strKeiShouCD);

                                if (drAM33KEIJ.Length != 0)
                                {
                                    this.fgdErrData.SetCellStyle(e.Row, COL_KEIJOUCODE, "NOERROR");
                                }
                            }
                            //素材情報が見当たらないときは径・素材両方エラー
                            this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                            this.fgdErrData.SetCellStyle(e.Row, COL_MATERIAL, "ERROR");
                            this.fgdErrData.SetCellStyle(e.Row, COL_HINSYUKB, "ERROR");
                        }
                        break;
                    #endregion
                    #region 径処理
                    // Kei edit: Material is looked up from the row's current Kind and the new Kei.
                    // When a Material is found, Kei, Kind and Material all become normal.
                    case COL_HINSYUKB:
                        strKind = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kind"));
                        if (!PFunc.IsEmpty(strNew))
                        {
                            if (strNew != strOld)
                            {
                                if (this.CheckKindCode(strKind))
                                {
                                    // Non-integer Kei skips the lookup and leaves strKeijyouCD
                                    // empty, so it falls into the error branch.
                                    if (PFunc.IsInteger(strNew))
                                    {
                                        strKeijyouCD = GetMaterial(strKind, strNew.PadLeft(3, '0'));
                                    }
                                    if (!PFunc.IsEmpty(strKeijyouCD))
                                    {
                                        this.fgdErrData.SetData(e.Row, "Material", strKeijyouCD);
                                        this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");
                                        this.fgdErrData.SetCellStyle(e.Row, COL_KEISAKYU, "NOERROR");
                                        this.fgdErrData.SetCellStyle(e.Row, COL_MATERIAL, "NOERROR");
                                    }
                                    else
                                    {
                                        //素材情報が見当たらないときは径・素材両方エラー
                                        this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                        this.fgdErrData.SetCellStyle(e.Row, COL_MATERIAL, "ERROR");

                                        this.fgdErrData.SetData(e.Row, "Material", strKeijyouCD);
                                    }
                                }
                                else
                                {
                                    this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                    this.fgdErrData.SetCellStyle(e.Row, COL_MATERIAL, "ERROR");
                                    this.fgdErrData.SetCellStyle(e.Row, COL_HINSYUKB, "ERROR");
                                    this.fgdErrData.SetData(e.Row, "Material", "");
                                }
                            }
                        }
                        else
                        {
                            this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                            this.fgdErrData.SetCellStyle(e.Row, COL_MATERIAL, "ERROR");
                        }
                        break;
                    #endregion
                    #region 切寸処理
                    // The style is reset first. Empty text runs AutoCalcSize from the row's Shape,
                    // Kei and Kind; column 5 matches no slot, so the 0 passed in is not used.
                    // Otherwise only 1–13000 passes, so 0 and 13001 are both red.
                    case COL_KIRSUN:
                        this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");
                        //値がなければ自動設定
                        if (PFunc.IsEmpty(strNew))
                        {
                            strOldKei = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kei")).PadLeft(3, '0');
                            strKind = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kind"));
                            String strShape = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Shape"));

                            if (this.AutoCalcSize(strShape, strOldKei, strKind, e.Row, e.Col, PFunc.ObjectToInt(strNew)) <= 0)
                            {
                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                            }
                            else
                            {
                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");
                            }
                        }
                        else
                        {
                            int nNum = PFunc.ObjectToInt(strNew);
                            if (nNum < 1 || nNum > 13000)
                            {
                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                            }
                            else
                            {
                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");
                            }
                        }
                        break;
                    #endregion
                    #region 本数処理
                    // The text is evaluated as an expression. A failed evaluation counts as 0.
                    // Only 1–999999 passes, so 1000000 is red, and empty text is red as well.
                    case COL_HONSU:
                        if (!PFunc.IsEmpty(strNew))
                        {
                            int val = 0;
                            try
                            {
                                val = (int)this._kisnCalc.evaluate(strNew.ToString());
                            }
                            catch
                            {
                                val = 0;
                            }
                            if (val <= 0)
                            {
                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                            }
                            else if (val > 999999)
                            {
                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                            }
                            else
                            {
                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");
                            }
                        }
                        else
                        {
                            this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                        }
                        break;
                    #endregion
                    #region 加工データチェック
                    // Slots "1"–"7": the style is reset first. If Kisun is empty, the typed value
                    // is written into the cell as an int and AutoCalcSize is run. The Kisun cell
                    // on the pair's odd row then gets the style that matches the result.
                    case COL_KISN1:
                    case COL_KISN2:
                    case COL_KISN3:
                    case COL_KISN4:
                    case COL_KISN5:
                    case COL_KISN6:
                    case COL_KISN7:
                        //エラー表記リセット
                        this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");
                        //値がなければ自動設定
                        if (PFunc.IsEmpty(PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kisun"))))
                        {
                            this.fgdErrData.SetData(e.Row, e.Col, PFunc.ObjectToInt(strNew));
                            strOldKei = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kei")).PadLeft(3, '0');
                            strKind = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kind"));
                            String strShape = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Shape"));
                            // Passing e.Col and the typed value lets AutoCalcSize use the new
                            // value for this column's slot on the edited row.
                            int nCutLength = this.AutoCalcSize(strShape, strOldKei, strKind, e.Row, e.Col, PFunc.ObjectToInt(strNew));
                            int nIndex = e.Row;
                            if (e.Row % 2 == 0)
                            {
                                nIndex = e.Row - 1;
                            }
                            if (nCutLength <= 0)
                            {
                                this.fgdErrData.SetCellStyle(nIndex, COL_KIRSUN, "ERROR");
                            }
                            else
                            {
                                this.fgdErrData.SetCellStyle(nIndex, COL_KIRSUN, "NOERROR");
                            }
                        }

                        // Non-empty text must be an integer from 0 to 99999. Column "7" skips this
                        // check when chkData is checked, because it may then hold text.
                        if (!PFunc.IsEmpty(strNew))
                        {
                            if (e.Col != COL_KISN7)
                            {
                                if (PFunc.IsInteger(strNew))
                                {
                                    int nNum = PFunc.ObjectToInt(strNew);
                                    if (nNum < 0 || nNum > 99999)
                                    {
                                        this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                    }
                                }
                                else
                                {
                                    this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                }
                            }
                            else
                            {
                                if (this.chkData.Checked == false)
                                {
                                    if (PFunc.IsInteger(strNew))
                                    {
                                        int nNum = PFunc.ObjectToInt(strNew);
                                        if (nNum < 0 || nNum > 99999)
                                        {
                                            this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                        }
                                    }
                                    else
                                    {
                                        this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                    }
                                }
                            }
                        }
                        break;
                    // Column "8": on odd rows it is slot ⑧ and follows the auto-calculation path
                    // of the other slots. On even rows it holds HANTI, which must be an integer
                    // from 0 to 99.
                    case COL_KISN8:
                        this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");

                        if (e.Row % 2 != 0)
                        {
                            //値がなければ自動設定
                            if (PFunc.IsEmpty(PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kisun"))))
                            {
                                this.fgdErrData.SetData(e.Row, e.Col, PFunc.ObjectToInt(strNew));
                                strOldKei = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kei")).PadLeft(3, '0');
                                strKind = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Kind"));
                                String strShape = PFunc.ObjectToString(this.fgdErrData.GetData(e.Row, "Shape"));
                                int nCutLength = this.AutoCalcSize(strShape, strOldKei, strKind, e.Row, e.Col, PFunc.ObjectToInt(strNew));

                                int nIndex = e.Row;
                                if (e.Row % 2 == 0)
                                {
                                    nIndex = e.Row - 1;
                                }
                                if (nCutLength <= 0)
                                {
                                    this.fgdErrData.SetCellStyle(nIndex, COL_KIRSUN, "ERROR");
                                }
                                else
                                {
                                    this.fgdErrData.SetCellStyle(nIndex, COL_KIRSUN, "NOERROR");
                                }
                            }

                            if (!PFunc.IsEmpty(strNew))
                            {
                                if (e.Col != COL_KISN8)
                                {
                                    if (PFunc.IsInteger(strNew))
                                    {
                                        int nNum = PFunc.ObjectToInt(strNew);
                                        if (nNum < 0 || nNum > 99999)
                                        {
                                            this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                        }
                                    }
                                    else
                                    {
                                        this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                    }
                                }
                                else
                                {
                                    if (this.chkData.Checked == false)
                                    {
                                        if (PFunc.IsInteger(strNew))
                                        {
                                            int nNum = PFunc.ObjectToInt(strNew);
                                            if (nNum < 0 || nNum > 99999)
                                            {
                                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                            }
                                        }
                                        else
                                        {
                                            this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                        }
                                    }
                                }
                            }
                        }
                        else if (!PFunc.IsEmpty(strNew))
                        {
                            if (PFunc.IsInteger(strNew))
                            {
                                int nNum = PFunc.ObjectToInt(strNew);
                                if (nNum < 0 || nNum > 99)
                                {
                                    this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                                }
                            }
                            else
                            {
                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                            }
                        }
                        break;

                    #endregion
                    #region 備考
                    case COL_BIKOU:
                        if (!PFunc.IsEmpty(strNew))
                        {
                            // バイト数大きいときはエラー
                            if (Encoding.Default.GetByteCount(strNew.Trim()) >= 37)
                            {
                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "ERROR");
                            }
                            else
                            {
                                this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");
                            }
                        }
                        else
                        {
                            this.fgdErrData.SetCellStyle(e.Row, e.Col, "NOERROR");
                        }
                        break;
                        #endregion
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        #endregion

        #region ボタンクリックイベント

        /// <summary>
        /// すべて削除ボタンのイベント
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // After confirmation, every data row is removed (the header row is kept) and both
            // _hashRest and _hasKakouMethod are emptied. _errDataS is kept, so SaveAsFile still
            // recognises every error line but writes none of them.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                this.ErrMsg = new ErrorMessage("CM00273");
                if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    // Redraw is switched back on in finally, whichever branch runs.
                    this.fgdErrData.Redraw = false;
                    this.fgdErrData.Rows.Count = 1;
                    this._hashRest.Clear();
                    this._hasKakouMethod.Clear();
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdErrData.Redraw = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 削除ボタンのイベント
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.ErrMsg = new ErrorMessage("CM00274");
                if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    this.fgdErrData.Redraw = false;
                    string shapeNo = "";
                    ArrayList lstIndex = new ArrayList();
                    // The INDEX values are collected first, because removing rows while
                    // enumerating Selected would change the collection. Both rows of a pair carry
                    // the same INDEX, so selecting either row removes the whole record.
                    foreach (Row rw in this.fgdErrData.Rows.Selected)
                    {
                        lstIndex.Add(this.fgdErrData.GetData(rw.Index, "INDEX"));
                    }
                    // Rows are removed from the bottom up so that the indexes of rows not yet
                    // visited stay valid.
                    for (int r = this.fgdErrData.Rows.Count - 1; r >= this.fgdErrData.Rows.Fixed; r--)
                    {
                        if (!lstIndex.Contains(this.fgdErrData.GetData(r, "INDEX")))
                        {
                            continue;
                        }
                        shapeNo = PFunc.ObjectToString(this.fgdErrData.GetData(r, "Shape"));
                        // Removing the INDEX from _hashRest makes SaveAsFile drop that line from
                        // the file.
                        this._hashRest.Remove(this.fgdErrData.GetData(r, "INDEX"));
                        this.fgdErrData.Rows.Remove(r);
                        // Only the hashtable entry is removed. The side-panel control for the
                        // shape stays, and btnOK_Click adds entries from every panel control.
                        if (this._hasKakouMethod.Contains(shapeNo))
                        {
                            this._hasKakouMethod.Remove(shapeNo);
                        }
                    }

                    // After deletion, if an editor exists and a data cell is current, the editor
                    // is updated to that cell's text and background and editing restarts.
                    if (this.fgdErrData.Editor != null && fgdErrData.Row > 0 && fgdErrData.Col > 0)
                    {
                        CellStyle cs = this.fgdErrData.GetCellStyle(fgdErrData.Row, fgdErrData.Col);
                        if (cs != null)
                        {
                            this.txtEdit1.BackColor = cs.BackColor;
                        }
                        else
                        {
                            this.txtEdit1.BackColor = System.Drawing.SystemColors.Window;
                        }
                        this.fgdErrData.Editor.Text = PFunc.ObjectToString(this.fgdErrData.GetData(fgdErrData.Row, fgdErrData.Col));
                        this.fgdErrData.Editor.Focus();
                        this.fgdErrData.StartEditing(fgdErrData.Row, fgdErrData.Col);
                    }
                }
                else
                {
                    // When the deletion is cancelled, focus goes back to the editor, or editing
                    // restarts on the current data cell.
                    if (this.fgdErrData.Editor != null)
                        this.fgdErrData.Editor.Focus();
                    else if (fgdErrData.Row > 0 && fgdErrData.Col > 0)
                    {
                        this.fgdErrData.StartEditing(fgdErrData.Row, fgdErrData.Col);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdErrData.Redraw = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// OKボタンのイベント
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Scans the data cells row by row for a red background, skipping Material. The
                // first red cell gets the editor and a message, and nothing is saved.
                int check = 0;
                // エラーチェック
                for (int i = 1; i < this.fgdErrData.Rows.Count; i++)
                {
                    for (int j = 1; j < this.fgdErrData.Cols.Count; j++)
                    {
                        CellStyle cs = this.fgdErrData.GetCellStyle(i, j);
                        // Material is skipped because it is read-only. Its style follows from the
                        // Kind and Kei edits.
                        if (cs != null && cs.BackColor == System.Drawing.Color.Red && j != COL_MATERIAL)
                        {
                            check = 1;
                            this.fgdErrData.StartEditing(i, j);
                            break;
                        }
                    }
                    if (check > 0)
                    {
                        break;
                    }
                }
                if (check > 0)
                {
                    this.ErrMsg = new ErrorMessage("CM00268");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                }
                else
                {
                    // textファイルに保存
                    if (this.SaveAsFile())
                    {
                        // 加工方法が指定が開いているときは
                        if (this.pnlKakouMethod.Visible)
                        {
                            foreach (Control con in this.pnlKakouMethod.Controls)
                            {
                                if (con is ShapeKakouMethod)
                                {
                                    ShapeKakouMethod skm = (ShapeKakouMethod)con;
                                    if (this._hasKakouMethod.Contains(skm.ShapeNo))
                                    {
                                        this._hasKakouMethod[skm.ShapeNo] = skm.KakouMethod;
                                    }
                                    else
                                    {
                                        this._hasKakouMethod.Add(skm.ShapeNo, skm.KakouMethod);
                                    }
                                }
                            }
                        }

                        this._bcheck = this.chkData.Checked;
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // If SaveAsFile returns false, a message is shown and the dialog stays
                        // open.
                        this.ErrMsg = new ErrorMessage("CM00275");
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                this.ErrMsg = new ErrorMessage("CM00275");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// フォームが閉じられる
        /// </summary>
        private void PErrorData_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Any close without OK asks for confirmation. Yes closes with DialogResult No. No
            // cancels the close and puts the editor on the first remaining red cell, using the
            // same scan as btnOK_Click.
            if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                this.ErrMsg = new ErrorMessage("CM00269");
                if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                }
                else
                {
                    e.Cancel = true;
                    int check = 0;
                    // エラーチェック
                    for (int i = 1; i < this.fgdErrData.Rows.Count; i++)
                    {
                        for (int j = 1; j < this.fgdErrData.Cols.Count; j++)
                        {
                            CellStyle cs = this.fgdErrData.GetCellStyle(i, j);
                            if (cs != null && cs.BackColor == System.Drawing.Color.Red && j != COL_MATERIAL)
                            {
                                check = 1;
                                this.fgdErrData.StartEditing(i, j);
                                break;
                            }
                        }
                        if (check > 0)
                        {
                            break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 閉じるボタンのイベント
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing goes through PErrorData_FormClosing, so its confirmation applies here too.
            this.Close();
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// エラーデータ情報を表示する
        /// </summary>
        private void SetErrData()
        {
            // Builds the grid from _dtError. It sets up the column layout and styles, writes two
            // rows per record, marks the cells listed in ERRORLIST red, creates panel controls for
            // KakouMethod codes and opens the editor on the first red cell.
            try
            {
                this.fgdErrData.Redraw = false;
                // Clear(All) resets the data and styles, so the "NOERROR" and "ERROR" styles added
                // below are defined here. SetCellStyle refers to them by name.
                this.fgdErrData.Clear(ClearFlags.All);
                this.fgdErrData.Rows.Count = 1;		//初期表示行数
                this.fgdErrData.Cols.Frozen = 1;   //ヘッダ固定列数
                // 1行の高さ
                this.fgdErrData.Rows.DefaultSize = 20;

                this.fgdErrData.Styles.Normal.TextAlign = TextAlignEnum.LeftCenter;	//全セル左揃え
                this.fgdErrData.Styles.Frozen.BackColor = System.Drawing.SystemColors.ControlDark;
                // NOERROR copies the Normal colors, so a reset cell looks plain. GetCellStyle
                // still returns it, but the red checks compare BackColor, so it does not count as
                // an error.
                CellStyle csErr = this.fgdErrData.Styles.Add("NOERROR");
                csErr.BackColor = this.fgdErrData.Styles.Normal.BackColor;
                csErr.ForeColor = this.fgdErrData.Styles.Normal.ForeColor;
                // ERROR changes only BackColor to red. btnOK_Click, FormClosing and the scan at
                // the end of this method find errors by that color, not by the style name.
                CellStyle csError = this.fgdErrData.Styles.Add("ERROR");
                csError.BackColor = System.Drawing.Color.Red;

                //ヘッダ部
                string[] strCols = {"No.", "形状", "品種", "材質", "径", "切寸", "本数", "①\r\n⑨", "②\r\n⑩",
                    "③\r\n⑪", "④\r\n⑫", "⑤\r\n⑬", "⑥\r\n⑭", "⑦\r\n⑮", "⑧\r\nハンチ", "備考\r\nマーキング備考","INDEX"};
                string[] strNames = {"ROWNO","Shape", "Kind","Material", "Kei","Kisun","Number",
                    "1","2","3","4","5","6","7","8","BIKOU","INDEX"};
                // INDEX has width 0, so SetDetailTitleFormat hides it.
                int[] nWidths = { 35, 45, 40, 60, 40, 60, 55, 55, 55, 55, 55, 55, 55, 55, 55, 220,0 };
                TextAlignEnum[] alignCols = { TextAlignEnum.CenterCenter, TextAlignEnum.LeftCenter, 
                    TextAlignEnum.LeftCenter, TextAlignEnum.LeftCenter, TextAlignEnum.LeftCenter,
                    TextAlignEnum.LeftCenter, TextAlignEnum.LeftCenter, TextAlignEnum.LeftCenter,
                    TextAlignEnum.LeftCenter, TextAlignEnum.LeftCenter,TextAlignEnum.LeftCenter,
                    TextAlignEnum.LeftCenter,TextAlignEnum.LeftCenter,TextAlignEnum.LeftCenter,
                    TextAlignEnum.LeftCenter,TextAlignEnum.LeftCenter,TextAlignEnum.LeftCenter,
                    TextAlignEnum.LeftCenter};

                this.SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, this.fgdErrData);

                // ヘッダ行の高さ
                this.fgdErrData.Rows[0].Height = 32;

                // Only ROWNO and Material are read-only. Every other column accepts an editor.
                this.fgdErrData.Cols["ROWNO"].AllowEditing = false;
                this.fgdErrData.Cols["Shape"].AllowEditing = true;
                this.fgdErrData.Cols["Kind"].AllowEditing = true;
                this.fgdErrData.Cols["Material"].AllowEditing = false;
                this.fgdErrData.Cols["Kei"].AllowEditing = true;
                this.fgdErrData.Cols["Kisun"].AllowEditing = true;
                this.fgdErrData.Cols["Number"].AllowEditing = true;
                this.fgdErrData.Cols["1"].AllowEditing = true;
                this.fgdErrData.Cols["2"].AllowEditing = true;
                this.fgdErrData.Cols["3"].AllowEditing = true;
                this.fgdErrData.Cols["4"].AllowEditing = true;
                this.fgdErrData.Cols["5"].AllowEditing = true;
                this.fgdErrData.Cols["6"].AllowEditing = true;
                this.fgdErrData.Cols["7"].AllowEditing = true;
                this.fgdErrData.Cols["8"].AllowEditing = true;
                this.fgdErrData.Cols["BIKOU"].AllowEditing = true;
                // Custom merging joins only the ranges added to MergedRanges below.
                this.fgdErrData.AllowMerging = AllowMergingEnum.Custom;

                // The row count is 2n + 1: one header row plus two rows per record, so 3 records
                // give 7 rows. count is advanced before the first write, so record one fills rows
                // 1 and 2.
                this.fgdErrData.Rows.Count = this._dtError.Rows.Count * 2 + 1;
                int count = 0;
                int nComnut = 0;
                int nX = 0;
                int nY = 0;
                foreach (DataRow dr in this._dtError.Rows)
                {
                    count++;
                    #region エラーデータの取得

                    ArrayList lstError = (ArrayList)dr["ERRORLIST"];
                    this.fgdErrData.SetData(count, "Shape", PFunc.ObjectToString(dr["KEIJOUCODE"]));
                    this.fgdErrData.SetData(count, "Kind", PFunc.ObjectToString(dr["HINSHU"]));
                    this.fgdErrData.SetData(count, "Material", PFunc.ObjectToString(dr["MATERIAL"]));
                    this.fgdErrData.SetData(count, "Kei", PFunc.ObjectToString(dr["KEI"]));
                    this.fgdErrData.SetData(count, "Kisun", PFunc.ObjectToString(dr["KIRISUN"]));
                    this.fgdErrData.SetData(count, "Number", PFunc.ObjectToString(dr["HONSU"]));
                    this.fgdErrData.SetData(count, "1", PFunc.ObjectToString(dr["HATARAKI1"]));
                    this.fgdErrData.SetData(count, "2", PFunc.ObjectToString(dr["HATARAKI2"]));
                    this.fgdErrData.SetData(count, "3", PFunc.ObjectToString(dr["HATARAKI3"]));
                    this.fgdErrData.SetData(count, "4", PFunc.ObjectToString(dr["HATARAKI4"]));
                    this.fgdErrData.SetData(count, "5", PFunc.ObjectToString(dr["HATARAKI5"]));
                    this.fgdErrData.SetData(count, "6", PFunc.ObjectToString(dr["HATARAKI6"]));
                    this.fgdErrData.SetData(count, "7", PFunc.ObjectToString(dr["HATARAKI7"]));
                    this.fgdErrData.SetData(count, "8", PFunc.ObjectToString(dr["HATARAKI8"]));
                    this.fgdErrData.SetData(count, "BIKOU", PFunc.ObjectToString(dr["BIKOU"]));
                    this.fgdErrData.SetData(count, "INDEX", PFunc.ObjectToString(dr["INDEX"]));

                    // UserData carries INDEX as a string, and only on the pair's first row.
                    // FindUserData in SaveAsFile matches on it.
                    this.fgdErrData.Rows[count].UserData = PFunc.ObjectToString(dr["INDEX"]);

                    // Codes 0–15 are column indexes on the first row.
                    for (int i = 0; i < lstError.Count; i++)
                    {
                        if (PFunc.ObjectToInt(lstError[i]) <= 15)
                        {
                            this.fgdErrData.SetCellStyle(count, PFunc.ObjectToInt(lstError[i]), "ERROR");
                        }
                    }
                    // A repeated INDEX makes Add throw, which ends SetErrData at that record
                    // through the catch.
                    this._errDataS.Add(PFunc.ObjectToString(dr["INDEX"]), PFunc.ObjectToString(dr["INDEX"]));
                    this._hashRest.Add(PFunc.ObjectToString(dr["INDEX"]), PFunc.ObjectToString(dr["INDEX"]));
                    #endregion

                    // 加工パターンが必要な形状があるかをチェック
                    String codeTmp = PFunc.ObjectToString(dr["KakouMethod"]);
                    // A record with a KakouMethod code gets one panel control per distinct code.
                    // The first uses shapeKakouMethod1, and each further one goes 78 pixels below
                    // the last.
                    if (!PFunc.IsEmpty(codeTmp))
                    {
                        // nComnut counts every record that has a code, including repeated codes.
                        // The test below therefore means that no record had a code.
                        if (this._hasKakouMethod.Contains(codeTmp) == false)
                        {
                            // １つ目の加工方法だけは既存のコントロールを使うので別で処理
                            if (nComnut == 0)
                            {
                                // 加工方法画面コントロールのアレンジ
                                // 場所取得
                                nX = this.shapeKakouMethod1.Location.X;
                                nY = this.shapeKakouMethod1.Location.Y;
                                this.shapeKakouMethod1.ShapeNo = codeTmp;
                                this.shapeKakouMethod1.Name = "skm" + codeTmp;
                                this.shapeKakouMethod1.AM33KEIJ = this._dsAM33KEIJ;
                                this.shapeKakouMethod1.FgdErrData = this.fgdErrData;
                                this.shapeKakouMethod1.HTAM37KOPTMst = this._htAM37KOPTMst;
                                this.shapeKakouMethod1.HTYotyouMst = this._htYotyouMst;
                            }
                            else
                            {
                                ShapeKakouMethod skmTmp = new ShapeKakouMethod();

                                skmTmp.Location = new Point(nX, nY + 78);
                                skmTmp.ShapeNo = codeTmp;
                                skmTmp.Name = "skm" + codeTmp;
                                skmTmp.AM33KEIJ = this._dsAM33KEIJ;
                                skmTmp.HTAM37KOPTMst = this._htAM37KOPTMst;
                                skmTmp.HTYotyouMst = this._htYotyouMst;
                                skmTmp.FgdErrData = this.fgdErrData;
                                this.pnlKakouMethod.Controls.Add(skmTmp);

                                // 縦に並べる
                                nY = skmTmp.Location.Y;
                            }

                            this._hasKakouMethod.Add(codeTmp, "");
                            // The position is copied to _nX and _nY so that ValidateEdit continues
                            // the stack below the last control.
                            this._nX = nX;
                            this._nY = nY;
                        }
                        nComnut++;
                    }

                    count++;

                    this.fgdErrData.SetData(count, "Shape", PFunc.ObjectToString(dr["KEIJOUCODE"]));
                    this.fgdErrData.SetData(count, "Kind", PFunc.ObjectToString(dr["HINSHU"]));
                    this.fgdErrData.SetData(count, "Material", PFunc.ObjectToString(dr["MATERIAL"]));
                    this.fgdErrData.SetData(count, "Kei", PFunc.ObjectToString(dr["KEI"]));
                    this.fgdErrData.SetData(count, "Kisun", PFunc.ObjectToString(dr["KIRISUN"]));
                    this.fgdErrData.SetData(count, "Number", PFunc.ObjectToString(dr["HONSU"]));
                    this.fgdErrData.SetData(count, "1", PFunc.ObjectToString(dr["HATARAKI9"]));
                    this.fgdErrData.SetData(count, "2", PFunc.ObjectToString(dr["HATARAKI10"]));
                    this.fgdErrData.SetData(count, "3", PFunc.ObjectToString(dr["HATARAKI11"]));
                    this.fgdErrData.SetData(count, "4", PFunc.ObjectToString(dr["HATARAKI12"]));
                    this.fgdErrData.SetData(count, "5", PFunc.ObjectToString(dr["HATARAKI13"]));
                    this.fgdErrData.SetData(count, "6", PFunc.ObjectToString(dr["HATARAKI14"]));
                    this.fgdErrData.SetData(count, "7", PFunc.ObjectToString(dr["HATARAKI15"]));
                    // HANTI shares column "8" on the second row. The second row has no BIKOU.
                    this.fgdErrData.SetData(count, "8", PFunc.ObjectToString(dr["HANTI"]));
                    this.fgdErrData.SetData(count, "INDEX", PFunc.ObjectToString(dr["INDEX"]));
                    // ２行目のエラーチェック
                    for (int i = 0; i < lstError.Count; i++)
                    {
                        if (PFunc.ObjectToInt(lstError[i]) > 15)
                        {
                            // Codes above 15 go to the second row at code − 8; for example 16 goes
                            // to column 8 and 22 to column 14.
                            this.fgdErrData.SetCellStyle(count, PFunc.ObjectToInt(lstError[i]) - 8, "ERROR");
                        }
                    }

                    // ２行分を結合
                    CellRange cr = this.fgdErrData.GetCellRange(count - 1, COL_KEISAKYU, count, COL_KEISAKYU);
                    this.fgdErrData.MergedRanges.Add(cr, true);

                    cr = this.fgdErrData.GetCellRange(count - 1, COL_ROWNO, count, COL_ROWNO);
                    this.fgdErrData.MergedRanges.Add(cr, true);

                    cr = this.fgdErrData.GetCellRange(count - 1, COL_KEIJOUCODE, count, COL_KEIJOUCODE);
                    this.fgdErrData.MergedRanges.Add(cr, true);

                    cr = this.fgdErrData.GetCellRange(count - 1, COL_KEISAKYU, count, COL_KEISAKYU);
                    this.fgdErrData.MergedRanges.Add(cr, true);

                    cr = this.fgdErrData.GetCellRange(count - 1, COL_MATERIAL, count, COL_MATERIAL);
                    this.fgdErrData.MergedRanges.Add(cr, true);

                    cr = this.fgdErrData.GetCellRange(count - 1, COL_HINSYUKB, count, COL_HINSYUKB);
                    this.fgdErrData.MergedRanges.Add(cr, true);

                    cr = this.fgdErrData.GetCellRange(count - 1, COL_KIRSUN, count, COL_KIRSUN);
                    this.fgdErrData.MergedRanges.Add(cr, true);

                    cr = this.fgdErrData.GetCellRange(count - 1, COL_HONSU, count, COL_HONSU);
                    this.fgdErrData.MergedRanges.Add(cr, true);

                }
                // When no record needs a method, the panel is hidden, the dialog is widened to
                // 1050 and the grid to 1020, and the dialog is centred again. Otherwise the panel
                // heading is taken from message CM00285.
                if (nComnut == 0)
                {
                    // 不必要になったのでこの画面を非表示に
                    this.pnlKakouMethod.Visible = false;
                    this.Size = new Size(1050, this.Size.Height);
                    this.fgdErrData.Size = new Size(1020, this.fgdErrData.Size.Height);
                    this.CenterToParent();
                }
                else
                {
                    ErrorMessage msgDescription = new ErrorMessage("CM00285");
                    this.lblDescription.Text = msgDescription.ErrorMsg;
                }

                // Uses the same red scan as btnOK_Click, but also moves focus into the editor. If
                // StartEditing produced no editor, focus stays on the grid.
                int check = 0;
                // エラーチェック
                for (int i = 1; i < this.fgdErrData.Rows.Count; i++)
                {
                    for (int j = 1; j < this.fgdErrData.Cols.Count; j++)
                    {
                        CellStyle cs = this.fgdErrData.GetCellStyle(i, j);
                        if (cs != null && cs.BackColor == System.Drawing.Color.Red && j != COL_MATERIAL)
                        {
                            check = 1;
                            this.ActiveControl = this.fgdErrData;
                            this.fgdErrData.StartEditing(i, j);
                            if (this.fgdErrData.Editor == null)
                            {
                                break;
                            }
                            
                            this.ActiveControl = this.fgdErrData.Editor;
                            this.fgdErrData.Editor.Focus();
                            break;
                        }
                    }
                    if (check > 0)
                    {
                        break;
                    }
                }
                
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdErrData.Redraw = true;
            }
        }

        /// <summary>
        /// ヘッダーの列情報を設定します。
        /// </summary>
        /// <param name="strCols"></param>
        /// <param name="strNames"></param>
        /// <param name="nWidths"></param>
        /// <param name="alignCols"></param>
        /// <param name="fg"></param>
        private void SetDetailTitleFormat(String[] strCols, string[] strNames,
            int[] nWidths, TextAlignEnum[] alignCols, C1FlexGrid fg)
        {
            // 列数
            fg.Cols.Count = strCols.Length;
            // The arrays are read in parallel, so each needs at least strCols.Length entries.
            // Cols.Count is set first so that Cols[i] exists. Fixed (header) cells are always
            // centred.
            for (int i = 0; i < strCols.Length; i++)
            {
                fg.Cols[i].Name = strNames[i];
                fg.Cols[i].Width = nWidths[i];
                if (nWidths[i] == 0)
                {
                    fg.Cols[i].Visible = false;
                }
                fg.Cols[i].Caption = strCols[i];
                fg.Cols[i].TextAlign = alignCols[i];				//アライメント
                fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
            }
        }

        /// <summary>
        /// 素材情報を取得する
        /// </summary>
        private String GetMaterial(String strKind, String strKei)
        {
            // Maps the kind to a code: N, D and S in one- or two-letter form, anything else "999".
            // Rows for that code and Kei are sorted by AM43004, and AM31002 comes from the first
            // row for a one-letter kind or the second row for a two-letter kind. A two-letter kind
            // with fewer than two rows gives "".
            String strRet = strKind;
            String kindCD = "";

            String strMaterialCD = "";
            if (strKind == "N" || strKind == "NN")
            {
                kindCD = _strKIND_N;
            }
            else if (strKind == "D" || strKind == "DD")
            {
                kindCD = _strKIND_D;
            }
            else if (strKind == "S" || strKind == "SS")
            {
                kindCD = _strKIND_S;
            }
            else
            {
                kindCD = "999";
            }
            String strSortExp = "AM43004";
            // For example, kind code "001" and Kei "013" select AM43002 = '001' AND AM43003 =
            // '013'.
            String strFilter = String.Format("AM43002 = '{0}' AND AM43003 = '{1}'", kindCD, strKei);
            DataRow[] dva = this._dsAM43GKYO.Tables["AM43GKYO"].Select(strFilter, strSortExp);
            if (dva != null && dva.Length >= 1)
            {
                if (dva.Length > 1)
                {
                    if (strRet.Length == 1)
                    {
                        strMaterialCD = PFunc.ObjectToString(dva[0]["AM31002"]);
                    }
                    else
                    {
                        strMaterialCD = PFunc.ObjectToString(dva[1]["AM31002"]);
                    }
                }
                else
                {
                    if (strRet.Length == 1)
                    {
                        strMaterialCD = PFunc.ObjectToString(dva[0]["AM31002"]);
                    }
                }
            }
            return strMaterialCD;
        }

        /// <summary>
        /// 品種CDを取得する
        /// </summary>
        private String GetKindCode(String strKind)
        {
            // Returns the loaded code for N or NN, D or DD, and S or SS. Anything else, including
            // lower-case letters, gives "".
            String strRet = "";
            if (strKind == "N" || strKind == "NN")
            {
                strRet = _strKIND_N;
            }
            else if (strKind == "D" || strKind == "DD")
            {
                strRet = _strKIND_D;
            }
            else if (strKind == "S" || strKind == "SS")
            {
                strRet = _strKIND_S;
            }
            return strRet;
        }

        /// <summary>
        /// 材質チェック
        /// </summary>
        private Boolean CheckKindCode(String strKind)
        {
            // An empty kind returns true. Otherwise the kind must map to a code that has rows in
            // AM43GKYO; unknown kinds are looked up as "99999". A two-letter kind also needs some
            // AM43003 value to appear on two adjacent rows of the sorted list, to match
            // GetMaterial taking the second row.
            bool blnRet = true;
            String kindCD = "";

            if (strKind == "N" || strKind == "NN")
            {
                kindCD = _strKIND_N;
            }
            else if (strKind == "D" || strKind == "DD")
            {
                kindCD = _strKIND_D;
            }
            else if (strKind == "S" || strKind == "SS")
            {
                kindCD = _strKIND_S;
            }
            else
            {
                kindCD = "99999";
            }

            if (!PFunc.IsEmpty(strKind))
            {
                //一覧Table のFilter に材質CD設定
                String strSortExp = "AM43003";
                String strFilter = String.Format("AM43002 = '{0}'", kindCD);
                DataRow[] dva = this._dsAM43GKYO.Tables["AM43GKYO"].Select(strFilter, strSortExp);
                if (dva != null && dva.Length >= 1)
                {
                    if (strKind.Length > 1)
                    {
                        String strCompare = PFunc.ObjectToString(dva[0]["AM43003"]);
                        int nCount = 1;
                        // For example, AM43003 values 010, 013, 013 stop at the repeated pair with
                        // nCount 2, so the result is true. Values 010, 013 end with nCount 1, so
                        // the result is false.
                        for (int i = 1; i < dva.Length; i++)
                        {
                            if (strCompare == PFunc.ObjectToString(dva[i]["AM43003"]))
                            {
                                nCount++;
                                if (nCount > 1)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                strCompare = PFunc.ObjectToString(dva[i]["AM43003"]);
                                nCount = 1;
                            }
                        }
                        if (nCount <= 1)
                        {
                            blnRet = false;
                        }
                    }

                }
                else
                {
                    blnRet = false;
                }
            }

            return blnRet;
        }
        /// <summary>
        /// 支持可能な品種か
        /// </summary>
        /// <param name="strKind"></param>
        /// <param name="strShapeCode"></param>
        /// <returns></returns>
        private bool SupportChk(String strKind, String strShapeCode)
        {
            return true;
        }

        /// <summary>
        /// textファイルに保存
        /// </summary>
        private bool SaveAsFile()
        {
            // Rewrites the source file. It reads the file as Shift-JIS line by line and copies
            // non-error lines unchanged. Each error line still in the grid is replaced with a line
            // rebuilt from its rows, and deleted ones are dropped. The file is then deleted and
            // written again. Any exception is logged and returns false.
            Boolean ret = false;
            // 入力データ取得
            try
            {
                StringBuilder writeStr = new StringBuilder(); ;
                // textData読み取り
                int nCount = 0;
                int nError = 0;
                String strRead = "";
                using (FileStream readStream = new FileStream(this._strFullPath, FileMode.Open, FileAccess.Read))
                {
                    StreamReader sr = new StreamReader(readStream, Encoding.GetEncoding("shift_jis"));

                    while (sr.Peek() >= 0)
                    {
                        strRead = sr.ReadLine();
                        nCount ++;

                        if (this._errDataS.Contains(PFunc.ObjectToString(nCount)))
                        {
                            if (this._hashRest.Contains(PFunc.ObjectToString(nCount)))
                            {
                                String strTmp = PFunc.ObjectToString(this._errDataS[PFunc.ObjectToString(nCount)]);

                                // The hit is the pair's first row, because only first rows carry
                                // UserData. The parity step keeps nRowi on the first row.
                                int nRowi = FindUserData(this.fgdErrData, strTmp, 1, true);
                                if (nRowi > 0)
                                {
                                    if (nRowi % 2 == 0)
                                    {
                                        nRowi--;
                                    }


                                    // The line is rebuilt as quoted, comma-separated fields: Kind,
                                    // Kei, Kisun, Number, Shape, slots "1"–"6", then a final
                                    // combined field. Kei and Shape pass through ObjectToInt, so
                                    // "0095" is written as 95 and "012" as 12.
                                    strRead = "'";
                                    strRead += PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "Kind"));
                                    strRead += "','";
                                    strRead += PFunc.ObjectToInt(this.fgdErrData.GetData(nRowi, "Kei"));
                                    strRead += "','";
                                    strRead += PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "Kisun"));
                                    strRead += "','";
                                    strRead += PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "Number"));
                                    strRead += "','";
                                    strRead += PFunc.ObjectToInt(this.fgdErrData.GetData(nRowi, "Shape"));
                                    strRead += "','";
                                    strRead += PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "1"));
                                    strRead += "','";
                                    strRead += PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "2"));
                                    strRead += "','";
                                    strRead += PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "3"));
                                    strRead += "','";
                                    strRead += PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "4"));
                                    strRead += "','";
                                    strRead += PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "5"));
                                    strRead += "','";
                                    strRead += PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "6"));
                                    strRead += "','";
                                    // nError indexes _dtError in file order. It advances for
                                    // every error line, including lines whose grid rows were
                                    // deleted, so it stays in step with the error lines.
                                    if ((this._dtError.Rows[nError]["BIKOU"].ToString() != "") && (PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "BIKOU")).Trim() != ""))
                                    {
                                        // When BIKOU is non-empty both in the original record and
                                        // in the grid, the final field is BIKOU. It gets "V" +
                                        // HANTI + "-" in front when HANTI is set; for example,
                                        // HANTI 3 and BIKOU ABC give "V3-ABC".
                                        if (PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "8")).Trim() != "")
                                        {
                                            strRead = strRead + "V" + PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "8")).Trim() + "-" + PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "BIKOU"));
                                        }
                                        else
                                        {
                                            strRead += PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "BIKOU"));
                                        }
                                        strRead += "'";
                                    }
                                    else
                                    {
                                        // Otherwise the final field joins slots ⑦, ⑧ and ⑨–⑮ with
                                        // "-". For example, ⑦=100, ⑧=200 and the rest empty give
                                        // "100-200-------". "V" + HANTI + "-" comes first when
                                        // HANTI is set.
                                        if (PFunc.IsEmpty(PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "8"))))
                                        {
                                            strRead = strRead + PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "7")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "8")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "1")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "2")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "3")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "4")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "5")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "6")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "7"));
                                        }
                                        else
                                        {
                                            strRead = strRead + "V" + PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "8")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "7")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi, "8")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "1")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "2")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "3")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "4")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "5")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "6")) + "-" +
                                            PFunc.ObjectToString(this.fgdErrData.GetData(nRowi + 1, "7"));
                                        }
                                        strRead += "'";
                                    }

                                    writeStr.AppendLine(strRead);
                                }
                            }
                            nError++;
                        }
                        else
                        {
                            // Lines that are not error lines are copied as read. AppendLine writes
                            // Environment.NewLine after each one.
                            writeStr.AppendLine(strRead);
                        }
                    }
                    sr.Close();
                }

                // 内容の吐き出し
                if (File.Exists(this._strFullPath))
                {
                    // The file is deleted first because FileMode.CreateNew throws if the file
                    // already exists.
                    File.Delete(this._strFullPath);
                }
                using (FileStream writeStream = new FileStream(this._strFullPath, FileMode.CreateNew, FileAccess.ReadWrite))
                {
                    StreamWriter sw = new StreamWriter(writeStream, Encoding.GetEncoding("shift_jis"));
                    sw.Flush();
                    sw.Write(writeStr.ToString());
                    sw.Flush();
                    sw.Close();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// 計算寸法
        /// </summary>
        private int AutoCalcSize(String KeijyouCD, string KeiCD, String strHinsyuCD, int nIndex, int nCol, int nvaule)
        {
            // Computes a size from the shape's AM33011 expression. Each token ①–⑮ is replaced with
            // its slot value, and StrCalc evaluates the result and adds the Yotyou allowance. It
            // returns 0 when the master is empty, the shape is unknown, or a token used in the
            // expression resolves to 0.
            int nIndexRow = nIndex;
            // nIndexRow is the pair's first row; for example, nIndex 6 gives 5.
            if (nIndex % 2 == 0)
            {
                nIndexRow = nIndex - 1;
            }
            int decRet = 0;
            String stcKei = "";

            if (this._dsAM33KEIJ.Tables["AM33KEIJ"].Rows.Count == 0)
            {
                return decRet;
            }

            String strFilter = String.Format("AM33001 = '{0}'", KeijyouCD);
            DataRow[] drcol = this._dsAM33KEIJ.Tables["AM33KEIJ"].Select(strFilter);
            if (drcol.Length != 0)
            {
                stcKei = PFunc.ObjectToString(drcol[0]["AM33011"]).TrimEnd();
            }
            else
            {
                //形状情報がなければ計算不可なので、処理抜ける
                return decRet;
            }

            Hashtable hasKisn = new Hashtable();

            for (int i = 0; i < 8; i++)
            {
                int nRetVal = 0;
                // An odd nIndex means the edit was on the first row, so the slot for column nCol
                // takes nvaule; for example, nCol 9 on row 5 sets ③ to nvaule.
                if (i + 7 == nCol && nIndex % 2 != 0)
                {
                    nRetVal = nvaule;
                }
                else
                {
                    nRetVal = PFunc.ObjectToInt(this.fgdErrData.GetData(nIndexRow, i + 7));
                }

                // A missing or non-positive cell value falls back to RetData, which may supply a
                // master default or copy another slot.
                if (nRetVal <= 0)
                {
                    nRetVal = this.RetData(KeijyouCD, i + 7, nIndex, nIndexRow);
                }

                hasKisn.Add(this._strCalCount[i], nRetVal);
            }
            // Second-row slots ⑨–⑮ use columns 7–13, and column 14 (HANTI) is not a slot. RetData
            // gets slot numbers from 15 upward, so ⑨ checks AM33045 and uses key suffix 9.
            for (int i = 0; i < 7; i++)
            {
                int nRetVal = 0;
                if (i + 7 == nCol && nIndex % 2 == 0)
                {
                    nRetVal = nvaule;
                }
                else
                {
                    nRetVal = PFunc.ObjectToInt(this.fgdErrData.GetData(nIndexRow + 1, i + 7));
                }
                if (nRetVal <= 0)
                {
                    nRetVal = this.RetData(KeijyouCD, i + 7 + 8, nIndex, nIndexRow);
                }
                hasKisn.Add(this._strCalCount[8 + i], nRetVal);
            }

            // 式のセットが完了しているか
            bool blnRet = true;

            // インスタンス置き換え
            String cateory = "";
            String calFix = stcKei;
            // 元の順番で計算していく
            for (int i = 0; i < 64; i++)
            {
                cateory = PFunc.SubString(stcKei, i, 1);
                object objTmp = hasKisn[cateory];
                if (objTmp != null)
                {
                    int nRetVal = PFunc.ObjectToInt(objTmp);
                    if (nRetVal == 0)
                    {
                        blnRet = false;
                        break;
                    }
                    calFix = calFix.Replace(cateory, nRetVal.ToString());
                }
            }
            // そのまま計算へ
            if (blnRet)
            {
                decRet = this.StrCalc(calFix, KeijyouCD, KeiCD, strHinsyuCD);
            }
            return decRet;
        }
        /// <summary>
        /// 寸法取得（標準工法マスタより）
        /// </summary>
        /// <returns></returns>
        private int RetData(String strKeiJou, int nHataraki, int nIndex, int nRow)
        {
            // Supplies a slot value only when the shape's flag column for the slot is "1" and
            // AM37KOPT has the key "shape-slot". If AM37003 is 1, a non-zero AM37004 is the value
            // itself. Otherwise a positive AM37004 names another slot whose grid value is copied.
            // Every other case gives 0.
            int nRet = 0;
            String strFilter = String.Format("AM33001 = '{0}'", strKeiJou);
            DataRow[] drS = this._dsAM33KEIJ.Tables["AM33KEIJ"].Select(strFilter);
            if (drS.Length != 0)
            {
                // The flag column is AM33 followed by 13 + 4 × (slot − 1), padded to three digits:
                // slot 1 gives AM33013, slot 2 AM33017 and slot 9 AM33045.
                String strHatarakiCol = String.Format("AM33{0:000}", ((nHataraki - 7) * 4 + 13));
                if (PFunc.ObjectToString(drS[0][strHatarakiCol]) == "1" && this._htAM37KOPTMst != null)
                {
                    // nHataraki − 6 turns the column-based number back into a slot number; for
                    // example, column 7 gives slot 1.
                    object obj = this._htAM37KOPTMst[strKeiJou + "-" + (nHataraki - 6)];
                    if (obj != null)
                    {
                        DataRow dr = (DataRow)obj;
                        if (PFunc.ObjectToInt(dr["AM37003"]) == 1)
                        {
                            if (PFunc.ObjectToInt(dr["AM37004"]) != 0)
                            {
                                return PFunc.ObjectToInt(dr["AM37004"]);
                            }
                        }
                        else
                        {
                            if (PFunc.ObjectToInt(dr["AM37004"]) > 0)
                            {
                                if (PFunc.ObjectToInt(dr["AM37004"]) > 8)
                                {
                                    // A slot n above 8 reads second-row column n − 2, so 9 reads
                                    // column 7. A slot n of 8 or less reads first-row column n +
                                    // 6, so 1 reads column 7. An empty copied cell yields 0.
                                    return PFunc.ObjectToInt(this.fgdErrData.GetData(nRow + 1, PFunc.ObjectToInt(dr["AM37004"]) - 8 + 6));
                                }
                                else
                                {
                                    return PFunc.ObjectToInt(this.fgdErrData.GetData(nRow, PFunc.ObjectToInt(dr["AM37004"]) + 6));
                                }
                            }
                        }

                    }
                }
            }
            return nRet;
        }
        /// <summary>
        /// 式の計算
        /// </summary>
        private int StrCalc(String strExpress, String KeijyouCD, string KeiCD, String strHinsyuCD)
        {
            // Evaluates the substituted expression with a new CalculateExpression and truncates it
            // to int. It then adds the Yotyou allowance for shape-Kei-kind code, or failing that
            // for shape-Kei-"000". An empty expression gives 0. An exception shows message CM00176
            // and returns the value nRet held at that point.
            int nRet = 0;
            try
            {
                if (!PFunc.IsEmpty(strExpress.Trim()))
                {
                    String kindCD = "";
                    // strHinsyuCD here is the typed kind, such as "DD", mapped the same way as in
                    // GetKindCode. An unknown kind leaves kindCD empty, so the first key ends in
                    // "-".
                    if (strHinsyuCD == "N" || strHinsyuCD == "NN")
                    {
                        kindCD = _strKIND_N;
                    }
                    else if (strHinsyuCD == "D" || strHinsyuCD == "DD")
                    {
                        kindCD = _strKIND_D;
                    }
                    else if (strHinsyuCD == "S" || strHinsyuCD == "SS")
                    {
                        kindCD = _strKIND_S;
                    }
                    nRet = (int)new CalculateExpression().evaluate(strExpress);

                    // 余長を計算に入れたいので再計算
                    if (this._htYotyouMst != null)
                    {
                        // For example, shape "0095", Kei "013" and kind code "001" give
                        // "0095-013-001". A stored 150 raises the result by 150.
                        String strKey = String.Format("{0}-{1}-{2}",
                        KeijyouCD,
                        KeiCD,
                        kindCD);
                        object objTmp = this._htYotyouMst[strKey];
                        if (objTmp != null)
                        {
                            nRet += PFunc.ObjectToInt(objTmp);
                        }
                        else
                        {
                            strKey = String.Format("{0}-{1}-{2}",
                        KeijyouCD,
                        KeiCD,
                        "000");
                            objTmp = this._htYotyouMst[strKey];
                            if (objTmp != null)
                            {
                                nRet += PFunc.ObjectToInt(objTmp);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage msgErr = new ErrorMessage("CM00176");
                MessageBox.Show(msgErr.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.WriteExceptionLog(ex);
            }

            return nRet;
        }
        /// <summary>
        /// ユーザーデータ検索
        /// </summary>
        /// <param name="flexGrid">C1.Win.C1FlexGrid.C1FlexGrid</param>
        /// <param name="objFind">検索対象になるオブジェクト</param>
        /// <param name="rowStart">検索を開始する行。（オプション。デフォルトは1）</param>
        /// <param name="wrap">折り返し指定するか。（オプション。True:見つからない場合は先頭行へ折り返し検索）</param>
        private int FindUserData(C1FlexGrid flexGrid, object objFind, int rowStart, bool wrap)
        {
            // 指定行分を検索
            for (int r = rowStart; r < flexGrid.Rows.Count; r++)
            {
                // object.Equals compares values, so a string INDEX matches only a string UserData;
                // an int with the same digits does not match.
                if (object.Equals(objFind, flexGrid.Rows[r].UserData))
                    return r;
            }

            // 先頭行から同分を検索
            if (wrap)
            {
                // Wrapping searches from the first non-fixed row up to rowStart. With rowStart 1
                // and one fixed row, this range is empty.
                int rMax = Math.Min(flexGrid.Rows.Count, rowStart);
                int r = flexGrid.Rows.Fixed;
                for (r = flexGrid.Rows.Fixed; r < rMax; r++)
                {
                    if (object.Equals(objFind, flexGrid.Rows[r].UserData))
                        return r;
                }
            }

            // SaveAsFile writes nothing for a line whose INDEX returns -1.
            return -1;
        }

        #endregion

        /// <summary>
        /// Skips the base Enter handling while the grid's editor or an editable grid has focus, so
        /// that the grid's own KeyActionEnter, MoveAcrossOut, handles Enter.
        /// </summary>
        protected override void DoEnter(KeyEventArgs e)
        {
            // グリッド編集中は処理しない
            if (this.ActiveControl.Parent is C1FlexGrid)
            {
                return;
            }
            else if (this.ActiveControl is C1FlexGrid && ((C1FlexGrid)this.ActiveControl).AllowEditing)
            {
                return;
            }
            base.DoEnter(e);
        }

        /// <summary>
        /// DoActionF2 acts only on the Shape editor that StartEdit names "txtKeijyouCD". It opens
        /// PShapeList with the current text and _strHinsyuCD, and an OK result replaces the editor
        /// text, which ValidateEdit checks on commit.
        /// </summary>
        protected override void DoActionF2()
        {
            if (this.ActiveControl is TextBoxPlus)
            {
                TextBoxPlus txtP = (TextBoxPlus)this.ActiveControl;
                if (txtP.Name == "txtKeijyouCD" && !txtP.ReadOnly)
                {
                    using (PShapeList pShapeList = new PShapeList(txtP.Text, this._strHinsyuCD, null, ""))
                    {
                        if (System.Windows.Forms.DialogResult.OK == pShapeList.ShowDialog(this))
                        {
                            txtP.Text = pShapeList.KeijyouCD;
                        }
                        pShapeList.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Runs for every key before the focused control sees it. It records Shift for
        /// fgdErrData_KeyUp. The keypad decimal key on the Shape editor opens the same PShapeList
        /// lookup as DoActionF2 and returns true, so the key is not typed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                KeyEventArgs e = new KeyEventArgs(keyData);
                this._bShift = e.Shift;
                if (e.KeyCode == Keys.Decimal && this.ActiveControl is TextBoxPlus)
                {
                    TextBoxPlus txtP = (TextBoxPlus)this.ActiveControl;
                    if (txtP.Name == "txtKeijyouCD" && !txtP.ReadOnly)
                    {
                        using (PShapeList pShapeList = new PShapeList(txtP.Text, this._strHinsyuCD, null, ""))
                        {
                            if (System.Windows.Forms.DialogResult.OK == pShapeList.ShowDialog(this))
                            {
                                txtP.Text = pShapeList.KeijyouCD;
                            }
                            pShapeList.Dispose();
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
