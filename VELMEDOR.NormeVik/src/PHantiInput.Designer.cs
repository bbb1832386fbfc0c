namespace VELMEDOR.NormeVik
{
    partial class PHantiInput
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
            this.lblRowInfo = new System.Windows.Forms.Label();
            this.lblSunpou = new System.Windows.Forms.Label();
            this.cboSunpou = new System.Windows.Forms.ComboBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.txtStart = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblEnd = new System.Windows.Forms.Label();
            this.txtEnd = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblDansu = new System.Windows.Forms.Label();
            this.txtDansu = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblHonsu = new System.Windows.Forms.Label();
            this.txtHonsu = new VELMEDOR.NormeVik.TextBoxPlus();
            this.btnCalc = new System.Windows.Forms.Button();
            this.fgdHanti = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgdHanti)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRowInfo
            // 
            this.lblRowInfo.Location = new System.Drawing.Point(12, 12);
            this.lblRowInfo.Name = "lblRowInfo";
            this.lblRowInfo.Size = new System.Drawing.Size(340, 28);
            this.lblRowInfo.TabIndex = 0;
            this.lblRowInfo.Text = "";
            // 
            // lblSunpou
            // 
            this.lblSunpou.AutoSize = true;
            this.lblSunpou.Location = new System.Drawing.Point(12, 50);
            this.lblSunpou.Name = "lblSunpou";
            this.lblSunpou.Size = new System.Drawing.Size(79, 12);
            this.lblSunpou.TabIndex = 1;
            this.lblSunpou.Text = "変化する寸法:";
            // 
            // cboSunpou
            // 
            this.cboSunpou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSunpou.FormattingEnabled = true;
            this.cboSunpou.Location = new System.Drawing.Point(99, 47);
            this.cboSunpou.Name = "cboSunpou";
            this.cboSunpou.Size = new System.Drawing.Size(120, 20);
            this.cboSunpou.TabIndex = 10;
            this.cboSunpou.SelectedIndexChanged += new System.EventHandler(this.cboSunpou_SelectedIndexChanged);
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(12, 78);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(31, 12);
            this.lblStart.TabIndex = 2;
            this.lblStart.Text = "始め:";
            // 
            // txtStart
            // 
            this.txtStart.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStart.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtStart.Location = new System.Drawing.Point(99, 75);
            this.txtStart.MaxLength = 5;
            this.txtStart.MaxValue = ((long)(99999));
            this.txtStart.MinValue = ((long)(1));
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(60, 19);
            this.txtStart.TabIndex = 20;
            this.txtStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(165, 78);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(61, 12);
            this.lblEnd.TabIndex = 3;
            this.lblEnd.Text = "～ 終わり:";
            // 
            // txtEnd
            // 
            this.txtEnd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEnd.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtEnd.Location = new System.Drawing.Point(232, 75);
            this.txtEnd.MaxLength = 5;
            this.txtEnd.MaxValue = ((long)(99999));
            this.txtEnd.MinValue = ((long)(1));
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(60, 19);
            this.txtEnd.TabIndex = 30;
            this.txtEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDansu
            // 
            this.lblDansu.AutoSize = true;
            this.lblDansu.Location = new System.Drawing.Point(12, 105);
            this.lblDansu.Name = "lblDansu";
            this.lblDansu.Size = new System.Drawing.Size(31, 12);
            this.lblDansu.TabIndex = 4;
            this.lblDansu.Text = "段数:";
            // 
            // txtDansu
            // 
            this.txtDansu.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDansu.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtDansu.Location = new System.Drawing.Point(99, 102);
            this.txtDansu.MaxLength = 3;
            this.txtDansu.MaxValue = ((long)(999));
            this.txtDansu.MinValue = ((long)(2));
            this.txtDansu.Name = "txtDansu";
            this.txtDansu.Size = new System.Drawing.Size(60, 19);
            this.txtDansu.TabIndex = 40;
            this.txtDansu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHonsu
            // 
            this.lblHonsu.AutoSize = true;
            this.lblHonsu.Location = new System.Drawing.Point(165, 105);
            this.lblHonsu.Name = "lblHonsu";
            this.lblHonsu.Size = new System.Drawing.Size(61, 12);
            this.lblHonsu.TabIndex = 5;
            this.lblHonsu.Text = "1段の本数:";
            // 
            // txtHonsu
            // 
            this.txtHonsu.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHonsu.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtHonsu.Location = new System.Drawing.Point(232, 102);
            this.txtHonsu.MaxLength = 5;
            this.txtHonsu.MaxValue = ((long)(99999));
            this.txtHonsu.MinValue = ((long)(1));
            this.txtHonsu.Name = "txtHonsu";
            this.txtHonsu.Size = new System.Drawing.Size(60, 19);
            this.txtHonsu.TabIndex = 50;
            this.txtHonsu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(277, 129);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(75, 23);
            this.btnCalc.TabIndex = 60;
            this.btnCalc.Text = "計算(&K)";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // fgdHanti
            // 
            this.fgdHanti.AllowEditing = false;
            this.fgdHanti.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdHanti.ColumnInfo = "4,0,0,0,0,80,Columns:0{Width:40;Caption:\"段\";TextAlign:RightCenter;}\t1{Width:90;Caption:\"寸法\";TextAlign:RightCenter;}\t2{Width:90;Caption:\"長さ\";TextAlign:RightCenter;}\t3{Width:70;Caption:\"本数\";TextAlign:RightCenter;}\t";
            this.fgdHanti.Location = new System.Drawing.Point(12, 158);
            this.fgdHanti.Name = "fgdHanti";
            this.fgdHanti.Rows.Count = 1;
            this.fgdHanti.Rows.DefaultSize = 18;
            this.fgdHanti.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgdHanti.Size = new System.Drawing.Size(340, 168);
            this.fgdHanti.TabIndex = 70;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(196, 337);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 80;
            this.btnOk.Text = "確定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(277, 337);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 90;
            this.btnClose.Text = "戻る(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PHantiInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 372);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.fgdHanti);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.txtHonsu);
            this.Controls.Add(this.lblHonsu);
            this.Controls.Add(this.txtDansu);
            this.Controls.Add(this.lblDansu);
            this.Controls.Add(this.txtEnd);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.cboSunpou);
            this.Controls.Add(this.lblSunpou);
            this.Controls.Add(this.lblRowInfo);
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PHantiInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ハンチ入力";
            this.Load += new System.EventHandler(this.PHantiInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdHanti)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRowInfo;
        private System.Windows.Forms.Label lblSunpou;
        private System.Windows.Forms.ComboBox cboSunpou;
        private System.Windows.Forms.Label lblStart;
        private VELMEDOR.NormeVik.TextBoxPlus txtStart;
        private System.Windows.Forms.Label lblEnd;
        private VELMEDOR.NormeVik.TextBoxPlus txtEnd;
        private System.Windows.Forms.Label lblDansu;
        private VELMEDOR.NormeVik.TextBoxPlus txtDansu;
        private System.Windows.Forms.Label lblHonsu;
        private VELMEDOR.NormeVik.TextBoxPlus txtHonsu;
        private System.Windows.Forms.Button btnCalc;
        private C1.Win.C1FlexGrid.C1FlexGrid fgdHanti;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
