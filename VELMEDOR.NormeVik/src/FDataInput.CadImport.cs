/*
 * Imports order rows from CAD data into the input form. One path takes a loaded data table; the
 * other takes a .datx file, or a .dcf archive holding one, that the user picks. Both paths build
 * one DetailRow per source row. The master row in _htKeijyouMst for the shape code decides which
 * of the 15 tools are in use, cut sizes and comments come from the source row, and weight is
 * recomputed from the row found in _htKeiMst. The file path checks the header against the program
 * version, the AM05DC site settings, the processing method and the product tab, and validates
 * every detail row before writing anything to the screen. The new rows either replace the screen's
 * rows or follow the rows kept there, and reach detailInput through LstProcessDetailDataOld and
 * then UserControlDetail_SET.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Data;
using System.Text;
using System.Text.Json;
using System.Linq;
using StringBuilder = System.Text.StringBuilder;
using System.Management;
using System.ServiceModel;

namespace VELMEDOR.NormeVik
{
    public partial class FDataInput : BaseForm
    {
        /// <summary>
        /// CADデータのセット
        /// </summary>
        /// <param name="pLoadCADData">読み込んだCADデータ</param>
        private void SetCADData(PLoadCADData pLoadCADData)
        {
            // Every row of this table becomes one detail row, and the first row also picks the
            // product tab. An empty table leaves the rows on screen alone; only SetKakouMethod
            // runs.
            DataTable dt = pLoadCADData.RetDt;
            // The loaded processing method code is kept in the form field and is handed to
            // detailInput as KakouHouhou once the rows are built.
            _strKakouMethodCD = pLoadCADData.ProcessingMethod;
            // Bit flags. 1 enables cut sizes for tools 7 to 15. 2 copies BIKOU into Comment. 4
            // copies BIKOU into Comment2, but only when 2 is clear. For example, 3 loads tools 7
            // to 15 and Comment, and 6 loads only Comment because bit 2 wins over bit 4.
            int nCommentTrim = pLoadCADData.Comment;
            String strDetailRow;
            int nRow;

            DetailRow drInput;
            DataRowCollection drCAD;

            SetKakouMethod();

            if (dt.Rows.Count > 0)
            {
               // 既定材質の更新
               UpdateKiteiZaishitu();

               _strHinsyuCD = dt.Rows[0]["HINSHU"].ToString();
               // Moving to a different product tab clears _bIsMasage, the flag the file import
               // sets when the user chooses to keep the rows already on screen.
               if (tabButton.SelectedTab.Name != _strHinsyuCD)
               {
                   _bIsMasage = false;
               }
                // Only the first row's HINSHU is read. All rows are placed under that product and
                // the HINSHU of later rows is ignored.
                tabButton.SelectTab(_strHinsyuCD);
                DetailChange(false);

                // The list starts empty, so the rows built below replace whatever detailInput
                // showed before instead of being appended to it.
                ArrayList lstProcessDetailDataOld = new ArrayList();

                drCAD = dt.Rows;
                nRow = 0;

                // 形状情報
                foreach (DataRow dr in drCAD)
                {
                    drInput = new DetailRow();

                    // Row numbers are 1-based and follow the order of the table.
                    nRow++;
                    drInput.RowNo = nRow;

                    strDetailRow = "";

                    // 形状
                    drInput.KeijyouCD = PFunc.ObjectToString(dr["KEIJOUCODE"]);         // 形状コード
                    // Keeps only digits and hyphens, then left-pads to five characters. "SD345"
                    // becomes "345" and then "00345". A result longer than five characters is not
                    // cut.
                    var reg = new Regex("[^0-9-]");
                    drInput.KyodoCD = reg.Replace(PFunc.ObjectToString(dr["MATERIAL"]), "").PadLeft(5, '0');// 材質コード
                    drInput.KeiCD = PFunc.ObjectToString(dr["KEI"]);                    // Ｈ・Ｈ寸法
                    drInput.LongLength = PFunc.ObjectToString(dr["KIRISUN"]);           // 写図寸・長さ
                    drInput.Honsu = PFunc.ObjectToString(dr["HONSU"]);                  // 本数

                    // 使用工具情報
                    USINGINFO[] nUsingInfo = new USINGINFO[15];

                    // マスタによる初期化
                    object objTmpKeijyouRow = _htKeijyouMst[drInput.KeijyouCD];
                    // Without a master row no UsingKbn is assigned and CutBendkubun is not set.
                    // Every later step that needs UsingKbn > 0 therefore reads nothing for this
                    // shape.
                    if (objTmpKeijyouRow != null)
                    {
                        DataRow drKOST = (DataRow)objTmpKeijyouRow;    // 工具設定マスタのデータ行
                        for (int i = 0; i < 15; i++)
                        {
                            // Each tool has a block of four master columns, and UsingKbn is the
                            // first of them. Tool 1 reads AM33013, tool 2 reads AM33017, and tool
                            // 15 reads AM33069 (14 × 4 + 13 = 69).
                            string strKougu = string.Format("AM33{0:000}", i * 4 + 13);
                            // 工具使用区分
                            nUsingInfo[i].UsingKbn = PFunc.ObjectToInt(drKOST[strKougu]);
                        }
                        // CalCutBendkubun uses AM33009 and the length string to give the default
                        // cut/bend class for the row.
                        int mUseUmakaeki = PFunc.ObjectToInt(drKOST["AM33009"]);
                        drInput.CutBendkubun = CalCutBendkubun(drInput.LongLength, mUseUmakaeki);   // 切断曲げ区分既定値取得
                    }

                    // 入力情報があれば書き換え
                    // 工具1～工具6切断
                    for (int i = 0; i < 6; i++)
                    {
                        // Only tools the master marks as in use take HATARAKI1 to HATARAKI6. An
                        // unused tool keeps cut size 0 even when its column holds a value.
                        if (nUsingInfo[i].UsingKbn > 0)
                        {
                            strDetailRow = "HATARAKI" + (i + 1).ToString();
                            nUsingInfo[i].CutSize = PFunc.ObjectToInt(dr[strDetailRow]);
                        }
                    }
                    // 工具7～工具15切断
                    if ((nCommentTrim & 1) > 0)
                    {
                        // HATARAKI7 to HATARAKI15 are read only when flag bit 1 is set. Otherwise
                        // these tools stay at 0 and can still be filled from the AM37 master
                        // below.
                        for (int i = 6; i < 15; i++)
                        {
                            if (nUsingInfo[i].UsingKbn > 0)
                            {
                                strDetailRow = "HATARAKI" + (i + 1).ToString();
                                nUsingInfo[i].CutSize = PFunc.ObjectToInt(dr[strDetailRow]);
                            }
                        }
                    }

                    // 端品番
                    if (objTmpKeijyouRow != null)
                    {
                        DataRow drKOST = (DataRow)objTmpKeijyouRow;    // 工具設定マスタのデータ行
                        // HANTI becomes the end-part number only for shapes whose master row has a
                        // non-zero AM33007.
                        if (PFunc.ObjectToInt(drKOST["AM33007"]) != 0)
                        {
                            drInput.HantiNo = PFunc.ObjectToString(dr["HANTI"]);
                        }
                    }

                    // コメント
                    if ((nCommentTrim & 2) > 0)                            // コメント示        
                    {
                        // Comment mode 2 puts BIKOU into Comment for every row, with no master
                        // check.
                        drInput.Comment = PFunc.ObjectToString(dr["BIKOU"]);
                    }
                    else if ((nCommentTrim & 4) > 0)                      // コメント２示
                    {
                        if (objTmpKeijyouRow != null)
                        {
                            DataRow drKOST = (DataRow)objTmpKeijyouRow;    // 工具設定マスタのデータ行
                            // Comment mode 4 fills Comment2 only for shapes whose master has a
                            // non-zero AM33098. Other shapes get no comment from BIKOU at all.
                            if (PFunc.ObjectToInt(drKOST["AM33098"]) != 0)
                            {
                                drInput.Comment2 = PFunc.ObjectToString(dr["BIKOU"]);
                            }
                        }
                    }

                    // 端末工具１～工具１５切断曲げ取得
                    for (int i = 0; i < 15; i++)
                    {
                        // A tool takes a value from the AM37 master only when that master is
                        // loaded, the tool is in use and its cut size is still 0 after the CAD
                        // columns. A cut size read from the CAD data is therefore never
                        // overwritten here.
                        if (_htAM37KOPTMst == null || nUsingInfo[i].CutSize != 0 || nUsingInfo[i].UsingKbn == 0)
                            continue;

                        string strKuqBendCD = (i + 1).ToString();
                        // The key is the shape code, a hyphen and the 1-based tool number. Shape
                        // "A12" with tool 3 gives "A12-3". A missing key leaves the tool at 0.
                        object objTmpKuqBendRow = _htAM37KOPTMst[drInput.KeijyouCD + "-" + strKuqBendCD];
                        if (objTmpKuqBendRow == null)
                            continue;

                        DataRow drAM37 = (DataRow)objTmpKuqBendRow;
                        // When AM37003 is 1, AM37004 is the cut size itself. Otherwise a positive
                        // AM37004 names another tool, counted from 1, whose cut size is copied;
                        // AM37004 = 2 copies tool 2. Tools are processed from low to high. A
                        // lower-numbered source already carries any AM37 value of its own, while a
                        // higher-numbered source gives the value it had before this loop reaches
                        // it.
                        if (PFunc.ObjectToInt(drAM37["AM37003"]) == 1)     // 共通データ利用
                        {
                            nUsingInfo[i].CutSize = PFunc.ObjectToInt(drAM37["AM37004"]);     // 共通データ
                        }
                        else if (PFunc.ObjectToInt(drAM37["AM37004"]) > 0)
                        {
                            // 自切断
                            nUsingInfo[i].CutSize = nUsingInfo[PFunc.ObjectToInt(drAM37["AM37004"]) - 1].CutSize;
                        }
                    }

                    // Assigned after the CAD and AM37 passes, so the row holds the final cut
                    // sizes.
                    drInput.UsingInfo = nUsingInfo;


                    // 重量の再計算
                    if (_htKeiMst != null)
                    {
                        // Weight is recalculated only when KeiCD is found in _htKeiMst; otherwise
                        // Weight is left unset.
                        if (_htKeiMst[drInput.KeiCD] != null)
                        {
                            // 重量＝単位重量(AM32)×長さ×本数
                            DataRow drAM32 = (DataRow)_htKeiMst[drInput.KeiCD];
                            // The unit weight comes from AM32005. Length and count are passed as
                            // the raw strings taken from the CAD row.
                            Decimal jyuuryou = CalcJyuuryou(
                                PFunc.ObjectToDecimal(drAM32["AM32005"]), drInput.LongLength, drInput.Honsu);
                            drInput.Weight = jyuuryou.ToString();
                        }
                    }

                    // Rows are added in table order, which matches their RowNo.
                    lstProcessDetailDataOld.Add(drInput);
                }

                // The properties are set first and UserControlDetail_SET is called last, the same
                // order the file import below uses.
                detailInput.IsNew = false;
                detailInput.KakouHouhou = _strKakouMethodCD;
                detailInput.LstProcessDetailDataOld = lstProcessDetailDataOld;
                detailInput.CheckBoxFlg = false;
                detailInput.UserControlDetail_SET();

            }
        }

        /// <summary>
        /// データ呼出ボタンクリック
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">発生したイベント</param>
        private void btnGetD_Click(object sender, System.EventArgs e)
        {
            // The wait cursor is reset in finally, which also runs on every early return below.
            this.Cursor = Cursors.WaitCursor;
            try
            {

                // The rows now on the grid. This same list is later cleared, trimmed or extended
                // and then handed back to detailInput.
                ArrayList lstProcessDetailDataOld = detailInput.GetDetail();
                int nDetailRecordCnt = lstProcessDetailDataOld.Count;
                // True when at least one row has a shape code. It triggers the keep/discard
                // question and, together with _bIsMasage, selects the merge checks further down.
                bool boolFormClear = false;

                String strMaxPadNum = "";
                // Only rows with a shape code count as edited data. The highest end-part number
                // among them is kept, compared as a number, so "10" ranks above "9".
                for (int nfor = 0; nfor < nDetailRecordCnt; nfor++)
                {

                    DetailRow drFor = (DetailRow)lstProcessDetailDataOld[nfor];
                    if (!PFunc.IsEmpty(drFor.KeijyouCD))
                    {
                        boolFormClear = true;
                        if (PFunc.ObjectToInt(drFor.HantiNo) > PFunc.ObjectToInt(strMaxPadNum))
                        {
                            strMaxPadNum = drFor.HantiNo;
                        }
                    }
                }
                if (boolFormClear)
                {
                    // 編集中のデータがあったら
                    ErrMsg = new NCFrameWork.ErrorMessage("CM00252");
                    // Yes discards the screen, No keeps the rows and adds the file's rows after
                    // them, and Cancel stops the import. No is the default button.
                    DialogResult res = MessageBox.Show(ErrMsg.ErrorMsg,
                        MSG_CAPTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                    if (DialogResult.Yes == res)
                    {
                        // 登録しないで画面クリア
                        // 表示内容のクリア
                        strMaxPadNum = "";
                        // Clears merge mode and strMaxPadNum, so imported end-part numbers are not
                        // shifted by rows that are being thrown away.
                        _bIsMasage = false;
                        // 画面クリア
                        ClearContent();
                        // Marks the form as cleared so other code can see that the data was reset.
                        _bFirstSelected = true;         // データクリアしたことが分かるようにする
                        detailInput.Detail_AllClear();
                        // The local list must be emptied as well, because it is the list the
                        // imported rows are appended to.
                        lstProcessDetailDataOld.Clear();
                    }
                    else if (DialogResult.No == res)
                    {
                        // 残す

                        _bIsMasage = true;
                        // そのまま残す
                    }
                    else
                    {
                        // データ取り込みしない
                        return;
                    }
                }

                // CAD読込し画面へセット
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    string strTempDatDir = "";
                    string fileToRead = "";

                    // TempDirをDelFileで消そうとすると、消せないファイルがでてくる。
                    // もともとfileToReadに当たる。datファイルをダイアログで選択してもらい
                    // それを消さないように、サブディレクトリを作るようにしている。
                    strTempDatDir = string.Format(@"{0}\Temp\Dat", CurrentDir);
                    DeleteDir(strTempDatDir);

                    fileDialog.InitialDirectory = WorkDir;
                    fileDialog.Filter = "Dat File(*.Datx;*.Dcf)|*.datx;*.dcf";
                    // Cancelling this dialog returns without importing. If the user answered Yes
                    // above, the screen has already been cleared and stays empty.
                    if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Lets the form repaint after the dialog closes and before the import
                        // starts.
                        System.Windows.Forms.Application.DoEvents();

                        // 選択されたファイルの拡張子から、データ読み込みを判定する
                        FileInfo fInfo = new FileInfo(fileDialog.FileName);
                        // A .dcf is read as a zip archive that holds Dat.datx and possibly a
                        // CustomShape folder of images. Any other extension is passed to ReadData
                        // as it is.
                        if (fInfo.Extension.ToUpper() == ".DCF")
                        {
                            // 圧縮ファイルから、解凍してファイル名取得。
                            try
                            {
                                // Entry names in the archive are decoded with Shift_JIS.
                                using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(fileDialog.FileName,
                                    new Ionic.Zip.ReadOptions { Encoding = System.Text.Encoding.GetEncoding("Shift_JIS") }))
                                {
                                    // 内部のファイルのファイル名がUTF-8かどうか
                                    zip.UseUnicodeAsNecessary = true;
                                    // A trailing separator is added so the prefix test below
                                    // cannot match a sibling folder. Without it, an entry
                                    // resolving into ...\Temp\Dat2 would pass a test against
                                    // ...\Temp\Dat.
                                    string strExtractRoot = Path.GetFullPath(strTempDatDir);
                                    if (!strExtractRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
                                    {
                                        strExtractRoot += Path.DirectorySeparatorChar;
                                    }
                                    foreach (Ionic.Zip.ZipEntry entry in zip)
                                    {
                                        // Each entry name is resolved against the root. A name
                                        // that climbs out of the root with parent-folder steps
                                        // fails the StartsWith test and is not extracted.
                                        string strEntryPath = Path.GetFullPath(Path.Combine(strExtractRoot, entry.FileName));
                                        if (!strEntryPath.StartsWith(strExtractRoot, StringComparison.OrdinalIgnoreCase))
                                        {
                                            // 展開先フォルダの外を指すエントリは展開しない
                                            continue;
                                        }
                                        entry.Extract(strTempDatDir, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                                    }
                                    zip.Dispose();
                                }
                                // Only a Dat.datx at the root of the archive is read. If it is
                                // missing, fileToRead stays empty.
                                string filename = string.Format(@"{0}\Dat.datx", strTempDatDir);
                                if (File.Exists(filename))
                                {
                                    fileToRead = filename;       // DCFから解凍したので、解凍したファイルを読むようにする。
                                }
                            }
                            catch (Exception ex)
                            {
                                // The error is only logged. fileToRead stays empty and ReadData is
                                // still called with that empty name.
                                Log.WriteExceptionLog(ex);
                                // ここでエラーは、CRCが一致しないor解凍できないということになる
                            }
                        }
                        else
                        {
                            fileToRead = fileDialog.FileName;   // datxファイルをダイアログで指定されているので、それで読込み
                        }

                        // 作業ディレクトリの保存
                        WorkDir = fInfo.DirectoryName;

                        DataSet ds = new DataSet();
                        // The returned DataSet replaces the empty one created on the line above.
                        ds  = ReadData(fileToRead);

                        DataRow drHeader = null;
                        // At least two tables are required. A file with fewer skips all checks and
                        // changes, but focus still moves to row 1. When no table is named Header,
                        // ds.Tables["Header"] returns null, and the exception this causes is
                        // caught by the outer catch.
                        if (ds.Tables.Count > 1)
                        {
                            if (ds.Tables["Header"].Rows.Count > 0)
                            {
                                drHeader = ds.Tables["Header"].Rows[0];

                                // バージョンの確認
                                if (PFunc.ObjectToString(drHeader["H14"]) != GetAssemblyVersion())
                                {
                                    // H14 holds the version of the program that wrote the file. A
                                    // mismatch only asks the user, and Yes continues the import.
                                    ErrMsg = new NCFrameWork.ErrorMessage("CM00259");
                                    if (DialogResult.No == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                    {
                                        return;
                                    }
                                }

                                // 現場の確認
                                if (PFunc.IsEmpty(AM05DC.AM05016))
                                {
                                    // With AM05016 empty, the site is matched on H03 and H02 when
                                    // AM05002 is set, and otherwise on H01 and H02. With AM05016
                                    // set, it is matched on H26 and on H27 read as an integer.
                                    // Trailing spaces are trimmed on both sides, and any mismatch
                                    // stops the import with CM00255.
                                    if (!PFunc.IsEmpty(AM05DC.AM05002))
                                    {
                                        if (AM05DC.AM05002.TrimEnd() != PFunc.ObjectToString(drHeader["H03"]).TrimEnd()
                                            || AM05DC.AM05003.TrimEnd() != PFunc.ObjectToString(drHeader["H02"]).TrimEnd())
                                        {
                                            ErrMsg = new NCFrameWork.ErrorMessage("CM00255");
                                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                    }
                                    else if (AM05DC.AM05005.TrimEnd() != PFunc.ObjectToString(drHeader["H01"]).TrimEnd()
                                        || AM05DC.AM05003.TrimEnd() != PFunc.ObjectToString(drHeader["H02"]).TrimEnd())
                                    {
                                        ErrMsg = new NCFrameWork.ErrorMessage("CM00255");
                                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                }
                                else if (AM05DC.AM05016.TrimEnd() != PFunc.ObjectToString(drHeader["H26"]).TrimEnd()
                                    || AM05DC.AM05017 != PFunc.ObjectToInt(drHeader["H27"]))
                                {
                                    ErrMsg = new NCFrameWork.ErrorMessage("CM00255");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                                // Only the local AM05014 is trimmed, so H06 must match it exactly;
                                // trailing spaces in the file cause a CM00265 stop.
                                if (AM05DC.AM05014.TrimEnd() != PFunc.ObjectToString(drHeader["H06"]))
                                {
                                    ErrMsg = new NCFrameWork.ErrorMessage("CM00265");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                                // 加工方法・品種の確認
                                _nKakouMethod = 0;
                                // The merge checks run only when rows were kept. After a Yes, or
                                // on an empty screen, the else branch takes the file's method and
                                // tab without asking.
                                if (_bIsMasage && boolFormClear)
                                {
                                    if ((_strKakouMethodCD == "Z" || _strKakouMethodCD == "S")
                                        && PFunc.ObjectToString(drHeader["H18"]) == "ZS")
                                    {
                                        // _nKakouMethod 0 keeps the current method, 1 widens Z or
                                        // S to ZS and keeps the rows, and 2 switches to the file's
                                        // method and drops the kept rows. Screen Z with file ZS
                                        // gives 1. Screen ZS with file S gives 0. Screen Z with
                                        // file S asks, and gives 2 on Yes.
                                        _nKakouMethod = 1;
                                    }
                                    else if (!(_strKakouMethodCD == "ZS"
                                        && (PFunc.ObjectToString(drHeader["H18"]) == "Z" || PFunc.ObjectToString(drHeader["H18"]) == "S")))
                                    {
                                        if (_strKakouMethodCD != PFunc.ObjectToString(drHeader["H18"]))
                                        {
                                            ErrMsg = new NCFrameWork.ErrorMessage("CM00260");
                                            if (DialogResult.No == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                                            {
                                                return;
                                            }
                                            _nKakouMethod = 2;
                                        }
                                    }

                                    // Compares the trimmed tab caption with H12. When the method
                                    // was already switched (2), the user has agreed to lose the
                                    // rows, so no second question is asked.
                                    if (tabButton.SelectedTab.Text.Trim() != PFunc.ObjectToString(drHeader["H12"]))
                                    {
                                        ErrMsg = new NCFrameWork.ErrorMessage("CM00261");
                                        if (_nKakouMethod < 2 && DialogResult.No == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                                        {
                                            return;
                                        }
                                        // Moves to the tab whose caption equals H12 and drops the
                                        // kept rows, which belong to the old product. If no tab
                                        // matches, the current tab and rows stay as they are.
                                        for (int nTab = 0; nTab < tabButton.TabPages.Count; nTab++)
                                        {
                                            if (tabButton.TabPages[nTab].Text == PFunc.ObjectToString(drHeader["H12"]))
                                            {
                                                if (tabButton.SelectedTab.Text == PFunc.ObjectToString(drHeader["H12"]))
                                                {
                                                    _bIsMasage = true;
                                                }
                                                lstProcessDetailDataOld.Clear();
                                                tabButton.SelectedIndex = nTab;
                                                UpdateKiteiZaishitu();
                                                _strHinsyuCD = tabButton.SelectedTab.Name;
                                                break;
                                            }
                                        }
                                    }

                                    // Takes the file's method. Mode 1 keeps the rows and mode 2
                                    // drops them before SetKakouMethod runs.
                                    if (_nKakouMethod != 0)
                                    {
                                        _strKakouMethodCD = PFunc.ObjectToString(drHeader["H18"]);
                                        if (_nKakouMethod > 1)
                                        {
                                            lstProcessDetailDataOld.Clear();
                                        }
                                        SetKakouMethod();
                                    }
                                }
                                else
                                {
                                    // Without merging, the file's method and product are taken
                                    // directly. A tab switch also empties the list and calls
                                    // DetailChange(false), as SetCADData does.
                                    _strKakouMethodCD = PFunc.ObjectToString(drHeader["H18"]);
                                    SetKakouMethod();
                                    if (tabButton.SelectedTab.Text.Trim() != PFunc.ObjectToString(drHeader["H12"]))
                                    {
                                        for (int nTab = 0; nTab < tabButton.TabPages.Count; nTab++)
                                        {
                                            if (tabButton.TabPages[nTab].Text == PFunc.ObjectToString(drHeader["H12"]))
                                            {
                                                if (tabButton.SelectedTab.Text == PFunc.ObjectToString(drHeader["H12"]))
                                                {
                                                    _bIsMasage = true;
                                                }
                                                tabButton.SelectedIndex = nTab;
                                                UpdateKiteiZaishitu();
                                                _strHinsyuCD = tabButton.SelectedTab.Name;
                                                lstProcessDetailDataOld.Clear();
                                                DetailChange(false);
                                                break;
                                            }
                                        }
                                    }
                                }

                                // 明細の確認
                                DataTable dtDetail = ds.Tables["Detail"];
                                // Every detail row is validated before anything is written to the
                                // screen. A failing row leaves the header and grid as they were,
                                // except for any tab or method switch already made above.
                                if (dtDetail.Rows.Count > 0)
                                {
                                    Regex reg = new Regex("[^0-9-]");
                                    foreach (DataRow drDetail in dtDetail.Rows)
                                    {
                                        // D14 is padded to three characters, and D13 gets the same
                                        // digit-and-hyphen filter and five-character padding used
                                        // when the rows are built. The check therefore sees the
                                        // values that will be stored.
                                        if (!CheckGAKyoudo(_strHinsyuCD,
                                            PFunc.ObjectToString(drDetail["D14"]).PadLeft(3, '0'),
                                            reg.Replace(PFunc.ObjectToString(drDetail["D13"]), "").PadLeft(5, '0')))
                                        {
                                            ErrMsg = new NCFrameWork.ErrorMessage("CM00276");
                                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }

                                        // A shape code missing from _htKeijyouMst stops the
                                        // import, so every row built later is known to have a
                                        // master row here.
                                        object objKeijyou = _htKeijyouMst[PFunc.ObjectToString(drDetail["D02"])];
                                        if (objKeijyou == null)
                                        {
                                            ErrMsg = new NCFrameWork.ErrorMessage("CM00277");
                                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }

                                        DataRow drKOST = (DataRow)objKeijyou;
                                        string strKakouKbn = PFunc.ObjectToString(drKOST["AM33005"]).TrimEnd();
                                        int nKeijyouKbn = PFunc.ObjectToInt(drKOST["AM33004"]);
                                        // Read again because the tab or method switch above may
                                        // have cleared the list.
                                        nDetailRecordCnt = lstProcessDetailDataOld.Count;
                                        // Shapes with AM33004 = 4 may appear only once. A kept row
                                        // with the same shape code stops the import with CM00198.
                                        // Only kept rows are compared, not other rows of the same
                                        // file.
                                        if (nKeijyouKbn == 4 && nDetailRecordCnt > 0)
                                        {
                                            for (int nChk = 0; nChk < nDetailRecordCnt; nChk++)
                                            {
                                                DetailRow drChk = (DetailRow)lstProcessDetailDataOld[nChk];
                                                if (!PFunc.IsEmpty(drChk.KeijyouCD)
                                                    && drChk.KeijyouCD == PFunc.ObjectToString(drDetail["D02"]))
                                                {
                                                    ErrMsg = new NCFrameWork.ErrorMessage("CM00198");
                                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    return;
                                                }
                                            }
                                        }

                                        // An empty AM33005 allows the shape under any method.
                                        if (PFunc.IsEmpty(strKakouKbn))
                                        {
                                            continue;
                                        }
                                        // A single-letter method needs an exact match. A longer
                                        // method such as ZS accepts only shapes marked Z or S, so
                                        // a shape marked ZS is rejected.
                                        if (_strKakouMethodCD.Length == 1)
                                        {
                                            if (strKakouKbn != _strKakouMethodCD)
                                            {
                                                ErrMsg = new NCFrameWork.ErrorMessage("CM00277");
                                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                return;
                                            }
                                        }
                                        else if (_strKakouMethodCD.Length > 1 && strKakouKbn != "Z" && strKakouKbn != "S")
                                        {
                                            ErrMsg = new NCFrameWork.ErrorMessage("CM00277");
                                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                    }
                                }

                                // 最大行数の確認
                                if (dtDetail.Rows.Count > 0
                                    && PFunc.ObjectToInt(txtCount.Text.Replace(",", "")) + dtDetail.Rows.Count > _nMaxRowCnt)
                                {
                                    // Commas are removed before parsing txtCount, which still
                                    // holds the count from before the import. "1,200" plus 50
                                    // incoming rows gives 1250, and that total must not exceed
                                    // _nMaxRowCnt.
                                    ErrMsg = new NCFrameWork.ErrorMessage("CM00264");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                                // ヘッダ情報を画面へセット
                                dtpHannyuuBi.Value = PFunc.ObjectToDateTime(drHeader["H11"]);
                                // H13 is left-padded to five characters and split as hh:mm. "9:30"
                                // becomes "09:30", giving hours "09" from index 0 and minutes "30"
                                // from index 3.
                                string strTime = PFunc.ObjectToString(drHeader["H13"]).PadLeft(5, '0');
                                txtToki.Text = PFunc.SubString(strTime, 0, 2);
                                txtBun.Text = PFunc.SubString(strTime, 3, 2);
                                txtKouku.Text = PFunc.ObjectToString(drHeader["H08"]).Trim();
                                // Selects the first item whose text from index 6 onward, trimmed,
                                // equals H07. If nothing matches, the current selection stays.
                                for (int nItem = 0; nItem < cboKai.Items.Count; nItem++)
                                {
                                    string strItem = PFunc.ObjectToString(cboKai.Items[nItem]);
                                    if (PFunc.SubString(strItem, 6, strItem.Length - 5).Trim() == PFunc.ObjectToString(drHeader["H07"]))
                                    {
                                        cboKai.SelectedIndex = nItem;
                                        break;
                                    }
                                }
                                // Same lookup for H09, using the item text from index 4 onward.
                                for (int nItem = 0; nItem < cboBuiDai.Items.Count; nItem++)
                                {
                                    string strItem = PFunc.ObjectToString(cboBuiDai.Items[nItem]);
                                    if (PFunc.SubString(strItem, 4, strItem.Length - 3).Trim() == PFunc.ObjectToString(drHeader["H09"]))
                                    {
                                        cboBuiDai.SelectedIndex = nItem;
                                        break;
                                    }
                                }
                                txtBuiShou.Text = PFunc.ObjectToString(drHeader["H10"]).Trim();
                                cboAM10GBTT.Text = PFunc.ObjectToString(drHeader["H04"]).Trim();
                                txtTantoushaTel.Text = PFunc.ObjectToString(drHeader["H05"]).Trim();
                                // Overwritten with the file's own H15, not with the sum checked
                                // above.
                                txtCount.Text = PFunc.ObjectToString(drHeader["H15"]);
                                txtComment.Text = PFunc.ObjectToString(drHeader["H17"]).Trim();
                                // Files without H29 leave the check box and the radio buttons
                                // untouched. A value other than "0" or "1" checks the box but
                                // selects neither radio button.
                                if (ds.Tables["Header"].Columns.Contains("H29"))
                                {
                                    chkAD01040.Checked = true;
                                    if (drHeader["H29"].ToString() == "0")
                                    {
                                        rbAD01040_1.Checked = true;
                                    }
                                    else if (drHeader["H29"].ToString() == "1")
                                    {
                                        rbAD01040_2.Checked = true;
                                    }
                                }
                                // Finds the comment code by text among entries of kind 3.
                                // Hashtable order is not defined, so with duplicate texts the
                                // chosen code is not fixed. No match leaves txtCommentCD and
                                // _strCommentCD unchanged.
                                foreach (DictionaryEntry de in _htBikouMst)
                                {
                                    DataRow drBikou = (DataRow)de.Value;
                                    if (PFunc.ObjectToString(drBikou["AM13001"]) == "3"
                                        && PFunc.ObjectToString(drBikou["AM13003"]).Trim() == txtComment.Text.Trim())
                                    {
                                        txtCommentCD.Text = PFunc.ObjectToString(drBikou["AM13002"]);
                                        _strCommentCD = PFunc.ObjectToString(drBikou["AM13002"]);
                                        break;
                                    }
                                }

                                // 明細情報を画面へセット
                                if (dtDetail.Rows.Count > 0)
                                {
                                    // 空行の削除
                                    int nRemove = 0;
                                    // Removes rows without a shape code in place. The index moves
                                    // on only when nothing was removed, so runs of empty rows are
                                    // all removed.
                                    while (nRemove < lstProcessDetailDataOld.Count)
                                    {
                                        DetailRow drRemove = (DetailRow)lstProcessDetailDataOld[nRemove];
                                        if (PFunc.IsEmpty(drRemove.KeijyouCD))
                                        {
                                            lstProcessDetailDataOld.RemoveAt(nRemove);
                                        }
                                        else
                                        {
                                            nRemove++;
                                        }
                                    }

                                    // Numbering continues after the kept rows. With 3 kept rows,
                                    // the first imported row gets number 4.
                                    int nRow = lstProcessDetailDataOld.Count;
                                    foreach (DataRow drDetail in dtDetail.Rows)
                                    {
                                        DetailRow drInput = new DetailRow();
                                        nRow++;
                                        drInput.RowNo = nRow;
                                        drInput.KeijyouCD = PFunc.ObjectToString(drDetail["D02"]);            // 形状コード
                                        var reg = new Regex("[^0-9-]");
                                        drInput.KyodoCD = reg.Replace(PFunc.ObjectToString(drDetail["D13"]), "").PadLeft(5, '0');
                                        drInput.KeiCD = PFunc.ObjectToString(drDetail["D14"]).PadLeft(3, '0');
                                        drInput.LongLength = PFunc.ObjectToString(drDetail["D15"]);
                                        drInput.Honsu = PFunc.ObjectToString(drDetail["D16"]);               // 本数
                                        drInput.Comment = PFunc.ObjectToString(drDetail["D17"]);
                                        // Files without D20 get InversionKbn 0.
                                        if (dtDetail.Columns.Contains("D20"))
                                        {
                                            drInput.InversionKbn = PFunc.ObjectToInt(drDetail["D20"]);
                                        }
                                        else
                                        {
                                            drInput.InversionKbn = 0;
                                        }

                                        // 使用工具情報
                                        USINGINFO[] nUsingInfo = new USINGINFO[15];
                                        object objKeijyou = _htKeijyouMst[drInput.KeijyouCD];
                                        if (objKeijyou != null)
                                        {
                                            DataRow drKOST = (DataRow)objKeijyou;    // 工具設定マスタのデータ行
                                            // Same column layout as in SetCADData: tool n reads
                                            // AM33 at (n − 1) × 4 + 13.
                                            for (int i = 0; i < 15; i++)
                                            {
                                                string strKougu = string.Format("AM33{0:000}", i * 4 + 13);
                                                nUsingInfo[i].UsingKbn = PFunc.ObjectToInt(drKOST[strKougu]);
                                            }
                                            int mUseUmakaeki = PFunc.ObjectToInt(drKOST["AM33009"]);
                                            drInput.CutBendkubun = CalCutBendkubun(drInput.LongLength, mUseUmakaeki);
                                        }

                                        // 工具1～工具10
                                        for (int i = 0; i < 10; i++)
                                        {
                                            // Tools 1 to 10 always take D03 to D12 (i + 3),
                                            // whatever their UsingKbn. SetCADData, by contrast,
                                            // reads cut sizes only for tools in use.
                                            nUsingInfo[i].CutSize = PFunc.ObjectToInt(drDetail[string.Format("D{0:00}", i + 3)]);
                                        }
                                        // 工具11～工具15
                                        for (int i = 10; i < 15; i++)
                                        {
                                            // Tools 11 to 15 are carried in columns D25 to D29.
                                            // A table without the column leaves that tool at 0.
                                            if (dtDetail.Columns.Contains(string.Format("D{0:00}", i + 15)))
                                            {
                                                nUsingInfo[i].CutSize = PFunc.ObjectToInt(drDetail[string.Format("D{0:00}", i + 15)]);
                                            }
                                            else
                                            {
                                                nUsingInfo[i].CutSize = 0;
                                            }
                                        }
                                        drInput.UsingInfo = nUsingInfo;

                                        // コメント２・端品番
                                        if (objKeijyou != null)
                                        {
                                            DataRow drKOST = (DataRow)objKeijyou;
                                            // D18 becomes Comment2 only for shapes whose master
                                            // has a non-zero AM33098.
                                            if (PFunc.ObjectToInt(drKOST["AM33098"]) != 0)
                                            {
                                                drInput.Comment2 = PFunc.ObjectToString(drDetail["D18"]);
                                            }
                                            // D19 is numbered within the file. It is shifted by
                                            // the highest end-part number among rows on screen
                                            // (strMaxPadNum) and padded to two digits. With D19 =
                                            // 3 and a maximum of "05", the row gets "08".
                                            if (PFunc.ObjectToInt(drKOST["AM33007"]) != 0 && PFunc.ObjectToInt(drDetail["D19"]) > 0)
                                            {
                                                drInput.HantiNo = PFunc.ObjectToString(
                                                    PFunc.ObjectToInt(drDetail["D19"]) + PFunc.ObjectToInt(strMaxPadNum)).PadLeft(2, '0');
                                                // A result above 99 skips this row completely. It is
                                                // not added to the list, and because nRow was
                                                // already increased, the next row's number jumps by
                                                // one.
                                                if (PFunc.StringToInt(drInput.HantiNo, 0) > 99)
                                                {
                                                    continue;
                                                }
                                            }
                                        }

                                        // コメントコード
                                        foreach (DictionaryEntry de in _htBikouMst)
                                        {
                                            // Unlike the header lookup there is no break, so each
                                            // matching entry overwrites the one before. Kind 3
                                            // matches Comment and kind 4 matches Comment2.
                                            DataRow drBikou = (DataRow)de.Value;
                                            if (PFunc.ObjectToString(drBikou["AM13001"]) == "3"
                                                && PFunc.ObjectToString(drBikou["AM13003"]).Trim() == drInput.Comment.Trim())
                                            {
                                                drInput.CommentCD = PFunc.ObjectToString(drBikou["AM13002"]);
                                            }
                                            else if (PFunc.ObjectToString(drBikou["AM13001"]) == "4"
                                                && PFunc.ObjectToString(drBikou["AM13003"]).Trim() == PFunc.ObjectToString(drInput.Comment2).Trim())
                                            {
                                                drInput.CommentCD2 = PFunc.ObjectToString(drBikou["AM13002"]);
                                            }
                                        }

                                        // 重量の再計算
                                        if (_htKeiMst != null && _htKeiMst[drInput.KeiCD] != null)
                                        {
                                            // Same weight rule as SetCADData: the unit weight from
                                            // AM32005 together with the length and count strings.
                                            DataRow drAM32 = (DataRow)_htKeiMst[drInput.KeiCD];
                                            Decimal jyuuryou = CalcJyuuryou(
                                                PFunc.ObjectToDecimal(drAM32["AM32005"]), drInput.LongLength, drInput.Honsu);
                                            drInput.Weight = jyuuryou.ToString();
                                        }

                                        // Columns D30 to D33 are optional. When one is missing,
                                        // the matching AD02035 to AD02038 field stores "0".
                                        if (drDetail.Table.Columns.Contains("D30"))
                                        {
                                            drInput.AD02035 = PFunc.ObjectToString(drDetail["D30"]);
                                        }
                                        else
                                        {
                                            drInput.AD02035 = "0";
                                        }
                                        if (drDetail.Table.Columns.Contains("D31"))
                                        {
                                            drInput.AD02036 = PFunc.ObjectToString(drDetail["D31"]);
                                        }
                                        else
                                        {
                                            drInput.AD02036 = "0";
                                        }
                                        if (drDetail.Table.Columns.Contains("D32"))
                                        {
                                            drInput.AD02037 = PFunc.ObjectToString(drDetail["D32"]);
                                        }
                                        else
                                        {
                                            drInput.AD02037 = "0";
                                        }
                                        if (drDetail.Table.Columns.Contains("D33"))
                                        {
                                            drInput.AD02038 = PFunc.ObjectToString(drDetail["D33"]);
                                        }
                                        else
                                        {
                                            drInput.AD02038 = "0";
                                        }

                                        lstProcessDetailDataOld.Add(drInput);
                                    }

                                    // The merged or replacing list goes to the grid in the same
                                    // order SetCADData uses.
                                    detailInput.IsNew = false;
                                    detailInput.KakouHouhou = _strKakouMethodCD;
                                    detailInput.LstProcessDetailDataOld = lstProcessDetailDataOld;
                                    detailInput.CheckBoxFlg = false;
                                    detailInput.UserControlDetail_SET();

                                    // Shape images are looked for in the CustomShape subfolder of
                                    // the folder that .dcf archives are extracted into.
                                    string strFilePath3 = string.Format(@"{0}\CustomShape", strTempDatDir);
                                    if (Directory.Exists(strFilePath3))
                                    {
                                        string[] files = Directory.GetFiles(strFilePath3, "*.jpg");
                                        if (files != null && files.Length > 0)
                                        {
                                            string strFilePath2 = "";
                                            // With a processing number (_nKakouNo > 0), images go
                                            // to a folder named after it; otherwise they go to
                                            // Bmp\Temp. Both folders sit under the parent of the
                                            // startup folder, and files with the same name are
                                            // overwritten.
                                            if (_nKakouNo > 0)
                                            {
                                                // 加工ファイルがある場合はコピー
                                                strFilePath2 = string.Format(@"{0}\Bmp\CustomShape\{1}\", new DirectoryInfo(System.Windows.Forms.Application.StartupPath).Parent.FullName, _nKakouNo);
                                            }
                                            else
                                            {
                                                strFilePath2 = string.Format(@"{0}\Bmp\Temp\", new DirectoryInfo(System.Windows.Forms.Application.StartupPath).Parent.FullName);
                                            }
                                            if (!Directory.Exists(strFilePath2))
                                            {
                                                Directory.CreateDirectory(strFilePath2);
                                            }
                                            foreach (string s in files)
                                            {
                                                FileInfo fInfo2 = new FileInfo(s);
                                                File.Copy(s, string.Format(@"{0}\{1}", strFilePath2, fInfo2.Name), true);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // 何もせず終わる
                        fileDialog.Dispose();
                        // Nothing is imported when the file dialog is cancelled.
                        return;
                    }
                    fileDialog.Dispose();
                }
                // Runs after a finished import, and also when the header checks were skipped,
                // moving focus to the first grid row.
                detailInput.Focus();
                detailInput.Detail_RowGo(1);
            }
            catch (Exception ex)
            {
                // Any exception, including one from ReadData or a missing table, shows CM00256 and
                // is logged. The screen may already be partly updated at that point.
                ErrMsg = new NCFrameWork.ErrorMessage("CM00256");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
