using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    partial class PAM13BIKO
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
            this.btnCls = new System.Windows.Forms.Button();
            this.btnDo = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtBikoName = new TextBoxPlus();
            this.lblBikoName = new System.Windows.Forms.Label();
            this.lblBikoCD = new System.Windows.Forms.Label();
            this.lblBikoKind = new System.Windows.Forms.Label();
            this.cmbBikoKind = new ComboBoxPlus();
            this.txtBikoCD = new TextBoxPlus();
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
            this.panel1.Location = new System.Drawing.Point(12, 99);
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
            // txtBikoName
            // 
            this.txtBikoName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtBikoName.Location = new System.Drawing.Point(127, 69);
            this.txtBikoName.MaxLength = 36;
            this.txtBikoName.MaxValue = 999999999L;
            this.txtBikoName.MinValue = 0L;
            this.txtBikoName.Name = "txtBikoName";
            this.txtBikoName.Size = new System.Drawing.Size(230, 19);
            this.txtBikoName.TabIndex = 30;
            this.txtBikoName.Text = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx";
            // 
            // lblBikoName
            // 
            this.lblBikoName.AutoSize = true;
            this.lblBikoName.Location = new System.Drawing.Point(74, 72);
            this.lblBikoName.Name = "lblBikoName";
            this.lblBikoName.Size = new System.Drawing.Size(47, 12);
            this.lblBikoName.TabIndex = 55;
            this.lblBikoName.Text = "備考名:";
            // 
            // lblBikoCD
            // 
            this.lblBikoCD.AutoSize = true;
            this.lblBikoCD.Location = new System.Drawing.Point(50, 45);
            this.lblBikoCD.Name = "lblBikoCD";
            this.lblBikoCD.Size = new System.Drawing.Size(71, 12);
            this.lblBikoCD.TabIndex = 54;
            this.lblBikoCD.Text = "備考コード:";
            // 
            // lblBikoKind
            // 
            this.lblBikoKind.AutoSize = true;
            this.lblBikoKind.Location = new System.Drawing.Point(62, 18);
            this.lblBikoKind.Name = "lblBikoKind";
            this.lblBikoKind.Size = new System.Drawing.Size(59, 12);
            this.lblBikoKind.TabIndex = 53;
            this.lblBikoKind.Text = "備考区分:";
            // 
            // cmbBikoKind
            // 
            this.cmbBikoKind.CausesValidation = false;
            this.cmbBikoKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBikoKind.FormattingEnabled = true;
            this.cmbBikoKind.Location = new System.Drawing.Point(127, 15);
            this.cmbBikoKind.Name = "cmbBikoKind";
            this.cmbBikoKind.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbBikoKind.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbBikoKind.Size = new System.Drawing.Size(121, 20);
            this.cmbBikoKind.TabIndex = 10;
            // 
            // txtBikoCD
            // 
            this.txtBikoCD.FillZero = true;
            this.txtBikoCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBikoCD.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtBikoCD.Location = new System.Drawing.Point(127, 42);
            this.txtBikoCD.MaxLength = 3;
            this.txtBikoCD.MaxValue = 999999999L;
            this.txtBikoCD.MinValue = 1L;
            this.txtBikoCD.Name = "txtBikoCD";
            this.txtBikoCD.Size = new System.Drawing.Size(32, 19);
            this.txtBikoCD.TabIndex = 20;
            this.txtBikoCD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // PAM13BIKO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 147);
            this.Controls.Add(this.txtBikoCD);
            this.Controls.Add(this.cmbBikoKind);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtBikoName);
            this.Controls.Add(this.lblBikoName);
            this.Controls.Add(this.lblBikoCD);
            this.Controls.Add(this.lblBikoKind);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PAM13BIKO";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "備考マスタ";
            this.Load += new System.EventHandler(this.PAM13BIKO_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PAM13BIKO_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCls;
        private System.Windows.Forms.Button btnDo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private TextBoxPlus txtBikoName;
        private System.Windows.Forms.Label lblBikoName;
        private System.Windows.Forms.Label lblBikoCD;
        private System.Windows.Forms.Label lblBikoKind;
        private ComboBoxPlus cmbBikoKind;
        private TextBoxPlus txtBikoCD;
    }
}
