/*
 * Lets the user pick between two databases and returns the pick in Result: 0 when the first radio
 * button, checked by default, is selected, otherwise 1. At load, messages CM99946, CM99947 and
 * CM99948 replace the label and both radio texts. btnYes also carries DialogResult.Yes, so
 * ShowDialog returns Yes.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik {
	public class PChangeDB : BaseForm {
		#region プロパティ
		new public int Result {
			get { return _nResult; }
		}
		#endregion
		#region 変数
		/// <summary>
		/// Stays -1 if the window is closed without btnYes.
		/// </summary>
		private int _nResult = -1;
		#endregion

		#region コンストラクタ
		public PChangeDB() {
			InitializeComponent();
		}
		#endregion

		#region イベント処理
		//フォーム表示時の処理
		private void PChangeDB_Load(object sender, System.EventArgs e)
		{
			ErrorMessage tmpMessage = new ErrorMessage("CM99946");
			// Formatting with "{0}" yields the message text unchanged, or an empty string when it
			// is null.
			string st = string.Format("{0}", tmpMessage.ErrorMsg);
			lblMessage.Text = st;
			tmpMessage = new ErrorMessage("CM99947");
			st = string.Format("{0}", tmpMessage.ErrorMsg);
			rdoMDB1.Text = st;
			tmpMessage = new ErrorMessage("CM99948");
			st = string.Format("{0}", tmpMessage.ErrorMsg);
			rdoMDB2.Text = st;
		}
		private void btnYes_Click(object sender, System.EventArgs e) {
			Cursor = Cursors.WaitCursor;
            if (this.rdoMDB1.Checked) {
				_nResult = 0;
			}
			else {
				_nResult = 1;
			}
            this.Close();
			Cursor = Cursors.Default;
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnYes;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.RadioButton rdoMDB1;
		private System.Windows.Forms.RadioButton rdoMDB2;
		//デザイナ対応メソッド
		private void InitializeComponent() {
			this.rdoMDB2 = new System.Windows.Forms.RadioButton();
			this.rdoMDB1 = new System.Windows.Forms.RadioButton();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnYes = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rdoMDB2
			// 
			this.rdoMDB2.AutoSize = true;
			this.rdoMDB2.Location = new System.Drawing.Point(185, 34);
			this.rdoMDB2.Name = "rdoMDB2";
			this.rdoMDB2.Size = new System.Drawing.Size(109, 16);
			this.rdoMDB2.TabIndex = 42;
			this.rdoMDB2.TabStop = true;
			this.rdoMDB2.Text = "新ディレクトリMDB";
			this.rdoMDB2.UseVisualStyleBackColor = true;
			// 
			// rdoMDB1
			// 
			this.rdoMDB1.AutoSize = true;
			this.rdoMDB1.Checked = true;
			this.rdoMDB1.Location = new System.Drawing.Point(66, 34);
			this.rdoMDB1.Name = "rdoMDB1";
			this.rdoMDB1.Size = new System.Drawing.Size(92, 16);
			this.rdoMDB1.TabIndex = 42;
			this.rdoMDB1.TabStop = true;
			this.rdoMDB1.Text = "デフォルトMDB";
			this.rdoMDB1.UseVisualStyleBackColor = true;
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Location = new System.Drawing.Point(22, 9);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(0, 12);
			this.lblMessage.TabIndex = 31;
			// 
			// btnYes
			// 
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYes.Location = new System.Drawing.Point(285, 70);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(90, 23);
			this.btnYes.TabIndex = 10;
			this.btnYes.Text = "確定(&O)";
			this.btnYes.UseVisualStyleBackColor = true;
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// PChangeDB
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(387, 98);
			this.Controls.Add(this.rdoMDB2);
			this.Controls.Add(this.rdoMDB1);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnYes);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PChangeDB";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "データベース確認";
			this.Load += new System.EventHandler(this.PChangeDB_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		//リソースの破棄
		protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}
		#endregion
	}
}
