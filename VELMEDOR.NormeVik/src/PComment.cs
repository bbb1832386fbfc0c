/*
 * Shows a lookup dialog that lists comment records of one kind, fetched through ServiceApi, and
 * returns the code and text of the row the user picks. The constructor stores the kind, Load
 * builds the grid columns from the parallel arrays and fills the grid, and the search button
 * refills it with the name typed in txtBikou. Confirming a selected row, by button or
 * double-click, copies its values into CommentCD and Comment and sets DialogResult to OK, so
 * callers should read those properties only after an OK result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
	/// <summary>
	/// 備考問合せ画面
	/// </summary>
	public class PComment : BaseForm
	{
		//********************************************************************
		//*  変数定義
		//********************************************************************
		/// <summary>備考種別</summary>
		private int _nCommentKind = 0;

		/// <summary>ヘッダ文字配列</summary>
		private String[] _strCols = { "コード", "名称" };
		/// <summary>項目名配列</summary>
		private String[] _strNames = { "COMMENTCD", "COMMENT" };
		/// <summary>項目幅配列</summary>
		private Int32[] _nWidths = { 50, 160 };
		/// <summary>項目揃え配列</summary>
		private C1.Win.C1FlexGrid.TextAlignEnum[] _alignCols = { C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter };
		/// <summary>備考コード</summary>
		private String _strCommentCD = "";
		/// <summary>備考</summary>
		private String _strComment = "";

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblBui;
		private TextBoxPlus txtBikou;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnOk;
		private C1.Win.C1FlexGrid.C1FlexGrid fgdComment;

		/// <summary>備考コード</summary>
		public string CommentCD
		{
			get {return _strCommentCD;} 
			set {_strCommentCD = value;}
		}
		/// <summary>備考</summary>
		public string Comment
		{
			get {return _strComment;} 
			set {_strComment = value;}
		}

		#region 新規作成

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="nCommentKind">　備考種別</param>
		public PComment(int nCommentKind)
		{
			// The kind must be stored before the form loads, because both the Load handler and
			// DisplayComment read it.
			_nCommentKind = nCommentKind;
			InitializeComponent();
		}
		#endregion

		#region フォーム イベント

		/// <summary>
		/// ロードイベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void PComment_Load(object sender, System.EventArgs e)
		{
			// The columns must exist before DisplayComment runs, since it writes cells by the
			// column names "COMMENTCD" and "COMMENT".
			InitDataGrid(fgdComment, _strCols, _strNames, _nWidths, _alignCols);
			//備考種別
			if (_nCommentKind == 1)
			{
				//見出行
				this.Text = "備考問合せ";
			}
			else if (_nCommentKind == 2)
			{
				//一覧行
				this.Text = "備考問合せ";
			}
			else if (_nCommentKind == 3)
			{
				//受注先備考
				this.Text = "備考問合せ";
			}
			// The first fill passes an empty name; what the service returns for an empty name is
			// decided on the server side.
			DisplayComment("");
		}

		#endregion

		#region ボタン イベント

		/// <summary>
		/// 検索ボタンクリックイベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// The finally block restores the cursor even when the search throws; errors are logged
			// and the grid is left as it was.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				string strComment = txtBikou.Text;
				DisplayComment(strComment);
			}
			catch (Exception ex)
			{
				// ログ出力
				Log.WriteExceptionLog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		#endregion

		#region コントロールイベント
		/// <summary>
		/// fgdCommentのダブルクリックイベント
		/// </summary>
		/// <param name="sender">
		/// イベントソース
		/// </param>
		/// <param name="e">
		/// イベント引数
		/// </param>
		private void fgdComment_DoubleClick(object sender, EventArgs e)
		{
			if (btnOk.Enabled)
			{
				// Going through the OK button applies its selection check and result handling, and
				// only while the button is enabled.
				btnOk.PerformClick();
			}
		}

		/// <summary>
		/// 設定ボタンクリックイベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Row is -1 when no row is selected; in that case DialogResult stays unset and the
			// dialog remains open.
			if (fgdComment.Row >= 0)
			{
				// 設定
				_strCommentCD = PFunc.ObjectToString(fgdComment.GetData(fgdComment.Row,"COMMENTCD"));
				// Only the comment text has trailing spaces trimmed; the code is stored as the
				// grid holds it.
				_strComment = PFunc.ObjectToString(fgdComment.GetData(fgdComment.Row,"COMMENT")).TrimEnd();
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// エラーメッセージ表示
				ErrMsg = new NCFrameWork.ErrorMessage("CM00167");
				MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				fgdComment.Focus();
			}

		}

		/// <summary>
		/// 終了ボタンクリックイベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント引数</param>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// 画面終了
			this.Close();
		}
		#endregion

		#region メソッド

		/// <summary>
		/// グリッドの初期表示
		/// </summary>
		/// <param name="flexGrid">対象Ｇｒｉｄ</param>
		/// <param name="strCols">ヘッダ文字配列</param>
		/// <param name="strNames">項目名配列</param>
		/// <param name="nWidths">項目幅配列</param>
		/// <param name="alignCols">項目揃え配列</param>
		private void InitDataGrid(C1.Win.C1FlexGrid.C1FlexGrid flexGrid, String[] strCols, String[] strNames, Int32[] nWidths, C1.Win.C1FlexGrid.TextAlignEnum[] alignCols)
		{
			try
			{
				flexGrid.Redraw = false;

				// フォント色等
				flexGrid.Styles.Alternate.BackColor = AlternateBackColor;
				flexGrid.Styles.Alternate.ForeColor = AlternateForeColor;

				// A single row is left for the column headers, which clears any previous data
				// rows.
				flexGrid.Rows.Count = 1;				//行数
				flexGrid.Rows.DefaultSize = 20;			//行高さ
				// With no fixed column, grid column indexes line up one-to-one with the array
				// indexes.
				flexGrid.Cols.Fixed = 0;			//固定列
							
				// The loop count comes from the header array, so the name, width and alignment
				// arrays must be at least that long.
				int nCount = strCols.Length;
				flexGrid.Cols.Count = nCount;
				for (int nIndex=0; nIndex< nCount ; nIndex++)
				{
					flexGrid.Cols[nIndex].Width = nWidths[nIndex];		
					// A width of zero or less hides the column while keeping its name usable for
					// reads and writes.
					if (nWidths[nIndex] <= 0)
					{
						flexGrid.Cols[nIndex].Visible = false;
					}
					flexGrid.Cols[nIndex].Caption = strCols[nIndex];
					flexGrid.Cols[nIndex].Name = strNames[nIndex];
					flexGrid.Cols[nIndex].TextAlign = alignCols[nIndex];
					flexGrid.Cols[nIndex].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				Log.WriteExceptionLog(ex);
			}
			finally
			{
				// Redraw is turned back on in finally, so a failure during setup does not leave
				// the grid frozen.
				flexGrid.Redraw = true;
			}
		}

		/// <summary>
		/// 備考の取得、表示
		/// </summary>
		/// <param name="strComment">備考名</param>
		private void DisplayComment(string strComment)
		{
			try 
			{
				fgdComment.Redraw = false;
				DINServerObject.AM13BIKODC objSKEY = new DINServerObject.AM13BIKODC();
				objSKEY.Kind = _nCommentKind;
				objSKEY.Name = strComment;
				DataSet objDataSet = ServiceApi.GetAM13BIKOList(objSKEY);
				// When the result is null or has no tables, the grid keeps the rows it already
				// showed.
				if (objDataSet != null && objDataSet.Tables.Count > 0)
				{
					// One extra row is kept for the header; for example, 3 records give 4 rows,
					// with data in rows 1 to 3.
					fgdComment.Rows.Count = objDataSet.Tables["AM13BIKO"].Rows.Count + 1;
					Int32 nRow = 0;
					foreach(DataRow dr in objDataSet.Tables["AM13BIKO"].Rows)
					{
						// The counter is incremented before writing, so the first record lands in
						// row 1, below the header.
						nRow++;	
						fgdComment.SetData(nRow, "COMMENTCD", PFunc.ObjectToString(dr["AM13002"]));
						fgdComment.SetData(nRow, "COMMENT", PFunc.ObjectToString(dr["AM13003"]));
					}
				}
			}
			catch (Exception ex)
			{
				// ログ出力
				Log.WriteExceptionLog(ex);
			}
			finally
			{
				// Restoring Redraw in finally keeps the grid painting after a service or data
				// error.
				fgdComment.Redraw = true;
			}
		}
		#endregion

		#region デザイナ

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PComment));
			this.lblBui = new System.Windows.Forms.Label();
			this.txtBikou = new TextBoxPlus();
			this.btnSearch = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.fgdComment = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.fgdComment)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBui
			// 
			this.lblBui.AutoSize = true;
			this.lblBui.Location = new System.Drawing.Point(12, 19);
			this.lblBui.Name = "lblBui";
			this.lblBui.Size = new System.Drawing.Size(35, 12);
			this.lblBui.TabIndex = 52;
			this.lblBui.Text = "名称:";
			// 
			// txtBikou
			// 
			this.txtBikou.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtBikou.Location = new System.Drawing.Point(53, 16);
			this.txtBikou.MaxLength = 36;
			this.txtBikou.MaxValue = 999999999L;
			this.txtBikou.MinValue = 0L;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(190, 19);
			this.txtBikou.TabIndex = 10;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(249, 14);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 23);
			this.btnSearch.TabIndex = 20;
			this.btnSearch.Text = "検索(&F)";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(249, 283);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 50;
			this.btnClose.Text = "閉じる(&C)";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(168, 283);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 40;
			this.btnOk.Text = "確定(&O)";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// fgdComment
			// 
			this.fgdComment.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgdComment.AllowEditing = false;
			this.fgdComment.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgdComment.ColumnInfo = "10,1,0,0,0,80,Columns:";
			this.fgdComment.ExtendLastCol = true;
			this.fgdComment.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgdComment.Location = new System.Drawing.Point(12, 45);
			this.fgdComment.Name = "fgdComment";
			this.fgdComment.Rows.DefaultSize = 16;
			this.fgdComment.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgdComment.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
			this.fgdComment.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
			this.fgdComment.Size = new System.Drawing.Size(312, 224);
			this.fgdComment.StyleInfo = resources.GetString("fgdComment.StyleInfo");
			this.fgdComment.TabIndex = 30;
			this.fgdComment.DoubleClick += new System.EventHandler(this.fgdComment_DoubleClick);
			// 
			// PComment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(336, 318);
			this.Controls.Add(this.lblBui);
			this.Controls.Add(this.txtBikou);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.fgdComment);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PComment";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "備考問合せ";
			this.Load += new System.EventHandler(this.PComment_Load);
			((System.ComponentModel.ISupportInitialize)(this.fgdComment)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
