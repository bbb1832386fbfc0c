/*
 * Handles the data-input form's buttons for mailing, carrier QR output, row summing, the
 * special-calculation tool and partial-row input, all working on the rows held by detailInput.
 * Mailing runs the detail validations, saves the record through RegisterData, builds a .dcf
 * archive in a Temp folder and opens PSendMail, then records the send through ServiceApi. Summing
 * and undo switch between a merged list and the copy kept in _backlstProcessDetail, and the sum
 * buttons' captions act as the mode flags that the mail handler also reads. Partial input replaces
 * one grid row with the rows returned by PHantiInput. The handlers read the master hashtables and
 * use txtCount as the row count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using VELMEDOR.NCFrameWork;
using VELMEDOR.DINServerObject;
using C1.Win.C1FlexGrid;
using System.IO;
using System.Drawing.Imaging;
using JalvoRia.VBBarCode4;
using System.Text.RegularExpressions;
using GrapeCity.ActiveReports.Viewer.Win;
using System.ServiceModel;
using Ionic.Zip;
using C1.C1Excel;
using System.Text.Json;
using System.Data.SqlTypes;
using System.Security.Cryptography;

namespace VELMEDOR.NormeVik
{
    public partial class FDataInput : BaseForm
    {
        /// <summary>
        /// Validates the grid, saves the record, packs the saved data and any custom-shape images
        /// into an archive and lets the user mail it. Every exit, including the early returns,
        /// passes through the finally block, which removes the archive and restores the cursor.
        /// </summary>
        private void btnMail_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Declared outside try so finally can see it; until a name is assigned, the
            // File.Exists check in finally finds nothing to delete.
            string zipFullPath = "";
            try
            {
                bool flagConf = true;
                _bClear = false; //初期不要なイベントをとめるフラグ
                //暫定データで出力の場合
                if (PFunc.ObjectToInt(txtCount.Text.Replace(",", "")) > 999)
                {
                    //明細行：１当たり選択
                    detailInput.Focus();
                    // More than 999 rows (commas removed from txtCount, so 1,000 reads as 1000)
                    // blocks mailing, and the first row is selected before the message is shown.
                    detailInput.Detail_RowGo(1);

                    //[入力された行数が999行を超えています。一覧へ出力する場合は999行以下で出力してください。]
                    ErrMsg = new ErrorMessage("CM00185");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // ValidateData2 gates the whole send; when it returns false no other step of this
                // handler runs and no message is shown here.
                if (ValidateData2(true, true))
                {
                    if (! ValidateDataDetail()) { return; }

                    //明細部：加工データ項目チェック
                    foreach (DetailRow row in detailInput.GetDetail())
                    {
                        // KeijyouCD values from 2600 to 2999 inclusive stop the send at the first
                        // such row, e.g. 2650 is refused while 2599 and 3000 pass.
                        if (PFunc.ObjectToInt(row.KeijyouCD) >= 2600 && PFunc.ObjectToInt(row.KeijyouCD) <= 2999)
                        {
                            ErrMsg = new ErrorMessage("CM00683");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    //明細部：数値項目チェック
                    int iErrRow = 0;
                    string strErrTextNo = "";
                    // On failure the two ref values locate the bad cell, e.g. iErrRow 3 and
                    // strErrTextNo "2" move the cursor to txtKS2 of row 3.
                    if (!ValidateDataDetail(ref iErrRow, ref strErrTextNo))
                    {
                        //[加工原紙情報が正しく入力されていません。]
                        ErrMsg = new ErrorMessage("CM00144");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        string argName = string.Format("txtKS{0}", strErrTextNo);
                        detailInput.Detail_RowCellGo(iErrRow, argName);
                        return;
                    }

                    // HaiCheckM is a separate check from the numeric one above and reports its own
                    // code, CM00148.
                    if (!HaiCheckM())
                    {
                        //[加工原紙情報が正しく入力されていません。]
                        ErrMsg = new ErrorMessage("CM00148");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // 送信履歴確認メッセージ表示処理追加
                    if (_nKakouNo > 0)
                    {
                        AD01KAKHDC argDC = new AD01KAKHDC();
                        argDC.AD01001 = _nKakouNo;

                        // Only a record that already has a number (_nKakouNo > 0) is checked for
                        // earlier sends; CheckMail returns a bit set that is tested against
                        // MailSendModeEnum flags with bitwise AND.
                        int result = ServiceApi.CheckMail(argDC);
                        // The prompt appears if the New bit is set, or if a sum button shows 元に戻す
                        // (its summed state) and the matching sum bit is set; e.g. only the
                        // KakouButuSum bit with btnKakouButuSum not in summed state gives no
                        // prompt.
                        flagConf = false; //表示フラグ                        
     
                        //値が存在していたら
                        if ((result & (int)MailSendModeEnum.New) > 0)
                        {
                            flagConf = true;
                        }

                        //値が存在していたら
                        if ((btnSadamuShakuSum.Text == "元に戻す") &&
                            ((result & (int)MailSendModeEnum.SadamuShakuSum) > 0))
                        {
                            flagConf = true;
                        }

                        if ((btnKakouButuSum.Text == "元に戻す") &&
                            ((result & (int)MailSendModeEnum.KakouButuSum) > 0))
                        {
                            flagConf = true;
                        }

                        if (flagConf)
                        {
                            ErrMsg = new ErrorMessage("CM00199");

                            // Button2 makes No the default, so pressing Enter cancels the send.
                            if (DialogResult.No == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                            {
                                return;
                            }
                        }
                    }

                    //登録区分設定
                    _strMail = "Mail";
                    //データ登録
                    int intResult = RegisterData(true);

                    // _strMail is set to Mail before RegisterData and read back after it; CM00189
                    // there means no trading partner is set, and the value is cleared so it does
                    // not carry into the next save.
                    if (_strMail == "CM00189")
                    {
                        //該当する取引先が設定されていないため、メールを送信できません。
                        ErrMsg = new ErrorMessage("CM00189");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        _strMail = "";
                        return;
                    }

                    // A positive intResult serves as the record key below: it feeds CreateData,
                    // names the CustomShape image folder and becomes AD01001 for the status
                    // update. Zero or less reports CM00104.
                    if (intResult > 0)
                    {
                        //取引先のメールアドレスが登録されていなかったら、メールを送信できない
                        if (PFunc.IsEmpty(_am05DC.AM05009))
                        {
                            // Stops before any file is written, since AM05009 is the address later
                            // handed to PSendMail as MailTo.
                            ErrMsg = new ErrorMessage("CM00302");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                         
                        //添付ファイル名生成
                        string strHaturiBi = dtpHannyuuBi.Value.ToString("MMdd");
                        string strGenba = txtGenba.Text.TrimEnd();
                        string strTou = txtTou.Text.TrimEnd();
                        string strKouku = txtKouku.Text.TrimEnd();
                        // PSFunc.SubString is asked for the text after the first 7 characters of
                        // cboKai and the first 4 of cboBuiDai, to the end; the result is trimmed
                        // before joining.
                        string strKaisi = PFunc.SubString(cboKai.Text, 7, cboKai.Text.Length - 7).Trim();
                        string strBuidai = PFunc.SubString(cboBuiDai.Text, 4, cboBuiDai.Text.Length - 4).Trim();
                        string strBuisho = txtBuiShou.Text.TrimEnd();


                        // Temp is placed under the parent of the startup folder and created on
                        // first use.
                        string baseDr = new DirectoryInfo(Application.StartupPath).Parent.FullName;
                        string TempPath = string.Format(@"{0}\Temp", baseDr);
                        if (!Directory.Exists(TempPath))
                        {
                            Directory.CreateDirectory(TempPath);
                        }
                        var preFileName = $"{strHaturiBi}{strGenba}{strTou}{strKouku}{strKaisi}{strBuidai}{strBuisho}";

                        // The parts are joined with no separator, and characters not allowed in
                        // Windows file names, plus tab and line breaks, become hyphens, e.g. A/B:C
                        // becomes A-B-C.
                        preFileName = Regex.Replace(preFileName, "[\\/:*?\"<>|\t\r\n]", "-");

                        zipFullPath = string.Format(@"{0}\{1}.dcf", TempPath, preFileName);// デジロジからDLする際に拡張子が.dcf 限定なので　

                        //バックアップデータ作成
                        DataSet dsData = CreateData(intResult);
                        // A null DataSet or a failed SaveData leaves no archive, which the
                        // File.Exists check below reports as CM00258.
                        if (dsData != null)
                        {

                            string sDatPath = string.Format(@"{0}\Dat.datx", TempPath);

                            // A Dat.datx left from an earlier run is removed so SaveData writes a
                            // fresh file.
                            if (File.Exists(sDatPath))
                            {
                                File.Delete(sDatPath);
                            }

                            if (SaveData(dsData, sDatPath))
                            {
                                using (ZipFile zip = new ZipFile(zipFullPath, System.Text.Encoding.GetEncoding("Shift_JIS")))
                                {
                                    //'日本語(全角ｶﾀｶﾅも)が使われているならtrueを設定
                                    zip.UseUnicodeAsNecessary = true;
                                    
                                    // An empty directory path puts Dat.datx at the archive root;
                                    // the images go under a CustomShape folder inside the archive.
                                    zip.AddFile(sDatPath,"");
                                    //Dat.datxは最後で消去するので注意


                                    // 「型抜き」と「品質パス」の文字を入力した時（印面指示）の為の
                                    //bmpファイルをここで同梱する。
                                    var bmpPath = $@"{baseDr}\Bmp\CustomShape\{intResult}";

                                    //bmpファイルを添付する
                                    if (System.IO.Directory.Exists(bmpPath)){
                                        // bmpファイルがあれば　全てを添付する
                                        foreach (var files in Directory.GetFiles(bmpPath, "*.jpg")){
                                            // A failed image add is logged and skipped, so one bad
                                            // file does not stop the archive from being saved.
                                            try{
                                                zip.AddFile(files, "CustomShape");
                                            }
                                            catch(Exception ex){
                                                Log.WriteExceptionLog(ex);
                                            }
                                        }
                                    }

                                    //zipファイルを保存
                                    zip.Save();

                                    zip.Dispose();
                                }
                                // Dat.datx is removed once the archive is saved; the archive
                                // itself stays until the finally block.
                                File.Delete(sDatPath) ;
                            }
                        }


                        if (File.Exists(zipFullPath))
                        {
                            using (PSendMail fr = new PSendMail(1))
                            {
                                fr.MailTo = _am05DC.AM05009;//ページ同士で渡す値

                                fr.AttachmentFile = new string[] { zipFullPath };
                                // Only an OK result records the send: the dialog's AD01DC fields
                                // and GetSumKind() are copied into a new AD01KAKHDC keyed by
                                // intResult and passed to UpdateSendMailStatus.
                                if (DialogResult.OK == fr.ShowDialog(this))
                                {
                                    AD01KAKHDC argDC = new AD01KAKHDC();
                                    argDC.AD01001 = intResult;
                                    argDC.AD01017 = GetSumKind();
                                    argDC.AD01025 = fr.AD01DC.AD01025;
                                    argDC.AD01026 = fr.AD01DC.AD01026;
                                    argDC.AD01027 = fr.AD01DC.AD01027;
                                    argDC.AD01028 = fr.AD01DC.AD01028;
                                    argDC.AD01029 = fr.AD01DC.AD01029;
                                    argDC.AD01032 = fr.AD01DC.AD01032;
                                    argDC.AD01033 = fr.AD01DC.AD01033;
                                    argDC.AD01034 = fr.AD01DC.AD01034;
                                    ServiceApi.UpdateSendMailStatus(argDC);
                                }
                                fr.Dispose();
                            }
                        }
                        else
                        {
                            //ファイルの作成に失敗しました。
                            ErrMsg = new ErrorMessage("CM00258");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        //データの更新に失敗しました。
                        ErrMsg = new ErrorMessage("CM00104");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from validation through mailing, is logged and reported with the
                // same CM00258 code used for a missing archive.
                Log.WriteExceptionLog(ex);
                //メール送信に失敗しました。
                ErrMsg = new ErrorMessage("CM00258");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                try {
                    // Runs on every exit path, so the archive exists only while the mail dialog
                    // uses it; a failed delete is logged rather than thrown out of finally.
                    if (File.Exists(zipFullPath))
                    {
                        File.Delete(zipFullPath);
                    }
                }
                catch (Exception ex) {
                    Log.WriteExceptionLog(ex);
                }

                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// キャリア別QRコード
        /// </summary>
        private void btnSoftBankQR_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Each carrier button passes only its own OutputKbnEnum value to CreateQR; the three
            // handlers differ in nothing else.
            CreateQR((int)OutputKbnEnum.SoftBankQR);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// キャリア別QRコード
        /// </summary>
        private void btnAuQR_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CreateQR((int)OutputKbnEnum.AuQR);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// キャリア別QRコード
        /// </summary>
        private void btnDocomoQR_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CreateQR((int)OutputKbnEnum.DocomoQR);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 集計ボタン
        /// </summary>
        private void btnSum_Click(object sender, EventArgs e)
        {
            // The caption of btnSum is the mode: 集計 merges rows and 元に戻す restores the rows saved
            // in _backlstProcessDetail. The caption is flipped only after a confirmed change.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Keyed by the row signature built below; SortedList hands back the merged rows in
                // key order before MySort reorders the whole list.
                SortedList slSum = new SortedList();

                if (btnSum.Text != "元に戻す")
                {
                    // A count of zero or less means there is nothing to merge.
                    if (PFunc.ObjectToInt(txtCount.Text.Replace(",", "")) <= 0)
                    {
                        //出力する行がありません。
                        ErrMsg = new ErrorMessage("CM00125");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (!ValidateDataDetail()) { return; }

                    //明細部：数値項目チェック
                    int iErrRow = 0;
                    string strErrTextNo = "";
                    if (!ValidateDataDetail(ref iErrRow, ref strErrTextNo))
                    {
                        //[加工原紙情報が正しく入力されていません。]
                        ErrMsg = new ErrorMessage("CM00144");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        string argName = string.Format("txtKS{0}", strErrTextNo);
                        detailInput.Detail_RowCellGo(iErrRow, argName);
                        return;
                    }

                    if (!HaiCheckM())
                    {
                        //[加工原紙情報が正しく入力されていません。]
                        ErrMsg = new ErrorMessage("CM00148");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    ErrMsg = new ErrorMessage("CM00127");
                    // Button2 is the default, so Enter answers No and leaves the grid untouched.
                    if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        ArrayList lst = detailInput.GetDetail();
                        int intCount = lst.Count;
                        bool isSum = false;

                        // The backup is rebuilt on every merge from new DetailRow objects filled
                        // by SetDetail plus InversionKbn. Rows without KeijyouCD are not copied,
                        // so undo brings back only filled rows.
                        _backlstProcessDetail.Clear();
                        int i = 0;
                        for (var j = 0; j < intCount; j++)
                        {
                            var temp = (DetailRow)lst[j];
                            if (!PFunc.IsEmpty(temp.KeijyouCD))
                            {
                                if (temp.Check)
                                {
                                    i++;
                                    isSum = true;
                                }

                                DetailRow detailcopy = new DetailRow();
                                SetDetail(temp, ref detailcopy);
                                detailcopy.InversionKbn = temp.InversionKbn;

                                _backlstProcessDetail.Add(detailcopy);
                            }
                        }

                        // isAddTotal is set when every filled row is ticked or none is, e.g. 5
                        // filled rows with 5 or 0 ticked sets it, while 2 ticked does not; this
                        // handler only sets it and never clears it.
                        if (i == _backlstProcessDetail.Count || !isSum)
                            isAddTotal = true;

                       
                        // If any row is ticked, only ticked rows are merged and unticked rows stay
                        // as they are; otherwise every filled row is merged.
                        if (isSum)
                        {   //条件つき集計
                            for (int i1 = 0; i1 < intCount; i1++)
                            {
                                DetailRow row = new DetailRow();
                                DetailRow row2 = (DetailRow)lst[i1];

                                if (!PFunc.IsEmpty(row2.KeijyouCD))
                                {
                                    if (row2.Check)
                                    {
                                        // The signature joins zero-padded fields: HantiNo to 2,
                                        // KeijyouCD to 4, KyodoCD to 5, KeiCD to 3, LongLength to
                                        // 5, both comment codes to 3 and both comments to 36, e.g.
                                        // HantiNo 1 and KeijyouCD 123 start 010123. PadLeft never
                                        // shortens, so a longer value makes the key longer.
                                        string strCondition = row2.HantiNo.PadLeft(2, '0') +
                                                              row2.KeijyouCD.PadLeft(4, '0') +
                                                              row2.KyodoCD.PadLeft(5, '0') +
                                                              row2.KeiCD.PadLeft(3, '0') +
                                                              row2.LongLength.PadLeft(5, '0') +
                                                              row2.CommentCD.PadLeft(3, '0') +
                                                              row2.CommentCD2.PadLeft(3, '0') +
                                                              row2.Comment.PadLeft(36, '0') +
                                                              row2.Comment2.PadLeft(36, '0');

                                        //使用情報の取得
                                        string strUsingTemp = "";
                                        // All 15 UsingInfo entries are appended as UsingKbn
                                        // followed by CutSize padded to 5, so rows that differ in
                                        // any usage or cut size stay separate.
                                        for (int j = 0; j < 15; j++)
                                        {
                                            strUsingTemp += row2.UsingInfo[j].UsingKbn.ToString() + row2.UsingInfo[j].CutSize.ToString().PadLeft(5, '0');
                                        }

                                        strCondition += strUsingTemp;


                                        isSum = true;

                                        // A repeated signature adds its Honsu to the row already
                                        // stored, e.g. 3 and 4 become 7. The stored row is a
                                        // SetDetail copy, so the summing does not change the
                                        // grid's own row object.
                                        if (slSum.ContainsKey(strCondition))
                                        {
                                            ((DetailRow)slSum[strCondition]).Honsu = PFunc.ObjectToString(PFunc.ObjectToInt(((DetailRow)slSum[strCondition]).Honsu) + PFunc.ObjectToInt(row2.Honsu));
                                        }
                                        else
                                        {
                                            SetDetail(row2, ref row);
                                            slSum.Add(strCondition, row);
                                        }
                                        // The ticked row's slot gets a new DetailRow, which the
                                        // cleanup loop below drops if its KeijyouCD is empty.
                                        lst[i1] = new DetailRow();
                                    }
                                    else
                                    {
                                        // Unticked rows are kept as they are. In a conditional
                                        // merge they stay in the list next to the merged totals.
                                        lst[i1] = row2;
                                    }
                                }
                            }
                        }
                        else //全体集計
                        {
                            // Builds the same signature and Honsu sum as the ticked branch,
                            // applied to every filled row.
                            for (int i1 = 0; i1 < intCount; i1++)
                            {
                                DetailRow row = (DetailRow)lst[i1];
                                if (!PFunc.IsEmpty(row.KeijyouCD))
                                {
                                    DetailRow row3 = new DetailRow();
                                    string strCondition = row.HantiNo.PadLeft(2, '0') +
                                                          row.KeijyouCD.PadLeft(4, '0') +
                                                          row.KyodoCD.PadLeft(5, '0') +
                                                          row.KeiCD.PadLeft(3, '0') +
                                                          row.LongLength.PadLeft(5, '0') +
                                                          row.CommentCD.PadLeft(3, '0') +
                                                          row.CommentCD2.PadLeft(3, '0') +
                                                          row.Comment.PadLeft(36, '0') +
                                                          row.Comment2.PadLeft(36, '0');

                                    //使用情報の取得
                                    string strUsingTemp = "";
                                    for (int j = 0; j < 15; j++)
                                    {
                                        strUsingTemp += row.UsingInfo[j].UsingKbn.ToString() + row.UsingInfo[j].CutSize.ToString().PadLeft(5, '0');
                                    }

                                    strCondition += strUsingTemp;


                                    if (slSum.ContainsKey(strCondition))
                                    {
                                        ((DetailRow)slSum[strCondition]).Honsu = PFunc.ObjectToString(PFunc.ObjectToInt(((DetailRow)slSum[strCondition]).Honsu) + PFunc.ObjectToInt(row.Honsu));
                                    }
                                    else
                                    {
                                        SetDetail(row, ref row3);
                                        slSum.Add(strCondition, row3);
                                    }
                                    lst[i1] = new DetailRow();
                                }
                            }
                        }

                        int intRow = 0;
                        // Removes blank rows, including the slots cleared above; i1-- re-checks
                        // the index that the next row shifts into after each removal.
                        for (int i1 = 0; i1 < lst.Count; i1++)
                        {
                            DetailRow dr = (DetailRow)lst[i1];
                            if (PFunc.IsEmpty(dr.KeijyouCD))
                            {
                                lst.Remove(dr);
                                i1--;
                            }
                        }

                        // Merged rows are appended after any unmerged rows, and MySort then places
                        // all of them.
                        foreach (DictionaryEntry de in slSum)
                        {
                            lst.Add((DetailRow)de.Value);
                        }

                        lst.Sort(new MySort(Config));

                        // Rows are renumbered from 1 in sorted order and their ticks are cleared.
                        // Weight is recalculated from the AM32005 value of the KeiCD master with
                        // the merged Honsu; a row whose KeiCD is not in _htKeiMst keeps its old
                        // Weight.
                        for (int i1 = 0; i1 < lst.Count; i1++)
                        {
                            DetailRow dr = (DetailRow)lst[i1];
                            dr.RowNo = intRow + 1;
                            dr.Check = false;

                            //節荷重取得
                            if (_htKeiMst != null && _htKeiMst[dr.KeiCD] != null)
                            {
                                DataRow drKei = (DataRow)_htKeiMst[dr.KeiCD];
                                decimal decSekiniju = CalcJyuuryou(PFunc.ObjectToDecimal(drKei["AM32005"]), dr.LongLength, dr.Honsu);
                                dr.Weight = decSekiniju.ToString();
                            }
                            intRow++;
                        }

                        // The grid is reloaded from the merged list with CheckBoxFlg true.
                        // AccountCHK is disabled and _bSumDel is set while the merged view is
                        // shown.
                        detailInput.IsNew = false;
                        detailInput.LstProcessDetailDataOld = lst;
                        detailInput.CheckBoxFlg = true;
                        detailInput.UserControlDetail_SET();

                        btnSum.Text = "元に戻す";
                        SetbtnEnable((int)outPutFlagEnum.AccountCHK, false);
                        _bSumDel = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {

                    // Undo reloads _backlstProcessDetail as it stood at the last merge and
                    // reverses the caption, AccountCHK and _bSumDel changes.
                    ErrMsg = new ErrorMessage("CM00130");
                    if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        detailInput.IsNew = false;
                        detailInput.LstProcessDetailDataOld = _backlstProcessDetail;
                        detailInput.CheckBoxFlg = false;
                        detailInput.UserControlDetail_SET();

                        btnSum.Text = "集計";
                        SetbtnEnable((int)outPutFlagEnum.AccountCHK, true);
                        _bSumDel = false;
                    }                    
                }

            }
            catch (Exception ex)
            {
                // Failures are only logged; no message is shown for a failed merge or undo.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnTokushuKeisan_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // PSpecialCalc runs as a modal tool, and nothing is read back from it.
                using (PSpecialCalc fr = new PSpecialCalc())
                {
                    fr.ShowDialog(this);

                    fr.Dispose();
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

        private void btnHanNyuuryoku_Click(object sender, EventArgs e)
        {
            // Splits the active row into partial rows through PHantiInput. The row is checked
            // against the KeijyouCD master, replaced by the rows the dialog returns, and the
            // cursor then moves to the first of them.
            this.Cursor = Cursors.WaitCursor;
            int nRowNo = 0;
            try
            {
                AM33KEIJDC argDC = new AM33KEIJDC();
                DetailRow row = new DetailRow();
                if (detailInput.GetActiveUI() != null)
                {
                    ProcessDetail ui = detailInput.GetActiveUI();
                    if (ui.ActiveTextBox.Name == "txtKeijyouCD")
                    {
                        detailInput.Detail_Focous();
                    }

                    string ctlName = "txtKeijyouCD";
                    TextBoxPlus ctl = (TextBoxPlus)ui.Controls.Find(ctlName, true)[0];

                    row = ui.Row;
                    argDC.Code = row.KeijyouCD;

                    nRowNo = row.RowNo;
                    object o = null;

                    if (PFunc.IsEmpty(row.KeijyouCD))
                    {
                        // For a row with an empty KeijyouCD, the master entry under that key must
                        // exist and its AM33005 must be blank or match the processing method. With
                        // a _strKakouMethodCD of two or more characters it may equal the first
                        // character or the rest, e.g. AB accepts A or B, ABC accepts A or BC;
                        // otherwise it must equal the whole code.
                        o = _htKeijyouMst[row.KeijyouCD];
                        if (o != null)
                        {
                            DataRow dr = (DataRow)o;
                            //罫線の存在チェック
                            if (_strKakouMethodCD.Length > 1)
                            {
                                if (!PFunc.IsEmpty(PFunc.ObjectToString(dr["AM33005"])) && PFunc.ObjectToString(dr["AM33005"]) != _strKakouMethodCD.Substring(0, 1) && PFunc.ObjectToString(dr["AM33005"]) != _strKakouMethodCD.Substring(1))
                                {
                                    o = null;
                                }
                            }
                            else
                            {
                                if (!PFunc.IsEmpty(PFunc.ObjectToString(dr["AM33005"])) && PFunc.ObjectToString(dr["AM33005"]) != _strKakouMethodCD)
                                {
                                    o = null;
                                }
                            }
                        }

                        if (o == null)
                        {
                            detailInput.Detail_Focous();
                            return;
                        }
                    }

                    // The row's KeijyouCD must be in _htKeijyouMst with a nonzero AM33007, and
                    // txtHantiNo must be empty. Each refusal returns focus to the grid with no
                    // message.
                    o = _htKeijyouMst[row.KeijyouCD];
                    if (o != null)
                    {
                        DataRow dr = (DataRow)o;
                        if (PFunc.ObjectToInt(dr["AM33007"]) == 0)
                        {
                            //返品不可

                            detailInput.Detail_Focous();
                            return;
                        }

                        ctlName = "txtHantiNo";
                        ctl = (TextBoxPlus)ui.Controls.Find(ctlName, true)[0];
                        if (!PFunc.IsEmpty(ctl.Text))
                        {
                            //[返品・返材・補い・補助・回数券解き・金札・試材は入力できません。]

                            detailInput.Detail_Focous();
                            return;
                        }
                    }
                    else
                    {
                        //加工方法別罫線情報が見つからない

                        detailInput.Detail_Focous();
                        return;
                    }
                }



                var lst = detailInput.GetDetail();
                int iCount = lst.Count;
                int iRowCount = PFunc.ObjectToInt(txtCount.Text.Replace(",", ""));
                string strMaxHantiNo = "";
                // Finds the highest HantiNo among filled rows, which is passed to the dialog as
                // HantiNo.
                for (int i = 0; i < iCount; i++)
                {
                    DetailRow drTemp = (DetailRow)lst[i];
                    if (!PFunc.IsEmpty(drTemp.KeijyouCD))
                    {
                        // HantiNo is compared as a number, so "10" ranks above "9".
                        if (PFunc.ObjectToInt(drTemp.HantiNo) > PFunc.ObjectToInt(strMaxHantiNo))
                        {
                            strMaxHantiNo = drTemp.HantiNo;
                        }
                    }
                }

                // A highest HantiNo of 99 or more blocks the dialog, and so does a txtCount of
                // 9998 or more, read with commas removed so 9,998 counts as 9998.
                if (PFunc.ObjectToInt(strMaxHantiNo) >= 99)
                {
                    //半端行に加工情報を追加できません。
                    ErrMsg = new ErrorMessage("CM00179");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    detailInput.Detail_Focous();
                    return;
                }

                if (iRowCount >= 9998)
                {
                    //加工情報の行数が最大を超えています。
                    ErrMsg = new ErrorMessage("CM00180");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    detailInput.Detail_Focous();
                    return;
                }

                using (PHantiInput fr = new PHantiInput())
                {
                    fr.DetailRow = row;
                    fr.HTBikouMst = _htBikouMst;
                    fr.HTYotyouMst = _htYotyouMst;
                    fr.AM33DC = argDC;
                    fr.RowCount = iRowCount;
                    fr.HantiNo = PFunc.ObjectToInt(strMaxHantiNo);
                    fr.HTHinsyuMst = _htHinsyuMst;

                    fr.HTKeiMst = _htKeiMst;
                    fr.GenbaCD = _strGenbaCD;
                    fr.HinsyuCD = _strHinsyuCD;

                    // RowNo is 1-based, so this gives the row's list index, e.g. row 5 is index 4.
                    nRowNo = row.RowNo - 1;

                    if (fr.ShowDialog(this) == DialogResult.OK)
                    {
                        Application.DoEvents();
                        // The original row is removed and the dialog's rows are inserted at its
                        // index in their order, e.g. three rows for row 5 fill indexes 4, 5 and 6.
                        // Each gets Weight from AM32005 and CutBendkubun from the AM33009 of its
                        // KeijyouCD master when those entries exist.
                        ArrayList lstNew = fr.InputArrayList;

                        //半端加工の対象行を削除
                        lst.RemoveAt(nRowNo);

                        for (int i = 0; i < lstNew.Count; i++)
                        {
                            DetailRow dr = (DetailRow)lstNew[i];
                            //節荷重
                            if (_htKeiMst != null && _htKeiMst[dr.KeiCD] != null)
                            {
                                DataRow drKei = (DataRow)_htKeiMst[dr.KeiCD];
                                decimal decSekiniju = CalcJyuuryou(PFunc.ObjectToDecimal(drKei["AM32005"]), dr.LongLength, dr.Honsu);
                                dr.Weight = decSekiniju.ToString();
                            }

                            object o;
                            o = _htKeijyouMst[dr.KeijyouCD];
                            if (o != null)
                            {
                                DataRow drKeiMst = (DataRow)o;
                                int anbunKbn = PFunc.ObjectToInt(drKeiMst["AM33009"]);
                                dr.CutBendkubun = CalCutBendkubun(dr.LongLength, anbunKbn);
                            }
                            lst.Insert(nRowNo + i, lstNew[i]);
                        }

                        // The grid and the total weight are refreshed only when the dialog returns
                        // OK.
                        detailInput.SetDetailData(0, 0);
                        detailInput.GetTotalJyuuryou();
                    }
                    fr.Dispose();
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
            // Runs after a completed dialog or a caught exception, but the early returns inside
            // try skip it. nRowNo + 1 turns the index back into the 1-based row number, so txtKS1
            // of the first inserted row gets focus.
            this.ActiveControl = detailInput;
            detailInput.Detail_RowCellGo(nRowNo + 1, "txtKS1");
        }
    }
}
