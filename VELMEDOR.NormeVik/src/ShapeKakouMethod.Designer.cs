namespace VELMEDOR.NormeVik
{
    partial class ShapeKakouMethod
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
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.lblKakouMethod = new System.Windows.Forms.Label();
            this.cboKakouMethod = new System.Windows.Forms.ComboBox();
            this.grpShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.Controls.Add(this.lblKakouMethod);
            this.grpShape.Controls.Add(this.cboKakouMethod);
            this.grpShape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpShape.Location = new System.Drawing.Point(0, 0);
            this.grpShape.Name = "grpShape";
            this.grpShape.Size = new System.Drawing.Size(130, 74);
            this.grpShape.TabIndex = 0;
            this.grpShape.TabStop = false;
            this.grpShape.Text = "形状：";
            // 
            // lblKakouMethod
            // 
            this.lblKakouMethod.AutoSize = true;
            this.lblKakouMethod.Location = new System.Drawing.Point(8, 22);
            this.lblKakouMethod.Name = "lblKakouMethod";
            this.lblKakouMethod.Size = new System.Drawing.Size(53, 12);
            this.lblKakouMethod.TabIndex = 0;
            this.lblKakouMethod.Text = "加工方法:";
            // 
            // cboKakouMethod
            // 
            this.cboKakouMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKakouMethod.FormattingEnabled = true;
            this.cboKakouMethod.Location = new System.Drawing.Point(8, 40);
            this.cboKakouMethod.Name = "cboKakouMethod";
            this.cboKakouMethod.Size = new System.Drawing.Size(114, 20);
            this.cboKakouMethod.TabIndex = 10;
            this.cboKakouMethod.SelectedIndexChanged += new System.EventHandler(this.cboKakouMethod_SelectedIndexChanged);
            // 
            // ShapeKakouMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpShape);
            this.Name = "ShapeKakouMethod";
            this.Size = new System.Drawing.Size(130, 74);
            this.Load += new System.EventHandler(this.ShapeKakouMethod_Load);
            this.grpShape.ResumeLayout(false);
            this.grpShape.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpShape;
        private System.Windows.Forms.Label lblKakouMethod;
        private System.Windows.Forms.ComboBox cboKakouMethod;
    }
}
