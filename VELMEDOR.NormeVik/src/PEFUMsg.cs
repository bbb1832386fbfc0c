/*
 * Collects output options for the 絵符 print in a dialog and exposes them through read-only
 * properties that the caller reads after the form closes. The load handler restores the frame
 * colour and page split from the application settings. The OK handler turns the radio buttons and
 * checkboxes into Result, Comment and PageCount and writes the page split back. The colour button
 * saves its colour as soon as one is picked. Result stays -1 unless OK is pressed, so callers can
 * tell a cancelled dialog from a confirmed one.
 */
using System;
using System.Windows.Forms;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik 
{
	/// <summary>
	/// 絵符出力画面
	/// </summary>
	public class PEFUMsg : BaseForm
	{
		private int _nResult = -1;
		/// <summary>
		/// Holds two bits, both set by default: bit 0 is cleared when 備考１ is to be ignored and bit
		/// 1 when 備考２ is, giving 3, 2, 1 or 0.
		/// </summary>
		private int _nComment = 3;
		private int _nEFUBackColor;
		private int _pageCount;

		#region プロパティー
		/// <summary>
		/// 結果プロパティー
		/// </summary>
		public int Result
		{
			get { return _nResult; }
		}

		/// <summary>
		/// 備考の指示プロパティー
		/// </summary>
		public int Comment
		{
			get { return _nComment; }
		}

		/// <summary>
		/// 絵符背景色
		/// </summary>
		public int EFUBackColor
		{
			get { return _nEFUBackColor; }
		}
		/// <summary>
		/// ページ数
		/// </summary>
		public int PageCount
		{
			get { return _pageCount; }
		}
		#endregion

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.RadioButton rdoSUM;
		private System.Windows.Forms.CheckBox chkComment1;
		private System.Windows.Forms.CheckBox chkComment2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rdoSUMNO;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rdoTen;
		private System.Windows.Forms.RadioButton rdoFive;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// コンストラクター
		/// </summary>
		public PEFUMsg()
		{
			// デザイナ サポートに必要です。
			InitializeComponent();
		}

		#region イベント
		/// <summary>
		/// Load時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PEFUMsg_Load(object sender, System.EventArgs e) 
		{
			// 絵符カラー
			_nEFUBackColor = PFunc.StringToInt(PFunc.GetSettingValue( Config.AppSettings.Settings, "EFUBackColor" ), 32768);
			this.btnColor.BackColor = PFunc.IntToColor( _nEFUBackColor );
			this.btnColor.ForeColor = PFunc.GetInvertColor( _nEFUBackColor );
			// ページ数
			var strPrintPageSize = PFunc.GetSettingValue( Config.AppSettings.Settings, "PrintPageSize");
			// An empty or "5" setting selects the five-way split; any other stored value, valid or
			// not, selects ten.
			if(strPrintPageSize == "" || strPrintPageSize == "5"){
				rdoFive.Checked = true;
			}else{
				rdoTen.Checked = true;
			}
		}

		/// <summary>
		/// OKボタンクリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e) 
		{
			this.Cursor = Cursors.WaitCursor;

			// 結果
			if ( this.rdoSUM.Checked == true )
			{
				_nResult = 1;
			}
			else 
			{
				_nResult = 0;
			}

			// 備考の有無
			if ( this.chkComment1.Checked == true )
			{
				// Traced from 3: only the first box gives 3 & 2 = 2, only the second gives 3 & 1 =
				// 1, and both give 3 & 2 & 1 = 0.
				_nComment = _nComment & 2;
			}

			if  ( this.chkComment2.Checked == true )
			{
				_nComment = _nComment & 1;
			}
			// The choice is both returned through PageCount and saved under PrintPageSize, so the
			// next load starts from it.
			var selectedValue = rdoFive.Checked ? 5 : 10;
			_pageCount = selectedValue;
			if (Config != null)
			{
				PFunc.SetSettingValue(Config.AppSettings.Settings, "PrintPageSize", selectedValue.ToString());
			}
			// The chosen values live in the fields behind the properties, so they stay readable
			// after Close.
			this.Close();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// 閉じるボタンクリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, System.EventArgs e) 
		{
			// Resets Result to -1 so the caller treats the dialog as cancelled; Comment and
			// PageCount keep their earlier values.
			_nResult = -1;
			this.Close();
		}
		
		/// <summary>
		/// 集計するか選択したとき、集計するを選択した場合は「備考を無視して集計する」を有効にする
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdoSUM_CheckedChanged(object sender, System.EventArgs e) 
		{
			if ( this.rdoSUM.Checked == true ) 
			{
				this.chkComment1.Enabled = true;
				this.chkComment2.Enabled = true;
			}
			else 
			{
				// Unchecking 集計 also clears both boxes, so choosing not to sum leaves Comment at 3
				// when OK is pressed.
				this.chkComment1.Enabled = false;
				this.chkComment2.Enabled = false;

				this.chkComment1.Checked = false;
				this.chkComment2.Checked = false;
			}
		}

		private void btnColor_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// The colour is converted and saved to the settings right away, so it persists even if
			// the dialog is then closed without OK.
			if (OpenColorDialog(this.btnColor) == true)
			{
				_nEFUBackColor = PFunc.ColorToInt(this.btnColor.BackColor);
				this.btnColor.ForeColor = PFunc.GetInvertColor( _nEFUBackColor );

				// 絵符カラー
				PFunc.SetSettingValue( Config.AppSettings.Settings, "EFUBackColor", PFunc.ObjectToString(_nEFUBackColor) );
			}

			this.Cursor = Cursors.Default;
		}
		#endregion

		/// <summary>
		/// 色を設定するボタンのハンドラ
		/// </summary>
		/// <param name="btnBackColor"></param>
		/// <returns></returns>
		private bool OpenColorDialog( System.Windows.Forms.Button btnBackColor )
		{
			// Returns true only after the user confirms the colour dialog and the button has taken
			// the picked colour; on cancel it returns false, and an exception before that point is
			// only logged and also gives false.
			bool rtn = false;

			// 画面状態を無効時に変える
			this.Cursor = Cursors.WaitCursor;

			try
			{
				System.Windows.Forms.ColorDialog clDialog = new System.Windows.Forms.ColorDialog();

				// 色の初期値
				clDialog.Color = btnBackColor.BackColor;

				// ダイアログの表示
				if (DialogResult.OK == clDialog.ShowDialog(this))
				{
					// OK時
					btnBackColor.BackColor = clDialog.Color;
					rtn = true;
				}
				clDialog.Dispose();
			}
			catch(Exception ex)
			{
				//エラー発生時
				Log.WriteExceptionLog(ex);
			}
			finally
			{
				//画面状態を変更可に戻します。
				this.Cursor = Cursors.Default;
			}

			return rtn;
		}

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only during managed disposal and only when one
			// exists.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.rdoSUM = new System.Windows.Forms.RadioButton();
			this.chkComment1 = new System.Windows.Forms.CheckBox();
			this.chkComment2 = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.rdoSUMNO = new System.Windows.Forms.RadioButton();
			this.btnColor = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdoTen = new System.Windows.Forms.RadioButton();
			this.rdoFive = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(249, 144);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 23);
			this.btnOK.TabIndex = 50;
			this.btnOK.Text = "確定(&O)";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(345, 144);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(90, 23);
			this.btnClose.TabIndex = 60;
			this.btnClose.Text = "閉じる(&C)";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// rdoSUM
			// 
			this.rdoSUM.AutoSize = true;
			this.rdoSUM.Checked = true;
			this.rdoSUM.Location = new System.Drawing.Point(107, 25);
			this.rdoSUM.Name = "rdoSUM";
			this.rdoSUM.Size = new System.Drawing.Size(47, 16);
			this.rdoSUM.TabIndex = 10;
			this.rdoSUM.TabStop = true;
			this.rdoSUM.Text = "する";
			this.rdoSUM.UseVisualStyleBackColor = true;
			this.rdoSUM.CheckedChanged += new System.EventHandler(this.rdoSUM_CheckedChanged);
			// 
			// chkComment1
			// 
			this.chkComment1.AutoSize = true;
			this.chkComment1.Location = new System.Drawing.Point(107, 56);
			this.chkComment1.Name = "chkComment1";
			this.chkComment1.Size = new System.Drawing.Size(168, 16);
			this.chkComment1.TabIndex = 30;
			this.chkComment1.Text = "備考１を無視して集計する";
			this.chkComment1.UseVisualStyleBackColor = true;
			// 
			// chkComment2
			// 
			this.chkComment2.AutoSize = true;
			this.chkComment2.Location = new System.Drawing.Point(107, 89);
			this.chkComment2.Name = "chkComment2";
			this.chkComment2.Size = new System.Drawing.Size(168, 16);
			this.chkComment2.TabIndex = 40;
			this.chkComment2.Text = "備考２を無視して集計する";
			this.chkComment2.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(66, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 37;
			this.label1.Text = "集計:";
			// 
			// rdoSUMNO
			// 
			this.rdoSUMNO.AutoSize = true;
			this.rdoSUMNO.Location = new System.Drawing.Point(199, 25);
			this.rdoSUMNO.Name = "rdoSUMNO";
			this.rdoSUMNO.Size = new System.Drawing.Size(59, 16);
			this.rdoSUMNO.TabIndex = 20;
			this.rdoSUMNO.Text = "しない";
			this.rdoSUMNO.UseVisualStyleBackColor = true;
			// 
			// btnColor
			// 
			this.btnColor.Location = new System.Drawing.Point(153, 144);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new System.Drawing.Size(90, 23);
			this.btnColor.TabIndex = 61;
			this.btnColor.Text = "外枠の色";
			this.btnColor.UseVisualStyleBackColor = true;
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rdoTen);
			this.panel1.Controls.Add(this.rdoFive);
			this.panel1.Location = new System.Drawing.Point(107, 111);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 22);
			this.panel1.TabIndex = 66;
			// 
			// rdoTen
			// 
			this.rdoTen.AutoSize = true;
			this.rdoTen.Location = new System.Drawing.Point(92, 3);
			this.rdoTen.Name = "rdoTen";
			this.rdoTen.Size = new System.Drawing.Size(59, 16);
			this.rdoTen.TabIndex = 63;
			this.rdoTen.Text = "10分割";
			this.rdoTen.UseVisualStyleBackColor = true;
			// 
			// rdoFive
			// 
			this.rdoFive.AutoSize = true;
			this.rdoFive.Checked = true;
			this.rdoFive.Location = new System.Drawing.Point(0, 3);
			this.rdoFive.Name = "rdoFive";
			this.rdoFive.Size = new System.Drawing.Size(53, 16);
			this.rdoFive.TabIndex = 62;
			this.rdoFive.TabStop = true;
			this.rdoFive.Text = "5分割";
			this.rdoFive.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(66, 116);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 65;
			this.label2.Text = "絵符:";
			// 
			// PEFUMsg
			// 
			this.ClientSize = new System.Drawing.Size(457, 179);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkComment2);
			this.Controls.Add(this.chkComment1);
			this.Controls.Add(this.rdoSUMNO);
			this.Controls.Add(this.rdoSUM);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PEFUMsg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "絵符出力";
			this.Load += new System.EventHandler(this.PEFUMsg_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
