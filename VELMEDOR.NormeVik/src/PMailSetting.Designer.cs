namespace VELMEDOR.NormeVik
{
    partial class PMailSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMail = new System.Windows.Forms.Label();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.lblAccountID = new System.Windows.Forms.Label();
            this.txtAccountID = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.chkSSL = new System.Windows.Forms.CheckBox();
            this.chkStartTls = new System.Windows.Forms.CheckBox();
            this.chkIgnoreCA = new System.Windows.Forms.CheckBox();
            this.chkIgnoreName = new System.Windows.Forms.CheckBox();
            this.chkIgnoreDate = new System.Windows.Forms.CheckBox();
            this.chkOAuth = new System.Windows.Forms.CheckBox();
            this.btnOAuth = new System.Windows.Forms.Button();
            this.btnOAuthReset = new System.Windows.Forms.Button();
            this.grpDefault = new System.Windows.Forms.GroupBox();
            this.lblCC = new System.Windows.Forms.Label();
            this.txtCC = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblBody = new System.Windows.Forms.Label();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Location = new System.Drawing.Point(12, 15);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(84, 12);
            this.lblMail.TabIndex = 0;
            this.lblMail.Text = "メールアドレス";
            // 
            // txtMail
            // 
            this.txtMail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMail.Location = new System.Drawing.Point(130, 12);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(300, 19);
            this.txtMail.TabIndex = 1;
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Location = new System.Drawing.Point(12, 42);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(36, 12);
            this.lblAccountName.TabIndex = 2;
            this.lblAccountName.Text = "表示名";
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(130, 39);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(300, 19);
            this.txtAccountName.TabIndex = 3;
            // 
            // lblAccountID
            // 
            this.lblAccountID.AutoSize = true;
            this.lblAccountID.Location = new System.Drawing.Point(12, 69);
            this.lblAccountID.Name = "lblAccountID";
            this.lblAccountID.Size = new System.Drawing.Size(72, 12);
            this.lblAccountID.TabIndex = 4;
            this.lblAccountID.Text = "ユーザーID";
            // 
            // txtAccountID
            // 
            this.txtAccountID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAccountID.Location = new System.Drawing.Point(130, 66);
            this.txtAccountID.Name = "txtAccountID";
            this.txtAccountID.Size = new System.Drawing.Size(300, 19);
            this.txtAccountID.TabIndex = 5;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 96);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(60, 12);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "パスワード";
            // 
            // txtPassword
            // 
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Location = new System.Drawing.Point(130, 93);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(300, 19);
            this.txtPassword.TabIndex = 7;
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(12, 123);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(84, 12);
            this.lblServer.TabIndex = 8;
            this.lblServer.Text = "SMTPサーバ";
            // 
            // txtServer
            // 
            this.txtServer.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtServer.Location = new System.Drawing.Point(130, 120);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(180, 19);
            this.txtServer.TabIndex = 9;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(322, 123);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(36, 12);
            this.lblPort.TabIndex = 10;
            this.lblPort.Text = "ポート";
            // 
            // txtPort
            // 
            this.txtPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPort.Location = new System.Drawing.Point(370, 120);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(60, 19);
            this.txtPort.TabIndex = 11;
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(12, 150);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(108, 12);
            this.lblTimeout.TabIndex = 12;
            this.lblTimeout.Text = "タイムアウト(秒)";
            // 
            // txtTimeout
            // 
            this.txtTimeout.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTimeout.Location = new System.Drawing.Point(130, 147);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Size = new System.Drawing.Size(60, 19);
            this.txtTimeout.TabIndex = 13;
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.Location = new System.Drawing.Point(130, 176);
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.Size = new System.Drawing.Size(116, 16);
            this.chkSSL.TabIndex = 14;
            this.chkSSL.Text = "SSLを使用する";
            this.chkSSL.UseVisualStyleBackColor = true;
            // 
            // chkStartTls
            // 
            this.chkStartTls.AutoSize = true;
            this.chkStartTls.Location = new System.Drawing.Point(270, 176);
            this.chkStartTls.Name = "chkStartTls";
            this.chkStartTls.Size = new System.Drawing.Size(176, 16);
            this.chkStartTls.TabIndex = 15;
            this.chkStartTls.Text = "STARTTLSを使用する";
            this.chkStartTls.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreCA
            // 
            this.chkIgnoreCA.AutoSize = true;
            this.chkIgnoreCA.Location = new System.Drawing.Point(130, 200);
            this.chkIgnoreCA.Name = "chkIgnoreCA";
            this.chkIgnoreCA.Size = new System.Drawing.Size(176, 16);
            this.chkIgnoreCA.TabIndex = 16;
            this.chkIgnoreCA.Text = "証明書の発行元を確認しない";
            this.chkIgnoreCA.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreName
            // 
            this.chkIgnoreName.AutoSize = true;
            this.chkIgnoreName.Location = new System.Drawing.Point(130, 224);
            this.chkIgnoreName.Name = "chkIgnoreName";
            this.chkIgnoreName.Size = new System.Drawing.Size(164, 16);
            this.chkIgnoreName.TabIndex = 17;
            this.chkIgnoreName.Text = "証明書の名前を確認しない";
            this.chkIgnoreName.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreDate
            // 
            this.chkIgnoreDate.AutoSize = true;
            this.chkIgnoreDate.Location = new System.Drawing.Point(130, 248);
            this.chkIgnoreDate.Name = "chkIgnoreDate";
            this.chkIgnoreDate.Size = new System.Drawing.Size(188, 16);
            this.chkIgnoreDate.TabIndex = 18;
            this.chkIgnoreDate.Text = "証明書の有効期限を確認しない";
            this.chkIgnoreDate.UseVisualStyleBackColor = true;
            // 
            // chkOAuth
            // 
            this.chkOAuth.AutoSize = true;
            this.chkOAuth.Location = new System.Drawing.Point(130, 276);
            this.chkOAuth.Name = "chkOAuth";
            this.chkOAuth.Size = new System.Drawing.Size(164, 16);
            this.chkOAuth.TabIndex = 19;
            this.chkOAuth.Text = "OAuth認証を使用する";
            this.chkOAuth.UseVisualStyleBackColor = true;
            this.chkOAuth.CheckedChanged += new System.EventHandler(this.chkOAuth_CheckedChanged);
            // 
            // btnOAuth
            // 
            this.btnOAuth.Location = new System.Drawing.Point(330, 272);
            this.btnOAuth.Name = "btnOAuth";
            this.btnOAuth.Size = new System.Drawing.Size(100, 25);
            this.btnOAuth.TabIndex = 20;
            this.btnOAuth.Text = "OAuth認証";
            this.btnOAuth.UseVisualStyleBackColor = true;
            this.btnOAuth.Click += new System.EventHandler(this.btnOAuth_Click);
            // 
            // btnOAuthReset
            // 
            this.btnOAuthReset.Visible = false;
            this.btnOAuthReset.Location = new System.Drawing.Point(330, 272);
            this.btnOAuthReset.Name = "btnOAuthReset";
            this.btnOAuthReset.Size = new System.Drawing.Size(100, 25);
            this.btnOAuthReset.TabIndex = 21;
            this.btnOAuthReset.Text = "認証解除";
            this.btnOAuthReset.UseVisualStyleBackColor = true;
            this.btnOAuthReset.Click += new System.EventHandler(this.btnOAuthReset_Click);
            // 
            // grpDefault
            // 
            this.grpDefault.Controls.Add(this.txtBody);
            this.grpDefault.Controls.Add(this.lblBody);
            this.grpDefault.Controls.Add(this.txtSubject);
            this.grpDefault.Controls.Add(this.lblSubject);
            this.grpDefault.Controls.Add(this.txtCC);
            this.grpDefault.Controls.Add(this.lblCC);
            this.grpDefault.Location = new System.Drawing.Point(12, 306);
            this.grpDefault.Name = "grpDefault";
            this.grpDefault.Size = new System.Drawing.Size(418, 170);
            this.grpDefault.TabIndex = 22;
            this.grpDefault.TabStop = false;
            this.grpDefault.Text = "送信の既定値";
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Location = new System.Drawing.Point(10, 22);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(24, 12);
            this.lblCC.TabIndex = 23;
            this.lblCC.Text = "CC";
            // 
            // txtCC
            // 
            this.txtCC.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCC.Location = new System.Drawing.Point(118, 19);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(290, 19);
            this.txtCC.TabIndex = 24;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(10, 49);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(24, 12);
            this.lblSubject.TabIndex = 25;
            this.lblSubject.Text = "件名";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(118, 46);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(290, 19);
            this.txtSubject.TabIndex = 26;
            // 
            // lblBody
            // 
            this.lblBody.AutoSize = true;
            this.lblBody.Location = new System.Drawing.Point(10, 76);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(24, 12);
            this.lblBody.TabIndex = 27;
            this.lblBody.Text = "本文";
            // 
            // txtBody
            // 
            this.txtBody.AcceptsReturn = true;
            this.txtBody.Multiline = true;
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.Location = new System.Drawing.Point(118, 73);
            this.txtBody.Name = "txtBody";
            this.txtBody.Size = new System.Drawing.Size(290, 88);
            this.txtBody.TabIndex = 28;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(254, 488);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 25);
            this.btnOK.TabIndex = 29;
            this.btnOK.Text = "登録";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(345, 488);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 25);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PMailSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(442, 525);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpDefault);
            this.Controls.Add(this.btnOAuthReset);
            this.Controls.Add(this.btnOAuth);
            this.Controls.Add(this.chkOAuth);
            this.Controls.Add(this.chkIgnoreDate);
            this.Controls.Add(this.chkIgnoreName);
            this.Controls.Add(this.chkIgnoreCA);
            this.Controls.Add(this.chkStartTls);
            this.Controls.Add(this.chkSSL);
            this.Controls.Add(this.txtTimeout);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtAccountID);
            this.Controls.Add(this.lblAccountID);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.lblAccountName);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.lblMail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PMailSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "メール設定";
            this.Load += new System.EventHandler(this.PMailSetting_Load);
            this.grpDefault.ResumeLayout(false);
            this.grpDefault.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMail;
        private System.Windows.Forms.TextBox txtMail;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label lblAccountID;
        private System.Windows.Forms.TextBox txtAccountID;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.TextBox txtTimeout;
        private System.Windows.Forms.CheckBox chkSSL;
        private System.Windows.Forms.CheckBox chkStartTls;
        private System.Windows.Forms.CheckBox chkIgnoreCA;
        private System.Windows.Forms.CheckBox chkIgnoreName;
        private System.Windows.Forms.CheckBox chkIgnoreDate;
        private System.Windows.Forms.CheckBox chkOAuth;
        private System.Windows.Forms.Button btnOAuth;
        private System.Windows.Forms.Button btnOAuthReset;
        private System.Windows.Forms.GroupBox grpDefault;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.TextBox txtCC;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblBody;
        private System.Windows.Forms.TextBox txtBody;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
    }
}
