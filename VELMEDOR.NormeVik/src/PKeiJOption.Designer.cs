namespace VELMEDOR.NormeVik
{
    partial class PKeiJOption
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
            this.lblSunpou = new System.Windows.Forms.Label();
            this.lblSunpouName = new System.Windows.Forms.Label();
            this.lblKind = new System.Windows.Forms.Label();
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.rdoSame = new System.Windows.Forms.RadioButton();
            this.cboSunpou = new System.Windows.Forms.ComboBox();
            this.rdoValue = new System.Windows.Forms.RadioButton();
            this.txtValue = new VELMEDOR.NormeVik.TextBoxPlus();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSunpou
            // 
            this.lblSunpou.AutoSize = true;
            this.lblSunpou.Location = new System.Drawing.Point(12, 15);
            this.lblSunpou.Name = "lblSunpou";
            this.lblSunpou.Size = new System.Drawing.Size(31, 12);
            this.lblSunpou.TabIndex = 0;
            this.lblSunpou.Text = "寸法:";
            // 
            // lblSunpouName
            // 
            this.lblSunpouName.Location = new System.Drawing.Point(53, 15);
            this.lblSunpouName.Name = "lblSunpouName";
            this.lblSunpouName.Size = new System.Drawing.Size(30, 12);
            this.lblSunpouName.TabIndex = 1;
            this.lblSunpouName.Text = "";
            // 
            // lblKind
            // 
            this.lblKind.Location = new System.Drawing.Point(89, 15);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(80, 12);
            this.lblKind.TabIndex = 2;
            this.lblKind.Text = "";
            // 
            // grpOption
            // 
            this.grpOption.Controls.Add(this.rdoNone);
            this.grpOption.Controls.Add(this.rdoSame);
            this.grpOption.Controls.Add(this.cboSunpou);
            this.grpOption.Controls.Add(this.rdoValue);
            this.grpOption.Controls.Add(this.txtValue);
            this.grpOption.Location = new System.Drawing.Point(12, 36);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(240, 104);
            this.grpOption.TabIndex = 10;
            this.grpOption.TabStop = false;
            this.grpOption.Text = "既定値";
            // 
            // rdoNone
            // 
            this.rdoNone.AutoSize = true;
            this.rdoNone.Checked = true;
            this.rdoNone.Location = new System.Drawing.Point(16, 20);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(76, 16);
            this.rdoNone.TabIndex = 0;
            this.rdoNone.TabStop = true;
            this.rdoNone.Text = "指定しない";
            this.rdoNone.UseVisualStyleBackColor = true;
            this.rdoNone.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoSame
            // 
            this.rdoSame.AutoSize = true;
            this.rdoSame.Location = new System.Drawing.Point(16, 46);
            this.rdoSame.Name = "rdoSame";
            this.rdoSame.Size = new System.Drawing.Size(100, 16);
            this.rdoSame.TabIndex = 10;
            this.rdoSame.Text = "他の寸法と同じ";
            this.rdoSame.UseVisualStyleBackColor = true;
            this.rdoSame.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // cboSunpou
            // 
            this.cboSunpou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSunpou.FormattingEnabled = true;
            this.cboSunpou.Location = new System.Drawing.Point(150, 44);
            this.cboSunpou.Name = "cboSunpou";
            this.cboSunpou.Size = new System.Drawing.Size(70, 20);
            this.cboSunpou.TabIndex = 20;
            // 
            // rdoValue
            // 
            this.rdoValue.AutoSize = true;
            this.rdoValue.Location = new System.Drawing.Point(16, 72);
            this.rdoValue.Name = "rdoValue";
            this.rdoValue.Size = new System.Drawing.Size(28, 16);
            this.rdoValue.TabIndex = 30;
            this.rdoValue.Text = "値";
            this.rdoValue.UseVisualStyleBackColor = true;
            this.rdoValue.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // txtValue
            // 
            this.txtValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtValue.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtValue.Location = new System.Drawing.Point(150, 70);
            this.txtValue.MaxLength = 5;
            this.txtValue.MaxValue = ((long)(99999));
            this.txtValue.MinValue = ((long)(0));
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(70, 19);
            this.txtValue.TabIndex = 40;
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(96, 152);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 50;
            this.btnOk.Text = "確定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(177, 152);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 60;
            this.btnClose.Text = "戻る(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PKeiJOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 190);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpOption);
            this.Controls.Add(this.lblKind);
            this.Controls.Add(this.lblSunpouName);
            this.Controls.Add(this.lblSunpou);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PKeiJOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "寸法の既定値";
            this.Load += new System.EventHandler(this.PKeiJOption_Load);
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSunpou;
        private System.Windows.Forms.Label lblSunpouName;
        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.RadioButton rdoSame;
        private System.Windows.Forms.ComboBox cboSunpou;
        private System.Windows.Forms.RadioButton rdoValue;
        private VELMEDOR.NormeVik.TextBoxPlus txtValue;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
