/*
 * Button handlers of the processing data input form, all acting on the detail grid through
 * detailInput: two aggregation toggles, a paint dialog, row add, delete and clear, a full clear
 * with an optional save, go-to-row, and shape replacement. The two aggregation handlers read the
 * rows with GetDetail and back up every row that has a shape code into _backlstProcessDetail. They
 * then merge rows whose key fields match by summing Honsu, renumber the rows, recompute Weight
 * from _htKeiMst, and push the result back through LstProcessDetailDataOld and
 * UserControlDetail_SET. Each aggregation button's caption is the only state that decides whether
 * its next click aggregates or restores the backup. The shape kind comes from the AM33005 field of
 * _htKeijyouMst: 定尺集計 keeps only rows of kind "Z" with CutBendkubun "1", and 加工物集計 keeps the rest.
 * Every handler shows a wait cursor, logs exceptions without showing them, and restores the cursor
 * in finally, including after early returns.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using C1.Win.C1FlexGrid;


namespace VELMEDOR.NormeVik
{
	/// <summary>
	/// 加工データ入力画面
	/// </summary>
	public partial class FDataInput : BaseForm
	{
		#region コントロールイベント

        /// <summary>
        /// 「定尺集計」ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSadamuShakuSum_Click(object sender, EventArgs e)
        {
			// The wait cursor is reset in the finally block, so every early return below still
			// restores the default cursor.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				// Maps each merge key built below to one merged DetailRow, whose Honsu adds up the
				// counts of every source row with that key. SortedList rejects duplicate keys,
				// which is why ContainsKey is tested before Add.
				System.Collections.SortedList list = new SortedList();
                // The caption is the mode flag. Any caption other than "元に戻す" means aggregate. A
                // successful aggregation sets the caption to "元に戻す", so the next click restores
                // the backup instead.
                if (btnSadamuShakuSum.Text != "元に戻す")
                {
                    // txtCount shows a comma-formatted number, so commas are stripped before
                    // conversion, e.g. "1,234" becomes 1234. A value of zero or less stops the
                    // handler before any validation runs.
                    if (PFunc.ObjectToInt(this.txtCount.Text.Replace(",", "")) <= 0)
                    {
                        // エラーメッセージの表示
                        this.ErrMsg = new ErrorMessage("CM00125"); // 入力データがありません。
                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // データ validate チェック
                    if (!this.ValidateDataDetail())
                    {
                        return;
                    }

                    // エラーチェック
                    int ErrRowIndex = 0;
                    String ErrColName = "";
                    if (!this.ValidateDataDetail(ref ErrRowIndex, ref ErrColName))
                    {

                        this.ErrMsg = new ErrorMessage("CM00144");
                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The grid's cell names are "txtKS" plus the returned suffix, e.g. suffix
                        // "3" gives "txtKS3".
                        string ColName = String.Format("txtKS{0}", ErrColName);
                        detailInput.Detail_RowCellGo(ErrRowIndex, ColName);
                        return;
                    }
                    // This further check runs only after both validation passes succeed. On false,
                    // aggregation is refused with CM00148 before anything is changed.
                    if (!HaiCheckM())
                    {
                        // エラーメッセージの表示
                        this.ErrMsg = new ErrorMessage("CM00148");
                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // 定尺集計を行います。よろしいですか？
                    this.ErrMsg = new ErrorMessage("CM00128");
                    // The default button is No (Button2), so pressing Enter on the prompt cancels
                    // and nothing is touched.
                    if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        // This same ArrayList is edited in place, shrunk, extended with merged
                        // rows and reordered below, then handed back to the control.
                        ArrayList lstDetailData = detailInput.GetDetail();
                        int DetailMaxCount = lstDetailData.Count;
                        bool Unreverseflg = false;
                        // The backup is cleared and refilled on every aggregation, so undo can
                        // only return to the grid as it stood just before the latest aggregation
                        // by either button.
                        _backlstProcessDetail.Clear();
                        // Every row with a KeijyouCD is rebuilt into a new DetailRow through
                        // SetDetail, and InversionKbn is set on it separately. Rows without a
                        // shape code count as blank and are neither backed up nor aggregated. The
                        // loop also records whether any row is checked, which selects one of the
                        // two merge loops below.
                        for (int row = 0; row < DetailMaxCount; row++)
                        {

                            DetailRow drDetail = (DetailRow)lstDetailData[row];
                            if (!PFunc.IsEmpty(drDetail.KeijyouCD))
                            {
                                if (drDetail.Check)
                                {
                                    Unreverseflg = true;
                                }
                                DetailRow drDetailForBack = new DetailRow();
                                SetDetail(drDetail, ref drDetailForBack, false);
                                drDetailForBack.InversionKbn = drDetail.InversionKbn;
                                _backlstProcessDetail.Add(drDetailForBack);
                            }
                        }
                        // When at least one row is checked, only checked rows can be merged. When
                        // none is checked, every row is a candidate.
                        if (Unreverseflg)
                        {
                            for (int row1 = 0; row1 < DetailMaxCount; row1++)
                            {
                                DetailRow drDetail = new DetailRow();
                                DetailRow drdataDetail = (DetailRow)lstDetailData[row1];
                                if (!PFunc.IsEmpty(drdataDetail.KeijyouCD))
                                {
                                    // A KeijyouCD that is missing from _htKeijyouMst leaves
                                    // strShapeKb empty, so that row fails the shape test and is
                                    // never merged here.
                                    object objectKeijyouMst = this._htKeijyouMst[drdataDetail.KeijyouCD];
                                    string strShapeKb = "";
                                    if (objectKeijyouMst != null)
                                    {
                                        DataRow dr1 = (DataRow)objectKeijyouMst;
                                        strShapeKb = PFunc.ObjectToString(dr1["AM33005"]);
                                    }
                                    #region 非定尺Shape
                                    // Only checked rows of kind "Z" with CutBendkubun "1" are
                                    // merged. Every other non-blank row is replaced by an empty
                                    // DetailRow and dropped later. The aggregated grid therefore
                                    // holds only merged rows, while the originals stay in the
                                    // backup.
                                    if ((!PFunc.IsEmpty(strShapeKb)) && (strShapeKb == "Z") && (drdataDetail.CutBendkubun == "1") && (drdataDetail.Check == true))
                                    {
                                        // The merge key joins HantiNo, KeijyouCD, KyodoCD, KeiCD,
                                        // LongLength, both comment codes and both comments,
                                        // left-padded with '0' to 2, 4, 5, 3, 5, 3, 3, 36 and 36
                                        // characters. For example, HantiNo "1" gives "01". PadLeft
                                        // never shortens a value, so a longer value lengthens the
                                        // key. Honsu, Weight, RowNo and Check are not part of the
                                        // key, so rows that differ only in those fields merge.
                                        string strkey = drdataDetail.HantiNo.PadLeft(2, '0') + drdataDetail.KeijyouCD.PadLeft(4, '0') +
                                             drdataDetail.KyodoCD.PadLeft(5, '0') + drdataDetail.KeiCD.PadLeft(3, '0') + drdataDetail.LongLength.PadLeft(5, '0');
                                        strkey += drdataDetail.CommentCD.PadLeft(3, '0') + drdataDetail.CommentCD2.PadLeft(3, '0') + drdataDetail.Comment.PadLeft(36, '0') + drdataDetail.Comment2.PadLeft(36, '0');
                                        string uinkey = "";
                                        // Appends all 15 UsingInfo entries as UsingKbn followed by
                                        // CutSize padded to 5 digits, e.g. UsingKbn 1 with CutSize
                                        // 250 adds "100250". Rows merge only if all 15 entries
                                        // match.
                                        for (int i3 = 0; i3 < 15; i3++)
                                        {
                                            uinkey = uinkey + drdataDetail.UsingInfo[i3].UsingKbn.ToString() + drdataDetail.UsingInfo[i3].CutSize.ToString().PadLeft(5, '0');
                                        }
                                        strkey += uinkey;
                                        Unreverseflg = true;
                                        // Counts are added as integers and stored back as text: a
                                        // stored Honsu of "3" plus a row with "5" becomes "8". The
                                        // first row seen for a key supplies all the other fields
                                        // of the merged row.
                                        if (list.ContainsKey(strkey))
                                        {
                                            ((DetailRow)list[strkey]).Honsu = PFunc.ObjectToString(PFunc.ObjectToInt(((DetailRow)list[strkey]).Honsu) + PFunc.ObjectToInt(drdataDetail.Honsu));
                                        }
                                        else
                                        {
                                            SetDetail(drdataDetail, ref drDetail, false);
                                            list.Add(strkey, drDetail);
                                        }
                                        // The source slot is blanked rather than removed, so row1
                                        // and DetailMaxCount stay valid for the rest of the loop.
                                        lstDetailData[row1] = new DetailRow();
                                    }
                                    else
                                    {
                                        // 定尺Shape はクリア
                                        lstDetailData[row1] = new DetailRow();
                                    }
                                    #endregion
                                }
                            }
                        }
                        else
                        {
                            // With nothing checked, every non-blank row of kind "Z" with
                            // CutBendkubun "1" is merged. The key is built before the shape test,
                            // so it is also computed for rows that end up only being blanked.
                            for (int row1 = 0; row1 < DetailMaxCount; row1++)
                            {
                                DetailRow drdataDetail = (DetailRow)lstDetailData[row1];
                                if (!PFunc.IsEmpty(drdataDetail.KeijyouCD))
                                {
                                    DetailRow drDetail = new DetailRow();
                                    string strkey = drdataDetail.HantiNo.PadLeft(2, '0') + drdataDetail.KeijyouCD.PadLeft(4, '0')
                                  + drdataDetail.KyodoCD.PadLeft(5, '0') + drdataDetail.KeiCD.PadLeft(3, '0') + drdataDetail.LongLength.PadLeft(5, '0');
                                    strkey += drdataDetail.CommentCD.PadLeft(3, '0') + drdataDetail.CommentCD2.PadLeft(3, '0') + drdataDetail.Comment.PadLeft(36, '0') + drdataDetail.Comment2.PadLeft(36, '0');

                                    string uinkey = "";
                                    for (int i3 = 0; i3 < 15; i3++)
                                    {
                                        uinkey = uinkey + drdataDetail.UsingInfo[i3].UsingKbn.ToString() + drdataDetail.UsingInfo[i3].CutSize.ToString().PadLeft(5, '0');
                                    }
                                    strkey = strkey + uinkey;
                                    object objectKeijyouMst = this._htKeijyouMst[drdataDetail.KeijyouCD];
                                    string strShapeKb = "";
                                    if (objectKeijyouMst != null)
                                    {
                                        DataRow dr1 = (DataRow)objectKeijyouMst;
                                        strShapeKb = PFunc.ObjectToString(dr1["AM33005"]);
                                    }
                                    #region 非定尺Shape
                                    if ((!PFunc.IsEmpty(strShapeKb)) && (strShapeKb == "Z") && (drdataDetail.CutBendkubun == "1"))
                                    {
                                        if (list.ContainsKey(strkey))
                                        {
                                            ((DetailRow)list[strkey]).Honsu = PFunc.ObjectToString(PFunc.ObjectToInt(((DetailRow)list[strkey]).Honsu) + PFunc.ObjectToInt(drdataDetail.Honsu));
                                        }
                                        else
                                        {
                                            SetDetail(drdataDetail, ref drDetail, false);
                                            list.Add(strkey, drDetail);
                                        }
                                    }
                                    #endregion
                                    // Every non-blank row is blanked here, whether or not it was
                                    // merged.
                                    lstDetailData[row1] = new DetailRow();
                                }
                            }
                        }

                        int RowCot = 0;
                        // Removes every blank slot, both rows that were empty from the start and
                        // rows blanked above. After each removal the index steps back one, so the
                        // element that moved into the freed slot is not skipped.
                        for (int i3 = 0; i3 < lstDetailData.Count; i3++)
                        {
                            DetailRow drDetail = (DetailRow)lstDetailData[i3];
                            if (PFunc.IsEmpty(drDetail.KeijyouCD))
                            {
                                lstDetailData.Remove(drDetail);
                                i3--;
                            }
                        }
                        // Merged rows are appended in key order, but MySort built with Config then
                        // reorders the whole list, so MySort decides the final order.
                        foreach (DictionaryEntry sitem in list)
                        {
                            lstDetailData.Add((DetailRow)sitem.Value);
                        }
                        lstDetailData.Sort(new MySort(Config));
                        // Numbers the rows from 1 in sorted order and clears every check mark.
                        // Weight is recalculated because merged rows now carry summed counts:
                        // CalcJyuuryou receives the AM32005 value of the row's KeiCD entry,
                        // LongLength and Honsu. Rows whose KeiCD is not in _htKeiMst keep whatever
                        // Weight they already had.
                        for (int i3 = 0; i3 < lstDetailData.Count; i3++)
                        {
                            DetailRow drDetail = (DetailRow)lstDetailData[i3];
                            drDetail.RowNo = RowCot + 1;
                            drDetail.Check = false;
                            if ((this._htKeiMst != null) && (this._htKeiMst[drDetail.KeiCD] != null))
                            {
                                DataRow drKeiMst = (DataRow)this._htKeiMst[drDetail.KeiCD];
                                decimal Jyuuryou = CalcJyuuryou(PFunc.ObjectToDecimal(drKeiMst["AM32005"]), drDetail.LongLength, drDetail.Honsu);
                                drDetail.Weight = Jyuuryou.ToString();
                            }
                            RowCot++;
                        }
                        // Hands the rebuilt list to the detail control and redraws it. CheckBoxFlg
                        // is true in the aggregated view and false in the restored view.
                        detailInput.IsNew = false;
                        detailInput.LstProcessDetailDataOld = lstDetailData;
                        detailInput.CheckBoxFlg = true;

                        detailInput.UserControlDetail_SET();
                        // The caption switch puts the button into undo mode. SetbtnEnable(2,
                        // false) and CopyTempFile(..., false, "") here pair with SetbtnEnable(2,
                        // true) and CopyTempFile(..., true, "") in the undo branch.
                        this.btnSadamuShakuSum.Text = "元に戻す";
                        this.SetbtnEnable(2, false);
                        CopyTempFile(this._nKakouNo, false, "");
                        // This empty-data message appears only after the grid has been replaced
                        // and the caption switched, so undo is still available.
                        if (lstDetailData.Count <= 0)
                        {
                            // エラーメッセージの表示
                            this.ErrMsg = new ErrorMessage("CM00125"); // 入力データがありません。
                            System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // 定尺集計を元に戻します。よ
                    this.ErrMsg = new ErrorMessage("CM00130");
                    // Undo restores the backup without running any validation. Answering No leaves
                    // the aggregated view and the undo caption as they are.
                    if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        // The backup ArrayList itself is assigned to the control. The next
                        // aggregation clears and refills this same instance.
                        ArrayList lstProcessDetailDataOld = _backlstProcessDetail;
                        detailInput.IsNew = false;
                        detailInput.LstProcessDetailDataOld = lstProcessDetailDataOld;
                        detailInput.CheckBoxFlg = false;

                        detailInput.UserControlDetail_SET();
                        this.btnSadamuShakuSum.Text = "定尺集計";
                        this.SetbtnEnable(2, true);
                        CopyTempFile(this._nKakouNo, true, "");
                        // DelTempFile runs on every undo here, unlike the 加工物集計 undo, which runs
                        // it only when _nKakouNo is positive.
                        DelTempFile("", true);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged and the user sees no message. Any steps after the
                // one that threw are skipped, so the caption, grid and backup may not all have
                // been updated.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 「加工物集計」ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKakouButuSum_Click(object sender, EventArgs e)
        {
            // Follows the 定尺集計 flow with the shape filter inverted. Both handlers clear and refill
            // _backlstProcessDetail, so an aggregation by either button replaces the other's
            // backup.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                System.Collections.SortedList list = new SortedList();
                // The caption is the aggregate/undo flag, exactly as for 定尺集計.
                if (btnKakouButuSum.Text != "元に戻す")
                {
                    if (PFunc.ObjectToInt(this.txtCount.Text.Replace(",", "")) <= 0)
                    {
                        // エラーメッセージの表示
                        this.ErrMsg = new ErrorMessage("CM00125"); // 入力データがありません。
                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // データ validate チェック
                    if (!this.ValidateDataDetail())
                    {
                        return;
                    }
                    // HaiCheckM runs before the ref validation pass here, the reverse of 定尺集計's
                    // order. When both checks would fail, the first message shown differs between
                    // the two buttons.
                    if (!HaiCheckM())
                    {
                        // エラーメッセージの表示
                        this.ErrMsg = new ErrorMessage("CM00148");
                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    int ErrRowIndex = 0;
                    String ErrColName = "";
                    if (!this.ValidateDataDetail(ref ErrRowIndex, ref ErrColName))
                    {

                        this.ErrMsg = new ErrorMessage("CM00144");
                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        string ColName = String.Format("txtKS{0}", ErrColName);
                        detailInput.Detail_RowCellGo(ErrRowIndex, ColName);
                        return;
                    }
                    // 加工物集計を行います。よろしいですか？
                    this.ErrMsg = new ErrorMessage("CM00129");
                    // The default button is No, so pressing Enter cancels without changing
                    // anything.
                    if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        ArrayList lstDetailData = detailInput.GetDetail();
                        int DetailMaxCount = lstDetailData.Count;
                        bool Unreverseflg = false;

                        _backlstProcessDetail.Clear();
                        // Backs up every non-blank row and records whether any row is checked, as
                        // in 定尺集計.
                        for (int row = 0; row < DetailMaxCount; row++)
                        {

                            DetailRow drDetail = (DetailRow)lstDetailData[row];
                            if (!PFunc.IsEmpty(drDetail.KeijyouCD))
                            {
                                if (drDetail.Check)
                                {
                                    Unreverseflg = true;
                                }
                                DetailRow drDetailForBack = new DetailRow();
                                SetDetail(drDetail, ref drDetailForBack, false);
                                drDetailForBack.InversionKbn = drDetail.InversionKbn;
                                _backlstProcessDetail.Add(drDetailForBack);
                            }
                        }
                        if (Unreverseflg)
                        {
                            for (int row1 = 0; row1 < DetailMaxCount; row1++)
                            {
                                DetailRow drDetail = new DetailRow();
                                DetailRow drdataDetail = (DetailRow)lstDetailData[row1];

                                if (!PFunc.IsEmpty(drdataDetail.KeijyouCD))
                                {
                                    object objectKeijyouMst = this._htKeijyouMst[drdataDetail.KeijyouCD];
                                    string strShapeKb = "";
                                    if (objectKeijyouMst != null)
                                    {
                                        DataRow dr1 = (DataRow)objectKeijyouMst;
                                        strShapeKb = PFunc.ObjectToString(dr1["AM33005"]);
                                    }
                                    // A row is a candidate when its kind is empty, is not "Z", or
                                    // is "Z" with a CutBendkubun other than "1". For example, kind
                                    // "Z" with CutBendkubun "0" is merged here but ignored by
                                    // 定尺集計, while "Z" with "1" is only blanked here.
                                    if ((PFunc.IsEmpty(strShapeKb)) || (strShapeKb != "Z") || ((strShapeKb == "Z") && (drdataDetail.CutBendkubun != "1")))
                                    {
                                        // Among the candidates, only checked rows are merged.
                                        // Unchecked candidates and non-candidates are all blanked
                                        // and dropped.
                                        if (drdataDetail.Check)
                                        {
                                            string strkey = drdataDetail.HantiNo.PadLeft(2, '0') + drdataDetail.KeijyouCD.PadLeft(4, '0') +
                                                drdataDetail.KyodoCD.PadLeft(5, '0') + drdataDetail.KeiCD.PadLeft(3, '0') + drdataDetail.LongLength.PadLeft(5, '0');
                                            strkey += drdataDetail.CommentCD.PadLeft(3, '0') + drdataDetail.CommentCD2.PadLeft(3, '0') + drdataDetail.Comment.PadLeft(36, '0') + drdataDetail.Comment2.PadLeft(36, '0');
                                            string uinkey = "";
                                            for (int i3 = 0; i3 < 15; i3++)
                                            {
                                                uinkey = uinkey + drdataDetail.UsingInfo[i3].UsingKbn.ToString() + drdataDetail.UsingInfo[i3].CutSize.ToString().PadLeft(5, '0');
                                            }
                                            strkey = strkey + uinkey;
                                            Unreverseflg = true;
                                            if (list.ContainsKey(strkey))
                                            {
                                                ((DetailRow)list[strkey]).Honsu = PFunc.ObjectToString(PFunc.ObjectToInt(((DetailRow)list[strkey]).Honsu) + PFunc.ObjectToInt(drdataDetail.Honsu));
                                            }
                                            else
                                            {
                                                SetDetail(drdataDetail, ref drDetail, false);
                                                list.Add(strkey, drDetail);
                                            }
                                            lstDetailData[row1] = new DetailRow();
                                        }
                                        else
                                        {
                                            lstDetailData[row1] = new DetailRow();
                                        }
                                    }
                                    else
                                    {
                                        lstDetailData[row1] = new DetailRow();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With nothing checked, every candidate row is merged by the same key
                            // and every non-blank row is blanked.
                            for (int row1 = 0; row1 < DetailMaxCount; row1++)
                            {
                                DetailRow drDetail = new DetailRow();
                                DetailRow drdataDetail = (DetailRow)lstDetailData[row1];

                                if (!PFunc.IsEmpty(drdataDetail.KeijyouCD))
                                {
                                    string strkey = drdataDetail.HantiNo.PadLeft(2, '0') + drdataDetail.KeijyouCD.PadLeft(4, '0')
                                    + drdataDetail.KyodoCD.PadLeft(5, '0') + drdataDetail.KeiCD.PadLeft(3, '0') + drdataDetail.LongLength.PadLeft(5, '0');
                                    strkey += drdataDetail.CommentCD.PadLeft(3, '0') + drdataDetail.CommentCD2.PadLeft(3, '0') + drdataDetail.Comment.PadLeft(36, '0') + drdataDetail.Comment2.PadLeft(36, '0');
                                    string uinkey = "";
                                    for (int i3 = 0; i3 < 15; i3++)
                                    {
                                        uinkey = uinkey + drdataDetail.UsingInfo[i3].UsingKbn.ToString() + drdataDetail.UsingInfo[i3].CutSize.ToString().PadLeft(5, '0');
                                    }
                                    strkey = strkey + uinkey;
                                    object objectKeijyouMst = this._htKeijyouMst[drdataDetail.KeijyouCD];
                                    string strShapeKb = "";
                                    if (objectKeijyouMst != null)
                                    {
                                        DataRow dr1 = (DataRow)objectKeijyouMst;
                                        strShapeKb = PFunc.ObjectToString(dr1["AM33005"]);
                                    }
                                    if ((PFunc.IsEmpty(strShapeKb)) || (strShapeKb != "Z") || ((strShapeKb == "Z") && (drdataDetail.CutBendkubun != "1")))
                                    {
                                        if (list.ContainsKey(strkey))
                                        {
                                            ((DetailRow)list[strkey]).Honsu = PFunc.ObjectToString(PFunc.ObjectToInt(((DetailRow)list[strkey]).Honsu) + PFunc.ObjectToInt(drdataDetail.Honsu));
                                        }
                                        else
                                        {
                                            SetDetail(drdataDetail, ref drDetail, false);
                                            list.Add(strkey, drDetail);
                                        }
                                    }
                                    lstDetailData[row1] = new DetailRow();
                                }
                            }
                        }


                        int RowCot = 0;
                        // Drops every blank slot, stepping the index back after each removal so
                        // the next element is not skipped.
                        for (int i3 = 0; i3 < lstDetailData.Count; i3++)
                        {
                            DetailRow drDetail = (DetailRow)lstDetailData[i3];
                            if (PFunc.IsEmpty(drDetail.KeijyouCD))
                            {
                                lstDetailData.Remove(drDetail);
                                i3--;
                            }
                        }
                        foreach (DictionaryEntry sitem in list)
                        {
                            lstDetailData.Add((DetailRow)sitem.Value);
                        }
                        lstDetailData.Sort(new MySort(Config));
                        // Numbers the rows from 1 in MySort order, clears check marks, and
                        // recomputes Weight from the summed Honsu wherever KeiCD is in _htKeiMst.
                        for (int i3 = 0; i3 < lstDetailData.Count; i3++)
                        {

                            DetailRow drDetail = (DetailRow)lstDetailData[i3];
                            drDetail.RowNo = RowCot + 1;
                            drDetail.Check = false;
                            if ((this._htKeiMst != null) && (this._htKeiMst[drDetail.KeiCD] != null))
                            {
                                DataRow drKeiMst = (DataRow)this._htKeiMst[drDetail.KeiCD];
                                decimal Jyuuryou = CalcJyuuryou(PFunc.ObjectToDecimal(drKeiMst["AM32005"]), drDetail.LongLength, drDetail.Honsu);
                                drDetail.Weight = Jyuuryou.ToString();
                            }
                            RowCot++;
                        }
                        detailInput.IsNew = false;
                        detailInput.LstProcessDetailDataOld = lstDetailData;
                        detailInput.CheckBoxFlg = true;

                        detailInput.UserControlDetail_SET();
                        this.btnKakouButuSum.Text = "元に戻す";
                        // This button uses index 3 where 定尺集計 uses 2, and the undo branch sets it
                        // back to true.
                        this.SetbtnEnable(3, false);
                        CopyTempFile(this._nKakouNo, false, "");
                        if (lstDetailData.Count <= 0)
                        {
                            // エラーメッセージの表示
                            this.ErrMsg = new ErrorMessage("CM00125"); // 入力データがありません。
                            System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // 加工物集計を元に戻します。よ
                    this.ErrMsg = new ErrorMessage("CM00130");
                    if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        ArrayList lstProcessDetailDataOld = _backlstProcessDetail;
                        detailInput.IsNew = false;
                        detailInput.LstProcessDetailDataOld = lstProcessDetailDataOld;
                        detailInput.CheckBoxFlg = false;

                        detailInput.UserControlDetail_SET();
                        this.btnKakouButuSum.Text = "加工物集計";
                        this.SetbtnEnable(3, true);
                        CopyTempFile(this._nKakouNo, true, "");
                        // On this undo, temp files are deleted only when a processing number is
                        // set (greater than 0).
                        if (this._nKakouNo > 0)
                        {
                            DelTempFile("", true);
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
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }

		/// <summary>
		/// ボタン「ペイント」クラスコール
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPaint_Click(object sender, EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				// The dialog receives the current processing number and the list from
				// GetPaintList. It opens only when that list has entries, and its result is not
				// used.
				using (PPaint dlg = new PPaint())
				{
					dlg.KakouNo = this._nKakouNo;
					dlg.PaintList = GetPaintList();

					if (dlg.PaintList.Count > 0)
					{
						if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
						{
						}
					}
					else
					{
						// エラーメッセージの表示
						this.ErrMsg = new ErrorMessage("CM00197"); // 入力データがありません。
						System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					dlg.Dispose();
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
        /// 「行追加」ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Adding a row is done entirely by the detail control.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // 行追加
                detailInput.Detail_Add();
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
		/// 「行削除」ボタンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDel_Click(object sender, EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				// チェック状態の確認
				bool bCheck = false;
                // Scans every row for a check mark, so deletion is offered only when at least one
                // row is checked. Detail_MDel does the deletion after confirmation, and answering
                // No returns focus through Detail_Focous.
                ArrayList lstDetailData = detailInput.GetDetail();

                int DetailMaxCount = lstDetailData.Count;
				for (int RowIndex = 0; RowIndex < DetailMaxCount; RowIndex++)
				{
					DetailRow drDetail = (DetailRow)lstDetailData[RowIndex];
					if (drDetail.Check)
					{
						bCheck = true;
					}
				}
				if (bCheck)
				{
					// 削除しますか
					this.ErrMsg = new ErrorMessage("CM00274"); 
					// The default button is No, so pressing Enter keeps the rows.
					if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
					{
						// 行削除
                        detailInput.Detail_MDel();
					}
					else
					{
						// 先頭行へフォーカス位置
                        detailInput.Detail_Focous();
					}
				}
				else
				{
					// エラーメッセージの表示
					this.ErrMsg = new ErrorMessage("CM00169"); // 行が選択されていません。
					System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
		/// 「クリア」ボタンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClear_Click(object sender, EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				// クリアしますか
				this.ErrMsg = new ErrorMessage("CM00171"); 
				// Yes runs Detail_Clear and No only returns focus. The default button is No.
				if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
				{
					// 単一行クリア
                    detailInput.Detail_Clear();
				}
				else
				{
					// 先頭行へフォーカス位置
                    detailInput.Detail_Focous();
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
		/// 「全クリア」ボタンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAllClear_Click(object sender, EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				// When IsNew is false, the grid is cleared after confirmation and nothing else
				// happens: no save prompt, no reset of _nKakouNo, and no temp-file cleanup.
				if (!IsNew)
				{
					// クリアしますか
					this.ErrMsg = new ErrorMessage("CM00170"); 
					if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
					{
						// 全クリア
                        detailInput.Detail_AllClear();
					}
					else
					{
						// 先頭行へフォーカス位置
                        detailInput.Detail_Focous();
					}
				}
				else
				{
                    // The save prompt appears only when there is at least one row and
                    // DetailChanged reports edits. Otherwise clearing goes ahead directly.
                    int DataCnt = PFunc.ObjectToInt(this.txtCount.Text.Replace(",", ""));
					// 表示しているデータを保存しますか？
					if (0 < DataCnt && DetailChanged())
					{
						this.ErrMsg = new ErrorMessage("CM00114");
						// Yes is the default. Yes validates and saves before clearing, No discards
						// the edits and goes on clearing, and Cancel stops with nothing cleared.
						DialogResult result = MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNoCancel,
																	MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						if (DialogResult.Yes == result)
						{
                            // The save runs ValidateData(false), then the row-level check, then
                            // RegisterData(true). Any failure returns before clearing so the data
                            // stays on screen, and only a result above 0 falls through to the
                            // clearing below.
                            if (ValidateData(false))
                            {
                                // エラーチェック
                                int ErrRowIndex = 0;
                                String ErrColName = "";
                                if (!ValidateDataDetail(ref ErrRowIndex, ref ErrColName))
                                {

                                    this.ErrMsg = new ErrorMessage("CM00144");
                                    System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    string ColName = String.Format("txtKS{0}", ErrColName);
                                    detailInput.Detail_RowCellGo(ErrRowIndex, ColName);
                                    return;
                                }
                                // データを登録（更新のみ
                                if (RegisterData(true) > 0)
                                {
                                    this.ErrMsg = new ErrorMessage("CM00103");
                                    System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    // エラーメッセージの表示
                                    this.ErrMsg = new ErrorMessage("CM00104");
                                    System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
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

					// Setting _nKakouNo to 0 detaches the form from the current record, and
					// _bClear marks that a full clear took place.
					this._nKakouNo = 0;
					this._bClear = true;

                    // With chkKei unchecked, ClearContent resets the shape view and
                    // _bFirstSelected is set to true. With chkKei checked, only Detail_AllClear
                    // runs.
                    if (!chkKei.Checked)
                    {
                        // Shape図クリア
                        ClearContent();

                        // 初回ボタンを押していれば元に戻す
                        this._bFirstSelected = true;
                    }
                    else
                    {
                        // 計S＋既存以外の条件クリアと加工登録データクリア
                        detailInput.Detail_AllClear();
                    }
                    // Deletes the temp files, then the Bmp\CustomShape\Backup\ folder under the
                    // parent of the startup directory, e.g. a startup directory "X\bin" gives
                    // "X\Bmp\CustomShape\Backup\".
                    DelTempFile("", true);
                    var path = new DirectoryInfo(Application.StartupPath).Parent;
                    string strOldBmpPath = string.Format(@"{0}\Bmp\CustomShape\Backup\", path.FullName.ToString());
                    DelTempFile(strOldBmpPath, false);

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
		/// 「行移動」ボタンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRowGo_Click(object sender, EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
                // Both values come from the detail control. When there are no rows, the dialog is
                // not shown at all.
                int MaxCount = detailInput.GetMaxCount();
                int CurrentRowNo = detailInput.GetCurrentRowNo();

				if (MaxCount > 0)
				{
					// Keeps the dialog's starting row in range, e.g. current row 12 with 10 rows
					// starts the dialog at 10.
					if (CurrentRowNo > MaxCount)
					{
						CurrentRowNo = MaxCount;
					}

					using (PGotoRow Dlg = new PGotoRow(MaxCount, CurrentRowNo))
					{
						// OK jumps to the chosen row, and cancel returns focus to the current row
						// through Detail_RowFocus.
						if (DialogResult.OK == Dlg.ShowDialog(this))
						{
                            detailInput.Detail_RowGo(Dlg.CurrentRow);
							Dlg.Dispose();
						}
						else
						{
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
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

        /// <summary>
        /// 「形状置換」ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeiJReplace_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // With no data, the handler shows CM00125, moves focus to row 1 and stops before
                // the dialog opens.
                int DataCnt = PFunc.ObjectToInt(this.txtCount.Text.Replace(",", ""));

                // データが存在しない場合、処理を中止
                if (DataCnt <= 0)
                {
                    // エラーメッセージの表示
                    this.ErrMsg = new ErrorMessage("CM00125"); // 入力データがありません。
                    System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // 先頭行へフォーカス位置
                    detailInput.Focus();
                    detailInput.Detail_RowGo(1);
                    return;
                }

                // 形状置換画面を表示し、入力値を取得します。
                using (PKeiJReplace Dlg = new PKeiJReplace())
                {
                    // The dialog receives the shape master table and the current processing method
                    // and product codes. On OK it returns the source and target shapes.
                    Dlg.HTKeijyouMst = this._htKeijyouMst;
                    Dlg.KakouHouhou = this._strKakouMethodCD;
                    Dlg.HinsyuCD = this._strHinsyuCD;
                    if (Dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // 置換前形状のBean
                        VELMEDOR.DINServerObject.AM33KEIJDC _am33DCFrom = Dlg.AM33DCFrom;
                        // 置換後形状のBean
                        VELMEDOR.DINServerObject.AM33KEIJDC _am33DCTo = Dlg.AM33DCTo;

                        ArrayList lstDetailData = detailInput.GetDetail();

                        int DetailMaxCount = lstDetailData.Count;
                        // Rewrites in place every row whose KeijyouCD equals the source shape code
                        // and leaves all other rows untouched.
                        for (int RowIndex = 0; RowIndex < DetailMaxCount; RowIndex++)
                        {
                            DetailRow drdataDetail = (DetailRow)lstDetailData[RowIndex];

                            // 形状CDが同じ場合、内部値とする。
                            if (drdataDetail.KeijyouCD == _am33DCFrom.Code)
                            {
                                drdataDetail.KeijyouCD = _am33DCTo.Code;

                                // At each of the 15 cut positions where the two shapes' UsingKbn
                                // differ, the row takes the new UsingKbn and its CutSize is reset
                                // to 0. Positions where the shapes agree keep their CutSize.
                                for (int i = 0; i < 15; i++)
                                {
                                    // 形状CD相同じ場合、切り口区分不同の場合
                                    if (_am33DCFrom.Coordinates[i].UsingKbn != _am33DCTo.Coordinates[i].UsingKbn)
                                    {
                                        // 置換後の切り口区分をセット
                                        drdataDetail.UsingInfo[i].UsingKbn = _am33DCTo.Coordinates[i].UsingKbn;
                                        // 置換後の切り口寸法をゼロに
                                        drdataDetail.UsingInfo[i].CutSize = 0;
                                    }
                                }

                                // 品曲が不同場合、品番号をクリア
                                if (_am33DCFrom.Hanti != _am33DCTo.Hanti)
                                {
                                    drdataDetail.HantiNo = "";
                                }

                                // 部材符号が不同場合、部材符号をクリア
                                if (_am33DCFrom.AM33098 != _am33DCTo.AM33098)
                                {
                                    drdataDetail.Comment2 = "";
                                    drdataDetail.CommentCD2 = "";
                                }

                                // 切曲げ区分の計算
                                drdataDetail.CutBendkubun = CalCutBendkubun(drdataDetail.LongLength, _am33DCTo.BendTimes);
                            }
                        }

						// Pushes the edited rows back to the detail control once, after every row
						// has been processed. Cancelling the dialog skips both the edits and this
						// refresh.
						detailInput.SetDetailData(0, 0);
                    }

                    Dlg.Dispose();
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
        #endregion
	}
}
