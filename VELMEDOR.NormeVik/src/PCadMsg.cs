/*
 * Asks whether imported CAD data should create a new book or overwrite the current one, and
 * reports the answer through Result rather than DialogResult: 0 for new, 1 for overwrite, -1 for
 * cancel. At load, message CM00266 replaces the designer label text.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik {
	public class PCadMsg : BaseForm {
		#region プロパティ
		/// <summary>
		/// Declared with new, hiding a BaseForm member of the same name.
		/// </summary>
		new public int Result {
			get { return _nResult; }
		}
		#endregion
		#region 変数
		/// <summary>
		/// Starts at -1, so closing the window by any means other than the three buttons also reads
		/// as cancel.
		/// </summary>
		private int _nResult = -1;
		#endregion

		#region コンストラクタ
		public PCadMsg() {
			InitializeComponent();
		}
		#endregion

		#region イベント処理
		//フォーム表示時の処理
		private void PPrintOption_Load(object sender, System.EventArgs e)
		{
			ErrMsg = new ErrorMessage("CM00266");
			lblMessage.Text = ErrMsg.ErrorMsg;
		}
		private void btnOK_Click(object sender, System.EventArgs e) {
			Cursor = Cursors.WaitCursor;
			_nResult = 0;
            this.Close();
			Cursor = Cursors.Default;
		}
        private void btnUpdate_Click(object sender, System.EventArgs e) {
			this._nResult = 1;
			this.Close();
		}
        private void btnClose_Click(object sender, System.EventArgs e) {
			this._nResult = -1;
			this.Close();
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnUpdate;
		//デザイナ対応メソッド
		private void InitializeComponent() {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(101, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "新規(&N)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(293, 66);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "キャンセル";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(48, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(416, 31);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "CAD情報を取り込みます。新規の加工帳を作成する場合は「新規」を、この加工帳を上書き" +
                "する場合は「上書き」を押してください。";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(197, 66);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(90, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "上書き(&O)";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // PCadMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(487, 105);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PCadMsg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "加工帳入力システム";
            this.Load += new System.EventHandler(this.PPrintOption_Load);
            this.ResumeLayout(false);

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
