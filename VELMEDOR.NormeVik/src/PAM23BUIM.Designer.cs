namespace VELMEDOR.NormeVik
{
	partial class PAM23BUIM
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
			this.txtRyakuName = new TextBoxPlus();
			this.txtBuiCD = new TextBoxPlus();
			this.lblRyakuName = new System.Windows.Forms.Label();
			this.lblKoukuName = new System.Windows.Forms.Label();
			this.txtBuiName = new TextBoxPlus();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCls = new System.Windows.Forms.Button();
			this.btnDo = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtRyakuName
			// 
			this.txtRyakuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtRyakuName.Location = new System.Drawing.Point(127, 65);
			this.txtRyakuName.MaxLength = 10;
			this.txtRyakuName.MaxValue = ((long)(999999999));
			this.txtRyakuName.MinValue = ((long)(0));
			this.txtRyakuName.Name = "txtRyakuName";
			this.txtRyakuName.Size = new System.Drawing.Size(76, 19);
			this.txtRyakuName.TabIndex = 50;
			this.txtRyakuName.Text = "xxxxxxxxxx";
			// 
			// txtBuiCD
			// 
			this.txtBuiCD.FillZero = true;
			this.txtBuiCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtBuiCD.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtBuiCD.Location = new System.Drawing.Point(127, 11);
			this.txtBuiCD.MaxLength = 3;
			this.txtBuiCD.MaxValue = ((long)(999999999));
			this.txtBuiCD.MinValue = ((long)(1));
			this.txtBuiCD.Name = "txtBuiCD";
			this.txtBuiCD.Size = new System.Drawing.Size(28, 19);
			this.txtBuiCD.TabIndex = 20;
			this.txtBuiCD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblRyakuName
			// 
			this.lblRyakuName.AutoSize = true;
			this.lblRyakuName.Location = new System.Drawing.Point(86, 68);
			this.lblRyakuName.Name = "lblRyakuName";
			this.lblRyakuName.Size = new System.Drawing.Size(35, 12);
			this.lblRyakuName.TabIndex = 45;
			this.lblRyakuName.Text = "略称:";
			// 
			// lblKoukuName
			// 
			this.lblKoukuName.AutoSize = true;
			this.lblKoukuName.Location = new System.Drawing.Point(50, 14);
			this.lblKoukuName.Name = "lblKoukuName";
			this.lblKoukuName.Size = new System.Drawing.Size(71, 12);
			this.lblKoukuName.TabIndex = 44;
			this.lblKoukuName.Text = "部位コード:";
			// 
			// txtBuiName
			// 
			this.txtBuiName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtBuiName.Location = new System.Drawing.Point(127, 38);
			this.txtBuiName.MaxLength = 20;
			this.txtBuiName.MaxValue = ((long)(999999999));
			this.txtBuiName.MinValue = ((long)(0));
			this.txtBuiName.Name = "txtBuiName";
			this.txtBuiName.Size = new System.Drawing.Size(135, 19);
			this.txtBuiName.TabIndex = 40;
			this.txtBuiName.Text = "xxxxxxxxxxxxxxxxxxxx";
			this.txtBuiName.ImeCompositedHira += new TextBoxPlus.ImeCompositionEventHandler(this.txtBuiName_ImeCompositedHira);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(74, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 12);
			this.label1.TabIndex = 54;
			this.label1.Text = "部位名:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnCls);
			this.panel1.Controls.Add(this.btnDo);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Location = new System.Drawing.Point(12, 97);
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
			// PAM23BUIM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 147);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtBuiName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtRyakuName);
			this.Controls.Add(this.txtBuiCD);
			this.Controls.Add(this.lblRyakuName);
			this.Controls.Add(this.lblKoukuName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PAM23BUIM";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "部位マスタ";
			this.Load += new System.EventHandler(this.PAM23BUIM_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PAM23BUIM_FormClosing);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private TextBoxPlus txtRyakuName;
		private TextBoxPlus txtBuiCD;
		private System.Windows.Forms.Label lblRyakuName;
		private System.Windows.Forms.Label lblKoukuName;
		private TextBoxPlus txtBuiName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCls;
		private System.Windows.Forms.Button btnDo;
		private System.Windows.Forms.Button btnClose;
	}
}
