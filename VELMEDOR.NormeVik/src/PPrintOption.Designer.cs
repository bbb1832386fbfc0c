namespace VELMEDOR.NormeVik
{
    partial class PPrintOption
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGenba = new System.Windows.Forms.Label();
            this.lblGenbaName = new System.Windows.Forms.Label();
            this.grpReport = new System.Windows.Forms.GroupBox();
            this.rdoKakouDetail = new System.Windows.Forms.RadioButton();
            this.rdoCutDetail = new System.Windows.Forms.RadioButton();
            this.chkJyuuryou = new System.Windows.Forms.CheckBox();
            this.chkLoss = new System.Windows.Forms.CheckBox();
            this.chkBetuzu = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGenba
            // 
            this.lblGenba.AutoSize = true;
            this.lblGenba.Location = new System.Drawing.Point(12, 12);
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Size = new System.Drawing.Size(31, 12);
            this.lblGenba.TabIndex = 0;
            this.lblGenba.Text = "現場:";
            // 
            // lblGenbaName
            // 
            this.lblGenbaName.Location = new System.Drawing.Point(53, 12);
            this.lblGenbaName.Name = "lblGenbaName";
            this.lblGenbaName.Size = new System.Drawing.Size(219, 12);
            this.lblGenbaName.TabIndex = 1;
            this.lblGenbaName.Text = "";
            // 
            // grpReport
            // 
            this.grpReport.Controls.Add(this.rdoKakouDetail);
            this.grpReport.Controls.Add(this.rdoCutDetail);
            this.grpReport.Location = new System.Drawing.Point(12, 34);
            this.grpReport.Name = "grpReport";
            this.grpReport.Size = new System.Drawing.Size(260, 48);
            this.grpReport.TabIndex = 10;
            this.grpReport.TabStop = false;
            this.grpReport.Text = "帳票";
            // 
            // rdoKakouDetail
            // 
            this.rdoKakouDetail.AutoSize = true;
            this.rdoKakouDetail.Checked = true;
            this.rdoKakouDetail.Location = new System.Drawing.Point(16, 20);
            this.rdoKakouDetail.Name = "rdoKakouDetail";
            this.rdoKakouDetail.Size = new System.Drawing.Size(76, 16);
            this.rdoKakouDetail.TabIndex = 0;
            this.rdoKakouDetail.TabStop = true;
            this.rdoKakouDetail.Text = "加工明細書";
            this.rdoKakouDetail.UseVisualStyleBackColor = true;
            // 
            // rdoCutDetail
            // 
            this.rdoCutDetail.AutoSize = true;
            this.rdoCutDetail.Location = new System.Drawing.Point(136, 20);
            this.rdoCutDetail.Name = "rdoCutDetail";
            this.rdoCutDetail.Size = new System.Drawing.Size(76, 16);
            this.rdoCutDetail.TabIndex = 1;
            this.rdoCutDetail.Text = "切断明細書";
            this.rdoCutDetail.UseVisualStyleBackColor = true;
            // 
            // chkJyuuryou
            // 
            this.chkJyuuryou.AutoSize = true;
            this.chkJyuuryou.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkJyuuryou.Checked = true;
            this.chkJyuuryou.Location = new System.Drawing.Point(24, 94);
            this.chkJyuuryou.Name = "chkJyuuryou";
            this.chkJyuuryou.Size = new System.Drawing.Size(100, 16);
            this.chkJyuuryou.TabIndex = 20;
            this.chkJyuuryou.Text = "重量を印字する";
            this.chkJyuuryou.UseVisualStyleBackColor = true;
            // 
            // chkLoss
            // 
            this.chkLoss.AutoSize = true;
            this.chkLoss.Location = new System.Drawing.Point(24, 120);
            this.chkLoss.Name = "chkLoss";
            this.chkLoss.Size = new System.Drawing.Size(100, 16);
            this.chkLoss.TabIndex = 30;
            this.chkLoss.Text = "ロスを印字する";
            this.chkLoss.UseVisualStyleBackColor = true;
            // 
            // chkBetuzu
            // 
            this.chkBetuzu.AutoSize = true;
            this.chkBetuzu.Location = new System.Drawing.Point(24, 146);
            this.chkBetuzu.Name = "chkBetuzu";
            this.chkBetuzu.Size = new System.Drawing.Size(100, 16);
            this.chkBetuzu.TabIndex = 40;
            this.chkBetuzu.Text = "別図を印刷する";
            this.chkBetuzu.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(116, 184);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 50;
            this.btnOk.Text = "印刷(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(197, 184);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 60;
            this.btnClose.Text = "戻る(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PPrintOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 222);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkBetuzu);
            this.Controls.Add(this.chkLoss);
            this.Controls.Add(this.chkJyuuryou);
            this.Controls.Add(this.grpReport);
            this.Controls.Add(this.lblGenbaName);
            this.Controls.Add(this.lblGenba);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PPrintOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "印刷の選択";
            this.Load += new System.EventHandler(this.PPrintOption_Load);
            this.grpReport.ResumeLayout(false);
            this.grpReport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGenba;
        private System.Windows.Forms.Label lblGenbaName;
        private System.Windows.Forms.GroupBox grpReport;
        private System.Windows.Forms.RadioButton rdoKakouDetail;
        private System.Windows.Forms.RadioButton rdoCutDetail;
        private System.Windows.Forms.CheckBox chkJyuuryou;
        private System.Windows.Forms.CheckBox chkLoss;
        private System.Windows.Forms.CheckBox chkBetuzu;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
