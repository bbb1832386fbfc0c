/*
 * Validates the data-entry screen before it is accepted, checks each detail row against the shape
 * master, and turns a shape's size formula into a number from the row's element values. It also
 * handles a change of processing method, clears the screen, and loads the site/product grid.
 * ValidateData2 runs the header checks in a fixed order and calls CheckUnicode2 last.
 * ValidateDataDetail relies on _htKeijyouMst, which DetailChange rebuilds, and calls AutoCalcSize,
 * which hands the substituted expression to StrCalc. KakouMethod and ClearContent both write
 * _strKakouMethodCD into detailInput and may clear every detail row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Data.Sql;
using System.Drawing;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using System.Text.RegularExpressions;

namespace VELMEDOR.NormeVik
{
    public partial class FDataInput : BaseForm
    {
        #region 検証処理関連

        /// <summary>
        /// 検証チェック
        /// </summary>
        /// <returns></returns>
        private bool ValidateData2( bool bOkFlag , bool bMailFlag)
        {
            // Stays false until every check has passed. Each failing check shows its message,
            // moves focus to the control at fault and returns at once, so only the first problem
            // found is reported.
            bool bRet = false;

            try
            {
                // When _bIsValidated is false, the method returns false without showing any
                // message.
                if (_bIsValidated == false)
                {
                    return bRet;
                }
                bool aresultA;
                // With bMailFlag set, the combo text alone decides. Otherwise a blank combo is
                // still accepted when _am05DC.AM05016 holds a non-blank value after trimming.
                if (bMailFlag)
                {
                    aresultA = PFunc.IsEmpty(cboAM10GBTT.Text);
                } else
                {
                    aresultA = PFunc.IsEmpty(cboAM10GBTT.Text) && PFunc.IsEmpty(_am05DC.AM05016.Trim());
                }
                //工区未入力チェック
                if (aresultA)
                {
                    cboAM10GBTT.Focus();
                    cboAM10GBTT.Select();
                    ErrMsg = new ErrorMessage("CM00138");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return bRet;
                }

                //回チェック
                if (cboKai.SelectedIndex < 0)
                {
                    cboKai.Focus();
                    cboKai.Select();
                    ErrMsg = new ErrorMessage("CM00122");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return bRet;
                }
                //部材チェック
                if (cboBuiDai.SelectedIndex < 0)
                {
                    cboBuiDai.Focus();
                    cboBuiDai.Select();
                    ErrMsg = new ErrorMessage("CM00123");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return bRet;
                }

                //納入日チェック
                if (chkHannyuuBi.Checked == false)
                {
                    // The date is taken into account only while its check box is ticked.
                    // ClearContent unticks it, so after a clear the user must tick it again before
                    // saving.
                    ErrMsg = new ErrorMessage("CM00147");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    chkHannyuuBi.Focus();
                    return bRet;
                }

                // The past-date check runs only when bOkFlag is set. Only the date parts are
                // compared, so today passes and yesterday fails whatever the time of day.
                if (bOkFlag == true)
                {
                    DateTime HannyuuBi = dtpHannyuuBi.Value;
                    HannyuuBi = HannyuuBi.Date;
                    if (HannyuuBi.CompareTo(DateTime.Now.Date) < 0)
                    {
                        ErrMsg = new ErrorMessage("CM00121");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        dtpHannyuuBi.Focus();
                        dtpHannyuuBi.Select();
                        // Sends one Right-arrow keystroke to the date picker after it has taken
                        // focus.
                        SendKeys.Send("{RIGHT 1}");
                        return bRet;
                    }
                }

                //備考CDチェック
                if (_htBikouMst != null && !PFunc.IsEmpty(txtCommentCD.Text))
                {
                    // The code is left-padded to three digits before the lookup, so "5" is looked
                    // up as "3-005". Codes of three or more characters are used unchanged.
                    string strCode = txtCommentCD.Text.PadLeft(3, '0');
                    if (_htBikouMst["3-" + strCode] == null && !PFunc.IsEmpty(strCode))
                    {
                        txtCommentCD.Focus();
                        ErrMsg = new ErrorMessage("CM00124");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return bRet;
                    }
                }

                //トータル本数チェック
                if (PFunc.ObjectToInt(txtCount.Text.Replace(",", "")) <= 0)
                {
                    // Thousands separators are removed before conversion, so "1,250" counts as
                    // 1250. A blank or zero total fails, and the cursor goes to the first detail
                    // row.
                    ErrMsg = new ErrorMessage("CM00125");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    detailInput.Focus();
                    detailInput.Detail_RowGo(1);
                    return bRet;
                }

                //特殊文字チェック
                if (!CheckUnicode(this))
                {
                    // CheckUnicode2 runs only after CheckUnicode(this) has returned true, so
                    // row-comment messages appear only once that check passes.
                    return bRet;
                }

                //コメント漢字チェック
                if (!CheckUnicode2())
                {
                    return bRet;
                }

                bRet = true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns false without a message to the
                // user.
                Log.WriteExceptionLog(ex);
            }
            return bRet;
        }

        /// <summary>
        /// Checks every detail row's Comment and then Comment2. Each text is passed through
        /// Encryption.EncryptString and DecryptString, and any '?' in the result is treated as a
        /// character that did not survive. The method stops at the first such text, reports it with
        /// CM00288, moves to its cell and returns false. It returns true when no text fails,
        /// including when there are no rows.
        /// </summary>
        private bool CheckUnicode2()
        {
            bool bRet = true;
            string str1 = "";
            string str2 = "";

            ArrayList arry = this.detailInput.GetDetail();
            var colen = arry.Count;
            for (int jj = 0; jj < colen; jj++)
            {
                DetailRow row = (DetailRow)arry[jj];

                if (!PFunc.IsEmpty(row.Comment))
                {
                    str1 = "";
                    str2 = "";
                    // Both output strings are reset before each round trip, so a result from an
                    // earlier row or field cannot leak into this check.
                    Encryption.EncryptString(row.Comment, out str1); //文字列を暗号化 
                    Encryption.DecryptString(str1, out str2); //暗号化された文字列を元に戻す
                    // Any '?' in the round-tripped text counts as a failure, including a '?' the
                    // user typed.
                    if (str2.IndexOf('?') >= 0)
                    {
                        if (str2.Replace("?", "").Length > 0)
                        {
                            // Builds a character class from the characters that came back intact
                            // and strips them from the original, leaving only the lost ones for
                            // the message. For example, if "AB" plus one other character comes
                            // back as "AB?", the class is [AB] and only that other character is
                            // shown. ']' and '-' are escaped by hand because Regex.Escape leaves
                            // them unescaped and they are special inside a class.
                            Regex rgx = new Regex("[" + Regex.Escape(str2.Replace("?", "")).Replace("]", "\\]").Replace("-", "\\-") + "]");
                            ErrMsg = new ErrorMessage("CM00288", new string[] { rgx.Replace(row.Comment, "") });
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Every character came back as '?', so the whole comment is shown.
                            ErrMsg = new ErrorMessage("CM00288", new string[] { row.Comment });
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        string strCol = String.Format("{0}", "txtComment");
                        // Moves the grid cursor to the failing row's comment column, named here as
                        // a string, so the user lands on the text to fix.
                        detailInput.Detail_RowCellGo(row.RowNo, strCol);
                        bRet = false;
                        return bRet;
                    }
                }
                // Comment2 is checked only after Comment on the same row has passed.
                if (!PFunc.IsEmpty(row.Comment2))
                {
                    str1 = "";
                    str2 = "";
                    Encryption.EncryptString(row.Comment2, out str1); //文字列を暗号化 
                    Encryption.DecryptString(str1, out str2); //暗号化された文字列を元に戻す
                    if (str2.IndexOf('?') >= 0)
                    {
                        if (str2.Replace("?", "").Length > 0)
                        {
                            Regex rgx = new Regex("[" + Regex.Escape(str2.Replace("?", "")).Replace("]", "\\]").Replace("-", "\\-") + "]");
                            ErrMsg = new ErrorMessage("CM00288", new string[] { rgx.Replace(row.Comment2, "") });
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            ErrMsg = new ErrorMessage("CM00288", new string[] { row.Comment2 });
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        string strCol = String.Format("{0}", "txtComment2");
                        detailInput.Detail_RowCellGo(row.RowNo, strCol);
                        bRet = false;
                        return bRet;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 明細検証チェック
        /// </summary>
        /// <returns></returns>
        private bool ValidateDataDetail(ref int rowNumber, ref string ksNumber)
        {
            // Runs only when chkCheck is unticked; otherwise it returns true at once. On failure
            // it returns false. rowNumber is set only for rows that reach the master checks, so a
            // gap failure leaves it at the previous such row or at the caller's value. ksNumber
            // gets "1" for a size or axis failure, or the 1-based number of a missing required
            // element.
            if (!chkCheck.Checked)
            {
                ArrayList prm = this.detailInput.GetDetail();
                var colen = prm.Count;
                // Declared once, outside the row loop, so a non-zero element on any earlier row
                // also counts when a later row is checked.
                bool zikuSetaFlag = false;
                for (int ii = 0; ii < colen; ii++)
                {
                    DetailRow row = (DetailRow)prm[ii];
                    // A row without a shape code followed by a row that has one is a gap, and the
                    // method fails without changing rowNumber or ksNumber.
                    if (PFunc.IsEmpty(row.KeijyouCD))
                    {
                        if (ii < colen - 1)
                        {
                            DetailRow nextrow = (DetailRow)prm[ii + 1];
                            if (!PFunc.IsEmpty(nextrow.KeijyouCD))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // A row with a shape code but no strength, no diameter, and zero or blank
                        // length and count is treated like a blank row. It fails only when the
                        // next row has a shape code; otherwise it is skipped.
                        if (!PFunc.IsEmpty(row.KeijyouCD) && PFunc.IsEmpty(row.KyodoCD) && PFunc.IsEmpty(row.KeiCD))
                        {
                            if (row.LongLength == "0" || PFunc.IsEmpty(row.LongLength))
                            {
                                if (row.Honsu == "0" || PFunc.IsEmpty(row.Honsu))
                                {
                                    if (ii < colen - 1)
                                    {
                                        DetailRow nextrow = (DetailRow)prm[ii + 1];
                                        if (!PFunc.IsEmpty(nextrow.KeijyouCD))
                                        {
                                            return false;
                                        }
                                    }
                                    continue;
                                }
                            }
                        }
                        rowNumber = row.RowNo;
                        // Precondition: the shape code must be a key of _htKeijyouMst, which
                        // DetailChange fills with master rows keyed by AM33001. Column AM33011
                        // holds the row's size formula.
                        System.Data.DataRow dr = (DataRow)_htKeijyouMst[row.KeijyouCD];
                        string strCalculation = PFunc.ObjectToString(dr["AM33011"]);
                        //計算式チェック
                        int result = AutoCalcSize(row.KeijyouCD, row.KeiCD, row.UsingInfo, strCalculation, true);
                        // The first calculation passes true, so any element referenced by the
                        // formula with value 0 yields 0 and skips this check. For example, a
                        // result of 1500 against a length of "1200" fails with ksNumber "1".
                        if (!chkCheck.Checked && !PFunc.IsEmpty(strCalculation) && result > 0)
                        {
                            if (result > PFunc.StringToInt(row.LongLength, 0))
                            {
                                ksNumber = "1";
                                return false;
                            }
                        }

                        //要素入力管理チェック
                        for (int NO = 1; NO < 16; NO++)
                        {
                            // Element NO reads UsingInfo[NO - 1] and master flag column "AM330" +
                            // (NO + 73). NO = 1 reads AM33074 and NO = 15 reads AM33088. A flag of
                            // "1" means the element must be non-blank and non-zero.
                            string strValue = PFunc.ObjectToString(row.UsingInfo[NO - 1].CutSize);
                            if (PFunc.ObjectToString(dr["AM330" + (NO + 73).ToString()]) == "1")
                            {
                                if (PFunc.IsEmpty(strValue) || strValue == "0")
                                {
                                    // Reports which element is missing, for example "3" for the
                                    // third.
                                    ksNumber = PFunc.ObjectToString(NO);
                                    return false;
                                }
                            }
                            if (!PFunc.IsEmpty(strValue) && strValue != "0")
                            {
                                zikuSetaFlag = true;
                            }

                            //需要チェック
                            if (!chkCheck.Checked)
                            {
                                // Recalculates with false, so zero elements are substituted as 0
                                // instead of skipping the calculation. The inputs do not change
                                // inside this loop, so each pass computes the same value; a
                                // failure again sets ksNumber to "1".
                                result = AutoCalcSize(row.KeijyouCD, row.KeiCD, row.UsingInfo, strCalculation, false);
                                if (!PFunc.IsEmpty(strCalculation) && result > 0)
                                {
                                    if (result > PFunc.StringToInt(row.LongLength, 0))
                                    {
                                        ksNumber = "1";
                                        return false;
                                    }
                                }
                            }
                        }

                        //軸設定に入力無し
                        if (PFunc.ObjectToString(dr["AM33073"]) == "1")
                        {
                            // When the master's AM33073 flag is "1", at least one element must
                            // have held a non-zero value; otherwise the row fails with ksNumber
                            // "1".
                            if (!zikuSetaFlag)
                            {
                                ksNumber = "1";
                                return false;
                            }
                        }
                    }
                }
            }

            // Also reached when chkCheck is ticked or when there are no rows.
            return true;
        }

        /// <summary>
        /// 計算式による自動計算
        /// </summary>
        /// <param name="keijyouCD"></param>
        /// <param name="usingInfo"></param>
        /// <param name="strCalculation"></param>
        /// <returns></returns>
        private int AutoCalcSize(string keijyouCD, string keiCD, USINGINFO[] usingInfo, string strCalculation,bool falg)
        {
            // Returns 0 when the formula is skipped or cannot be evaluated. Otherwise it returns
            // the value computed by StrCalc.
            int nCalcResult = 0;
            Hashtable htUsingInf = new Hashtable();
            if (usingInfo != null)
            {
                // Maps the 15 names in _strCalCount to the 15 elements' CutSize values, so
                // usingInfo must hold at least 15 entries. Hashtable.Add throws if two names
                // repeat. A null usingInfo leaves the map empty, so nothing is substituted.
                for (int nIndex = 0; nIndex < 15; nIndex++)
                {
                    htUsingInf.Add(_strCalCount[nIndex], usingInfo[nIndex].CutSize);
                }
            }
            bool bRun = true;
            string strNowFlag = "";
            string strExpress = strCalculation;
            //計算式中の参照文字列を数値に置き換え
            for (int nIndex = 0; nIndex < 64; nIndex++)
            {
                // Scans the formula one character at a time, up to 64 positions. Each character
                // that is a key in the map is a reference to an element value.
                strNowFlag = PFunc.SubString(strCalculation, nIndex, 1);
                object obj = htUsingInf[strNowFlag];
                if (obj != null)
                {
                    int nNumber = PFunc.ObjectToInt(obj);
                    // With falg true, a referenced element that is zero aborts the whole
                    // calculation, and the method returns 0.
                    if ((nNumber == 0)&& falg)
                    {
                        bRun = false;
                        break;
                    }
                    // Replaces every occurrence of that character in the working expression. For
                    // example, with a key A mapped to 1200 and B to 300, "A+B" becomes "1200+300"
                    // and evaluates to 1500.
                    strExpress = strExpress.Replace(strNowFlag, nNumber.ToString());
                }
            }

            if (bRun)
            {
                // Runs only when no zero stopped the scan. An empty formula still reaches StrCalc,
                // which returns 0 for a blank expression.
                nCalcResult = StrCalc(strExpress, keijyouCD, keiCD);
            }
            return nCalcResult;
        }


        /// <summary>
        /// 数式計算
        /// </summary>
        /// <returns></returns>
        private int StrCalc(string strExpress, string keijyouCD, string keiCD)
        {
            // Returns 0 for a blank expression. On an exception it returns the value reached
            // before the failure, which is 0 if evaluation itself failed.
            int rtn = 0;
            try
            {
                if (!PFunc.IsEmpty(strExpress.Trim()))
                {
                    CalculateExpression CE = new CalculateExpression();
                    // The evaluated value is cast to int before any allowance is added.
                    rtn = (int)CE.evaluate(strExpress);
                    if (_htYotyouMst != null)
                    {
                        // An allowance is added from _htYotyouMst, looked up by
                        // "shape-diameter-product". The product-specific entry takes priority.
                        string key = string.Format("{0}-{1}-{2}", keijyouCD, keiCD, _strHinsyuCD);
                        object obj = _htYotyouMst[key];
                        if (obj != null)
                        {
                            rtn += PFunc.ObjectToInt(obj);
                        }
                        else
                        {
                            // Falls back to the same shape and diameter with product "000", so a
                            // general allowance applies when no product-specific one exists. If
                            // neither entry exists, nothing is added.
                            key = string.Format("{0}-{1}-{2}", keijyouCD, keiCD , "000");
                            obj = _htYotyouMst[key];
                            if (obj != null)
                            {
                                rtn += PFunc.ObjectToInt(obj);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Evaluation errors, such as a reference left unsubstituted, are shown with
                // CM00176 and logged, and are not passed on to the caller.
                ErrMsg = new ErrorMessage("CM00176");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.WriteExceptionLog(ex);
            }
            return rtn;
        }

        /// <summary>
        /// 工法変更の対応
        /// </summary>
        /// <param name="strKakouMethod"></param>
        /// <returns></returns>
        private bool KakouMethod(string strKakouMethod)
        {
            // Returns false only when the user declines the change. In that case the combo is set
            // back to the current method and the details are kept.
            bool isOK = true;

            ArrayList prm = this.detailInput.GetDetail();
            int count = 0;
            if (prm != null)
            {
                count = prm.Count;
            }

            bool blnFlag = false;
            // The detail control's own flag is checked first. When it is false, any row with a
            // shape code also counts as existing input.
            blnFlag = detailInput.Detailflag();

            if (blnFlag == false)
            {
                for (int i = 0; i < count; i++)
                {
                    DetailRow row = (DetailRow)prm[i];
                    if (!PFunc.IsEmpty(row.KeijyouCD))
                    {
                        blnFlag = true;
                    }
                }
            }
            if (blnFlag)
            {
                ErrMsg = new ErrorMessage("CM00143");
                // When _nKakouMethod is 0 the user is asked to confirm, with No as the default
                // button. Any other value applies the change and clears the rows without asking,
                // then resets _nKakouMethod to 0.
                if (_nKakouMethod == 0)
                {
                    if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        _strKakouMethodCD = strKakouMethod;
                        detailInput.KakouHouhou = strKakouMethod;
                        // Clearing is needed because the existing rows were entered under the old
                        // method.
                        detailInput.Detail_AllClear();
                        isOK = true;
                        _nKakouMethod = 0;
                    }
                    else
                    {
                        isOK = false;
                        _bFirstSelected = false;
                        // Puts the combo back to the method still held in _strKakouMethodCD.
                        // _bFirstSelected is held false while this happens and is left true
                        // afterwards.
                        this.SetKakouMethod();
                        _bFirstSelected = true;
                        detailInput.Detail_Focous();
                    }
                }
                else
                {
                    _strKakouMethodCD = strKakouMethod;
                    detailInput.KakouHouhou = strKakouMethod;
                    detailInput.Detail_AllClear();
                    isOK = true;
                    _nKakouMethod = 0;
                }
            }
            else
            {
                // With no detail input there is nothing to lose, so the new method is applied
                // without clearing and the cursor goes to the first row.
                _strKakouMethodCD = strKakouMethod;
                detailInput.KakouHouhou = strKakouMethod;
                detailInput.Focus();
                detailInput.Detail_RowGo(1);
            }

            return isOK;

        }

        /// <summary>
        /// 加工方法コンボボックスにセット
        /// </summary>
        private void SetKakouMethod()
        {
            // Looks up the display text for the current method code in _hsAM35009_2. FindString
            // returns the first item beginning with that text, or -1 if none does.
            int index = this.cboKakouMethod.FindString(PFunc.ObjectToString(_hsAM35009_2[_strKakouMethodCD]));

            this.cboKakouMethod.SelectedValue = PFunc.ObjectToString(_hsAM35009_2[_strKakouMethodCD]);
            // The index is assigned after SelectedValue, so the index wins. A text that is not
            // found leaves the combo with no selection.
            this.cboKakouMethod.SelectedIndex = index;
        }

        #endregion

        #region Private関数
        /// <summary>
        ///　画面表示クリア
        /// </summary>
        private void ClearContent()
        {
            try
            {
                // Resets the header fields and the detail grid. The processing method itself is
                // kept: the detail control gets _strKakouMethodCD back.
                txtKouku.Text = "";
                cboBuiDai.SelectedIndex = -1;
                cboKai.SelectedIndex = -1;
                _bFirstSelected = false;
                detailInput.KakouHouhou = _strKakouMethodCD;
                txtBuiShou.Text = "";
                txtToki.Text = "";
                txtBun.Text = "";
                txtCommentCD.Text = "";
                txtComment.Text = "";
                _strCommentCD = "";
                // The delivery date returns to the default, _nHannyubiAddDays ahead as computed by
                // AddDays with the _bIncludeWeekend setting.
                dtpHannyuuBi.Value = AddDays(_nHannyubiAddDays, _bIncludeWeekend);
                detailInput.DefComment2 = "";
                detailInput.DefCommentCD2 = "";
                // Unticking the date box means ValidateData2 rejects the screen until the user
                // ticks it again.
                chkHannyuuBi.Checked = false;
                detailInput.Detail_AllClear();
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 明細Rowセット
        /// </summary>
        private void SetDetail(DetailRow processDetail, ref DetailRow row, bool flag = true)
        {
            // Copies every listed field from processDetail into row.
            row.RowNo = processDetail.RowNo;
            row.KeijyouImage = processDetail.KeijyouImage;
            row.KeijyouCD = processDetail.KeijyouCD;
            row.HantiNo = processDetail.HantiNo;
            row.UsingInfo = processDetail.UsingInfo;
            row.KyodoCD = processDetail.KyodoCD;
            // With flag set, the source's Check value is copied; with flag false, the target's
            // Check is always set to false.
            if (flag)
            {
                row.Check = processDetail.Check;
            }
            else
            {
                row.Check = flag;
            }
            row.KeiCD = processDetail.KeiCD;
            row.LongLength = processDetail.LongLength;
            row.Honsu = processDetail.Honsu;
            row.Weight = processDetail.Weight;
            row.CutBendkubun = processDetail.CutBendkubun;
            row.CommentCD = processDetail.CommentCD;
            row.Comment = processDetail.Comment;
            row.CommentCD2 = processDetail.CommentCD2;
            row.Comment2 = processDetail.Comment2;
            row.LongLengthSadamuShaku = processDetail.LongLengthSadamuShaku;
            row.HonsuSadamuShaku = processDetail.HonsuSadamuShaku;
            row.WeightSadamuShaku = processDetail.WeightSadamuShaku;
        }

        /// <summary>
        ///　明細変更
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        private bool DetailChange(bool flag)
        {
            try
            {
                // Loads the product combinations for the current site and product. When none exist
                // the method returns false, showing CM00175 only when flag is set. Otherwise it
                // reloads the shape master and refills fgdKyodoList and its colour companion
                // fgdKyodoListTemp, then returns true.
                AM43GKYODC dc = new AM43GKYODC();
                dc.AM43001 = _strGenbaCD;
                dc.AM43002 = _strHinsyuCD;
                DataSet dataSet = ServiceApi.GetAM43GKYOList(dc);
                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables["AM43GKYO"].Rows.Count > 0)
                {
                    detailInput.HinsyuCD = _strHinsyuCD;
                    //形状マスタを取得
                    _htKeijyouMst = new Hashtable();
                    AM33KEIJDC Dc = new AM33KEIJDC();
                    Dc.HinsyuCD = _strHinsyuCD;
                    DataSet ds = ServiceApi.GetAM33KEIJList(Dc);
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables["AM33KEIJ"].Rows)
                        {
                            string strKey = PFunc.ObjectToString(dr["AM33001"]);
                            _htKeijyouMst.Add(strKey, dr);
                        }
                    }

                    detailInput.UserControlDetail_SET();

                    //クリア
                    fgdKyodoList.Rows.Count = 1;
                    // Setting Rows.Count to 1 keeps only the header row of each grid.
                    fgdKyodoListTemp.Rows.Count = 1;

                    if (dataSet.Tables["AM43COUNT"].Rows.Count > 0)
                    {
                        fgdKyodoList.Redraw = false;

                        // The first four columns are fixed, and each combination after them takes
                        // a pair: a check column and a text column. For example, 8 columns give (8
                        // - 4) / 2 = 2 pairs.
                        int nDetailCount = fgdKyodoList.Cols.Count - 4;
                        nDetailCount = nDetailCount / 2;

                        int rint = PFunc.ObjectToInt(dataSet.Tables["AM43COUNT"].Rows[0]["AM43001COUNT"]);

                        if (nDetailCount < rint)
                        {
                            //列数を増加する
                            fgdKyodoList.Cols.Count = fgdKyodoList.Cols.Count + ((rint - nDetailCount) * 2);
                            // New pairs are filled from the end backward, copying the format of
                            // columns 4 and 5. For example, growing from 2 pairs to 4 turns 8
                            // columns into 12, and the loop formats columns 10–11 and then 8–9.
                            int counter = 1;
                            int increase = 0;
                            while (counter <= (rint - nDetailCount))
                            {
                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - (counter + 1) - increase].Caption = fgdKyodoList.Cols[4].Caption;
                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - (counter + 1) - increase].Name = fgdKyodoList.Cols[4].Name;

                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - (counter + 1) - increase].TextAlign = fgdKyodoList.Cols[4].TextAlign;
                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - (counter + 1) - increase].TextAlignFixed = fgdKyodoList.Cols[4].TextAlignFixed;
                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - (counter + 1) - increase].Width = fgdKyodoList.Cols[4].Width;
                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - (counter + 1) - increase].AllowEditing = fgdKyodoList.Cols[4].AllowEditing;

                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - counter - increase].Caption = fgdKyodoList.Cols[5].Caption;
                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - counter - increase].Name = fgdKyodoList.Cols[5].Name;

                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - counter - increase].TextAlign = fgdKyodoList.Cols[5].TextAlign;
                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - counter - increase].TextAlignFixed = fgdKyodoList.Cols[5].TextAlignFixed;
                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - counter - increase].Width = fgdKyodoList.Cols[5].Width;
                                fgdKyodoList.Cols[fgdKyodoList.Cols.Count - counter - increase].AllowEditing = fgdKyodoList.Cols[5].AllowEditing;

                                counter++;
                                increase++;
                            }
                        }

                        //クリア
                        fgdKyodoListTemp.Cols.Count = fgdKyodoList.Cols.Count;
                        // Every column from 3 onward is hidden first. The colour grid's columns
                        // after 3 are named "KYOUDOCOLOR" plus their index, which the SetData
                        // calls below use.
                        for (int i = 3; i < fgdKyodoList.Cols.Count; i++)
                        {
                            fgdKyodoList.Cols[i].Visible = false;

                            if (i > 3)
                            {
                                fgdKyodoListTemp.Cols[i].Caption = fgdKyodoList.Cols[i].Caption;
                                fgdKyodoListTemp.Cols[i].Name = "KYOUDOCOLOR" + i;
                            }
                        }
                        // Shows column 3 and the first rint pairs. For example, rint = 3 shows
                        // columns 3 through 9.
                        for (int i = 0; i <= rint * 2; i++)
                        {
                            fgdKyodoList.Cols[i + 3].Visible = true;
                        }
                    }
                    // Consecutive data rows with the same AM43002 + AM43003 code fill successive
                    // column pairs of one grid row. The rows must arrive grouped by that code,
                    // because a code that returns after another code starts a new grid row.
                    string strBefCode = "";
                    int rowNumber = 0;
                    int cols = 3;
                    foreach (DataRow dr in dataSet.Tables["AM43GKYO"].Rows)
                    {
                        string strCode = PFunc.ObjectToString(dr["AM43002"]) + PFunc.ObjectToString(dr["AM43003"]);
                        // A repeat of the same code moves two columns to the right: the check cell
                        // first, then the text cell and its colour.
                        if (strBefCode == strCode)
                        {
                            cols += 1;
                            if (PFunc.ObjectToString(dr["AM43005"]) == "1")
                            {
                                fgdKyodoList.SetCellCheck(rowNumber, cols, C1.Win.C1FlexGrid.CheckEnum.Checked);
                            }
                            else
                            {
                                fgdKyodoList.SetCellCheck(rowNumber, cols, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                            }
                            cols += 1;
                            fgdKyodoList.SetData(rowNumber, cols, PFunc.ObjectToString(dr["AM31002"]));
                            fgdKyodoListTemp.SetData(rowNumber, "KYOUDOCOLOR" + cols, PFunc.ObjectToInt(dr["AM31004"]));
                        }
                        else
                        {
                            // A new code adds a grid row to both grids. The row gets its colour
                            // values, a label in column 3, and the first pair in columns 4 and 5.
                            rowNumber += 1;
                            fgdKyodoList.Rows.Count += 1;
                            fgdKyodoListTemp.Rows.Count += 1;
                            cols = 3;
                            fgdKyodoList.SetData(rowNumber, "KYOUDOCOLOR", PFunc.ObjectToInt(dr["AM31004"]));
                            fgdKyodoList.SetData(rowNumber, "KEICOLOR", PFunc.ObjectToInt(dr["AM32010"]));
                            // The label joins AM30005 with the part of AM32002 returned by
                            // PFunc.SubString(…, 1, 2).
                            fgdKyodoList.SetData(rowNumber, cols, PFunc.ObjectToString(dr["AM30005"]) + PFunc.SubString(PFunc.ObjectToString(dr["AM32002"]), 1, 2));
                            cols = 4;

                            if (PFunc.ObjectToString(dr["AM43005"]) == "1")
                            {
                                fgdKyodoList.SetCellCheck(rowNumber, cols, C1.Win.C1FlexGrid.CheckEnum.Checked);
                            }
                            else
                            {
                                fgdKyodoList.SetCellCheck(rowNumber, cols, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                            }

                            cols = 5;
                            fgdKyodoList.SetData(rowNumber, cols, PFunc.ObjectToString(dr["AM31002"]));
                            fgdKyodoListTemp.SetData(rowNumber, "KYOUDOCOLOR" + cols, PFunc.ObjectToInt(dr["AM31004"]));
                            // Removes the check box from every even column from 6 onward, so pairs
                            // with no data show no box. Later rows with the same code set their
                            // check again.
                            for (int i = 6; i < fgdKyodoList.Cols.Count; i++)
                            {
                                if (i % 2 == 0)
                                {
                                    fgdKyodoList.SetCellCheck(rowNumber, i, C1.Win.C1FlexGrid.CheckEnum.None);
                                }
                            }

                            strBefCode = strCode;
                        }
                    }
                }
                else
                {
                    // flag controls only whether the user is told; the return value is false
                    // either way.
                    if (flag)
                    {
                        ErrMsg = new ErrorMessage("CM00175");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                return false;
            }
            finally
            {
                // Runs on every exit, including the early return and the catch, so the grid is
                // never left with redrawing switched off.
                fgdKyodoList.Redraw = true;
            }
            return true;
        }

        /// <summary>
        /// 色を取得
        /// </summary>
        /// <param name="nColor"></param>
        /// <returns></returns>
        private System.Drawing.Pen GetPen(int nColor)
        {
            // The fallback is the shared system white pen, which must not be disposed the way a
            // newly created pen can be.
            System.Drawing.Pen objPen = System.Drawing.Pens.White;

            try
            {
                // A 2-pixel pen in the colour PFunc.IntToColor makes from nColor. If this fails,
                // the exception is logged and the white pen is returned.
                objPen = new Pen(PFunc.IntToColor(nColor), 2);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return objPen;
        }

        #endregion
    }
}
