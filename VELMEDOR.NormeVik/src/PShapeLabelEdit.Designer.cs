namespace VELMEDOR.NormeVik
{
    partial class PShapeLabelEdit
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
            this.lblKeijyou = new System.Windows.Forms.Label();
            this.lblKeijyouCD = new System.Windows.Forms.Label();
            this.clbLabels = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKeijyou
            // 
            this.lblKeijyou.AutoSize = true;
            this.lblKeijyou.Location = new System.Drawing.Point(12, 12);
            this.lblKeijyou.Name = "lblKeijyou";
            this.lblKeijyou.Size = new System.Drawing.Size(67, 12);
            this.lblKeijyou.TabIndex = 0;
            this.lblKeijyou.Text = "形状コード:";
            // 
            // lblKeijyouCD
            // 
            this.lblKeijyouCD.Location = new System.Drawing.Point(89, 12);
            this.lblKeijyouCD.Name = "lblKeijyouCD";
            this.lblKeijyouCD.Size = new System.Drawing.Size(103, 12);
            this.lblKeijyouCD.TabIndex = 1;
            this.lblKeijyouCD.Text = "";
            // 
            // clbLabels
            // 
            this.clbLabels.CheckOnClick = true;
            this.clbLabels.FormattingEnabled = true;
            this.clbLabels.Location = new System.Drawing.Point(12, 32);
            this.clbLabels.Name = "clbLabels";
            this.clbLabels.Size = new System.Drawing.Size(180, 196);
            this.clbLabels.TabIndex = 10;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(36, 237);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 20;
            this.btnOk.Text = "確定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(117, 237);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PShapeLabelEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 268);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.clbLabels);
            this.Controls.Add(this.lblKeijyouCD);
            this.Controls.Add(this.lblKeijyou);
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PShapeLabelEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ラベルの編集";
            this.Load += new System.EventHandler(this.PShapeLabelEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblKeijyou;
        private System.Windows.Forms.Label lblKeijyouCD;
        private System.Windows.Forms.CheckedListBox clbLabels;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
