/*
 * Deletes history data from a small dialog. The user may limit the delete to a delivery-date range
 * and picks a site through a separate lookup dialog. The lookup stores the chosen site code in
 * _strGenbaCD and its name in the read-only text box. The execute handler checks the range, asks
 * for confirmation, and builds one AD01KAKHDC request from the code and the checkbox-gated range.
 * It sends that request to ServiceApi.DeleteProgressData and reports success or failure in a
 * message box.
 */
using System;
using System.Windows.Forms;
using VELMEDOR.NCFrameWork;
using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik 
{
	/// <summary>
	/// 履歴データ削除画面
	/// </summary>
	public class PDeleteData : BaseForm
	{
		#region Window Form デザイナ変数

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox chkHannyuubi;
		private System.Windows.Forms.DateTimePicker dtpHannyuubiFrom;
		private System.Windows.Forms.DateTimePicker dtpHannyuubiTo;
		private System.Windows.Forms.Label lblHannyuubiFrom;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblGenba;
		private TextBoxPlus txtGenba;
		private System.Windows.Forms.Button btnSearch;

		#endregion

		#region 変数

		// 現場Code
		private string _strGenbaCD = "";

		#endregion

		/// <summary>
		/// コンストラクター
		/// </summary>
		public PDeleteData()
		{
			// デザイナ サポートに必要です。
			InitializeComponent();
		}

		#region メソッド

		/// <summary>
		/// Load時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PDeleteData_Load(object sender, System.EventArgs e) 
		{
			// システム時間
			DateTime dtNow = DateTime.Today;

			// Enableの切替
			dtpHannyuubiFrom.Enabled = this.chkHannyuubi.Checked;
			// The designer starts the checkbox checked, so both pickers end up enabled here even
			// though the designer created them disabled.
			dtpHannyuubiTo.Enabled = this.chkHannyuubi.Checked;

			// 搬入日で検索
			dtpHannyuubiFrom.Value = dtNow.AddMonths(-6);
			// The default range runs from six months before today to two months before today;
			// AddMonths clamps the day to the target month's length, so a 31st can become a 30th
			// or earlier.
			dtpHannyuubiTo.Value = dtNow.AddMonths(-2);
		}

		/// <summary>
		/// 搬入日にチェックを入れたとき(外したとき)、それに連動して搬入日時の入力を有効か無効化する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkHannyuubi_CheckedChanged(object sender, System.EventArgs e) 
		{
			dtpHannyuubiFrom.Enabled = this.chkHannyuubi.Checked;
			dtpHannyuubiTo.Enabled = this.chkHannyuubi.Checked;
		}

		/// <summary>
		/// 検索用画面を開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSearch_Click(object sender, System.EventArgs e) 
		{
			this.Cursor = Cursors.WaitCursor;

			try
			{
				// 画面を開く
				using ( PGenbaList frmGenbaList = new PGenbaList() )
				{
					// 引数の設定
					frmGenbaList.GenbaCD = _strGenbaCD;
					// The current code and name are handed to the lookup so it can start from the
					// previous choice.
					frmGenbaList.Genba = this.txtGenba.Text;

					// 画面表示
					if (frmGenbaList.ShowDialog(this) == DialogResult.OK) 
					{
						// Code and name are taken over only on OK; a cancelled lookup leaves the
						// earlier selection untouched.
						_strGenbaCD = frmGenbaList.GenbaCD;
						this.txtGenba.Text = frmGenbaList.Genba;
					}

					frmGenbaList.Dispose();
				}
			}
			catch (Exception ex)
			{
				// Lookup failures are only logged; the user sees no message and the selection
				// stays as it was.
				Log.WriteExceptionLog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 削除を実行する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOk_Click(object sender, System.EventArgs e) 
		{
			this.Cursor = Cursors.WaitCursor;

			try
			{
				// The range is checked only when the checkbox is on; otherwise the pickers' values
				// are ignored entirely.
				if ( this.chkHannyuubi.Checked == true )
				{
					// 搬入日選択時、From > To はエラー
					if ( this.dtpHannyuubiFrom.Value.Date > this.dtpHannyuubiTo.Value.Date )
					{
						ErrMsg = new ErrorMessage("CM00011");
						MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
						this.dtpHannyuubiFrom.Focus();
						return;
					}
				}

				// 確認メッセージ
				ErrMsg = new ErrorMessage( "CM00280" );
				// Button2 (No) is the default, so pressing Enter on the confirmation cancels the
				// delete.
				if ( DialogResult.No == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) )
				{
					return;
				}

				// 引数の設定
				AD01KAKHDC inAD01KAKHDC = new AD01KAKHDC();

				// If no site was ever chosen, _strGenbaCD is still the empty string it was
				// initialised with.
				inAD01KAKHDC.AD01002		= PFunc.StringToInt( this._strGenbaCD, 0 );
				if ( this.chkHannyuubi.Checked == true )
				{
					// Each date is formatted as yyyyMMdd and parsed, so it reaches the request as
					// the eight-digit number year*10000 + month*100 + day; with the checkbox off
					// neither range field is assigned.
					inAD01KAKHDC.AD01003From	= PFunc.StringToInt( this.dtpHannyuubiFrom.Value.ToString("yyyyMMdd"), 0 );
					inAD01KAKHDC.AD01003To	= PFunc.StringToInt( this.dtpHannyuubiTo.Value.ToString("yyyyMMdd"), 0 );
				}

				if ( ServiceApi.DeleteProgressData( inAD01KAKHDC ) == true )
				{
					// 完了メッセージ
					ErrMsg = new ErrorMessage( "CM00607" );
					MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
					
				}
				else
				{
					// エラーメッセージ
					ErrMsg = new ErrorMessage( "CM00608" );
					MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged and shown with the same failure message as a false
				// return from the delete call.
				Log.WriteExceptionLog(ex);
				ErrMsg = new ErrorMessage( "CM00608" );
				MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 閉じるボタンクリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, System.EventArgs e) 
		{
			// 画面を閉じる
			this.Close();
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only during managed disposal and only if it was
			// created.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.chkHannyuubi = new System.Windows.Forms.CheckBox();
			this.dtpHannyuubiFrom = new System.Windows.Forms.DateTimePicker();
			this.dtpHannyuubiTo = new System.Windows.Forms.DateTimePicker();
			this.lblHannyuubiFrom = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblGenba = new System.Windows.Forms.Label();
			this.txtGenba = new TextBoxPlus();
			this.btnSearch = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkHannyuubi
			// 
			this.chkHannyuubi.AutoSize = true;
			this.chkHannyuubi.Checked = true;
			this.chkHannyuubi.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkHannyuubi.Location = new System.Drawing.Point(28, 26);
			this.chkHannyuubi.Name = "chkHannyuubi";
			this.chkHannyuubi.Size = new System.Drawing.Size(66, 16);
			this.chkHannyuubi.TabIndex = 10;
			this.chkHannyuubi.Text = "搬入日:";
			this.chkHannyuubi.UseVisualStyleBackColor = true;
			this.chkHannyuubi.CheckedChanged += new System.EventHandler(this.chkHannyuubi_CheckedChanged);
			// 
			// dtpHannyuubiFrom
			// 
			this.dtpHannyuubiFrom.Enabled = false;
			this.dtpHannyuubiFrom.Location = new System.Drawing.Point(97, 24);
			this.dtpHannyuubiFrom.Name = "dtpHannyuubiFrom";
			this.dtpHannyuubiFrom.Size = new System.Drawing.Size(112, 19);
			this.dtpHannyuubiFrom.TabIndex = 20;
			// 
			// dtpHannyuubiTo
			// 
			this.dtpHannyuubiTo.Enabled = false;
			this.dtpHannyuubiTo.Location = new System.Drawing.Point(238, 24);
			this.dtpHannyuubiTo.Name = "dtpHannyuubiTo";
			this.dtpHannyuubiTo.Size = new System.Drawing.Size(112, 19);
			this.dtpHannyuubiTo.TabIndex = 30;
			// 
			// lblHannyuubiFrom
			// 
			this.lblHannyuubiFrom.AutoSize = true;
			this.lblHannyuubiFrom.Location = new System.Drawing.Point(215, 27);
			this.lblHannyuubiFrom.Name = "lblHannyuubiFrom";
			this.lblHannyuubiFrom.Size = new System.Drawing.Size(17, 12);
			this.lblHannyuubiFrom.TabIndex = 3;
			this.lblHannyuubiFrom.Text = "～";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(266, 101);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 60;
			this.btnOk.Text = "実行(&O)";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(347, 101);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 70;
			this.btnClose.Text = "閉じる(&C)";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblGenba
			// 
			this.lblGenba.AutoSize = true;
			this.lblGenba.Location = new System.Drawing.Point(56, 53);
			this.lblGenba.Name = "lblGenba";
			this.lblGenba.Size = new System.Drawing.Size(35, 12);
			this.lblGenba.TabIndex = 6;
			this.lblGenba.Text = "現場:";
			// 
			// txtGenba
			// 
			this.txtGenba.CausesValidation = false;
			this.txtGenba.Location = new System.Drawing.Point(97, 49);
			this.txtGenba.MaxLength = 40;
			this.txtGenba.MaxValue = 999999999L;
			this.txtGenba.MinValue = 0L;
			this.txtGenba.Name = "txtGenba";
			this.txtGenba.ReadOnly = true;
			this.txtGenba.Size = new System.Drawing.Size(253, 19);
			this.txtGenba.TabIndex = 40;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(356, 47);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(66, 23);
			this.btnSearch.TabIndex = 50;
			this.btnSearch.Text = "検索(&F)";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// PDeleteData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(434, 136);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtGenba);
			this.Controls.Add(this.lblGenba);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblHannyuubiFrom);
			this.Controls.Add(this.dtpHannyuubiTo);
			this.Controls.Add(this.dtpHannyuubiFrom);
			this.Controls.Add(this.chkHannyuubi);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PDeleteData";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "履歴データ削除";
			this.Load += new System.EventHandler(this.PDeleteData_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
