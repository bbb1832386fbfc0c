/*
 * Event handlers for the main MDI window cover the toolbar and menu commands, import of an
 * encrypted site INI file, CSV export and import of the selected site, E-USB expiry checks at
 * startup, and self-update prompts. Many handlers set a wait cursor, open a modal dialog and reset
 * the cursor in a finally block. Failures are written with Log.WriteExceptionLog and are usually
 * shown as an ErrorMessage code in a message box. The INI import decrypts the file to a temporary
 * copy and builds a site record, a name-keyed witness table and a table of work-section rows. It
 * passes these to the PAM05GENB form and refreshes the lists only when that form returns OK. The
 * options dialog and a finished update both set Program.ReturnCode to 2 and _bNoMessage before
 * closing, so MDIParentForDat_FormClosing skips its confirmation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.Samples.AppUpdater;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// MDI親の画面
    /// </summary>
    public partial class MDIParentForDat : BaseForm
    {
        #region ドロップダウンメニュー

        /// <summary>
        /// Importボタンをクリックした場合
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The wait cursor set here is restored in the outer finally, so every early return
            // inside the try still resets it, including a cancelled dialog, a failed decrypt or a
            // declined overwrite.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    // WorkDir is the folder used last: the dialog opens there, and it is replaced
                    // by the chosen file's folder so the next open or save dialog starts in the
                    // same place.
                    fileDialog.InitialDirectory = WorkDir;
                    fileDialog.Filter = "File|*.ini;*.txt";
                    if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        System.IO.FileInfo fi = new System.IO.FileInfo(fileDialog.FileName);
                        WorkDir = fi.DirectoryName;
                        // outFile starts empty so the finally below can call File.Exists on it
                        // even when an exception occurs before the temp path is built; File.Exists
                        // returns false for an empty path.
                        string outFile = "";
                        try
                        {
                            //ワークファイルパス取得
                            var dir = new DirectoryInfo(Application.StartupPath);
                            // The Temp folder sits beside the application folder, one level above
                            // Application.StartupPath, and is created on first use.
                            var tempPath = string.Format(@"{0}\Temp", dir.Parent.FullName);
                            if (!Directory.Exists(tempPath))
                            {
                                Directory.CreateDirectory(tempPath);
                            }
                            // The decrypted INI always goes to this fixed name in that folder, and
                            // the finally below deletes it whether the import succeeds, fails or
                            // is cancelled.
                            outFile = string.Format(@"{0}\GenbaInfo.ini", tempPath);
                            //INIファイルが復号化できなかった場合
                            if (!Encryption.DecryptFile(fileDialog.FileName, outFile))
                            {
                                // After this message the method returns, but the finally still
                                // removes any output that DecryptFile left behind.
                                ErrMsg = new ErrorMessage(ECODE.CM00613);
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // Every value is read from the GENBA section with an empty default, so
                            // a missing key leaves that field empty rather than failing; only an
                            // empty GENBACD stops the import.
                            AM05GENBDC iniData = new AM05GENBDC();
                            // TOHNAME is read twice below: AM05004 gets it with square brackets
                            // turned into braces, so "A[1]" becomes "A{1}", while AM05014 keeps
                            // the text as read.
                            NCIniFile ini = new NCIniFile(outFile);
                            //現場コードFormat:KKH-000000000000H
                            iniData.AM05002 = ini.IniReadValue("GENBA", "GENBACD", "");
                            //現場名称
                            iniData.AM05003 = ini.IniReadValue("GENBA", "GENBA", "");
                            //発注者名
                            iniData.AM05004 = ini.IniReadValue("GENBA", "TOHNAME", "").Replace('[', '{').Replace(']', '}');
                            //工事場所（郵便番号)
                            iniData.AM05005 = ini.IniReadValue("GENBA", "ZENE", "");
                            //現場代理人名
                            iniData.AM05007 = ini.IniReadValue("GENBA", "TANTOU", "");
                            //現場代理人TEL
                            iniData.AM05008 = ini.IniReadValue("GENBA", "TEL", "");
                            //送信先メールアドレス
                            iniData.AM05009 = ini.IniReadValue("GENBA", "MAILTO", "");
                            //QR送信先
                            iniData.AM05010 = ini.IniReadValue("GENBA", "QRSENDTO", "");
                            //処理業者
                            iniData.AM05012 = ini.IniReadValue("GENBA", "PROCESSCOMPANY", "");
                            //工事会社コード
                            iniData.AM05013 = ini.IniReadValue("GENBA", "TANTOUCD", "");
                            //発注者名（変換なし）
                            iniData.AM05014 = ini.IniReadValue("GENBA", "TOHNAME", "");

                            // strAM05001 holds the existing site id as text. It stays empty unless
                            // the site already exists and the user agrees to overwrite, and that
                            // decides whether the stored record's representative is merged in
                            // further down.
                            string strAM05001 = "";
                            // hstAM10 maps a witness name (AM10003) to its AM10GBTTDC entry.
                            // Hashtable.Add throws on a repeated name, and the catch below reports
                            // that as CM00613.
                            Hashtable hstAM10 = new Hashtable();

                            // An empty site code means the file carries no usable site, so the
                            // else branch only shows CM00135 and nothing is built or written.
                            if (!PFunc.IsEmpty(iniData.AM05002))
                            {
                                #region 現場マスタ更新
                                //立会人チェック
                                if (ServiceApi.MasterIsExists(iniData))
                                {
                                    //同一現場の現場・立会人メールアドレス情報をDBに上書きする。よろしいですか。
                                    ErrMsg = new ErrorMessage(ECODE.CM00134);
                                    // Button2 makes No the default, so pressing Enter declines the
                                    // overwrite; No returns at once and the finally still deletes
                                    // the temp file.
                                    if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                                    {
                                        //現場CDが座標足場基本マスタテーブル
                                        int intAM05001 = ServiceApi.GetAM05GENBDCId(iniData);
                                        // The id is kept as text because it serves both as the
                                        // filter for the witness lookup and as the later test for
                                        // an existing record.
                                        strAM05001 = intAM05001.ToString();

                                        #region 立会者マスタ抽出
                                        AM10GBTTDC dataAM10 = new AM10GBTTDC();
                                        // The query object carries only the site id in AM10001;
                                        // each returned row is copied into a fresh object holding
                                        // the trimmed code, name and phone.
                                        dataAM10.AM10001 = strAM05001;
                                        DataSet dsAM10 = ServiceApi.GetAM10List(dataAM10);
                                        // A null result or a result without tables leaves hstAM10
                                        // empty; otherwise the rows are read from the table named
                                        // by AM10GBTTDC.TABLE_NAME.
                                        if (dsAM10 != null && dsAM10.Tables.Count > 0)
                                        {
                                            foreach (DataRow dr in dsAM10.Tables[AM10GBTTDC.TABLE_NAME].Rows)
                                            {
                                                AM10GBTTDC inAM10 = new AM10GBTTDC();
                                                inAM10.AM10002 = PFunc.ObjectToString(dr[AM10GBTTDC.COL_AM10002]).Trim();
                                                inAM10.AM10003 = PFunc.ObjectToString(dr[AM10GBTTDC.COL_AM10003]).Trim();
                                                inAM10.AM10004 = PFunc.ObjectToString(dr[AM10GBTTDC.COL_AM10004]).Trim();
                                                // Stored names are trimmed before use as keys, while
                                                // the INI name tested below is used as read, so the
                                                // two match only when the INI value has no
                                                // surrounding spaces.
                                                hstAM10.Add(inAM10.AM10003, inAM10);
                                            }
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        //キャンセル
                                        return;
                                    }
                                }

                                //立会人チェック
                                if (!hstAM10.Contains(iniData.AM05007))
                                {
                                    // When the INI representative AM05007 is not yet a witness, it
                                    // is added with company code AM05013 as AM10002 and phone
                                    // AM05008 as AM10004, the same field layout as the stored
                                    // witnesses.
                                    AM10GBTTDC inAM10 = new AM10GBTTDC();
                                    inAM10.AM10002 = iniData.AM05013;
                                    inAM10.AM10003 = iniData.AM05007;
                                    inAM10.AM10004 = iniData.AM05008;
                                    hstAM10.Add(inAM10.AM10003, inAM10);
                                }
                                // The stored site row is read again only after a confirmed
                                // overwrite. This keeps the representative already in the database
                                // as a witness even when the INI file names someone else.
                                if (!PFunc.IsEmpty(strAM05001))
                                {
                                    AM05GENBDC inAM05 = new AM05GENBDC();
                                    inAM05.AM05001 = PFunc.ObjectToInt(strAM05001);
                                    DataSet ds = ServiceApi.GetAM05GENBDCList(inAM05);
                                    // The result table is looked up by the literal name
                                    // GETAM05GENBDCLIST, and only its first row is used.
                                    if (ds != null && ds.Tables.Count > 0 && ds.Tables["GETAM05GENBDCLIST"].Rows.Count > 0)
                                    {
                                        DataRow dr = ds.Tables["GETAM05GENBDCLIST"].Rows[0];
                                        string strKey = PFunc.ObjectToString(dr[AM05GENBDC.COL_AM05007]).Trim();
                                        if (!hstAM10.Contains(strKey))
                                        {
                                            AM10GBTTDC inAM10 = new AM10GBTTDC();
                                            inAM10.AM10002 = PFunc.ObjectToString(dr[AM05GENBDC.COL_AM05013]).Trim();
                                            inAM10.AM10003 = strKey;
                                            inAM10.AM10004 = PFunc.ObjectToString(dr[AM05GENBDC.COL_AM05008]).Trim();
                                            hstAM10.Add(inAM10.AM10003, inAM10);
                                        }
                                    }
                                }

                                //現場CDが座標足場基本マスタテーブル
                                int intAM05GENBDC = ServiceApi.GetAM05GENBDCId(iniData);
                                // The id is fetched again on every import, so strAM05001 ends up
                                // as the stored id text. The check before the form opens treats
                                // "0" as a new site and any other value as an update of that id.
                                strAM05001 = intAM05GENBDC.ToString();
                                #endregion

                                #region 現場工区マスタ更新

                                // hashAM30 maps item code AM30001 to item name AM30002, and
                                // hashAM32 maps calculation-type code AM32001 to its name AM32002.
                                // Both are loaded in full from their masters, and a repeated code
                                // would throw on Add.
                                Hashtable hashAM30 = new Hashtable();
                                Hashtable hashAM32 = new Hashtable();
                                AM30HINSDC me30 = new AM30HINSDC();
                                DataSet dsAM30 = ServiceApi.GetAM30HINSList(me30);
                                if (dsAM30 != null && dsAM30.Tables.Count > 0)
                                {
                                    foreach (DataRow dr in dsAM30.Tables[AM30HINSDC.TABLE_NAME].Rows)
                                    {
                                        // AM30 codes and names are stored untrimmed, while AM32
                                        // values below are trimmed. Both codes are later used as
                                        // INI section and key names, so the exact text matters.
                                        hashAM30.Add(PFunc.ObjectToString(dr[AM30HINSDC.COL_AM30001]), PFunc.ObjectToString(dr[AM30HINSDC.COL_AM30002]));
                                    }
                                }
                                AM32KEIMDC me32 = new AM32KEIMDC();
                                DataSet dsAM32 = ServiceApi.GetAM32KEIMList(me32);
                                if (dsAM32 != null && dsAM32.Tables.Count > 0)
                                {
                                    foreach (DataRow dr in dsAM32.Tables[AM32KEIMDC.TABLE_NAME].Rows)
                                    {
                                        hashAM32.Add(PFunc.ObjectToString(dr[AM32KEIMDC.COL_AM32001]).Trim(), PFunc.ObjectToString(dr[AM32KEIMDC.COL_AM32002]).Trim());
                                    }
                                }

                                // inputDataAM43 gets one row for each work-section value found in
                                // the INI file. It exists only in memory and is handed to the
                                // PAM05GENB form as IniData.
                                DataTable inputDataAM43 = new DataTable(AM43GKYODC.TABLE_NAME);
                                inputDataAM43.Columns.Add(AM43GKYODC.COL_AM30001);
                                inputDataAM43.Columns.Add(AM43GKYODC.COL_AM30002);
                                inputDataAM43.Columns.Add(AM43GKYODC.COL_AM31002);
                                inputDataAM43.Columns.Add(AM43GKYODC.COL_AM32002);
                                inputDataAM43.Columns.Add(AM43GKYODC.COL_AM43002);
                                inputDataAM43.Columns.Add(AM43GKYODC.COL_AM43003);
                                inputDataAM43.Columns.Add(AM43GKYODC.COL_AM43004);
                                inputDataAM43.Columns.Add(AM43GKYODC.COL_AM43005);

                                // The pattern matches every character other than a digit or a
                                // hyphen, so removing the matches leaves the text used as the sort
                                // and store key.
                                Regex re = new Regex(@"[^0-9-]");//数字と-のみ

                                // hashCount maps each item code to the largest number of values
                                // that any one calculation type has for it, and is passed to the
                                // form as HinCount.
                                Hashtable hashCount = new Hashtable();

                                // A Hashtable has no defined iteration order, so rows are grouped
                                // by item and calculation type but those groups come in no set
                                // order; only the values within one group are sorted.
                                foreach (DictionaryEntry de in hashAM30) //品目
                                {
                                    int intHinCount = 0;
                                    int intKeimCount = 0;
                                    foreach (DictionaryEntry de2 in hashAM32) //計算種別
                                    {
                                        // intKeimCount restarts for each calculation type, so the
                                        // first row of every item and calculation-type pair gets
                                        // AM43005 = 1 and the rest get 0.
                                        intKeimCount = 0;
                                        // The INI section is the item code and the key is the
                                        // calculation-type code. The value is a comma list with
                                        // empty entries dropped, so "A1,,B2," yields two values
                                        // and a missing key yields none.
                                        string[] arrGenKtb = ini.IniReadValue(PFunc.ObjectToString(de.Key), PFunc.ObjectToString(de2.Key), "").Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                        //飾り数文字の入力のため文字列を数値に変換する処理を追加
                                        SortedList sl = new SortedList();  //SortedListの作成
                                        //SortedListにキーと値のペアを追加
                                        foreach (string temp in arrGenKtb)
                                        {
                                            // The sort key keeps only digits and hyphens,
                                            // left-padded with zeros to five characters: "No.3"
                                            // becomes "00003" and "12" becomes "00012". The
                                            // original text stays as the value. Two entries with
                                            // the same key, such as "3" and "A3", make
                                            // SortedList.Add throw, and the import ends with
                                            // CM00613.
                                            sl.Add(re.Replace(PFunc.ObjectToString(temp), "").PadLeft(5, '0'), temp);
                                        }
                                        // Values come out in ascending key order: for "B10,3,12"
                                        // the keys 00010, 00003 and 00012 give the order 3, B10,
                                        // 12.
                                        foreach (string value in sl.Values)
                                        {
                                            DataRow dr = inputDataAM43.NewRow();
                                            dr[AM43GKYODC.COL_AM30001] = PFunc.ObjectToString(de.Key);
                                            dr[AM43GKYODC.COL_AM30002] = PFunc.ObjectToString(de.Value);
                                            dr[AM43GKYODC.COL_AM31002] = value;
                                            dr[AM43GKYODC.COL_AM32002] = PFunc.ObjectToString(de2.Value);
                                            dr[AM43GKYODC.COL_AM43002] = PFunc.ObjectToString(de.Key);
                                            dr[AM43GKYODC.COL_AM43003] = PFunc.ObjectToString(de2.Key);
                                            // AM43004 stores the same padded key used for sorting,
                                            // while AM31002 keeps the text as written in the file.
                                            dr[AM43GKYODC.COL_AM43004] = re.Replace(PFunc.ObjectToString(value), "").PadLeft(5, '0');
                                            // Because the values are sorted, the row flagged 1 is
                                            // always the one with the smallest key in its group.
                                            if (intKeimCount == 0) //2022-D-019 LC-2022-0254
                                            {
                                                dr[AM43GKYODC.COL_AM43005] = 1;
                                            }
                                            else
                                            {
                                                dr[AM43GKYODC.COL_AM43005] = 0;
                                            }
                                            inputDataAM43.Rows.Add(dr);
                                            intKeimCount = intKeimCount + 1;
                                        }
                                        // For example, an item with three values under one
                                        // calculation type and two under another gets 3 in
                                        // hashCount, and an item with no values at all gets 0.
                                        if (intKeimCount > intHinCount) intHinCount = intKeimCount;
                                    }
                                    hashCount.Add(PFunc.ObjectToString(de.Key), intHinCount);
                                }
                                #endregion
                                #region 現場情報アップデート
                                // This method writes none of the tables built above. They go to
                                // the PAM05GENB form, and the lists are refreshed only when that
                                // form returns OK.
                                using (PAM05GENB form = new PAM05GENB())
                                {
                                    form.IniData = inputDataAM43;
                                    form.IniFileData = iniData;
                                    form.IsINIFile = true;
                                    form.HinCount = hashCount;
                                    // The witness table passed here already contains the stored
                                    // witnesses, the INI representative and, on overwrite, the
                                    // stored representative.
                                    form.AM10List = hstAM10;
                                    //更新の場合
                                    if (strAM05001 != "0")
                                    {
                                        // A non-zero id marks an update of that site; for "0",
                                        // IsNew and GenbaCD keep the form's own defaults.
                                        form.IsNew = false;
                                        form.GenbaCD = strAM05001;
                                    }
                                    if (DialogResult.OK == form.ShowDialog(this))
                                    {
                                        // The code returned by the form has trailing spaces
                                        // trimmed, and is then used for UpdateGenba after the
                                        // general-contractor list is redisplayed.
                                        string genbacd = form.Zenekon.TrimEnd();
                                        DisplayZenekonList(false);
                                        UpdateGenba(genbacd);
                                    }
                                    form.Dispose();
                                }
                                #endregion
                            }
                            else
                            {
                                // This message is used only when the decrypted file has no GENBACD
                                // value.
                                ErrMsg = new ErrorMessage(ECODE.CM00135);
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception inside the import is logged and reported with the same
                            // CM00613 used for a failed decrypt. This includes repeated keys in
                            // the tables and failed service calls.
                            Log.WriteExceptionLog(ex);
                            ErrMsg = new ErrorMessage(ECODE.CM00613);
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            // Deleting here ensures that the decrypted copy does not stay in the
                            // Temp folder after any exit from the try.
                            if (File.Exists(outFile))
                            {
                                File.Delete(outFile);
                            }
                        }
                    }
                    fileDialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The outer catch handles failures outside the inner try, such as those from the
                // file dialog or FileInfo, with the same message.
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage(ECODE.CM00613);
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// CSV出力ボタンをクリックした場合
        /// </summary>
        private void btnKakouOutPut_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Only a row number above 0 counts as a selected site; any other value shows
                // CM00120 and nothing is exported.
                int row = fgdGenbaList.Row;
                if (row > 0)
                {
                    bool isOnlyOutputOnSiteData = false;
                    // The export options dialog comes first. Cancelling it returns before any save
                    // dialog opens, and OnlyOutputOnSiteData is read only after OK.
                    PProgressExport prg = new PProgressExport();
                    if (prg.ShowDialog(this) == DialogResult.OK)
                    {
                        isOnlyOutputOnSiteData = prg.OnlyOutputOnSiteData;
                    }
                    else
                    {
                        return;
                    }

                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.InitialDirectory = WorkDir;
                    dialog.Filter = "CSV File(*.csv)|*.csv|TXT File(*.txt)|*.txt";
                    // The name, code and section number come from the selected row's CM_GENBA,
                    // CM_GENBACD and CM_TOU columns; the code goes to the export but not into the
                    // file name.
                    string genba = PFunc.ObjectToString(fgdGenbaList.GetData(row, CM_GENBA));
                    string genbaCD = PFunc.ObjectToString(fgdGenbaList.GetData(row, CM_GENBACD));
                    string genban = PFunc.ObjectToString(fgdGenbaList.GetData(row, CM_TOU));
                    string fileName = "";
                    //欠番がある場合、現場基本情報が表示されないため、GENBACDはファイルに出力しない。
                    fileName = string.Format("{0}{1}.csv"
                                                , genba
                                                , genban);
                    //不正なファイル名の場合はハイフンに変換する
                    fileName = Regex.Replace(fileName, @"[\/:*?""<>|""\t\r\n]", "-");
                    // For example, site "B/1" with number "2" gives "B/12.csv", which the
                    // replacement turns into "B-12.csv".
                    dialog.FileName = fileName;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        System.IO.FileInfo fi = new System.IO.FileInfo(dialog.FileName);
                        WorkDir = fi.DirectoryName;
                        // PProgressWnd runs OutPut with the chosen path, the site code and the
                        // on-site-only flag. Success needs both an OK result and a Result of true,
                        // so a cancelled or failed run shows CM00619.
                        using (PProgressWnd f = new PProgressWnd(new DoWorkDelegate(OutPut) , dialog.FileName, genbaCD, isOnlyOutputOnSiteData))
                        {
                            if (DialogResult.OK == f.ShowDialog(this) && f.Result != null && (bool)f.Result)
                            {
                                ErrMsg = new ErrorMessage(ECODE.CM00618);
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage(ECODE.CM00619);
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            f.Dispose();
                        }
                    }
                    dialog.Dispose();
                }
                else
                {
                    // CM00120 is shown when no grid row above 0 is selected.
                    ErrMsg = new ErrorMessage(ECODE.CM00120);
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch(Exception ex)
            {
                // Exceptions from the dialogs or grid reads end with the same CM00619 message as a
                // failed export.
                ErrMsg = new ErrorMessage(ECODE.CM00619);
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// CSV取込ボタンをクリックした場合
        /// </summary>
        private void btnKakouInPut_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //ファイルを解凍すると、端末間データを同期するための情報が削除されます。
                ErrMsg = new ErrorMessage(ECODE.CM00320);
                // The CM00320 notice appears before the file dialog, so it is shown even when the
                // user then cancels.
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.InitialDirectory = WorkDir;
                    dialog.Filter = "CSV File(*.csv)|*.csv|TXT File(*.txt)|*.txt";
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        System.IO.FileInfo fi = new System.IO.FileInfo(dialog.FileName);
                        WorkDir = fi.DirectoryName;
                        int intError = 0;
                        // FileInPut reports problems through intError, and a negative value ends
                        // the handler with no message here. A null DataSet, or one without tables,
                        // means the file held nothing to import.
                        DataSet ds = FileInPut(dialog.FileName, out intError);
                        if (intError < 0)
                            return;
                        if (ds == null || ds.Tables.Count == 0)
                        {
                            //取込めるデータが有りません。
                            ErrMsg = new ErrorMessage(ECODE.CM00271);
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // UpdTable runs with the parsed DataSet under the progress window. As
                            // with export, only an OK result together with a Result of true counts
                            // as success.
                            using (PProgressWnd f = new PProgressWnd(new DoWorkDelegate(UpdTable), ds))
                            {
                                if (DialogResult.OK == f.ShowDialog(this) && f.Result != null && (bool)f.Result)
                                {
                                    //CSVファイルをDBに登録しました。
                                    ErrMsg = new ErrorMessage(ECODE.CM00620);
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    //DBに登録した現場コードを検索する現場コード文字列セット
                                    DisplayZenekonList(true);
                                }
                                else
                                {
                                    // CM00621 covers both a cancelled run and a run whose Result
                                    // is not true.
                                    ErrMsg = new ErrorMessage(ECODE.CM00621);
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                f.Dispose();
                            }
                        }
                    }
                    dialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Exceptions while reading the file or running the progress window end with the
                // same CM00621 message as a failed registration.
                ErrMsg = new ErrorMessage(ECODE.CM00621);
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// ゼネコンツリーを選択した場合
        /// tvZenekonList_AfterSelect
        /// </summary>
        private void tvZenekonList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A null node is ignored. Errors while listing sites are only logged and never
                // shown to the user.
                if (e.Node != null)
                {
                    //現場一覧表示
                    DisplayGenbaList();
                }
            }
            catch (Exception ex)
            {
                //xmlログに書き込みます
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 現場一覧をダブルクリックした場合
        /// </summary>
        private void fgdDataList_DoubleClick(object sender, EventArgs e)
        {
            // MouseCol and MouseRow must both be above 0, so double-clicks on the header row or
            // first column do nothing; other cells open the processing screen through btnKakou's
            // own click handler.
            if (fgdGenbaList.MouseCol > 0 && fgdGenbaList.MouseRow > 0)
            {
                //加工画面を表示する
                btnKakou.PerformClick();
            }
        }
        /// <summary>
        /// E-USB情報メニューをクリックした場合
        /// </summary>
        private void eusbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //u0013 E-USB情報画面表示
            using (PEUsbInfo form = new PEUsbInfo())
            {
                //二つ目の画面显示する。 
                form.ShowDialog(this);
                //E-USB情報と設定情報を写す「有効」の場合
                if (form.IsUpdate)
                {
                    // InitInputFunctions runs only when the E-USB dialog reports IsUpdate.
                    // MDIParentForDat_Shown reuses this handler through PerformClick to show the
                    // same dialog at startup.
                    InitInputFunctions();
                }
                form.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// データ復元メニューをクリックした場合
        /// </summary>
        private void restoreDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //u0029 データ復元画面表示
            using (PRestoreData form = new PRestoreData())
            {
                //二つ目の画面显示する。 
                form.ShowDialog(this);
                form.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// DB更新メニューをクリックした場合
        /// </summary>
        private void dbUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //DB更新クエリ画面
            this.Cursor = Cursors.WaitCursor;
            // The try/finally ensures that an exception from the SQL dialog is logged and the
            // cursor still returns to default.
            try
            {
                using (PExecuteSql form = new PExecuteSql())
                {
                    //二つ目の画面显示する。 
                    form.ShowDialog(this);
                    form.Dispose();
                }
            }
            catch (Exception ex)
            {
                //xmlログに書き込みます
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// 終了メニューをクリックした場合
        /// </summary>
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            //アプリケーション終了
            Application.Exit();
        }

        /// <summary>
        /// ツールバーメニューをクリックした場合
        /// </summary>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //toolStripを表示するかどうかの設定を行います
            toolStrip.Visible = toolBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// マスタメニューをクリックした場合
        /// </summary>
        private void masterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //マスタ一覧画面
            using (PMasterList form = new PMasterList())
            {
                //二つ目の画面显示する。 
                form.ShowDialog(this);
                form.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// データ削除メニューをクリックした場合
        /// </summary>
        private void dataDelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //データ削除画面
            using (PDeleteData form = new PDeleteData())
            {
                //二つ目の画面显示する。 
                form.ShowDialog(this);
                form.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// メール設定をクリックした場合
        /// </summary>
        private void mailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //メール設定画面
            try
            {
                // Errors from the mail settings dialog are only logged; the finally restores the
                // cursor.
                using (PMailSetting form = new PMailSetting())
                {
                    form.ShowDialog(this);
                    form.Dispose();
                }
            }
            catch (Exception ex)
            {
                //xmlログに書き込みます
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ステータスバーメニューをクリックした場合
        /// </summary>
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //ステータスバー表示状態
            statusStrip.Visible = statusBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// MDIChildrenフォームを削除したイベント
        /// </summary>
        private void mdiClient_ControlRemoved(object sender, ControlEventArgs e)
        {
        }

        /// <summary>
        /// 設定項目をクリックした場合
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //初期設定画面(POption)
            using (POption form = new POption())
            {
                //二つ目の画面显示する。 
                if (DialogResult.OK == form.ShowDialog(this))
                {
                    //INIファイルの変更後、アプリケーション終了し、再起動する。
                    Program.ReturnCode = 2;
                    // _bNoMessage makes MDIParentForDat_FormClosing skip its exit question.
                    // ReturnCode 2 is the same value that appUpdater_OnUpdateComplete sets before
                    // closing after a successful update.
                    _bNoMessage = true;
                    this.Close();
                }
                form.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Help -F1
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoActionF1();
        }

        /// <summary>
        /// 加工メニューをクリックした場合
        /// </summary>
        private void kakouToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the button's handler through PerformClick, so both paths behave
            // the same.
            btnKakou.PerformClick();
        }

        /// <summary>
        /// バージョン情報をクリックした場合
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Errors while showing the about box are only logged, and the cursor is restored
                // in finally.
                using (PAboutBox form = new PAboutBox())
                {
                    form.ShowDialog(this);
                    form.Dispose();
                }
            }
            catch (Exception ex)
            {
                //xmlログに書き込みます
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// リリースノートをクリックした場合
        /// </summary>
        private void releaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Process.Start hands the address to the system's default handler; if that throws, the
            // error is only logged.
            try
            {
                //リリースノートのURL
                System.Diagnostics.Process.Start("http://updates.example/DataInput/release.txt");
            }
            catch (Exception ex)
            {
                //xmlログに書き込みます
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// CSV出力メニューをクリックした場合
        /// </summary>
        private void kakouOutPutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item goes through btnKakouOutPut, so the grid-row check and export dialogs
            // are the same as for the button.
            btnKakouOutPut.PerformClick();
        }

        /// <summary>
        /// CSV取込メニューをクリックした場合
        /// </summary>
        private void kakouInPutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item goes through btnKakouInPut, so the notice, file dialog and
            // registration are the same as for the button.
            btnKakouInPut.PerformClick();
        }

        /// <summary>
        /// 現在日時取る
        /// </summary>
        private void tmrDate_Tick(object sender, EventArgs e)
        {
            // Only the date is shown, as yyyy-MM-dd, so ticks within one day leave the label text
            // unchanged.
            DateToolStripStatusLabel.Text = DateTime.Today.ToString("yyyy-MM-dd");
        }
        #endregion


        /// <summary>
        /// 画面を閉める前に、行っています。
        /// </summary>
        private void MDIParentForDat_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The options and update-complete paths set _bNoMessage so their own Close skips this
            // question. Button2 makes No the default, and choosing No cancels the close.
            if (!_bNoMessage)
            { 
                ErrMsg = new ErrorMessage(ECODE.CM99002);
                if (DialogResult.No == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// 起動時のチェック処理
        /// </summary>
        private void MDIParentForDat_Shown(object sender, EventArgs e)
        {
            //E-USBの有効期限が30日以内の場合、または、期限切れの場合は、起動時にE-USBオプション画面を表示する(環境設定)
            if (Config != null && PFunc.GetSettingValue(Config.AppSettings.Settings, "ShowWarnning", "0") == "1")
            {
                // This new EUsb is replaced by CheckEUsb's out value. The checks run only when
                // CheckEUsb returns true and the ShowWarnning setting is "1", with "0" assumed
                // when the setting is missing.
                EUsb eusb = new EUsb();
                if (CheckEUsb(out eusb))
                {
                    //スマート連携機能                      0x0001 
                    if ((eusb.Functions & 0x0001) > 0)
                    {
                        // Expired means the end date is earlier than the recorded last use date or
                        // earlier than today; either case opens the E-USB dialog through its menu
                        // item.
                        if (eusb.EndDate < eusb.LastUseDate || eusb.EndDate < DateTime.Today)              //期限切れの場合は、オプション画面を表示する
                        {
                            eusbToolStripMenuItem.PerformClick();
                        }
                        else if (eusb.EndDate < DateTime.Today.AddMonths(1))                               //有効期限が30日以内の場合、オプション画面を表示する
                        {
                            // AddMonths(1) adds one calendar month, so the warning window is 28 to
                            // 31 days rather than a fixed 30. An end date 20 days ahead always
                            // triggers it.
                            eusbToolStripMenuItem.PerformClick();
                        }
                        else if ((eusb.Functions & 0x0080) > 0)
                        {
                            // When the 0x0001 dates are fine, the 0x0080 bit's own EndDatePic and
                            // LastUseDatePic are checked in the same two steps.
                            if (eusb.EndDatePic < eusb.LastUseDatePic || eusb.EndDatePic < DateTime.Today)              //期限切れの場合は、オプション画面を表示する
                            {
                                eusbToolStripMenuItem.PerformClick();
                            }
                            else if (eusb.EndDatePic < DateTime.Today.AddMonths(1))                               //有効期限が30日以内の場合、オプション画面を表示する
                            {
                                eusbToolStripMenuItem.PerformClick();
                            }
                        }
                    }
                    // This block sits outside the 0x0001 branch, so it is evaluated for every
                    // E-USB with the 0x0080 bit set. Each of these ifs can open the dialog on its
                    // own.
                    if ((eusb.Functions & 0x0080) > 0)
                    {
                        if (eusb.EndDatePic < eusb.LastUseDatePic || eusb.EndDatePic < DateTime.Today)              //期限切れの場合は、オプション画面を表示する
                        {
                            eusbToolStripMenuItem.PerformClick();
                        }
                        else if (eusb.EndDatePic < DateTime.Today.AddMonths(1))                               //有効期限が30日以内の場合、オプション画面を表示する
                        {
                            eusbToolStripMenuItem.PerformClick();
                        }
                    }
                    // The CAD option is checked only when DINCAD is non-empty and CADOPFunctions
                    // contains a '1' anywhere. Its end date CADOPUseEndDay is compared with today
                    // alone, with no last-use date.
                    if (eusb.DINCAD != "" && eusb.CADOPFunctions.IndexOf('1') != -1)
                    {
                        if (eusb.CADOPUseEndDay < DateTime.Today)                                                   //期限切れの場合は、オプション画面を表示する
                        {
                            eusbToolStripMenuItem.PerformClick();
                            return;
                        }
                        else if (eusb.CADOPUseEndDay < DateTime.Today.AddMonths(1))                               //有効期限が30日以内の場合、オプション画面を表示する
                        {
                            eusbToolStripMenuItem.PerformClick();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the updater when a newer version is found. The download starts only if the
        /// PUpdateInfo dialog returns Yes, and any error is only logged.
        /// </summary>
        private void appUpdater_OnUpdateDetected(object sender, EventArgs e)
        {
            //新しいバージョンのアプリケーションが正常に更新されました。
            //アプリケーションの変更を有効にするには、
            //アプリケーションを再起動するだけです。

            //今すぐ再起動しますか?

            try
            {
                ErrorMessage e1 = new ErrorMessage(ECODE.CM99991);
                ErrorMessage e2 = new ErrorMessage(ECODE.CM99994);
                ErrorMessage e3 = new ErrorMessage(ECODE.CM99995);
                string message = string.Format("{0}\r\n\r\n{1}\r\n{2}", e1.ErrorMsg, e2.ErrorMsg, e3.ErrorMsg);
                //アップデートの説明ウェンドウ表示する
                using (PUpdateInfo update = new PUpdateInfo())
                {
                    if (DialogResult.Yes == update.ShowDialog(this))
                    {
                        Application.DoEvents(); //メイン画面のステータス変更が有効になるように。
                        // DownloadUpdate is called only after the PUpdateInfo dialog returns Yes.
                        appUpdater.DownloadUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                //xmlログに書き込みます
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Raised when the update finishes. On success the user may restart now; on failure the
        /// updater's message and exception are logged and CM99993 is shown.
        /// </summary>
        private void appUpdater_OnUpdateComplete(object sender, UpdateCompleteEventArgs e)
        {
            try
            {
                //バージョンアップに成功した場合、再起動するか?
                if (e.UpdateSucceeded)
                {
                    // The new version number is passed to CM99992 as its argument. Button1 makes
                    // Yes the default here, unlike the exit question.
                    ErrMsg = new ErrorMessage(ECODE.CM99992, new string[] { e.NewVersion.ToString() });
                    if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, "更新完了", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        //更新のため、再起動しますのでアプリケーションを終了します。ありがとうございました。
                        Program.ReturnCode = 2;
                        // This follows the options path: ReturnCode 2 and no exit confirmation
                        // before Close.
                        _bNoMessage = true;
                        this.Close();
                    }
                }
                //バージョンアップに失敗した場合
                //アップデートが失敗いたしました。しばらく経過してから再度やり直して下さい。
                else
                {
                    Log.WriteErrorLog(e.ErrorMessage);
                    Log.WriteExceptionLog(e.FailureException);
                    ErrMsg = new ErrorMessage(ECODE.CM99993);
                    MessageBox.Show(ErrMsg.ErrorMsg, "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // An exception while handling the result falls back to the same update-error
                // message shown for a failed update.
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage(ECODE.CM99993);
                MessageBox.Show(ErrMsg.ErrorMsg, "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
