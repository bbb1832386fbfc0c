namespace VELMEDOR.NormeVik
{
    partial class PAddDINCAD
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
            this.lblCode = new System.Windows.Forms.Label();
            this.lblCodeValue = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.lblExpr = new System.Windows.Forms.Label();
            this.lblExprValue = new System.Windows.Forms.Label();
            this.txtSection = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(12, 12);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(67, 12);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "形状コード:";
            // 
            // lblCodeValue
            // 
            this.lblCodeValue.Location = new System.Drawing.Point(89, 12);
            this.lblCodeValue.Name = "lblCodeValue";
            this.lblCodeValue.Size = new System.Drawing.Size(243, 12);
            this.lblCodeValue.TabIndex = 1;
            this.lblCodeValue.Text = "";
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.White;
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImage.Location = new System.Drawing.Point(12, 32);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(322, 194);
            this.picImage.TabIndex = 2;
            this.picImage.TabStop = false;
            // 
            // lblExpr
            // 
            this.lblExpr.AutoSize = true;
            this.lblExpr.Location = new System.Drawing.Point(12, 236);
            this.lblExpr.Name = "lblExpr";
            this.lblExpr.Size = new System.Drawing.Size(43, 12);
            this.lblExpr.TabIndex = 3;
            this.lblExpr.Text = "計算式:";
            // 
            // lblExprValue
            // 
            this.lblExprValue.Location = new System.Drawing.Point(65, 236);
            this.lblExprValue.Name = "lblExprValue";
            this.lblExprValue.Size = new System.Drawing.Size(267, 12);
            this.lblExprValue.TabIndex = 4;
            this.lblExprValue.Text = "";
            // 
            // txtSection
            // 
            this.txtSection.Location = new System.Drawing.Point(12, 256);
            this.txtSection.Multiline = true;
            this.txtSection.Name = "txtSection";
            this.txtSection.ReadOnly = true;
            this.txtSection.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSection.Size = new System.Drawing.Size(320, 118);
            this.txtSection.TabIndex = 5;
            this.txtSection.TabStop = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(176, 385);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "追加(&A)";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(257, 385);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PAddDINCAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 420);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtSection);
            this.Controls.Add(this.lblExprValue);
            this.Controls.Add(this.lblExpr);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblCodeValue);
            this.Controls.Add(this.lblCode);
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PAddDINCAD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DINCADへ形状情報追加";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PAddDINCAD_FormClosed);
            this.Load += new System.EventHandler(this.PAddDINCAD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblCodeValue;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label lblExpr;
        private System.Windows.Forms.Label lblExprValue;
        private System.Windows.Forms.TextBox txtSection;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
    }
}
