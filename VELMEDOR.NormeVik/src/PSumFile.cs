/*
 * A dialog that turns the rows of a supplied DataTable into a sorted CSV file, after the user
 * enters a site code, branch numbers and per-row part and floor values. The caller assigns Dt,
 * HTKeiMst, HTHinsyuMst and DTKaiBui, and Load reads the last three. Load builds the editable
 * grid, fills the lookup list from Bui.ini and adds one grid row per DTKaiBui row. While the user
 * edits, txtEdit acts as the grid's cell editor, and its TextChanged handler searches the lookup
 * list or cleans floor text. The export button checks all inputs, asks for a file name, and builds
 * one SumUpData per row with GetProductCode and GetBUI2AndFlorData before sorting and writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
	/// <summary>
	/// PSumFile の概要の説明です。
	/// </summary>
	public class PSumFile : BaseForm
	{
		private System.ComponentModel.IContainer components;
		#region 変数宣言

		private System.Windows.Forms.Button btnSumFile;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Top-left cell of the previous selection, stored by fgdKEITable_BeforeSelChange once
		/// editing has begun.
		/// </summary>
		private int _nOldRow = 0;
		private int _nOldCol = 0;
		/// <summary>
		/// Column of the cell whose editor was last opened, set in fgdKEITable_StartEdit.
		/// txtBui_TextChanged uses it to choose list lookup (3) or floor-text cleanup (4 or 5).
		/// </summary>
		private int _nSelCol;
		/// <summary>
		/// Modifier state saved by ProcessCmdKey on each command key; fgdKEITable_KeyUp reads
		/// _bShift to reverse the Tab direction.
		/// </summary>
		private bool _bShift = false;
		private bool _bControl = false;

		/// <summary>
		/// Source rows for the export, one CSV line per DataRow; nothing is written when it is null
		/// or has no rows.
		/// </summary>
		private System.Data.DataTable _dt;
		/// <summary>
		/// Only the keys are read: a zero-padded diameter key such as "029" keeps txtD29 writable
		/// in diameter mode.
		/// </summary>
		private System.Collections.Hashtable _htKeiMst;
		/// <summary>
		/// Only the keys "001", "002" and "011" are checked; each one keeps one of the three
		/// product-kind boxes writable.
		/// </summary>
		private System.Collections.Hashtable _htHinsyuMst;
		private System.Windows.Forms.Label lblGenba;
		private TextBoxPlus txtGenba;
		private System.Windows.Forms.Label lblZairai;
		private TextBoxPlus txtZairai;
		private System.Windows.Forms.Label lblNezi;
		private TextBoxPlus txtNezi;
		private System.Windows.Forms.Label lblKoukyoudo;
		private TextBoxPlus txtKoukyoudo;

		/// <summary>
		/// One grid row is created per row; Init reads its AD01001, AM22002, AM23003 and AD01009
		/// columns.
		/// </summary>
		private System.Data.DataTable _dtKaiBui;

		#region 径表示用文字列コントロール

		private System.Windows.Forms.Label lblD10;
		private TextBoxPlus txtD10;
		private System.Windows.Forms.Label lblD13;
		private TextBoxPlus txtD13;
		private System.Windows.Forms.Label lblD16;
		private TextBoxPlus txtD16;
		private System.Windows.Forms.Label lblD19;
		private TextBoxPlus txtD19;
		private System.Windows.Forms.Label lblD22;
		private TextBoxPlus txtD22;
		private System.Windows.Forms.Label lblD25;
		private TextBoxPlus txtD25;
		private System.Windows.Forms.Label lblD29;
		private TextBoxPlus txtD29;
		private System.Windows.Forms.Label lblD32;
		private TextBoxPlus txtD32;
		private System.Windows.Forms.Label lblD35;
		private TextBoxPlus txtD35;
		private System.Windows.Forms.Label lblD38;
		private TextBoxPlus txtD38;
		private System.Windows.Forms.Label lblD41;
		private TextBoxPlus txtD41;
		private System.Windows.Forms.Label lblD51;
		private TextBoxPlus txtD51;

		#endregion 径表示用文字列コントロール

		private System.Windows.Forms.RadioButton rbHin;
		private System.Windows.Forms.RadioButton rbKei;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
	 
		/// <summary>
		/// When false, the Click and BeforeDoubleClick handlers return without opening an editor.
		/// </summary>
		private bool _bIsValidated = true;
		/// <summary>
		/// True until StartEdit opens an editor on columns 3 to 5, and set back to true in
		/// fgdKEITable_Validated. While it is true, SelChange and BeforeSelChange do nothing and
		/// Enter opens the first editor.
		/// </summary>
		private bool _bFirstSelected = true;

		private C1.Win.C1FlexGrid.C1FlexGrid fgdBui;
		private C1.Win.C1FlexGrid.C1FlexGrid fgdKEITable;
		/// <summary>
		/// Shared editor for the BUI2, STR and END cells; its TextChanged event is wired to
		/// txtBui_TextChanged.
		/// </summary>
		private TextBoxPlus txtEdit;

		/// <summary>
		/// Parallel arrays: index i in each one describes one grid column. The handlers address
		/// BUI2, STR and END by the numbers 3, 4 and 5, so the order must stay as it is.
		/// </summary>
		private string[] _strCols = new string[] {"加工帳番号", "階","部位","部位","開始","終了"};
		private string[] _strNames = new string[] {"AD01001", "KEI1","BUI1","BUI2","STR","END"};
		/// <summary>
		/// A width of 0 makes InitDataGrid hide the AD01001 column, which GetBUI2AndFlorData still
		/// uses as the row key.
		/// </summary>
		private int[] _nWidths = new int[] {  0, 80, 140, 80,  50,  50};
		private C1.Win.C1FlexGrid.TextAlignEnum[] _alignCols = 
		{
			C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,
			C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,
			C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,
			C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,
			C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,
			C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter
		};

		#endregion 変数宣言

		#region プロパティ

		/// <summary>
		/// 一覧表示
		/// </summary>
		/// <returns></returns>
		public System.Data.DataTable Dt
		{
			get{ return _dt;}
			set{_dt = value;}
		}
	
		public System.Collections.Hashtable HTKeiMst
		{
			get{ return _htKeiMst;}
			set{_htKeiMst = value;}
		}

		public System.Collections.Hashtable HTHinsyuMst
		{
			get{ return _htHinsyuMst;}
			set{_htHinsyuMst = value;}
		}

		/// <summary>
		/// Load reads this table and both hashtables, and it uses them without a null check.
		/// </summary>
		public System.Data.DataTable DTKaiBui
		{
			get{ return _dtKaiBui;}
			set{_dtKaiBui = value;}
		}

		#endregion プロパティ

		#region コンストラクタ
		public PSumFile()
		{
			InitializeComponent();
		}
		#endregion コンストラクタ

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// rbHin starts checked, so the form opens in product-kind mode. The twelve diameter boxes
		/// start read-only with CausesValidation off.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSumFile));
			this.txtEdit = new TextBoxPlus();
			this.fgdKEITable = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.fgdBui = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtD51 = new TextBoxPlus();
			this.lblD25 = new System.Windows.Forms.Label();
			this.rbKei = new System.Windows.Forms.RadioButton();
			this.lblD51 = new System.Windows.Forms.Label();
			this.txtD29 = new TextBoxPlus();
			this.txtD10 = new TextBoxPlus();
			this.txtD25 = new TextBoxPlus();
			this.lblD29 = new System.Windows.Forms.Label();
			this.lblD10 = new System.Windows.Forms.Label();
			this.lblD22 = new System.Windows.Forms.Label();
			this.lblD41 = new System.Windows.Forms.Label();
			this.txtD32 = new TextBoxPlus();
			this.txtD13 = new TextBoxPlus();
			this.txtD22 = new TextBoxPlus();
			this.txtD41 = new TextBoxPlus();
			this.lblD32 = new System.Windows.Forms.Label();
			this.lblD13 = new System.Windows.Forms.Label();
			this.lblD19 = new System.Windows.Forms.Label();
			this.lblD38 = new System.Windows.Forms.Label();
			this.txtD35 = new TextBoxPlus();
			this.txtD16 = new TextBoxPlus();
			this.txtD19 = new TextBoxPlus();
			this.txtD38 = new TextBoxPlus();
			this.lblD35 = new System.Windows.Forms.Label();
			this.lblD16 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbHin = new System.Windows.Forms.RadioButton();
			this.txtKoukyoudo = new TextBoxPlus();
			this.lblKoukyoudo = new System.Windows.Forms.Label();
			this.txtZairai = new TextBoxPlus();
			this.lblNezi = new System.Windows.Forms.Label();
			this.lblZairai = new System.Windows.Forms.Label();
			this.txtNezi = new TextBoxPlus();
			this.txtGenba = new TextBoxPlus();
			this.lblGenba = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSumFile = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.fgdKEITable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgdBui)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtEdit
			// 
			this.txtEdit.FillZero = true;
			this.txtEdit.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtEdit.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtEdit.Location = new System.Drawing.Point(579, 303);
			this.txtEdit.MaxValue = 999999999L;
			this.txtEdit.MinValue = 0L;
			this.txtEdit.Name = "txtEdit";
			this.txtEdit.Size = new System.Drawing.Size(76, 19);
			this.txtEdit.TabIndex = 82;
			this.txtEdit.Visible = false;
			this.txtEdit.TextChanged += new System.EventHandler(this.txtBui_TextChanged);
			// 
			// fgdKEITable
			// 
			this.fgdKEITable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgdKEITable.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.fgdKEITable.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgdKEITable.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgdKEITable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fgdKEITable.ColumnInfo = "10,1,0,0,0,80,Columns:";
			this.fgdKEITable.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgdKEITable.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
			this.fgdKEITable.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.fgdKEITable.Location = new System.Drawing.Point(12, 165);
			this.fgdKEITable.Name = "fgdKEITable";
			this.fgdKEITable.Rows.DefaultSize = 18;
			this.fgdKEITable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgdKEITable.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
			this.fgdKEITable.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.fgdKEITable.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
			this.fgdKEITable.Size = new System.Drawing.Size(526, 264);
			this.fgdKEITable.StyleInfo = resources.GetString("fgdKEITable.StyleInfo");
			this.fgdKEITable.TabIndex = 55;
			this.fgdKEITable.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.fgdKEITable_BeforeMouseDown);
			this.fgdKEITable.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.fgdKEITable_BeforeDoubleClick);
			this.fgdKEITable.BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgdKEITable_BeforeRowColChange);
			this.fgdKEITable.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgdKEITable_BeforeSelChange);
			this.fgdKEITable.SelChange += new System.EventHandler(this.fgdKEITable_SelChange);
			this.fgdKEITable.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdKEITable_StartEdit);
			this.fgdKEITable.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdKEITable_AfterEdit);
			this.fgdKEITable.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.fgdKEITable_ValidateEdit);
			this.fgdKEITable.Click += new System.EventHandler(this.fgdKEITable_Click);
			this.fgdKEITable.Enter += new System.EventHandler(this.fgdKEITable_Enter);
			this.fgdKEITable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgdKEITable_KeyUp);
			this.fgdKEITable.Validating += new System.ComponentModel.CancelEventHandler(this.fgdKEITable_Validating);
			this.fgdKEITable.Validated += new System.EventHandler(this.fgdKEITable_Validated);
			// 
			// fgdBui
			// 
			this.fgdBui.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgdBui.AllowEditing = false;
			this.fgdBui.ColumnInfo = "2,0,0,0,0,80,Columns:";
			this.fgdBui.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgdBui.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
			this.fgdBui.Location = new System.Drawing.Point(12, 448);
			this.fgdBui.Name = "fgdBui";
			this.fgdBui.Rows.Count = 1;
			this.fgdBui.Rows.DefaultSize = 18;
			this.fgdBui.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgdBui.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
			this.fgdBui.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgdBui.ShowCellLabels = true;
			this.fgdBui.Size = new System.Drawing.Size(671, 100);
			this.fgdBui.StyleInfo = resources.GetString("fgdBui.StyleInfo");
			this.fgdBui.TabIndex = 65;
			this.fgdBui.TabStop = false;
			this.fgdBui.RowColChange += new System.EventHandler(this.fgdBui_RowColChange);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Location = new System.Drawing.Point(161, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(296, 150);
			this.groupBox1.TabIndex = 48;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "枝番";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtD51);
			this.groupBox3.Controls.Add(this.lblD25);
			this.groupBox3.Controls.Add(this.rbKei);
			this.groupBox3.Controls.Add(this.lblD51);
			this.groupBox3.Controls.Add(this.txtD29);
			this.groupBox3.Controls.Add(this.txtD10);
			this.groupBox3.Controls.Add(this.txtD25);
			this.groupBox3.Controls.Add(this.lblD29);
			this.groupBox3.Controls.Add(this.lblD10);
			this.groupBox3.Controls.Add(this.lblD22);
			this.groupBox3.Controls.Add(this.lblD41);
			this.groupBox3.Controls.Add(this.txtD32);
			this.groupBox3.Controls.Add(this.txtD13);
			this.groupBox3.Controls.Add(this.txtD22);
			this.groupBox3.Controls.Add(this.txtD41);
			this.groupBox3.Controls.Add(this.lblD32);
			this.groupBox3.Controls.Add(this.lblD13);
			this.groupBox3.Controls.Add(this.lblD19);
			this.groupBox3.Controls.Add(this.lblD38);
			this.groupBox3.Controls.Add(this.txtD35);
			this.groupBox3.Controls.Add(this.txtD16);
			this.groupBox3.Controls.Add(this.txtD19);
			this.groupBox3.Controls.Add(this.txtD38);
			this.groupBox3.Controls.Add(this.lblD35);
			this.groupBox3.Controls.Add(this.lblD16);
			this.groupBox3.Location = new System.Drawing.Point(102, 20);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(186, 122);
			this.groupBox3.TabIndex = 40;
			this.groupBox3.TabStop = false;
			// 
			// txtD51
			// 
			this.txtD51.CausesValidation = false;
			this.txtD51.FillZero = true;
			this.txtD51.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD51.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD51.Location = new System.Drawing.Point(155, 95);
			this.txtD51.MaxLength = 2;
			this.txtD51.MaxValue = 99L;
			this.txtD51.MinValue = 1L;
			this.txtD51.Name = "txtD51";
			this.txtD51.ReadOnly = true;
			this.txtD51.Size = new System.Drawing.Size(22, 19);
			this.txtD51.TabIndex = 120;
			// 
			// lblD25
			// 
			this.lblD25.AutoSize = true;
			this.lblD25.Location = new System.Drawing.Point(66, 48);
			this.lblD25.Name = "lblD25";
			this.lblD25.Size = new System.Drawing.Size(23, 12);
			this.lblD25.TabIndex = 29;
			this.lblD25.Text = "D25";
			// 
			// rbKei
			// 
			this.rbKei.AutoSize = true;
			this.rbKei.Location = new System.Drawing.Point(8, 0);
			this.rbKei.Name = "rbKei";
			this.rbKei.Size = new System.Drawing.Size(47, 16);
			this.rbKei.TabIndex = 5;
			this.rbKei.Text = "径別";
			this.rbKei.UseVisualStyleBackColor = true;
			this.rbKei.CheckedChanged += new System.EventHandler(this.rbKei_CheckedChanged);
			// 
			// lblD51
			// 
			this.lblD51.AutoSize = true;
			this.lblD51.Location = new System.Drawing.Point(126, 99);
			this.lblD51.Name = "lblD51";
			this.lblD51.Size = new System.Drawing.Size(23, 12);
			this.lblD51.TabIndex = 41;
			this.lblD51.Text = "D51";
			// 
			// txtD29
			// 
			this.txtD29.CausesValidation = false;
			this.txtD29.FillZero = true;
			this.txtD29.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD29.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD29.Location = new System.Drawing.Point(95, 70);
			this.txtD29.MaxLength = 2;
			this.txtD29.MaxValue = 99L;
			this.txtD29.MinValue = 1L;
			this.txtD29.Name = "txtD29";
			this.txtD29.ReadOnly = true;
			this.txtD29.Size = new System.Drawing.Size(22, 19);
			this.txtD29.TabIndex = 70;
			// 
			// txtD10
			// 
			this.txtD10.CausesValidation = false;
			this.txtD10.FillZero = true;
			this.txtD10.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD10.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD10.Location = new System.Drawing.Point(35, 20);
			this.txtD10.MaxLength = 2;
			this.txtD10.MaxValue = 99L;
			this.txtD10.MinValue = 1L;
			this.txtD10.Name = "txtD10";
			this.txtD10.ReadOnly = true;
			this.txtD10.Size = new System.Drawing.Size(22, 19);
			this.txtD10.TabIndex = 10;
			// 
			// txtD25
			// 
			this.txtD25.CausesValidation = false;
			this.txtD25.FillZero = true;
			this.txtD25.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD25.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD25.Location = new System.Drawing.Point(95, 45);
			this.txtD25.MaxLength = 2;
			this.txtD25.MaxValue = 99L;
			this.txtD25.MinValue = 1L;
			this.txtD25.Name = "txtD25";
			this.txtD25.ReadOnly = true;
			this.txtD25.Size = new System.Drawing.Size(22, 19);
			this.txtD25.TabIndex = 60;
			// 
			// lblD29
			// 
			this.lblD29.AutoSize = true;
			this.lblD29.Location = new System.Drawing.Point(66, 73);
			this.lblD29.Name = "lblD29";
			this.lblD29.Size = new System.Drawing.Size(23, 12);
			this.lblD29.TabIndex = 31;
			this.lblD29.Text = "D29";
			// 
			// lblD10
			// 
			this.lblD10.AutoSize = true;
			this.lblD10.Location = new System.Drawing.Point(6, 23);
			this.lblD10.Name = "lblD10";
			this.lblD10.Size = new System.Drawing.Size(23, 12);
			this.lblD10.TabIndex = 19;
			this.lblD10.Text = "D10";
			// 
			// lblD22
			// 
			this.lblD22.AutoSize = true;
			this.lblD22.Location = new System.Drawing.Point(66, 23);
			this.lblD22.Name = "lblD22";
			this.lblD22.Size = new System.Drawing.Size(23, 12);
			this.lblD22.TabIndex = 27;
			this.lblD22.Text = "D22";
			// 
			// lblD41
			// 
			this.lblD41.AutoSize = true;
			this.lblD41.Location = new System.Drawing.Point(126, 74);
			this.lblD41.Name = "lblD41";
			this.lblD41.Size = new System.Drawing.Size(23, 12);
			this.lblD41.TabIndex = 39;
			this.lblD41.Text = "D41";
			// 
			// txtD32
			// 
			this.txtD32.CausesValidation = false;
			this.txtD32.FillZero = true;
			this.txtD32.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD32.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD32.Location = new System.Drawing.Point(95, 95);
			this.txtD32.MaxLength = 2;
			this.txtD32.MaxValue = 99L;
			this.txtD32.MinValue = 1L;
			this.txtD32.Name = "txtD32";
			this.txtD32.ReadOnly = true;
			this.txtD32.Size = new System.Drawing.Size(22, 19);
			this.txtD32.TabIndex = 80;
			// 
			// txtD13
			// 
			this.txtD13.CausesValidation = false;
			this.txtD13.FillZero = true;
			this.txtD13.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD13.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD13.Location = new System.Drawing.Point(35, 45);
			this.txtD13.MaxLength = 2;
			this.txtD13.MaxValue = 99L;
			this.txtD13.MinValue = 1L;
			this.txtD13.Name = "txtD13";
			this.txtD13.ReadOnly = true;
			this.txtD13.Size = new System.Drawing.Size(22, 19);
			this.txtD13.TabIndex = 20;
			// 
			// txtD22
			// 
			this.txtD22.CausesValidation = false;
			this.txtD22.FillZero = true;
			this.txtD22.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD22.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD22.Location = new System.Drawing.Point(95, 20);
			this.txtD22.MaxLength = 2;
			this.txtD22.MaxValue = 99L;
			this.txtD22.MinValue = 1L;
			this.txtD22.Name = "txtD22";
			this.txtD22.ReadOnly = true;
			this.txtD22.Size = new System.Drawing.Size(22, 19);
			this.txtD22.TabIndex = 50;
			// 
			// txtD41
			// 
			this.txtD41.CausesValidation = false;
			this.txtD41.FillZero = true;
			this.txtD41.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD41.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD41.Location = new System.Drawing.Point(155, 70);
			this.txtD41.MaxLength = 2;
			this.txtD41.MaxValue = 99L;
			this.txtD41.MinValue = 1L;
			this.txtD41.Name = "txtD41";
			this.txtD41.ReadOnly = true;
			this.txtD41.Size = new System.Drawing.Size(22, 19);
			this.txtD41.TabIndex = 110;
			// 
			// lblD32
			// 
			this.lblD32.AutoSize = true;
			this.lblD32.Location = new System.Drawing.Point(66, 98);
			this.lblD32.Name = "lblD32";
			this.lblD32.Size = new System.Drawing.Size(23, 12);
			this.lblD32.TabIndex = 33;
			this.lblD32.Text = "D32";
			// 
			// lblD13
			// 
			this.lblD13.AutoSize = true;
			this.lblD13.Location = new System.Drawing.Point(6, 49);
			this.lblD13.Name = "lblD13";
			this.lblD13.Size = new System.Drawing.Size(23, 12);
			this.lblD13.TabIndex = 21;
			this.lblD13.Text = "D13";
			// 
			// lblD19
			// 
			this.lblD19.AutoSize = true;
			this.lblD19.Location = new System.Drawing.Point(6, 99);
			this.lblD19.Name = "lblD19";
			this.lblD19.Size = new System.Drawing.Size(23, 12);
			this.lblD19.TabIndex = 25;
			this.lblD19.Text = "D19";
			// 
			// lblD38
			// 
			this.lblD38.AutoSize = true;
			this.lblD38.Location = new System.Drawing.Point(126, 49);
			this.lblD38.Name = "lblD38";
			this.lblD38.Size = new System.Drawing.Size(23, 12);
			this.lblD38.TabIndex = 37;
			this.lblD38.Text = "D38";
			// 
			// txtD35
			// 
			this.txtD35.CausesValidation = false;
			this.txtD35.FillZero = true;
			this.txtD35.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD35.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD35.Location = new System.Drawing.Point(155, 20);
			this.txtD35.MaxLength = 2;
			this.txtD35.MaxValue = 99L;
			this.txtD35.MinValue = 1L;
			this.txtD35.Name = "txtD35";
			this.txtD35.ReadOnly = true;
			this.txtD35.Size = new System.Drawing.Size(22, 19);
			this.txtD35.TabIndex = 90;
			// 
			// txtD16
			// 
			this.txtD16.CausesValidation = false;
			this.txtD16.FillZero = true;
			this.txtD16.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD16.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD16.Location = new System.Drawing.Point(35, 70);
			this.txtD16.MaxLength = 2;
			this.txtD16.MaxValue = 99L;
			this.txtD16.MinValue = 1L;
			this.txtD16.Name = "txtD16";
			this.txtD16.ReadOnly = true;
			this.txtD16.Size = new System.Drawing.Size(22, 19);
			this.txtD16.TabIndex = 30;
			// 
			// txtD19
			// 
			this.txtD19.CausesValidation = false;
			this.txtD19.FillZero = true;
			this.txtD19.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD19.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD19.Location = new System.Drawing.Point(35, 95);
			this.txtD19.MaxLength = 2;
			this.txtD19.MaxValue = 99L;
			this.txtD19.MinValue = 1L;
			this.txtD19.Name = "txtD19";
			this.txtD19.ReadOnly = true;
			this.txtD19.Size = new System.Drawing.Size(22, 19);
			this.txtD19.TabIndex = 40;
			// 
			// txtD38
			// 
			this.txtD38.CausesValidation = false;
			this.txtD38.FillZero = true;
			this.txtD38.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtD38.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtD38.Location = new System.Drawing.Point(155, 45);
			this.txtD38.MaxLength = 2;
			this.txtD38.MaxValue = 99L;
			this.txtD38.MinValue = 1L;
			this.txtD38.Name = "txtD38";
			this.txtD38.ReadOnly = true;
			this.txtD38.Size = new System.Drawing.Size(22, 19);
			this.txtD38.TabIndex = 100;
			// 
			// lblD35
			// 
			this.lblD35.AutoSize = true;
			this.lblD35.Location = new System.Drawing.Point(126, 24);
			this.lblD35.Name = "lblD35";
			this.lblD35.Size = new System.Drawing.Size(23, 12);
			this.lblD35.TabIndex = 35;
			this.lblD35.Text = "D35";
			// 
			// lblD16
			// 
			this.lblD16.AutoSize = true;
			this.lblD16.Location = new System.Drawing.Point(6, 74);
			this.lblD16.Name = "lblD16";
			this.lblD16.Size = new System.Drawing.Size(23, 12);
			this.lblD16.TabIndex = 23;
			this.lblD16.Text = "D16";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.rbHin);
			this.groupBox2.Controls.Add(this.txtKoukyoudo);
			this.groupBox2.Controls.Add(this.lblKoukyoudo);
			this.groupBox2.Controls.Add(this.txtZairai);
			this.groupBox2.Controls.Add(this.lblNezi);
			this.groupBox2.Controls.Add(this.lblZairai);
			this.groupBox2.Controls.Add(this.txtNezi);
			this.groupBox2.Location = new System.Drawing.Point(8, 20);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(84, 100);
			this.groupBox2.TabIndex = 30;
			this.groupBox2.TabStop = false;
			// 
			// rbHin
			// 
			this.rbHin.AutoSize = true;
			this.rbHin.Checked = true;
			this.rbHin.Location = new System.Drawing.Point(8, 0);
			this.rbHin.Name = "rbHin";
			this.rbHin.Size = new System.Drawing.Size(59, 16);
			this.rbHin.TabIndex = 5;
			this.rbHin.TabStop = true;
			this.rbHin.Text = "品種別";
			this.rbHin.UseVisualStyleBackColor = true;
			this.rbHin.CheckedChanged += new System.EventHandler(this.rbHin_CheckedChanged);
			// 
			// txtKoukyoudo
			// 
			this.txtKoukyoudo.FillZero = true;
			this.txtKoukyoudo.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtKoukyoudo.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtKoukyoudo.Location = new System.Drawing.Point(53, 70);
			this.txtKoukyoudo.MaxLength = 2;
			this.txtKoukyoudo.MaxValue = 99L;
			this.txtKoukyoudo.MinValue = 1L;
			this.txtKoukyoudo.Name = "txtKoukyoudo";
			this.txtKoukyoudo.Size = new System.Drawing.Size(22, 19);
			this.txtKoukyoudo.TabIndex = 30;
			// 
			// lblKoukyoudo
			// 
			this.lblKoukyoudo.AutoSize = true;
			this.lblKoukyoudo.Location = new System.Drawing.Point(6, 74);
			this.lblKoukyoudo.Name = "lblKoukyoudo";
			this.lblKoukyoudo.Size = new System.Drawing.Size(41, 12);
			this.lblKoukyoudo.TabIndex = 17;
			this.lblKoukyoudo.Text = "高強度";
			// 
			// txtZairai
			// 
			this.txtZairai.FillZero = true;
			this.txtZairai.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtZairai.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtZairai.Location = new System.Drawing.Point(53, 20);
			this.txtZairai.MaxLength = 2;
			this.txtZairai.MaxValue = 99L;
			this.txtZairai.MinValue = 1L;
			this.txtZairai.Name = "txtZairai";
			this.txtZairai.Size = new System.Drawing.Size(22, 19);
			this.txtZairai.TabIndex = 10;
			// 
			// lblNezi
			// 
			this.lblNezi.AutoSize = true;
			this.lblNezi.Location = new System.Drawing.Point(18, 49);
			this.lblNezi.Name = "lblNezi";
			this.lblNezi.Size = new System.Drawing.Size(29, 12);
			this.lblNezi.TabIndex = 15;
			this.lblNezi.Text = "ネジ";
			// 
			// lblZairai
			// 
			this.lblZairai.AutoSize = true;
			this.lblZairai.Location = new System.Drawing.Point(18, 23);
			this.lblZairai.Name = "lblZairai";
			this.lblZairai.Size = new System.Drawing.Size(29, 12);
			this.lblZairai.TabIndex = 13;
			this.lblZairai.Text = "在来";
			// 
			// txtNezi
			// 
			this.txtNezi.FillZero = true;
			this.txtNezi.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtNezi.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtNezi.Location = new System.Drawing.Point(53, 45);
			this.txtNezi.MaxLength = 2;
			this.txtNezi.MaxValue = 99L;
			this.txtNezi.MinValue = 1L;
			this.txtNezi.Name = "txtNezi";
			this.txtNezi.Size = new System.Drawing.Size(22, 19);
			this.txtNezi.TabIndex = 20;
			// 
			// txtGenba
			// 
			this.txtGenba.FillZero = true;
			this.txtGenba.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtGenba.InputType = TextBoxPlus.E_InputType.Integer;
			this.txtGenba.Location = new System.Drawing.Point(12, 23);
			this.txtGenba.MaxLength = 4;
			this.txtGenba.MaxValue = 9999L;
			this.txtGenba.MinValue = 0L;
			this.txtGenba.Name = "txtGenba";
			this.txtGenba.Size = new System.Drawing.Size(62, 19);
			this.txtGenba.TabIndex = 20;
			// 
			// lblGenba
			// 
			this.lblGenba.AutoSize = true;
			this.lblGenba.Location = new System.Drawing.Point(12, 8);
			this.lblGenba.Name = "lblGenba";
			this.lblGenba.Size = new System.Drawing.Size(65, 12);
			this.lblGenba.TabIndex = 8;
			this.lblGenba.Text = "現場コード";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(608, 555);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 80;
			this.btnClose.Text = "閉じる(&C)";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSumFile
			// 
			this.btnSumFile.Location = new System.Drawing.Point(497, 555);
			this.btnSumFile.Name = "btnSumFile";
			this.btnSumFile.Size = new System.Drawing.Size(105, 23);
			this.btnSumFile.TabIndex = 70;
			this.btnSumFile.Text = "CSVﾌｧｲﾙ作成(&O)";
			this.btnSumFile.UseVisualStyleBackColor = true;
			this.btnSumFile.Click += new System.EventHandler(this.btnSumFile_Click);
			// 
			// PSumFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(695, 590);
			this.Controls.Add(this.txtEdit);
			this.Controls.Add(this.fgdKEITable);
			this.Controls.Add(this.fgdBui);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtGenba);
			this.Controls.Add(this.lblGenba);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSumFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PSumFile";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " ";
			this.Load += new System.EventHandler(this.PSumFile_Load);
			((System.ComponentModel.ISupportInitialize)(this.fgdKEITable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgdBui)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region イベント

		private void PSumFile_Load(object sender, System.EventArgs e)
		{
			// The columns must be created and named before the per-column AllowEditing settings
			// and Init's SetData calls can look them up by name.
			InitDataGrid(this.fgdKEITable,_strCols, _strNames, _nWidths, _alignCols);
			// InitDataGrid resets Fixed to 0, so this is set afterwards. It makes AD01001, KEI1
			// and BUI1 fixed columns that stay in place beside the editable ones.
			this.fgdKEITable.Cols.Fixed = 3;
			this.fgdKEITable.AllowEditing = true;

			this.fgdKEITable.Cols["KEI1"].AllowEditing = false;
			this.fgdKEITable.Cols["BUI1"].AllowEditing = false;
			this.fgdKEITable.Cols["BUI2"].AllowEditing = true;		
			this.fgdKEITable.Cols["STR"].AllowEditing = true;
			this.fgdKEITable.Cols["END"].AllowEditing = true;

			// Applies the TabStop and read-only rules for the starting mode, which is product-kind
			// mode because rbHin is checked at design time.
			SetNoReadOnly();

			InitBuiList();

			Init();
		}

		/// <summary>
		/// The two radio buttons sit in different group boxes, so WinForms does not uncheck one
		/// when the other is checked. Each handler flips the other button itself.
		/// </summary>
		private void rbHin_CheckedChanged(object sender, System.EventArgs e)
		{
			// The other button's handler is detached during the flip so it is not called back into
			// this one.
			this.rbKei.CheckedChanged -= new System.EventHandler(this.rbKei_CheckedChanged);
			this.rbKei.Checked = !this.rbKei.Checked;
			this.rbKei.CheckedChanged += new System.EventHandler(this.rbKei_CheckedChanged);

			// Passing true makes the three product-kind boxes writable and the twelve diameter
			// boxes read-only; false does the reverse.
			if (this.rbHin.Checked)
			{
				SetReadOnly(true);
			}			
			else
			{
				SetReadOnly(false);
			}
		}

		/// <summary>
		/// Mirror of rbHin_CheckedChanged. The mode is still read from rbHin so that both handlers
		/// reach the same result.
		/// </summary>
		private void rbKei_CheckedChanged(object sender, System.EventArgs e)
		{
			rbHin.CheckedChanged -= new System.EventHandler(this.rbHin_CheckedChanged);
			rbHin.Checked = !rbHin.Checked;
			rbHin.CheckedChanged += new System.EventHandler(this.rbHin_CheckedChanged);

			if (this.rbHin.Checked)
			{
				SetReadOnly(true);
			}			
			else
			{
				SetReadOnly(false);
			}
		}

		private void fgdBui_RowColChange(object sender, System.EventArgs e)
		{
			// The focus test stops the programmatic Row changes made by txtBui_TextChanged from
			// overwriting the cell being edited. Row > 0 skips the header row.
			if (this.fgdBui.Focused == true && this.fgdBui.Row > 0)
			{
				string strCol0 = PFunc.ObjectToString(this.fgdBui.GetData(this.fgdBui.Row, "COL0"));
				// Copies the chosen code from the list's first column into BUI2 of the grid's
				// current row.
				this.fgdKEITable.SetData(this.fgdKEITable.Row, "BUI2", strCol0);
			}
		}

		/// <summary>
		/// CSVファイル出力処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSumFile_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			try
			{
				//現場コード入力
				if (PFunc.IsEmpty(this.txtGenba.Text))
				{
					this.ErrMsg = new NCFrameWork.ErrorMessage("CM00165");
					MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.txtGenba.Focus();
					return;
				}
				//品名別チェック
				if (rbHin.Checked)
				{
					//在来筋
					if (this.txtZairai.ReadOnly == false && PFunc.IsEmpty(this.txtZairai.Text))
					{
						this.ErrMsg = new NCFrameWork.ErrorMessage("CM00166");
						MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.txtZairai.Focus();
						return;
					}
					//ネジ節
					if (this.txtNezi.ReadOnly == false && PFunc.IsEmpty(this.txtNezi.Text))
					{
						this.ErrMsg = new NCFrameWork.ErrorMessage("CM00166");
						MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.txtNezi.Focus();
						return;
					}
					//高強度用
					if (this.txtKoukyoudo.ReadOnly == false && PFunc.IsEmpty(this.txtKoukyoudo.Text))
					{
						this.ErrMsg = new NCFrameWork.ErrorMessage("CM00166");
						MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.txtKoukyoudo.Focus();
						return;
					}					
				}
				//径別的チェック
				else
				{
					// Checked in diameter mode. Controls.Find searches child controls because the
					// boxes sit inside groupBox3.
					string[] strCtlName= new string[] {"txtD10","txtD13","txtD16","txtD19","txtD22","txtD25","txtD29","txtD32","txtD35","txtD38","txtD41","txtD51"};
					for (int i = 0; i < strCtlName.Length; i++)
					{
						string sCtlName = string.Format("{0}",strCtlName[i]);
						TextBoxPlus txt = (TextBoxPlus)this.Controls.Find(sCtlName,true)[0];
						if (txt.ReadOnly == false && PFunc.IsEmpty(txt.Text))
						{
							this.ErrMsg = new NCFrameWork.ErrorMessage("CM00166");
							MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							txt.Focus();
							return;
						}
					}
				}
				// Row 0 is the header. On a failure, the editor opens on the offending cell:
				// column 3 for BUI2, 4 for STR and 5 for END.
				for (int i = 1; i < this.fgdKEITable.Rows.Count; i++)
				{
					string strBui2 = PFunc.ObjectToString(this.fgdKEITable.GetData(i, "BUI2"));
					// BUI2 must be non-empty and accepted by PFunc.IsAlphaNumeric.
					if (!PFunc.IsAlphaNumeric(strBui2) || PFunc.IsEmpty(strBui2))
					{
						this.ErrMsg = new NCFrameWork.ErrorMessage("CM90003");
						MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.fgdKEITable.StartEditing(i, 3);
						return;
					}
					string strStr = PFunc.ObjectToString(this.fgdKEITable.GetData(i, "STR"));
					string strEnd = PFunc.ObjectToString(this.fgdKEITable.GetData(i, "END"));
					// A row is rejected only when both floors are empty; one of the two may be
					// blank.
					if (string.IsNullOrEmpty(strStr) && string.IsNullOrEmpty(strEnd))
					{
						this.ErrMsg = new NCFrameWork.ErrorMessage("CM90003");
						MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.fgdKEITable.StartEditing(i, 4);
						return;
					}
					
					if (!PFunc.IsHanKakuSign(strStr))
					{
						this.ErrMsg = new NCFrameWork.ErrorMessage("CM90003");
						MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.fgdKEITable.StartEditing(i, 4);
						return;
					}
					if (!PFunc.IsHanKakuSign(strEnd))
					{
						this.ErrMsg = new NCFrameWork.ErrorMessage("CM90003");
						MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.fgdKEITable.StartEditing(i, 5);
						return;
					}
				}

				System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
				saveFileDialog.InitialDirectory = this.WorkDir;
				saveFileDialog.Filter = "Sum File(*.CSV)|*.CSV|All File(*.*)|*.*";
				// The suggested file name is the site code plus ".csv"; for example "0123" gives
				// "0123.csv".
				saveFileDialog.FileName = this.txtGenba.Text + ".csv";

				if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					System.IO.FileInfo fi = new System.IO.FileInfo(saveFileDialog.FileName);
					// The chosen folder becomes the next starting folder, even when no data is
					// written.
					this.WorkDir = fi.DirectoryName;
					// With no source rows, nothing is written, no message appears and DialogResult
					// stays unchanged.
					if (this._dt != null && this._dt.Rows.Count > 0)
					{
						// An existing file at the chosen path is deleted before ExportCSVFile
						// runs.
						if (System.IO.File.Exists(saveFileDialog.FileName))
                        {
							System.IO.File.Delete(saveFileDialog.FileName);
                        }							
						bool bRes =ExportCSVFile(saveFileDialog.FileName, this._dt);
						if (bRes)
						{
							this.ErrMsg = new NCFrameWork.ErrorMessage("CM00257");
						}
						else
						{
							this.ErrMsg = new NCFrameWork.ErrorMessage("CM00167");
						}
						MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// Set whether the write succeeded or failed. On a form shown modally, this
						// closes the dialog.
						this.DialogResult = DialogResult.OK;
					}
				}
				saveFileDialog.Dispose();
			}
			catch (System.Exception ex)
			{
				// Any exception from the checks, the dialog or the export shows the failure
				// message and is logged. The finally block restores the cursor in every case.
				this.ErrMsg = new NCFrameWork.ErrorMessage("CM00167");
				MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Log.WriteExceptionLog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 閉じるボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion イベント

		#region メソッド
		private void Init()
		{
			try
			{
				this.txtEdit.c1 = this.fgdKEITable;

				// Redraw stays off while all rows are filled and is turned back on in finally,
				// even when an exception is logged partway through.
				this.fgdKEITable.Redraw = false;
				// One grid row per DTKaiBui row plus the header row; the rows are filled from
				// index 1.
				this.fgdKEITable.Rows.Count = this._dtKaiBui.Rows.Count + 1;
				int ii = 1;
				foreach (System.Data.DataRow dr in this._dtKaiBui.Rows)
				{
					this.fgdKEITable.SetData(ii, "AD01001", PFunc.ObjectToString(dr["AD01001"]));
					this.fgdKEITable.SetData(ii, "KEI1", PFunc.ObjectToString(dr["AM22002"]));
					// Two source fields are shown in one read-only cell, joined by " - ".
					this.fgdKEITable.SetData(ii, "BUI1", PFunc.ObjectToString(dr["AM23003"]) + " - " + PFunc.ObjectToString(dr["AD01009"])); 
					ii++;
				}

			}
			catch (System.Exception e)
			{
				Log.WriteExceptionLog(e);
			}
			finally
			{
				this.fgdKEITable.Redraw = true;
			}
		}

		/// <summary>
		/// データグリッドビューの初期化
		/// </summary>
		/// <param name="flexGrid"></param>
		/// <param name="strCols"></param>
		/// <param name="strNames"></param>
		/// <param name="nWidths"></param>
		/// <param name="alignCols"></param>
		private void InitDataGrid(C1.Win.C1FlexGrid.C1FlexGrid flexGrid, string[] strCols, string[] strNames,
			int[] nWidths, C1.Win.C1FlexGrid.TextAlignEnum[] alignCols)
		{
			// strNames, nWidths and alignCols are indexed by the length of strCols, so each must
			// have at least that many items.
			try
			{
				flexGrid.Redraw = false;
				// Leaves only the header row; Init adds the data rows later.
				flexGrid.Rows.Count = 1;
				flexGrid.Rows.DefaultSize = 20;

				flexGrid.Cols.Fixed = 0;
				int ncols = strCols.Length;
				flexGrid.Cols.Count = ncols;
				for (int i = 0; i < ncols; ++i)
				{
					flexGrid.Cols[i].Width = nWidths[i];
					// A width of zero or less hides the column instead of showing it with no
					// width.
					if (nWidths[i] <= 0)
					{
						flexGrid.Cols[i].Visible = false;
					}
					flexGrid.Cols[i].Caption = strCols[i];
					flexGrid.Cols[i].Name = strNames[i];
					flexGrid.Cols[i].TextAlign = alignCols[i];
					flexGrid.Cols[i].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				}
			}
			catch (System.Exception e)
			{
				Log.WriteExceptionLog(e);
			}
			finally
			{
				flexGrid.Redraw = true;
			}
		}

		/// <summary>
		/// 径指定コントロールを品名でも使用出来るかどうかを設定
		/// </summary>
		/// <param name="bReadOnly"></param>
		private void SetReadOnly(bool bReadOnly)
		{
			#region 品名別部分
			// The product-kind boxes always get the opposite of the diameter boxes, so exactly one
			// of the two sets is writable.
			this.txtZairai.ReadOnly = !bReadOnly;
			this.txtNezi.ReadOnly = !bReadOnly;
			this.txtKoukyoudo.ReadOnly = !bReadOnly;
			#endregion 品名別部分
			#region 径別部分
			this.txtD10.ReadOnly = bReadOnly;
			this.txtD13.ReadOnly = bReadOnly;
			this.txtD16.ReadOnly = bReadOnly;
			this.txtD19.ReadOnly = bReadOnly;
			this.txtD22.ReadOnly = bReadOnly;
			this.txtD25.ReadOnly = bReadOnly;
			this.txtD29.ReadOnly = bReadOnly;
			this.txtD32.ReadOnly = bReadOnly;
			this.txtD35.ReadOnly = bReadOnly;
			this.txtD38.ReadOnly = bReadOnly;
			this.txtD41.ReadOnly = bReadOnly;
			this.txtD51.ReadOnly = bReadOnly;
			#endregion 径別部分
			// Runs last so that boxes whose key is missing from the master tables are forced back
			// to read-only after the flip above.
			SetNoReadOnly();
		}

		/// <summary>
		/// Read/Onlyにしていて使用出来ないコントロールでもタブストップを可能にする
		/// </summary>
		private void SetNoReadOnly()
		{
			bool b = true;
			// The active set gets TabStop and the other set loses it. Then each active box whose
			// key is missing from its master table becomes read-only and unreachable by Tab.
			if (this.rbHin.Checked)
			{
				this.txtZairai.TabStop = b;
				this.txtNezi.TabStop = b;
				this.txtKoukyoudo.TabStop = b;
				this.txtD10.TabStop = !b;
				this.txtD13.TabStop = !b;
				this.txtD16.TabStop = !b;
				this.txtD19.TabStop = !b;
				this.txtD22.TabStop = !b;
				this.txtD25.TabStop = !b;
				this.txtD29.TabStop = !b;
				this.txtD32.TabStop = !b;
				this.txtD35.TabStop = !b;
				this.txtD38.TabStop = !b;
				this.txtD41.TabStop = !b;
				this.txtD51.TabStop = !b;

				// HTHinsyuMst must be assigned before this runs; "001", "002" and "011" match the
				// codes that GetProductCode checks.
				if (!this.HTHinsyuMst.Contains("001"))
				{
					this.txtZairai.ReadOnly = b;
					this.txtZairai.TabStop = false;
				}
				if (!this.HTHinsyuMst.Contains("002"))
				{
					this.txtNezi.ReadOnly = b;
					this.txtNezi.TabStop = false;
				}
				if (!this.HTHinsyuMst.Contains("011"))
				{
					this.txtKoukyoudo.ReadOnly = b;
					this.txtKoukyoudo.TabStop = false;
				}
			}
			else
			{
				this.txtD10.TabStop = b;
				this.txtD13.TabStop = b;
				this.txtD16.TabStop = b;
				this.txtD19.TabStop = b;
				this.txtD22.TabStop = b;
				this.txtD25.TabStop = b;
				this.txtD29.TabStop = b;
				this.txtD32.TabStop = b;
				this.txtD35.TabStop = b;
				this.txtD38.TabStop = b;
				this.txtD41.TabStop = b;
				this.txtD51.TabStop = b;
				this.txtZairai.TabStop = !b;
				this.txtNezi.TabStop = !b;
				this.txtKoukyoudo.TabStop = !b;

				// Each key is the box's number padded to three digits; for example "010" controls
				// txtD10 and "051" controls txtD51.
				if (!this.HTKeiMst.Contains("010"))
				{
					this.txtD10.ReadOnly = b;
					this.txtD10.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("013"))
				{
					this.txtD13.ReadOnly = b;
					this.txtD13.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("016"))
				{
					this.txtD16.ReadOnly = b;
					this.txtD16.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("019"))
				{
					this.txtD19.ReadOnly = b;
					this.txtD19.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("022"))
				{
					this.txtD22.ReadOnly = b;
					this.txtD22.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("025"))
				{
					this.txtD25.ReadOnly = b;
					this.txtD25.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("029"))
				{
					this.txtD29.ReadOnly = b;
					this.txtD29.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("032"))
				{
					this.txtD32.ReadOnly = b;
					this.txtD32.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("035"))
				{
					this.txtD35.ReadOnly = b;
					this.txtD35.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("038"))
				{
					this.txtD38.ReadOnly = b;
					this.txtD38.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("041"))
				{
					this.txtD41.ReadOnly = b;
					this.txtD41.TabStop = false;
				}
				if (!this.HTKeiMst.Contains("051"))
				{
					this.txtD51.ReadOnly = b;
					this.txtD51.TabStop = false;
				}
			}
		}
	
		/// <summary>
		/// 部位リスト初期化
		/// </summary>
		private void InitBuiList()
		{
			// The list starts with two columns, COL0 for the code and COL1 for the first part, and
			// gains more columns as longer lines are read.
			this.fgdBui.Redraw = false;
			this.fgdBui.Rows.DefaultSize = 20;

			this.fgdBui.Cols[0].Name = "COL0";
			this.fgdBui.Cols[0].Caption ="符号";
			this.fgdBui.Cols[0].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.fgdBui.Cols[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			this.fgdBui.Cols[0].Width = 50;
			this.fgdBui.Cols[1].Name = "COL1";
			this.fgdBui.Cols[1].Caption ="部位1";
			this.fgdBui.Cols[1].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.fgdBui.Cols[1].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			this.fgdBui.Cols[1].Width = 150;
			this.fgdBui.Styles.Alternate.BackColor = AlternateBackColor;
			this.fgdBui.Styles.Alternate.ForeColor = AlternateForeColor;

			System.IO.StreamReader sr = null;
			try
			{
				// Reads Bui.ini from the program's folder as Shift_JIS. If the file is missing,
				// the exception is logged and the list keeps only its header row.
				sr = new System.IO.StreamReader(string.Format("{0}\\Bui.ini", Application.StartupPath), System.Text.Encoding.GetEncoding("Shift_JIS"));

				string strData = "";
				// The list starts with one header row, so the first data row has index 1; nRow
				// advances only when a line is accepted.
				int nRow = 1;
				while (sr.Peek()>=0)
				{
					string strResultData = sr.ReadLine();
					int nIndex = strResultData.IndexOf("=");
					// A line is used only when "=" appears after at least one character and the
					// trimmed key is at most two characters long. That length matches the
					// two-character limit StartEdit sets on the BUI2 editor.
					if (nIndex > 0)
					{
						strData = strResultData.Substring(0, nIndex).Trim();
						if (strData.Length<=2)
						{
							this.fgdBui.Rows.Add();
							this.fgdBui.SetData(nRow, "COL0", strData);

							strData = strResultData.Substring(nIndex + 1);
							// Empty items are dropped, so "A1=X;;Y" gives the code A1 with the
							// parts X and Y in COL1 and COL2.
							string[] arrData = strData.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
							int ix = this.fgdBui.Cols.Count;
							// The list widens to the longest line: three parts need four columns,
							// so a two-column list gains COL2 and COL3, captioned 部位2 and 部位3.
							while (this.fgdBui.Cols.Count < arrData.Length + 1)
							{
								this.fgdBui.Cols.Add();
								this.fgdBui.Cols[ix].Name = string.Format("COL{0}", ix);
								this.fgdBui.Cols[ix].Caption = string.Format("部位{0}", ix);
								this.fgdBui.Cols[ix].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
								this.fgdBui.Cols[ix].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
								this.fgdBui.Cols[ix].Width = 150;

								ix++;
							}

							for (int i = 0; i < arrData.Length; i++)
							{
								this.fgdBui.SetData(nRow, i + 1, arrData[i]);
							}

							nRow++;
						}
					}
				}
			}
			catch (System.Exception e)
			{
				Log.WriteExceptionLog(e);
			}
			finally
			{
				// The reader is closed and redraw restored whether or not reading failed.
				if (sr != null)
				{
					sr.Close();
				}
				this.fgdBui.Redraw = true;
			}
		}

		/// <summary>
		/// 検索処理
		/// </summary>
		/// <param name="flexGrid">グリッド</param>
		/// <param name="strValue">検索文字列</param>
		/// <param name="nStartRow">検索開始行</param>
		/// <param name="nCol">検索対象列</param>
		/// <param name="bForward">検索方向</param>
		/// <param name="bWarp">最終行から先頭に戻す？</param>
		/// <returns></returns>
		private int FindRow(C1.Win.C1FlexGrid.C1FlexGrid flexGrid,
			string strValue, int nStartRow, int nCol, bool bForward, bool bWarp)
		{
			// Returns -1 when no row matches. Any exception is logged and the value found so far
			// is returned.
			int nFoundRow = -1;

			try
			{
				int ncount = flexGrid.Rows.Count;
				// A match is a cell whose text starts with strValue, so an empty strValue matches
				// the first row checked. When bForward is true, the scan runs from nStartRow
				// toward the first non-fixed row, moving up.
				if (bForward == true)
				{
					for (int i = nStartRow; i >= flexGrid.Rows.Fixed; i--)
					{
						if (PFunc.ObjectToString(flexGrid.GetData(i, nCol)).StartsWith(strValue))
						{
							nFoundRow = i;
							break;
						}
						else
						{
							if (nFoundRow> 0)
							{
								break;
							}
						}
					}
					// The wrap-around pass covers the rows the first pass did not reach, from the
					// last row down to nStartRow + 1.
					if (bWarp && nFoundRow < 0)
					{
						for (int i = ncount - 1; i > nStartRow; i--)
						{
							if (PFunc.ObjectToString(flexGrid.GetData(i, nCol)).StartsWith(strValue))
							{
								nFoundRow = i;
								break;
							}
							else
							{
								if (nFoundRow > 0)
								{
									break;
								}
							}
						}
					}
				}
				else
				{
					// When bForward is false, the scan moves down from nStartRow. For example,
					// with rows 1 to 5, a start of 3 and a match only in row 2, rows 3 to 5 are
					// checked first, then the wrap checks rows 1 and 2 and returns 2.
					for (int i = nStartRow; i < ncount; i++)
					{
						if (PFunc.ObjectToString(flexGrid.GetData(i, nCol)).StartsWith(strValue))
						{
							nFoundRow = i;
							break;
						}
						else
						{
							if (nFoundRow> 0)
							{
								break;
							}
						}
					}
					if (bWarp == true && nFoundRow < 0)
					{
						for (int i = flexGrid.Rows.Fixed; i < nStartRow; i++)
						{
							if (PFunc.ObjectToString(flexGrid.GetData(i, nCol)).StartsWith(strValue))
							{
								nFoundRow = i;
								break;
							}
							else
							{
								if (nFoundRow > 0)
								{
									break;
								}
							}
						}
					}
				}
			}
			catch (System.Exception e)
			{
				Log.WriteExceptionLog(e);
			}

			return nFoundRow;
		}

		private void fgdKEITable_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			try
			{
				switch (e.Col)
				{
					// BUI2 is stored in upper case once an edit ends, whatever case was typed.
					case 3:
						//入力文字列を大文字に置き換え
					    object obj = this.fgdKEITable.GetData(e.Row, e.Col);
					    if (obj != null)
					    {
					        string strValue = PFunc.ObjectToString(obj);
					        if (!PFunc.IsEmpty(strValue))
					        {
					            this.fgdKEITable.SetData(e.Row, e.Col, strValue.ToUpper());
					        }
					    }
					    break;
				}
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
		}

		/// <summary>
		/// The grid's own double-click handling is always cancelled. Editing starts only on an
		/// editable non-header cell, through StartEditing, so txtEdit becomes the editor.
		/// </summary>
		private void fgdKEITable_BeforeDoubleClick(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
		{
			try
			{
				if (!_bIsValidated)
				{
					return;
				}
				if (!this.fgdKEITable.AllowEditing)
				{
					return;
				}
				int nRow = this.fgdKEITable.Row;
				int nCol = this.fgdKEITable.Col;
				if (nRow > 0 && nCol > 0 &&
					this.fgdKEITable.Cols[nCol].AllowEditing)
				{
					this.fgdKEITable.StartEditing(nRow, nCol);
				}
				e.Cancel = true;
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
		}

		/// <summary>
		/// Clicks outside cells or on non-editable columns are cancelled, so the selection cannot
		/// move onto the fixed or read-only columns.
		/// </summary>
		private void fgdKEITable_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				C1.Win.C1FlexGrid.HitTestInfo info = this.fgdKEITable.HitTest(e.X, e.Y);
				if (info.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.Cell)
				{
					if (!this.fgdKEITable.Cols[info.Column].AllowEditing)
					{
						e.Cancel = true;
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void fgdKEITable_BeforeRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
		}

		private void fgdKEITable_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			try
			{
				if (_bFirstSelected) return;
				// Stored only after the first editor has opened; until then the previous range is
				// ignored.
				_nOldRow = e.OldRange.TopRow;
				_nOldCol = e.OldRange.LeftCol;
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
		}

		private void fgdKEITable_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!_bIsValidated)
				{
					return;
				}
				if (!this.fgdKEITable.AllowEditing)
				{
					return;
				}
				// MouseRow and MouseCol give the cell under the pointer rather than the current
				// cell.
				int nRow = this.fgdKEITable.MouseRow;
				int nCol = this.fgdKEITable.MouseCol;
				if (nRow > 0 && nCol > 0 &&
					this.fgdKEITable.Cols[nCol].AllowEditing)
				{
					this.fgdKEITable.StartEditing(nRow, nCol);
				}
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
		}

		private void fgdKEITable_Enter(object sender, System.EventArgs e)
		{
			try
			{
				int nRow = this.fgdKEITable.Row;
				int nCol = this.fgdKEITable.Col;
				// Only the first entry after validation opens an editor. It uses the current cell
				// if that cell is editable, and otherwise asks for row 1, column 1.
				if (_bFirstSelected)
				{
					if (this.fgdKEITable.AllowEditing)
					{
						if (nRow > 0 && nCol > 0)
						{
							if (this.fgdKEITable.Cols[nCol].AllowEditing)
							{
								this.fgdKEITable.StartEditing();
							}
							else
							{
								this.fgdKEITable.StartEditing(1, 1);
							}
						}
						else
						{
							this.fgdKEITable.StartEditing(1, 1);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
		}

		/// <summary>
		/// タブキー押下で次フォーカスに移動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fgdKEITable_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				int nRow = this.fgdKEITable.Row;
				int nCol = this.fgdKEITable.Col;
				// Tab leaves the grid for the next or previous control; the direction comes from
				// _bShift, which ProcessCmdKey recorded.
				if (e.KeyCode == Keys.Tab)
				{
					if (nRow > 0 && nRow >= 1)
					{
						this.SelectNextControl(this.ActiveControl, !_bShift, true, true, false);
					}
				}
				else if (e.KeyCode == Keys.Left)
				{
					// The remaining arrow keys reopen the editor when the cursor is at an edge it
					// cannot pass: Left at BUI2, Up on row 1, Right at END, Down on the last row.
					if (nRow > 0 && nCol == 3)
					{
						if (this.fgdKEITable.AllowEditing && this.fgdKEITable.Cols[nCol].AllowEditing)
						{
							this.fgdKEITable.StartEditing(nRow, nCol);
						}
					}
				}
				else if (e.KeyCode == Keys.Up)
				{
					if (nCol > 0 && nRow == 1)
					{
						if (this.fgdKEITable.AllowEditing && this.fgdKEITable.Cols[nCol].AllowEditing)
						{
							this.fgdKEITable.StartEditing(nRow, nCol);
						}
					}
				}
				else if (e.KeyCode == Keys.Right)
				{
					if (nRow > 0 && nCol == 5)
					{
						if (this.fgdKEITable.AllowEditing && this.fgdKEITable.Cols[nCol].AllowEditing)
						{
							this.fgdKEITable.StartEditing(nRow, nCol);
						}
					}
				}
				else if (e.KeyCode == Keys.Down)
				{
					if (nCol > 0 && nRow == this.fgdKEITable.Rows.Count - 1)
					{
						if (this.fgdKEITable.AllowEditing && this.fgdKEITable.Cols[nCol].AllowEditing)
						{
							this.fgdKEITable.StartEditing(nRow, nCol);
						}
					}
				}
				else if (e.KeyCode == Keys.Return)
				{
					if (nRow > 0 && nCol > 0)
					{
						// On the last row, Return in END reopens the same cell. In another column
						// it jumps to row 1 of the next column; for example, Return in STR on the
						// last row goes to END in row 1.
						if (nRow == this.fgdKEITable.Rows.Count - 1 && nCol == 5)
						{
							if (this.fgdKEITable.AllowEditing && this.fgdKEITable.Cols[nCol].AllowEditing)
							{
								this.fgdKEITable.StartEditing(nRow, nCol);
							}
						}
						else if (nRow == this.fgdKEITable.Rows.Count - 1)
						{
							this.fgdKEITable.StartEditing(1, nCol + 1);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
		}

		private void fgdKEITable_SelChange(object sender, System.EventArgs e)
		{
			try
			{
				if (_bFirstSelected) return;
				int nRow = this.fgdKEITable.Row;
				int nCol = this.fgdKEITable.Col;
				// Once editing has begun, each selection move onto an editable cell opens the
				// editor there.
				if (nRow > 0 && nCol > 0 && this.fgdKEITable.Cols[nCol].AllowEditing)
				{
					this.fgdKEITable.StartEditing(nRow, nCol);
				}
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
		}
		
		private void txtBui_TextChanged(object sender, System.EventArgs e)
		{
			// Incremental lookup: as the user types in BUI2, the list's first column is searched
			// by prefix downward from its current row, wrapping round to the top. The matching row
			// is highlighted without changing BUI2, because the list does not have focus.
			if (_nSelCol == 3)
			{
				string strData = this.txtEdit.Text;
				int nFindRow = FindRow(this.fgdBui, strData, this.fgdBui.Row, 0, false, true);
				if (nFindRow > 0)
				{
					this.fgdBui.Row = nFindRow;
				}
			}
			else if (_nSelCol == 4 || _nSelCol == 5)
			{
				// Characters that are not plain ASCII letters and digits are removed when the text
				// contains any. The caret is kept after the remaining characters that stood before
				// it.
				if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtEdit.Text,@"^[a-zA-Z0-9]+$"))
				{
					if (this.txtEdit.Text != "")
					{
						int nRemovePos = System.Text.RegularExpressions.Regex.Replace(this.txtEdit.Text.Substring(0, this.txtEdit.SelectionStart), @"[^a-zA-Z0-9]", "").Length;
						this.txtEdit.Text = System.Text.RegularExpressions.Regex.Replace(this.txtEdit.Text, @"[^a-zA-Z0-9]", "");
						this.txtEdit.SelectionStart = nRemovePos;
					}
				}
				// The caret is kept across the trim and upper-case step. For example, "a-1b" with
				// the caret after "a-" is cleaned to "a1b" with the caret at 1, then becomes "A1B"
				// with the caret still at 1.
				int nSelectionStart = this.txtEdit.SelectionStart;
				this.txtEdit.Text = this.txtEdit.Text.Trim().ToUpper();
				this.txtEdit.Select(nSelectionStart, 0);
			}
		}

		private void fgdKEITable_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			try
			{
				// Columns 0 and 1 never get the custom editor.
				if (e.Col < 2)
				{
					return;
				}

				this.txtEdit.Visible = true;

				this.txtEdit.Multiline = true;
				// データグリッドビューのエディットウインドウ処理
				_nSelCol = e.Col;
				this.txtEdit.UpperEnabled = true;
				string strValue = PFunc.ObjectToString(this.fgdKEITable.GetData(e.Row, e.Col));
   				if (e.Col == 3)				
				{
					this.txtEdit.InputType = TextBoxPlus.E_InputType.Alpha;
				}
				else
				{
				this.txtEdit.InputType = TextBoxPlus.E_InputType.Text;
				}
				this.txtEdit.Text = strValue;
				this.txtEdit.ImeMode = System.Windows.Forms.ImeMode.Off;
				this.txtEdit.InputMode = TextBoxPlus.E_InputMode.Narrow;
				// The editor takes the cell's background color, or the window color when the cell
				// has no style.
				C1.Win.C1FlexGrid.CellStyle csEdit = this.fgdKEITable.GetCellStyle(e.Row, e.Col);
				if (csEdit != null)
				{
					this.txtEdit.BackColor = csEdit.BackColor;
				}
				else
				{
					this.txtEdit.BackColor = System.Drawing.SystemColors.Window;
				}

				#region エディット環境
				switch (e.Col)
				{
					// Only columns 3 to 5 attach txtEdit as the grid's editor and clear
					// _bFirstSelected. BUI2 is left-aligned with up to 2 characters; STR and END
					// are right-aligned with up to 3.
					case 3:
						txtEdit.MaxValue = 99;
						txtEdit.MinValue = 0;
						txtEdit.FillZero = true;
						this.txtEdit.ReadOnly = false;
						this.txtEdit.MaxLength = 2;
						this.txtEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
						this.fgdKEITable.Editor = (System.Windows.Forms.Control)txtEdit;
						_bFirstSelected = false;
						break;
					case 4:
						txtEdit.MaxValue = 99;
						txtEdit.MinValue = 0;
						txtEdit.FillZero = true;
						this.txtEdit.ReadOnly = false;
						this.txtEdit.MaxLength = 3;
						this.txtEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.fgdKEITable.Editor = (System.Windows.Forms.Control)txtEdit;
						_bFirstSelected = false;
						break;
					case 5:
						txtEdit.MaxValue = 99;
						txtEdit.MinValue = 0;
						txtEdit.FillZero = true;
						this.txtEdit.ReadOnly = false;
						this.txtEdit.MaxLength = 3;
						this.txtEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.fgdKEITable.Editor = (System.Windows.Forms.Control)txtEdit;
						_bFirstSelected = false;
						break;
				}
				#endregion エディット環境
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
		}

		private void fgdKEITable_Validated(object sender, System.EventArgs e)
		{
			try
			{
				// Re-arms the first-entry behavior, so the next time the grid gets focus,
				// fgdKEITable_Enter opens an editor again.
				_bFirstSelected = true;
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
		}

		private void fgdKEITable_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
		{
		}

		private void fgdKEITable_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// コントロールのフォーカス移動設定
		/// </summary>
		/// <param name="e"></param>
		protected override void DoEnter(System.Windows.Forms.KeyEventArgs e)
		{
			// The base Enter-key handling is skipped when the active control is the grid's editor,
			// whose parent is a grid, or an editable grid itself. The Return key then stays with
			// fgdKEITable_KeyUp.
			if (this.ActiveControl.Parent is C1.Win.C1FlexGrid.C1FlexGrid ||		//アクティブコントロールがグリッドであれば
				(this.ActiveControl is C1.Win.C1FlexGrid.C1FlexGrid &&				//アクティブコントロールがグリッドであって
				(this.ActiveControl as C1.Win.C1FlexGrid.C1FlexGrid).AllowEditing)) //グリッド編集可能であれば
			{
				return;
			}
			base.DoEnter(e);
		}

		/// <summary>
		/// BaseFormメソッドのオーバーライド　shift　controlキーの押下状態を保持
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			try
			{
				// Only the modifier flags are taken from keyData; the key is still passed to the
				// base class unchanged.
				System.Windows.Forms.KeyEventArgs keyEvent = new System.Windows.Forms.KeyEventArgs(keyData);
				this._bShift = keyEvent.Shift;
				this._bControl = keyEvent.Control;
			}
			catch (System.Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion メソッド
		#region ユーティリティ

		/// <summary>
		/// 品名コードを取得する
		/// </summary>
		/// <param name="strAD01012"></param>
		/// <param name="strAD02021"></param>
		/// <returns></returns>
		private string GetProductCode(string strAD01012, string strAD02021)
		{
			// The product code is the site code followed by one branch number. For example, site
			// "0123", kind "002" and txtNezi "05" give "012305"; any other kind adds nothing.
			string code = this.txtGenba.Text;
			if (rbHin.Checked)
			{
				if (strAD01012 == "001")
				{
					code += this.txtZairai.Text;
				}
				if (strAD01012 == "002")
				{
					code += this.txtNezi.Text;
				}
				if (strAD01012 == "011")
				{
					code += this.txtKoukyoudo.Text;
				}
			}
			else
			{
				string strCtlName = string.Format("txtD{0}", PFunc.SubString(strAD02021, 1, 2));
				// The box name is "txtD" plus the two characters PFunc.SubString takes from
				// AD02021. If no control has that name, indexing the empty result throws, and
				// ExportCSVFile catches it and returns false.
				TextBoxPlus txt = (TextBoxPlus)this.Controls.Find(strCtlName, true)[0];
				code += txt.Text;
			}
			return code;
		}

		/// <summary>
		/// 詳細データの部位2とフロアを取得する
		/// </summary>
		/// <param name="strAD02001"></param>
		/// <returns></returns>
		private string[] GetBUI2AndFlorData(string strAD02001)
		{
			string start = "";
			string end = "";
			string bui = "";
			// Linear search on the hidden AD01001 column; the first matching row wins.
			for (int i = 1; i < this.fgdKEITable.Rows.Count; i++)
			{
				if (strAD02001 == PFunc.ObjectToString(this.fgdKEITable.GetData(i, "AD01001")))
				{
					bui = PFunc.ObjectToString(this.fgdKEITable.GetData(i, "BUI2")).Trim();
					start = PFunc.ObjectToString(this.fgdKEITable.GetData(i, "STR")).Trim();
					end = PFunc.ObjectToString(this.fgdKEITable.GetData(i, "END")).Trim();
					break;
				}

			}
			// The order is part, start floor, end floor; ExportCSVFile reads the items by these
			// indexes. With no matching row, all three strings are empty.
			return new string[] { bui, start, end };
		}

		/// <summary>
		/// データ行からリスト取得
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="dt"></param>
		/// <returns></returns>
		private bool ExportCSVFile(string fileName, System.Data.DataTable dt)
		{
			SumUpData data;
			List<SumUpData> results = new List<SumUpData>();
			try
			{
				//データを取得
				foreach (System.Data.DataRow dr in dt.Rows)
				{
					// One record per source row. The fields not taken from the row or the grid are
					// filled with fixed values.
					data = new SumUpData();
					data.LineCategory = LineCategorys.D;
					data.ProductCode = GetProductCode(PFunc.ObjectToString(dr["AD01012"]), PFunc.ObjectToString(dr["AD02021"]));
					string[] strs = GetBUI2AndFlorData(PFunc.ObjectToString(dr["AD02001"]));
					data.StartFlor = strs[1];
					data.EndFlor = strs[2];
					data.ObjectName = strs[0];
					data.StrongName = PFunc.ObjectToString(dr["AM31002"]).Trim();
					data.Dm = PFunc.ObjectToInt(dr["AD02021"]).ToString();
					data.Dm2 = "";
					data.Action = Joints.Non;
					data.X = 0;
					data.Y = 0;
					data.Length = PFunc.ObjectToInt(dr["AD02022"]);
					data.Count = PFunc.ObjectToInt(dr["AD02023"]);
					data.MultiCount = 1;
					data.Control = "";
					data.MarkCategory = "";
					string[] arr =new string[]{
						PFunc.ObjectToString(dr["AD02005"]),
						PFunc.ObjectToString(dr["AD02006"]),
						PFunc.ObjectToString(dr["AD02007"]),
						PFunc.ObjectToString(dr["AD02008"]),
						PFunc.ObjectToString(dr["AD02009"]),
						PFunc.ObjectToString(dr["AD02010"]),
						PFunc.ObjectToString(dr["AD02011"]),
						PFunc.ObjectToString(dr["AD02012"]),
						PFunc.ObjectToString(dr["AD02013"]),
						PFunc.ObjectToString(dr["AD02014"])
					};
					// The ten fields are joined with single spaces, and empty fields still keep
					// their separators, so ten empty values give nine spaces.
					data.HatarakiArray = string.Join<string>(" ", arr);
					data.FormNum = PFunc.ObjectToString(dr["AD02004"]).Trim();
					data.Remarks1 = PFunc.ObjectToString(dr["AD02026"]).Trim();
					data.Remarks2 = "";
					data.Remarks3 = "";
					data.WeightNet = PFunc.ObjectToDecimal(PFunc.DigitMarume("##0.", PFunc.ObjectToDecimal(dr["AD02031"]), 1, 0));
					data.WeightLoss = 0;
					data.Count_Loss = 0;
					data.TeishakuCount_Net = PFunc.ObjectToDecimal(dr["AD02030"]);
					data.TeishakuCount_Loss = 0;
					data.TeishakuLength = PFunc.ObjectToDecimal(dr["AD02029"]);
					data.TeishakuTakeCount = 0;
					results.Add(data);
				}

				// Sort keys in order: product code, start floor, end floor, part, then the
				// diameter texts. All compare as strings, and OrderBy is stable, so rows with
				// equal keys keep their DataTable order.
				var sorts = results.OrderBy(p => p.ProductCode)
							.ThenBy(p => p.StartFlor)
							.ThenBy(p => p.EndFlor)
							.ThenBy(p => p.ObjectName)
							.ThenBy(p => p.Dm)
							.ThenBy(p => p.Dm2)
							.ToList();
				NormeVikSumCsvFile dat = new NormeVikSumCsvFile();
				dat.Lines = sorts;
				// WriteCSV's result is returned as it is; an exception anywhere above is logged
				// and gives false.
				bool res = dat.WriteCSV(fileName);
				return res;
			}
			catch (Exception ex)
			{
				Log.WriteExceptionLog(ex);
				return false;
			}
		}

		#endregion ユーティリティ
	}
}
