using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    partial class PLogIn
    {
        private System.Windows.Forms.Label lblOperatorCD;
        private System.Windows.Forms.Label lblOperatorPwd;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private TextBoxPlus txtOperatorCD;
        private System.Windows.Forms.TextBox txtOperatorName;
        private System.Windows.Forms.TextBox txtOperatorPwd;
        private System.Windows.Forms.Button btnOption;
        private System.Windows.Forms.Label lblError;
        private ComboBoxPlus cobUserID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkUseID;
        private System.Windows.Forms.Button btnPassWord;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlRelease;
        private System.Windows.Forms.WebBrowser wbrRelease;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.WebBrowser webBrowser1;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLogIn));
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlRelease = new System.Windows.Forms.Panel();
            this.wbrRelease = new System.Windows.Forms.WebBrowser();
            this.label2 = new System.Windows.Forms.Label();
            this.chkUseID = new System.Windows.Forms.CheckBox();
            this.btnOption = new System.Windows.Forms.Button();
            this.txtOperatorPwd = new System.Windows.Forms.TextBox();
            this.txtOperatorName = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPassWord = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.lblOperatorPwd = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOperatorCD = new System.Windows.Forms.Label();
            this.cobUserID = new ComboBoxPlus();
            this.txtOperatorCD = new TextBoxPlus();
            this.panel1.SuspendLayout();
            this.pnlRelease.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Location = new System.Drawing.Point(2, 362);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(390, 125);
            this.panel1.TabIndex = 67;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowser1.Location = new System.Drawing.Point(0, -2);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(386, 123);
            this.webBrowser1.TabIndex = 10;
            this.webBrowser1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 342);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 12);
            this.label3.TabIndex = 66;
            this.label3.Text = "緊急メンテナンス情報";
            // 
            // pnlRelease
            // 
            this.pnlRelease.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRelease.Controls.Add(this.wbrRelease);
            this.pnlRelease.Location = new System.Drawing.Point(1, 206);
            this.pnlRelease.Name = "pnlRelease";
            this.pnlRelease.Size = new System.Drawing.Size(390, 127);
            this.pnlRelease.TabIndex = 65;
            // 
            // wbrRelease
            // 
            this.wbrRelease.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wbrRelease.Location = new System.Drawing.Point(0, -2);
            this.wbrRelease.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbrRelease.Name = "wbrRelease";
            this.wbrRelease.Size = new System.Drawing.Size(386, 125);
            this.wbrRelease.TabIndex = 10;
            this.wbrRelease.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 187);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 12);
            this.label2.TabIndex = 64;
            this.label2.Text = "定期メンテナンス情報";
            // 
            // chkUseID
            // 
            this.chkUseID.AutoSize = true;
            this.chkUseID.Location = new System.Drawing.Point(88, 104);
            this.chkUseID.Name = "chkUseID";
            this.chkUseID.Size = new System.Drawing.Size(156, 16);
            this.chkUseID.TabIndex = 30;
            this.chkUseID.TabStop = false;
            this.chkUseID.Text = "ログインＩＤを記憶する";
            this.chkUseID.UseVisualStyleBackColor = true;
            // 
            // btnOption
            // 
            this.btnOption.Location = new System.Drawing.Point(307, 138);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(75, 23);
            this.btnOption.TabIndex = 60;
            this.btnOption.Text = "オプション";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // txtOperatorPwd
            // 
            this.txtOperatorPwd.Location = new System.Drawing.Point(133, 78);
            this.txtOperatorPwd.MaxLength = 10;
            this.txtOperatorPwd.Name = "txtOperatorPwd";
            this.txtOperatorPwd.PasswordChar = '*';
            this.txtOperatorPwd.Size = new System.Drawing.Size(100, 19);
            this.txtOperatorPwd.TabIndex = 20;
            // 
            // txtOperatorName
            // 
            this.txtOperatorName.Location = new System.Drawing.Point(133, 26);
            this.txtOperatorName.Name = "txtOperatorName";
            this.txtOperatorName.ReadOnly = true;
            this.txtOperatorName.Size = new System.Drawing.Size(188, 19);
            this.txtOperatorName.TabIndex = 20;
            this.txtOperatorName.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(226, 138);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 50;
            this.btnClose.Text = "終了(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPassWord
            // 
            this.btnPassWord.Location = new System.Drawing.Point(93, 138);
            this.btnPassWord.Name = "btnPassWord";
            this.btnPassWord.Size = new System.Drawing.Size(127, 23);
            this.btnPassWord.TabIndex = 40;
            this.btnPassWord.Text = "パスワード変更(&P)";
            this.btnPassWord.UseVisualStyleBackColor = true;
            this.btnPassWord.Click += new System.EventHandler(this.btnPassWord_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 138);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 35;
            this.btnOk.Text = "確定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(47, 123);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(119, 12);
            this.lblError.TabIndex = 1;
            this.lblError.Text = "*システム使用期間外";
            this.lblError.Visible = false;
            // 
            // lblOperatorPwd
            // 
            this.lblOperatorPwd.AutoSize = true;
            this.lblOperatorPwd.Location = new System.Drawing.Point(50, 81);
            this.lblOperatorPwd.Name = "lblOperatorPwd";
            this.lblOperatorPwd.Size = new System.Drawing.Size(77, 12);
            this.lblOperatorPwd.TabIndex = 1;
            this.lblOperatorPwd.Text = "パスワード：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ユーザＩＤ：";
            // 
            // lblOperatorCD
            // 
            this.lblOperatorCD.AutoSize = true;
            this.lblOperatorCD.Location = new System.Drawing.Point(50, 29);
            this.lblOperatorCD.Name = "lblOperatorCD";
            this.lblOperatorCD.Size = new System.Drawing.Size(77, 12);
            this.lblOperatorCD.TabIndex = 0;
            this.lblOperatorCD.Text = "オペレータ：";
            // 
            // cobUserID
            // 
            this.cobUserID.CausesValidation = false;
            this.cobUserID.FormattingEnabled = true;
            this.cobUserID.Location = new System.Drawing.Point(133, 52);
            this.cobUserID.Name = "cobUserID";
            this.cobUserID.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cobUserID.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cobUserID.Size = new System.Drawing.Size(188, 20);
            this.cobUserID.TabIndex = 10;
            this.cobUserID.Leave += new System.EventHandler(this.cobUserID_Leave);
            // 
            // txtOperatorCD
            // 
            this.txtOperatorCD.CausesValidation = false;
            this.txtOperatorCD.FillZero = true;
            this.txtOperatorCD.Location = new System.Drawing.Point(133, 26);
            this.txtOperatorCD.MaxLength = 3;
            this.txtOperatorCD.MaxValue = 999999999L;
            this.txtOperatorCD.MinValue = 0L;
            this.txtOperatorCD.Name = "txtOperatorCD";
            this.txtOperatorCD.Size = new System.Drawing.Size(26, 19);
            this.txtOperatorCD.TabIndex = 10;
            this.txtOperatorCD.TabStop = false;
            this.txtOperatorCD.Visible = false;
            this.txtOperatorCD.Leave += new System.EventHandler(this.txtOperatorCD_Leave);
            // 
            // PLogIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(394, 504);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnlRelease);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkUseID);
            this.Controls.Add(this.cobUserID);
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.txtOperatorPwd);
            this.Controls.Add(this.txtOperatorName);
            this.Controls.Add(this.txtOperatorCD);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPassWord);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblOperatorPwd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblOperatorCD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PLogIn";
            this.ShowInTaskbar = false;
            this.Text = "ログイン";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PLogIn_FormClosing);
            this.Load += new System.EventHandler(this.PLogIn_Load);
            this.panel1.ResumeLayout(false);
            this.pnlRelease.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
