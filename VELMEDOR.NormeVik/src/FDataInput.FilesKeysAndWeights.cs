/*
 * Handles housekeeping for the instruction-input form. It copies .jpg images between a temporary
 * folder and a per-machining-number folder under the Bmp folder in the application's parent
 * directory, deletes those folders, and runs a bundled executable chosen by processor address
 * width. It routes the keypad decimal key, F2 and F3 to lookup dialogs or toggles, and sets
 * tooltips and button availability. It also trims a combo box to a byte limit, copies checked
 * detail rows into a fresh entry, and totals weights over grouped detail rows. It also turns the
 * stored sort settings into an ORDER BY string for the printed list. Most handlers catch
 * exceptions, write them with Log.WriteExceptionLog and return quietly, so failures show up only
 * in the log.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using VELMEDOR.NCFrameWork;
using System.Text;
using System.Data;
using System.Linq;
using System.Management;
using VELMEDOR.DINServerObject;
using System.Diagnostics.Eventing.Reader;
using Ionic.Zip;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 指示入力機能。
    /// </summary>
    public partial class FDataInput : BaseForm
    {
        #region ファイルコピー
        /// <summary>
        /// ファイルとディレクトリを含むサブツリーを 1 つ、新しい場所にコピーする方法を示す。
        /// </summary>
        /// <param name="nKakouNo">加工番号</param>
        /// <param name="bFlag">フラグ</param>
        /// <param name="strTemp">CADフォルダのフルパス</param>
        private void CopyTempFile(int nKakouNo, bool bFlag, string strTemp)
        {
            //ファイルを移動する先のディレクトリ
            string strOldPath = "";
            //ファイルを移動する元のディレクトリ
            string strNewPath = "";

            // With bFlag set, the source is Bmp\Temp\strTemp and the destination is
            // Bmp\CustomShape\nKakouNo, both under the parent of the startup folder; with bFlag
            // clear the two are swapped. For example, a startup path of C:\App\bin, strTemp "X"
            // and nKakouNo 12 copy from C:\App\Bmp\Temp\X to C:\App\Bmp\CustomShape\12\ when bFlag
            // is true.
            if (bFlag)//フラグ ON の場合、一時フォルダからBMP指定フォルダへコピー
            {
                //ファイルを移動する元のディレクトリ
                strNewPath = string.Format(@"{0}\Bmp\Temp\" + strTemp, new DirectoryInfo(Application.StartupPath).Parent.FullName);
                // A machining number of 0 or less leaves the CustomShape path unset in either
                // direction, which ends the method at the empty check below.
                if (nKakouNo > 0)
                {
                    //ファイルを移動する先のディレクトリ
                    strOldPath = string.Format(@"{0}\Bmp\CustomShape\{1}\", new DirectoryInfo(Application.StartupPath).Parent.FullName, nKakouNo);
                }
            }
            else//フラグ OFF の場合、BMP指定フォルダから一時フォルダへコピー
            {
                //ファイルを移動する先のディレクトリ
                strOldPath = string.Format(@"{0}\Bmp\Temp\" + strTemp, new DirectoryInfo(Application.StartupPath).Parent.FullName);
                if (nKakouNo > 0)
                {
                    //ファイルを移動する元のディレクトリ
                    strNewPath = string.Format(@"{0}\Bmp\CustomShape\{1}\", new DirectoryInfo(Application.StartupPath).Parent.FullName, nKakouNo);
                }
            }

            // Stops before touching the disk when either path is still unset, so no folder is
            // created for an unnumbered job.
            if (PFunc.IsEmpty(strNewPath) || PFunc.IsEmpty(strOldPath))
            {
                return;
            }

            // フォルダが存在しない場合、新しく作成する
            if (!Directory.Exists(strNewPath))
            {
                // The source folder is created too, so that Directory.GetFiles below never fails
                // on a missing folder; on a first run it simply finds no files and leaves an empty
                // folder behind.
                Directory.CreateDirectory(strNewPath);
            }

            // フォルダが存在しない場合、新しく作成する
            if (!Directory.Exists(strOldPath))
            {
                Directory.CreateDirectory(strOldPath);
            }

            // Under the .NET search rule for three-letter extensions this pattern also matches
            // extensions that merely begin with jpg, but not .jpeg files.
            string strExt = "*.jpg";

            //jpgファイルをすべて取り出す
            string[] sFilePaths = Directory.GetFiles(strNewPath, strExt);

            // 移動元フォルダのファイルを移動先フォルダへコピー
            for (int i = 0; i < sFilePaths.Length; i++)
            {
                // Each file is copied into the destination folder under its own file name,
                // so the copy keeps its file name. Only files
                // directly in the source folder with a .jpg extension are taken, and an existing
                // file of the same name at the destination is overwritten.
                File.Copy(sFilePaths[i], Path.Combine(strOldPath, Path.GetFileName(sFilePaths[i])), true);

                //一時フォルダのファイルを削除
                if (!PFunc.IsEmpty(strTemp) & bFlag)
                {
                    // Deleting after each copy turns the temp-to-CustomShape direction into a
                    // move, as long as strTemp is non-empty; the reverse direction leaves the
                    // CustomShape images in place. No exception is caught here, so an IO error
                    // goes to the caller, and files already handled stay where they were moved.
                    File.Delete(sFilePaths[i]);

                }
            }
        }

        /// <summary>
        /// 削除予定のフォルダを削除
        /// </summary>
        /// <param name="strDir">削除するフォルダ</param>
        private void DeleteDir(string strDir)
        {
            // Recursive delete of a whole folder tree; any IO or access error is logged and
            // swallowed, so the caller cannot tell whether the folder is still there.
            try
            {
                if (Directory.Exists(strDir))
                {
                    Directory.Delete(strDir, true);
                }
            }
            catch (Exception e)
            {
                Log.WriteExceptionLog(e);
            }
        }

        /// <summary>
        /// システムのビット数を確認する
        /// <return>取得出来ない場合、空白</return>
        /// <return>32または64で返します。</return>
        /// </summary>
        private string Distinguish64or32System()
        {
            // Asks WMI on the local machine for the AddressWidth of each Win32_Processor instance
            // and keeps the last value read, such as "64". If the query returns no instances or
            // throws, the result is an empty string, which callers comparing with "64" treat the
            // same as 32-bit.
            try
            {
                string returnValue = string.Empty;

                // WMIに接続するにはシステムアカウントで接続する。
                ConnectionOptions connectionOption = new ConnectionOptions();
                ManagementScope managementScope = new ManagementScope("\\\\localhost", connectionOption);

                // Win32_Processor呼び出し
                ObjectQuery objectQuery = new ObjectQuery("select AddressWidth from Win32_Processor");

                // 情報
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);

                // 取得した情報をループ処理で回す。
                foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                {
                    // Overwritten on each pass, so with several processors only the last one's
                    // width is returned.
                    returnValue = managementObject["AddressWidth"].ToString();
                }

                return returnValue;
            }
            catch (Exception error)
            {
                Log.WriteExceptionLog(error);
                return string.Empty;
            }
        }

        /// <summary>
        /// システムビットにあわせてインストールする
        /// </summary>
        /// <param name="args">引数</param>
        /// <returns>True:成功、False:失敗</returns>
        private object UpdateMail(object[] args)
        {
            // Runs one of two executables from the startup folder, picked by
            // Distinguish64or32System, with the argument "/q", no window and redirected standard
            // streams, and blocks the UI thread until it exits. The result is a boxed bool: true
            // once the process has started and exited, and false when starting it throws, for
            // example because the file is missing. The exit code is not read.
            Process prcUpdate = new Process();
            bool bReturn = false;

            try
            {

                string strFilePath = "";

                // 動作OSによってフォルダを指定
                // 64bit
                if (Distinguish64or32System() == "64")
                {
                    // Only an exact "64" selects the x64 file; "32", an empty string from a failed
                    // query, or any other value falls through to the x86 file.
                    strFilePath = Application.StartupPath + "\\" + "NDP40-KB2402064-x64.exe";
                }
                else
                {
                    strFilePath = Application.StartupPath + "\\" + "NDP40-KB2402064-x86.exe";

                }

                //起動するファイルのパスを指定
                prcUpdate.StartInfo.FileName = strFilePath;

                // 引数
                prcUpdate.StartInfo.Arguments = "/q ";

                //コマンド プロンプト ウィンドウを開かずにプロセスを開始する
                prcUpdate.StartInfo.UseShellExecute = false;
                prcUpdate.StartInfo.RedirectStandardInput = true;//入力

                //プロセスの出力（標準出力）を取得
                prcUpdate.StartInfo.RedirectStandardOutput = true;
                //プロセスの出力（標準エラー）を取得
                prcUpdate.StartInfo.RedirectStandardError = true;
                //コマンドプロンプト非表示
                prcUpdate.StartInfo.CreateNoWindow = true;

                //起動
                prcUpdate.Start();

                // プロセスの終了を待機します。
                prcUpdate.WaitForExit();

                if (prcUpdate.HasExited == true)
                {
                    bReturn = true;
                }
            }

            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                // Runs in every path, including after a failed Start, so the Process handle is
                // always released before the result is returned.
                prcUpdate.Close();
            }
            return bReturn;
        }
        #endregion

        /// <summary>
        /// 加工番号指定フォルダを削除する。
        /// </summary>
        /// <param name="nKakouNo">加工番号</param>
        private void DelDirectory(int nKakouNo)
        {
            // Removes the same Bmp\CustomShape\nKakouNo folder that CopyTempFile fills, together
            // with every image stored in it for that machining number.
            try
            {
                string strOldPath = "";

                // For a number of 0 or less the path stays empty; Directory.Exists returns false
                // for an empty string, so the method returns without deleting anything.
                if (nKakouNo > 0)
                {
                    //削除するディレクトリ
                    strOldPath = string.Format(@"{0}\Bmp\CustomShape\{1}\", new DirectoryInfo(Application.StartupPath).Parent.FullName, nKakouNo);
                }

                // フォルダが存在しない場合、処理を終了する
                if (!Directory.Exists(strOldPath))
                {
                    return;
                }

                //指定フォルダを削除
                Directory.Delete(strOldPath, true);
            }
            catch (Exception e)
            {
                Log.WriteExceptionLog(e);
            }
        }

        #region ファンクションキー処理
        /// <summary>
        /// The keypad decimal key is consumed whenever it is pressed, because true is returned even
        /// outside the comment boxes. It therefore never types a character anywhere on this form.
        /// On the four comment text boxes it opens the PComment picker instead.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // KeyEventArgs splits keyData so that KeyCode drops modifier bits; Shift or Ctrl plus
            // the keypad decimal key is handled the same way.
            KeyEventArgs pressedKey = new KeyEventArgs(keyData);
            // テンキーの小数点キー
            if (pressedKey.KeyCode == Keys.Decimal)
            {
                if (ActiveControl is TextBoxPlus)
                {
                    TextBoxPlus txt = (TextBoxPlus)ActiveControl;
                    if (txt.Name == "txtCommentCD" || txt.Name == "txtCommentCD2" || txt.Name == "txtComment" || txt.Name == "txtComment2")
                    {
                        int iType = 0;
                        // The first comment pair (code and text) uses dialog type 3 and the second
                        // pair uses type 4; only a type 3 selection is written back into the
                        // form's own comment boxes here.
                        if (txt.Name == "txtCommentCD" || txt.Name == "txtComment")
                        {
                            iType = 3;
                        }
                        else
                        {
                            iType = 4;
                        }
                        using (PComment dialogForm = new PComment(iType))
                        {
                            if (DialogResult.OK == dialogForm.ShowDialog(this))
                            {
                                if (iType == 3)
                                {
                                    txtCommentCD.Text = dialogForm.CommentCD;
                                    txtComment.Text = dialogForm.Comment;
                                }
                            }
                            dialogForm.Dispose();
                        }
                    }
                }

                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Ｆ２キーが押下された際のイベント
        /// </summary>
        protected override void DoActionF2()
        {
            // Follows the focus chain DetailInput, then ProcessDetail, then TextBoxPlus to find
            // the box being edited in a detail row. When focus is directly on a form-level text
            // box, the else branch further down handles it. Read-only boxes in a detail row are
            // skipped.
            if (ActiveControl is DetailInput)
            {
                DetailInput detailInput = (DetailInput)ActiveControl;
                if (detailInput.ActiveControl is ProcessDetail)
                {
                    ProcessDetail processDetail = (ProcessDetail)detailInput.ActiveControl;
                    if (processDetail.ActiveControl is TextBoxPlus)
                    {
                        TextBoxPlus txt = (TextBoxPlus)processDetail.ActiveControl;
                        if (txt.Name == "txtKeijyouCD" && !txt.ReadOnly)
                        {
                            // The shape list starts from the code already typed and is narrowed by
                            // the form's current _strHinsyuCD and _strKakouMethodCD; the chosen
                            // KeijyouCD replaces the text only on OK.
                            using (PShapeList dialogForm = new PShapeList(txt.Text, _strHinsyuCD, _strKakouMethodCD, "FDataInput"))
                            {
                                if (DialogResult.OK == dialogForm.ShowDialog(this))
                                {
                                    txt.Text = dialogForm.KeijyouCD;
                                }
                                dialogForm.Dispose();
                            }

                            // 次のコントロールへフォーカスを移す
                            processDetail.SelectNextControl(processDetail.ActiveControl, true, true, true, false);

                        }
                        else if ((txt.Name == "txtCommentCD" || txt.Name == "txtCommentCD2" || txt.Name == "txtComment" || txt.Name == "txtComment2") && !txt.ReadOnly)
                        {
                            int iType = 0;
                            if (txt.Name == "txtCommentCD" || txt.Name == "txtComment")
                            {
                                iType = 3;
                            }
                            else
                            {
                                iType = 4;
                            }
                            using (PComment dialogForm = new PComment(iType))
                            {
                                if (DialogResult.OK == dialogForm.ShowDialog(this))
                                {
                                    // Type 3 fills the row's first comment code and text, and type
                                    // 4 fills the second pair, so each box updates the pair it
                                    // belongs to.
                                    if (iType == 3)
                                    {
                                        processDetail.CommentCD = dialogForm.CommentCD;
                                        processDetail.Comment = dialogForm.Comment;
                                    }
                                    else
                                    {
                                        processDetail.CommentCD2 = dialogForm.CommentCD;
                                        processDetail.Comment2 = dialogForm.Comment;
                                    }
                                }
                                dialogForm.Dispose();
                            }
                        }
                    }
                }

            }
            else if (ActiveControl is TextBoxPlus)
            {
                TextBoxPlus txt = (TextBoxPlus)ActiveControl;
                // The form-level comment boxes do not check ReadOnly, unlike the detail-row branch
                // above.
                if (txt.Name == "txtCommentCD" || txt.Name == "txtCommentCD2" || txt.Name == "txtComment" || txt.Name == "txtComment2")
                {
                    int iType = 0;
                    if (txt.Name == "txtCommentCD" || txt.Name == "txtComment")
                    {
                        iType = 3;
                    }
                    else
                    {
                        iType = 4;
                    }
                    using (PComment dialogForm = new PComment(iType))
                    {
                        if (DialogResult.OK == dialogForm.ShowDialog(this))
                        {
                            if (iType == 3)
                            {
                                txtCommentCD.Text = dialogForm.CommentCD;
                                txtComment.Text = dialogForm.Comment;
                            }
                        }
                        dialogForm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Ｆ３キーが押下された際のイベント
        /// </summary>
        protected override void DoActionF3()
        {
            // Flipping Checked raises the checkbox's CheckedChanged event just as a mouse click
            // would.
            chkKejyou.Checked = !chkKejyou.Checked;
        }

        /// <summary>
        /// While _bSelected is set, the next window message of any kind is not passed to the base
        /// class. It is used instead to move focus into detailInput, after which the flag is
        /// cleared so that only one message is taken. If focusing throws before the flag is
        /// cleared, that message is dropped and the flag stays set, so the next message tries
        /// again.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (_bSelected)
                {
                    this.ActiveControl = detailInput;
                    detailInput.Detail_Focous();
                    _bSelected = false;
                    return;
                }
            }
            catch
            {
                return;
            }
            base.WndProc(ref m);
        }
        #endregion

        #region 権限別の制御
        /// <summary>
        /// 権限
        /// </summary>
        protected override void SetPowerLevel()
        {
            // Each tooltip text is loaded through ErrorMessage by its message code. ErrMsg is
            // reused for every control and ends up holding the last text loaded. The three QR
            // buttons share one code.
            ErrMsg = new ErrorMessage("CM91301");
            toolTip.SetToolTip(btnCAD, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91302");
            toolTip.SetToolTip(btnGetD, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91303");
            toolTip.SetToolTip(btnAmountDetail, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91304");
            toolTip.SetToolTip(btnKakouDetail, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91305");
            toolTip.SetToolTip(btnSum, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91306");
            toolTip.SetToolTip(btnSadamuShakuSum, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91307");
            toolTip.SetToolTip(btnKakouButuSum, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91308");
            toolTip.SetToolTip(btnFileOut, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91309");
            toolTip.SetToolTip(btnMail, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91310");
            toolTip.SetToolTip(btnSoftBankQR, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91310");
            toolTip.SetToolTip(btnAuQR, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91310");
            toolTip.SetToolTip(btnDocomoQR, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91311");
            toolTip.SetToolTip(btnRowGo, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91312");
            toolTip.SetToolTip(btnAdd, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91313");
            toolTip.SetToolTip(btnDel, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91314");
            toolTip.SetToolTip(btnClear, ErrMsg.ErrorMsg);
            // The All Clear tooltip depends on whether the form is creating a new entry or editing
            // an existing one, so this method has to run after _bIsNew is set.
            if (_bIsNew)
            {
                ErrMsg = new ErrorMessage("CM91315");
            }
            else
            {
                ErrMsg = new ErrorMessage("CM91316");
            }
            toolTip.SetToolTip(btnAllClear, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91317");
            toolTip.SetToolTip(btnOK, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91319");
            toolTip.SetToolTip(txtCommentCD, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91320");
            toolTip.SetToolTip(chkKejyou, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91321");
            toolTip.SetToolTip(chkCheck, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91322");
            toolTip.SetToolTip(btnPaint, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91323");
            toolTip.SetToolTip(btnRowCopy, ErrMsg.ErrorMsg);
            ErrMsg = new ErrorMessage("CM91324");
            toolTip.SetToolTip(btnRowCopyToEnd, ErrMsg.ErrorMsg);

            // When _am05DC.AM05002 is empty, the mail button and the three QR buttons are
            // disabled. base.SetPowerLevel runs afterwards, so anything it sets on these controls
            // takes precedence.
            if (PFunc.IsEmpty(_am05DC.AM05002))
            {
                btnMail.Enabled = false;
                btnSoftBankQR.Enabled = false;
                btnAuQR.Enabled = false;
                btnDocomoQR.Enabled = false;
            }
            base.SetPowerLevel();
        }
        #endregion

        /// <summary>
        /// 入力バイト数の制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboAM10GBTT_TextChanged(object sender, EventArgs e)
        {
            // Limits the text by bytes in Encoding.Default, the system ANSI code page, rather than
            // by characters. It keeps the longest prefix that fits MaxLength. With a limit of 4
            // and a code page in which each kana takes two bytes, "ABあい" (6 bytes) is cut to "ABあ"
            // (4 bytes). MaxLength must hold the byte limit; at 0 any non-empty text is cleared.
            // Setting Text fires this handler again, but the shortened text then passes the check.
            int iLength = cboAM10GBTT.MaxLength;
            if (Encoding.Default.GetByteCount(cboAM10GBTT.Text) > iLength)
            {
                string strTemp = "";
                for (int i = 0; i < cboAM10GBTT.Text.Length; i++)
                {
                    string strVal = cboAM10GBTT.Text.Substring(0, i);
                    if (Encoding.Default.GetByteCount(strVal) <= iLength)
                    {
                        strTemp = strVal;
                    }
                }
                cboAM10GBTT.Text = strTemp;
                // Puts the caret at the end of the shortened text, because replacing Text would
                // otherwise move it to the start.
                cboAM10GBTT.SelectionStart = cboAM10GBTT.Text.Length;
            }
        }

        /// <summary>
        /// 選択行のコピー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRowCopyToEnd_Click(object sender, EventArgs e)
        {
            // Copies every checked detail row with SetDetail before any prompt is shown, so the
            // copies reflect the grid as it stood when the button was clicked, unsaved edits
            // included. After confirmation and an optional save, the copies become the detail list
            // of a fresh entry. With no checked rows it shows a message and does nothing else.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bool boFlg = false;
                ArrayList objRow = detailInput.GetDetail();
                ArrayList oRetRow = new ArrayList();
                for (int i = 0, j = objRow.Count; i < j; i++)
                {
                    DetailRow detailRow = (DetailRow)objRow[i];
                    if (detailRow.Check)
                    {
                        DetailRow row = new DetailRow();
                        SetDetail(detailRow, ref row, false);
                        oRetRow.Add(row);
                        boFlg = true;
                    }
                }
                if (boFlg)
                {
                    ErrMsg = new ErrorMessage("CM91325");
                    DialogResult resultYesNo = MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk);
                    if (resultYesNo == DialogResult.No)
                    {
                        return;
                    }
                    // With unsaved changes the user can save (Yes), discard and carry on (No,
                    // which falls through to the copy step), or stop (Cancel).
                    if (DetailChanged())
                    {
                        ErrMsg = new ErrorMessage("CM00114");
                        DialogResult result = MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, 
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, 
                            MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)//保存
                        {
                            if (ValidateData(false))
                            {
                                //DT Validate
                                int iR = 0;
                                string strColumnID = "";
                                // On a detail validation failure, iR and strColumnID identify the
                                // bad cell, and focus jumps to the text box named "txtKS" plus the
                                // column id; for example, column "3" in row 2 selects txtKS3 in
                                // that row.
                                if (!ValidateDataDetail(ref iR, ref strColumnID))
                                {
                                    ErrMsg = new ErrorMessage("CM00144");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    string strTarget = string.Format("txtKS{0}", strColumnID);
                                    detailInput.Detail_RowCellGo(iR, strTarget);
                                    return;
                                }
                                // Any return value above zero counts as a successful save; zero or
                                // less shows the failure message and abandons the copy.
                                if (RegisterData(false) > 0)
                                {
                                    ErrMsg = new ErrorMessage("CM00103");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    ErrMsg = new ErrorMessage("CM00104");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else if (result == DialogResult.Cancel)//キャンセル
                        {
                            return;
                        }
                    }
                    // Check is cleared on the copies, not on the original rows, so the new entry's
                    // rows do not start out selected.
                    for(int i = 0; i < oRetRow.Count;i++)
                    {
                        ((DetailRow)oRetRow[i]).Check = false;
                    }
                    // The copied rows are stored in _lstProcessDetailCopy before IsNew is cleared
                    // and InitHenkou resets the form, so they are already in place when the reset
                    // runs.
                    _lstProcessDetailCopy = oRetRow;
                    IsNew = false;
                    InitHenkou();
                }
                else
                {
                    ErrMsg = new ErrorMessage("CM00169");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

        #region 重量集計
        /// <summary>
        /// 詳細データの素材と定尺を合算した値を返す
        /// </summary>
        /// <param name="source">詳細データ</param>
        /// <returns>jyuuryou[0]:素材 jyuuryou[1]:定尺</returns>
        private string[] MergedDetailInput(ArrayList source)
        {
            // Returns two rounded strings: the summed material weight and the summed fixed-length
            // weight for all complete rows. Rows missing KeijyouCD, KyodoCD, KeiCD or LongLength
            // are left out. If anything throws, the totals accumulated so far are still rounded
            // and returned.
            decimal jyuuryou = 0;
            decimal totalSadamuShaku = 0;

            try
            {
                var list = new List<DetailRow>(source.Cast<DetailRow>());
                var targets = list.Where(x => !string.IsNullOrEmpty(x.KeijyouCD) && !string.IsNullOrEmpty(x.KyodoCD) &&
                    !string.IsNullOrEmpty(x.KeiCD) && !string.IsNullOrEmpty(x.LongLength));

                var data = new List<DetailRow>();
                targets.ToList().ForEach(x =>
                {
                    string str = "";
                    // Builds one key string per row from HantiNo, both comment codes and texts,
                    // and all 15 usage entries (kind plus cut size padded to five digits). Stored
                    // in Comment, this string makes rows group together only when all of these
                    // match as well as the four codes. UsingInfo must have at least 15 entries.
                    for (int i = 0; i < 15; i++)
                    {
                        str = str + x.UsingInfo[i].UsingKbn.ToString() + x.UsingInfo[i].CutSize.ToString().PadLeft(5, '0');
                    }
                    string comment = x.HantiNo.PadLeft(2, '0') + x.CommentCD.PadLeft(3, '0') + x.Comment.PadLeft(36, '0') +
                        x.CommentCD2.PadLeft(3, '0') + x.Comment2.PadLeft(36, '0') + str;
                    var data1 = new DetailRow();
                    data1.KeijyouCD = x.KeijyouCD;
                    data1.KyodoCD = x.KyodoCD;
                    data1.KeiCD = x.KeiCD;
                    data1.LongLength = x.LongLength;
                    data1.Comment = comment;
                    data1.LongLengthSadamuShaku = x.LongLengthSadamuShaku;
                    data1.HonsuSadamuShaku = x.HonsuSadamuShaku;
                    data1.WeightSadamuShaku = x.WeightSadamuShaku;
                    data1.Honsu = x.Honsu;
                    data.Add(data1);
                });

                //素材の集計
                data.GroupBy(x => new { x.KeijyouCD, x.KyodoCD, x.KeiCD, x.LongLength, x.Comment })
                    .Select(x => new DetailRow()
                    {
                        KeijyouCD = x.Key.KeijyouCD,
                        KyodoCD = x.Key.KyodoCD,
                        KeiCD = x.Key.KeiCD,
                        LongLength = x.Key.LongLength,
                        Comment = x.Key.Comment,
                        Honsu = PFunc.ObjectToString(x.Sum(o => PFunc.ObjectToInt(o.Honsu)))
                    }).ToList().ForEach(obj =>
                    {
                        // Always finds a row, because each group came from data. The fixed-length
                        // fields of the group's first row stand for the whole group, and any
                        // differing values in its other rows are ignored.
                        DetailRow val = data.FirstOrDefault(x => x.KeijyouCD == obj.KeijyouCD && x.KyodoCD == obj.KyodoCD && x.KeiCD == obj.KeiCD && x.LongLength == obj.LongLength && x.Comment == obj.Comment);
                        obj.LongLengthSadamuShaku = val.LongLengthSadamuShaku;
                        obj.HonsuSadamuShaku = val.HonsuSadamuShaku;
                        obj.WeightSadamuShaku = val.WeightSadamuShaku;

                        jyuuryou += GetTotalJyuuryou(obj);
                        totalSadamuShaku += GetTotalSadamuShaku(obj);
                    });

            }
            catch (Exception e)
            {
                Log.WriteExceptionLog(e);
            }

            return new string[] { PFunc.DigitMarume(string.Empty, jyuuryou, 1, detailInput.Digitnumber), PFunc.DigitMarume(string.Empty, totalSadamuShaku, 1, detailInput.Digitnumber) };
        }

        //定尺計算
        private decimal GetTotalSadamuShaku(DetailRow processDetail)
        {
            // Starts from the stored fixed-length weight, length and count. When GetTekizai
            // accepts the length and count, its fixed length and count replace the stored ones,
            // and the weight is recomputed with CalcJyuuryou from the KeiCD unit value in AM32005.
            // An empty LongLength or Honsu returns 0 even if a stored weight exists. A non-empty
            // KeiCD requires _htKeiMst to be non-null and to contain that code.
            int ld , honsu;
            decimal totalSadamuShaku = 0;
            int nSadamuSaku, nSadamuHonsu;
            string sadamushaku = processDetail.WeightSadamuShaku;
            string ylength = processDetail.LongLengthSadamuShaku;
            string hohsu = processDetail.HonsuSadamuShaku;
            if (!PFunc.IsEmpty(processDetail.LongLength) && !PFunc.IsEmpty(processDetail.Honsu))
            {
                ld = PFunc.StringToInt(processDetail.LongLength, 0);
                honsu = PFunc.StringToInt(processDetail.Honsu, 0);
                if (detailInput.GetTekizai(ld, honsu, out nSadamuSaku, out nSadamuHonsu))
                {
                    ylength = nSadamuSaku.ToString();
                    hohsu = nSadamuHonsu.ToString();
                }

                if (!PFunc.IsEmpty(processDetail.KeiCD))
                {
                    DataRow row = (DataRow)_htKeiMst[processDetail.KeiCD];
                    decimal keijyou = PFunc.ObjectToDecimal(row["AM32005"]);
                    sadamushaku = CalcJyuuryou(keijyou, ylength, hohsu).ToString();
                }
                totalSadamuShaku = PFunc.StringToDecimal(sadamushaku,0);
            }
            return totalSadamuShaku;
        }
        //尺換算重量計算
        private decimal GetTotalJyuuryou(DetailRow processDetail)
        {
             // Weight from the actual length and count, using the AM32005 unit value of KeiCD; 0
             // when the master table is not loaded or has no entry for the code.
             decimal jyuuryou = 0;
            if (_htKeiMst != null && _htKeiMst[processDetail.KeiCD] != null)
            {
                DataRow row = (DataRow)_htKeiMst[processDetail.KeiCD];
                decimal keijyou = PFunc.ObjectToDecimal(row["AM32005"]);
                jyuuryou = CalcJyuuryou(keijyou, processDetail.LongLength, processDetail.Honsu);
            }
         
            return jyuuryou;
        }
        #endregion
        
        /// <summary>
        /// 並び順の設定を（SQLの）ソート文に変換する
        /// </summary>
        /// <returns>ソート文</returns>
        private string GetStrSort()
        {
            // Each character of Jun is a 1-based index into arrSort, and the same position in
            // Junban gives the direction, '1' for DESC and anything else for ASC. Reading stops at
            // the first '0'. For example, Jun "310" with Junban "10" gives "AD02021 DESC,AD01003
            // ASC". An empty Jun gives an empty string. On an error, such as a Junban shorter than
            // Jun, the error is logged and the clauses built so far are returned.
            StringBuilder strRtn = new StringBuilder();
            try
            {
                string[] arrSort = "AD01003,AD01012,AD02021,AD02020,AD02003,AD02004,AD02022".Split(',');
                string strJun = Jun;
                string strJunban = Junban;
                char[] arrJun = strJun.ToCharArray();
                char[] arrJunban = strJunban.ToCharArray();

                if (!PFunc.IsEmpty(strJun))
                {
                    int iCnt = 0;
                    int iJun = 0;
                    foreach (char c in arrJun)
                    {
                        if (PFunc.ObjectToString(c) == "0")
                        {
                            break;
                        }
                        iJun = PFunc.ObjectToInt(c);
                        strRtn.Append(arrSort[iJun - 1]);
                        if (arrJunban[iCnt] == '1')
                        {
                            strRtn.Append(" DESC,");
                        }
                        else
                        {
                            strRtn.Append(" ASC,");
                        }
                        iCnt++;
                    }

                }
            }
            catch (Exception e)
            {
                Log.WriteExceptionLog(e);
            }
            // Removes the comma left after the last clause.
            return strRtn.ToString().TrimEnd(',');
        }

        /// <summary>
        /// Prints the list report for the checked rows of the current machining number. It refuses
        /// when _am05DC.AM05002 is set, when no row is checked, or when the details have unsaved
        /// changes, since the rows are read back through ServiceApi by machining number and row
        /// number. The options dialog decides fixed-length mode, background color, comment and page
        /// count.
        /// </summary>
        private void btnEFU_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {

                if (!PFunc.IsEmpty(_am05DC.AM05002))
                {
                    ErrMsg = new ErrorMessage("CM00205");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                int iLine = 0;

                //選択行の取得
                ArrayList objRow = detailInput.GetDetail();
                ArrayList objWhere = new ArrayList();
                foreach (DetailRow detailRow in objRow)
                {
                    if (detailRow.Check)
                    {
                        AD02KAKMDC row = new AD02KAKMDC();
                        row.AD02001 = _nKakouNo;
                        row.AD02002 = detailRow.RowNo;
                        objWhere.Add(row);
                        iLine++;
                    }
                }
                if (iLine == 0)
                {
                    ErrMsg = new ErrorMessage("CM00676");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Changes must be saved first; unlike the row copy, this handler offers no save
                // prompt and simply stops.
                if (DetailChanged())
                {
                    ErrMsg = new ErrorMessage("CM00675");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                bool bEFUSadamu = false;
                int comment = 0;
                int EFUBackColor = 0;
                int pagecount = 0;
                using (PEFUMsg wMsgForm = new PEFUMsg())
                {
                    wMsgForm.ShowDialog(this);
                    // A positive Result turns on fixed-length mode, -1 cancels, and any other
                    // value prints without fixed-length mode.
                    if (wMsgForm.Result > 0)//OK
                    {
                        bEFUSadamu = true;
                    }
                    else if (wMsgForm.Result == -1)//キャンセル
                    {
                        return;
                    }
                    EFUBackColor = wMsgForm.EFUBackColor;
                    comment = wMsgForm.Comment;
                    pagecount = wMsgForm.PageCount;
                    wMsgForm.Dispose();
                }

                //ソート順
                string sort = GetStrSort();

                //データ取得
                DataSet ds = ServiceApi.GetEFUList(null, bEFUSadamu, comment, sort, objWhere);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables["EFULIST"].Rows.Count > 0)
                {
                    // In fixed-length mode each result row gets the fixed length and count from
                    // GetTekizai in AD02029 and AD02030. AD02024 is recomputed from the actual
                    // length and count, mirroring GetTotalJyuuryou. Any non-empty AD02021 code
                    // must exist in _htKeiMst.
                    if (bEFUSadamu)
                    {
                        DataTable kakouDT = ds.Tables["EFULIST"];
                        for (int i = 0; i < kakouDT.Rows.Count; i++)
                        {
                            DataRow objRw = kakouDT.Rows[i];
                            int pnSadamuSaku, pnSadamuHonsu;
                            int ld = PFunc.ObjectToInt( objRw["AD02022"]);
                            int honsu = PFunc.ObjectToInt(objRw["AD02023"]);
                            if (detailInput.GetTekizai(ld, honsu, out pnSadamuSaku, out pnSadamuHonsu))
                            {
                                objRw["AD02029"] = pnSadamuSaku;
                                objRw["AD02030"] = pnSadamuHonsu;
                            }

                            string keicd = PFunc.ObjectToString(objRw["AD02021"]);
                            if (!PFunc.IsEmpty(keicd))
                            {
                                DataRow row = (DataRow)_htKeiMst[keicd];
                                objRw["AD02024"] = CalcJyuuryou(PFunc.ObjectToDecimal(row["AM32005"]), ld.ToString(), honsu.ToString());
                            }
                        }
                    }

                    // The preview opens only when at least one printer is installed; otherwise a
                    // message is shown instead.
                    if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0)
                    {

                        using (PPreview pForm = new PPreview())
                        {
                            pForm.ReportCD = ReportCode.EFuList;
                            pForm.DataSource = ds;
                            pForm.EFUColor = EFUBackColor;
                            pForm.PageCount = pagecount;
                            //プレビュー起動
                            pForm.ShowDialog(this);
                            // EFUDir is created only after the preview reports that it printed,
                            // and only if it does not exist yet.
                            if (pForm.PrintF && !Directory.Exists(EFUDir))
                            {
                                Directory.CreateDirectory(EFUDir);
                            }
                            pForm.Dispose();
                        }
                    }
                    else
                    {
                        ErrMsg = new ErrorMessage("CM90005");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

        /// <summary>
        /// 切断状態チェック変更時
        /// </summary>
        private void chkAD01040_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons are usable only while the checkbox is ticked; clearing it
            // disables them but keeps whichever one was selected.
            if (chkAD01040.Checked)
            {
                rbAD01040_1.Enabled = true;
                rbAD01040_2.Enabled = true;
            }
            else
            {
                rbAD01040_1.Enabled = false;
                rbAD01040_2.Enabled = false;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose call
            // (disposing true), never from a finalizer; base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
