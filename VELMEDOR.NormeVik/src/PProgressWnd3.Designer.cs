namespace VELMEDOR.NormeVik
{
    partial class PProgressWnd3
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMessage2
            // 
            this.lblMessage2.Location = new System.Drawing.Point(12, 34);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(336, 18);
            this.lblMessage2.TabIndex = 2;
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PProgressWnd3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 92);
            this.Controls.Add(this.lblMessage2);
            this.Name = "PProgressWnd3";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMessage2;
    }
}
