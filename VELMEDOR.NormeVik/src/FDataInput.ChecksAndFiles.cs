/*
 * Backs the processing-registration form with change detection, validation of the process-detail
 * grid, and housekeeping for the JPG shape images kept beside the application. DetailChanged
 * compares the header controls and the grid against the saved record fetched through ServiceApi,
 * or against defaults for a new record; it turns saved detail rows into DetailRow objects and
 * hands both lists to CheckChange and CheckProcessDetail. ValidateDataDetail walks the grid and
 * calls IsValidated for each filled row, which in turn calls GenbaKyoudoIsExists with one dataset
 * of site-steel pairs loaded up front. CadNewAdd uses DetailChanged to decide whether to offer
 * saving before it clears the form for a new entry. The file methods work under Bmp\Temp for
 * unsaved work and under Bmp\CustomShape\<number> for saved records, and they key off _nKakouNo,
 * _nKakouNoBeforSum and the paint codes from GetPaintList.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using System.IO;
using Ionic.Zip;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;


using GrapeCity.ActiveReports;



namespace VELMEDOR.NormeVik
{
    /// <summary>
	/// 加工登録メインフォーム
	/// </summary>
	public partial class FDataInput : BaseForm
    {
        #region [ Private System Event ]

        #region [ DefaultValueCheck ]
        /// <summary>
        /// 加工登録データが変更したかどうかをチェックする
        /// </summary>
        /// <returns></returns>
        private bool DetailChanged()
        {
            // Only the processing number AD01001 is set on this parameter, and it is reused for
            // both the header query and the detail query in the edit branch.
            AD01KAKHDC parm = new AD01KAKHDC();

            // 新規登録の場合
            if (_nKakouNo <= 0)
            {

                // With no saved record yet, "changed" means that something differs from the
                // initial state: the contact name and phone are compared with the defaults in
                // _am05DC (AM05007, AM05008), and every other field counts as changed once it
                // holds any value.
                if (cboAM10GBTT.Text != _am05DC.AM05007 || txtTantoushaTel.Text != _am05DC.AM05008)
                    return true;
                if (!PFunc.IsEmpty(txtToki.Text))
                    return true;
                if (!PFunc.IsEmpty(txtKouku.Text))
                    return true;
                if (cboKai.SelectedIndex >= 0)
                    return true;
                if (cboBuiDai.SelectedIndex >= 0)
                    return true;
                if (!PFunc.IsEmpty(txtBuiShou.Text))
                    return true;
                if (!PFunc.IsEmpty(txtCommentCD.Text))
                    return true;
                if (!PFunc.IsEmpty(txtComment.Text))
                    return true;
                // Commas are stripped before conversion, so "1,200" reads as 1200; any positive
                // count marks the form as changed.
                if (PFunc.ObjectToInt(txtCount.Text.Replace(",","")) > 0)
                    return true;
            }
            else
            {
                // In edit mode the saved header and the saved detail are loaded again from the
                // service, so the comparison is made against stored data and not against cached
                // copies.
                parm.AD01001 = _nKakouNo;

                DataSet dsKaktMaster = ServiceApi.GetKakoutoData(parm) ;


               
                // 加工データを取得して、現在編集しているデータ内容とを比較する

                if (dsKaktMaster != null && dsKaktMaster.Tables.Count > 0)
                {                    
                    // A dataset with tables but no KAKOUTO row is reported as changed. A null
                    // dataset, or one with no tables, skips the header comparison and goes on to
                    // the detail comparison.
                    if (dsKaktMaster.Tables["KAKOUTO"].Rows.Count <= 0)
                        return true;



                    DataRow dr = dsKaktMaster.Tables["KAKOUTO"].Rows[0];

                    if (dtpHannyuuBi.Value.Date != PFunc.ObjectToDateTime(dr["AD01003"]).Date)
                        return true;
                    // The arrival time is stored as a number in HHMM form and padded to four
                    // digits. For example, 930 becomes "0930", giving hour "09" and minute "30"; a
                    // typed hour "9" is padded to "09" and so matches.
                    string hannyuuJikan = PFunc.ObjectToString(dr["AD01004"]).PadLeft(4, '0');
                    if (txtToki.Text.PadLeft(2, '0') != (PFunc.SubString(hannyuuJikan, 0, 2)))
                        return true;
                    if (txtBun.Text.PadLeft(2, '0') != (PFunc.SubString(hannyuuJikan, 2, 2)))
                        return true;
                    if (txtTou.Text.TrimEnd() != PFunc.ObjectToString(dr["AD01005"]).TrimEnd())
                        return true;
                    if (txtKouku.Text.TrimEnd() != PFunc.ObjectToString(dr["AD01006"]).TrimEnd())
                        return true;
                    // The combo boxes are compared by index. FindString returns the first item
                    // that starts with the saved text, or -1 when none does, so a saved value
                    // missing from the list matches an empty selection.
                    if (cboKai.SelectedIndex != cboKai.FindString(PFunc.ObjectToString(dr["AD01007"])))
                        return true;
                    if (cboBuiDai.SelectedIndex != cboBuiDai.FindString(PFunc.ObjectToString(dr["AD01008"])))
                        return true;
                    if (txtBuiShou.Text.TrimEnd() != PFunc.ObjectToString(dr["AD01009"]).TrimEnd())
                        return true;
                    // The processing-method code is compared with the stored value after the
                    // stored value is trimmed and upper-cased; the form value is used as it
                    // stands.
                    if (this._strKakouMethodCD != PFunc.ObjectToString(dr["AD01020"]).TrimEnd().ToUpper())
                        return true;

                    if (cboAM10GBTT.Text.TrimEnd() != PFunc.ObjectToString(dr["AD01010"]).TrimEnd())
                        return true;
                    if (txtTantoushaTel.Text.TrimEnd() != PFunc.ObjectToString(dr["AD01011"]).TrimEnd())
                        return true;
                    // The product-type code is compared exactly, without trimming, unlike the text
                    // fields around it.
                    if (_strHinsyuCD != PFunc.ObjectToString(dr["AD01012"]))
                        return true;
                    if (txtCommentCD.Text.TrimEnd() != PFunc.ObjectToString(dr["AD01018"]).TrimEnd())
                        return true;
                    if (txtComment.Text.TrimEnd() != PFunc.ObjectToString(dr["AD01019"]).TrimEnd())
                        return true;
                    // The AD01040 option is encoded as 0 when the checkbox is off, 1 when
                    // rbAD01040_1 is selected, and 2 for the other choice. The stored integer must
                    // match this encoding.
                    int nflag = 0;
                    if (chkAD01040.Checked)
                        nflag = rbAD01040_1.Checked ? 1 : 2;
                    if (nflag != PFunc.ObjectToInt(dr["AD01040"]))
                        return true;
                }
                // The saved detail rows are rebuilt as DetailRow objects with the same fields the
                // grid produces, so that CheckProcessDetail can compare them field by field.
                ArrayList oldProcessData = new ArrayList();
                //加工内訳を取得して、過去の工程内容と比較する
                dsKaktMaster = ServiceApi.GetKakoutoMeisaiData(parm);
                if (dsKaktMaster != null && dsKaktMaster.Tables.Count > 0)
                {
                    int iDtlRow = 0;
                    // RowNo follows the row order returned by the query (1, 2, ...). CheckChange
                    // pairs saved and screen rows by position, so that order has to match the grid
                    // order.
                    foreach (DataRow dtlProcessData in dsKaktMaster.Tables["KAKOUTOMEISAI"].Rows)
                    {
                        DetailRow oldProcess = new DetailRow();

                        iDtlRow = iDtlRow + 1;
                        oldProcess.RowNo = iDtlRow;
                        oldProcess.HantiNo = PFunc.ObjectToString(dtlProcessData["AD02003"]);
                        oldProcess.KeijyouCD = PFunc.ObjectToString(dtlProcessData["AD02004"]);
                        // There are 15 cut-size slots, filled in order from columns AD02005
                        // through AD02019.
                        oldProcess.UsingInfo = new USINGINFO[15];
                        //keijyou
                        oldProcess.UsingInfo[0].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02005"]);
                        oldProcess.UsingInfo[1].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02006"]);
                        oldProcess.UsingInfo[2].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02007"]);
                        oldProcess.UsingInfo[3].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02008"]);
                        oldProcess.UsingInfo[4].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02009"]);
                        oldProcess.UsingInfo[5].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02010"]);
                        oldProcess.UsingInfo[6].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02011"]);
                        oldProcess.UsingInfo[7].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02012"]);
                        oldProcess.UsingInfo[8].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02013"]);
                        oldProcess.UsingInfo[9].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02014"]);
                        oldProcess.UsingInfo[10].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02015"]);
                        oldProcess.UsingInfo[11].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02016"]);
                        oldProcess.UsingInfo[12].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02017"]);
                        oldProcess.UsingInfo[13].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02018"]);
                        oldProcess.UsingInfo[14].CutSize = PFunc.ObjectToInt(dtlProcessData["AD02019"]);

                        // _htKeijyouMst maps a shape code to its master DataRow. When the code is
                        // not there, every UsingKbn stays at its default of 0.
                        Object ht_lstKeijouInfo = _htKeijyouMst[oldProcess.KeijyouCD];
                        if (ht_lstKeijouInfo != null)
                        {
                            DataRow keijyouInfo = (DataRow)ht_lstKeijouInfo;
                            for (int i = 0; i < 15; i++)
                            {
                                // Slot i reads the calculation-type column AM33 followed by
                                // (i*4+13) in three digits. Slot 0 gives AM33013, slot 1 gives
                                // AM33017, and slot 14 gives AM33069.
                                string strKakouKeisanKbn = string.Format("AM33{0:000}", ((i * 4) + 13));
                                oldProcess.UsingInfo[i].UsingKbn = PFunc.ObjectToInt(keijyouInfo[strKakouKeisanKbn]);
                            }
                        }

                        oldProcess.KyodoCD = PFunc.ObjectToString(dtlProcessData["AD02020"]);
                        oldProcess.KeiCD = PFunc.ObjectToString(dtlProcessData["AD02021"]);
                        oldProcess.LongLength = PFunc.ObjectToString(dtlProcessData["AD02022"]);
                        oldProcess.Honsu = PFunc.ObjectToString(dtlProcessData["AD02023"]);

                        // Weight is filled only when the steel-type master has the KeiCD. It is
                        // computed by CalcJyuuryou from AM32005, the length and the count.
                        // CheckProcessDetail does not compare Weight or UsingKbn.
                        if (_htKeiMst != null && _htKeiMst[oldProcess.KeiCD] != null)
                        {
                            DataRow rowAM32 = (DataRow)_htKeiMst[oldProcess.KeiCD];
                            decimal d = CalcJyuuryou(PFunc.ObjectToDecimal(rowAM32["AM32005"]), oldProcess.LongLength, oldProcess.Honsu);
                            oldProcess.Weight = d.ToString();
                        }
                        // The detail comments are trimmed at both ends here, while
                        // CheckProcessDetail trims only the trailing end. Leading spaces on the
                        // screen side therefore count as a difference.
                        oldProcess.CommentCD = PFunc.ObjectToString(dtlProcessData["AD02025"]).Trim();
                        oldProcess.Comment = PFunc.ObjectToString(dtlProcessData["AD02026"]).Trim();
                        oldProcess.CommentCD2 = PFunc.ObjectToString(dtlProcessData["AD02027"]).Trim();
                        oldProcess.Comment2 = PFunc.ObjectToString(dtlProcessData["AD02028"]).Trim();
                        oldProcess.LongLengthSadamuShaku = PFunc.ObjectToString(dtlProcessData["AD02029"]);
                        oldProcess.HonsuSadamuShaku = PFunc.ObjectToString(dtlProcessData["AD02030"]);
                        oldProcess.WeightSadamuShaku = PFunc.ObjectToString(dtlProcessData["AD02031"]);
                        oldProcess.CutBendkubun = PFunc.ObjectToString(dtlProcessData["AD02032"]);
                        oldProcess.InversionKbn = PFunc.ObjectToInt(dtlProcessData["AD02033"]);

                        oldProcessData.Add(oldProcess);
                        
                    }
                }
                

                //gridに中の加工内訳を取得する
                ArrayList screenProcessData = new ArrayList();

                // For a saved record whose OK button is disabled, the rows come from the
                // _backlstProcessDetail snapshot. Otherwise they come from the live grid.
                if (_nKakouNo > 0 && btnOK.Enabled == false)//加工プロマスタから読む
                {
                    for (int i = 0; i < _backlstProcessDetail.Count; ++i)
                    {
                        DetailRow gridRow = (DetailRow)_backlstProcessDetail[i];

                        //Validationで弾かれる物
                        if (PFunc.IsEmpty(gridRow.KeijyouCD))
                            continue;                        

                        // Rows with no shape code are skipped, and so are rows with a shape code
                        // but no strength, no steel type, and a length and count that are empty or
                        // "0". These are the same rows ValidateDataDetail lets through without
                        // saving, so a blank trailing row does not count as a change.
                        if (PFunc.IsEmpty(gridRow.KyodoCD) && PFunc.IsEmpty(gridRow.KeiCD) 
                            && (gridRow.LongLength == "0" || PFunc.IsEmpty(gridRow.LongLength)) && (gridRow.Honsu == "0" || PFunc.IsEmpty(gridRow.Honsu)))
                            continue;
                        screenProcessData.Add(gridRow);
                    }
                }
                else //現場Masterから読む
                {
                    // GetDetail is called again on each pass and each index, so the grid must not
                    // change while this loop runs.
                    for (int i = 0; i < detailInput.GetDetail().Count; ++i)
                    {
                        DetailRow gridRow = (DetailRow)detailInput.GetDetail()[i];

                        //Validationで弾かれる物
                        if (PFunc.IsEmpty(gridRow.KeijyouCD))
                            continue;

                        if (PFunc.IsEmpty(gridRow.KyodoCD) && PFunc.IsEmpty(gridRow.KeiCD)
                            && (gridRow.LongLength == "0" || PFunc.IsEmpty(gridRow.LongLength)) && (gridRow.Honsu == "0" || PFunc.IsEmpty(gridRow.Honsu)))
                            continue;
                        screenProcessData.Add(gridRow);
                    }
                }
                // In edit mode the header checks above return early, and this detail comparison
                // gives the final answer.
                return CheckChange(oldProcessData, screenProcessData);
            }

            // Reached only for a new record where every field still holds its initial value.
            return false;
        }
        /// <summary>
        /// 加工工程内訳の変更をチェックする
        /// </summary>
        /// <param name="oldProcessData">修正する前の工程データ</param>
        /// <param name="screenProcessData">画面の工程データ</param>
        /// <returns>True=変更あり False=変更なし</returns>
        private bool CheckChange(ArrayList oldProcessData, ArrayList screenProcessData)
        {
            bool bChanged = false;
            // An empty screen list is reported as unchanged, whatever the saved rows hold.
            if (screenProcessData.Count == 0)
                return bChanged;

            // A different number of meaningful rows is a change by itself, with no field
            // comparison needed.
            if (oldProcessData.Count != screenProcessData.Count)
                return true;            
            // Rows are paired by index. CheckProcessDetail returns true for equal rows, so the
            // first false ends the loop with a change.
            for (int i = 0; i < oldProcessData.Count; ++i)
            { 
                DetailRow oldProcess = (DetailRow)oldProcessData[i];
                DetailRow screenProcess = (DetailRow)screenProcessData[i];
                if (!CheckProcessDetail(oldProcess, screenProcess))
                {
                    bChanged = true;
                    break;
                }
            }
            
            return bChanged;
        }
        #endregion
        #region [ Validation ]
        /// <summary>
        /// 加工工程内訳をチェックする
        /// 未入力箇所が返ります。
        /// </summary>
        /// <returns>True=OK False=NG</returns>
        private bool ValidateDataDetail()
        {           
            // The site-steel list for the current site and product type is fetched once, and the
            // same dataset is passed to IsValidated for every row.
            AM43GKYODC parm = new AM43GKYODC();
            parm.AM43001 = _strGenbaCD;
            parm.AM43002 = _strHinsyuCD;
            DataSet ds = ServiceApi.GetAM43GKYOList(parm);
            
            ArrayList lstDetailData = detailInput.GetDetail();
            int errorKeepRow = 0;
            int NullRow = 0;
            for (int i = 0; i < lstDetailData.Count; i++)
            {
                DetailRow keijyouStatus = (DetailRow)lstDetailData[i];
                // The row number is 1-based, as Detail_RowGo expects.
                NullRow = i + 1;

                // A completely blank row is ignored.
                if (PFunc.IsEmpty(keijyouStatus.KeijyouCD) && PFunc.IsEmpty(keijyouStatus.KyodoCD) && PFunc.IsEmpty(keijyouStatus.KeiCD)
                && (keijyouStatus.LongLength == "0" || PFunc.IsEmpty(keijyouStatus.LongLength)) && (keijyouStatus.Honsu == "0" || PFunc.IsEmpty(keijyouStatus.Honsu)))
                    continue;
                // A row with only a shape code and nothing else is also ignored, matching the
                // filter used in DetailChanged.
                if (!PFunc.IsEmpty(keijyouStatus.KeijyouCD) && PFunc.IsEmpty(keijyouStatus.KyodoCD) && PFunc.IsEmpty(keijyouStatus.KeiCD)
                    && (keijyouStatus.LongLength == "0" || PFunc.IsEmpty(keijyouStatus.LongLength)) && (keijyouStatus.Honsu == "0" || PFunc.IsEmpty(keijyouStatus.Honsu)))
                    continue;


                //1つでも入力必須項目が未入力の場合
                if (PFunc.IsEmpty(keijyouStatus.KeijyouCD) || PFunc.IsEmpty(keijyouStatus.KyodoCD) || PFunc.IsEmpty(keijyouStatus.KeiCD)
                    || PFunc.IsEmpty(keijyouStatus.LongLength) || PFunc.IsEmpty(keijyouStatus.Honsu))
                {                
                    // Any missing required field moves the cursor to that row and stops at the
                    // first bad row. No message is shown on this path.
                    detailInput.Detail_RowGo(NullRow);//row
                    return false;
                }
                // IsValidated shows its own message for master and site-steel failures. A length
                // or count that is not positive fails without a message.
                if (!IsValidated(keijyouStatus,ds))
                {
                    detailInput.Detail_RowGo(NullRow);//row
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// バリデートをチェックする(加工工程不一致,現場鋼種チェック,長さ>0,本数>0)
        /// </summary>
        /// <param name="screenProcessData"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        private bool IsValidated(DetailRow screenProcessData, DataSet ds)
        {
            // The result starts as valid; each check can clear it.
            bool bValid = true;
            try
            {                
                    //加工工程内訳.工程MasterをチェックでKeijyouCDに⇒加工工程② 品種Master.加工方法が一致チェック
                    Object ht_lstKeijouInfo = _htKeijyouMst[screenProcessData.KeijyouCD];
                    // A shape code missing from _htKeijyouMst is rejected with message CM00277.
                    if (ht_lstKeijouInfo == null)
                    {
                        this.ErrMsg = new ErrorMessage("CM00277");
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        bValid = false;                        
                        return bValid;
                    }

                    DataRow keijyouRow = (DataRow)ht_lstKeijouInfo;
                    // AM33005 on the shape-master row is the processing category that the form's
                    // processing-method code must fit.
                    string strKakouKubun = PFunc.ObjectToString(keijyouRow["AM33005"]).TrimEnd();                   
                    // A shape with no category fits any method.
                    if (PFunc.IsEmpty(strKakouKubun) == false)
                    {
                        // A one-character method code must equal the category exactly. For
                        // example, method "A" accepts only category "A".
                        if (_strKakouMethodCD.Length == 1)
                        {
                            if (strKakouKubun != _strKakouMethodCD)
                            {
                                this.ErrMsg = new ErrorMessage("CM00277");
                                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                bValid = false;
                                return bValid;
                            }                           
                        }
                        else if (_strKakouMethodCD.Length > 1)
                        {
                            // A method code longer than one character accepts only categories "Z"
                            // and "S".
                            if (strKakouKubun != "Z" && strKakouKubun != "S")
                            {
                                this.ErrMsg = new ErrorMessage("CM00277");
                                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                bValid = false;
                                return bValid;
                            }
                        }
                    }                    

                    //現場鋼種のチェック
                    if (GenbaKyoudoIsExists(_strHinsyuCD, screenProcessData.KeiCD, screenProcessData.KyodoCD, ds) == false)
                    {
                        // The strength, steel type and product type must appear together in the
                        // site-steel list; otherwise message CM00276 is shown.
                        this.ErrMsg = new ErrorMessage("CM00276");
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        bValid = false;
                    }                    
                    else if (PFunc.ObjectToDecimal(screenProcessData.LongLength) <= 0)
                        bValid = false;
                    else if (PFunc.ObjectToDecimal(screenProcessData.Honsu) <= 0)
                        bValid = false;

            }
            catch
            {
                // Any exception, such as a failed cast of the master entry, makes the row invalid
                // without a message.
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// 現場鋼種チェック
        /// </summary>
        /// <param name="strHinsyu"></param>
        /// <param name="strKei"></param>
        /// <param name="strKyoudo"></param>
        /// <returns></returns>
        private bool GenbaKyoudoIsExists(string strHinsyu, string strKei, string strKyoudo, DataSet ds)
        {
            bool bRet = false;

            StringBuilder sb = new StringBuilder();
            try
            {
                // The filter matches product type (AM43002), steel type (AM43003) and strength
                // (AM43004) by inserting the values between single quotes.
                string strFilter = "AM43002= '" + strHinsyu + "' AND AM43003=  '" + strKei + "' AND AM43004= '" + strKyoudo + "'";
                // A null dataset, a missing AM43GKYO table or a bad filter all end here: the error
                // is logged and the result is false.
                if (ds.Tables["AM43GKYO"].Select(strFilter).Length != 0)
                {
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return bRet;
        }
        /// <summary>
        /// 破線チェック
        /// </summary>
        /// <returns></returns>
        private bool HaiCheckM()//对二次破线
        {
            // htHanti maps each normalized group number to the shape code of the first row that
            // used it.
            Hashtable htHanti = new Hashtable();
            for (int i = 0; i < detailInput.GetDetail().Count; i++)
            {
                DetailRow screenProcessData = (DetailRow)detailInput.GetDetail()[i];

                if (PFunc.IsEmpty(screenProcessData.KeijyouCD) || PFunc.IsEmpty(screenProcessData.HantiNo))
                    continue;
                // Group numbers are trimmed and padded to two digits. "1" becomes "01", and blank
                // or "0" becomes "00", which means no group and is skipped.
                if (screenProcessData.HantiNo.Trim().PadLeft(2, '0') == "00")
                    continue;

                // Every row in the same group must share one shape code. The first row seen for a
                // group sets the code, and the first row that differs is selected before false is
                // returned.
                if (htHanti.ContainsKey(screenProcessData.HantiNo.Trim().PadLeft(2, '0')))
                {
                    string strKeijyouCD = PFunc.ObjectToString(htHanti[screenProcessData.HantiNo.Trim().PadLeft(2, '0')]);
                    if (strKeijyouCD != screenProcessData.KeijyouCD)
                    {
                        detailInput.Detail_RowGo(i+1);
                        return false;
                    }
                }
                else
                {
                    // This is the first occurrence of the group, so its shape code becomes the
                    // reference for the later rows.
                    htHanti.Add(screenProcessData.HantiNo.Trim().PadLeft(2, '0'), screenProcessData.KeijyouCD);
                }
            }
            return true;
        }
        #endregion
        #region[CheckData]

        /// <summary>
        /// 加工工程を比較する
        /// </summary>
        /// <param name="oldProcessData"></param>
        /// <param name="screenProcessData"></param>
        /// <returns></returns>
        private bool CheckProcessDetail(DetailRow oldProcessData, DetailRow screenProcessData)
        {
            // Returns true when the two rows are equal and false at the first difference, which is
            // the opposite sense of CheckChange.
            string strGamenHanNo = screenProcessData.HantiNo;
            string strOldHanNo = oldProcessData.HantiNo;
            if (oldProcessData.KeijyouCD != screenProcessData.KeijyouCD)
                return false;

            // "0" and "00" are treated as no group. After padding, "", "0" and "00" all compare as
            // "00", and "1" equals "01".
            if (strGamenHanNo == "00" || strGamenHanNo == "0")
                strGamenHanNo = "";
            if (strOldHanNo == "00" || strOldHanNo == "0")
                strOldHanNo = "";

            if (strOldHanNo.PadLeft(2,'0') != strGamenHanNo.PadLeft(2, '0'))
                return false;

            if (oldProcessData.KeijyouCD != screenProcessData.KeijyouCD)
                return false;
            if (oldProcessData.KyodoCD != screenProcessData.KyodoCD)
                return false;
            if (oldProcessData.KeiCD != screenProcessData.KeiCD)
                return false;
            // Length and count are compared as text, so "100" and "100.0" count as different.
            if (oldProcessData.LongLength != screenProcessData.LongLength)
                return false;
            if (oldProcessData.Honsu != screenProcessData.Honsu)
                return false;
            if (oldProcessData.Comment.TrimEnd() != screenProcessData.Comment.TrimEnd())
                return false;
            if (oldProcessData.Comment2.TrimEnd() != screenProcessData.Comment2.TrimEnd())
                return false;
            if (oldProcessData.CommentCD.TrimEnd() != screenProcessData.CommentCD.TrimEnd())
                return false;
            if (oldProcessData.CommentCD2.TrimEnd() != screenProcessData.CommentCD2.TrimEnd())
                return false;
            
            // All 15 cut-size slots must match. The calculation types in UsingInfo are not
            // compared.
            for (int i = 0; i < 15; i++)
            {
                if (oldProcessData.UsingInfo[i].CutSize != screenProcessData.UsingInfo[i].CutSize)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 新規画面に新規
        /// </summary>
        /// <param name="nRet"></param>
        private bool CadNewAdd(ref int nRet)
        {
            // The prompt appears only when the count field is positive. Otherwise the caller's
            // nRet alone decides whether the form is cleared below.
            if (PFunc.ObjectToInt(txtCount.Text.Replace(",","")) > 0)
            {
                // A changed form offers to save first; an unchanged one goes to the PCadMsg dialog
                // instead.
                if (DetailChanged())
                {
                    this.ErrMsg = new ErrorMessage("CM00114");
                    // Yes validates and saves, Cancel aborts, and No falls through to the clearing
                    // step without saving.
                    DialogResult result = MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes)
                    {
                        // 登録処理へ
                        if (ValidateData(false))
                        {
                            int nRow = 0;
                            string strColumn = "";
                            // This overload reports the failing row and column. The column is
                            // turned into the cell name "txtKS" plus the column, and focus is
                            // moved there.
                            if (!ValidateDataDetail(ref nRow, ref strColumn))
                            {
                                ErrMsg = new ErrorMessage("CM00144");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                string strName = string.Format("txtKS{0}", strColumn);
                                detailInput.Detail_RowCellGo(nRow, strName);
                                return false;
                            }

                            // A positive result from RegisterData means success. Anything else
                            // shows CM00104 and stops before the form is cleared.
                            if (RegisterData(false) > 0)
                            {
                                ErrMsg = new ErrorMessage("CM00103");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00104");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                        else
                            return false;
                    }
                    else if (result == DialogResult.Cancel)
                        return false;
                }
                else
                {
                    // The dialog's Result is written to nRet. The value -1 aborts, and other
                    // values are handed to the check below.
                    using (PCadMsg frmCadMsg = new PCadMsg())
                    {
                        frmCadMsg.ShowDialog(this);
                        nRet = frmCadMsg.Result;
                        frmCadMsg.Dispose();
                    }
                    if (nRet == -1)
                        return false;
                }
            }

            // An nRet of 0 resets the form to a new, unsaved record by setting _nKakouNo to 0 and
            // raising _bClear.
            if (nRet == 0)
            {
                _nKakouNo = 0;
                _bClear = true;
                // With chkKei checked, the header inputs are kept and only the detail grid is
                // cleared. Otherwise the whole form is cleared and _bFirstSelected is raised.
                if (chkKei.Checked == false)
                {
                    ClearContent();
                    _bFirstSelected = true;
                } 
                else
                {
                    detailInput.Detail_AllClear();
                }
                          
            }

            // True tells the caller that it may go on to the new entry.
            return true;
        }
        #endregion
        #region[Others]
        /// <summary>
        /// 総括計算種類を取る
        /// </summary>
        /// <returns></returns>
        private int GetSumKind()
        {
            // The default kind is 1. Each button showing the revert caption overrides the kinds
            // checked before it, so the priority is 4, then 2, then 1.
            int iSumKind = 1;
            if (btnSum.Text == "元に戻す")
            {
                iSumKind = 1;
            }
            if (btnSadamuShakuSum.Text == "元に戻す")
            {
                iSumKind = 2;
            }

            if (btnKakouButuSum.Text == "元に戻す")
            {
                iSumKind = 4;
            }
            return iSumKind;
        }
        /// <summary>
        /// バージョン情報
        /// </summary>
        /// <returns></returns>
        private string GetAssemblyVersion()
        {
            // Reports the version of the running assembly as a dotted string.
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        ///切断曲げ取得
        /// </summary>
        /// <param name="TotalSize"></param>
        /// <param name="nBendTimes"></param>
        /// <returns></returns>
        private string CalCutBendkubun(string TotalSize, int nBendTimes)
        {
            #region [切断曲げ取得]
            //切断曲げ取得
            string strMuki = "";
            int totalsize = 0;

            // A value that is not numeric converts to 0 and so falls into the non-standard branch.
            totalsize = PFunc.StringToInt(TotalSize, 0);

            // Lengths of 3500 or more in steps of 500 (3500, 4000, 4500...) take "1", or "2" when
            // bent. For example, 4000 with 2 bends gives "2".
            if (totalsize >= 3500 && (totalsize - 3500) % 500 == 0)
            {
                if (nBendTimes > 0)
                {
                    strMuki = "2";
                }
                else
                {
                    strMuki = "1";
                }
            }
            else
            {
                // Any other length takes "3", or "4" when bent. For example, 3700 with no bends
                // gives "3", and so does 3000.
                if (nBendTimes > 0)
                {
                    strMuki = "4";
                }
                else
                {
                    strMuki = "3";
                }
            }

            return strMuki;

            #endregion

        }

        /// <summary>
        /// 現場鋼種チェック
        /// </summary>
        /// <param name="strHinsyuCD">品種</param>
        /// <param name="strKeiCD"></param>
        /// <param name="KyoudoCD"></param>
        /// <returns></returns>
        private bool CheckGAKyoudo(string strHinsyuCD, string strKeiCD, string KyoudoCD)
        {
            try
            {
                DataRow[] drGenbaKyomsts = new DataRow[0];

                // An empty cached site-steel table rejects every combination.
                if (_dtGenbaKyoudoMst.Rows.Count <= 0)
                    return false;

                // The filter uses the same three columns as GenbaKyoudoIsExists, but it runs
                // against the cached _dtGenbaKyoudoMst instead of a freshly loaded dataset.
                string strValue = string.Format("AM43002 = '{0}' AND AM43003 = '{1}' And AM43004 = '{2}' ", strHinsyuCD, strKeiCD, KyoudoCD);
                if (_dtGenbaKyoudoMst.Select(strValue).Length >= 1)
                {
                    return true;
                }
            }
            catch
            {
                // A filter or table error is treated as "not found".
                return false;
            }
            return false;
        }


        /// <summary>
        /// 加工工程より塗料コードを取りまとめる
        /// </summary>
        /// <returns></returns>
        private ArrayList GetPaintList()
        {
            // Collects the distinct shape codes in the grid whose master row marks them as paint
            // shapes. CheckFile and DelFile use these codes as the expected JPG file names.
            ArrayList arrPaintList = new ArrayList();
            try
            {
                ArrayList detailRows = detailInput.GetDetail();
                int rowCount = detailRows.Count;

                for (int i = 0; i < rowCount; i++)
                {
                    DetailRow row = new DetailRow();
                    row = (DetailRow)detailRows[i];

                    if (PFunc.IsEmpty(row.KeijyouCD))
                        continue;

                    Object oKeijyouInfo = _htKeijyouMst[row.KeijyouCD];
                    if (oKeijyouInfo == null)
                        continue;

                    DataRow htKeijyouInfo = (DataRow)oKeijyouInfo;
                    // Only shapes whose AM33004 equals 4 are included; rows with unknown codes are
                    // skipped.
                    if (PFunc.ObjectToInt(htKeijyouInfo["AM33004"]) != 4)
                        continue;

                    // Each code is added once, however many rows use it.
                    if (arrPaintList.Contains(row.KeijyouCD) == false)
                    {
                        arrPaintList.Add(row.KeijyouCD);
                    }
                }
            }
            catch
            {
                // Any exception returns null instead of a partial list.
                return null;
            }

            // The list is sorted so that its order does not depend on the grid row order.
            arrPaintList.Sort();

            return arrPaintList;
        }

        /// <summary>
        /// JPGファイルチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckFile()
        {
            int i = 0;
            string strPath = "";
            string strFilePath = "";
            
            string strKeijyouCD = "";
                        
            ArrayList arrPaintList = GetPaintList();
            bool bFlag = true;

            if (_nKakouNo > 0)
            {
                // Images live under the parent of the startup folder: Bmp\CustomShape\<number>\
                // for a saved record and Bmp\Temp\ for an unsaved one.
                strPath = string.Format(@"{0}\Bmp\CustomShape\{1}\", new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNo);
            }
            else
            {
                strPath = string.Format(@"{0}\Bmp\Temp\", new DirectoryInfo(Application.StartupPath).Parent.FullName);
            }

            string strExt= "*.jpg";

            if (System.IO.Directory.Exists(strPath))
            {
                // Each file is rebuilt as the folder path plus the bare name, so that it can be
                // compared as a string with the paths built below.
                string[] strFiles = Array.ConvertAll(System.IO.Directory.GetFiles(strPath, strExt), f => strPath + Path.GetFileName(f));
                ArrayList arrFiles = new ArrayList();
                arrFiles.AddRange(strFiles);

                if (arrFiles.Count > 0)
                {
                    // Each paint code needs a file named <code>.jpg in the folder. A matched file
                    // is removed from the list as it is found.
                    for (i = 0; i < arrPaintList.Count; i++)
                    {
                        strKeijyouCD = (string)arrPaintList[i];
                        if (_nKakouNo > 0)
                        {
                            strFilePath = string.Format(@"{0}\Bmp\CustomShape\{1}\{2}", new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNo, strKeijyouCD + ".jpg");
                        }
                        else
                        {
                            strFilePath = string.Format(@"{0}\Bmp\Temp\{1}", new DirectoryInfo(Application.StartupPath).Parent.FullName, strKeijyouCD + ".jpg");
                        }

                        // The files are listed as strPath plus the file name (Mono's GetFiles puts
                        // "/" before the name), the format built here, so an exact string match
                        // works. Extra jpg files do not cause failure.
                        if (arrFiles.Contains(strFilePath))
                        {
                            arrFiles.Remove(strFilePath);
                        }
                        else
                        {
                            // The first paint code without an image makes the check fail.
                            bFlag = false;
                            break;
                        }
                    }
                }
                else
                {
                    // An empty folder fails only when some paint shape is present.
                    if (arrPaintList.Count > 0)
                    {
                        bFlag = false;
                    }
                }
            }
            else
            {
                // A missing folder fails even when no paint shapes are used.
                bFlag = false;
            }
            return bFlag;
        }

        /// <summary>
        /// Tempフォルダのファイルをを削除する
        /// </summary>
        /// <param name="strTemp"></param>
        /// <param name="flag"></param>
        private void DelTempFile(string strTemp, bool flag)
        {
            string strFilePath = strTemp;

            // 加工登録フォルダ
            if (flag == true)
            {
                // With flag true, strTemp is a subfolder name under Bmp\Temp\. With flag false,
                // strTemp is used as a full folder path.
                strFilePath = string.Format(@"{0}\Bmp\Temp\" + strTemp, new DirectoryInfo(Application.StartupPath).Parent.FullName);
            }

            // A missing folder is created first, so the delete loop always runs against an
            // existing folder.
            if (!System.IO.Directory.Exists(strFilePath))
            {
                System.IO.Directory.CreateDirectory(strFilePath);
            }

            string strExt = "*.jpg";

            // Only .jpg files are removed, and subfolders are left alone.
            string[] strFiles = System.IO.Directory.GetFiles(strFilePath, strExt);

            foreach (string file in strFiles)
            {
                System.IO.File.Delete(file);
            }
        }

        /// <summary>
        /// ファイルを削除する
        /// </summary>
        private void DelFile(bool bflag)
        {
            int i = 0;
            string strPath = "";
            string strFilePath = "";
            string strKeijyouCD = "";

            // The paint list is needed only when bflag is false, to work out which images to keep.
            ArrayList arrPaintList = GetPaintList();

            // The folder is chosen the same way as in CheckFile: the record's own folder when
            // saved, Temp otherwise.
            if (_nKakouNo > 0)
            {
                strPath = string.Format(@"{0}\Bmp\CustomShape\{1}\", new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNo);
            }
            else
            {
                strPath = string.Format(@"{0}\Bmp\Temp\", new DirectoryInfo(Application.StartupPath).Parent.FullName);
            }

            string strExt = "*.jpg";

            if (System.IO.Directory.Exists(strPath))
            {
                string[] strFiles = Array.ConvertAll(System.IO.Directory.GetFiles(strPath, strExt), f => strPath + Path.GetFileName(f));
                ArrayList arrFiles = new ArrayList();
                arrFiles.AddRange(strFiles);

                // With bflag false, images that match a current paint code are taken off the list,
                // so only leftover images are deleted. With bflag true, every .jpg in the folder
                // is deleted.
                if (bflag == false)
                {
                    if (arrFiles.Count > 0)
                    {
                        for (i = 0; i < arrPaintList.Count; i++)
                        {
                            strKeijyouCD = (string)arrPaintList[i];
                            if (_nKakouNo > 0)
                            {
                                strFilePath = string.Format(@"{0}\Bmp\CustomShape\{1}\{2}", new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNo, strKeijyouCD + ".jpg");
                            }
                            else
                            {
                                strFilePath = string.Format(@"{0}\Bmp\Temp\{1}", new DirectoryInfo(Application.StartupPath).Parent.FullName, strKeijyouCD + ".jpg");
                            }

                            if (arrFiles.Contains(strFilePath))
                            {
                                arrFiles.Remove(strFilePath);
                            }
                        }
                    }
                }

                // Each file is checked for existence before deletion, so a file already gone is
                // skipped.
                for (i = 0; i < arrFiles.Count; i++)
                {
                    if (System.IO.File.Exists((string)arrFiles[i]))
                    {
                        System.IO.File.Delete((string)arrFiles[i]);
                    }
                }
            }
        }

        /// <summary>
        /// テンポラリファイルをコピーする
        /// </summary>
        private void CopyFile()
        {
            string strPath = "";
            string strFilePath = "";

            // The images are copied from Temp by default, or from the folder of _nKakouNoBeforSum
            // when it is set.
            strFilePath = string.Format(@"{0}\Bmp\Temp\", new DirectoryInfo(Application.StartupPath).Parent.FullName);
            
            if (_nKakouNoBeforSum > 0)
            {
                strFilePath = string.Format(@"{0}\Bmp\CustomShape\{1}\", new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNoBeforSum);
            }
            // The destination is the current record's folder; strPath stays empty when _nKakouNo
            // is not positive.
            if (_nKakouNo > 0)
            {
                strPath = string.Format(@"{0}\Bmp\CustomShape\{1}\", new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNo);
            }

            if (!System.IO.Directory.Exists(strFilePath))
            {
                System.IO.Directory.CreateDirectory(strFilePath);
            }

            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }

            string strExt = "*.jpg";
            string[] strFiles = System.IO.Directory.GetFiles(strFilePath, strExt);

            for (int i = 0; i < strFiles.Length; i++)
            {
                // Replace swaps the source folder prefix for the destination folder. Without an
                // overwrite flag, File.Copy throws if the target file already exists.
                System.IO.File.Copy(strFiles[i], strFiles[i].Replace(strFilePath, strPath));
                // Images from Temp are moved, and the source is deleted. Images from another
                // record's folder are left in place.
                if (_nKakouNoBeforSum <= 0)
                {
                    System.IO.File.Delete(strFiles[i]);
                }
            }

            // After copying from another record, CopyTempFile is called for that record.
            // _nKakouNoBeforSum is then reset to 0 so that the next call copies from Temp again.
            if (_nKakouNoBeforSum > 0)
            {
                CopyTempFile(_nKakouNoBeforSum, true, "");
                _nKakouNoBeforSum = 0;
            }

        }

        /// <summary>
        /// テンポラリファイルをバックアップにコピーする
        /// </summary>
        private void CopyBackupFile(bool bFlag)
        {
            string strPath = "";
            string strFilePath = "";

            // With bFlag true, images are restored from the shared Backup folder into the record's
            // folder and removed from Backup. With bFlag false, the record's images are copied
            // into Backup and kept in place.
            if (bFlag == true)
            {
                strFilePath = string.Format(@"{0}\Bmp\CustomShape\Backup\", new DirectoryInfo(Application.StartupPath).Parent.FullName);
                if (_nKakouNo > 0)
                {
                    strPath = string.Format(@"{0}\Bmp\CustomShape\{1}\", new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNo);
                }
            }
            else
            {
                strPath = string.Format(@"{0}\Bmp\CustomShape\Backup\", new DirectoryInfo(Application.StartupPath).Parent.FullName);
                if (_nKakouNo > 0)
                {
                    strFilePath = string.Format(@"{0}\Bmp\CustomShape\{1}\", new DirectoryInfo(Application.StartupPath).Parent.FullName, _nKakouNo);
                }
            }

            // With no saved record, one of the two paths stays empty and nothing is copied.
            if (PFunc.IsEmpty(strFilePath) || PFunc.IsEmpty(strPath))
            {
                return;
            }

            if (!System.IO.Directory.Exists(strFilePath))
            {
                System.IO.Directory.CreateDirectory(strFilePath);
            }

            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }

            string strExt = "*.jpg";
            string[] strFiles = System.IO.Directory.GetFiles(strFilePath, strExt);

            for (int i = 0; i < strFiles.Length; i++)
            {
                // Overwrite is on, so files already in the target folder are replaced.
                System.IO.File.Copy(strFiles[i], strFiles[i].Replace(strFilePath, strPath), true);
                // Only a restore empties the Backup folder of the files it copied.
                if (bFlag == true)
                {
                    System.IO.File.Delete(strFiles[i]);
                }
            }

        }
        #endregion

        #endregion
    }
}
