namespace VELMEDOR.NormeVik
{
    partial class PGotoRow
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
            this.lblNo = new System.Windows.Forms.Label();
            this.txtRow = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblRange = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(12, 19);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(67, 12);
            this.lblNo.TabIndex = 0;
            this.lblNo.Text = "移動先の行:";
            // 
            // txtRow
            // 
            this.txtRow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRow.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtRow.Location = new System.Drawing.Point(93, 16);
            this.txtRow.MaxLength = 5;
            this.txtRow.MaxValue = ((long)(99999));
            this.txtRow.MinValue = ((long)(1));
            this.txtRow.Name = "txtRow";
            this.txtRow.Size = new System.Drawing.Size(50, 19);
            this.txtRow.TabIndex = 10;
            this.txtRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(149, 19);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(83, 12);
            this.lblRange.TabIndex = 1;
            this.lblRange.Text = "";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(76, 56);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 20;
            this.btnOk.Text = "移動(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(157, 56);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "戻る(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PGotoRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 96);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.txtRow);
            this.Controls.Add(this.lblNo);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PGotoRow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "行ジャンプ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNo;
        private VELMEDOR.NormeVik.TextBoxPlus txtRow;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
