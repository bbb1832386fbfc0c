using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    partial class PAM22KAIM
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMakingu = new System.Windows.Forms.Panel();
            this.rbAM220041 = new System.Windows.Forms.RadioButton();
            this.rbAM220042 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCls = new System.Windows.Forms.Button();
            this.btnDo = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtKaiCD = new TextBoxPlus();
            this.txtRyakuName = new TextBoxPlus();
            this.txtKaiName = new TextBoxPlus();
            this.lblAM22004 = new System.Windows.Forms.Label();
            this.lblRyakuName = new System.Windows.Forms.Label();
            this.lblKaiName = new System.Windows.Forms.Label();
            this.lblKaiCD = new System.Windows.Forms.Label();
            this.pnlMakingu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMakingu
            // 
            this.pnlMakingu.CausesValidation = false;
            this.pnlMakingu.Controls.Add(this.rbAM220041);
            this.pnlMakingu.Controls.Add(this.rbAM220042);
            this.pnlMakingu.Location = new System.Drawing.Point(127, 94);
            this.pnlMakingu.Name = "pnlMakingu";
            this.pnlMakingu.Size = new System.Drawing.Size(182, 20);
            this.pnlMakingu.TabIndex = 50;
            // 
            // rbAM220041
            // 
            this.rbAM220041.AutoSize = true;
            this.rbAM220041.CausesValidation = false;
            this.rbAM220041.Location = new System.Drawing.Point(3, 2);
            this.rbAM220041.Name = "rbAM220041";
            this.rbAM220041.Size = new System.Drawing.Size(47, 16);
            this.rbAM220041.TabIndex = 10;
            this.rbAM220041.Text = "表示";
            this.rbAM220041.UseVisualStyleBackColor = true;
            // 
            // rbAM220042
            // 
            this.rbAM220042.AutoSize = true;
            this.rbAM220042.CausesValidation = false;
            this.rbAM220042.Checked = true;
            this.rbAM220042.Location = new System.Drawing.Point(100, 2);
            this.rbAM220042.Name = "rbAM220042";
            this.rbAM220042.Size = new System.Drawing.Size(59, 16);
            this.rbAM220042.TabIndex = 20;
            this.rbAM220042.TabStop = true;
            this.rbAM220042.Text = "非表示";
            this.rbAM220042.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCls);
            this.panel1.Controls.Add(this.btnDo);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new System.Drawing.Point(12, 124);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 48);
            this.panel1.TabIndex = 60;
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
            // txtKaiCD
            // 
            this.txtKaiCD.FillZero = true;
            this.txtKaiCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKaiCD.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKaiCD.Location = new System.Drawing.Point(127, 15);
            this.txtKaiCD.MaxLength = 6;
            this.txtKaiCD.MaxValue = 999999999L;
            this.txtKaiCD.MinValue = 1L;
            this.txtKaiCD.Name = "txtKaiCD";
            this.txtKaiCD.Size = new System.Drawing.Size(51, 19);
            this.txtKaiCD.TabIndex = 10;
            this.txtKaiCD.Text = "123456";
            this.txtKaiCD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRyakuName
            // 
            this.txtRyakuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtRyakuName.Location = new System.Drawing.Point(127, 69);
            this.txtRyakuName.MaxLength = 12;
            this.txtRyakuName.MaxValue = 999999999L;
            this.txtRyakuName.MinValue = 0L;
            this.txtRyakuName.Name = "txtRyakuName";
            this.txtRyakuName.Size = new System.Drawing.Size(87, 19);
            this.txtRyakuName.TabIndex = 40;
            this.txtRyakuName.Text = "xxxxxxxxxxxx";
            // 
            // txtKaiName
            // 
            this.txtKaiName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtKaiName.Location = new System.Drawing.Point(127, 42);
            this.txtKaiName.MaxLength = 24;
            this.txtKaiName.MaxValue = 999999999L;
            this.txtKaiName.MinValue = 0L;
            this.txtKaiName.Name = "txtKaiName";
            this.txtKaiName.Size = new System.Drawing.Size(157, 19);
            this.txtKaiName.TabIndex = 30;
            this.txtKaiName.Text = "xxxxxxxxxxxxxxxxxxxxxxxx";
            this.txtKaiName.ImeCompositedHira += new TextBoxPlus.ImeCompositionEventHandler(this.txtKaiName_ImeCompositedHira);
            // 
            // lblAM22004
            // 
            this.lblAM22004.AutoSize = true;
            this.lblAM22004.Location = new System.Drawing.Point(62, 98);
            this.lblAM22004.Name = "lblAM22004";
            this.lblAM22004.Size = new System.Drawing.Size(59, 12);
            this.lblAM22004.TabIndex = 56;
            this.lblAM22004.Text = "表示区分:";
            // 
            // lblRyakuName
            // 
            this.lblRyakuName.AutoSize = true;
            this.lblRyakuName.Location = new System.Drawing.Point(86, 72);
            this.lblRyakuName.Name = "lblRyakuName";
            this.lblRyakuName.Size = new System.Drawing.Size(35, 12);
            this.lblRyakuName.TabIndex = 56;
            this.lblRyakuName.Text = "略称:";
            // 
            // lblKaiName
            // 
            this.lblKaiName.AutoSize = true;
            this.lblKaiName.Location = new System.Drawing.Point(86, 45);
            this.lblKaiName.Name = "lblKaiName";
            this.lblKaiName.Size = new System.Drawing.Size(35, 12);
            this.lblKaiName.TabIndex = 55;
            this.lblKaiName.Text = "階名:";
            // 
            // lblKaiCD
            // 
            this.lblKaiCD.AutoSize = true;
            this.lblKaiCD.Location = new System.Drawing.Point(62, 18);
            this.lblKaiCD.Name = "lblKaiCD";
            this.lblKaiCD.Size = new System.Drawing.Size(59, 12);
            this.lblKaiCD.TabIndex = 53;
            this.lblKaiCD.Text = "階コード:";
            // 
            // PAM22KAIM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 171);
            this.Controls.Add(this.pnlMakingu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtKaiCD);
            this.Controls.Add(this.txtRyakuName);
            this.Controls.Add(this.txtKaiName);
            this.Controls.Add(this.lblAM22004);
            this.Controls.Add(this.lblRyakuName);
            this.Controls.Add(this.lblKaiName);
            this.Controls.Add(this.lblKaiCD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PAM22KAIM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "階マスタ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PAM22KAIM_FormClosing);
            this.Load += new System.EventHandler(this.PAM22KAIM_Load);
            this.pnlMakingu.ResumeLayout(false);
            this.pnlMakingu.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCls;
        private System.Windows.Forms.Button btnDo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private TextBoxPlus txtKaiCD;
        private TextBoxPlus txtRyakuName;
        private TextBoxPlus txtKaiName;
        private System.Windows.Forms.Label lblRyakuName;
        private System.Windows.Forms.Label lblKaiName;
        private System.Windows.Forms.Label lblKaiCD;
        private System.Windows.Forms.Label lblAM22004;
        private System.Windows.Forms.Panel pnlMakingu;
        private System.Windows.Forms.RadioButton rbAM220041;
        private System.Windows.Forms.RadioButton rbAM220042;
    }
}
