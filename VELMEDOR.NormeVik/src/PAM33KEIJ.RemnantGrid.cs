/*
 * Keyboard and mouse handling for the fgdRemnant grid, whose data cells lie in rows 2 and up and
 * whose editable quantity cells are in columns 3, 4 and 5 (the Ａ直, 1直 and 2直 columns). The Enter,
 * SelChange and KeyUp handlers each pick a cell and call StartEditing. The StartEdit handler then
 * sets up txtEdit1 as the grid's editor for that cell. _bFirstSelected is shared by these
 * handlers: while it is true, Enter and SelChange do nothing, and StartEdit clears it once a
 * quantity column gets the editor. Exceptions in every handler except DoActionF11 and DoEnter are
 * logged through Log.WriteExceptionLog and not rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;
using Ionic.Zip;
using VELMEDOR.NormeVik.Properties;

namespace VELMEDOR.NormeVik
{
    public partial class PAM33KEIJ : BaseForm
    {
        /// <summary>
        /// When focus enters the grid, starts editing at a usable cell, but only once
        /// _bFirstSelected has been cleared. If the current cell is a data cell in an editable
        /// quantity column, editing starts there. Otherwise editing starts on row 2 in the first
        /// editable column among 3, 4 and 5. If none of the three is editable, no editing starts.
        /// </summary>
        private void fgdRemnant_Enter(object sender, EventArgs e)
        {
            try
            {
                Int32 wGyoNo=0;
                // wColNo takes the grid's current row and wKintoColNo its current column; wGyoNo
                // is the target row used for the fallback.
                Int32 wColNo = fgdRemnant.Row;
                Int32 wKintoColNo = fgdRemnant.Col;
                
                if (!_bFirstSelected)
                {
                    // Rows 0 and 1 and columns 0 to 2 are never edited here, so the current cell
                    // is used only when it lies beyond both.
                    if (wColNo > 1 && wKintoColNo > 2)
                    {
                        // 選択列が入力可能の場合
                        if (fgdRemnant.Cols[wKintoColNo].AllowEditing)
                        {
                            
                            // The parameterless overload edits the current cell, so row and column
                            // stay where the user already is.
                            fgdRemnant.StartEditing();
                        }
                        else
                        {
                            // Ａ直を開始列にする
                            wGyoNo = 2;
                            // This fallback jumps to row 2 rather than staying on the current row.
                            // For example, with the cursor at row 5, column 4, column 4 read-only
                            // and column 3 editable, editing starts at (2, 3).
                            wKintoColNo =3;
                            if(fgdRemnant.Cols[wKintoColNo].AllowEditing)
                            {
                                fgdRemnant.StartEditing(wGyoNo, wKintoColNo);
                            }
                            else
                            {
                                // 1直を開始列にする
                                wKintoColNo = 4;
                                    if(fgdRemnant.Cols[wKintoColNo].AllowEditing)
                                    {
                                        fgdRemnant.StartEditing(wGyoNo, wKintoColNo);
                                    }
                                    else
                                    {
                                    // 2直を開始列にする
                                    wKintoColNo = 5;
                                    if(fgdRemnant.Cols[wKintoColNo].AllowEditing)
                                    {
                                        fgdRemnant.StartEditing(wGyoNo, wKintoColNo);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same column search as above, used when the current cell is a heading row
                        // or one of the first three columns.
                        wGyoNo = 2;
                        wKintoColNo = 3;
                        if (fgdRemnant.Cols[wKintoColNo].AllowEditing)
                        {
                                fgdRemnant.StartEditing(wGyoNo, wKintoColNo);
                            
                        }
                        else
                        {
                            // 1直を開始列にする
                            wKintoColNo = 4;
                            if (fgdRemnant.Cols[wKintoColNo].AllowEditing)
                            {
                                    fgdRemnant.StartEditing(wGyoNo, wKintoColNo);
                            }
                            else
                            {
                                // 2直を開始列にする
                                wKintoColNo = 5;
                                if (fgdRemnant.Cols[wKintoColNo].AllowEditing)
                                {
                                        fgdRemnant.StartEditing(wGyoNo, wKintoColNo);
                                }
                            }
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
        /// グリッドSelChangedイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdRemnant_SelChange(object sender, EventArgs e)
        {
            // Moves editing to the next sensible cell after a selection change. The branches are
            // tested in order and only the first match runs. A data row with column 1 selected
            // goes to that row's first editable quantity column. An editable column past 2 is
            // edited in place. Otherwise the next column is tried, then the next row's first
            // editable quantity column, and from the last row editing wraps to row 2.
            try
            {
                // フォームが表示状態の時コールされるのを防止する
                if (_bFirstSelected)
                {
                    return;
                }
                
                // Example: Cols.Count 6, columns 3 and 5 editable, 4 read-only, selection at (4,
                // 4). The second branch fails because column 4 is read-only. The third passes
                // because 5 <= 5 and column 5 is editable, so editing starts at (4, 5).
                int gNo = fgdRemnant.Row;
                int colNo = fgdRemnant.Col;

                // 第１選択欄
                if (gNo > 1 && colNo == 1)
                {
                    // Ａ直入力可能の場合
                    if (fgdRemnant.Cols[3].AllowEditing)
                    {
                        fgdRemnant.StartEditing(gNo, 3);
                    }
                    else
                    {
                        // 1直を通常開始列にする
                        if (fgdRemnant.Cols[4].AllowEditing)
                        {
                            fgdRemnant.StartEditing(gNo, 4);
                        }
                        else
                        {
                            // 2直を通常開始列にする
                            if (fgdRemnant.Cols[5].AllowEditing)
                            {
                                fgdRemnant.StartEditing(gNo, 5);
                            }
                        }

                    }
                }
                // 行の中間
                // 次のフィールドのセッテイングがOKであれば編集開始
                else if (gNo > 1 && colNo > 2 && fgdRemnant.Cols[colNo].AllowEditing)
                {
                    fgdRemnant.StartEditing(gNo, colNo);
                }
                // 次のフィールドへ
                else if (gNo > 1 && (colNo + 1) <= fgdRemnant.Cols.Count - 1 && fgdRemnant.Cols[colNo + 1].AllowEditing)
                {
                    // The bound (colNo + 1) <= Cols.Count - 1 keeps the lookahead index inside the
                    // column collection before Cols[colNo + 1] is read.
                    fgdRemnant.StartEditing(gNo, colNo + 1);
                }
                // 次の行へ
                else if (gNo > 1 && colNo > 2 && (gNo + 1) < fgdRemnant.Rows.Count)
                {
                    // Reached when the current and next columns are not editable and a row below
                    // exists. Editing moves to that row, trying columns 3, 4 and 5 in order.
                    if (fgdRemnant.Cols[3].AllowEditing)
                    {
                        fgdRemnant.StartEditing(gNo + 1, 3);
                    }
                    else
                    {
                        if (fgdRemnant.Cols[4].AllowEditing)
                        {
                            fgdRemnant.StartEditing(gNo + 1, 4);
                        }
                        else
                        {
                            if (fgdRemnant.Cols[5].AllowEditing)
                            {
                                fgdRemnant.StartEditing(gNo + 1, 5);
                            }
                        }
                    }
                }
                // 最終行にいるのなら先頭行へ
                else if (gNo > 1 && colNo > 2 && (gNo + 1) >= fgdRemnant.Rows.Count)
                {
                    // (gNo + 1) >= Rows.Count means the current row is the last one, so the search
                    // restarts at row 2 instead of indexing past the end.
                    if (fgdRemnant.Cols[3].AllowEditing)
                    {
                        fgdRemnant.StartEditing(2, 3);
                    }
                    else
                    {
                        if (fgdRemnant.Cols[4].AllowEditing)
                        {
                            fgdRemnant.StartEditing(2, 4);
                        }
                        else
                        {
                            // 先頭行へ

                            if (fgdRemnant.Cols[5].AllowEditing)
                            {
                                fgdRemnant.StartEditing(2, 5);
                            }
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
        /// グリッドStartEditイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdRemnant_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Prepares txtEdit1 for the cell being edited. It is made visible, loaded with the
            // cell's value as text and limited to integer input, and its background is copied from
            // the cell style.
            try
            {
                // テキストボックスの初期化
                txtEdit1.Visible = true;
                txtEdit1.Multiline = true;
                txtEdit1.Text = PFunc.ObjectToString(fgdRemnant.GetData(e.Row, e.Col));
                txtEdit1.InputType = TextBoxPlus.E_InputType.Integer;

                // Style取得
                C1.Win.C1FlexGrid.CellStyle styleNew = fgdRemnant.GetCellStyle(e.Row, e.Col);
                // GetCellStyle can give no style for a cell, in which case the standard window
                // colour is used so the editor still has a defined background.
                if (styleNew != null)
                {
                    txtEdit1.BackColor = styleNew.BackColor;
                }
                else
                {
                    txtEdit1.BackColor = System.Drawing.SystemColors.Window;
                }



                // Each quantity column is tied to one item of clbHinsyu: column 3 to item 0, 4 to
                // item 1, 5 to item 2. Only when that item is checked are the limits applied and
                // txtEdit1 assigned as Editor; otherwise the grid's Editor is left as it was.
                switch (e.Col)
                {

                    // Ａ直数量
                    case 3:
                        if (clbHinsyu.GetItemChecked(0))
                        {
                            txtEdit1.MaxValue = 99999;
                            txtEdit1.MinValue = -99999;
                            txtEdit1.FillZero = false;
                            txtEdit1.ReadOnly = false;
                            // Six characters fit the widest allowed value, -99999: a minus sign
                            // plus five digits.
                            txtEdit1.MaxLength = 6;
                            txtEdit1.TextAlign = HorizontalAlignment.Right;
                            fgdRemnant.Editor = txtEdit1;
                            // Clearing the flag here is what lets the Enter and SelChange handlers
                            // start steering the editor on later events.
                            _bFirstSelected = false;
                        }
                        break;
                    // 1直数量
                    case 4:
                        if (clbHinsyu.GetItemChecked(1))
                        {
                            txtEdit1.MaxValue = 99999;
                            txtEdit1.MinValue = -99999;
                            txtEdit1.FillZero = false;
                            txtEdit1.ReadOnly = false;
                            txtEdit1.MaxLength = 6;
                            txtEdit1.TextAlign = HorizontalAlignment.Right;
                            fgdRemnant.Editor = txtEdit1;
                            _bFirstSelected = false;
                        }
                        break;
                    // 2直数量
                    case 5:
                        if (clbHinsyu.GetItemChecked(2))
                        {
                            txtEdit1.MaxValue = 99999;
                            txtEdit1.MinValue = -99999;
                            txtEdit1.FillZero = false;
                            txtEdit1.ReadOnly = false;
                            txtEdit1.MaxLength = 6;
                            txtEdit1.TextAlign = HorizontalAlignment.Right;
                            fgdRemnant.Editor = txtEdit1;
                            _bFirstSelected = false;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// BeforeMouseDownイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdRemnant_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            // Blocks mouse clicks that would land outside editable cells. Hit-testing decides, and
            // cancelling the event stops the grid from acting on the click. The wait cursor is
            // always reset in finally, even when an exception is logged.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                C1.Win.C1FlexGrid.HitTestInfo hti = fgdRemnant.HitTest(e.X, e.Y);

                if (hti.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.Cell)
                {
                    // 編集不可の列はクリック出来ない
                    if (!fgdRemnant.Cols[hti.Column].AllowEditing)
                    {
                        e.Cancel = true;
                    }
                }
                else // 編集中以外の見出し行・列のマウスイベントは禁止
                {
                    // Any hit that is not a cell, such as a heading row or column, is cancelled.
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
        /// Handles keys after the grid has processed them. Tab and Enter hand focus to the next
        /// control. Arrow keys at the edges of the data area restart editing on the current cell,
        /// so the editor stays open when the grid did not move.
        /// </summary>
        private void fgdRemnant_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                int gNo = fgdRemnant.Row;
                int colNo = fgdRemnant.Col;

                // ＴＡＢキー
                if (e.KeyCode == Keys.Tab)
                {
                    if (gNo > 1) // 見出しでなければ
                    {
                        // The direction follows _bShift: when it is false focus moves forward, and
                        // when true backward. Only tab-stop controls are taken, nested containers
                        // are searched, and the search does not wrap around.
                        this.SelectNextControl(this.ActiveControl, (!_bShift), true, true, false);
                    }
                }
                // 左矢印キー
                else if (e.KeyCode == Keys.Left)
                {
                    // 第１項目で変更がなければ移動しない
                    if (gNo > 1 && colNo == 3)
                    {
                        // Column 3 is the leftmost quantity column, so Left there re-enters
                        // editing in the same cell. The Up, Right and Down branches below do the
                        // same at row 2, column 5 and the last row.
                        fgdRemnant.StartEditing(gNo, colNo);
                    }
                }
                // 上矢印キー
                else if (e.KeyCode == Keys.Up)
                {
                    // 先頭行で変更がなければ移動しない
                    if (colNo > 2 && gNo == 2)
                    {
                        fgdRemnant.StartEditing(gNo, colNo);
                    }
                }
                // 右矢印キー
                else if (e.KeyCode == Keys.Right)
                {
                    // 最終フィールドで変更がなければ移動しない
                    if (gNo > 1 && colNo == 5)
                    {
                        fgdRemnant.StartEditing(gNo,colNo);
                    }
                }
                // 下矢印キー
                else if (e.KeyCode == Keys.Down)
                {
                    // 最終行で変更がなければ移動しない
                    if (colNo > 2 && gNo == fgdRemnant.Rows.Count -1)
                    {
                        fgdRemnant.StartEditing(gNo, colNo);
                    }
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // 最終行の最終フィールドで終了するならＴＡＢキーと同様の処理を行う
                    if (gNo > 1 && colNo > 2 && (gNo == fgdRemnant.Rows.Count - 1) && colNo == 5)
                    {
                        // Enter only leaves the grid from the bottom-right quantity cell, where it
                        // behaves like Tab. Elsewhere Enter is left to the grid and SelChange.
                        this.SelectNextControl(this.ActiveControl, (!_bShift), true, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        #region 独自オーバーライド

        /// <summary>
        /// F11：新規入力
        /// </summary>
        protected override void DoActionF11()
        {
            // F11 only takes effect while btnClear is enabled, running that button's click
            // handling.
            if (btnClear.Enabled)
            {
                btnClear.PerformClick();
            }
        }

        /// <summary>
        /// Enter(停止)
        /// </summary>
        /// <param name="e">キー情報</param>
        protected override void DoEnter(KeyEventArgs e)
        {
            // Acceptは使っていないのでAcceptされないようにしている
            // コードは先頭になければならない
            if(this.ActiveControl.Parent is C1.Win.C1FlexGrid.C1FlexGrid || (this.ActiveControl is C1.Win.C1FlexGrid.C1FlexGrid && ((C1.Win.C1FlexGrid.C1FlexGrid)this.ActiveControl).AllowEditing))
            {
                return;
            }

            // Enter reaches the base handling only when the active control is neither hosted
            // inside a C1FlexGrid, as the cell editor is, nor an editable C1FlexGrid itself.
            base.DoEnter(e);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and when it exists, then the base
            // form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
