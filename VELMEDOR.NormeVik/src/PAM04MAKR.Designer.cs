namespace VELMEDOR.NormeVik
{
    partial class PAM04MAKR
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
            this.btnCls = new System.Windows.Forms.Button();
            this.btnDo = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtAM04002 = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblAM04002 = new System.Windows.Forms.Label();
            this.lblAM04001 = new System.Windows.Forms.Label();
            this.txtAM04001 = new VELMEDOR.NormeVik.TextBoxPlus();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCls
            // 
            this.btnCls.Location = new System.Drawing.Point(160, 13);
            this.btnCls.Name = "btnCls";
            this.btnCls.Size = new System.Drawing.Size(75, 23);
            this.btnCls.TabIndex = 2;
            this.btnCls.Text = "クリア(&L)";
            this.btnCls.UseVisualStyleBackColor = true;
            this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
            // 
            // btnDo
            // 
            this.btnDo.Location = new System.Drawing.Point(25, 13);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(75, 23);
            this.btnDo.TabIndex = 1;
            this.btnDo.Text = "実行(&O)";
            this.btnDo.UseVisualStyleBackColor = true;
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCls);
            this.panel1.Controls.Add(this.btnDo);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new System.Drawing.Point(11, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 48);
            this.panel1.TabIndex = 40;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(295, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "戻る(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtAM04002
            // 
            this.txtAM04002.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtAM04002.Location = new System.Drawing.Point(126, 39);
            this.txtAM04002.MaxLength = 32;
            this.txtAM04002.MaxValue = ((long)(999999999));
            this.txtAM04002.MinValue = ((long)(0));
            this.txtAM04002.Name = "txtAM04002";
            this.txtAM04002.Size = new System.Drawing.Size(230, 19);
            this.txtAM04002.TabIndex = 30;
            this.txtAM04002.Text = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx";
            // 
            // lblAM04002
            // 
            this.lblAM04002.AutoSize = true;
            this.lblAM04002.Location = new System.Drawing.Point(49, 42);
            this.lblAM04002.Name = "lblAM04002";
            this.lblAM04002.Size = new System.Drawing.Size(71, 12);
            this.lblAM04002.TabIndex = 55;
            this.lblAM04002.Text = "メーカー名:";
            // 
            // lblAM04001
            // 
            this.lblAM04001.AutoSize = true;
            this.lblAM04001.Location = new System.Drawing.Point(25, 15);
            this.lblAM04001.Name = "lblAM04001";
            this.lblAM04001.Size = new System.Drawing.Size(95, 12);
            this.lblAM04001.TabIndex = 54;
            this.lblAM04001.Text = "メーカーコード:";
            // 
            // txtAM04001
            // 
            this.txtAM04001.FillZero = true;
            this.txtAM04001.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAM04001.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtAM04001.Location = new System.Drawing.Point(126, 12);
            this.txtAM04001.MaxLength = 3;
            this.txtAM04001.MaxValue = ((long)(999));
            this.txtAM04001.MinValue = ((long)(1));
            this.txtAM04001.Name = "txtAM04001";
            this.txtAM04001.Size = new System.Drawing.Size(32, 19);
            this.txtAM04001.TabIndex = 20;
            this.txtAM04001.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // PAM04MAKR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 115);
            this.Controls.Add(this.txtAM04001);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtAM04002);
            this.Controls.Add(this.lblAM04002);
            this.Controls.Add(this.lblAM04001);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PAM04MAKR";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "メーカーマスタ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PAM13BIKO_FormClosing);
            this.Load += new System.EventHandler(this.PAM13BIKO_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnCls;
        private System.Windows.Forms.Button btnDo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private TextBoxPlus txtAM04002;
        private System.Windows.Forms.Label lblAM04002;
        private System.Windows.Forms.Label lblAM04001;
        private TextBoxPlus txtAM04001;
    }
}
