/*
 * Checks, saves and exports the entry being edited on this form. RegisterData reads the detail
 * rows from detailInput, or the backup list kept during a summation, and builds one AD01KAKHDC
 * header and a list of AD02KAKMDC rows. It sends them through ServiceApi and then updates form
 * state such as _nKakouNo, _bClear, the person list and the summation buttons. CreateQR runs the
 * validators, RegisterData, CreateData and SaveData in that order to write an encrypted XML file
 * in a Temp folder beside the application folder, shows the QR dialog for it and deletes the file
 * afterwards. ReadData reads files of the kind SaveData writes, SetbtnEnable switches the buttons
 * between editing and summation views under the key's feature bits, and UpdateKiteiZaishitu sends
 * the fgdKyodoList check grid to the service.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using JalvoRia.VBBarCode4;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
namespace VELMEDOR.NormeVik
{
    public partial class FDataInput : VELMEDOR.NormeVik.BaseForm
    {
        /// <summary>
        /// Accepts the combo box when its text is empty or an item is already selected. Otherwise
        /// it selects the first item whose text starts with the typed text, since
        /// ComboBox.FindString does a case-insensitive prefix search. For example, typing "AB" with
        /// items "ABC" and "XYZ" selects "ABC" and returns true, while typing "Q" selects nothing,
        /// puts focus back in the box and returns false. The result is also stored in
        /// _bIsValidated. If an exception is logged, the method returns false and _bIsValidated
        /// keeps its previous value.
        /// </summary>
        private bool ValidateMaster(ComboBox cboMaster)
        {
            bool result = false;
            // The wait cursor is restored in finally, so every exit path, including an exception,
            // puts the default cursor back.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (!VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(cboMaster.Text) && cboMaster.SelectedIndex < 0)
                {
                    var index = cboMaster.FindString(cboMaster.Text);
                    if (index >= 0)
                    {
                        cboMaster.SelectedIndex = index;
                        _bIsValidated = true;
                        result = true;

                    }
                    else
                    {
                        // Select and Focus move the user back into the box that failed, so the bad
                        // text can be corrected at once.
                        cboMaster.Select();
                        cboMaster.Focus();
                        _bIsValidated = false;
                        result = false;
                    }
                }
                else
                {
                    _bIsValidated = true;
                    result = true;
                }
            }
            catch (Exception Ex)
            {
                VELMEDOR.NormeVik.BaseForm.Log.WriteExceptionLog(Ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            return result;
        }
        /// <summary>
        /// nKunbun picks the summation button the call is about: 1 for btnSum, 2 for
        /// btnSadamuShakuSum and 3 for btnKakouButuSum, while 4 resets all three. For 1 to 3, the
        /// other two summation buttons follow flag and the chosen one is not touched. When flag is
        /// false a summation view is on screen, so _bSum becomes true and btnOK gets the
        /// registration caption. Any other value runs only the common part further down and leaves
        /// _bSum false.
        /// </summary>
        private void SetbtnEnable(int nKunbun, bool flag)
        {
            // The caption and _bSum are reset first, so only the flag-false branches leave the
            // form in summation state.
            btnOK.Text = "入力完了";
            _bSum = false;
            if (nKunbun == 1)
            {
                btnSadamuShakuSum.Enabled = flag;
                btnKakouButuSum.Enabled = flag;
                if (flag)
                {
                    ErrMsg = new ErrorMessage("CM91305");
                    toolTip.SetToolTip(btnSum, ErrMsg.ErrorMsg);
                }
                else
                {
                    _bSum = true;
                    btnOK.Text = "新規登録";
                    ErrMsg = new ErrorMessage("CM91318");
                    toolTip.SetToolTip(btnSum, ErrMsg.ErrorMsg);
                }

            }
            else if (nKunbun == 2)
            {
                btnSum.Enabled = flag;
                btnKakouButuSum.Enabled = flag;
                if (flag)
                {
                    ErrMsg = new ErrorMessage("CM91306");
                    toolTip.SetToolTip(btnSadamuShakuSum, ErrMsg.ErrorMsg);
                }
                else
                {
                    _bSum = true;
                    btnOK.Text = "新規登録";
                    ErrMsg = new ErrorMessage("CM91318");
                    toolTip.SetToolTip(btnSadamuShakuSum, ErrMsg.ErrorMsg);
                }
            }
            else if (nKunbun == 3)
            {
                btnSum.Enabled = flag;
                btnSadamuShakuSum.Enabled = flag;
                if (flag)
                {
                    ErrMsg = new ErrorMessage("CM91307");
                    toolTip.SetToolTip(btnKakouButuSum, ErrMsg.ErrorMsg);
                }
                else
                {
                    _bSum = true;
                    btnOK.Text = "新規登録";
                    ErrMsg = new ErrorMessage("CM91318");
                    toolTip.SetToolTip(btnKakouButuSum, ErrMsg.ErrorMsg);
                }
            }
            else if (nKunbun == 4)
            {
                // Case 4 puts back the normal captions of all three summation buttons.
                // RegisterData checks these captions against "元に戻す" to find the active summation.
                btnSum.Text = "集計";
                btnKakouButuSum.Text = "加工物集計";
                btnSadamuShakuSum.Text = "定尺集計";
                btnSum.Enabled = flag;
                btnKakouButuSum.Enabled = flag;
                btnSadamuShakuSum.Enabled = flag;
                ErrMsg = new ErrorMessage("CM91305");
                toolTip.SetToolTip(btnSum, ErrMsg.ErrorMsg);
                ErrMsg = new ErrorMessage("CM91306");
                toolTip.SetToolTip(btnSadamuShakuSum, ErrMsg.ErrorMsg);
                ErrMsg = new ErrorMessage("CM91307");
                toolTip.SetToolTip(btnKakouButuSum, ErrMsg.ErrorMsg);
            }
            btnKeiJReplace.Enabled = flag;
            chkCheck.Enabled = flag;
            btnIkkatu.Enabled = flag;
            btnPaint.Enabled = flag;
            // btnCAD follows flag only when it has a caption. The key check below can still
            // override it either way.
            if (!VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(btnCAD.Text))
            {
                btnCAD.Enabled = flag;
            }
            btnGetD.Enabled = flag;
            btnFileOut.Enabled = flag;
            btnAdd.Enabled = flag;
            btnDel.Enabled = flag;
            btnClear.Enabled = flag;
            btnAllClear.Enabled = flag;
            btnTokushuKeisan.Enabled = flag;
            btnHanNyuuryoku.Enabled = flag;
            cboKakouMethod.Enabled = flag;
            //タブボタン
            tabButton.Enabled = flag;
            btnRowCopy.Enabled = flag;
            btnRowCopyToEnd.Enabled = flag;

            // When CheckEUsb finds the key, each bit of Functions gates the feature named in the
            // comment beside it. If CheckEUsb returns false, the flag-based states set above are
            // kept.
            EUsb Usb;
            if (CheckEUsb(out Usb))
            {
                // The CAD button depends only on bit 0x01 and the window LastUseDate <= today <=
                // EndDate, and this overrides flag. The other bits can only disable their buttons,
                // never enable them. For example, with Functions 0x09, CAD is allowed inside the
                // date window and btnTokushuKeisan keeps its flag state, but btnAmountDetail, the
                // three QR buttons and btnHanNyuuryoku end up disabled.
                if ((Usb.Functions & 0x01) > 0 && Usb.LastUseDate <= DateTime.Today && DateTime.Today <= Usb.EndDate) //汎用CADデータの取込機能
                {
                    btnCAD.Enabled = true; //汎用CADデータの取込機能
                }
                else
                {
                    btnCAD.Enabled = false; //汎用CADデータの取込機能
                }
                if ((Usb.Functions & 0x02) <= 0) //加工物明細表機能
                {
                    btnAmountDetail.Enabled = false;
                }
                if ((Usb.Functions & 0x04) <= 0) //スマートフォンQRコード作成機能
                {
                    btnSoftBankQR.Enabled = false;
                    btnAuQR.Enabled = false;
                    btnDocomoQR.Enabled = false;
                }
                if ((Usb.Functions & 0x08) <= 0) //特殊計算式機能
                {
                    btnTokushuKeisan.Enabled = false;
                }
                if ((Usb.Functions & 0x10) <= 0) //搬入予定入力機能
                {
                    btnHanNyuuryoku.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Turns the check grid fgdKyodoList into AM43GKYODC records and sends them all in one
        /// KiteiZaishituUpdateData call. Row 0 is the header and column 3 of each row holds a code.
        /// From column 4 on, the columns come in pairs: a check-box cell followed by the cell with
        /// its value. Each pair gives one record, with AM43005 set to 1 for checked or 0 for
        /// unchecked.
        /// </summary>
        private void UpdateKiteiZaishitu()
        {
            // The regex removes everything except digits and hyphens before padding. For example,
            // "12a" becomes "12" and then "012" as AM43003, and a value of "345" becomes "00345"
            // as AM43004. PadLeft never shortens, so longer strings pass through at full length.
            Regex rex = new Regex("[^0-9-]");
            ArrayList lstKiteiZaishitu = new ArrayList();
            //データがない場合抜ける
            if (fgdKyodoList.Rows.Count <= 1)
            {
                // Only the header row means there is no data, and the service is not called.
                return;
            }
            for (int nRow = 1; nRow < fgdKyodoList.Rows.Count; nRow++)
            {
                for (int nCol = 4; nCol < fgdKyodoList.Cols.Count; nCol += 2)
                {
                    var objKiteiZaishitu = new AM43GKYODC();
                    objKiteiZaishitu.AM43001 = _strGenbaCD;
                    objKiteiZaishitu.AM43002 = _strHinsyuCD;
                    objKiteiZaishitu.AM43003 = rex.Replace(VELMEDOR.NormeVik.BaseForm.PFunc.ObjectToString(fgdKyodoList.GetData(nRow, 3)), "").PadLeft(3, '0');
                    if (fgdKyodoList.GetCellCheck(nRow, nCol) == CheckEnum.Checked)
                    {
                        objKiteiZaishitu.AM43005 = 1;
                    }
                    else if (fgdKyodoList.GetCellCheck(nRow, nCol) == CheckEnum.Unchecked)
                    {
                        objKiteiZaishitu.AM43005 = 0;
                    }
                    else
                    {
                        // Cells with neither a checked nor an unchecked state add no record. The
                        // continue comes before AM43004 is read, so nothing from that pair is
                        // kept.
                        continue;
                    }
                    objKiteiZaishitu.AM43004 = rex.Replace(VELMEDOR.NormeVik.BaseForm.PFunc.ObjectToString(fgdKyodoList.GetData(nRow, nCol + 1)), "").PadLeft(5, '0');
                    lstKiteiZaishitu.Add(objKiteiZaishitu);
                }
            }

            // The list is sent even when it is empty, for example when no cell in the grid has a
            // check state.
            VELMEDOR.NormeVik.BaseForm.ServiceApi.KiteiZaishituUpdateData(lstKiteiZaishitu);
        }

        /// <summary>
        /// Saves the current detail as one header plus its detail rows and returns the number that
        /// ServiceApi.RegisterData hands back through nKakouNoOut. It returns 0 when the detail has
        /// a gap or an exception is logged. When bflag is true and CheckFile is false, the user is
        /// offered the PPaint dialog; CreateQR passes false. After saving, it updates the current
        /// number, the search list and the person master, copies or deletes the image files, and
        /// returns the form to editing if a summation was saved as new data.
        /// </summary>
        private int RegisterData(bool bflag)
        {
            int nKakouNoOut = 0;
            try
            {
                AD01KAKHDC objAddAD01KAKHDC = new AD01KAKHDC();
                ArrayList lstAddData = new ArrayList();

                ArrayList lstProcessDetail = detailInput.GetDetail();

                int nRow = lstProcessDetail.Count;
                //「明細の内容が消えてしまう」
                if (_bSum && !_bSumNewAdd)
                {
                    // While a summation is shown and is not being saved as new data, the rows
                    // saved are the backup _backlstProcessDetail rather than what detailInput
                    // returns now.
                    lstProcessDetail = _backlstProcessDetail;
                    nRow = lstProcessDetail.Count;
                }

                // 出力行数
                int nRowCnt = 0;
                // A row counts toward AD01013 if it has a shape, strength or diameter code, or a
                // length or count that is neither empty nor "0". Because && binds tighter than ||,
                // a row with LongLength "0" and Honsu "3" counts, and a row with both set to "0"
                // and no codes does not. This count is made separately from the save loop below.
                for (int n = 0; n < nRow; n++)
                {
                    DetailRow objRow = (DetailRow)lstProcessDetail[n];
                    if (!VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.KeijyouCD) || !VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.KyodoCD) || !VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.KeiCD) || (objRow.LongLength != "0" && !VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.LongLength) || objRow.Honsu != "0" && !VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.Honsu)))
                    {
                        nRowCnt++;
                    }
                }
                // 最終計算値
                decimal dTotWeight = 0;
                decimal dTotWeightS = 0;

                objAddAD01KAKHDC.AD01002 = VELMEDOR.NormeVik.BaseForm.PFunc.ObjectToInt(_strGenbaCD);
                objAddAD01KAKHDC.AD01003From = VELMEDOR.NormeVik.BaseForm.PFunc.ObjectToInt(VELMEDOR.NormeVik.BaseForm.PFunc.DateTimeToString(dtpHannyuuBi.Value));
                // Hours and minutes are each padded to two digits and joined before conversion.
                // For example, "9" and "5" give "0905", which is stored as 905.
                objAddAD01KAKHDC.AD01004 = VELMEDOR.NormeVik.BaseForm.PFunc.ObjectToInt(txtToki.Text.PadLeft(2, '0') + txtBun.Text.PadLeft(2, '0'));
                objAddAD01KAKHDC.AD01005 = txtTou.Text.TrimEnd();
                objAddAD01KAKHDC.AD01006 = txtKouku.Text.TrimEnd();
                // Only the first 6 characters of cboKai and the first 3 of cboBuiDai are stored as
                // codes. CreateData reads the name part from index 7 and index 4 of the same
                // texts.
                objAddAD01KAKHDC.AD01007 = VELMEDOR.NormeVik.BaseForm.PFunc.SubString(cboKai.Text, 0, 6);
                objAddAD01KAKHDC.AD01008 = VELMEDOR.NormeVik.BaseForm.PFunc.SubString(cboBuiDai.Text, 0, 3);
                objAddAD01KAKHDC.AD01009 = txtBuiShou.Text.TrimEnd();
                objAddAD01KAKHDC.AD01010 = cboAM10GBTT.Text.TrimEnd();
                objAddAD01KAKHDC.AD01011 = txtTantoushaTel.Text.TrimEnd();
                objAddAD01KAKHDC.AD01012 = _strHinsyuCD;
                objAddAD01KAKHDC.AD01013 = nRowCnt;
                objAddAD01KAKHDC.AD01016From = 0;
                objAddAD01KAKHDC.AD01017 = 0;
                objAddAD01KAKHDC.Comment1 = "1";
                objAddAD01KAKHDC.AD01018 = txtCommentCD.Text.TrimEnd();
                objAddAD01KAKHDC.AD01019 = txtComment.Text.TrimEnd();
                objAddAD01KAKHDC.AD01020 = _strKakouMethodCD;
                objAddAD01KAKHDC.AD01030 = _am05DC.AM05014;

                //if uc表示けいじょうCＤ==""　and　表示名が ""---> exit
                for (int i = 0; i < nRow; i++)
                {
                    DetailRow objRow = (DetailRow)lstProcessDetail[i];
                    AD02KAKMDC objAD02KAKMDC = new AD02KAKMDC();
                    // A row without a shape code is skipped. If the next row does have one, the
                    // whole save is abandoned with 0 before anything is sent. With the next branch
                    // this means that once a row is skipped, every later row is skipped too, so
                    // the saved rows are an unbroken run from the top. For example, code, blank,
                    // code returns 0, while code, code, blank, blank saves two rows.
                    if (VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.KeijyouCD))
                    {
                        if (i < nRow - 1)
                        {
                            DetailRow objRowNext = (DetailRow)lstProcessDetail[i + 1];
                            if (!VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRowNext.KeijyouCD))
                            {
                                return 0;
                            }
                        }
                        continue;
                    }
                    else if (!VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.KeijyouCD) && VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.KyodoCD) && VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.KeiCD) && (objRow.LongLength == "0" || VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.LongLength)) && (objRow.Honsu == "0" || VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.Honsu)))
                    {
                        // A row that has a shape code but no codes, length or count is treated
                        // like an empty row and follows the same gap rule.
                        if (i < nRow - 1)
                        {
                            DetailRow objRowNext = (DetailRow)lstProcessDetail[i + 1];
                            if (!VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRowNext.KeijyouCD))
                            {
                                return 0;
                            }
                        }
                        continue;
                    }
                    objAD02KAKMDC.AD02002 = i + 1;
                    objAD02KAKMDC.AD02003 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToInt(objRow.HantiNo, 0);
                    objAD02KAKMDC.AD02004 = objRow.KeijyouCD;
                    // Only UsingInfo entries whose UsingKbn is 1 pass on their CutSize, and every
                    // other slot stays 0. UsingInfo must have at least 15 entries.
                    int[] intUsing = new int[15];
                    for (int j = 0; j < 15; j++)
                    {
                        if (objRow.UsingInfo[j].UsingKbn == 1)
                        {
                            intUsing[j] = objRow.UsingInfo[j].CutSize;
                        }
                    }

                    // Slots 0 to 14 go in order to AD02005 through AD02019.
                    objAD02KAKMDC.AD02005 = intUsing[0];
                    objAD02KAKMDC.AD02006 = intUsing[1];
                    objAD02KAKMDC.AD02007 = intUsing[2];
                    objAD02KAKMDC.AD02008 = intUsing[3];
                    objAD02KAKMDC.AD02009 = intUsing[4];
                    objAD02KAKMDC.AD02010 = intUsing[5];
                    objAD02KAKMDC.AD02011 = intUsing[6];
                    objAD02KAKMDC.AD02012 = intUsing[7];
                    objAD02KAKMDC.AD02013 = intUsing[8];
                    objAD02KAKMDC.AD02014 = intUsing[9];
                    objAD02KAKMDC.AD02015 = intUsing[10];
                    objAD02KAKMDC.AD02016 = intUsing[11];
                    objAD02KAKMDC.AD02017 = intUsing[12];
                    objAD02KAKMDC.AD02018 = intUsing[13];
                    objAD02KAKMDC.AD02019 = intUsing[14];

                    objAD02KAKMDC.AD02020 = objRow.KyodoCD;
                    objAD02KAKMDC.AD02021 = objRow.KeiCD;
                    objAD02KAKMDC.AD02022 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToInt(objRow.LongLength, 0);
                    objAD02KAKMDC.AD02023 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToInt(objRow.Honsu, 0);
                    objAD02KAKMDC.AD02024 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToDecimal(objRow.Weight, 0);
                    objAD02KAKMDC.AD02025 = objRow.CommentCD;
                    objAD02KAKMDC.AD02026 = objRow.Comment;
                    objAD02KAKMDC.AD02027 = objRow.CommentCD2;
                    objAD02KAKMDC.AD02028 = objRow.Comment2;
                    objAD02KAKMDC.AD02029 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToInt(objRow.LongLengthSadamuShaku, 0);
                    objAD02KAKMDC.AD02030 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToInt(objRow.HonsuSadamuShaku, 0);
                    objAD02KAKMDC.AD02031 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToDecimal(objRow.WeightSadamuShaku, 0);
                    objAD02KAKMDC.AD02032 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToInt(objRow.CutBendkubun, 0);
                    objAD02KAKMDC.AD02033 = objRow.InversionKbn;
                    objAD02KAKMDC.AD02035 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToDecimal(objRow.AD02035, 0);
                    objAD02KAKMDC.AD02036 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToDecimal(objRow.AD02036, 0);
                    objAD02KAKMDC.AD02037 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToDecimal(objRow.AD02037, 0);
                    objAD02KAKMDC.AD02038 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToDecimal(objRow.AD02038, 0);
                    // The totals use the same weight strings stored on each row, and become
                    // AD01014 and AD01015 after the loop.
                    dTotWeight = dTotWeight + VELMEDOR.NormeVik.BaseForm.PFunc.StringToDecimal(objRow.Weight, 0);
                    dTotWeightS = dTotWeightS + VELMEDOR.NormeVik.BaseForm.PFunc.StringToDecimal(objRow.WeightSadamuShaku, 0);
                    lstAddData.Add(objAD02KAKMDC);
                } //配列作る☆ 

                objAddAD01KAKHDC.AD01014 = dTotWeight;
                objAddAD01KAKHDC.AD01015 = dTotWeightS;
                // Commas are removed before parsing, so "1,234.5" is read as 1234.5.
                objAddAD01KAKHDC.AD01036 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToDecimal(txtAD01036.Text.Replace(",", ""), 0);
                objAddAD01KAKHDC.AD01037 = VELMEDOR.NormeVik.BaseForm.PFunc.StringToDecimal(txtAD01037.Text.Replace(",", ""), 0);
                //合札・連動部材センター便
                string[] strHanrende = MergedDetailInput(lstProcessDetail);
                // decimal.Parse throws when an entry is not numeric. This happens before the
                // service call, so the catch returns 0 and nothing is sent.
                objAddAD01KAKHDC.AD01038 = decimal.Parse(strHanrende[0]);
                objAddAD01KAKHDC.AD01039 = decimal.Parse(strHanrende[1]);
                // Encoded as 0 when unchecked, 1 when rbAD01040_1 is chosen and 2 otherwise.
                // CreateData writes H29 as 0 or 1 for the same radio buttons.
                objAddAD01KAKHDC.AD01040 = (chkAD01040.Checked) ? (rbAD01040_1.Checked ? 1 : 2) : 0;

                // AD01001 gets the existing number when an existing entry is edited or the form
                // was not cleared, but never while a summation is being saved as new data. In
                // every other case it stays as the new object holds it.
                if (!IsNew && !IsCopy && !IsMerge)
                {
                    if (!_bSum || !_bSumNewAdd)
                    {
                        objAddAD01KAKHDC.AD01001 = _nKakouNo;
                    }
                }
                if (!_bClear)
                {
                    if (!_bSum || !_bSumNewAdd)
                    {
                        objAddAD01KAKHDC.AD01001 = _nKakouNo;
                    }
                }
                // 入力完了ボタンを押す前の番号
                int nKakouNoTemp = _nKakouNo;

                // The number assigned to the saved entry comes back in nKakouNoOut, which the rest
                // of the method and the caller use.
                VELMEDOR.NormeVik.BaseForm.ServiceApi.RegisterData(objAddAD01KAKHDC, lstAddData, ref nKakouNoOut);

                //項目マスタにdataを保存する

                if (!_hsAM10GBTT.Contains(objAddAD01KAKHDC.AD01010.Trim()))
                {
                    // The name is trimmed before the lookup. Only a name not yet in _hsAM10GBTT is
                    // added to the table, to the combo box and through UpdateMasterTable. For a
                    // name already known, the phone number typed now is not written back.
                    _hsAM10GBTT.Add(objAddAD01KAKHDC.AD01010.Trim(), objAddAD01KAKHDC.AD01011);
                    cboAM10GBTT.Items.Add(objAddAD01KAKHDC.AD01010.Trim());
                    //「項目」マスタへInsert/Update（方針書P118）
                    AM10GBTTDC objAddAM10GBTTDC = new AM10GBTTDC();
                    objAddAM10GBTTDC.AM10001 = _strGenbaCD;
                    objAddAM10GBTTDC.AM10002 = "";
                    objAddAM10GBTTDC.AM10003 = objAddAD01KAKHDC.AD01010.Trim();
                    objAddAM10GBTTDC.AM10004 = objAddAD01KAKHDC.AD01011;
                    VELMEDOR.NormeVik.BaseForm.ServiceApi.UpdateMasterTable(objAddAM10GBTTDC);
                }

                // The search list keeps each number only once, however often the same entry is
                // saved.
                if (!_arrSearchKakouNo.Contains(nKakouNoOut))
                {
                    _arrSearchKakouNo.Add(nKakouNoOut);
                }
                // The else branch runs only when _bClear, _bSum and _bSumNewAdd are all true, and
                // then _nKakouNo keeps its old value. Otherwise the new number becomes current.
                // When a summation is saved as new data, the previous number is first kept in
                // _nKakouNoBeforSum.
                if (!_bClear || !_bSum || !_bSumNewAdd)
                {
                    if (_bSum && _bSumNewAdd)
                    {
                        _nKakouNoBeforSum = _nKakouNo;
                    }
                    _nKakouNo = nKakouNoOut;
                    _bClear = false;
                }
                else
                {
                    _bClear = false;
                }

                // Files are copied when the entry had no number before this save, or when a number
                // from before the summation was recorded.
                if (nKakouNoTemp == 0 || _nKakouNoBeforSum > 0)
                {
                    CopyFile();
                }

                DelFile(false);
                if (bflag)
                {
                    if (!CheckFile())
                    {
                        ErrMsg = new ErrorMessage("CM00186");
                        // When _strMail is "Mail", the question is skipped and the dialog opens
                        // directly.
                        if (_strMail == "Mail" || DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            using (PPaint frmPaint = new PPaint())
                            {
                                frmPaint.KakouNo = _nKakouNo;
                                frmPaint.PaintList = GetPaintList();
                                // The dialog is shown only when GetPaintList returns entries.
                                if (frmPaint.PaintList.Count > 0)
                                {
                                    frmPaint.ShowDialog(this);
                                }
                                frmPaint.Dispose();
                                // If there is still no file after the dialog, _strMail is set to
                                // that message key, so a later check no longer finds "Mail".
                                if (!CheckFile())
                                {
                                    //「図面の取込を行わなかった」ことを、納品書の備考１から分かるように
                                    _strMail = "CM00189";
                                }
                            }
                        }
                    }
                }
                DelTempFile("", true);
                // The backup folder is one level above the startup folder. For example, a startup
                // folder of X\bin gives X\Bmp\CustomShape\Backup\.
                string strPath = string.Format(@"{0}\Bmp\CustomShape\Backup\", new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName);
                DelTempFile(strPath, false);
                CopyBackupFile(false);
                // After a summation is saved as new data, the rows are copied into a new ArrayList
                // holding the same elements, and detailInput is reloaded from it as existing data.
                // Then the first button found showing "元に戻す", checked in the order btnSum,
                // btnSadamuShakuSum, btnKakouButuSum, gets its normal caption back and
                // SetbtnEnable re-enables the others.
                if (_bSum && _bSumNewAdd)
                {
                    ArrayList lstProcessDetailLast = new ArrayList();
                    DetailRow[] objBefor = new DetailRow[lstProcessDetail.Count];

                    lstProcessDetail.CopyTo(objBefor);
                    lstProcessDetailLast.AddRange(objBefor);
                    detailInput.IsNew = false;
                    detailInput.LstProcessDetailDataOld = lstProcessDetailLast;
                    detailInput.CheckBoxFlg = false;
                    detailInput.UserControlDetail_SET();
                    if (btnSum.Text == "元に戻す")
                    {
                        btnSum.Text = "集計";
                        SetbtnEnable(1, true);
                    }
                    else if (btnSadamuShakuSum.Text == "元に戻す")
                    {
                        btnSadamuShakuSum.Text = "定尺集計";
                        SetbtnEnable(2, true);
                    }
                    else if (btnKakouButuSum.Text == "元に戻す")
                    {
                        btnKakouButuSum.Text = "加工物集計";
                        SetbtnEnable(3, true);
                    }
                }
            }
            catch (Exception Ex)
            {
                VELMEDOR.NormeVik.BaseForm.Log.WriteExceptionLog(Ex);
                // Any logged exception makes the method return 0, which CreateQR reports with an
                // error message.
                nKakouNoOut = 0;
            }
            return nKakouNoOut;
        }
        /// <summary>
        /// Builds the "DataInfo" DataSet that SaveData writes for the QR export. It holds a one-row
        /// Header table taken from the form fields and _am05DC, and a Detail table with one row per
        /// line from detailInput.GetDetail(). Cells are filled by column name, so the order in
        /// which columns are added only sets their order in the XML. H29 exists only when
        /// chkAD01040 is checked. The method returns null when it finds a gap or an exception is
        /// logged.
        /// </summary>
        private DataSet CreateData(int nKakouNo)
        {
            DataSet ds = null;
            try
            {
                DateTime dtpHannyuuBi2 = dtpHannyuuBi.Value;

                string strBi = dtpHannyuuBi2.ToString("MMdd");
                string strBasyo = txtGenba.Text.TrimEnd();
                string strTou = txtTou.Text.TrimEnd();
                string strKouku = txtKouku.Text.TrimEnd();
                // Takes the name part of the combo text from index 7 on, after the 6-character
                // code that RegisterData stores. cboBuiDai is read from index 4 on, after its
                // 3-character code.
                string strKai = VELMEDOR.NormeVik.BaseForm.PFunc.SubString(cboKai.Text, 7, cboKai.Text.Length - 7).Trim();
                string strBuiDai = VELMEDOR.NormeVik.BaseForm.PFunc.SubString(cboBuiDai.Text, 4, cboBuiDai.Text.Length - 4).Trim();
                string strBuiSyo = txtBuiShou.Text.TrimEnd();

                ds = new DataSet("DataInfo");
                DataTable dtHeader = new DataTable("Header");
                dtHeader.Columns.Add("H01");//石場CD
                dtHeader.Columns.Add("H02");//工区略称名
                dtHeader.Columns.Add("H03");//取引先名 
                dtHeader.Columns.Add("H04");//担当者
                dtHeader.Columns.Add("H05");//担当者Tel
                dtHeader.Columns.Add("H06");//送り先名
                dtHeader.Columns.Add("H07");//階
                dtHeader.Columns.Add("H08");//工区名
                dtHeader.Columns.Add("H09");//部位大
                dtHeader.Columns.Add("H10");//部位小　
                dtHeader.Columns.Add("H11");//搬入日
                dtHeader.Columns.Add("H12");//納品区分
                dtHeader.Columns.Add("H13");//時:分
                dtHeader.Columns.Add("H14");//DIN1800Version
                dtHeader.Columns.Add("H15");//加工物数
                dtHeader.Columns.Add("H16");//定尺数
                dtHeader.Columns.Add("H17");//WeComment
                dtHeader.Columns.Add("H18");//加工方法
                dtHeader.Columns.Add("H19");//加工№
                dtHeader.Columns.Add("H20");//調整長さ
                dtHeader.Columns.Add("H22");//シリアル番号
                dtHeader.Columns.Add("H24");//部材総重量
                dtHeader.Columns.Add("H25");//鋼材単価      
                dtHeader.Columns.Add("H26");//切断済照合
                dtHeader.Columns.Add("H27");//曲げ済照合
                dtHeader.Columns.Add("H28");//照合くん番号
                //当該カラムを追加する時だけ、当該カラムを表示
                if (chkAD01040.Checked)
                {
                    dtHeader.Columns.Add("H29");//小口便
                }

                DataTable dtDetail = new DataTable("Detail");
                dtDetail.Columns.Add("D01");//行番号
                dtDetail.Columns.Add("D02");//形状コード
                dtDetail.Columns.Add("D03");//A
                dtDetail.Columns.Add("D04");//B
                dtDetail.Columns.Add("D05");//C 
                dtDetail.Columns.Add("D06");//D
                dtDetail.Columns.Add("D07");//E
                dtDetail.Columns.Add("D08");//F
                dtDetail.Columns.Add("D09");//G
                dtDetail.Columns.Add("D10");//H　
                dtDetail.Columns.Add("D11");//I
                dtDetail.Columns.Add("D12");//J
                dtDetail.Columns.Add("D13");//鉄筋
                dtDetail.Columns.Add("D14");//径
                dtDetail.Columns.Add("D15");//定尺除去用長さ
                dtDetail.Columns.Add("D16");//定尺除去用本数
                dtDetail.Columns.Add("D17");//簡易変形
                dtDetail.Columns.Add("D18");//備考
                dtDetail.Columns.Add("D19");//番地
                dtDetail.Columns.Add("D20");//反転　0=反転済,1=表,2=裏,3=表裏
                dtDetail.Columns.Add("D25");//K
                dtDetail.Columns.Add("D26");//L
                dtDetail.Columns.Add("D27");//M
                dtDetail.Columns.Add("D28");//N 
                dtDetail.Columns.Add("D29");//O
                dtDetail.Columns.Add("D30");//切断本数(AD02035)
                dtDetail.Columns.Add("D31");//曲げ本数(AD02036)
                dtDetail.Columns.Add("D32");//副本(AD02037)
                dtDetail.Columns.Add("D33");//番線本数(AD02038)

                DataRow dr = dtHeader.NewRow();
                ArrayList lstProcessDetail;
                // The rows come straight from detailInput, not from the backup list that
                // RegisterData may use during a summation.
                lstProcessDetail = detailInput.GetDetail();
                int nRow = lstProcessDetail.Count;

                dr["H01"] = _am05DC.AM05005;
                dr["H02"] = _am05DC.AM05003;
                // The name in AM05002 is used when it is set, and AM05001 otherwise.
                if (!VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(_am05DC.AM05002))
                {
                    dr["H03"] = _am05DC.AM05002;
                }
                else
                {
                    dr["H03"] = _am05DC.AM05001;
                }

                dr["H04"] = cboAM10GBTT.Text;
                dr["H05"] = txtTantoushaTel.Text;
                dr["H06"] = _am05DC.AM05014;
                dr["H07"] = strKai;
                dr["H08"] = strKouku;
                dr["H09"] = strBuiDai;
                dr["H10"] = strBuiSyo;
                dr["H11"] = VELMEDOR.NormeVik.BaseForm.PFunc.DateTimeToString(dtpHannyuuBi.Value, 1);
                dr["H12"] = tabButton.TabPages[tabButton.SelectedIndex].Text;
                dr["H13"] = txtToki.Text + ":" + txtBun.Text;
                dr["H14"] = GetAssemblyVersion();
                dr["H15"] = txtCount.Text.Replace(",", "");
                dr["H16"] = txtTol.Text.Replace(",", "");
                dr["H17"] = txtComment.Text;
                dr["H18"] = _strKakouMethodCD;
                // H19 is the number returned by RegisterData, which ties the export to the saved
                // entry.
                dr["H19"] = nKakouNo;
                dr["H20"] = _am05DC.AM05013;
                dr["H22"] = VELMEDOR.NormeVik.BaseForm.EUSBKeyID;
                dr["H24"] = txtAD01036.Text.Replace(",", "");
                dr["H25"] = txtAD01037.Text.Replace(",", "");
                dr["H26"] = _am05DC.AM05016;
                dr["H27"] = _am05DC.AM05017;
                dr["H28"] = _am05DC.AM05018;

                if (chkAD01040.Checked)
                {
                    // Written as 0 for rbAD01040_1 and 1 otherwise, which differs from the 1 or 2
                    // that RegisterData stores in AD01040.
                    dr["H29"] = (rbAD01040_1.Checked ? 0 : 1);
                }

                dtHeader.Rows.Add(dr);

                for (int i = 0; i < nRow; i++)
                {
                    DetailRow objRow = (DetailRow)lstProcessDetail[i];
                    DataRow drTemp = dtDetail.NewRow();
                    // Uses the same gap rule as RegisterData, returning null instead of 0. Unlike
                    // RegisterData, a row with a shape code but no other values is still exported.
                    if (VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRow.KeijyouCD))
                    {
                        if (i >= nRow - 1)
                        {
                            continue;
                        }
                        DetailRow objRowNext = (DetailRow)lstProcessDetail[i + 1];
                        if (!VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(objRowNext.KeijyouCD))
                        {
                            return null;
                        }
                        continue;
                    }
                    // D01 is the list position plus one. Skipped rows can only come after the last
                    // kept row, so the numbers run from 1 without gaps.
                    drTemp["D01"] = i + 1;
                    drTemp["D02"] = objRow.KeijyouCD;
                    int[] iUsing = new int[15];
                    for (int j = 0; j < 15; j++)
                    {
                        if (objRow.UsingInfo[j].UsingKbn == 1)
                        {
                            iUsing[j] = objRow.UsingInfo[j].CutSize;

                        }
                    }
                    drTemp["D03"] = iUsing[0];
                    drTemp["D04"] = iUsing[1];
                    drTemp["D05"] = iUsing[2];
                    drTemp["D06"] = iUsing[3];
                    drTemp["D07"] = iUsing[4];
                    drTemp["D08"] = iUsing[5];
                    drTemp["D09"] = iUsing[6];
                    drTemp["D10"] = iUsing[7];
                    drTemp["D11"] = iUsing[8];
                    drTemp["D12"] = iUsing[9];
                    // Slots 10 to 14 go to D25 through D29, because the column names D21 to D24
                    // are not used.
                    drTemp["D25"] = iUsing[10];
                    drTemp["D26"] = iUsing[11];
                    drTemp["D27"] = iUsing[12];
                    drTemp["D28"] = iUsing[13];
                    drTemp["D29"] = iUsing[14];
                    drTemp["D13"] = objRow.KyodoCD;
                    drTemp["D14"] = objRow.KeiCD;
                    drTemp["D15"] = objRow.LongLength;
                    drTemp["D16"] = objRow.Honsu;
                    drTemp["D17"] = objRow.Comment;
                    drTemp["D18"] = objRow.Comment2;
                    // The position number is padded to two digits, so "5" is written as "05".
                    drTemp["D19"] = objRow.HantiNo.PadLeft(2, '0');
                    drTemp["D20"] = objRow.InversionKbn;
                    drTemp["D30"] = objRow.AD02035;
                    drTemp["D31"] = objRow.AD02036;
                    drTemp["D32"] = objRow.AD02037;
                    drTemp["D33"] = objRow.AD02038;
                    dtDetail.Rows.Add(drTemp);
                }
                // The tables are added only after all rows are filled, so a null return or an
                // exception never leaves a half-built DataSet behind.
                ds.Tables.Add(dtHeader);
                ds.Tables.Add(dtDetail);
            }
            catch (Exception Ex)
            {
                ds = null;
                VELMEDOR.NormeVik.BaseForm.Log.WriteExceptionLog(Ex);
            }

            return ds;
        }
        /// <summary>
        /// Decrypts the file with Encryption.DecryptFromFile and loads the XML text through
        /// XmlDocument into a DataSet. When decryption fails, it shows a message and returns an
        /// empty DataSet rather than null, so callers must check the tables. With XmlResolver set
        /// to null, XmlDocument does not resolve external resources such as a DTD while loading.
        /// </summary>
        private DataSet ReadData(string strpath)
        {
            DataSet ds = new DataSet();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            string strData = "";
            if (!Encryption.DecryptFromFile(strpath, out strData))
            {
                ErrMsg = new ErrorMessage("CM00254");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ds;
            }
            xmldoc.LoadXml(strData);
            XmlReader xr = new XmlNodeReader(xmldoc);
            ds.ReadXml(xr);
            xr.Close();
            return ds;
        }
        private bool SaveData(DataSet ds, string strpath)
        {
            // DataSet.GetXml returns the XML without a declaration, so a Shift_JIS declaration is
            // put in front before the text is encrypted to the file.
            bool result = Encryption.EncryptToFile("<?xml version=\"1.0\" encoding=\"shift_jis\" ?> \r\n" + ds.GetXml(), strpath);
            if (!result)
            {
                ErrMsg = new ErrorMessage("CM00253");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
        /// <summary>
        /// Validates, saves and exports the entry, then shows the QR dialog, passing nMobilePhone
        /// to PQRCode. The entry limit, ValidateData, both ValidateDataDetail overloads and
        /// HaiCheckM all run before RegisterData(false), and the export is built from the number
        /// RegisterData returns. When the dialog closes with OK, UpdateSendMailStatus records that
        /// number together with GetSumKind(). The temporary file is removed in finally, whether the
        /// export succeeded, failed or stopped early.
        /// </summary>
        private void CreateQR(int nMobilePhone)
        {
            string strpath = "";
            try
            {
                // With _bClear false, RegisterData reuses the current _nKakouNo unless a summation
                // is being saved as new data.
                _bClear = false;
                // The count is read after removing commas, so "1,000" becomes 1000 and is
                // rejected, while 999 passes.
                if (VELMEDOR.NormeVik.BaseForm.PFunc.ObjectToInt(txtCount.Text.Replace(",", "")) > 999)
                {
                    detailInput.Focus();
                    detailInput.Detail_RowGo(1);
                    ErrMsg = new ErrorMessage("CM00185");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (ValidateData(true))
                {
                    if (!ValidateDataDetail())
                    {
                        return;
                    }
                    int row = 0;
                    string col = "";
                    // This overload reports the failing row and a column suffix. Focus moves to
                    // the control named "txtKS" plus that suffix, so a suffix of "3" targets
                    // txtKS3.
                    if (!ValidateDataDetail(ref row, ref col))
                    {
                        ErrMsg = new ErrorMessage("CM00144");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        string strbColName = string.Format("txtKS{0}", col);
                        detailInput.Detail_RowCellGo(row, strbColName);
                        return;
                    }
                    else if (!HaiCheckM())
                    {
                        ErrMsg = new ErrorMessage("CM00148");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    int nKakouNo = RegisterData(false);
                    if (nKakouNo > 0)
                    {
                        // This check comes after the save, so when AM05009 is empty the entry
                        // stays registered but no file is exported.
                        if (VELMEDOR.NormeVik.BaseForm.PFunc.IsEmpty(_am05DC.AM05009))
                        {
                            ErrMsg = new ErrorMessage("CM00303");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // The Temp folder is one level above the startup folder and is created if
                        // it does not exist.
                        string strDir = string.Format(@"{0}\Temp", new DirectoryInfo(System.Windows.Forms.Application.StartupPath).Parent.FullName);
                        if (!Directory.Exists(strDir))
                        {
                            Directory.CreateDirectory(strDir);
                        }
                        strpath = string.Format(@"{0}\QR.datx", strDir);
                        DataSet ds = CreateData(nKakouNo);
                        // The dialog opens only when CreateData returned a DataSet, SaveData
                        // succeeded and the file is really there.
                        if (ds != null && SaveData(ds, strpath) && File.Exists(strpath))
                        {
                            using (PQRCode frmQR = new PQRCode(nMobilePhone))
                            {
                                frmQR.MailTo = _am05DC.AM05010;
                                if (DialogResult.OK == frmQR.ShowDialog(this))
                                {
                                    AD01KAKHDC objSendMail = new AD01KAKHDC();
                                    objSendMail.AD01001 = nKakouNo;
                                    // Only the number and AD01017 are set, taken from GetSumKind,
                                    // for the send-status update.
                                    objSendMail.AD01017 = GetSumKind();
                                    VELMEDOR.NormeVik.BaseForm.ServiceApi.UpdateSendMailStatus(objSendMail);
                                }
                            }
                        }
                    }
                    else
                    {
                        // RegisterData returned 0, either because of a detail gap or because of a
                        // logged exception.
                        ErrMsg = new ErrorMessage("CM00104");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception Ex)
            {
                VELMEDOR.NormeVik.BaseForm.Log.WriteExceptionLog(Ex);
                ErrMsg = new ErrorMessage("CM00305");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The delete has its own try, so a failure here is only logged and does not hide
                // the outcome of the export.
                try
                {
                    if (File.Exists(strpath))
                    {
                        File.Delete(strpath);
                    }
                }
                catch (Exception Ex)
                {
                    VELMEDOR.NormeVik.BaseForm.Log.WriteExceptionLog(Ex);
                }
            }
        }
    }
}
