/*
 * A Windows Forms dialog that lets the operator identified by Operator.OperatorCD change their
 * password. On Load it reads that operator's stored password from the operator master through
 * ServiceApi into one shared data object. The OK button checks the typed current password against
 * that stored value, checks both new entries against the format rules and against each other, asks
 * for confirmation, and sends the change through ServiceApi. Success sets DialogResult to OK;
 * every failure shows a message and leaves the dialog open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using System.Text.RegularExpressions;

namespace VELMEDOR.NormeVik
{
    public class PChangePassword : BaseForm
    {
        /// <summary>
        /// Shared by Load and the OK handler: it carries the operator code used as the lookup key
        /// and the stored password (AM12003) that the current-password check compares against. If
        /// Load finds no row, AM12003 is not set here, and the check compares against whatever
        /// value it already holds.
        /// </summary>
        private AM12OPERDC _am12DC;
        private Button btnClose;
        private Button btnOk;
        private Label lblPassword1;
        private Label lblPassword2;
        private TextBoxPlus txtPassword1;
        private TextBoxPlus txtPassword2;
        private Label label1;
        private TextBoxPlus txtPassword;
        private System.ComponentModel.IContainer components = null;

        #region 初期化（DI.Framework用）

        /// <summary>
        /// コンストラクター
        /// </summary>
        public PChangePassword()
        {
            // Only builds the controls and wires the events; the password is read later, in the
            // Load handler.
            InitializeComponent();
        }
        #endregion

        #region イベント

        /// <summary>初期化</summary>
        private void PChangePassword_Load(object sender, System.EventArgs e)
        {
            try
            {
                //-------------------------
                // 初期化
                //-------------------------
                _am12DC = new AM12OPERDC();
                _am12DC.IsNew = false;
                _am12DC.AM12001 = Operator.OperatorCD;

                //-------------------------
                // オペレータマスタからパスワード読み込み
                //-------------------------
                var dsSel = ServiceApi.GetAM12OPERList(_am12DC);
                // The checks short-circuit, so Rows[0] is read only when the result has at least
                // one row.
                if (dsSel != null && dsSel.Tables.Count > 0 && dsSel.Tables["AM12OPER"].Rows.Count > 0)
                {
                    var dr = dsSel.Tables["AM12OPER"].Rows[0];
                    // The stored value is trimmed, but the typed current password is not. For
                    // example, "abc123" stored matches only "abc123" typed, not "abc123 " with a
                    // trailing space.
                    _am12DC.AM12003 = PFunc.ObjectToString(dr["AM12003"]).Trim();
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                // Any load failure closes the dialog, so the OK handler is never reached with a
                // half-filled _am12DC.
                Close();
            }
        }

        /// <summary>
        /// 確定ボタン
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {

                //-------------------------
                // パスワードチェック
                //-------------------------
                if (_am12DC.AM12003 != this.txtPassword.Text)
                {
                    //CM90035 現在のパスワードに誤りがあります。
                    ErrMsg = new ErrorMessage("CM90035");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtPassword.SelectAll();
                    this.txtPassword.Focus();
                    // Returning here leaves the dialog open; the new-password boxes are not
                    // checked until the current password matches.
                    return;
                }

                // 前後の空白は削除しない

                // 入力値を取出す
                string inputData1 = this.txtPassword1.Text;
                string inputData2 = this.txtPassword2.Text;
                //正規表現パターン
                Regex noAlphaNumericRegex = new Regex(@"[^a-zA-Z0-9]");
                // The lookaheads require at least one digit and one letter, and \w{6,} requires
                // six or more word characters. .NET \w also accepts '_' and non-ASCII letters, so
                // the first regex rejects anything outside A-Z, a-z and 0-9. "abc123" passes both;
                // "abcdef" fails (no digit); "abc_12" fails the first. Since the designer sets
                // MaxLength 10, a valid password has 6 to 10 characters.
                Regex Password6RuleRegex = new Regex(@"^(?=.*\d)(?=.*[a-zA-Z])\w{6,}$");

                if (noAlphaNumericRegex.IsMatch(inputData1) || !Password6RuleRegex.IsMatch(inputData1))
                {
                    //英数字以外が含まれている場合
                    //CM90036:パスワードに使用できるのは、英数字（A-Z、a-z、0-9）、６文字以上、英字と数字含む
                    ErrMsg = new ErrorMessage("CM90036");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtPassword1.SelectAll();
                    this.txtPassword1.Focus();
                }
                else if (noAlphaNumericRegex.IsMatch(inputData2) || !Password6RuleRegex.IsMatch(inputData2))
                {
                    //英数字以外が含まれている場合
                    //CM90036:パスワードに使用できるのは、英数字（A-Z、a-z、0-9）、６文字以上、英字と数字含む
                    ErrMsg = new ErrorMessage("CM90036");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtPassword2.SelectAll();
                    this.txtPassword2.Focus();
                }
                else if (inputData1 == inputData2)
                {
                    //CM90018:パスワードを変更しますか？
                    ErrMsg = new ErrorMessage("CM90018");
                    // Answering No skips the change and leaves the dialog open with its entries.
                    if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // The new password goes into the same object that still holds the operator
                        // code set in Load.
                        _am12DC.Password = inputData1;
                        var ret = ServiceApi.ChangePassword(_am12DC);
                        if (ret == true)
                        {
                            //CM90017:パスワードを変更しました。
                            ErrMsg = new ErrorMessage("CM90017");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);

                            //-------------------------
                            // 成功したのでOKにして閉じる
                            //-------------------------
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            //CM90020 パスワードの変更に失敗しました。
                            ErrMsg = new ErrorMessage("CM90020");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // 一致しなかったので再入力を促す。
                    ErrMsg = new ErrorMessage("CM90019");
                    // Both entries were valid but differed; focus returns to the confirmation box
                    // for retyping.
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtPassword2.SelectAll();
                    this.txtPassword2.Focus();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. No message is shown, and the dialog stays open.
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Closes without setting DialogResult to OK, so the caller can tell a cancel from a
            // successful change.
            Close();
        }

        /// <summary>
        /// FormClosing
        /// </summary>
        private void PChangePassword_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #endregion

        #region 初期化
        /// <summary>
        /// リソースをクリーンアップする。（デストラクタ）
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Other components are disposed only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows フォーム デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            btnClose = new Button();
            btnOk = new Button();
            lblPassword1 = new Label();
            lblPassword2 = new Label();
            txtPassword1 = new TextBoxPlus();
            txtPassword2 = new TextBoxPlus();
            label1 = new Label();
            txtPassword = new TextBoxPlus();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(241, 132);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 40;
            btnClose.Text = "閉じる(&C)";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(160, 132);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 30;
            btnOk.Text = "確定(&O)";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // lblPassword1
            // 
            lblPassword1.AutoSize = true;
            lblPassword1.Location = new System.Drawing.Point(52, 63);
            lblPassword1.Name = "lblPassword1";
            lblPassword1.Size = new System.Drawing.Size(113, 12);
            lblPassword1.TabIndex = 51;
            lblPassword1.Text = "新しいパスワード：";
            // 
            // lblPassword2
            // 
            lblPassword2.AutoSize = true;
            lblPassword2.Location = new System.Drawing.Point(18, 98);
            lblPassword2.Name = "lblPassword2";
            lblPassword2.Size = new System.Drawing.Size(149, 12);
            lblPassword2.TabIndex = 55;
            lblPassword2.Text = "新しいパスワードの確認：";
            // 
            // txtPassword1
            // 
            txtPassword1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            txtPassword1.Location = new System.Drawing.Point(171, 60);
            txtPassword1.MaxLength = 10;
            txtPassword1.MaxValue = 999999999999999L;
            txtPassword1.MinValue = 0L;
            txtPassword1.Name = "txtPassword1";
            txtPassword1.PasswordChar = '*';
            txtPassword1.Size = new System.Drawing.Size(100, 19);
            txtPassword1.TabIndex = 10;
            // 
            // txtPassword2
            // 
            txtPassword2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            txtPassword2.Location = new System.Drawing.Point(171, 95);
            txtPassword2.MaxLength = 10;
            txtPassword2.MaxValue = 999999999999999L;
            txtPassword2.MinValue = 0L;
            txtPassword2.Name = "txtPassword2";
            txtPassword2.PasswordChar = '*';
            txtPassword2.Size = new System.Drawing.Size(100, 19);
            txtPassword2.TabIndex = 20;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(52, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(113, 12);
            label1.TabIndex = 51;
            label1.Text = "現在のパスワード：";
            // 
            // txtPassword
            // 
            txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            txtPassword.Location = new System.Drawing.Point(171, 24);
            txtPassword.MaxLength = 10;
            txtPassword.MaxValue = 999999999999999L;
            txtPassword.MinValue = 0L;
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new System.Drawing.Size(100, 19);
            txtPassword.TabIndex = 10;
            // 
            // PChangePassword
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            ClientSize = new System.Drawing.Size(328, 167);
            Controls.Add(txtPassword2);
            Controls.Add(txtPassword);
            Controls.Add(txtPassword1);
            Controls.Add(lblPassword2);
            Controls.Add(btnClose);
            Controls.Add(label1);
            Controls.Add(btnOk);
            Controls.Add(lblPassword1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PChangePassword";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "パスワードの変更";
            FormClosing += new FormClosingEventHandler(PChangePassword_FormClosing);
            Load += new System.EventHandler(PChangePassword_Load);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

    
    }
}
