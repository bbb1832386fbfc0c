/*
 * Shows the contents of a .datx file, or of a .dcf zip archive that holds one, in read-only form.
 * The user picks a file with the open button or drops a single file on the form, and RestoreData
 * clears the screen, extracts a .dcf into a temporary folder, decrypts the file into XML and loads
 * it into a DataSet. The first Header row fills the text boxes, and each Detail row fills two
 * consecutive grid rows. InitDataGrid must run in the Load handler before any column is looked up
 * by name, and the material-name map loaded there is read later when the grid is filled.
 * fgdDetail_OwnerDrawCell draws the row borders so that each pair of rows reads as one record.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using C1.Win.C1FlexGrid;
using Ionic.Zip;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// PRestoreData の概要の説明です。
    /// </summary>
    public partial class PRestoreData : BaseForm
    {
        // データ列ヘッダタイトル
        private string[] _strCols =
            {"No","形状\r\nハンチ", "形状", "①\r\n⑨", "②\r\n⑩", "③\r\n⑪", "④\r\n⑫","⑤\r\n⑬"
                                                ,"⑥\r\n⑭","⑦\r\n⑮","⑧\r\n ","材質\r\n径", "切寸\r\n本数", "備考\r\nマーキング備考"
            };

        // データ列名称
        private string[] _strNames =
            {"ROWNO","KEIJYOUCD", "KEIJYOU", "KISN1", "KISN2"
                , "KISN3", "KISN4", "KISN5","KISN6","KISN7","KISN8", "KYODO", "LENGTH", "COMMENT" 
            };

        // データ列幅
        private int[] _nWidths =
            { 50 ,40,120,50,50,50,50,50,50,50,50,80,80,100 };

        // データ列配置
        private TextAlignEnum[] _alignCols =
            { 
                TextAlignEnum.RightCenter,
                TextAlignEnum.LeftCenter,
                TextAlignEnum.LeftCenter,
                TextAlignEnum.RightCenter,
                TextAlignEnum.RightCenter,
                TextAlignEnum.RightCenter,
                TextAlignEnum.RightCenter,
                TextAlignEnum.RightCenter,
                TextAlignEnum.RightCenter,
                TextAlignEnum.RightCenter,
                TextAlignEnum.RightCenter,
                TextAlignEnum.LeftCenter,
                TextAlignEnum.RightCenter,
                TextAlignEnum.LeftCenter,
            };

        /// <summary>
        /// Maps a trimmed AM31001 code to its trimmed AM31002 name. It is filled once in the Load
        /// handler and looked up in RestoreData with a five-digit, zero-padded D13 value; a code
        /// that is not found yields null, and the padded code is shown instead.
        /// </summary>
        private Hashtable _hashKyodo = new Hashtable();
        
        public PRestoreData()
        {
            InitializeComponent();
        }

        #region イベント処理

        /// <summary>
        /// Sets up the 14 grid columns from the four parallel arrays, then formats them and loads
        /// the material-name map. Any exception, including one from a missing AM31KYOD table, is
        /// only logged, so the form still opens.
        /// </summary>
        private void PRestoreData_Load(object sender, EventArgs e)
        {
            try
            {

                // グリッド初期化
                InitDataGrid(fgdDetail, _strCols, _strNames, _nWidths, _alignCols);

                // コントロールフォーマット
                fgdDetail.Cols["KEIJYOU"].DataType = typeof(Image);
                // Stretch makes each shape image fill its cell, which is merged over the two rows
                // of a record.
                fgdDetail.Cols["KEIJYOU"].ImageAlign = ImageAlignEnum.Stretch;
                // With the custom format "##,###", 1234 shows as 1,234 and zero shows as an empty
                // cell, so unused dimensions stay blank.
                fgdDetail.Cols["KISN1"].Format = "##,###";
                fgdDetail.Cols["KISN2"].Format = "##,###";
                fgdDetail.Cols["KISN3"].Format = "##,###";
                fgdDetail.Cols["KISN4"].Format = "##,###";
                fgdDetail.Cols["KISN5"].Format = "##,###";
                fgdDetail.Cols["KISN6"].Format = "##,###";
                fgdDetail.Cols["KISN7"].Format = "##,###";
                fgdDetail.Cols["KISN8"].Format = "##,###";
                fgdDetail.Cols["LENGTH"].Format = "##,###";

                fgdDetail.Styles.Normal.Border.Direction = BorderDirEnum.Both;

                // 共土名称取得
                DataSet ds = ServiceApi.GetAM31KYODList();
                // When no table is returned the map stays empty, and every material shows as its
                // code.
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["AM31KYOD"].Rows)
                    {
                        // Hashtable.Add throws on a duplicate key. That exception ends the loop,
                        // so codes after the duplicate are not loaded, and the catch below logs
                        // it.
                        _hashKyodo.Add(PFunc.ObjectToString(dr["AM31001"]).Trim(), PFunc.ObjectToString(dr["AM31002"]).Trim());
                    }
                }



            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

        }

        /// <summary>
        /// Only file drops get the copy effect; AllowDrop is turned on in the designer, and any
        /// other dragged data gets no drop effect.
        /// </summary>
        private void PRestoreData_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

        }

        private void PRestoreData_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {

                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                    // 複数ファイルは対象外
                    if (files.Length > 1)
                    {
                        // Dropping several files at once is rejected with message CM00270, and
                        // nothing on the screen changes.
                        ErrMsg = new ErrorMessage("CM00270");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    
                    string sFileName = files[0];

                    // The extension test is case-insensitive through ToUpper, so Sample.DATX and
                    // sample.dcf are both accepted; any other extension gets CM00271.
                    FileInfo fi = new FileInfo(sFileName);
                    // 拡張子
                    if (fi.Extension.ToUpper() == ".DATX" || fi.Extension.ToUpper() == ".DCF")
                    {
                        RestoreData(sFileName);
                    }
                    else
                    {
                        ErrMsg = new ErrorMessage("CM00271");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors that escape RestoreData are logged and reported with the generic message
                // CM00256.
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00256");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the grid paint each cell, then overwrites the bottom pixel row of every data cell
        /// to choose which borders show between the two rows of one record. Handled is set so the
        /// grid does not paint the cell again.
        /// </summary>
        private void fgdDetail_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Any drawing error is swallowed, so painting goes on with the next cell.
            try
            {
                e.DrawCell();

                if (e.Row >= fgdDetail.Rows.Fixed)
                {
                    Point p, p1;
                    // Columns 0 and 2 are merged over both rows of a record, so their bottom edge
                    // always ends a record and gets a black line.
                    if (e.Col == 0 || e.Col == 2)
                    {
                        // No、形状は枠線表示なし
                        p = new Point(e.Bounds.Left, e.Bounds.Bottom - 1);
                        p1 = new Point(e.Bounds.Right, e.Bounds.Bottom - 1);
                        using (Pen pen = new Pen(Color.Black, 1))
                        {
                            e.Graphics.DrawLine(pen, p, p1);
                        }
                    }
                    else if ((e.Row - fgdDetail.Rows.Fixed) % 2 == 1)
                    {
                        // (e.Row - Fixed) % 2 == 1 marks the second row of a pair, which closes
                        // the record with a black line. With one fixed row, row 2 gives 1 and is
                        // drawn black.
                        p = new Point(e.Bounds.Left, e.Bounds.Bottom - 1);
                        p1 = new Point(e.Bounds.Right, e.Bounds.Bottom - 1);
                        using (Pen pen = new Pen(Color.Black, 1))
                        {
                            e.Graphics.DrawLine(pen, p, p1);
                        }
                    }
                    else
                    {
                        // The first row of a pair gets a line in the control colour, which hides
                        // the border between it and the second row; with one fixed row, row 1
                        // gives 0 and lands here.
                        p = new Point(e.Bounds.Left, e.Bounds.Bottom - 1);
                        p1 = new Point(e.Bounds.Right, e.Bounds.Bottom - 1);
                        using (Pen pen = new Pen(SystemColors.Control, 1))
                        {
                            e.Graphics.DrawLine(pen, p, p1);
                        }
                    }

                }
                e.Handled = true;
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 開くボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // カーソルを砂時計にする
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            
            // The wait cursor set above is restored in the finally block, whether or not a file
            // was chosen and whether or not the restore failed.
            try
            {
                // ファイル選択ダイアログ表示
                OpenFileDialog ofd = new OpenFileDialog();
                // The filter lists both extensions in one entry, so .datx and .dcf files show
                // together.
                ofd.Filter = "Dat File(*.Datx;*.Dcf)|*.datx;*.dcf";
                if (System.Windows.Forms.DialogResult.OK == ofd.ShowDialog(this))
                {

                    // 他のが終わるまで待つ。
                    Application.DoEvents();

                    // DoEvents above lets pending window messages, such as repainting the area the
                    // closed dialog covered, run before the restore starts.
                    RestoreData(ofd.FileName);
                }

                ofd.Dispose();

            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                // カーソルを元に戻す
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // ウィンドウを閉じる
            this.Close();
        }


        #endregion

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        /// <param name="flexGrid"></param>
        /// <param name="strCols"></param>
        /// <param name="strNames"></param>
        /// <param name="nWidths"></param>
        /// <param name="alignCols"></param>
        private void InitDataGrid(
            C1FlexGrid flexGrid,
            string[] strCols,
            string[] strNames,
            int[] nWidths,
            TextAlignEnum[] alignCols)
        {
            // All arrays are indexed by column position and must be at least as long as strCols. A
            // shorter one throws inside the loop; the error is logged, and the columns before it
            // stay set up. Redraw is turned back on in finally whatever happens.
            try
            {
                // 再描画しない
                flexGrid.Redraw = false;

                // 行数
                flexGrid.Rows.Count = 1;

                // 既定値、行太さ
                flexGrid.Rows.DefaultSize = 20;
                // Only the header row is left. It is 32 pixels high so two-line captions split by
                // \r\n fit, while data rows default to 20.
                flexGrid.Rows[0].Height = 32;

                //固定列
                flexGrid.Cols.Fixed = 1;

                // strCols sets the column count; the arrays passed from Load have 14 entries each,
                // giving columns 0 to 13.
                int naCount = strCols.Length;

                //列数
                flexGrid.Cols.Count = naCount;

                //列情報設定
                for (int i = 0; i < naCount; i++)
                {
                    // 列幅
                    flexGrid.Cols[i].Width = nWidths[i];
                    // A width of zero or less hides the column instead of drawing it with no
                    // width.
                    if (nWidths[i] <= 0)
                    {
                        //非表示
                        flexGrid.Cols[i].Visible = false;
                    }

                    // ヘッダ名称
                    flexGrid.Cols[i].Caption = strCols[i];

                    // 列名
                    flexGrid.Cols[i].Name = strNames[i];

                    // データの配置
                    flexGrid.Cols[i].TextAlign = alignCols[i];
                    // Data cells use the per-column alignment, while header cells are always
                    // centred.
                    flexGrid.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                }


            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                flexGrid.Redraw = true;
            }

        }

        /// <summary>
        /// Datx,Dcfファイルを復元する
        /// </summary>
        /// <param name="strFileName"></param>
        private void RestoreData(string strFileName)
        {
            // Declared outside the try so the finally block can delete the temporary folder on
            // every exit, including the early returns.
            string strTempPath = "";
            try
            {
                // 画面クリア
                txtZenekon.Text = "";
                // Every header field and the version label are cleared first, so a failed or
                // cancelled load shows no values left from the previous file.
                txtGenba.Text = "";
                txtGenbaCD.Text = "";
                txtTou.Text = "";
                txtKai.Text = "";
                txtTantou.Text = "";
                txtTantouTel.Text = "";
                txtHannyubi.Text = "";
                txtHannyuTime.Text = "";
                txtKouku.Text = "";
                txtBui1.Text = "";
                txtBui2.Text = "";
                txtKakouMethod.Text = "";
                txtHinsyu.Text = "";
                txtBikou.Text = "";
                txtRowCount.Text = "";
                txtJyuryou.Text = "";
                lblFileVersion.Text = "ファイルバージョン:";

                // Cutting back to the single header row removes the previous file's detail rows.
                fgdDetail.Rows.Count = 1;

                // Stays empty unless a .datx path is found, either the given file itself or the
                // one extracted from a .dcf.
                string strDatFileName = "";

                // 展開先の一時フォルダ
                strTempPath = string.Format("{0}\\Temp\\Dat", CurrentDir);
                // Deleting the folder before extraction means a Dat.datx left from an earlier run
                // cannot be picked up when the new archive lacks one.
                DeleteDir(strTempPath);

                FileInfo fi = new FileInfo(strFileName);

                // A .dcf is read as a zip archive and its Dat.datx is used. Any other extension is
                // taken as a .datx and read directly.
                if (fi.Extension.ToUpper() == ".DCF")
                {
                    // 一時フォルダにxmlを展開
                    //フォルダ内全てを解凍する
                    try
                    {
                        // Entry names in the archive are decoded as Shift_JIS, and every entry is
                        // extracted under the temporary folder, overwriting files of the same
                        // name.
                        using (ZipFile zip = ZipFile.Read(strFileName, new ReadOptions { Encoding = Encoding.GetEncoding("Shift_JIS") }))
                        {
                            zip.UseUnicodeAsNecessary = true;
                            zip.ExtractAll(strTempPath, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                            zip.Dispose();
                        }

                        // Only an entry named Dat.datx at the archive root is used; if it is
                        // missing, strDatFileName stays empty.
                        string strTempDatFileName = string.Format("{0}\\Dat.datx", strTempPath);
                        if (File.Exists(strTempDatFileName))
                        {
                            strDatFileName = strTempDatFileName;
                        }
                    }
                    catch (Exception exp1)
                    {
                        // Extraction errors are logged but not rethrown, so the code goes on to
                        // the decryption step with strDatFileName still empty.
                        Log.WriteExceptionLog(exp1);
                    }
                }
                else
                {
                    strDatFileName = strFileName;
                }

                string strXml = "";
                // DecryptFromFile reports success through its return value and hands back the XML
                // text through strXml. When it fails, the user sees CM00254.
                if (Encryption.DecryptFromFile(strDatFileName, out strXml))
                {
                    DataSet ds = new DataSet();

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(strXml);
                    // The parsed document is fed to ReadXml through an XmlNodeReader, and ReadXml
                    // infers from it the Header and Detail tables that the code below reads by
                    // name.
                    XmlNodeReader xnr = new XmlNodeReader(xmlDoc);
                    ds.ReadXml(xnr);

                    // At least two tables are required. If Header or Detail is still missing by
                    // name, the lookup returns null, and the resulting exception is reported as
                    // CM00256.
                    if (ds != null && ds.Tables.Count > 1)
                    {
                        string sVal = "";

                        // ヘッダー情報
                        if (ds.Tables["Header"].Rows.Count > 0)
                        {
                            // ヘッダ情報を設定
                            DataRow dr = ds.Tables["Header"].Rows[0];

                            // ファイルバージョン確認
                            string fvSOU = PFunc.ObjectToString(dr["H14"]);
                            string fvMY = GetAssemblyVersion();
                            if (fvSOU != fvMY)
                            {
                                ErrMsg = new ErrorMessage("CM00259");
                                if (DialogResult.No == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                                {
                                    return;
                                }

                            }

                            lblFileVersion.Text = string.Format("ファイルバージョン:{0}", fvSOU);

                            txtZenekon.Text = PFunc.ObjectToString(dr["H01"]);
                            txtGenba.Text = PFunc.ObjectToString(dr["H02"]);
                            txtGenbaCD.Text = PFunc.ObjectToString(dr["H03"]);
                            txtTantou.Text = PFunc.ObjectToString(dr["H04"]);
                            txtTantouTel.Text = PFunc.ObjectToString(dr["H05"]);
                            txtTou.Text = PFunc.ObjectToString(dr["H06"]);
                            txtKai.Text = PFunc.ObjectToString(dr["H07"]);
                            txtKouku.Text = PFunc.ObjectToString(dr["H08"]);
                            txtBui1.Text = PFunc.ObjectToString(dr["H09"]);
                            txtBui2.Text = PFunc.ObjectToString(dr["H10"]);
                            txtHannyubi.Text = PFunc.ObjectToString(dr["H11"]);
                            txtHinsyu.Text = PFunc.ObjectToString(dr["H12"]);

                            sVal = PFunc.ObjectToString(dr["H13"]);
                            if (!PFunc.IsEmpty(sVal))
                            {
                                // The arrival time is split at the first colon only, and each part
                                // is formatted to two digits, so 9:5 becomes 09:05. A value with
                                // no colon leaves the box empty.
                                string[] sVals = sVal.Split(":".ToCharArray(), 2);
                                if (sVals != null && sVals.Length >= 2)
                                {
                                    txtHannyuTime.Text = 
                                        string.Format(
                                            "{0:00}:{1:00}"
                                            ,PFunc.StringToInt(sVals[0],0)
                                            ,PFunc.StringToInt(sVals[1],0));
                                }
                            }

                            txtRowCount.Text = PFunc.ObjectToInt(dr["H15"]).ToString();
                            txtJyuryou.Text = PFunc.ObjectToDecimal(dr["H16"]).ToString();
                            txtBikou.Text = PFunc.ObjectToString(dr["H17"]);

                            sVal = PFunc.ObjectToString(dr["H18"]);
                            // H18 holds a processing-method code. The five codes below get their
                            // labels, and any other value leaves the box empty.
                            if (sVal == "Z")
                            {
                                txtKakouMethod.Text = "在来";
                            }
                            else if (sVal == "S")
                            {
                                txtKakouMethod.Text = "精密";
                            }
                            else if (sVal == "Y")
                            {
                                txtKakouMethod.Text = "溶接";
                            }
                            else if (sVal == "T")
                            {
                                txtKakouMethod.Text = "Tヘッド";
                            }
                            else if (sVal == "ZS")  
                            {
                                txtKakouMethod.Text = "在来･精密";
                            }
                        }
                        else
                        {
                            // A Header table with no rows is reported as CM00271, but the detail
                            // rows below are still loaded.
                            ErrMsg = new ErrorMessage("CM00271");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // データ情報
                        fgdDetail.Redraw = false;
                        // Each Detail record takes two grid rows. With one fixed row, three
                        // records make 1 + 6 = 7 rows, and record k (counting from 0) starts at
                        // row 1 + 2k.
                        fgdDetail.Rows.Count = fgdDetail.Rows.Fixed + ds.Tables["Detail"].Rows.Count * 2;
                        // Starts at row 1, the first row below the single header row, and advances
                        // by 2 per record.
                        int nRow = 1;
                        int nIntVal = 0;
                        string sKeijyouCD = "";
                        string sKyoCD = "";

                        foreach (DataRow dr in ds.Tables["Detail"].Rows)
                        {
                            sVal = PFunc.ObjectToString(dr["D01"]);
                            // 行No
                            CellRange cr = fgdDetail.GetCellRange(nRow, 0, nRow + 1, 0);
                            // Column 0 is merged over both rows so the row number shows once per
                            // record; the grid's custom merging mode, set in the designer, is what
                            // lets MergedRanges take effect.
                            fgdDetail.MergedRanges.Add(cr, true);
                            fgdDetail.SetData(nRow, "ROWNO", sVal);

                            //形状
                            // 形状コード
                            sVal = PFunc.ObjectToString(dr["D02"]);
                            // The shape code is left-padded to four digits, so 12 becomes 0012,
                            // and the same text names the shape image file below.
                            sKeijyouCD = PFunc.ObjectToString(dr["D02"]).PadLeft(4, '0');
                            fgdDetail.SetData(nRow, "KEIJYOUCD", sKeijyouCD);

                            // A positive D19 value is shown in the second row as two digits, for
                            // example 3 as 03. Zero or less leaves that cell empty.
                            nIntVal = PFunc.ObjectToInt(dr["D19"]);
                            if (nIntVal > 0)
                            {
                                //状態
                                fgdDetail.SetData(nRow + 1, "KEIJYOUCD", nIntVal.ToString("00"));
                            }

                            cr = fgdDetail.GetCellRange(nRow, 2, nRow + 1, 2);
                            fgdDetail.MergedRanges.Add(cr, true);

                            int nTurn = 0;
                            // D20 is optional, and files without that column show the image
                            // unflipped.
                            if (ds.Tables["Detail"].Columns.Contains("D20"))
                            {
                                nTurn = PFunc.ObjectToInt(dr["D20"]);
                            }
                            //形状図アイコン
                            sVal = string.Format(@"{0}\Bmp\Shape\{1}.jpg"
                                                , new DirectoryInfo(Application.StartupPath).Parent.FullName
                                                , sKeijyouCD);

                            // The image is loaded from Bmp\Shape under the parent of the startup
                            // folder, for example ..\Bmp\Shape\0012.jpg.
                            Image imgData = PFunc.GetImageFormFile(sVal);
                            // The lowest bit of D20 flips the image left to right. The second bit
                            // applies Rotate180FlipX, which is a top-to-bottom flip. A value of 3
                            // applies both and ends up as a 180-degree turn.
                            if ((nTurn & 1) > 0)
                            {
                                // 左右反転
                                imgData.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            }
                            if ((nTurn & 2) > 0)
                            {
                                //上下反転
                                imgData.RotateFlip(RotateFlipType.Rotate180FlipX);
                            }
                            fgdDetail.SetCellImage(nRow, 2, imgData);


                            // ①～⑧
                            for (int i = 0; i < 8; i++)
                            {
                                // For i from 0 to 7, D03 to D10 go into columns 3 to 10 of the
                                // first row; for example, i = 0 puts D03 under ①.
                                sVal = string.Format("D{0:00}", i + 3);
                                nIntVal = PFunc.ObjectToInt(dr[sVal]);
                                fgdDetail.SetData(nRow, i + 3, nIntVal);
                                if (i < 2)
                                {
                                    // ⑨⑩
                                    sVal = string.Format("D{0:00}", i + 11);
                                    // For i = 0 and 1, the second row gets D11 and D12, shown
                                    // under ⑨ and ⑩.
                                    nIntVal = PFunc.ObjectToInt(dr[sVal]);
                                    fgdDetail.SetData(nRow + 1, i + 3, nIntVal);
                                }
                                else if (i < 7 && ds.Tables["Detail"].Columns.Count == 25)
                                {
                                    // Only when Detail has exactly 25 columns do i = 2 to 6 read
                                    // D25 to D29 into the second row, under ⑪ to ⑮. i = 7 never
                                    // fills the second row, which matches the blank lower caption
                                    // of the ⑧ column.
                                    sVal = string.Format("D{0:00}", i + 23);
                                    nIntVal = PFunc.ObjectToInt(dr[sVal]);
                                    fgdDetail.SetData(nRow + 1, i + 3, nIntVal);
                                }
                            }

                            // 材質径
                            sKyoCD = PFunc.ObjectToString(dr["D13"]).PadLeft(5, '0');
                            // The material code is padded to five digits, for example 7 to 00007,
                            // and looked up in the name map; when no name is found, the padded
                            // code is shown.
                            sVal = PFunc.ObjectToString(_hashKyodo[sKyoCD]);
                            if (PFunc.IsEmpty(sVal)) sVal = sKyoCD;
                            fgdDetail.SetData(nRow, "KYODO", sVal); 

                            // The diameter in the second row is padded to three digits, for
                            // example 16 as 016.
                            sVal = PFunc.ObjectToString(dr["D14"]).PadLeft(3, '0');
                            fgdDetail.SetData(nRow + 1, "KYODO", sVal);

                            // 切寸・本数
                            nIntVal = PFunc.ObjectToInt(dr["D15"]);
                            // Cut length goes in the first row and piece count in the second. Both
                            // use the ##,### format, so zero shows blank.
                            fgdDetail.SetData(nRow, "LENGTH", nIntVal);

                            nIntVal = PFunc.ObjectToInt(dr["D16"]);
                            fgdDetail.SetData(nRow + 1, "LENGTH", nIntVal);

                            // 備考
                            sVal = PFunc.ObjectToString(dr["D17"]);
                            fgdDetail.SetData(nRow, "COMMENT", sVal);

                            sVal = PFunc.ObjectToString(dr["D18"]);
                            fgdDetail.SetData(nRow + 1, "COMMENT", sVal);

                            nRow += 2;
                        }

                        // XmlDocument内のXmlReaderを閉じる
                        xnr.Close();
                    }
                    else
                    {
                        // Fewer than two tables after parsing is reported as CM00271, the same
                        // message shown for an unsupported extension.
                        ErrMsg = new ErrorMessage("CM00271");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    ErrMsg = new ErrorMessage("CM00254");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00256");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit, including the early returns, so the extracted files are
                // removed and the grid repaints even after a failure.
                DeleteDir(strTempPath);
                fgdDetail.Redraw = true;
            }
        }

        // フォルダを削除する
        private void DeleteDir(string strDir)
        {
            try
            {
                if (Directory.Exists(strDir))
                {
                    // Deletes the folder with all its contents. A failure, such as a file that is
                    // still open, is only logged, and the caller carries on.
                    Directory.Delete(strDir, true);
                }

            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// アセンブリバーションを取得する
        /// </summary>
        private string GetAssemblyVersion()
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            return assembly.GetName().Version.ToString();
        }

    }
}
