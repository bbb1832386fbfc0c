/*
 * Maintains a table of cut-length ranges in a grid. Each row holds an upper bound (切寸To), a stock
 * length (定尺長) and a piece count, which is the stock length divided by the upper bound and rounded
 * down; each row's lower bound (切寸From) is the previous row's upper bound plus one. Load fills the
 * grid from BaseForm.ServiceApi and adds a blank trailing row while the ranges end below 13000.
 * Edits go through one shared TextBoxPlus: StartEdit sets its limits, ValidateEdit rejects bad
 * values, and AfterEdit recomputes the count and the next row's From. BeforeRowColChange, gated by
 * _bFirstSelected, holds the cursor on a row until RowDetailChk passes, and btnOK sends columns
 * 2–4 of every filled row to UpdateMasterTables.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using C1.Win.C1FlexGrid;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik {
    /// <summary>
    /// 適材マスタを管理するクラスです。
    /// </summary>
    public class PAM44TEKI : VELMEDOR.NormeVik.BaseForm {

        #region 変数定義

        /// <summary>
        /// ProcessCmdKey refreshes _bShift on every command key; the Tab, Enter and SelChange paths
        /// pass its inverse to SelectNextControl to choose the direction.
        /// </summary>
        private bool _bShift = false;   // Shift フラグ
        private bool _bControl = false; // Ctrl キーが押された場合は True
        /// <summary>
        /// While this is true, SelChange and BeforeRowColChange return at once. Validated sets it
        /// when the grid is left; StartEdit and the insert and delete handlers clear it.
        /// </summary>
        private bool _bFirstSelected = true;// セルが初めて選択された場合は True

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 適材マスタ のクラス宣言部
        /// </summary>
        public PAM44TEKI() {
            // Builds the controls and wires every handler below; the grid's columns are created
            // later in PAM44TEKI_Load.
            InitializeComponent();
        }

        #endregion

        #region フォームロード

        /// <summary>
        /// 適材マスタ ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PAM44TEKI_Load(object sender, System.EventArgs e) {
            try {
                // The arrays run in parallel: index 0 is the row-number column painted by
                // fgdTEKI_OwnerDrawCell, then From, To, stock length and count, which the rest of
                // the class addresses by the numbers 1 to 4.
                string[] cols = {"", "切寸From", "切寸To", "定尺長", "取り数"};    // 列　Header　Text
                string[] names = { "NO", "KISNFROM", "KISNTO", "TEIJYAKU", "HONSU"};    // 列 Name
                int[] widths = {40, 80, 80, 80, 80};   // 列　Width
                TextAlignEnum[] aligns = { TextAlignEnum.RightCenter, TextAlignEnum.RightCenter, TextAlignEnum.RightCenter, TextAlignEnum.RightCenter, TextAlignEnum.RightCenter }; // 列 Align
                this.InitDataGrid(this.fgdTEKI, cols, names, widths, aligns);
                // InitDataGrid turns Redraw back on when it returns, so it is switched off again
                // here while rows are filled; the finally block restores it.
                this.fgdTEKI.Redraw = false;
                // Set after InitDataGrid, which resets Fixed to 0, so that column 0 becomes a
                // header column.
                this.fgdTEKI.Cols.Fixed = 1;
                this.fgdTEKI.Rows.DefaultSize = 20;
                this.fgdTEKI.Cols["KISNFROM"].Format = "#,##0";
                // From and count are derived values, and fgdTEKI_BeforeMouseDown and fgdTEKI_Click
                // use AllowEditing to keep the cursor off them.
                this.fgdTEKI.Cols["KISNFROM"].AllowEditing = false;
                this.fgdTEKI.Cols["KISNTO"].Format = "#,##0";
                this.fgdTEKI.Cols["KISNTO"].DataType = typeof(Int32);
                this.fgdTEKI.Cols["TEIJYAKU"].Format = "#,##0";
                this.fgdTEKI.Cols["TEIJYAKU"].DataType = typeof(Int32);
                this.fgdTEKI.Cols["HONSU"].AllowEditing = false;
                this.fgdTEKI.Cols["HONSU"].Format = "#,##0";
                this.fgdTEKI.Cols["HONSU"].DataType = typeof(Int32);
                DataSet ds = BaseForm.ServiceApi.GetAM44TEKIList();
                if (ds != null && ds.Tables.Count > 0) {
                    // The extra row is the header row, so data row n sits at grid row n.
                    this.fgdTEKI.Rows.Count = ds.Tables["AM44TEKI"].Rows.Count + 1;
                    Int32 nRow = 0;
                    Int32 offset = 1;
                    foreach (DataRow row in ds.Tables["AM44TEKI"].Rows) {
                        nRow++;
                        // The first row gets From 1 and each later row gets the previous To plus
                        // one; for example, stored bounds 3000 and 6000 give From values 1 and
                        // 3001.
                        this.fgdTEKI.SetData(nRow, "KISNFROM", offset);
                        offset = BaseForm.PFunc.ObjectToInt(row["AM44003"]);
                        this.fgdTEKI.SetData(nRow, "KISNTO", BaseForm.PFunc.ObjectToInt(row["AM44003"]));
                        this.fgdTEKI.SetData(nRow, "TEIJYAKU", BaseForm.PFunc.ObjectToInt(row["AM44002"]));
                        this.fgdTEKI.SetData(nRow, "HONSU", BaseForm.PFunc.ObjectToInt(row["AM44004"]));

                        offset += 1;
                    }
                    // A trailing row is added only when more ranges can follow: a last To of 6000
                    // leaves offset 6001 and adds a row with From 6001, while a last To of 13000
                    // leaves 13001 and adds none.
                    if (offset <= 13000) {
                        this.fgdTEKI.Rows.Add(1);
                        this.fgdTEKI.SetData(nRow + 1, "KISNFROM", offset);
                    }

                }


                // With nothing loaded, one blank row with From 1 is created so that there is
                // always a row to edit.
                if (this.fgdTEKI.Rows.Count == 1) {
                    this.fgdTEKI.Rows.Count = 2;
                    this.fgdTEKI.SetData(1, 1, 1);
                }


            } catch (Exception ex) {
                // Errors are only logged, so the grid can be left partly filled.
                BaseForm.Log.WriteExceptionLog(ex);
            } finally {
                this.fgdTEKI.Redraw = true;
            }
        }
        #endregion

        #region フォームイベント

        /// <summary>
        /// 行挿入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsert_Click(object sender, System.EventArgs e) {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try {
                Int32 nRow = this.fgdTEKI.Row;
                Int32 nCol = this.fgdTEKI.Col;

                if (nRow > 0) {
                    // A row is inserted only above a filled row that passes RowDetailChk;
                    // otherwise the cursor is simply returned to the same cell.
                    if (!IsBlankRow(nRow) && RowDetailChk(nRow)) {
                        Int32 nPrevTo = 0;
                        if (nRow > 1)
                        {
                            // The new row's From continues from the row above, or is 1 when
                            // inserting at the top.
                            nPrevTo = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(nRow - 1, 2));
                        }
                        // When the row above already ends at 13000, no range can start after it,
                        // so the handler edits the current row's To instead.
                        if (nPrevTo < 13000)
                        {
                            // Inserting at the current index pushes the current row down. That row
                            // keeps its old From until the new row's To is entered, when
                            // fgdTEKI_AfterEdit rewrites it.
                            Row newRowData = this.fgdTEKI.Rows.Insert(this.fgdTEKI.Row);
                            // NO
                            this.fgdTEKI.SetData(newRowData.Index, 1, nPrevTo + 1);
                            this.fgdTEKI.StartEditing(newRowData.Index, 2);
                            // Columns 2–4 are emptied so the new row carries only its From.
                            this.fgdTEKI.SetData(newRowData.Index, 2, null);
                            this.fgdTEKI.SetData(newRowData.Index, 3, null);
                            this.fgdTEKI.SetData(newRowData.Index, 4, null);
                        }
                        else
                        {
                            this.fgdTEKI.StartEditing(nRow, 2);
                        }
                    } else {
                        this.fgdTEKI.StartEditing(nRow, nCol);
                    }
                }

            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
            } finally {
                // Cleared so the selection handlers resume their checks after the button has taken
                // the focus.
                _bFirstSelected = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 行削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, System.EventArgs e) {
            // btnDelete has CausesValidation false, so clicking it does not validate the grid or
            // raise fgdTEKI_Validated.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try {
                Int32 nRow = this.fgdTEKI.Row;
                Int32 nCol = this.fgdTEKI.Col;
                if (nRow > 0) {
                    // The confirmation defaults to No (Button2), so an accidental Enter does not
                    // delete.
                    this.ErrMsg = new ErrorMessage("CM00919");
                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                                                                                           System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2)) {

                        // For the last row, a row is added before the removal so that the grid
                        // still ends in a row whose From is re-derived, for example 6001 below a
                        // row ending at 6000.
                        if (nRow == this.fgdTEKI.Rows.Count - 1) {
                            this.fgdTEKI.Rows.Add();
                            this.fgdTEKI.Rows.Remove(nRow);
                            if (nRow > 1)
                            {
                                Int32 nPrevTo = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(nRow - 1, 2));
                                this.fgdTEKI.SetData(nRow, 1, nPrevTo + 1);
                            }
                            else
                            {
                                this.fgdTEKI.SetData(nRow, 1, 1);
                            }
                        } else {
                            // For a middle row, the row that moves up into the gap gets From equal
                            // to the To above it plus one, which keeps the ranges continuous; its
                            // own To is unchanged.
                            this.fgdTEKI.Rows.Remove(nRow);

                            Int32 nPrevTo = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(this.fgdTEKI.Row - 1, 2));
                            this.fgdTEKI.SetData(this.fgdTEKI.Row, 1, nPrevTo + 1);

                        }
                        // The rows have shifted since the editor opened, so the To limit is
                        // recomputed as in fgdTEKI_StartEdit; for example, a following To of 9000
                        // gives a maximum of 8999.
                        if (this.fgdTEKI.Editor != null) {

                            if (nCol == 2) {
                                Int32 nNextFrom = 13000;
                                if (nRow < this.fgdTEKI.Rows.Count - 1) {
                                    nNextFrom  = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(nRow + 1, nCol));

                                    if (nNextFrom > 0) {
                                        nNextFrom = Math.Min(13000, nNextFrom - 1);
                                    } else {
                                        nNextFrom = 13000;
                                    }
                                }

                                this.txtEdit.MaxValue = nNextFrom;

                            }
                            // The editor text is reloaded because a different row now occupies
                            // nRow.
                            this.fgdTEKI.Editor.Text = BaseForm.PFunc.ObjectToString(this.fgdTEKI.GetData(nRow, nCol));
                            this.fgdTEKI.Editor.Focus();
                            this.fgdTEKI.StartEditing(nRow, nCol);
                        } else {
                            this.fgdTEKI.StartEditing(nRow, 2);
                        }

                    } else {
                        // On No, the focus goes back to the open editor, or editing restarts at
                        // the current cell.
                        if (this.fgdTEKI.Editor != null) {
                            this.fgdTEKI.Editor.Focus();
                        } else {
                            this.fgdTEKI.StartEditing(this.fgdTEKI.Row, this.fgdTEKI.Col);
                        }
                    }
                }


            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
            } finally {
                _bFirstSelected = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 実行ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, System.EventArgs e) {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try {
                Int32 nRow = this.fgdTEKI.Row;
                Int32 nCol = this.fgdTEKI.Col;

                // Only the row holding the cursor is re-checked here; other rows rely on the check
                // made when the cursor left them in fgdTEKI_BeforeRowColChange.
                if (nRow > 0 && !RowDetailChk(this.fgdTEKI.Row)) {
                    if (nCol >= 2 && nCol <= 3) {
                        this.fgdTEKI.StartEditing(nRow, nCol);
                    } else {
                        this.fgdTEKI.StartEditing(nRow, 2);
                    }
                    return;
                }
                // nLastFrom reads column 2 (切寸To) of the last grid row, to tell whether that row
                // is the blank trailing row.
                Int32 nLastFrom = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(this.fgdTEKI.Rows.Count - 1, 2));
                Int32 nAmountOfRow = 0;

                // Example: a header, three filled rows and a blank trailing row give Rows.Count 5
                // and send 3; if the last row is filled up to 13000, Rows.Count 4 also sends 3.
                if (nLastFrom <= 0)
                {
                    nAmountOfRow = this.fgdTEKI.Rows.Count - 2;
                } else {
                    nAmountOfRow = this.fgdTEKI.Rows.Count - 1;
                }

                if (nAmountOfRow >= 0) {

                    // Grid row i goes to array slot i − 1, because grid row 0 is the header; a
                    // count of 0 still sends an empty array.
                    AM44TEKIDC[] tekiMasterData = new AM44TEKIDC[nAmountOfRow];
                    for (Int32 i = 1; i <= nAmountOfRow; i++) {

                        tekiMasterData[i - 1] = new AM44TEKIDC();
                        // From is not saved; PAM44TEKI_Load rebuilds it from the previous row's
                        // AM44003.
                        tekiMasterData[i - 1].AM44002 = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(i, 3));// 定尺長
                        tekiMasterData[i - 1].AM44003 = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(i, 2));//切寸To
                        tekiMasterData[i - 1].AM44004 = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(i, 4));// 取り数
                    }

                    // On success, DialogResult is set to OK for the caller; on failure the form
                    // stays open with its edits.
                    if (BaseForm.ServiceApi.UpdateMasterTables(tekiMasterData, 44, true)) {
                        this.ErrMsg = new ErrorMessage("CM00602");// 更新が完了しました。
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DialogResult = DialogResult.OK;
                    } else {
                        this.ErrMsg = new ErrorMessage("CM00603"); // 更新に失敗しました。
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }

            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
                // An exception during the save shows the same failure message as a false return.
                this.ErrMsg = new ErrorMessage("CM00603"); // 更新に失敗しました。
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 戻るボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        #endregion

        #region グリッドイベント

        /// <summary>
        /// Column 0 of each data row is painted with its row index, so the numbers follow inserts
        /// and deletes without being stored.
        /// </summary>
        private void fgdTEKI_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e) {

            if (e.Row >= this.fgdTEKI.Rows.Fixed && e.Col == 0) {
                e.Text = e.Row.ToString();
            }
        }
        /// <summary>
        /// 修正された場合に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdTEKI_AfterEdit(object sender, RowColEventArgs e) {
            // Runs after the value is committed; values not above zero clear the count in both
            // editable columns.
            Int32 value = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(e.Row, e.Col));

            switch (e.Col) {
                // In this case, the variable from holds the stock length (column 3); for example,
                // To 2500 and stock length 6000 give a count of floor(6000/2500) = 2.
                case 2:
                    if (value > 0) {
                        Int32 from = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(e.Row, e.Col + 1));
                        if (from > 0) {
                            Int32 num = (Int32)Math.Floor(from * 1.0m / value);
                            this.fgdTEKI.SetData(e.Row, 4, num);
                            // Completing the last row with a To below 13000 appends a new trailing
                            // row that starts at To + 1.
                            if (e.Row == this.fgdTEKI.Rows.Count - 1 && value < 13000) {
                                this.fgdTEKI.Rows.Add();
                                this.fgdTEKI.SetData(e.Row + 1, 1, value + 1);
                            }
                        } else {
                            this.fgdTEKI.SetData(e.Row, 4, "");
                        }

                        // Keeps the following row's From at this To + 1. It also runs just after a
                        // row was appended, writing the same value again.
                        if (e.Row <= this.fgdTEKI.Rows.Count - 2) {
                            this.fgdTEKI.SetData(e.Row + 1, 1, value + 1);

                        }

                    } else {
                        this.fgdTEKI.SetData(e.Row, 4, "");
                    }

                    break;
                // A change of stock length updates only the count; the next row's From is left
                // alone because To did not change.
                case 3:
                    if (value > 0) {
                        Int32 to = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(e.Row, e.Col - 1));
                        if (to > 0) {
                            Int32 num = (Int32)Math.Floor(value * 1.0m / to);
                            this.fgdTEKI.SetData(e.Row, 4, num);
                            if (e.Row == this.fgdTEKI.Rows.Count - 1 && to < 13000) {
                                this.fgdTEKI.Rows.Add();
                                this.fgdTEKI.SetData(e.Row + 1, 1, to + 1);
                            }
                        } else {
                            this.fgdTEKI.SetData(e.Row, 4, "");
                        }
                    } else {
                        this.fgdTEKI.SetData(e.Row, 4, "");
                    }
                    break;
                default:

                    break;
            }



        }

        /// <summary>
        /// マウスダウン前のイベント　（セル選択の制限(Left,Right 以外選択不可能)するためにChange Eventではなく、Down Eventを使用した。）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdTEKI_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e) {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try {
                // Presses on headers, empty space or non-editable columns are cancelled, so only
                // To and the stock length can be chosen with the mouse.
                HitTestInfo ht = this.fgdTEKI.HitTest(e.X, e.Y);
                if (ht.Type == HitTestTypeEnum.Cell) {
                    if (!this.fgdTEKI.Cols[ht.Column].AllowEditing) {
                        e.Cancel = true;
                    }
                } else {
                    e.Cancel = true;
                }

            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
            } finally {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }

        /// <summary>
        /// マウスのClickイベント (マウスクリック時に　編集モードを開始する。)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdTEKI_Click(object sender, System.EventArgs e) {
            try {
                Int32 nMouseRow = this.fgdTEKI.MouseRow;
                Int32 nMouseCol = this.fgdTEKI.MouseCol;

                // Only columns 2 and 3 start editing on click.
                if (nMouseRow >= 1
                        && (nMouseCol > 1 && nMouseCol < 4)
                        && this.fgdTEKI.Cols[nMouseCol].AllowEditing) {

                    this.fgdTEKI.StartEditing(nMouseRow, nMouseCol);
                }

            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// フォーカスがグリッドに移動した時のイベント
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdTEKI_Enter(object sender, System.EventArgs e) {
            try {
                Int32 nRow = this.fgdTEKI.Row;
                Int32 nCol = this.fgdTEKI.Col;

                // Focus arriving at the grid always lands in edit mode, moved to the To column
                // when the current column is not editable.
                if (nRow > 0) {
                    if (nCol < 2 || nCol > 3) {
                        nCol = 2;
                    }
                    this.fgdTEKI.StartEditing(nRow, nCol);
                }
            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// セルの編集開始イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdTEKI_StartEdit(object sender, RowColEventArgs e) {
            try {
                // The one txtEdit serves every edit, so its properties are reset each time a cell
                // opens.
                this.txtEdit.Multiline = true;
                this.txtEdit.Name = "txtEdit";
                this.txtEdit.InputType = TextBoxPlus.E_InputType.Integer;
                this.txtEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                // To is capped at one below the next row's To so the ranges stay ascending: a next
                // To of 6000 gives 5999, and the last row or an empty next row gives 13000. The
                // lower bound against From is checked in fgdTEKI_ValidateEdit.
                if (e.Col == 2) { // 切寸To
                    Int32 nMaxValue = 13000;
                    if (e.Row < this.fgdTEKI.Rows.Count - 1) {
                        nMaxValue = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(e.Row + 1, e.Col));

                        if (nMaxValue > 0) {
                            nMaxValue = Math.Min(13000, nMaxValue - 1);
                        } else {
                            nMaxValue = 13000;
                        }                       

                    }

                    this.txtEdit.MaxValue = nMaxValue;

                    this.txtEdit.MinValue = 1;

                    this.txtEdit.Text = BaseForm.PFunc.ObjectToString(this.fgdTEKI.GetData(e.Row, e.Col));
                    // Assigning Editor makes the grid use txtEdit for this cell; for other columns
                    // no editor is assigned here.
                    this.fgdTEKI.Editor = this.txtEdit;
                    _bFirstSelected = false;
                }else if (e.Col == 3) { // 定尺長
                    // Only the 1–13000 range is set here; the 3500 minimum and the 500 step are
                    // enforced in fgdTEKI_ValidateEdit.
                    this.txtEdit.MaxValue = 13000;

                    this.txtEdit.MinValue = 1;

                    this.txtEdit.Text = BaseForm.PFunc.ObjectToString(this.fgdTEKI.GetData(e.Row, e.Col));
                    this.fgdTEKI.Editor = this.txtEdit;
                    _bFirstSelected = false;
                }
            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// セルが更新される直前に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdTEKI_ValidateEdit(object sender, ValidateEditEventArgs e) {
            // The editor text is read before it reaches the cell; setting Cancel keeps the editor
            // open with the rejected value.
            string strText = this.fgdTEKI.Editor.Text;

            switch (e.Col) {
                case 2:
                    // The variable from holds the typed To, and kisnFrom is column 1. A To below
                    // From is rejected, but zero or blank passes, leaving a row that RowDetailChk
                    // rejects unless it is the last.
                    Int32 from = BaseForm.PFunc.ObjectToInt(strText);
                    Int32 kisnFrom = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(e.Row, 1));

                    if (from > 0 && from < kisnFrom) {
                        e.Cancel = true;
                    }
                    break;
                case 3:
                    // kisnFrom_V holds the row's To. For example, 4200 is rejected because 4200 %
                    // 500 = 200, and 4500 passes when To is at most 4500; a blank value passes.
                    Int32 kisnFrom_V = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(e.Row, 2));
                    Int32 teijyaku = BaseForm.PFunc.ObjectToInt(strText);
                    if (teijyaku > 0) {
                        if (teijyaku < kisnFrom_V || teijyaku < 3500 || teijyaku % 500 != 0) {
                            e.Cancel = true;
                        }
                    }
                    break;
            }


        }

        /// <summary>
        /// KeyUp Event　Enter,Up,Down,Tab Key の場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdTEKI_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                Int32 nRow = this.fgdTEKI.Row;
                Int32 nCol = this.fgdTEKI.Col;

                // The Tab key leaves the grid, moving backward when Shift was held.
                if (e.KeyCode == Keys.Tab) {//Tab
                    if (nRow >= 1) {
                        this.SelectNextControl(this.ActiveControl, !_bShift, true, true, false);
                    }

                } else if (e.KeyCode == Keys.Left) {// Left Key
                    // From cannot be edited, so Left onto it bounces the cursor back to To.
                    if (nRow >= 1 && nCol == 1) {
                        this.fgdTEKI.StartEditing(nRow, nCol + 1);
                    }
                } else if (e.KeyCode == Keys.Up) {// Up Key

                    // Up on the first row and Down on the last row reopen the editor in the same
                    // cell rather than leaving edit mode at the edge.
                    if (nCol > 1 && nCol < 4 && nRow == 1) {
                        this.fgdTEKI.StartEditing(nRow, nCol);
                    }

                } else if (e.KeyCode == Keys.Right) {// Right Key
                    // Right onto the count column sends the cursor back to the stock length.
                    if (nRow >= 1 && nCol == 4) {
                        this.fgdTEKI.StartEditing(nRow, nCol - 1);
                    }
                } else if (e.KeyCode == Keys.Down) {// Down Key
                    if (nCol > 1 && nCol < 4 && nRow == this.fgdTEKI.Rows.Count - 1) {
                        this.fgdTEKI.StartEditing(nRow, nCol);
                    }
                } else if (e.KeyCode == Keys.Enter) {// Enter Key
                    // The condition reduces to column 3: Enter after the stock length moves to the
                    // next row's To, or out of the grid from the last row.
                    if (nRow >= 1 && (nCol > 1 && nCol < 4) && (nCol == 3)) {
                        if (nRow == this.fgdTEKI.Rows.Count - 1) {
                            this.SelectNextControl(this.ActiveControl, !_bShift, true, true, false);
                        } else {
                            this.fgdTEKI.StartEditing(nRow + 1, 2);
                        }
                    }
                }
            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// グリッドの選択セルが変わった時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdTEKI_SelChange(object sender, EventArgs e) {
            try {
                // This guard stops selection changes made while loading or re-entering the grid
                // from starting edits.
                if (_bFirstSelected) {
                    return;
                }
                Int32 nRow = this.fgdTEKI.Row;
                Int32 nCol = this.fgdTEKI.Col;

                if (nRow >= 1) {
                    // Landing on the count column counts as moving on: to the next row's To, or
                    // out of the grid from the last row.
                    if (nCol == 4) {
                        if (nRow < this.fgdTEKI.Rows.Count - 1) {
                            this.fgdTEKI.StartEditing(nRow + 1, 2);
                        } else {
                            this.SelectNextControl(this.ActiveControl, !_bShift, true, true, false);
                        }
                    } else if (nCol > 1 && nCol < 4) {
                        this.fgdTEKI.StartEditing(nRow, nCol);
                    }

                }

            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// アクティブセルが変わる前に発生するイベント ( 制限付きの編集モードを管理するために、このイベントで、リストボックスやテキストボックスなどは自動処理の方式を利用する)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdTEKI_BeforeRowColChange(object sender, RangeEventArgs e) {
            try {
                if (_bFirstSelected) {
                    return;
                }
                Int32 currRow = this.fgdTEKI.Row;
                Int32 currCol = this.fgdTEKI.Col;

                Int32 newRow = 0;
                Int32 newCol = 0;

                // 次に表示するセルの位置
                CellRange cr = e.NewRange;
                // The loops leave newRow and newCol at the bottom-right cell of the new range,
                // which in Cell selection mode is the single target cell.
                for (int r = cr.r1; r <= cr.r2; r++) {
                    for (int c = cr.c1; c <= cr.c2; c++) {
                        newRow = r;
                        newCol = c;
                    }
                }

                // Moving between columns 2 and 3 of the same row is always allowed. Leaving the
                // row or those columns requires the current row to pass RowDetailChk; otherwise
                // editing restarts where it was and the move is cancelled.
                if (newRow != currRow || newCol > 3 || newCol < 2) {
                    if (!RowDetailChk(currRow)) {
                        this.fgdTEKI.StartEditing(currRow, currCol);
                        e.Cancel = true;
                    }
                }
            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }
        private void fgdTEKI_Validated(object sender, EventArgs e) {
            // Set when the grid has finished validating as the focus leaves it, so the selection
            // handlers stay idle until editing begins again.
            _bFirstSelected = true;
        }
        #endregion

        #region 一般関数(Private)

        /// <summary>
        /// 列情報を指定して、DataGridを初期化
        /// </summary>
        /// <param name="flexGrid">DataGrid</param>
        /// <param name="strCols">列　Header　Text</param>
        /// <param name="strNames">列　Name</param>
        /// <param name="nWidths">列　Width</param>
        /// <param name="alignCols">列　objAlign</param>
        private void InitDataGrid(C1.Win.C1FlexGrid.C1FlexGrid flexGrid, string[] strCols, string[] strNames, int[] nWidths, TextAlignEnum[] alignCols) {
            // The four arrays must be at least as long as strCols; a shorter one throws, and the
            // error is logged and message CM00051 shown.
            try {
                flexGrid.Redraw = false;
                // Copying the normal colours into the alternate style removes row banding.
                flexGrid.Styles.Alternate.BackColor = flexGrid.Styles.Normal.BackColor;
                flexGrid.Styles.Alternate.ForeColor = flexGrid.Styles.Normal.ForeColor;

                // Only the header row is kept; the caller adds data rows and sets the fixed
                // columns.
                flexGrid.Rows.Count = 1;
                flexGrid.Rows.DefaultSize = 20;
                flexGrid.Cols.Fixed = 0;
                Int32 cols = strCols.Length;
                flexGrid.Cols.Count = cols;

                for (int i = 0; i < cols; i++) {
                    flexGrid.Cols[i].Width = nWidths[i];
                    // A width of zero or less hides the column.
                    if (nWidths[i] <= 0)
                        flexGrid.Cols[i].Visible = false;
                    flexGrid.Cols[i].Caption = strCols[i];
                    flexGrid.Cols[i].Name = strNames[i];
                    flexGrid.Cols[i].TextAlign = alignCols[i];
                    flexGrid.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
            } catch (Exception exp) {
                BaseForm.Log.WriteExceptionLog(exp);
                this.ErrMsg = new ErrorMessage("CM00051");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            } finally {
                flexGrid.Redraw = true;
            }

        }

        /// <summary>
        /// 行の値を制限をチェックする
        /// </summary>
        /// <param name="nRow">DataGrid のインデックス</param>
        /// <returns>true/false</returns>
        private bool RowDetailChk(Int32 nRow) {
            // from holds column 2 (切寸To) and to holds column 3 (定尺長). A row passes when To is
            // positive and the stock length is at least To, within 3500–13000 and a multiple of
            // 500; for example, 2500 with 5000 passes, 2500 with 5200 fails, and 6000 with 5000
            // fails.
            bool bRet = false;
            Int32 from  = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(nRow, 2));
            Int32 to = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(nRow, 3));
            // Only the last row may also be completely blank (both zero), as the trailing row
            // appended by Load and AfterEdit is.
            if (nRow == this.fgdTEKI.Rows.Count - 1) {

                if ((from == 0 && to == 0) || ( from > 0
                                              && to >= from
                                              && to >= 3500
                                              && to <= 13000
                                              && to % 500 == 0)) {
                    bRet = true;
                } else {
                    bRet = false;
                }

                
            } else {

                if (from > 0
                    && to >= from
                    && to >= 3500
                    && to <= 13000
                    && to % 500 == 0) {
                    bRet = true;
                } else {
                    bRet = false;
                }

            }

            return bRet;
        }

        /// <summary>
        /// 行が空欄かチェックする
        /// </summary>
        /// <param name="nRow">DataGrid のインデックス</param>
        /// <returns>true/false</returns>
        private bool IsBlankRow(Int32 nRow) {
            // btnInsert_Click uses this so that no row is inserted above an empty row; both cells
            // must read as zero.
            bool bRet = false;

            Int32 from = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(nRow, 2));
            Int32 to = BaseForm.PFunc.ObjectToInt(this.fgdTEKI.GetData(nRow, 3));
            if (from == 0 && to == 0) {
                bRet = true;
            } else {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// フォーカスが移動するイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void DoEnter(KeyEventArgs e) {
            // When the active control sits inside a C1FlexGrid or is an editable one, the base
            // Enter handling is skipped, leaving the Enter key to the grid and fgdTEKI_KeyUp.
            if (this.ActiveControl.Parent is C1.Win.C1FlexGrid.C1FlexGrid ||
                (this.ActiveControl is C1.Win.C1FlexGrid.C1FlexGrid && ((C1.Win.C1FlexGrid.C1FlexGrid)this.ActiveControl).AllowEditing)) {
            } else {
                base.DoEnter(e);
            }
        }

        // Shift キーの値を取得
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            try {
                // The modifier state of every command key is recorded before the key handlers run,
                // and the key is always passed on to the base unchanged.
                KeyEventArgs e = new KeyEventArgs(keyData);
                _bShift = e.Shift;
                _bControl = e.Control;
            } catch (Exception ex) {
                BaseForm.Log.WriteExceptionLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// フォーム破壊前クリーンアップ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Only the components container is disposed here; the base disposes the rest.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 適材マスタ 初期設定
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAM44TEKI));

            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.fgdTEKI = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtEdit = new VELMEDOR.NormeVik.TextBoxPlus();
            ((System.ComponentModel.ISupportInitialize)(this.fgdTEKI)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(256, 554);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "実行(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.CausesValidation = false;
            this.btnClose.Location = new System.Drawing.Point(337, 554);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "戻る(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fgdTEKI
            // 
            this.fgdTEKI.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdTEKI.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgdTEKI.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdTEKI.ColumnInfo = "10,1,0,0,0,80,Columns:";
            this.fgdTEKI.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgdTEKI.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdTEKI.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgdTEKI.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fgdTEKI.Location = new System.Drawing.Point(12, 12);
            this.fgdTEKI.Name = "fgdTEKI";
            this.fgdTEKI.Rows.DefaultSize = 16;
            this.fgdTEKI.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.fgdTEKI.Size = new System.Drawing.Size(400, 524);
            this.fgdTEKI.StyleInfo = resources.GetString("fgdTEKI.StyleInfo");
            this.fgdTEKI.TabIndex = 10;
            this.fgdTEKI.Click += new System.EventHandler(this.fgdTEKI_Click);
            this.fgdTEKI.Enter += new System.EventHandler(this.fgdTEKI_Enter);
            this.fgdTEKI.BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgdTEKI_BeforeRowColChange);
            this.fgdTEKI.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdTEKI_StartEdit);
            this.fgdTEKI.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.fgdTEKI_BeforeMouseDown);
            this.fgdTEKI.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdTEKI_AfterEdit);
            this.fgdTEKI.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.fgdTEKI_ValidateEdit);
            this.fgdTEKI.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fgdTEKI_OwnerDrawCell);
            this.fgdTEKI.SelChange += new System.EventHandler(this.fgdTEKI_SelChange);
            this.fgdTEKI.Validated += new System.EventHandler(this.fgdTEKI_Validated);
            this.fgdTEKI.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgdTEKI_KeyUp);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(12, 554);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 40;
            this.btnInsert.Text = "行挿入(&I)";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.CausesValidation = false;
            this.btnDelete.Location = new System.Drawing.Point(93, 554);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 50;
            this.btnDelete.Text = "行削除(&D)";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtEdit
            // 
            this.txtEdit.Location = new System.Drawing.Point(174, 542);
            this.txtEdit.MaxValue = 999999999L;
            this.txtEdit.MinValue = 0L;
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new System.Drawing.Size(76, 19);
            this.txtEdit.TabIndex = 5;
            this.txtEdit.Visible = false;
            this.txtEdit.ZeroNoDisplasy = true;
            // 
            // PAM44TEKI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(424, 589);
            this.Controls.Add(this.txtEdit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.fgdTEKI);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PAM44TEKI";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "適材マスタ";
            this.Load += new System.EventHandler(this.PAM44TEKI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdTEKI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Row 0 is the header; data rows start at 1, and the last row is often the blank trailing
        /// row.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgdTEKI;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnDelete;
        /// <summary>
        /// A single hidden TextBoxPlus is shared as the editor for both editable columns;
        /// fgdTEKI_StartEdit and btnDelete_Click reset its limits before each use.
        /// </summary>
        private VELMEDOR.NormeVik.TextBoxPlus txtEdit;
    }
}
