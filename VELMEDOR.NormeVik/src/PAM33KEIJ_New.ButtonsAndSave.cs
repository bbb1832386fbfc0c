/*
 * A WinForms editor for one shape record saves the record's header, up to 15 dimension points
 * placed on an image, and per-diameter remnant lengths through ServiceApi. btnAdd_Click lets the
 * user rebuild the fgdRemnant grid from the PKeiCDOption dialog, and btnDo_Click validates, copies
 * the image and then saves, in that order. The fifteen lblXY labels share the MouseDown, MouseMove
 * and MouseUp handlers for dragging, while each label's double-click opens SetKeiJOption for its
 * own slot. Drag state (_nStartX, _nStartY, _bBeginDrag) and the file extension set by GetFileName
 * are fields shared across these calls.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using VELMEDOR.NormeVik;
using VELMEDOR.DINServerObject;
using C1.Win.C1FlexGrid;

namespace VELMEDOR.NormeVik
{
    public partial class PAM33KEIJ_New : BaseForm
    {
        /// <summary>
        /// Opens the PKeiCDOption dialog for the product types checked in clbHinsyu and rewrites
        /// the remnant grid from its result. Grid rows from index 2 hold data, as in DisplayRemnant
        /// and SaveData.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // 規格・寸法の数字項目を寸法を引き継いで使用するかを判断するため在来が使われているかを保持する
                bool zairai = false;
                bool neji = false;
                bool koukyoudo = false;
                ArrayList arrDefKei = new ArrayList();

                // Each checked item is matched by its text, so a product type counts only if its
                // label text is exactly the expected string.
                for (int i = 0; i < this.clbHinsyu.Items.Count; i++)
                {
                    if (this.clbHinsyu.GetItemChecked(i) && this.clbHinsyu.Items[i].ToString() == "在来")
                    {
                        zairai = true;
                    }
                    else if (this.clbHinsyu.GetItemChecked(i) && this.clbHinsyu.Items[i].ToString() == "ネジ")
                    {
                        neji = true;
                    }
                    if (this.clbHinsyu.GetItemChecked(i) && this.clbHinsyu.Items[i].ToString() == "高強度")
                    {
                        koukyoudo = true;
                    }
                }
                // When no matching product type is checked, the dialog is skipped, a message is
                // shown and focus returns to clbHinsyu.
                if(zairai || neji || koukyoudo)
                {
                    using (PKeiCDOption f = new PKeiCDOption())
                    {
                        // The current grid rows are saved first so that lengths of types the user
                        // turns off in the dialog can be restored by diameter code further down.
                        for (int i = 2; i < this.fgdRemnant.Rows.Count; i++)
                        {
                            ItemStruct item;
                            item = default(ItemStruct);
                            item.Code = PFunc.ObjectToString(fgdRemnant.GetData(i, "KEICD"));
                            item.Name = PFunc.ObjectToString(fgdRemnant.GetData(i, "KEI"));
                            item.Length1 = PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH1"));
                            item.Length2 = PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH2"));
                            item.Length3 = PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH3"));
                            arrDefKei.Add(item);
                        }

                        // The dialog starts from the current type flags and may change them. Only
                        // the flags it returns decide which length columns take its values.
                        f.Zairai = zairai;
                        f.Neji = neji;
                        f.Koukyoudo = koukyoudo;
                        if (DialogResult.OK == f.ShowDialog(this))
                        {
                            zairai = f.Zairai;
                            neji = f.Neji;
                            koukyoudo = f.Koukyoudo;
                            int i = 2;
                            this.fgdRemnant.Redraw = false;
                            // Cutting the grid back to its 2 header rows first drops every old
                            // data row, so no stale cell from a longer previous list is left
                            // behind when the count is raised again.
                            this.fgdRemnant.Rows.Count = 2;
                            this.fgdRemnant.Rows.Count = f.OutKei.Count + 2;
                            this.ActiveControl = this.btnAdd;
                            for (int g = 0; g < f.OutKei.Count; g++)
                            {
                                ItemStruct item;
                                item = default(ItemStruct);
                                item = (ItemStruct)f.OutKei[g];
                                ItemStruct item2;
                                item2 = default(ItemStruct);
                                // item2 stays at its default when the code was not in the grid
                                // before. Its lengths then write as 0, which SaveData treats as
                                // having no dimension row.
                                foreach (ItemStruct defItem in arrDefKei)
                                {
                                    if (defItem.Code == item.Code)
                                    {
                                        item2 = defItem;
                                        break;
                                    }
                                }

                                // Example: with three dialog rows, i runs 2, 3, 4 and ROWNO takes
                                // those same values.
                                this.fgdRemnant.SetData(i, "ROWNO", i);
                                this.fgdRemnant.SetData(i, "KEICD", item.Code);
                                this.fgdRemnant.SetData(i, "KEI", item.Name);
                                // A length column takes the dialog's value only when its product
                                // type is active; otherwise the earlier value of the same diameter
                                // code is kept.
                                if (zairai)
                                {
                                    this.fgdRemnant.SetData(i, "LENGTH1", item.Length1);
                                }
                                else
                                {
                                    this.fgdRemnant.SetData(i, "LENGTH1", item2.Length1);
                                }
                                if (neji)
                                {
                                    this.fgdRemnant.SetData(i, "LENGTH2", item.Length2);
                                }
                                else
                                {
                                    this.fgdRemnant.SetData(i, "LENGTH2", item2.Length2);
                                }
                                if (koukyoudo)
                                {
                                    this.fgdRemnant.SetData(i, "LENGTH3", item.Length3);
                                }
                                else
                                {
                                    this.fgdRemnant.SetData(i, "LENGTH3", item2.Length3);
                                }
                                i++;
                            }
                            // Marks that rows have been chosen through the dialog. The cursor and
                            // Redraw are restored in finally even if a grid write throws.
                            _bFirstSelected = true;
                            this.ActiveControl = this.btnAdd;
                        }
                        f.Dispose();
                    }
                }
                else
                {
                    // Exceptions anywhere in the handler are only logged, so the grid can be left
                    // partly rewritten.
                    ErrMsg = new NCFrameWork.ErrorMessage("CM00623");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.clbHinsyu.Focus();
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdRemnant.Redraw = true;
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs DoChk, then SaveKeiJyouImage, then SaveData. Each step runs only if the one before
        /// it succeeded, so a failed image copy never reaches the database write.
        /// </summary>
        private void btnDo_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (DoChk())
                {
                    if (SaveKeiJyouImage())
                    {
                        if (SaveData())
                        {
                            // The snapshot is taken only after a successful save, so it reflects
                            // what was just stored.
                            _originalDataSnapshot = CreateDataSnapshot();
                            if (_am33DC.IsNew)
                            {
                                ErrMsg = new NCFrameWork.ErrorMessage("CM00602");
                            }
                            else
                            {
                                ErrMsg = new NCFrameWork.ErrorMessage("CM00604");
                            }
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // For a new record, setting DialogResult ends the form when it is
                            // shown modally. For an existing record the form stays open after the
                            // message.
                            if (_am33DC.IsNew)
                            {
                                this.DialogResult = DialogResult.OK;
                            }
                        }
                        else
                        {
                            if (_am33DC.IsNew)
                            {
                                ErrMsg = new NCFrameWork.ErrorMessage("CM00603");
                            }
                            else
                            {
                                ErrMsg = new NCFrameWork.ErrorMessage("CM00605");
                            }
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // On failure, focus goes to the shape code only while that box is
                            // editable.
                            if (this.txtKeiJyouCD.Enabled)
                            {
                                this.txtKeiJyouCD.Focus();
                                this.txtKeiJyouCD.SelectAll();
                            }
                        }
                    }
                    else
                    {
                        ErrMsg = new NCFrameWork.ErrorMessage("CM00633");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (this.txtKeiJyouCD.Enabled)
                        {
                            this.txtKeiJyouCD.Focus();
                            this.txtKeiJyouCD.SelectAll();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Each of the fifteen double-click handlers passes its own length and angle radio buttons,
        /// label and slot number 1 to 15 to SetKeiJOption. A hidden label does nothing.
        /// </summary>
        private void lblXY1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY1.Visible)
            {
                this.SetKeiJOption(this.rdoLen1, this.rdoAngle1, this.lblXY1, 1);
            }
        }
        private void lblXY2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY2.Visible)
            {
                this.SetKeiJOption(this.rdoLen2, this.rdoAngle2, this.lblXY2, 2);
            }
        }
        private void lblXY3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY3.Visible)
            {
                this.SetKeiJOption(this.rdoLen3, this.rdoAngle3, this.lblXY3, 3);
            }
        }
        private void lblXY4_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY4.Visible)
            {
                this.SetKeiJOption(this.rdoLen4, this.rdoAngle4, this.lblXY4, 4);
            }
        }
        private void lblXY5_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY5.Visible)
            {
                this.SetKeiJOption(this.rdoLen5, this.rdoAngle5, this.lblXY5, 5);
            }
        }
        private void lblXY6_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY6.Visible)
            {
                this.SetKeiJOption(this.rdoLen6, this.rdoAngle6, this.lblXY6, 6);
            }
        }
        private void lblXY7_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY7.Visible)
            {
                this.SetKeiJOption(this.rdoLen7, this.rdoAngle7, this.lblXY7, 7);
            }
        }
        private void lblXY8_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY8.Visible)
            {
                this.SetKeiJOption(this.rdoLen8, this.rdoAngle8, this.lblXY8, 8);
            }
        }
        private void lblXY9_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY9.Visible)
            {
                this.SetKeiJOption(this.rdoLen9, this.rdoAngle9, this.lblXY9, 9);
            }
        }
        private void lblXY10_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY10.Visible)
            {
                this.SetKeiJOption(this.rdoLen10, this.rdoAngle10, this.lblXY10, 10);
            }
        }
        private void lblXY11_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY11.Visible)
            {
                this.SetKeiJOption(this.rdoLen11, this.rdoAngle11, this.lblXY11, 11);
            }
        }
        private void lblXY12_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY12.Visible)
            {
                this.SetKeiJOption(this.rdoLen12, this.rdoAngle12, this.lblXY12, 12);
            }
        }
        private void lblXY13_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY13.Visible)
            {
                this.SetKeiJOption(this.rdoLen13, this.rdoAngle13, this.lblXY13, 13);
            }
        }
        private void lblXY14_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY14.Visible)
            {
                this.SetKeiJOption(this.rdoLen14, this.rdoAngle14, this.lblXY14, 14);
            }
        }
        private void lblXY15_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lblXY15.Visible)
            {
                this.SetKeiJOption(this.rdoLen15, this.rdoAngle15, this.lblXY15, 15);
            }
        }
        /// <summary>
        /// e.X and e.Y are relative to the label. The grab point is recorded once and is not
        /// updated while dragging.
        /// </summary>
        private void lblXY01_MouseDown(object sender, MouseEventArgs e)
        {
            if (((Label)sender).Visible)
            {
                _nStartX = e.X;
                _nStartY = e.Y;
                _bBeginDrag = true;
            }
        }
        /// <summary>
        /// The preview is rebuilt on every mouse-up, even for a hidden label.
        /// </summary>
        private void lblXY01_MouseUp(object sender, MouseEventArgs e)
        {
            if (((Label)sender).Visible)
            {
                _bBeginDrag = false;
            }
            // プレビューデータを更新
            this.AM33DCPreview = this.GetPreviewInfo();
        }
        /// <summary>
        /// The label moves by the pointer's offset from the grab point. Because the label follows
        /// the pointer, that offset stays small. Example: grabbed at (5,5), a move event at (8,6)
        /// shifts the label by (3,1).
        /// </summary>
        private void lblXY01_MouseMove(object sender, MouseEventArgs e)
        {
            Label lblTemp = (Label)sender;

            if (lblTemp.Visible && this._bBeginDrag)
            {
                // マウスの移動距離
                int nMoveX = e.X - this._nStartX;
                int nMoveY = e.Y - this._nStartY;

                // ラベルの位置
                int nLebelX = lblTemp.Left;
                int nLebelY = lblTemp.Top;

                // 新しいラベルの位置
                nLebelX += nMoveX;
                nLebelY += nMoveY;

                // X座標が下限か上限を超えていれば、範囲内に収める
                if (nLebelX < 0)
                {
                    // 下限であれば、0とする
                    nLebelX = 0;
                }
                else if (nLebelX > this.picImage.Width - lblTemp.Width - 4)
                {
                    // 上限であれば、上限値とする
                    nLebelX = this.picImage.Width - lblTemp.Width - 4;
                }

                // Y座標が下限か上限を超えていれば、範囲内に収める
                if (nLebelY < 0)
                {
                    // 下限であれば、0とする
                    nLebelY = 0;
                }
                else if (nLebelY > this.picImage.Height - lblTemp.Height - 4)
                {
                    // 上限であれば、上限値とする
                    nLebelY = this.picImage.Height - lblTemp.Height - 4;
                }

                lblTemp.Left = nLebelX;
                lblTemp.Top = nLebelY;
            }
        }
        /// <summary>
        /// For non-fixed rows, column 0 displays the row index minus one, so row 5 shows "4",
        /// whatever the cell holds.
        /// </summary>
        private void fgdRemnant_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                if (e.Row >= this.fgdRemnant.Rows.Fixed &&
                    e.Col == 0)
                {
                    e.Text = (e.Row - 1).ToString();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// After a Yes confirmation (No is the default button), the form is reset, the remnant list
        /// is reloaded from the server, the preview is rebuilt and btn_AddDINCAD is hidden.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                ErrMsg = new NCFrameWork.ErrorMessage("CM00117");
                if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    this.DoInit();
                    this.DisplayRemnant();
                    this.AM33DCPreview = this.GetPreviewInfo();
                    this.btn_AddDINCAD.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Moves to the previous key in _lstKeijyouCD. IndexOfKey gives -1 for a code that is not
        /// in the list, so the nCnt &gt;= 1 check rules out both that case and the first entry.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {                
                if (_lstKeijyouCD != null)
                {
                    int nCnt = _lstKeijyouCD.IndexOfKey(_am33DC.Code);
                    if (nCnt >= 1 && nCnt < _lstKeijyouCD.Count)
                    {
                        this.DoInit();
                        this.DisplayRemnant();
                        // The code is assigned after the reset and reload, and DisplayKeiJyouData
                        // then reads it to load that record.
                        _am33DC.Code = _lstKeijyouCD.Keys[nCnt - 1];
                        this.DisplayKeiJyouData();
                        this.AM33DCPreview = this.GetPreviewInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (_lstKeijyouCD != null)
                {
                    int nCnt = _lstKeijyouCD.IndexOfKey(_am33DC.Code);
                    // Example: with 3 keys, index 2 (the last) and -1 (not found) both do nothing,
                    // while index 0 or 1 moves to the next key.
                    if (nCnt >= 0 && nCnt < _lstKeijyouCD.Count - 1)
                    {
                        this.DoInit();
                        this.DisplayRemnant();
                        _am33DC.Code = _lstKeijyouCD.Keys[nCnt + 1];
                        this.DisplayKeiJyouData();
                        this.AM33DCPreview = this.GetPreviewInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Copies the image only when _bImageIsChanged is set, and otherwise reports success. The
        /// result is false when the copy fails.
        /// </summary>
        private bool SaveKeiJyouImage()
        {
            bool bolRes = false;

            try
            {
                // イメージを変更した場合
                if (_bImageIsChanged == true)
                {
                    // イメージファイルをコピーする
                    bolRes = this.FileCopyLocal();
                }
                else
                {
                    bolRes = true;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

            return bolRes;
        }
        /// <summary>
        /// Fills the grid with every remnant diameter returned by ServiceApi, starting with all
        /// three lengths at 0. Example: 5 rows from the server give Rows.Count 7, filled at rows 2
        /// to 6, because i is incremented before each write.
        /// </summary>
        private void DisplayRemnant()
        {
            // 残存規格
            AM32KEIMDC dcAM32 = new AM32KEIMDC();
            DataSet ds = ServiceApi.GetAM32KEIMList(dcAM32);
            fgdRemnant.Rows.Count = ds.Tables["AM32KEIM"].Rows.Count + 2;

            int i = 1;
            foreach (DataRow dr in ds.Tables["AM32KEIM"].Rows)
            {
                i++;
                fgdRemnant.SetData(i, "ROWNO", i);
                fgdRemnant.SetData(i, "KEICD", PFunc.ObjectToString(dr["AM32001"]));
                fgdRemnant.SetData(i, "KEI", PFunc.ObjectToString(dr["AM32002"]));
                fgdRemnant.SetData(i, "LENGTH1", 0);
                fgdRemnant.SetData(i, "LENGTH2", 0);
                fgdRemnant.SetData(i, "LENGTH3", 0);
            }
        }
        /// <summary>
        /// Copies the local image to server\imageDir\ followed by the shape code and
        /// _strFileExtension, creating the folder if needed and overwriting any existing file. Any
        /// exception is logged and the result is false.
        /// </summary>
        private bool FileCopy(string strServer, string strImageDir, string strUserID, string strPassword)
        {
            bool bolRes = false;

            try
            {
                string strSource = _strLocalFilePath;
                string strOutputDir = string.Format(@"{0}\{1}", strServer, strImageDir);
                string strOutput = string.Format(@"{0}\{1}\{2}{3}", strServer, strImageDir, txtKeiJyouCD.Text, _strFileExtension);

                if (!Directory.Exists(strOutputDir))
                {
                    Directory.CreateDirectory(strOutputDir);
                }
                File.Copy(strSource, strOutput, true);

                bolRes = true;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

            return bolRes;
        }
        /// <summary>
        /// Copies the image into Bmp\Shape under the parent of the startup folder, named by shape
        /// code plus _strFileExtension. This is the same name SaveData stores in ImageFile.
        /// </summary>
        private bool FileCopyLocal()
        {
            bool bolRes = true;

            try
            {
                string strSource = _strLocalFilePath;
                string strOutputDir = string.Format(@"{0}\Bmp\Shape", new DirectoryInfo(Application.StartupPath).Parent.FullName);
                string strOutput = string.Format(@"{0}\Bmp\Shape\{1}{2}", new DirectoryInfo(Application.StartupPath).Parent.FullName, txtKeiJyouCD.Text, _strFileExtension);
                if (!Directory.Exists(strOutputDir))
                {
                    Directory.CreateDirectory(strOutputDir);
                }
                // 同名ファイルがある場合は、コピーしない
                if (strSource.ToUpper() != strOutput.ToUpper())
                {
                    File.Copy(strSource, strOutput, true);
                }
            }
            catch (Exception ex)
            {
                // The result starts true and becomes false only when an exception is caught.
                Log.WriteExceptionLog(ex);
                bolRes = false;
            }

            return bolRes;
        }
        /// <summary>
        /// Builds an AM33KEIJDC header and a list of AM34KYOCDC dimension rows from the controls,
        /// then sends both in one ServiceApi.UpdateKeiJyouInfo call. The return value is that
        /// call's result, or false if building or sending throws.
        /// </summary>
        private bool SaveData()
        {
            bool bolRes = true;

            try
            {
                string strKey;

                AM33KEIJDC dcAM33 = new AM33KEIJDC();

                dcAM33.IsNew = _am33DC.IsNew;

                // 形状コード
                dcAM33.Code = this.txtKeiJyouCD.Text;

                // 区分
                if (this.rbNomal.Checked)
                {
                    // Kind is 1, 2 or 3 for the first three radio buttons, and 4 when none of them
                    // is checked.
                    dcAM33.Kind = 1;
                }
                else if (this.rbThreeD.Checked)
                {
                    dcAM33.Kind = 2;
                }
                else if (this.rbBand.Checked)
                {
                    dcAM33.Kind = 3;
                }
                else
                {
                    dcAM33.Kind = 4;
                }

                //加工方法
                dcAM33.ProcessMethod = PFunc.ObjectToString(_hsAM35009[this.cboKakouMethod.Text]).Trim();

                // 品種
                if (this.clbHinsyu.GetItemChecked(0))
                {
                    // The checked items among indexes 0, 1 and 2 fill HinsyuCD, AM33089 and
                    // AM33090 in that order, with "000" in any slot left empty. Example: items 1
                    // and 2 checked give "002", "011", "000". Items 0 and 2 give "001", "011",
                    // "000".
                    dcAM33.HinsyuCD = "001";
                    if (this.clbHinsyu.GetItemChecked(1))
                    {
                        dcAM33.AM33089 = "002";
                        if (this.clbHinsyu.GetItemChecked(2))
                        {
                            dcAM33.AM33090 = "011";
                        }
                        else
                        {
                            dcAM33.AM33090 = "000";
                        }
                    }
                    else if (this.clbHinsyu.GetItemChecked(2))
                    {
                        dcAM33.AM33089 = "011";
                        dcAM33.AM33090 = "000";
                    }
                    else
                    {
                        dcAM33.AM33089 = "000";
                        dcAM33.AM33090 = "000";
                    }

                }
                else if (this.clbHinsyu.GetItemChecked(1))
                {
                    dcAM33.HinsyuCD = "002";
                    if (this.clbHinsyu.GetItemChecked(2))
                    {
                        dcAM33.AM33089 = "011";
                        dcAM33.AM33090 = "000";
                    }
                    else
                    {
                        dcAM33.AM33089 = "000";
                        dcAM33.AM33090 = "000";
                    }
                }
                else
                {
                    if (this.clbHinsyu.GetItemChecked(2))
                    {
                        dcAM33.HinsyuCD = "011";
                        dcAM33.AM33089 = "000";
                        dcAM33.AM33090 = "000";
                    }
                    else
                    {
                        dcAM33.HinsyuCD = "000";
                        dcAM33.AM33089 = "000";
                        dcAM33.AM33090 = "000";
                    }
                }

                // 版厚
                if (this.rbHanti2.Checked)
                {
                    // Each of the two-way options here stores one value for its first button and
                    // the other value for anything else. Note that Hanti and AM33098 are coded in
                    // opposite directions to each other.
                    dcAM33.Hanti = 0;
                }
                else
                {
                    dcAM33.Hanti = 1;
                }

                // 帯鋼区分
                if (this.rbBand1.Checked)
                {
                    dcAM33.BandKbn = 0;
                }
                else
                {
                    dcAM33.BandKbn = 1;
                }

                //メイキング
                if (this.rbMakingu1.Checked)
                {
                    dcAM33.AM33098 = 1;
                }
                else
                {
                    dcAM33.AM33098 = 0;
                }

                // 曲げ回数
                dcAM33.BendTimes = PFunc.StringToInt(this.txtMageKaisu.Text, 0);

                // 自動選択
                dcAM33.AutoKbn = 1;

                // 計算式
                dcAM33.KisnCalculation = txtCalculation.Text.Trim();

                // イメージファイル名
                dcAM33.ImageFile = string.Format("{0}{1}", this.txtKeiJyouCD.Text, _strFileExtension);

                // 必須入力
                if (this.chkRequired.Checked)
                {
                    // Between here and the flag above, BendTimes falls back to 0 through the
                    // second StringToInt argument, AutoKbn is always 1, and ImageFile uses the
                    // same code plus extension as the copied file.
                    dcAM33.HisuNyuryoku = 1;
                }
                else
                {
                    dcAM33.HisuNyuryoku = 0;
                }

                // グループコード
                dcAM33.AM33091 = this.txtGroupCD.Text.TrimEnd();

                // JPG座標
                dcAM33.Coordinates = new KEIJCoordinates[15];

                // コントロールの名前設定用
                strKey = "";

                // Controls for slot n are looked up by name with suffix n from 1 to 15.
                // Find(...)[0] needs every named control to exist, otherwise the save fails into
                // the catch.
                for (int i = 0; i < 15; i++)
                {
                    strKey = "rdoDo" + (i + 1).ToString();
                    if (((RadioButton)this.pnlAll.Controls.Find(strKey, true)[0]).Checked)
                    {
                        dcAM33.Coordinates[i].UsingKbn = 1;
                        strKey = "rdoLen" + (i + 1).ToString();
                        if (((RadioButton)this.pnlAll.Controls.Find(strKey, true)[0]).Checked)
                        {
                            // LensAngleKbn is 1, 2 or 3 for the length, angle and angle-value
                            // buttons. If none is checked it keeps the array's default value.
                            dcAM33.Coordinates[i].LensAngleKbn = 1;
                        }
                        else
                        {
                            strKey = "rdoAngle" + (i + 1).ToString();
                            if (((RadioButton)this.pnlAll.Controls.Find(strKey, true)[0]).Checked)
                            {
                                dcAM33.Coordinates[i].LensAngleKbn = 2;
                            }
                            else
                            {
                                strKey = "rdoAngleValue" + (i + 1).ToString();
                                if (((RadioButton)this.pnlAll.Controls.Find(strKey, true)[0]).Checked)
                                {
                                    dcAM33.Coordinates[i].LensAngleKbn = 3;
                                }
                            }
                        }
                        strKey = "chkRequired" + (i + 1).ToString();
                        if (((CheckBox)this.pnlAll.Controls.Find(strKey, true)[0]).Checked)
                        {
                            dcAM33.Coordinates[i].Required = 1;
                        }
                        else
                        {
                            dcAM33.Coordinates[i].Required = 0;
                        }
                        strKey = "lblXY" + (i + 1).ToString();
                        Label lblTemp = (Label)this.picImage.Controls.Find(strKey, true)[0];
                        // Pixel positions are stored multiplied by 15. Example: Left 20 and Top 8
                        // become 300 and 120.
                        dcAM33.Coordinates[i].CoordinatesX = lblTemp.Left * 15;
                        dcAM33.Coordinates[i].CoordinatesY = lblTemp.Top * 15;
                    }
                    else
                    {
                        // An unused slot is still written, with fixed values, so the array always
                        // carries all 15 entries.
                        dcAM33.Coordinates[i].UsingKbn = 0;
                        dcAM33.Coordinates[i].LensAngleKbn = 1;
                        dcAM33.Coordinates[i].CoordinatesX = 0;
                        dcAM33.Coordinates[i].CoordinatesY = 0;
                        dcAM33.Coordinates[i].Required = 0;
                    }
                }

                // 寸法
                ArrayList arrSunpo = new ArrayList();
                AM34KYOCDC dcAM34KYOC;

                // Each grid row gives up to three dimension records, one per nonzero length.
                // Example: LENGTH1 120, LENGTH2 0 and LENGTH3 80 give records "001"/120 and
                // "011"/80 for that row's KEICD.
                for (int i = 2; i < fgdRemnant.Rows.Count; i++)
                {
                    //有効に状態になっている残存規格のみ
                    if (PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH1")) != 0)
                    {
                        dcAM34KYOC = new AM34KYOCDC();
                        // Every dimension record is marked new, whether the shape itself is new or
                        // being updated.
                        dcAM34KYOC.IsNew = true;

                        dcAM34KYOC.AM34001 = this.txtKeiJyouCD.Text;
                        dcAM34KYOC.AM34002 = "001";
                        dcAM34KYOC.AM34003 = PFunc.ObjectToString(fgdRemnant.GetData(i, "KEICD"));
                        dcAM34KYOC.AM34004 = PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH1"));

                        arrSunpo.Add(dcAM34KYOC);
                    }
                    if (PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH2")) != 0)
                    {
                        dcAM34KYOC = new AM34KYOCDC();
                        dcAM34KYOC.IsNew = true;

                        dcAM34KYOC.AM34001 = this.txtKeiJyouCD.Text;
                        dcAM34KYOC.AM34002 = "002";
                        dcAM34KYOC.AM34003 = PFunc.ObjectToString(fgdRemnant.GetData(i, "KEICD"));
                        dcAM34KYOC.AM34004 = PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH2"));

                        arrSunpo.Add(dcAM34KYOC);
                    }
                    if (PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH3")) != 0)
                    {
                        dcAM34KYOC = new AM34KYOCDC();
                        dcAM34KYOC.IsNew = true;

                        dcAM34KYOC.AM34001 = this.txtKeiJyouCD.Text;
                        dcAM34KYOC.AM34002 = "011";
                        dcAM34KYOC.AM34003 = PFunc.ObjectToString(fgdRemnant.GetData(i, "KEICD"));
                        dcAM34KYOC.AM34004 = PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH3"));

                        arrSunpo.Add(dcAM34KYOC);
                    }
                }

                // The options collected through SetKeiJOption travel with the header in the same
                // save call.
                dcAM33.HsKeiJOption = _hsKeiJOption;

                bolRes = ServiceApi.UpdateKeiJyouInfo(dcAM33, arrSunpo);
            }
            catch (Exception ex)
            {
                bolRes = false;
                Log.WriteExceptionLog(ex);
            }

            return bolRes;
        }
        /// <summary>
        /// Returns the file name of the path and, as a side effect, sets _strFileExtension, which
        /// FileCopy, FileCopyLocal and SaveData use to build names. On an exception the result is
        /// "" and the extension may stay as it was.
        /// </summary>
        private string GetFileName(string strPathName)
        {
            string strRes = "";

            try
            {
                FileInfo fi = new FileInfo(strPathName);
                _strFileExtension = fi.Extension;
                strRes = fi.Name;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

            return strRes;
        }
    }
}
