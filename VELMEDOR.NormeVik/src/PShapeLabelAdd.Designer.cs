namespace VELMEDOR.NormeVik
{
    partial class PShapeLabelAdd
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
            this.lsbLabels = new System.Windows.Forms.ListBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.txtLabel = new VELMEDOR.NormeVik.TextBoxPlus();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsbLabels
            // 
            this.lsbLabels.FormattingEnabled = true;
            this.lsbLabels.ItemHeight = 12;
            this.lsbLabels.Location = new System.Drawing.Point(12, 12);
            this.lsbLabels.Name = "lsbLabels";
            this.lsbLabels.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lsbLabels.Size = new System.Drawing.Size(180, 172);
            this.lsbLabels.TabIndex = 0;
            this.lsbLabels.TabStop = false;
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(12, 196);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(43, 12);
            this.lblLabel.TabIndex = 1;
            this.lblLabel.Text = "ラベル:";
            // 
            // txtLabel
            // 
            this.txtLabel.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtLabel.Location = new System.Drawing.Point(59, 193);
            this.txtLabel.MaxLength = 32;
            this.txtLabel.MaxValue = ((long)(999999999));
            this.txtLabel.MinValue = ((long)(0));
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(133, 19);
            this.txtLabel.TabIndex = 10;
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
            // PShapeLabelAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 268);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.lsbLabels);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PShapeLabelAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ラベルの追加";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lsbLabels;
        private System.Windows.Forms.Label lblLabel;
        private VELMEDOR.NormeVik.TextBoxPlus txtLabel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
