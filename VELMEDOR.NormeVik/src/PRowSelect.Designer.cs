namespace VELMEDOR.NormeVik
{
    partial class PRowSelect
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
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtRowFrom = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtRowTo = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblRange = new System.Windows.Forms.Label();
            this.grpKind = new System.Windows.Forms.GroupBox();
            this.rdoSelect = new System.Windows.Forms.RadioButton();
            this.rdoRelease = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpKind.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(12, 19);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(43, 12);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "開始行:";
            // 
            // txtRowFrom
            // 
            this.txtRowFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRowFrom.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtRowFrom.Location = new System.Drawing.Point(63, 16);
            this.txtRowFrom.MaxLength = 5;
            this.txtRowFrom.MaxValue = ((long)(99999));
            this.txtRowFrom.MinValue = ((long)(1));
            this.txtRowFrom.Name = "txtRowFrom";
            this.txtRowFrom.Size = new System.Drawing.Size(50, 19);
            this.txtRowFrom.TabIndex = 10;
            this.txtRowFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(119, 19);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(13, 12);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = "～";
            // 
            // txtRowTo
            // 
            this.txtRowTo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRowTo.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtRowTo.Location = new System.Drawing.Point(137, 16);
            this.txtRowTo.MaxLength = 5;
            this.txtRowTo.MaxValue = ((long)(99999));
            this.txtRowTo.MinValue = ((long)(1));
            this.txtRowTo.Name = "txtRowTo";
            this.txtRowTo.Size = new System.Drawing.Size(50, 19);
            this.txtRowTo.TabIndex = 20;
            this.txtRowTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(193, 19);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(83, 12);
            this.lblRange.TabIndex = 2;
            this.lblRange.Text = "";
            // 
            // grpKind
            // 
            this.grpKind.Controls.Add(this.rdoSelect);
            this.grpKind.Controls.Add(this.rdoRelease);
            this.grpKind.Location = new System.Drawing.Point(12, 44);
            this.grpKind.Name = "grpKind";
            this.grpKind.Size = new System.Drawing.Size(260, 44);
            this.grpKind.TabIndex = 30;
            this.grpKind.TabStop = false;
            this.grpKind.Text = "処理";
            // 
            // rdoSelect
            // 
            this.rdoSelect.AutoSize = true;
            this.rdoSelect.Checked = true;
            this.rdoSelect.Location = new System.Drawing.Point(16, 18);
            this.rdoSelect.Name = "rdoSelect";
            this.rdoSelect.Size = new System.Drawing.Size(47, 16);
            this.rdoSelect.TabIndex = 0;
            this.rdoSelect.TabStop = true;
            this.rdoSelect.Text = "選択";
            this.rdoSelect.UseVisualStyleBackColor = true;
            // 
            // rdoRelease
            // 
            this.rdoRelease.AutoSize = true;
            this.rdoRelease.Location = new System.Drawing.Point(100, 18);
            this.rdoRelease.Name = "rdoRelease";
            this.rdoRelease.Size = new System.Drawing.Size(47, 16);
            this.rdoRelease.TabIndex = 1;
            this.rdoRelease.Text = "解除";
            this.rdoRelease.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(116, 110);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 40;
            this.btnOk.Text = "実行(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(197, 110);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 50;
            this.btnClose.Text = "戻る(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PRowSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 150);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpKind);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.txtRowTo);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.txtRowFrom);
            this.Controls.Add(this.lblFrom);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PRowSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "行選択";
            this.grpKind.ResumeLayout(false);
            this.grpKind.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFrom;
        private VELMEDOR.NormeVik.TextBoxPlus txtRowFrom;
        private System.Windows.Forms.Label lblTo;
        private VELMEDOR.NormeVik.TextBoxPlus txtRowTo;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.GroupBox grpKind;
        private System.Windows.Forms.RadioButton rdoSelect;
        private System.Windows.Forms.RadioButton rdoRelease;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
