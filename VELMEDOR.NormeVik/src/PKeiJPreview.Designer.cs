namespace VELMEDOR.NormeVik
{
    partial class PKeiJPreview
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
            this.picKeijyou = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picKeijyou)).BeginInit();
            this.SuspendLayout();
            // 
            // picKeijyou
            // 
            this.picKeijyou.BackColor = System.Drawing.Color.White;
            this.picKeijyou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picKeijyou.Location = new System.Drawing.Point(12, 12);
            this.picKeijyou.Name = "picKeijyou";
            this.picKeijyou.Size = new System.Drawing.Size(624, 372);
            this.picKeijyou.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picKeijyou.TabIndex = 0;
            this.picKeijyou.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(561, 389);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PKeiJPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 420);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.picKeijyou);
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PKeiJPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "形状プレビュー";
            ((System.ComponentModel.ISupportInitialize)(this.picKeijyou)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picKeijyou;
        private System.Windows.Forms.Button btnClose;
    }
}
