/*
 * Lets the user type or load a SQL batch and runs it against the database in one transaction,
 * committing only when the execution call reports success. btnOpen fills txtSql from a file and
 * stores that file's folder in WorkDir for the next dialog. btnExecute sends the whole text in a
 * single ExecSql call and reports the outcome with one message.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// DB更新クエリ画面：入力した(またはファイルから読み込んだ)SQLをデータベースに実行する
    /// </summary>
    public partial class PExecuteSql : BaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PExecuteSql()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ファイル読込ボタンをクリックした場合
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.InitialDirectory = WorkDir;
                    dialog.Filter = "SQL File(*.sql)|*.sql|TXT File(*.txt)|*.txt";
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // WorkDir is updated before the file is read, so the folder is remembered
                        // even if reading then fails.
                        WorkDir = new FileInfo(dialog.FileName).DirectoryName;
                        //BOMのないファイルはShift_JISとして読む
                        using (StreamReader reader = new StreamReader(dialog.FileName, Encoding.GetEncoding("Shift_JIS"), true))
                        {
                            // The file's contents replace whatever text was in the box.
                            this.txtSql.Text = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00254");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 実行ボタンをクリックした場合
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is rejected here, but the untrimmed text is what gets
            // executed.
            if (PFunc.IsEmpty(this.txtSql.Text.Trim()))
            {
                ErrMsg = new ErrorMessage("CM00601", "SQL");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtSql.Focus();
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            bool bRet = false;
            NCDataConnection connection = new NCDataConnection();
            try
            {
                //すべての文を1つのトランザクションで実行する
                connection.Begin();
                // The text goes to ExecSql unchanged in a single call with null as the second
                // argument; a false return skips Commit without throwing.
                bRet = new NCDataBase().ExecSql(this.txtSql.Text, null, connection.Connection, connection.Transaction);
                if (bRet)
                {
                    connection.Commit();
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                // An exception ends the same way as a false return: no commit and the failure
                // message.
                bRet = false;
            }
            finally
            {
                //確定していなければロールバックされる
                connection.CloseConnection();
                this.Cursor = Cursors.Default;
            }
            // The result message comes after the finally block, so the cursor is already reset and
            // the connection closed when it shows.
            ErrMsg = new ErrorMessage(bRet ? "CM00604" : "CM00605");
            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, bRet ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>
        /// 閉じるボタンをクリックした場合
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
