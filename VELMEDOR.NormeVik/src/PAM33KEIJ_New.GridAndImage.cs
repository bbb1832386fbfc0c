/*
 * Handles editing in the fgdRemnant grid, where data starts at row 2 and only the size columns 3,
 * 4 and 5 take input. The focus, selection, mouse and key handlers steer the cursor into those
 * columns, and fgdRemnant_StartEdit attaches the shared txtEdit1 box as the editor. The
 * _bFirstSelected flag is shared between these handlers: StartEdit clears it, and while it is true
 * the Enter and SelChange handlers do nothing. The shape code is checked against a 2600–2999
 * range, depending on Type, before the drawing canvas opens; confirming the drawing reloads
 * picImage. The CAD button collects a calculation item, scaled label copies and a form snapshot
 * with an image hash, which is compared with _originalDataSnapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

using GrapeCity.ActiveReports.Viewer.Win;

using VELMEDOR.NCFrameWork;
using VELMEDOR.DINServerObject;
using System.Text.Json;
using System.Security.Cryptography;
using DrawKit;
using System.Drawing.Imaging;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// PAM33KEIJ
    /// </summary>
    public partial class PAM33KEIJ_New : BaseForm
    {
        /// <summary>
        /// FlexGridにフォーカスが入った時
        /// </summary>
        /// <param name="sender">パラメータ1</param>
        /// <param name="e">パラメータ2</param>
        private void fgdRemnant_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // The cursor position is read once at entry. Every handler in this class treats
                // rows below 2 and columns up to 2 as outside the editable area.
                int rowFlg = fgdRemnant.Row;
                int colFlg = fgdRemnant.Col;

                // Editing starts automatically on focus only while _bFirstSelected is false.
                // fgdRemnant_StartEdit sets the flag back to false each time it attaches the
                // editor.
                if (!_bFirstSelected)
                {
                    // If the cursor is already in a data cell to the right of column 2 and that
                    // column is editable, editing resumes there. Otherwise editing starts in row 2
                    // at the first editable column among 3, 4 and 5. Example: cursor at (5,4),
                    // column 4 locked, column 3 editable, so editing starts at (2,3).
                    if (rowFlg > 1 && colFlg > 2)
                    {
                        if (fgdRemnant.Cols[colFlg].AllowEditing
                            )
                        {
                            fgdRemnant.StartEditing();
                        }
                        else if (fgdRemnant.Cols[3].AllowEditing)
                        {
                            fgdRemnant.StartEditing(2, 3);
                        }
                        else if (fgdRemnant.Cols[4].AllowEditing)
                        {
                            fgdRemnant.StartEditing(2, 4);
                        }
                        else if (fgdRemnant.Cols[5].AllowEditing)
                        {
                            fgdRemnant.StartEditing(2, 5);
                        }
                    }
                    else if (fgdRemnant.Cols[3].AllowEditing)
                    {
                        // When the cursor is in a header row or in columns 0–2, it jumps to row 2
                        // of the first editable size column. If none of columns 3–5 is editable,
                        // nothing starts.
                        fgdRemnant.StartEditing(2, 3);
                    }
                    else if (fgdRemnant.Cols[4].AllowEditing)
                    {
                        fgdRemnant.StartEditing(2, 4);
                    }
                    else if (fgdRemnant.Cols[5].AllowEditing)
                    {
                        fgdRemnant.StartEditing(2, 5);
                    }
                }
            }
            catch (System.Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// FlexGridオブジェクト上でセル位置変更時
        /// </summary>
        /// <param name="sender">パラメータ1</param>
        /// <param name="e">パラメータ2</param>
        private void fgdRemnant_SelChange(object sender, System.EventArgs e)
        {
            try
            {
                // While the flag is set, selection changes are left alone and no editor opens.
                if (_bFirstSelected)
                {
                    return;
                }

                int rowFlg = fgdRemnant.Row;
                int colFlg = fgdRemnant.Col;

                // Landing on column 1 of a data row sends editing to the first editable column
                // among 3, 4 and 5 in the same row.
                if (rowFlg > 1 && colFlg == 1)
                {
                    if (fgdRemnant.Cols[3].AllowEditing)
                    {
                        fgdRemnant.StartEditing(rowFlg, 3);
                    }
                    else if (fgdRemnant.Cols[4].AllowEditing)
                    {
                        fgdRemnant.StartEditing(rowFlg, 4);
                    }
                    else if (fgdRemnant.Cols[5].AllowEditing)
                    {
                        fgdRemnant.StartEditing(rowFlg, 5);
                    }

                    return;
                }

                // The order of choices is: stay in the current column if it is editable; else step
                // one column right; else go to the next row's first editable column; else, on the
                // last row, go back to row 2. Example: with Rows.Count 5 and the cursor at (4,5)
                // not editable, 4+1 is not less than 5, so editing restarts at (2,3) if column 3
                // is editable.
                if (rowFlg > 1 && colFlg > 2 && fgdRemnant.Cols[colFlg].AllowEditing)
                {
                    fgdRemnant.StartEditing(rowFlg, colFlg);
                }
                else if (rowFlg > 1 && colFlg + 1 <= fgdRemnant.Cols.Count - 1 && fgdRemnant.Cols[colFlg + 1].AllowEditing)
                {
                    fgdRemnant.StartEditing(rowFlg, colFlg + 1);
                }
                else if (rowFlg > 1 && colFlg > 2 && rowFlg + 1 < fgdRemnant.Rows.Count)
                {
                    if (fgdRemnant.Cols[3].AllowEditing)
                    {
                        fgdRemnant.StartEditing(rowFlg + 1, 3);
                    }
                    else if (fgdRemnant.Cols[4].AllowEditing)
                    {
                        fgdRemnant.StartEditing(rowFlg + 1, 4);
                    }
                    else if (fgdRemnant.Cols[5].AllowEditing)
                    {
                        fgdRemnant.StartEditing(rowFlg + 1, 5);
                    }
                }
                else if (rowFlg > 1 && colFlg > 2 && rowFlg + 1 >= fgdRemnant.Rows.Count)
                {
                    if (fgdRemnant.Cols[3].AllowEditing)
                    {
                        fgdRemnant.StartEditing(2, 3);
                    }
                    else if (fgdRemnant.Cols[4].AllowEditing)
                    {
                        fgdRemnant.StartEditing(2, 4);
                    }
                    else if (fgdRemnant.Cols[5].AllowEditing)
                    {
                        fgdRemnant.StartEditing(2, 5);
                    }
                }
            }
            catch (System.Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// FlexGridオブジェクトセルの編集開始
        /// </summary>
        private void fgdRemnant_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                // txtEdit1 is reused for every cell. It is reset to integer input, loaded with the
                // cell's current value, and given the cell's background color.
                txtEdit1.Visible = true;
                txtEdit1.Multiline = true;
                txtEdit1.Text = BaseForm.PFunc.ObjectToString(fgdRemnant.GetData(e.Row, e.Col));
                txtEdit1.InputType = TextBoxPlus.E_InputType.Integer;
                //Backcolorを設定する
                CellStyle cstyle = fgdRemnant.GetCellStyle(e.Row, e.Col);
                // A cell with no style of its own gets the system window color.
                if (cstyle != null) txtEdit1.BackColor = cstyle.BackColor;
                else txtEdit1.BackColor = SystemColors.Window;

                // Columns 3, 4 and 5 pair with clbHinsyu items 0, 1 and 2. The editor is attached
                // only when the paired item is checked; otherwise Editor and _bFirstSelected are
                // left as they were.
                if (e.Col == 3)
                {
                    //下部定尺Ｍ寸
                    if (clbHinsyu.GetItemChecked(0))
                    {
                        // The range is -99999 to 99999. MaxLength 6 leaves room for five digits
                        // plus a minus sign, as in "-99999".
                        txtEdit1.MaxValue = 99999;
                        txtEdit1.MinValue = -99999;
                        txtEdit1.FillZero = false;
                        txtEdit1.ReadOnly = false;
                        txtEdit1.MaxLength = 6;
                        txtEdit1.TextAlign = HorizontalAlignment.Right;
                        fgdRemnant.Editor = txtEdit1;

                        // Clearing the flag turns automatic editing back on in fgdRemnant_Enter
                        // and fgdRemnant_SelChange.
                        _bFirstSelected = false;
                    }
                }
                else if (e.Col == 4)
                {
                    //下部定尺Ｄ寸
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
                }
                else if (e.Col == 5)
                {
                    //下部定尺Ｓ寸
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
                }
            }
            catch (System.Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// FlexGridオブジェクト上でマウスダウン直前
        /// </summary>
        private void fgdRemnant_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            // The wait cursor is reset in finally, so it goes back to Default even if the hit test
            // throws.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                HitTestInfo hit = fgdRemnant.HitTest(e.X, e.Y);

                // The grid's own mouse handling is cancelled unless the click lands on a cell in
                // an editable column. Clicks on headers, empty space or locked columns are
                // dropped.
                if (hit.Type == HitTestTypeEnum.Cell)
                {
                    if (!fgdRemnant.Cols[hit.Column].AllowEditing)
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// FlexGridオブジェクトのボタンが上げる
        /// </summary>
        private void fgdRemnant_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // The position is read when the key is released.
                int rowFlg = fgdRemnant.Row;
                int colFlg = fgdRemnant.Col;

                // Tab from a data row moves focus out of the grid. It goes to the previous control
                // when _bShift is true and to the next one otherwise.
                if (e.KeyCode == Keys.Tab)
                {
                    if (rowFlg > 1)
                    {
                        this.SelectNextControl(this.ActiveControl, !_bShift, true, true, false);
                    }
                }
                else if (e.KeyCode == Keys.Left)
                {
                    // The arrow branches reopen the editor on the same cell when the cursor sits
                    // on an edge of the data area. The edges are the left edge (column 3), the top
                    // edge (row 2), the right edge (column 5) and the last row.
                    if (rowFlg > 1 && colFlg == 3) fgdRemnant.StartEditing(rowFlg, colFlg);
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (colFlg > 2 && rowFlg == 2) fgdRemnant.StartEditing(rowFlg, colFlg);
                }
                else if (e.KeyCode == Keys.Right)
                {
                    if (rowFlg > 1 && colFlg == 5) fgdRemnant.StartEditing(rowFlg, colFlg);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (colFlg > 2 && rowFlg == fgdRemnant.Rows.Count - 1) fgdRemnant.StartEditing(rowFlg, colFlg);
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // Enter leaves the grid only from the bottom-right data cell, meaning the last
                    // row in column 5.
                    if (rowFlg > 1 && colFlg > 2 && rowFlg == fgdRemnant.Rows.Count - 1 && colFlg == 5) this.SelectNextControl(this.ActiveControl, !_bShift, true, true, false);
                }
            }
            catch (System.Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }
        /// <summary>
        /// F11 acts as the clear button, but only while that button is enabled.
        /// </summary>
        protected override void DoActionF11()
        {
            if(btnClear.Enabled)
            {
                btnClear.PerformClick();
            }
        }

        protected override void DoEnter(KeyEventArgs e)
        {
            // Enter is left to the grid when focus is in a control hosted by a grid, such as
            // txtEdit1 while editing, or in an editable grid. Base handling runs only for other
            // controls.
            if (this.ActiveControl.Parent is C1FlexGrid || (this.ActiveControl is C1FlexGrid && ((C1FlexGrid)this.ActiveControl).AllowEditing))
            {
                return;
            }
            base.DoEnter(e);
        }

        // 形状図生成ボタンをクリックすると、描画画面を開く
        // 形状キーがない場合、または範囲と合わない場合はアラート
        private void btn_CreateImage_Click(object sender, EventArgs e)
        {
            // An empty code shows CM00622 and selects the code box, so no canvas opens.
            if (PFunc.IsEmpty(txtKeiJyouCD.Text))
            {
                ErrMsg = new ErrorMessage("CM00622");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtKeiJyouCD.Focus();
                txtKeiJyouCD.SelectAll();
                return;
            }
            int keijyouCode = int.Parse(txtKeiJyouCD.Text);

            // 編集
            if (Type == 2)
            {
                // Type 2 needs a code from 2600 to 2999 inclusive, and Type 1 needs a code outside
                // that range. Example: 2600 passes for Type 2 and fails for Type 1, while 3000
                // does the reverse. Any other Type value skips the check.
                if (keijyouCode < 2600 || keijyouCode > 2999)
                {
                    ErrMsg = new ErrorMessage("CM00679");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    rdoDoNot1.Focus();
                    return;
                }
            }
            else
            if (Type == 1)
            {
                if (keijyouCode >= 2600 && keijyouCode <= 2999)
                {
                    ErrMsg = new ErrorMessage("CM00680");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    rdoDoNot1.Focus();
                    return;
                }
            }

            // The canvas gets a new Bitmap copied from the current picture, or null if there is
            // none. picImage itself changes only in OnConfirm.
            CanvasForm drawForm = new CanvasForm(picImage.Image == null ? null : new Bitmap(picImage.Image));
            // The drawing is saved under the startup folder's parent, in Temp\Shape. Example: code
            // 2650 with no stored extension gives ..\Temp\Shape\2650.jpg.
            var folder = Path.Combine(Path.GetFullPath(Path.Combine(Application.StartupPath, "..")), "Temp", "Shape");
            // The default ".jpg" is written back to _strFileExtension, so later calls reuse it.
            if (string.IsNullOrEmpty(_strFileExtension))
            {
                _strFileExtension = ".jpg";
            }
            string fileName = txtKeiJyouCD.Text + _strFileExtension;
            var filePath = Path.Combine(folder, fileName);
            drawForm.FilePath = filePath;
            drawForm.CanvasFontStyles = GetCanvasTextFontStyle();
            // On confirm, the handler does the following in order: marks the image as changed,
            // records filePath as the local file, reloads the picture from disk, updates the CAD
            // button, rebuilds the preview, and saves the font styles. When parm is not a
            // Dictionary<string, string>, the as cast passes null.
            drawForm.OnConfirm += (parm) =>
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    // The image is cleared first, so if the load throws, the box stays empty
                    // instead of showing the old picture.
                    picImage.Image = null;
                    _bImageIsChanged = true;
                    _strLocalFilePath = filePath;
                    txtFilePath.Text = fileName;
                    picImage.Image = PFunc.GetImageFormFile(filePath);
                    // The CAD button shows only when an image loaded and dinCadPathExist is true.
                    btn_AddDINCAD.Visible = picImage.Image != null && dinCadPathExist;
                    AM33DCPreview = GetPreviewInfo();
                    SaveCanvasTextFontStyle(parm as Dictionary<string, string>);
                }
                catch (System.Exception ex)
                {
                    Log.WriteExceptionLog(ex);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            };
            // Show(this) opens the canvas without blocking, owned by this form. This handler
            // returns at once and all updates happen in the callback.
            drawForm.Show(this);
        }

        // 屈曲名のプレビュー
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            AM33DCPreview = _am33DCPreview;
        }
        // 形状キーチェック
        private void txtKeiJyouCD_Leave(object sender, EventArgs e)
        {
            // No validation runs while the pointer is over btnClose, so pressing close is not
            // interrupted by a message and a focus jump.
            if (IsMouseOverControl(btnClose))
                return;
            // An empty code passes here. Only the two buttons reject an empty code.
            if (PFunc.IsEmpty(txtKeiJyouCD.Text))
            {
                return;
            }
            int keijyouCode = int.Parse(txtKeiJyouCD.Text);

            // 編集
            if (Type == 2)
            {
                // The range rule is the same as in btn_CreateImage_Click, but here focus goes back
                // to the code box.
                if (keijyouCode < 2600 || keijyouCode > 2999)
                {
                    ErrMsg = new ErrorMessage("CM00679");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtKeiJyouCD.Focus();
                    return;
                }
            }
            else
            if (Type == 1)
            {
                if (keijyouCode >= 2600 && keijyouCode <= 2999)
                {
                    ErrMsg = new ErrorMessage("CM00680");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtKeiJyouCD.Focus();
                    return;
                }
            }
            // The duplicate check runs only for new records. The code is copied into _am33DC
            // before the lookup, and CM00629 is shown if a master with that code exists.
            if (_am33DC.IsNew)
            {
                _am33DC.Code = txtKeiJyouCD.Text;
                if (ServiceApi.MasterIsExists(_am33DC))
                {
                    ErrMsg = new ErrorMessage("CM00629");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtKeiJyouCD.Focus();
                    txtKeiJyouCD.SelectAll();
                }
            }
        }
        #region アラート
        private void txtKeijyouCD_GotFocus(object sender, EventArgs e)
        {
            ShowToolTip(txtKeiJyouCD);
        }

        private void txtKeijyouCD_LostFocus(object sender, EventArgs e)
        {
            HideToolTip(txtKeiJyouCD);
        }

        private void ShowToolTip(TextBoxPlus textBox)
        { 
            // The tooltip text follows the range rule: CM00680 for Type 1 and CM00679 otherwise.
            // It appears at the box's right edge, one box-height above it, for up to 50000 ms.
            ErrMsg = Type == 1 ? new ErrorMessage("CM00680") : new ErrorMessage("CM00679");
            toolTip.Show(ErrMsg.ErrorMsg, textBox, new Point(textBox.Width, -textBox.Height),50000);
        }

        private void HideToolTip(TextBoxPlus textBox)
        {
            toolTip.Hide(textBox);
        }
        private bool IsMouseOverControl(Control control)
        {
            // Compares the screen-space pointer with the control's screen rectangle. Example: a
            // control at screen (100,200) sized 80×25 covers x from 100 to 179 and y from 200 to
            // 224.
            Point mousePosition = Control.MousePosition;

            Point controlLocation = control.PointToScreen(Point.Empty);

            Rectangle controlBounds = new Rectangle(controlLocation, control.Size);

            return controlBounds.Contains(mousePosition);
        }
        #endregion

        // CAD連携画面を開く
        private void btn_AddDINCAD_Click(object sender, EventArgs e)
        {
            if ( PFunc.IsEmpty(txtKeiJyouCD.Text) )
            {
                ErrMsg = new ErrorMessage("CM00622");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtKeiJyouCD.Focus();
                txtKeiJyouCD.SelectAll();
                return;
            }

            // The snapshot is taken before the dialog opens. Comparing it with
            // _originalDataSnapshot tells the dialog whether the form differs from its starting
            // state.
            FormDataSnapshot dataSnapshot = CreateDataSnapshot();
            List<Label> labelsInParam2 = GetlabelsDataFromForm();
            // The path comes from the DinCadPath setting, or dinCadDefaultPath if the setting is
            // absent. If that folder does not exist, the click returns silently.
            var dinCadPath = PFunc.GetSettingValue(Config.AppSettings.Settings, "DinCadPath", dinCadDefaultPath);
            if (!Directory.Exists(dinCadPath))
            {
                return;
            }
            using (var form = new PAddDINCAD())
            {
                form.labels = labelsInParam2;
                form.keijyouImagePath = _strLocalFilePath;
                form.Code = txtKeiJyouCD.Text.Trim();
                form.StartPosition = FormStartPosition.Manual;
                // The dialog is centered over this form by hand. Example: form at (100,50) sized
                // 1000×700 and dialog 600×400 gives (300,200).
                int centerX = Location.X + (Width - form.Width) / 2;
                int centerY = Location.Y + (Height - form.Height) / 2;
                form.Location = new Point(centerX, centerY);
                form.AmCalItem = GetAMCalculationItem();
                form.DataChanged = !CompareFormDataSnapshots(_originalDataSnapshot, dataSnapshot);
                form.DinCadPath = dinCadPath;
                form.ShowDialog();// ShowDialog(this)は使わない
            }
        }

        private AMCalculationItem GetAMCalculationItem()
        {
            // Builds the payload for the CAD dialog: code, formula, per-row size lists and option
            // mappings.
            AMCalculationItem result = new AMCalculationItem();
            result.Code = txtKeiJyouCD.Text;
            result.Expr = txtCalculation.Text.Trim();
            List<string> DlistValues = new List<string>(); // リストを初期化
            List<string> NlistValues = new List<string>(); // リストを初期化
            List<string> SlistValues = new List<string>(); // リストを初期化
            Dictionary<string, string> calDic= new Dictionary<string, string>();

            // Each data row from row 2 adds one entry to each list in row order, zeros included.
            for (int i = 2; i < fgdRemnant.Rows.Count; i++)
            {
                string strValue = PFunc.ObjectToString(fgdRemnant.GetData(i, "LENGTH1"));
                DlistValues.Add(strValue);
                strValue = PFunc.ObjectToString(fgdRemnant.GetData(i, "LENGTH2"));
                NlistValues.Add(strValue);
                strValue = PFunc.ObjectToString(fgdRemnant.GetData(i, "LENGTH3"));
                SlistValues.Add(strValue);
            }

            // A list is kept only if at least one entry is not "0". A column of all "0" leaves D,
            // N or S unset. Empty cells become "" and count as non-zero.
            if (DlistValues.Count(o => o != "0") > 0)
            {
                result.D = DlistValues.ToArray();
            }
            if (NlistValues.Count(o => o != "0") > 0)
            {
                result.N = NlistValues.ToArray();
            }
            if (SlistValues.Count(o => o != "0") > 0)
            {
                result.S = SlistValues.ToArray();
            }
            // Only options with AM37004 above 0 add an entry. The key is AM37002 written as a
            // circled numeral from ① to ⑮; numbers outside 1–15 give an empty key.
            foreach (DictionaryEntry item in _hsKeiJOption)
            {
                AM37KOPTDC objValue = (AM37KOPTDC)item.Value;
                if (objValue.AM37004 > 0)
                {
                    int gasukazu = objValue.AM37003;
                    int no = objValue.AM37002;
                    int value = objValue.AM37004;
                    string key = "";
                    switch (no)
                    {
                        case 1:
                            key = "①";
                            break;
                        case 2:
                            key = "②";
                            break;
                        case 3:
                            key = "③";
                            break;
                        case 4:
                            key = "④";
                            break;
                        case 5:
                            key = "⑤";
                            break;
                        case 6:
                            key = "⑥";
                            break;
                        case 7:
                            key = "⑦";
                            break;
                        case 8:
                            key = "⑧";
                            break;
                        case 9:
                            key = "⑨";
                            break;
                        case 10:
                            key = "⑩";
                            break;
                        case 11:
                            key = "⑪";
                            break;
                        case 12:
                            key = "⑫";
                            break;
                        case 13:
                            key = "⑬";
                            break;
                        case 14:
                            key = "⑭";
                            break;
                        case 15:
                            key = "⑮";
                            break;
                    }
                    // When AM37003 is 0, the value is also written as a circled numeral, so
                    // AM37004 = 3 becomes "③". Otherwise the plain number is stored, so 3 becomes
                    // "3".
                    if(gasukazu == 0)
                    {
                        string valueStr = "";
                        switch (value)
                        {
                            case 1:
                                valueStr = "①";
                                break;
                            case 2:
                                valueStr = "②";
                                break;
                            case 3:
                                valueStr = "③";
                                break;
                            case 4:
                                valueStr = "④";
                                break;
                            case 5:
                                valueStr = "⑤";
                                break;
                            case 6:
                                valueStr = "⑥";
                                break;
                            case 7:
                                valueStr = "⑦";
                                break;
                            case 8:
                                valueStr = "⑧";
                                break;
                            case 9:
                                valueStr = "⑨";
                                break;
                            case 10:
                                valueStr = "⑩";
                                break;
                            case 11:
                                valueStr = "⑪";
                                break;
                            case 12:
                                valueStr = "⑫";
                                break;
                            case 13:
                                valueStr = "⑬";
                                break;
                            case 14:
                                valueStr = "⑭";
                                break;
                            case 15:
                                valueStr = "⑮";
                                break;
                        }
                        // Dictionary.Add throws on a repeated key, for example two options with
                        // the same AM37002, or two out-of-range numbers that both map to "".
                        calDic.Add(key, valueStr);
                    }
                    else
                    {
                        calDic.Add(key, value.ToString());
                    }
                        
                }
            }
            // calDic is set on the result only when at least one option was added.
            if (calDic.Count > 0)
            {
                result.calDic = calDic;
            }
            return result;
        }
        private List<Label> GetlabelsDataFromForm()
        {
            List<Label> labelsInParam2 = new List<Label>();
            // Looks up lblXY1 to lblXY15 inside picImage. Find(...)[0] throws if any of them is
            // missing.
            for (int i = 0; i < 15; i++)
            {
                string lblXYName = "lblXY" + (i + 1).ToString();
                Label lblXY = (Label)picImage.Controls.Find(lblXYName, true)[0];
                // Only visible labels are copied. The text comes from _strSunpouName at index i +
                // 1, so indices 1 to 15 are used.
                if (lblXY.Visible)//非表示はADDしない
                {
                    Label copiedLabel = new Label();
                    copiedLabel.Name = lblXY.Name;
                    copiedLabel.Text = _strSunpouName[i + 1];
                    copiedLabel.AutoSize = false;
                    copiedLabel.ForeColor = Color.FromArgb(219, 65, 142);
                    copiedLabel.BackColor = Color.Transparent;
                    copiedLabel.BorderStyle = BorderStyle.None;
                    copiedLabel.Size = new Size(42, 17);
                    copiedLabel.TextAlign = ContentAlignment.TopRight;
                    copiedLabel.Font = new Font("ＭＳ 明朝", 12, FontStyle.Bold);
                    
                    // The copy's position is converted into the 320×192 frame used by the CAD
                    // dialog.
                    copiedLabel.Location = ConvertLocation(lblXY.Location.X, lblXY.Location.Y);
                    labelsInParam2.Add(copiedLabel);
                }                
            }
            return labelsInParam2;
        }
        private Point ConvertLocation(int x, int y)
        {
            // Scales coordinates from picImage size to 320×192. Example: picImage 640×384 and
            // point (100,60) give ratios 0.5 and 0.5, so (50,30). The int cast drops any fraction.
            float RatioW = (float)320 / picImage.Width;
            float RatioH = (float)192 / picImage.Height;

            return new Point((int)(x * RatioW), (int)(y * RatioH));
        }

        /// <summary>
        /// FormのDataInfo
        /// </summary>
        private FormDataSnapshot CreateDataSnapshot()
        {
            // Encodes the form state as strings and integers so that two snapshots can be
            // compared. Any exception is logged and returns null.
            FormDataSnapshot dataInfo = new FormDataSnapshot();

            try
            {
                // 形状タイプ
                if (rbNomal.Checked)
                    dataInfo.ShapeType = 0;
                else if (rbThreeD.Checked)
                    dataInfo.ShapeType = 1;
                else if (rbBand.Checked)
                    dataInfo.ShapeType = 2;
                else
                    dataInfo.ShapeType = 3;

                //折曲工程
                dataInfo.ProcessMethod = cboKakouMethod.SelectedIndex;

                // 下部定尺品種出力
                dataInfo.Variety += (clbHinsyu.GetItemChecked(0)) ? "1" : "0";
                // Each of these lines appends one flag for clbHinsyu items 0, 1 and 2. Only item 1
                // checked adds "010" to Variety.
                dataInfo.Variety += (clbHinsyu.GetItemChecked(1)) ? "1" : "0";
                dataInfo.Variety += (clbHinsyu.GetItemChecked(2)) ? "1" : "0";
                //ハンチ・バンド・マーキング
                dataInfo.HunchInput = rbHanti1.Checked ? 0 : 1;
                // A first radio button that is checked gives 0; any other state gives 1.
                dataInfo.BandDivision = rbBand1.Checked ? 0 : 1;
                dataInfo.MarkingInput = rbMakingu1.Checked ? 0 : 1;

                dataInfo.ShapeGroup= txtGroupCD.Text.Trim();
                dataInfo.BendingFrequency = txtMageKaisu.Text.Trim();
                // The picture is stored as a hash, so redrawing the image changes the snapshot. A
                // missing image gives "".
                dataInfo.BitmapHash = ComputeImageHash(picImage.Image);
                // 折曲情報
                for (int i = 2; i < fgdRemnant.Rows.Count; i++)
                {
                    // Row values are joined with no separator, so rows 100 and 200 make D
                    // "100200".
                    string Value = PFunc.ObjectToString(fgdRemnant.GetData(i, "LENGTH1"));
                    dataInfo.D += Value;

                    Value = PFunc.ObjectToString(fgdRemnant.GetData(i, "LENGTH2"));
                    dataInfo.N += Value;

                    Value = PFunc.ObjectToString(fgdRemnant.GetData(i, "LENGTH3"));
                    dataInfo.S += Value;
                }
                for (int i = 0; i < 15; i++)
                {
                    string lblXYName = "lblXY" + (i + 1).ToString();
                    System.Windows.Forms.Label lblXY = ((System.Windows.Forms.Label)(this.picImage.Controls.Find(lblXYName, true)[0]));

                    // X, Y and the trimmed text are joined with no separator. Example: (12,34,"A")
                    // gives "1234A".
                    string lblXYValue = string.Format("{0}{1}{2}", lblXY.Location.X, lblXY.Location.Y, lblXY.Text.Trim());
                    dataInfo.LablesInfo.Add(lblXYValue);


                    // The variable is reused to build a code for option i + 1: a visibility digit,
                    // then a kind digit, then a required digit.
                    lblXYValue = "";
                    //①～⑮ 「非表示」「表示」「必須」
                    string rdoDoName = "rdoDo" + (i + 1).ToString();
                    RadioButton rdoDo = ((System.Windows.Forms.RadioButton)(this.pnlAll.Controls.Find(rdoDoName, true)[0]));
                    // A checked rdoDo gives "0"; otherwise "1".
                    lblXYValue += (rdoDo.Checked == true) ? "0" : "1";
                    string rdoLenName = "rdoLen" + (i + 1).ToString();
                    RadioButton rdoLen = ((System.Windows.Forms.RadioButton)(this.pnlAll.Controls.Find(rdoLenName, true)[0]));
                    // rdoLen gives "0", rdoAngle gives "1" and rdoAngleValue gives "2". If none of
                    // them is checked, no kind digit is added and the code has two characters.
                    // Example: rdoDo unchecked, rdoAngle checked and required checked give "111".
                    if (rdoLen.Checked == true)
                    {
                        lblXYValue += "0";
                    }
                    else
                    {
                        string rdoAngleName = "rdoAngle" + (i + 1).ToString();
                        RadioButton rdoAngle = ((System.Windows.Forms.RadioButton)(this.pnlAll.Controls.Find(rdoAngleName, true)[0]));
                        if (rdoAngle.Checked == true)
                        {
                            lblXYValue += "1";
                        }
                        else
                        {
                            string rdoAngleValueName = "rdoAngleValue" + (i + 1).ToString();
                            RadioButton rdoAngleValue = ((System.Windows.Forms.RadioButton)(this.pnlAll.Controls.Find(rdoAngleValueName, true)[0]));
                            if (rdoAngleValue.Checked == true)
                            {
                                lblXYValue += "2";
                            }
                        }
                    }
                    string chkName = "chkRequired" + (i + 1).ToString();
                    CheckBox chk = ((System.Windows.Forms.CheckBox)(this.pnlAll.Controls.Find(chkName, true)[0]));
                    lblXYValue += chk.Checked ? "1" : "0";
                    dataInfo.NumsInfo.Add(lblXYValue);
                }
                dataInfo.CalculationFormula = txtCalculation.Text.Trim();
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                // Callers receive null instead of a partly filled snapshot.
                return null;
            }

            return dataInfo;
        }
        private string ComputeImageHash(Image image)
        {
            // A null image gives an empty string, which matches any other snapshot with no image.
            if (image == null) return "";
            using (var ms = new MemoryStream())
            using (var bmp = new Bitmap(image))
            using (var sha256 = SHA256.Create())
            {
                // The hash is taken over a PNG re-encoding of a Bitmap copy, not over the bytes of
                // the source file.
                bmp.Save(ms, ImageFormat.Png);
                var hash = sha256.ComputeHash(ms.ToArray());
                // BitConverter gives "AB-CD-…". Removing the dashes and lowercasing turns the 32
                // hash bytes into 64 hex characters.
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }
    }
}
