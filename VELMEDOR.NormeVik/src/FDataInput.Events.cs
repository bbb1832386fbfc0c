/*
 * Handles the user events of the data-entry form: copying checked detail rows to another record,
 * saving with OK, switching the category tab, closing with a save-or-discard choice, looking up
 * comment codes, drawing and toggling the code grid, range-checking rows, and reacting to combo
 * changes. The save paths share one sequence: ValidateData(false), then the detail checks (the
 * ValidateDataDetail overload with ref row and code, whose failure moves the cursor to the
 * "txtKS"+code cell, the parameterless overload, and sometimes HaiCheckM), then RegisterData,
 * whose positive return counts as success. Flags such as _bSum, _bSumDel, _bSumNewAdd, _bIsMasage,
 * _bSelected and _bFirstSelected are set here and read by other handlers. _nKakouNo holds the
 * record number that saving, deletion and temp-file cleanup work from.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using VELMEDOR.NormeVik;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using System.IO;

namespace VELMEDOR.NormeVik
{
    public partial class FDataInput : VELMEDOR.NormeVik.BaseForm
    {
        #region イベント
        #region // 行コピー
        /// <summary>
        /// 行コピーイベント
        /// </summary>
        /// <param name="sender">行コピーボタン</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnRowCopy_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored in the finally block, so every early return below still
            // resets it.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bool bCheck = false;
                // Only rows whose Check flag is set are copied; the others in the list are
                // ignored.
                ArrayList lstTmp = this.detailInput.GetDetail();
                ArrayList Check = new ArrayList();
                int cnt = lstTmp.Count;
                int i;

                for (i = 0; i < cnt; i++)
                {
                    DetailRow drTmp = (DetailRow)lstTmp[i];
                    if (drTmp.Check)
                    {
                        // The list passed to the copy dialog holds new DetailRow objects that
                        // SetDetail fills from the checked rows, not the row objects returned by
                        // GetDetail.
                        DetailRow detailrow = new DetailRow();
                        SetDetail(drTmp, ref detailrow, false);
                        Check.Add(detailrow);
                        bCheck = true;
                    }
                }
                // When no row was checked, nothing is saved and the message at CM00169 is shown
                // instead.
                if (bCheck)
                {
                    // Unsaved edits are handled before copying: Yes saves first, No falls through
                    // to the copy dialog without saving, and Cancel aborts the copy.
                    if (DetailChanged())
                    {
                        ErrMsg = new ErrorMessage("CM00114");

                        DialogResult result = MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                               MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                               MessageBoxDefaultButton.Button1);

                        if (DialogResult.Yes == result)
                        {
                            // A ValidateData failure returns silently from this handler; no
                            // message is shown here.
                            if (ValidateData(false))
                            {
                                int iRow = 0;
                                string strChkKeijoCD = "";
                                // On failure the out values name the first incomplete row and its
                                // shape code, e.g. code "12" gives control "txtKS12", and
                                // Detail_RowCellGo puts the cursor on that cell before returning.
                                if (!ValidateDataDetail(ref iRow, ref strChkKeijoCD))
                                {
                                    ErrMsg = new ErrorMessage("CM00144");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    string strControlID = string.Format("txtKS{0}", strChkKeijoCD);
                                    this.detailInput.Detail_RowCellGo(iRow, strControlID);

                                    return;
                                }

                                // RegisterData(false) reports success with a count above zero;
                                // zero or less shows the failure message and the copy is
                                // abandoned.
                                if (RegisterData(false) > 0)
                                {
                                    ErrMsg = new ErrorMessage("CM00103");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    ErrMsg = new ErrorMessage("CM00104");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else if (DialogResult.Cancel == result)
                        {
                            return;
                        }
                    }
                    // The destination dialog is disposed by the using block whether or not it
                    // returns OK.
                    using (PDataCopyDest p = new PDataCopyDest())
                    {
                        String strHouhouCD = "";
                        strHouhouCD = _strKakouMethodCD;

                        // Comment1 to Comment3 carry the current category code, the processing
                        // method code and the selected tab's caption to the dialog.
                        p.AM05DC = _am05DC;
                        p.AM05DC.Comment1 = _strHinsyuCD;
                        p.AM05DC.Comment2 = strHouhouCD;
                        p.AM05DC.Comment3 = this.tabButton.SelectedTab.Text;
                        // The copies are unchecked before being handed over, so they arrive in the
                        // destination without the selection mark.
                        for (i = 0; i < Check.Count; i++)
                        {
                            ((DetailRow)Check[i]).Check = false;
                        }
                        p.LstProcessDetailCopy = Check;
                        p.KakouNo = this._nKakouNo;

                        // Only an OK result reloads the form; any other result leaves the current
                        // record as it was.
                        if (p.ShowDialog(this) == DialogResult.OK)
                        {
                            // Pending window messages are processed before the form is cleared and
                            // reloaded.
                            Application.DoEvents();
                            this._bIsCopy = false;

                            // The dialog decides whether the destination is a new record, its
                            // record number and the rows to paste; ClearContent then resets the
                            // form for that record.
                            this.IsNew = p.IsNew;
                            this._nKakouNo = p.KakouNo;
                            this._lstProcessDetailCopy = p.LstProcessDetailCopy;
                            this.ClearContent();

                            this._bFirstSelected = true;
                            // For an existing record, the clear button skips validation and chkKei
                            // is hidden; for a new record, the button starts new input, validates,
                            // shows chkKei and forces the method to "ZS".
                            if (!IsNew)
                            {
                                btnAllClear.Text = "クリア";
                                btnAllClear.CausesValidation = false;
                                chkKei.Visible = false;

                                // The date checkbox is turned on only when this is not a copy
                                // operation.
                                if (!IsCopy)
                                {
                                    this.chkHannyuuBi.Checked = true;
                                }
                                InitHenkou();
                            }
                            else
                            {
                                btnAllClear.Text = "新規入力";
                                chkKei.Visible = true;
                                btnAllClear.CausesValidation = true;
                                InitGenbaKyodo();
                                // FindString looks up the display text stored under "ZS" in
                                // _hsAM35009_2; if no item matches it returns -1, and that index
                                // clears the combo selection.
                                int index = this.cboKakouMethod.FindString(PFunc.ObjectToString(_hsAM35009_2["ZS"]));
                                this.cboKakouMethod.SelectedIndex = index;
                                // The code and the detail control's method are set to "ZS"
                                // directly, whatever the combo ended up selecting.
                                _strKakouMethodCD = "ZS";
                                detailInput.KakouHouhou = _strKakouMethodCD;
                                InitNewHenkou();
                            }

                            this.ActiveControl = this.detailInput;
                            this.detailInput.Focus();
                            // The cursor is placed on the first detail row of the reloaded form.
                            this.detailInput.Detail_RowGo(1);
                            this.CopyBackupFile(false);
                            // After a copy or a merge the record number is zeroed, so later code
                            // sees no stored record number.
                            if (IsCopy || IsMerge)
                            {
                                this._nKakouNo = 0;
                            }

                            // The date, hour and minute inputs follow the date checkbox, which may
                            // have been set at 135 or by the reload.
                            this.dtpHannyuuBi.Enabled = this.chkHannyuuBi.Checked;
                            this.txtToki.Enabled = this.chkHannyuuBi.Checked;
                            this.txtBun.Enabled = this.chkHannyuuBi.Checked;
                        }
                    }
                }
                else
                {
                    ErrMsg = new ErrorMessage("CM00169");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        #endregion
        #region // OK
        /// <summary>
        /// OKボタンイベント
        /// </summary>
        /// <param name="sender">OKボタン</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The finally block restores the cursor and clears _bSumNewAdd and _bSumDel even when
            // the confirmation below returns early.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ErrMsg = new ErrorMessage("CM00149");
                // In the _bSum mode a Yes/No prompt defaulting to No must be answered Yes; any
                // other answer returns before anything is validated or saved.
                if (_bSum && (DialogResult.Yes != MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)))
                {
                    return;
                }

                bool bFirstSum = false;

                // _bSum is captured before RegisterData runs; at 287 this value stops the second
                // deletion prompt when the save started in that mode.
                bFirstSum = this._bSum;
                // _bSumNewAdd stays true only for the length of this save and is reset in finally.
                _bSumNewAdd = true;
                _bClear = false;
                if (ValidateData(false))
                {

                    // The parameterless overload shows no message in this handler when it fails.
                    if (!ValidateDataDetail())
                    {
                        return;
                    }

                    int iRow = 0;
                    string strChkKeijoCD = "";
                    //入力行の必須項目チェック
                    if (!ValidateDataDetail(ref iRow, ref strChkKeijoCD))
                    {
                        ErrMsg = new ErrorMessage("CM00144");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                        string strControlID = string.Format("txtKS{0}", strChkKeijoCD);
                        this.detailInput.Detail_RowCellGo(iRow, strControlID);

                        return;
                    }
                    // HaiCheckM runs after the per-row required-field check and shows CM00148 when
                    // it fails.
                    if (!HaiCheckM())
                    {
                        ErrMsg = new ErrorMessage("CM00148");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return;
                    }

                    // The record number is copied before saving, so the deletion below uses the
                    // number the form held before RegisterData ran.
                    int iKakouNo = _nKakouNo;
                    if (RegisterData(true) > 0)
                    {
                        ErrMsg = new ErrorMessage("CM00103");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // When _bSumDel is set and the old number is positive, the user may
                        // confirm (default No) deleting that record after the new one was saved.
                        if (this._bSumDel)
                        {
                            if (iKakouNo > 0)
                            {
                                ErrMsg = new ErrorMessage("CM00291");
                                if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                                {
                                    ArrayList arrAD01KAKH = new ArrayList();

                                    if (iKakouNo > 0)
                                    {
                                        VELMEDOR.DINServerObject.AD01KAKHDC aD01KAKHDC = new AD01KAKHDC();
                                        aD01KAKHDC.AD01001 = iKakouNo;
                                        arrAD01KAKH.Add(aD01KAKHDC);
                                    }
                                    else
                                    {
                                        for (int i = 0; i < _arrKakouNo.Count; i++)
                                        {
                                            int iKakouNo2 = PFunc.ObjectToInt(_arrKakouNo[i]);

                                            VELMEDOR.DINServerObject.AD01KAKHDC aD01KAKHDC = new AD01KAKHDC();
                                            aD01KAKHDC.AD01001 = iKakouNo2;
                                            arrAD01KAKH.Add(aD01KAKHDC);
                                        }
                                    }
                                    // Each AD01KAKHDC carries one record number in AD01001; the
                                    // record directories are removed only when DeleteMasterTable
                                    // returns true.
                                    if (ServiceApi.DeleteMasterTable(arrAD01KAKH))
                                    {
                                        for (int i = 0; i < arrAD01KAKH.Count; i++)
                                        {
                                            AD01KAKHDC aD01KAKHDC = (AD01KAKHDC)arrAD01KAKH[i];
                                            this.DelDirectory(aD01KAKHDC.AD01001);
                                        }
                                    }
                                }
                            }
                        }

                        // Any numbers collected in _arrKakouNo can be deleted in one batch after a
                        // Yes confirmation, unless the save started in the _bSum mode.
                        if (_arrKakouNo.Count > 0)
                        {
                            ErrMsg = new ErrorMessage("CM00290");
                            if (!bFirstSum && DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                            {
                                ArrayList arrAD01KAKH = new ArrayList();

                                for (int i = 0; i < _arrKakouNo.Count; i++)
                                {
                                    int iKakouNo2 = PFunc.ObjectToInt(_arrKakouNo[i]);

                                    VELMEDOR.DINServerObject.AD01KAKHDC aD01KAKHDC = new AD01KAKHDC();
                                    aD01KAKHDC.AD01001 = iKakouNo2;
                                    arrAD01KAKH.Add(aD01KAKHDC);
                                }
                                // As above, the directories for every listed number are deleted
                                // only after the server deletion succeeded.
                                if (ServiceApi.DeleteMasterTable(arrAD01KAKH))
                                {
                                    for (int i = 0; i < arrAD01KAKH.Count; i++)
                                    {
                                        AD01KAKHDC aD01KAKHDC = (AD01KAKHDC)arrAD01KAKH[i];
                                        this.DelDirectory(aD01KAKHDC.AD01001);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // RegisterData returned zero or less, so the save is reported as failed.
                        ErrMsg = new ErrorMessage("CM00104");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, an exception here is also reported to the user as a
                // failed save.
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00104");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // These flags only hold for one OK action and are cleared even after an exception
                // or early return.
                this._bSumNewAdd = false;
                this._bSumDel = false;
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region // 選択下限項目変更

        /// <summary>
        /// 選択下限項目変更
        /// </summary>
        /// <param name="sender">tabButton</param>
        /// <param name="e">イベントハンドラ</param>
        private void tabButton_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is set first so whatever handles the queued Page Down keystroke sees it;
            // SendKeys.Send queues the key for the active control.
            this._bSelected = true;

            System.Windows.Forms.SendKeys.Send("{PGDN}");
        }

        /// <summary>
        /// 選択下限項目変更
        /// </summary>
        /// <param name="sender">tabButton</param>
        /// <param name="e">e</param>
        private void tabButton_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The cursor is restored in finally, where a cancelled selection also sends the same
            // Page Down as the index-changed handler.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int index = this.tabButton.SelectedIndex;
                // While _bIsMasage is false, the first pass performs no checks and only sets it
                // true at 411, so later selections are checked.
                if (_bIsMasage && index >= 0)
                {
                    AM43GKYODC aM43GKYODC = new AM43GKYODC();
                    aM43GKYODC.AM43001 = _strGenbaCD;
                    aM43GKYODC.AM43002 = this.tabButton.TabPages[index].Name;
                    // The tab page Name together with the site code must exist in the AM43 data;
                    // otherwise the tab change is cancelled.
                    if (ServiceApi.GetAM43GKYOIsExit(aM43GKYODC))
                    {
                        ArrayList alTemp = this.detailInput.GetDetail();
                        int iDetail = alTemp.Count;

                        Boolean bFlagCheck = false;
                        // Entered data counts when Detailflag reports it or when any row has a
                        // non-empty KeijyouCD; with no data the tab switches without asking.
                        bFlagCheck = this.detailInput.Detailflag();
                        if (!bFlagCheck)
                        {
                            for (int i = 0; i < iDetail; i++)
                            {
                                DetailRow drTemp = (DetailRow)alTemp[i];

                                if (!PFunc.IsEmpty(drTemp.KeijyouCD))
                                {
                                    bFlagCheck = true;
                                }
                            }
                        }

                        ErrMsg = new ErrorMessage("CM00126");
                        // With data present, an OK/Cancel prompt defaulting to Cancel must be
                        // answered OK, or the tab change is cancelled.
                        if (!bFlagCheck || DialogResult.OK == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            // UpdateKiteiZaishitu runs while _strHinsyuCD still holds the previous
                            // tab's code, since it is replaced only at 393.
                            UpdateKiteiZaishitu();

                            this.detailInput.CheckBoxFlg = false;
                            SetbtnEnable(4, true);

                            // The new tab page's Name becomes the current category code used by
                            // the grid filters and the copy dialog.
                            this._strHinsyuCD = this.tabButton.TabPages[index].Name;

                            this.DetailChange(false);
                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    this._bIsMasage = true;
                }


            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // A cancelled selection sends the same Page Down and sets _bSelected, as
                // tabButton_SelectedIndexChanged does for a completed change.
                if (e.Cancel)
                {
                    _bSelected = true;

                    System.Windows.Forms.SendKeys.Send("{PGDN}");
                }
            }
        }
        #endregion
        #region // 画面閉じる
        /// <summary>
        /// 画面閉じるイベント
        /// </summary>
        /// <param name="sender">FDataInput</param>
        /// <param name="e">FormClosingイベントハンドラ</param>
        private void FDataInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                String val;
                // When _bMError is set, the save prompt is skipped and the form goes straight to
                // the discard branch.
                if ((DetailChanged()) && !this._bMError)
                {
                    ErrMsg = new ErrorMessage("CM00114");
                    // Yes validates and saves, Cancel keeps the form open, and No discards the
                    // edits through DelFile and CopyBackupFile.
                    DialogResult result = MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, 
                                MessageBoxDefaultButton.Button1);
                    if (DialogResult.Yes == result)
                    {
                        if (ValidateData(false))
                        {
                            // 必須項目虜のテック
                            int iRow = 0;
                            string strChkKeijoCD = "";
                            // On this path HaiCheckM runs before the per-row check, the reverse of
                            // the order in btnOK_Click; each failure sets e.Cancel so the form
                            // stays open.
                            if (!HaiCheckM())
                            {
                                ErrMsg = new ErrorMessage("CM00148");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                                e.Cancel = true;
                                return;
                            }
                            // 未入力項目のチェック
                            if (!ValidateDataDetail(ref iRow, ref strChkKeijoCD))
                            {
                                ErrMsg = new ErrorMessage("CM00144");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                                string strControlID = string.Format("txtKS{0}", strChkKeijoCD);
                                this.detailInput.Detail_RowCellGo(iRow, strControlID);

                                e.Cancel = true;
                                return;
                            }
                            // The parameterless overload shows no message here and only keeps the
                            // form open.
                            if (!ValidateDataDetail())
                            {
                                e.Cancel = true;
                                return;
                            }

                            // A failed save keeps the form open, so the edits are not lost by
                            // closing.
                            if (RegisterData(true) > 0)
                            {
                                ErrMsg = new ErrorMessage("CM00103");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00104");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                                e.Cancel = true;
                                return;
                            }

                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (DialogResult.Cancel == result)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        this.DelFile(true);
                        this.CopyBackupFile(true);
                    }
                }
                else
                {
                    // With no unsaved changes, the same discard steps run as for a No answer.
                    this.DelFile(true);
                    this.CopyBackupFile(true);
                }
                // The steps from here run on every path that reaches closing: after a save, a No
                // answer, or no changes at all.
                UpdateKiteiZaishitu();
                // Checkbox states are stored as "1" or "0" under "ShowGroupList" and "HeaderClear"
                // in the app settings.
                val = this.chkKejyou.Checked ? "1" : "0";
                PFunc.SetSettingValue(Config.AppSettings.Settings, "ShowGroupList", val);
                val = this.chkKei.Checked ? "1" : "0";
                PFunc.SetSettingValue(Config.AppSettings.Settings, "HeaderClear", val);

                // CopyTempFile runs with the current record number, which may be zero for a new
                // record.
                CopyTempFile(_nKakouNo, true, "");

                // The temp files are deleted only when a record number exists.
                if (_nKakouNo > 0)
                {
                    DelTempFile("", true);
                }

                // The backup folder sits beside the startup folder's parent, e.g. a startup path
                // X\bin gives X\Bmp\CustomShape\Backup\.
                string strTempPath = string.Format(@"{0}\Bmp\CustomShape\Backup\",new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName);
                DelTempFile(strTempPath, false);

                // The dialog result is OK whether the edits were saved or discarded.
                this.DialogResult = DialogResult.OK;
                // The close steps decided to close, so a row left incomplete does not stop it
                // (Mono validates every child control when a form closes).
                e.Cancel = false;
            }
            catch (Exception ex)
            {
                // An exception while closing keeps the form open rather than losing state.
                Log.WriteExceptionLog(ex);
                e.Cancel = true;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region // 閉じるボタン
        /// <summary>
        /// 閉じるボタンイベント
        /// </summary>
        /// <param name="sender">閉じるボタン</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FDataInput_FormClosing, where the save-or-discard choice and the
            // cleanup happen.
            this.Close();
        }
        #endregion

        #region // カイ
        /// <summary>
        /// カイイベント
        /// </summary>
        /// <param name="sender">カイ</param>
        /// <param name="e">イベントハンドラ</param>
        private void cboKai_Validated(object sender, EventArgs e)
        {
            // The combo is checked against its master once it has been validated.
            ValidateMaster(cboKai);
        }
        #endregion

        #region // 部内
        /// <summary>
        /// 部内
        /// </summary>
        /// <param name="sender">回/部内</param>
        /// <param name="e">イベントハンドラ</param>
        private void cboBuiDai_Validated(object sender, EventArgs e)
        {
            // As with cboKai, the combo is checked against its master after validation.
            ValidateMaster(cboBuiDai);
        }
        #endregion

        #region // CommentCD 
        /// <summary>
        /// CommentCDイベント
        /// </summary>
        /// <param name="sender">CommentCD</param>
        /// <param name="e">イベントハンドラ</param>
        private void txtCommentCD_Leave(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens until the comment master has been loaded.
                if (this._htBikouMst != null)
                {
                    //文字列を入力しなかった場合
                    if (PFunc.IsEmpty(txtCommentCD.Text))
                    {
                        _strCommentCD = "";
                        return;
                    }
                    else if (_strCommentCD.PadLeft(3, '0') == txtCommentCD.Text.PadLeft(3, '0'))
                    {
                        return;
                    }

                    string strCommentCD = txtCommentCD.Text.PadLeft(3, '0');
                    // Master keys combine the prefix "3-" with the padded code, e.g. "7" gives
                    // "3-007".
                    object target = this._htBikouMst["3-" + strCommentCD];

                    // An unknown code sends focus back to the box and leaves both _strCommentCD
                    // and txtComment unchanged.
                    if (target == null)
                    {
                        if (!PFunc.IsEmpty(strCommentCD))
                        {
                            txtCommentCD.Focus();
                        }
                    }
                    else
                    {
                        DataRow targetDr = (DataRow)target;
                        // The comment text comes from column AM13003 with trailing spaces trimmed,
                        // and the padded code is remembered.
                        txtComment.Text = PFunc.ObjectToString(targetDr["AM13003"]).TrimEnd();
                        _strCommentCD = strCommentCD;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }
        #endregion

        #region // 登録部分
        #region // OwnerDrawCell
        /// <summary>
        /// OwnerDrawCell
        /// </summary>
        /// <param name="sender">FlexGrid</param>
        /// <param name="e">イベントハンドラ</param>
        private void fgdKyodoList_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                // The header row and columns before 3 keep the default drawing.
                if (e.Row >= 1)
                {
                    int iColor = 0;
                    if (e.Col >= 3)
                    {
                        if (e.Col == 3)
                        {
                            // Column 3 takes its colour from KEICOLOR in this grid; later columns
                            // read "KYOUDOCOLOR"+column from the companion grid, e.g. column 5
                            // reads "KYOUDOCOLOR5".
                            iColor = PFunc.ObjectToInt(this.fgdKyodoList.GetData(e.Row, "KEICOLOR"));
                        }
                        else
                        {
                            iColor = PFunc.ObjectToInt(this.fgdKyodoListTemp.GetData(e.Row, "KYOUDOCOLOR" + e.Col));
                        }

                        // A colour of zero or less leaves the cell to the grid's own drawing.
                        if (iColor > 0)
                        {
                            // The cell is drawn first, then a border inside it, shrunk by 2 in
                            // width and 1 in height so it stays within the cell; the pen is
                            // disposed after use.
                            e.DrawCell();
                            Rectangle rc = e.Bounds; rc.Width -= 2; rc.Height -= 1;
                            using (Pen p = GetPen(iColor))
                            {
                                e.Graphics.DrawRectangle(p, rc);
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
        #endregion
        #region // BeforeEdit
        /// <summary>
        /// BeforeEdit
        /// </summary>
        /// <param name="sender">FlexGrid</param>
        /// <param name="e">イベントハンドラ</param>
        private void fgdKyodoList_BeforeEdit(object sender, RowColEventArgs e)
        {
            // 記号欄
            if (e.Row >= this.fgdKyodoList.Rows.Fixed && e.Col > 3 && e.Col % 2 == 0)
            {
                // Even columns after 3 hold checkboxes, each followed by its code column; the row
                // code in column 3 keeps only digits and hyphens and is padded to three, e.g.
                // "A12" gives "012".
                Regex regNotNum = new Regex("[^0-9-]");
                string strKigou = PFunc.ObjectToString(this.fgdKyodoList.GetData(e.Row, 3));
                strKigou = regNotNum.Replace(strKigou, "").PadLeft(3, '0');
                string strKigo = "";
                string strFilter = "";
                bool flag = true;

                // Clicking a checked box clears every other checked box in the row and sets
                // AM43005 to "0" on their master rows.
                if (this.fgdKyodoList.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked)
                {
                    DataTable mstDt = this.detailInput.DtGenbaKyoudoMst;
                    DataRow[] rows = null;

                    for (int i = 4; i < this.fgdKyodoList.Cols.Count; i++)
                    {
                        if (i % 2 == 0 && i != e.Col)
                        {
                            if (this.fgdKyodoList.GetCellCheck(e.Row, i) == CheckEnum.Checked)
                            {
                                // Cell codes are padded to five digits, e.g. "12" gives "00012".
                                strKigo = regNotNum.Replace(PFunc.ObjectToString(this.fgdKyodoList.GetData(e.Row, i + 1)), "").PadLeft(5, '0');
                                strFilter = "AM43002 = '" + this._strHinsyuCD + "' AND " +
                                                            "AM43003 = '" + strKigou + "' AND " +
                                                            "AM43004 = '" + strKigo + "' ";
                                // The filter matches category, row code and cell code; only the
                                // first matching master row is updated.
                                rows = mstDt.Select(strFilter);
                                if (rows.Length > 0)
                                {
                                    rows[0]["AM43005"] = "0";
                                }
                                this.fgdKyodoList.SetCellCheck(e.Row, i, CheckEnum.Unchecked);

                                flag = false;
                            }
                        }
                    }

                    // If no other box in the row was checked, the edit is cancelled.
                    if (flag)
                    {
                        e.Cancel = true;
                    }

                    // The clicked column's master row is set to "1" whether or not the edit was
                    // cancelled.
                    strKigo = regNotNum.Replace(PFunc.ObjectToString(this.fgdKyodoList.GetData(e.Row, e.Col + 1)), "").PadLeft(5, '0');
                    strFilter = "AM43002 = '" + this._strHinsyuCD + "' AND " +
                                                "AM43003 = '" + strKigou + "' AND " +
                                                "AM43004 = '" + strKigo + "' ";
                    rows = mstDt.Select(strFilter);
                    if (rows.Length > 0)
                    {
                        rows[0]["AM43005"] = "1";
                    }
                }
                else if (this.fgdKyodoList.GetCellCheck(e.Row, e.Col) == CheckEnum.Unchecked)
                {
                    // An unchecked box is set to checked here; a cell with no checkbox state has
                    // its edit cancelled.
                    this.fgdKyodoList.SetCellCheck(e.Row, e.Col, CheckEnum.Checked);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion
        #region // 行選択
        /// <summary>
        /// 行選択ボタンイベント
        /// </summary>
        /// <param name="sender">行選択ボタン</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnRowSelect_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The current row is limited to the detail count, so the dialog never starts
                // beyond the last row.
                int iDetailCount = this.detailInput.GetMaxCount();
                int iCurrentRow = this.detailInput.GetCurrentRowNo();
                if (iDetailCount > 0)
                {
                    if (iCurrentRow > iDetailCount)
                        iCurrentRow = iDetailCount;
                    using (PRowSelect f = new PRowSelect(iDetailCount, iCurrentRow, MSG_CAPTION))
                    {
                        if (DialogResult.OK == f.ShowDialog(this))
                        {
                            int iFlag = f.Result;
                            // The two bounds are put in order, e.g. from 8 and to 3 become rows 3
                            // to 8.
                            int fromRow = f.RowFrom < f.RowTo ? f.RowFrom : f.RowTo;
                            int toRow = f.RowTo > f.RowFrom ? f.RowTo : f.RowFrom;
                            bool blFlag = false;
                            // A dialog result of 0 checks the range; any other value unchecks it.
                            if (iFlag == 0) { blFlag = true; }
                            ArrayList alTemp = this.detailInput.GetDetail();
                            // Dialog rows are 1-based, so rows 3 to 8 touch list indexes 2 to 7;
                            // rows with an empty KeijyouCD keep their flag.
                            for (int i = fromRow - 1; i < toRow; i++)
                            {
                                DetailRow drTemp = (DetailRow)alTemp[i];
                                if (!PFunc.IsEmpty(drTemp.KeijyouCD))
                                {
                                    drTemp.Check = blFlag;
                                }
                            }
                            // The display is updated for the whole range after the row objects
                            // have been changed.
                            this.detailInput.Detail_Check(fromRow, toRow, blFlag);
                            f.Dispose();
                        }
                        else
                        {
                            // Cancelling the dialog only returns focus to the detail rows.
                            detailInput.Detail_RowFocus();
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
        #endregion
        #endregion

        #region // ComboBoxPlus加工方法 SelectedIndexChanged
        /// <summary>
        /// ComboBoxPlus加工方法　SelectedIndexChangedイベント
        /// </summary>
        /// <param name="sender">ComboBoxPlus加工方法</param>
        /// <param name="e">イベントハンドラ</param>
        private void cboKakouMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes are ignored until _bFirstSelected is set, which happens at 126 during a copy
            // reload.
            if (this._bFirstSelected)
            {
                // The display text is mapped to a method code through _hsAM35009; choosing the
                // current code again does nothing.
                string strKakouHouhouCD = PFunc.ObjectToString(this._hsAM35009[this.cboKakouMethod.Text]);

                if (_strKakouMethodCD != strKakouHouhouCD)
                {
                    // For "ZS", KakouMethod decides when _nKakouMethod is non-zero; when it is
                    // zero, a switch from "Z" or "S" is accepted directly and a switch from any
                    // other code goes through KakouMethod.
                    if (strKakouHouhouCD == "ZS")
                    {
                        if (_nKakouMethod != 0)
                        {
                            // When KakouMethod returns false, the stored code and the detail
                            // control's method stay as they were.
                            if (KakouMethod(strKakouHouhouCD))
                            {
                                _strKakouMethodCD = strKakouHouhouCD;
                                detailInput.KakouHouhou = strKakouHouhouCD;
                                return;
                            }
                        }
                        else
                        {
                            if (_strKakouMethodCD != "Z" && _strKakouMethodCD != "S")
                            {
                                if (KakouMethod(strKakouHouhouCD))
                                {
                                    _strKakouMethodCD = strKakouHouhouCD;
                                    detailInput.KakouHouhou = strKakouHouhouCD;
                                    return;
                                }
                            }
                            else
                            {
                                _strKakouMethodCD = strKakouHouhouCD; ;
                                detailInput.KakouHouhou = strKakouHouhouCD;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Any other code is accepted only when KakouMethod returns true.
                        if (KakouMethod(strKakouHouhouCD))
                        {
                            _strKakouMethodCD = strKakouHouhouCD;
                            detailInput.KakouHouhou = this._strKakouMethodCD;
                        }
                    }
                }
            }
        }
        #endregion
        #region // ComboBoxPlus業務担当 SelectedValueChanged
        /// <summary>
        /// ComboBoxPlus業務担当　SelectedValueChangedイベント
        /// </summary>
        /// <param name="sender">ComboBoxPlus業務担当</param>
        /// <param name="e">イベントハンドラ</param>
        private void cboAM10GBTT_SelectedValueChanged(object sender, EventArgs e)
        {
            // The staff name is looked up by trimmed text; when it is not found the phone field
            // keeps its current value.
            if (_hsAM10GBTT.Contains(cboAM10GBTT.Text.TrimEnd()))
            {
                txtTantoushaTel.Text = PFunc.ObjectToString(_hsAM10GBTT[cboAM10GBTT.Text.TrimEnd()]);
            }
        }
        #endregion

        #endregion
    }
}
