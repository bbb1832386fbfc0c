namespace VELMEDOR.NormeVik
{
    partial class FDataInput
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDataInput));
            this.label4 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAllClear = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRowGo = new System.Windows.Forms.Button();
            this.btnHanNyuuryoku = new System.Windows.Forms.Button();
            this.btnTokushuKeisan = new System.Windows.Forms.Button();
            this.btnGetD = new System.Windows.Forms.Button();
            this.lblTol = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblGenba = new System.Windows.Forms.Label();
            this.txtTol = new TextBoxPlus();
            this.detailInput = new VELMEDOR.NormeVik.DetailInput();
            this.txtCount = new TextBoxPlus();
            this.txtGenba = new TextBoxPlus();
            this.lblTou = new System.Windows.Forms.Label();
            this.txtTou = new TextBoxPlus();
            this.lblKouku = new System.Windows.Forms.Label();
            this.txtKouku = new TextBoxPlus();
            this.lblKai = new System.Windows.Forms.Label();
            this.txtBuiShou = new TextBoxPlus();
            this.cboKai = new ComboBoxPlus();
            this.cboBuiDai = new ComboBoxPlus();
            this.lblBui = new System.Windows.Forms.Label();
            this.dtpHannyuuBi = new System.Windows.Forms.DateTimePicker();
            this.txtToki = new TextBoxPlus();
            this.txtBun = new TextBoxPlus();
            this.label11 = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new TextBoxPlus();
            this.fgdKyodoList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnCAD = new System.Windows.Forms.Button();
            this.btnSum = new System.Windows.Forms.Button();
            this.btnSadamuShakuSum = new System.Windows.Forms.Button();
            this.btnKakouButuSum = new System.Windows.Forms.Button();
            this.btnMail = new System.Windows.Forms.Button();
            this.btnFileOut = new System.Windows.Forms.Button();
            this.btnKakouDetail = new System.Windows.Forms.Button();
            this.btnDocomoQR = new System.Windows.Forms.Button();
            this.btnAuQR = new System.Windows.Forms.Button();
            this.btnSoftBankQR = new System.Windows.Forms.Button();
            this.lblKakoumethod = new System.Windows.Forms.Label();
            this.lblTantousha = new System.Windows.Forms.Label();
            this.txtTantoushaTel = new TextBoxPlus();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTotalSadamuShaku = new System.Windows.Forms.Label();
            this.txtTotalSadamuShaku = new TextBoxPlus();
            this.txtCommentCD = new TextBoxPlus();
            this.tabButton = new System.Windows.Forms.TabControl();
            this.tapZairai = new System.Windows.Forms.TabPage();
            this.chkKejyou = new System.Windows.Forms.CheckBox();
            this.btnAmountDetail = new System.Windows.Forms.Button();
            this.chkCheck = new System.Windows.Forms.CheckBox();
            this.chkKei = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnIkkatu = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chkHannyuuBi = new System.Windows.Forms.CheckBox();
            this.btnKeiJReplace = new System.Windows.Forms.Button();
            this.btnPaint = new System.Windows.Forms.Button();
            this.btnRowCopy = new System.Windows.Forms.Button();
            this.btnRowSelect = new System.Windows.Forms.Button();
            this.cboKakouMethod = new ComboBoxPlus();
            this.cboAM10GBTT = new ComboBoxPlus();
            this.txtAD01036 = new TextBoxPlus();
            this.txtAD01037 = new TextBoxPlus();
            this.btnRowCopyToEnd = new System.Windows.Forms.Button();
            this.lblTantousha2 = new System.Windows.Forms.Label();
            this.lblTantousha3 = new System.Windows.Forms.Label();
            this.lblKai2 = new System.Windows.Forms.Label();
            this.lblKai3 = new System.Windows.Forms.Label();
            this.lblBui2 = new System.Windows.Forms.Label();
            this.lblBui3 = new System.Windows.Forms.Label();
            this.lblHannyuuBi2 = new System.Windows.Forms.Label();
            this.lblHannyuuBi3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnEFU = new System.Windows.Forms.Button();
            this.pnlHanti = new System.Windows.Forms.Panel();
            this.rbAD01040_2 = new System.Windows.Forms.RadioButton();
            this.rbAD01040_1 = new System.Windows.Forms.RadioButton();
            this.chkAD01040 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.fgdKyodoList).BeginInit();
            this.tabButton.SuspendLayout();
            this.pnlHanti.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(215, 268);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 79;
            this.label4.Text = "kg";
            // 
            // btnClose
            // 
            this.btnClose.CausesValidation = false;
            this.btnClose.Location = new System.Drawing.Point(931, 675);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 600;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(850, 675);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 350;
            this.btnOK.Text = "入力完了";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAllClear
            // 
            this.btnAllClear.CausesValidation = false;
            this.btnAllClear.Location = new System.Drawing.Point(530, 675);
            this.btnAllClear.Name = "btnAllClear";
            this.btnAllClear.Size = new System.Drawing.Size(75, 23);
            this.btnAllClear.TabIndex = 340;
            this.btnAllClear.Text = "クリア";
            this.btnAllClear.UseVisualStyleBackColor = true;
            this.btnAllClear.Click += new System.EventHandler(this.btnAllClear_Click);
            // 
            // btnClear
            // 
            this.btnClear.CausesValidation = false;
            this.btnClear.Location = new System.Drawing.Point(462, 675);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(62, 23);
            this.btnClear.TabIndex = 330;
            this.btnClear.Text = "行クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDel
            // 
            this.btnDel.CausesValidation = false;
            this.btnDel.Location = new System.Drawing.Point(398, 675);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(58, 23);
            this.btnDel.TabIndex = 320;
            this.btnDel.Text = "行削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(334, 675);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(58, 23);
            this.btnAdd.TabIndex = 310;
            this.btnAdd.Text = "行挿入";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRowGo
            // 
            this.btnRowGo.Location = new System.Drawing.Point(270, 675);
            this.btnRowGo.Name = "btnRowGo";
            this.btnRowGo.Size = new System.Drawing.Size(58, 23);
            this.btnRowGo.TabIndex = 300;
            this.btnRowGo.Text = "行指定";
            this.btnRowGo.UseVisualStyleBackColor = true;
            this.btnRowGo.Click += new System.EventHandler(this.btnRowGo_Click);
            // 
            // btnHanNyuuryoku
            // 
            this.btnHanNyuuryoku.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHanNyuuryoku.CausesValidation = false;
            this.btnHanNyuuryoku.Location = new System.Drawing.Point(378, 646);
            this.btnHanNyuuryoku.Name = "btnHanNyuuryoku";
            this.btnHanNyuuryoku.Size = new System.Drawing.Size(58, 23);
            this.btnHanNyuuryoku.TabIndex = 230;
            this.btnHanNyuuryoku.Text = "ﾊﾝﾁ入力";
            this.btnHanNyuuryoku.UseVisualStyleBackColor = true;
            this.btnHanNyuuryoku.Click += new System.EventHandler(this.btnHanNyuuryoku_Click);
            // 
            // btnTokushuKeisan
            // 
            this.btnTokushuKeisan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTokushuKeisan.CausesValidation = false;
            this.btnTokushuKeisan.Location = new System.Drawing.Point(308, 646);
            this.btnTokushuKeisan.Name = "btnTokushuKeisan";
            this.btnTokushuKeisan.Size = new System.Drawing.Size(64, 23);
            this.btnTokushuKeisan.TabIndex = 220;
            this.btnTokushuKeisan.Text = "特殊計算";
            this.btnTokushuKeisan.UseVisualStyleBackColor = true;
            this.btnTokushuKeisan.Click += new System.EventHandler(this.btnTokushuKeisan_Click);
            // 
            // btnGetD
            // 
            this.btnGetD.Location = new System.Drawing.Point(108, 646);
            this.btnGetD.Name = "btnGetD";
            this.btnGetD.Size = new System.Drawing.Size(42, 23);
            this.btnGetD.TabIndex = 410;
            this.btnGetD.Text = "取込";
            this.btnGetD.UseVisualStyleBackColor = true;
            this.btnGetD.Click += new System.EventHandler(this.btnGetD_Click);
            // 
            // lblTol
            // 
            this.lblTol.AutoSize = true;
            this.lblTol.Location = new System.Drawing.Point(47, 268);
            this.lblTol.Name = "lblTol";
            this.lblTol.Size = new System.Drawing.Size(59, 12);
            this.lblTol.TabIndex = 66;
            this.lblTol.Text = "実長重量:";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(71, 245);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(35, 12);
            this.lblCount.TabIndex = 65;
            this.lblCount.Text = "件数:";
            // 
            // lblGenba
            // 
            this.lblGenba.AutoSize = true;
            this.lblGenba.Location = new System.Drawing.Point(71, 15);
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Size = new System.Drawing.Size(35, 12);
            this.lblGenba.TabIndex = 10;
            this.lblGenba.Text = "現場:";
            // 
            // txtTol
            // 
            this.txtTol.CausesValidation = false;
            this.txtTol.Location = new System.Drawing.Point(107, 265);
            this.txtTol.MaxLength = 16;
            this.txtTol.MaxValue = 999999999L;
            this.txtTol.MinValue = 0L;
            this.txtTol.Name = "txtTol";
            this.txtTol.ReadOnly = true;
            this.txtTol.Size = new System.Drawing.Size(102, 19);
            this.txtTol.TabIndex = 150;
            this.txtTol.TabStop = false;
            this.txtTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // detailInput
            // 
            this.detailInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.detailInput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.detailInput.CheckBoxFlg = false;
            this.detailInput.DefComment2 = "";
            this.detailInput.DefCommentCD2 = "";
            this.detailInput.Digitnumber = 0;
            this.detailInput.DtGenbaKyoudoMst = null;
            this.detailInput.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.detailInput.GenbaCD = "";
            this.detailInput.GroupShow = true;
            this.detailInput.HantiNoFlg = false;
            this.detailInput.HatarakiJunFlg = false;
            this.detailInput.HinsyuCD = "";
            this.detailInput.HonsuFlg = false;
            this.detailInput.HtFlg = null;
            this.detailInput.IsNew = true;
            this.detailInput.KakouHouhou = "";
            this.detailInput.KyodoTab = false;
            this.detailInput.Location = new System.Drawing.Point(409, 34);
            this.detailInput.LstProcessDetailDataOld = null;
            this.detailInput.MaximumSize = new System.Drawing.Size(597, 1010);
            this.detailInput.MinimumSize = new System.Drawing.Size(597, 192);
            this.detailInput.MinStandardLength = 0;
            this.detailInput.Name = "detailInput";
            this.detailInput.RowCount = 7;
            this.detailInput.Rows = null;
            this.detailInput.Size = new System.Drawing.Size(597, 602);
            this.detailInput.StandardLengthOption = 0;
            this.detailInput.TabIndex = 210;
            this.detailInput.TxtCount = null;
            this.detailInput.TxtTotalJyuuryou = null;
            this.detailInput.TxtTotalJyuuryouLoss = null;
            this.detailInput.TxtTotalSadamuShaku = null;
            this.detailInput.TxtTotalSadamuShakuLoss = null;
            this.detailInput.WeightRound = false;
            // 
            // txtCount
            // 
            this.txtCount.CausesValidation = false;
            this.txtCount.Location = new System.Drawing.Point(107, 242);
            this.txtCount.MaxLength = 5;
            this.txtCount.MaxValue = 9999L;
            this.txtCount.MinValue = 0L;
            this.txtCount.Name = "txtCount";
            this.txtCount.ReadOnly = true;
            this.txtCount.Size = new System.Drawing.Size(39, 19);
            this.txtCount.TabIndex = 140;
            this.txtCount.TabStop = false;
            this.txtCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGenba
            // 
            this.txtGenba.CausesValidation = false;
            this.txtGenba.Location = new System.Drawing.Point(107, 12);
            this.txtGenba.MaxLength = 40;
            this.txtGenba.MaxValue = 999999999L;
            this.txtGenba.MinValue = 0L;
            this.txtGenba.Name = "txtGenba";
            this.txtGenba.ReadOnly = true;
            this.txtGenba.Size = new System.Drawing.Size(248, 19);
            this.txtGenba.TabIndex = 10;
            this.txtGenba.TabStop = false;
            // 
            // lblTou
            // 
            this.lblTou.AutoSize = true;
            this.lblTou.Location = new System.Drawing.Point(83, 38);
            this.lblTou.Name = "lblTou";
            this.lblTou.Size = new System.Drawing.Size(23, 12);
            this.lblTou.TabIndex = 20;
            this.lblTou.Text = "棟:";
            // 
            // txtTou
            // 
            this.txtTou.CausesValidation = false;
            this.txtTou.Location = new System.Drawing.Point(107, 35);
            this.txtTou.MaxLength = 24;
            this.txtTou.MaxValue = 999999999L;
            this.txtTou.MinValue = 0L;
            this.txtTou.Name = "txtTou";
            this.txtTou.ReadOnly = true;
            this.txtTou.Size = new System.Drawing.Size(158, 19);
            this.txtTou.TabIndex = 25;
            this.txtTou.TabStop = false;
            // 
            // lblKouku
            // 
            this.lblKouku.AutoSize = true;
            this.lblKouku.Location = new System.Drawing.Point(71, 84);
            this.lblKouku.Name = "lblKouku";
            this.lblKouku.Size = new System.Drawing.Size(35, 12);
            this.lblKouku.TabIndex = 50;
            this.lblKouku.Text = "工区:";
            // 
            // txtKouku
            // 
            this.txtKouku.CausesValidation = false;
            this.txtKouku.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtKouku.Location = new System.Drawing.Point(107, 81);
            this.txtKouku.MaxLength = 20;
            this.txtKouku.MaxValue = 999999999L;
            this.txtKouku.MinValue = 0L;
            this.txtKouku.Name = "txtKouku";
            this.txtKouku.Size = new System.Drawing.Size(128, 19);
            this.txtKouku.TabIndex = 50;
            // 
            // lblKai
            // 
            this.lblKai.AutoSize = true;
            this.lblKai.Location = new System.Drawing.Point(69, 107);
            this.lblKai.Name = "lblKai";
            this.lblKai.Size = new System.Drawing.Size(17, 12);
            this.lblKai.TabIndex = 86;
            this.lblKai.Text = "階";
            // 
            // txtBuiShou
            // 
            this.txtBuiShou.CausesValidation = false;
            this.txtBuiShou.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtBuiShou.Location = new System.Drawing.Point(273, 127);
            this.txtBuiShou.MaxLength = 20;
            this.txtBuiShou.MaxValue = 999999999L;
            this.txtBuiShou.MinValue = 0L;
            this.txtBuiShou.Name = "txtBuiShou";
            this.txtBuiShou.Size = new System.Drawing.Size(128, 19);
            this.txtBuiShou.TabIndex = 85;
            // 
            // cboKai
            // 
            this.cboKai.CausesValidation = false;
            this.cboKai.FormattingEnabled = true;
            this.cboKai.Location = new System.Drawing.Point(107, 104);
            this.cboKai.Name = "cboKai";
            this.cboKai.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cboKai.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cboKai.Size = new System.Drawing.Size(160, 20);
            this.cboKai.TabIndex = 70;
            this.cboKai.Validated += new System.EventHandler(this.cboKai_Validated);
            // 
            // cboBuiDai
            // 
            this.cboBuiDai.CausesValidation = false;
            this.cboBuiDai.FormattingEnabled = true;
            this.cboBuiDai.Location = new System.Drawing.Point(107, 127);
            this.cboBuiDai.Name = "cboBuiDai";
            this.cboBuiDai.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cboBuiDai.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cboBuiDai.Size = new System.Drawing.Size(160, 20);
            this.cboBuiDai.TabIndex = 80;
            this.cboBuiDai.Validated += new System.EventHandler(this.cboBuiDai_Validated);
            // 
            // lblBui
            // 
            this.lblBui.AutoSize = true;
            this.lblBui.Location = new System.Drawing.Point(33, 130);
            this.lblBui.Name = "lblBui";
            this.lblBui.Size = new System.Drawing.Size(53, 12);
            this.lblBui.TabIndex = 88;
            this.lblBui.Text = "部位(大)";
            // 
            // dtpHannyuuBi
            // 
            this.dtpHannyuuBi.Location = new System.Drawing.Point(107, 173);
            this.dtpHannyuuBi.Name = "dtpHannyuuBi";
            this.dtpHannyuuBi.Size = new System.Drawing.Size(108, 19);
            this.dtpHannyuuBi.TabIndex = 92;
            this.dtpHannyuuBi.Value = new System.DateTime(2010, 6, 17, 0, 0, 0, 0);
            // 
            // txtToki
            // 
            this.txtToki.CausesValidation = false;
            this.txtToki.FillZero = true;
            this.txtToki.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtToki.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtToki.Location = new System.Drawing.Point(226, 173);
            this.txtToki.MaxLength = 2;
            this.txtToki.MaxValue = 23L;
            this.txtToki.MinValue = 0L;
            this.txtToki.Name = "txtToki";
            this.txtToki.Size = new System.Drawing.Size(22, 19);
            this.txtToki.TabIndex = 94;
            this.txtToki.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBun
            // 
            this.txtBun.CausesValidation = false;
            this.txtBun.FillZero = true;
            this.txtBun.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBun.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtBun.Location = new System.Drawing.Point(271, 173);
            this.txtBun.MaxLength = 2;
            this.txtBun.MaxValue = 59L;
            this.txtBun.MinValue = 0L;
            this.txtBun.Name = "txtBun";
            this.txtBun.Size = new System.Drawing.Size(22, 19);
            this.txtBun.TabIndex = 95;
            this.txtBun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(254, 176);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 96;
            this.label11.Text = ":";
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(71, 222);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(35, 12);
            this.lblComment.TabIndex = 99;
            this.lblComment.Text = "備考:";
            // 
            // txtComment
            // 
            this.txtComment.CausesValidation = false;
            this.txtComment.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtComment.Location = new System.Drawing.Point(142, 219);
            this.txtComment.MaxLength = 36;
            this.txtComment.MaxValue = 999999999L;
            this.txtComment.MinValue = 0L;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(224, 19);
            this.txtComment.TabIndex = 110;
            // 
            // fgdKyodoList
            // 
            this.fgdKyodoList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdKyodoList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll;
            this.fgdKyodoList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgdKyodoList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdKyodoList.CausesValidation = false;
            this.fgdKyodoList.ColumnInfo = resources.GetString("fgdKyodoList.ColumnInfo");
            this.fgdKyodoList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdKyodoList.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdKyodoList.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgdKyodoList.Location = new System.Drawing.Point(14, 372);
            this.fgdKyodoList.Name = "fgdKyodoList";
            this.fgdKyodoList.Rows.Count = 13;
            this.fgdKyodoList.Rows.DefaultSize = 18;
            this.fgdKyodoList.Size = new System.Drawing.Size(388, 264);
            this.fgdKyodoList.StyleInfo = resources.GetString("fgdKyodoList.StyleInfo");
            this.fgdKyodoList.TabIndex = 200;
            this.fgdKyodoList.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdKyodoList_BeforeEdit);
            this.fgdKyodoList.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fgdKyodoList_OwnerDrawCell);
            // 
            // btnCAD
            // 
            this.btnCAD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCAD.Location = new System.Drawing.Point(14, 646);
            this.btnCAD.Name = "btnCAD";
            this.btnCAD.Size = new System.Drawing.Size(88, 23);
            this.btnCAD.TabIndex = 400;
            this.btnCAD.Text = "CAD情報取込";
            this.btnCAD.UseVisualStyleBackColor = true;
            this.btnCAD.Click += new System.EventHandler(this.btnCAD_Click);
            // 
            // btnSum
            // 
            this.btnSum.Location = new System.Drawing.Point(442, 646);
            this.btnSum.Name = "btnSum";
            this.btnSum.Size = new System.Drawing.Size(67, 23);
            this.btnSum.TabIndex = 240;
            this.btnSum.Text = "集計";
            this.btnSum.UseVisualStyleBackColor = true;
            this.btnSum.Click += new System.EventHandler(this.btnSum_Click);
            // 
            // btnSadamuShakuSum
            // 
            this.btnSadamuShakuSum.Location = new System.Drawing.Point(515, 646);
            this.btnSadamuShakuSum.Name = "btnSadamuShakuSum";
            this.btnSadamuShakuSum.Size = new System.Drawing.Size(62, 23);
            this.btnSadamuShakuSum.TabIndex = 250;
            this.btnSadamuShakuSum.Text = "定尺集計";
            this.btnSadamuShakuSum.UseVisualStyleBackColor = true;
            this.btnSadamuShakuSum.Click += new System.EventHandler(this.btnSadamuShakuSum_Click);
            // 
            // btnKakouButuSum
            // 
            this.btnKakouButuSum.Location = new System.Drawing.Point(583, 646);
            this.btnKakouButuSum.Name = "btnKakouButuSum";
            this.btnKakouButuSum.Size = new System.Drawing.Size(74, 23);
            this.btnKakouButuSum.TabIndex = 260;
            this.btnKakouButuSum.Text = "加工物集計";
            this.btnKakouButuSum.UseVisualStyleBackColor = true;
            this.btnKakouButuSum.Click += new System.EventHandler(this.btnKakouButuSum_Click);
            // 
            // btnMail
            // 
            this.btnMail.Location = new System.Drawing.Point(108, 675);
            this.btnMail.Name = "btnMail";
            this.btnMail.Size = new System.Drawing.Size(75, 23);
            this.btnMail.TabIndex = 450;
            this.btnMail.Text = "メール送信";
            this.btnMail.UseVisualStyleBackColor = true;
            this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // btnFileOut
            // 
            this.btnFileOut.Location = new System.Drawing.Point(14, 675);
            this.btnFileOut.Name = "btnFileOut";
            this.btnFileOut.Size = new System.Drawing.Size(88, 23);
            this.btnFileOut.TabIndex = 440;
            this.btnFileOut.Text = "ファイル出力";
            this.btnFileOut.UseVisualStyleBackColor = true;
            this.btnFileOut.Click += new System.EventHandler(this.btnFileOut_Click);
            // 
            // btnKakouDetail
            // 
            this.btnKakouDetail.Location = new System.Drawing.Point(214, 646);
            this.btnKakouDetail.Name = "btnKakouDetail";
            this.btnKakouDetail.Size = new System.Drawing.Size(88, 23);
            this.btnKakouDetail.TabIndex = 430;
            this.btnKakouDetail.Text = "加工明細書";
            this.btnKakouDetail.UseVisualStyleBackColor = true;
            this.btnKakouDetail.Click += new System.EventHandler(this.btnKakouDetail_Click);
            // 
            // btnDocomoQR
            // 
            this.btnDocomoQR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDocomoQR.Location = new System.Drawing.Point(330, 675);
            this.btnDocomoQR.Name = "btnDocomoQR";
            this.btnDocomoQR.Size = new System.Drawing.Size(72, 23);
            this.btnDocomoQR.TabIndex = 480;
            this.btnDocomoQR.Text = "docomoQR";
            this.btnDocomoQR.UseVisualStyleBackColor = true;
            this.btnDocomoQR.Visible = false;
            this.btnDocomoQR.Click += new System.EventHandler(this.btnDocomoQR_Click);
            // 
            // btnAuQR
            // 
            this.btnAuQR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAuQR.Location = new System.Drawing.Point(270, 675);
            this.btnAuQR.Name = "btnAuQR";
            this.btnAuQR.Size = new System.Drawing.Size(54, 23);
            this.btnAuQR.TabIndex = 470;
            this.btnAuQR.Text = "auQR";
            this.btnAuQR.UseVisualStyleBackColor = true;
            this.btnAuQR.Visible = false;
            this.btnAuQR.Click += new System.EventHandler(this.btnAuQR_Click);
            // 
            // btnSoftBankQR
            // 
            this.btnSoftBankQR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSoftBankQR.Location = new System.Drawing.Point(189, 675);
            this.btnSoftBankQR.Name = "btnSoftBankQR";
            this.btnSoftBankQR.Size = new System.Drawing.Size(75, 23);
            this.btnSoftBankQR.TabIndex = 460;
            this.btnSoftBankQR.Text = "SoftBankQR";
            this.btnSoftBankQR.UseVisualStyleBackColor = true;
            this.btnSoftBankQR.Visible = false;
            this.btnSoftBankQR.Click += new System.EventHandler(this.btnSoftBankQR_Click);
            // 
            // lblKakoumethod
            // 
            this.lblKakoumethod.AutoSize = true;
            this.lblKakoumethod.Location = new System.Drawing.Point(47, 153);
            this.lblKakoumethod.Name = "lblKakoumethod";
            this.lblKakoumethod.Size = new System.Drawing.Size(59, 12);
            this.lblKakoumethod.TabIndex = 118;
            this.lblKakoumethod.Text = "加工方法:";
            // 
            // lblTantousha
            // 
            this.lblTantousha.AutoSize = true;
            this.lblTantousha.Location = new System.Drawing.Point(42, 61);
            this.lblTantousha.Name = "lblTantousha";
            this.lblTantousha.Size = new System.Drawing.Size(41, 12);
            this.lblTantousha.TabIndex = 30;
            this.lblTantousha.Text = "担当者";
            // 
            // txtTantoushaTel
            // 
            this.txtTantoushaTel.CausesValidation = false;
            this.txtTantoushaTel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTantoushaTel.Location = new System.Drawing.Point(241, 58);
            this.txtTantoushaTel.MaxLength = 13;
            this.txtTantoushaTel.MaxValue = 999999999L;
            this.txtTantoushaTel.MinValue = 0L;
            this.txtTantoushaTel.Name = "txtTantoushaTel";
            this.txtTantoushaTel.Size = new System.Drawing.Size(114, 19);
            this.txtTantoushaTel.TabIndex = 40;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(215, 291);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 124;
            this.label12.Text = "kg";
            // 
            // lblTotalSadamuShaku
            // 
            this.lblTotalSadamuShaku.AutoSize = true;
            this.lblTotalSadamuShaku.Location = new System.Drawing.Point(47, 291);
            this.lblTotalSadamuShaku.Name = "lblTotalSadamuShaku";
            this.lblTotalSadamuShaku.Size = new System.Drawing.Size(59, 12);
            this.lblTotalSadamuShaku.TabIndex = 123;
            this.lblTotalSadamuShaku.Text = "定尺重量:";
            // 
            // txtTotalSadamuShaku
            // 
            this.txtTotalSadamuShaku.CausesValidation = false;
            this.txtTotalSadamuShaku.Location = new System.Drawing.Point(107, 288);
            this.txtTotalSadamuShaku.MaxLength = 16;
            this.txtTotalSadamuShaku.MaxValue = 999999999L;
            this.txtTotalSadamuShaku.MinValue = -999999999L;
            this.txtTotalSadamuShaku.Name = "txtTotalSadamuShaku";
            this.txtTotalSadamuShaku.ReadOnly = true;
            this.txtTotalSadamuShaku.Size = new System.Drawing.Size(102, 19);
            this.txtTotalSadamuShaku.TabIndex = 160;
            this.txtTotalSadamuShaku.TabStop = false;
            this.txtTotalSadamuShaku.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCommentCD
            // 
            this.txtCommentCD.CausesValidation = false;
            this.txtCommentCD.FillZero = true;
            this.txtCommentCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCommentCD.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtCommentCD.Location = new System.Drawing.Point(107, 219);
            this.txtCommentCD.MaxLength = 3;
            this.txtCommentCD.MaxValue = 999L;
            this.txtCommentCD.MinValue = 0L;
            this.txtCommentCD.Name = "txtCommentCD";
            this.txtCommentCD.Size = new System.Drawing.Size(29, 19);
            this.txtCommentCD.TabIndex = 100;
            this.txtCommentCD.Leave += new System.EventHandler(this.txtCommentCD_Leave);
            // 
            // tabButton
            // 
            this.tabButton.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabButton.CausesValidation = false;
            this.tabButton.Controls.Add(this.tapZairai);
            this.tabButton.Location = new System.Drawing.Point(12, 346);
            this.tabButton.Name = "tabButton";
            this.tabButton.SelectedIndex = 0;
            this.tabButton.Size = new System.Drawing.Size(392, 295);
            this.tabButton.TabIndex = 170;
            this.tabButton.SelectedIndexChanged += new System.EventHandler(this.tabButton_SelectedIndexChanged);
            this.tabButton.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabButton_Selecting);
            // 
            // tapZairai
            // 
            this.tapZairai.CausesValidation = false;
            this.tapZairai.Location = new System.Drawing.Point(4, 25);
            this.tapZairai.Name = "tapZairai";
            this.tapZairai.Padding = new System.Windows.Forms.Padding(3);
            this.tapZairai.Size = new System.Drawing.Size(384, 266);
            this.tapZairai.TabIndex = 0;
            this.tapZairai.Text = "在来";
            this.tapZairai.UseVisualStyleBackColor = true;
            // 
            // chkKejyou
            // 
            this.chkKejyou.AutoSize = true;
            this.chkKejyou.CausesValidation = false;
            this.chkKejyou.Location = new System.Drawing.Point(409, 12);
            this.chkKejyou.Name = "chkKejyou";
            this.chkKejyou.Size = new System.Drawing.Size(168, 16);
            this.chkKejyou.TabIndex = 205;
            this.chkKejyou.TabStop = false;
            this.chkKejyou.Text = "形状グループ表示する(F3)";
            this.chkKejyou.UseVisualStyleBackColor = true;
            this.chkKejyou.CheckedChanged += new System.EventHandler(this.chkKejyou_CheckedChanged);
            // 
            // btnAmountDetail
            // 
            this.btnAmountDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAmountDetail.Location = new System.Drawing.Point(156, 646);
            this.btnAmountDetail.Name = "btnAmountDetail";
            this.btnAmountDetail.Size = new System.Drawing.Size(52, 23);
            this.btnAmountDetail.TabIndex = 420;
            this.btnAmountDetail.Text = "重量表";
            this.btnAmountDetail.UseVisualStyleBackColor = true;
            this.btnAmountDetail.Click += new System.EventHandler(this.btnAmountDetail_Click);
            // 
            // chkCheck
            // 
            this.chkCheck.AutoSize = true;
            this.chkCheck.CausesValidation = false;
            this.chkCheck.Location = new System.Drawing.Point(810, 650);
            this.chkCheck.Name = "chkCheck";
            this.chkCheck.Size = new System.Drawing.Size(204, 16);
            this.chkCheck.TabIndex = 360;
            this.chkCheck.TabStop = false;
            this.chkCheck.Text = "切寸・入力必須をチェックしない";
            this.chkCheck.UseVisualStyleBackColor = true;
            // 
            // chkKei
            // 
            this.chkKei.AutoSize = true;
            this.chkKei.CausesValidation = false;
            this.chkKei.Location = new System.Drawing.Point(44, 314);
            this.chkKei.Name = "chkKei";
            this.chkKei.Size = new System.Drawing.Size(240, 16);
            this.chkKei.TabIndex = 170;
            this.chkKei.TabStop = false;
            this.chkKei.Text = "階、部位などの入力情報をクリアしない";
            this.chkKei.UseVisualStyleBackColor = true;
            this.chkKei.CheckedChanged += new System.EventHandler(this.chkKejyou_CheckedChanged);
            // 
            // btnIkkatu
            // 
            this.btnIkkatu.Location = new System.Drawing.Point(931, 7);
            this.btnIkkatu.Name = "btnIkkatu";
            this.btnIkkatu.Size = new System.Drawing.Size(75, 23);
            this.btnIkkatu.TabIndex = 210;
            this.btnIkkatu.Text = "一括入力";
            this.btnIkkatu.UseVisualStyleBackColor = true;
            this.btnIkkatu.Click += new System.EventHandler(this.btnIkkatu_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(762, -654);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 112;
            this.label1.Text = "マーキング:";
            // 
            // chkHannyuuBi
            // 
            this.chkHannyuuBi.AutoSize = true;
            this.chkHannyuuBi.CausesValidation = false;
            this.chkHannyuuBi.Location = new System.Drawing.Point(31, 176);
            this.chkHannyuuBi.Name = "chkHannyuuBi";
            this.chkHannyuuBi.Size = new System.Drawing.Size(60, 16);
            this.chkHannyuuBi.TabIndex = 91;
            this.chkHannyuuBi.Text = "搬入日";
            this.chkHannyuuBi.UseVisualStyleBackColor = true;
            this.chkHannyuuBi.CheckedChanged += new System.EventHandler(this.chkHannyuuBi_CheckedChanged);
            // 
            // btnKeiJReplace
            // 
            this.btnKeiJReplace.Location = new System.Drawing.Point(663, 646);
            this.btnKeiJReplace.Name = "btnKeiJReplace";
            this.btnKeiJReplace.Size = new System.Drawing.Size(64, 23);
            this.btnKeiJReplace.TabIndex = 263;
            this.btnKeiJReplace.Text = "形状変換";
            this.btnKeiJReplace.UseVisualStyleBackColor = true;
            this.btnKeiJReplace.Click += new System.EventHandler(this.btnKeiJReplace_Click);
            // 
            // btnPaint
            // 
            this.btnPaint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPaint.Location = new System.Drawing.Point(191, 675);
            this.btnPaint.Name = "btnPaint";
            this.btnPaint.Size = new System.Drawing.Size(73, 23);
            this.btnPaint.TabIndex = 485;
            this.btnPaint.Text = "別図編集";
            this.btnPaint.UseVisualStyleBackColor = true;
            this.btnPaint.Click += new System.EventHandler(this.btnPaint_Click);
            // 
            // btnRowCopy
            // 
            this.btnRowCopy.Location = new System.Drawing.Point(733, 646);
            this.btnRowCopy.Name = "btnRowCopy";
            this.btnRowCopy.Size = new System.Drawing.Size(64, 23);
            this.btnRowCopy.TabIndex = 265;
            this.btnRowCopy.Text = "行コピー";
            this.btnRowCopy.UseVisualStyleBackColor = true;
            this.btnRowCopy.Click += new System.EventHandler(this.btnRowCopy_Click);
            // 
            // btnRowSelect
            // 
            this.btnRowSelect.Location = new System.Drawing.Point(293, 280);
            this.btnRowSelect.Name = "btnRowSelect";
            this.btnRowSelect.Size = new System.Drawing.Size(111, 23);
            this.btnRowSelect.TabIndex = 601;
            this.btnRowSelect.TabStop = false;
            this.btnRowSelect.Text = "明細選択(複数行)";
            this.btnRowSelect.UseVisualStyleBackColor = true;
            this.btnRowSelect.Click += new System.EventHandler(this.btnRowSelect_Click);
            // 
            // cboKakouMethod
            // 
            this.cboKakouMethod.CausesValidation = false;
            this.cboKakouMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKakouMethod.FormattingEnabled = true;
            this.cboKakouMethod.Location = new System.Drawing.Point(107, 150);
            this.cboKakouMethod.Name = "cboKakouMethod";
            this.cboKakouMethod.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cboKakouMethod.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cboKakouMethod.Size = new System.Drawing.Size(160, 20);
            this.cboKakouMethod.TabIndex = 88;
            this.cboKakouMethod.SelectedIndexChanged += new System.EventHandler(this.cboKakouMethod_SelectedIndexChanged);
            this.cboKakouMethod.Validated += new System.EventHandler(this.cboKai_Validated);
            // 
            // cboAM10GBTT
            // 
            this.cboAM10GBTT.CausesValidation = false;
            this.cboAM10GBTT.FormattingEnabled = true;
            this.cboAM10GBTT.Location = new System.Drawing.Point(107, 58);
            this.cboAM10GBTT.MaxLength = 20;
            this.cboAM10GBTT.Name = "cboAM10GBTT";
            this.cboAM10GBTT.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cboAM10GBTT.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAM10GBTT.Size = new System.Drawing.Size(128, 20);
            this.cboAM10GBTT.TabIndex = 30;
            this.cboAM10GBTT.SelectedValueChanged += new System.EventHandler(this.cboAM10GBTT_SelectedValueChanged);
            this.cboAM10GBTT.TextChanged += new System.EventHandler(this.cboAM10GBTT_TextChanged);
            // 
            // txtAD01036
            // 
            this.txtAD01036.CausesValidation = false;
            this.txtAD01036.Location = new System.Drawing.Point(238, 265);
            this.txtAD01036.MaxLength = 16;
            this.txtAD01036.MaxValue = 999999999L;
            this.txtAD01036.MinValue = 0L;
            this.txtAD01036.Name = "txtAD01036";
            this.txtAD01036.ReadOnly = true;
            this.txtAD01036.Size = new System.Drawing.Size(55, 19);
            this.txtAD01036.TabIndex = 602;
            this.txtAD01036.TabStop = false;
            this.txtAD01036.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAD01036.Visible = false;
            // 
            // txtAD01037
            // 
            this.txtAD01037.CausesValidation = false;
            this.txtAD01037.Location = new System.Drawing.Point(238, 288);
            this.txtAD01037.MaxLength = 16;
            this.txtAD01037.MaxValue = 999999999L;
            this.txtAD01037.MinValue = 0L;
            this.txtAD01037.Name = "txtAD01037";
            this.txtAD01037.ReadOnly = true;
            this.txtAD01037.Size = new System.Drawing.Size(55, 19);
            this.txtAD01037.TabIndex = 603;
            this.txtAD01037.TabStop = false;
            this.txtAD01037.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAD01037.Visible = false;
            // 
            // btnRowCopyToEnd
            // 
            this.btnRowCopyToEnd.Location = new System.Drawing.Point(611, 675);
            this.btnRowCopyToEnd.Name = "btnRowCopyToEnd";
            this.btnRowCopyToEnd.Size = new System.Drawing.Size(87, 23);
            this.btnRowCopyToEnd.TabIndex = 265;
            this.btnRowCopyToEnd.Text = "末尾にコピー";
            this.btnRowCopyToEnd.UseVisualStyleBackColor = true;
            this.btnRowCopyToEnd.Click += new System.EventHandler(this.btnRowCopyToEnd_Click);
            // 
            // lblTantousha2
            // 
            this.lblTantousha2.AutoSize = true;
            this.lblTantousha2.ForeColor = System.Drawing.Color.Red;
            this.lblTantousha2.Location = new System.Drawing.Point(83, 61);
            this.lblTantousha2.Name = "lblTantousha2";
            this.lblTantousha2.Size = new System.Drawing.Size(17, 12);
            this.lblTantousha2.TabIndex = 604;
            this.lblTantousha2.Text = "※";
            // 
            // lblTantousha3
            // 
            this.lblTantousha3.AutoSize = true;
            this.lblTantousha3.Location = new System.Drawing.Point(95, 61);
            this.lblTantousha3.Name = "lblTantousha3";
            this.lblTantousha3.Size = new System.Drawing.Size(11, 12);
            this.lblTantousha3.TabIndex = 605;
            this.lblTantousha3.Text = ":";
            // 
            // lblKai2
            // 
            this.lblKai2.AutoSize = true;
            this.lblKai2.ForeColor = System.Drawing.Color.Red;
            this.lblKai2.Location = new System.Drawing.Point(83, 107);
            this.lblKai2.Name = "lblKai2";
            this.lblKai2.Size = new System.Drawing.Size(17, 12);
            this.lblKai2.TabIndex = 606;
            this.lblKai2.Text = "※";
            // 
            // lblKai3
            // 
            this.lblKai3.AutoSize = true;
            this.lblKai3.Location = new System.Drawing.Point(95, 107);
            this.lblKai3.Name = "lblKai3";
            this.lblKai3.Size = new System.Drawing.Size(11, 12);
            this.lblKai3.TabIndex = 607;
            this.lblKai3.Text = ":";
            // 
            // lblBui2
            // 
            this.lblBui2.AutoSize = true;
            this.lblBui2.ForeColor = System.Drawing.Color.Red;
            this.lblBui2.Location = new System.Drawing.Point(83, 130);
            this.lblBui2.Name = "lblBui2";
            this.lblBui2.Size = new System.Drawing.Size(17, 12);
            this.lblBui2.TabIndex = 608;
            this.lblBui2.Text = "※";
            // 
            // lblBui3
            // 
            this.lblBui3.AutoSize = true;
            this.lblBui3.Location = new System.Drawing.Point(95, 130);
            this.lblBui3.Name = "lblBui3";
            this.lblBui3.Size = new System.Drawing.Size(11, 12);
            this.lblBui3.TabIndex = 609;
            this.lblBui3.Text = ":";
            // 
            // lblHannyuuBi2
            // 
            this.lblHannyuuBi2.AutoSize = true;
            this.lblHannyuuBi2.ForeColor = System.Drawing.Color.Red;
            this.lblHannyuuBi2.Location = new System.Drawing.Point(83, 176);
            this.lblHannyuuBi2.Name = "lblHannyuuBi2";
            this.lblHannyuuBi2.Size = new System.Drawing.Size(17, 12);
            this.lblHannyuuBi2.TabIndex = 610;
            this.lblHannyuuBi2.Text = "※";
            // 
            // lblHannyuuBi3
            // 
            this.lblHannyuuBi3.AutoSize = true;
            this.lblHannyuuBi3.Location = new System.Drawing.Point(95, 176);
            this.lblHannyuuBi3.Name = "lblHannyuuBi3";
            this.lblHannyuuBi3.Size = new System.Drawing.Size(11, 12);
            this.lblHannyuuBi3.TabIndex = 611;
            this.lblHannyuuBi3.Text = ":";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 245);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 612;
            this.label2.Text = "は必須入力です。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(285, 245);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 613;
            this.label3.Text = "※";
            // 
            // btnEFU
            // 
            this.btnEFU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEFU.Location = new System.Drawing.Point(704, 675);
            this.btnEFU.Name = "btnEFU";
            this.btnEFU.Size = new System.Drawing.Size(53, 23);
            this.btnEFU.TabIndex = 614;
            this.btnEFU.Text = "絵符";
            this.btnEFU.UseVisualStyleBackColor = true;
            this.btnEFU.Click += new System.EventHandler(this.btnEFU_Click);
            // 
            // pnlHanti
            // 
            this.pnlHanti.CausesValidation = false;
            this.pnlHanti.Controls.Add(this.rbAD01040_2);
            this.pnlHanti.Controls.Add(this.rbAD01040_1);
            this.pnlHanti.Location = new System.Drawing.Point(107, 196);
            this.pnlHanti.Name = "pnlHanti";
            this.pnlHanti.Size = new System.Drawing.Size(181, 20);
            this.pnlHanti.TabIndex = 615;
            // 
            // rbAD01040_2
            // 
            this.rbAD01040_2.AutoSize = true;
            this.rbAD01040_2.CausesValidation = false;
            this.rbAD01040_2.Location = new System.Drawing.Point(100, 2);
            this.rbAD01040_2.Name = "rbAD01040_2";
            this.rbAD01040_2.Size = new System.Drawing.Size(47, 16);
            this.rbAD01040_2.TabIndex = 20;
            this.rbAD01040_2.Text = "あり";
            this.rbAD01040_2.UseVisualStyleBackColor = true;
            // 
            // rbAD01040_1
            // 
            this.rbAD01040_1.AutoSize = true;
            this.rbAD01040_1.CausesValidation = false;
            this.rbAD01040_1.Checked = true;
            this.rbAD01040_1.Location = new System.Drawing.Point(3, 2);
            this.rbAD01040_1.Name = "rbAD01040_1";
            this.rbAD01040_1.Size = new System.Drawing.Size(47, 16);
            this.rbAD01040_1.TabIndex = 10;
            this.rbAD01040_1.TabStop = true;
            this.rbAD01040_1.Text = "なし";
            this.rbAD01040_1.UseVisualStyleBackColor = true;
            // 
            // chkAD01040
            // 
            this.chkAD01040.AutoSize = true;
            this.chkAD01040.CausesValidation = false;
            this.chkAD01040.Checked = true;
            this.chkAD01040.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAD01040.Location = new System.Drawing.Point(6, 199);
            this.chkAD01040.Name = "chkAD01040";
            this.chkAD01040.Size = new System.Drawing.Size(96, 16);
            this.chkAD01040.TabIndex = 617;
            this.chkAD01040.Text = "ユニック指定";
            this.chkAD01040.UseVisualStyleBackColor = true;
            this.chkAD01040.CheckedChanged += new System.EventHandler(this.chkAD01040_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(95, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 618;
            this.label5.Text = ":";
            // 
            // FDataInput
            // 
            this.ClientSize = new System.Drawing.Size(1018, 710);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkAD01040);
            this.Controls.Add(this.pnlHanti);
            this.Controls.Add(this.btnEFU);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblHannyuuBi3);
            this.Controls.Add(this.lblHannyuuBi2);
            this.Controls.Add(this.lblBui3);
            this.Controls.Add(this.lblBui2);
            this.Controls.Add(this.lblKai3);
            this.Controls.Add(this.lblKai2);
            this.Controls.Add(this.lblTantousha3);
            this.Controls.Add(this.lblTantousha2);
            this.Controls.Add(this.txtAD01037);
            this.Controls.Add(this.txtAD01036);
            this.Controls.Add(this.cboAM10GBTT);
            this.Controls.Add(this.cboKakouMethod);
            this.Controls.Add(this.btnRowSelect);
            this.Controls.Add(this.chkHannyuuBi);
            this.Controls.Add(this.chkKei);
            this.Controls.Add(this.chkCheck);
            this.Controls.Add(this.chkKejyou);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblTotalSadamuShaku);
            this.Controls.Add(this.txtTotalSadamuShaku);
            this.Controls.Add(this.txtTantoushaTel);
            this.Controls.Add(this.lblTantousha);
            this.Controls.Add(this.lblKakoumethod);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPaint);
            this.Controls.Add(this.btnDocomoQR);
            this.Controls.Add(this.btnAuQR);
            this.Controls.Add(this.btnSoftBankQR);
            this.Controls.Add(this.btnMail);
            this.Controls.Add(this.btnFileOut);
            this.Controls.Add(this.btnAmountDetail);
            this.Controls.Add(this.btnKakouDetail);
            this.Controls.Add(this.btnRowCopyToEnd);
            this.Controls.Add(this.btnRowCopy);
            this.Controls.Add(this.btnKeiJReplace);
            this.Controls.Add(this.btnKakouButuSum);
            this.Controls.Add(this.btnSadamuShakuSum);
            this.Controls.Add(this.btnSum);
            this.Controls.Add(this.btnCAD);
            this.Controls.Add(this.fgdKyodoList);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtBun);
            this.Controls.Add(this.txtCommentCD);
            this.Controls.Add(this.txtToki);
            this.Controls.Add(this.dtpHannyuuBi);
            this.Controls.Add(this.cboBuiDai);
            this.Controls.Add(this.lblBui);
            this.Controls.Add(this.cboKai);
            this.Controls.Add(this.lblKai);
            this.Controls.Add(this.txtBuiShou);
            this.Controls.Add(this.lblKouku);
            this.Controls.Add(this.txtKouku);
            this.Controls.Add(this.lblTou);
            this.Controls.Add(this.txtTou);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnIkkatu);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAllClear);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRowGo);
            this.Controls.Add(this.btnHanNyuuryoku);
            this.Controls.Add(this.btnTokushuKeisan);
            this.Controls.Add(this.btnGetD);
            this.Controls.Add(this.lblTol);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblGenba);
            this.Controls.Add(this.txtTol);
            this.Controls.Add(this.detailInput);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.txtGenba);
            this.Controls.Add(this.tabButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FDataInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "加工帳入力";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FDataInput_FormClosing);
            this.Load += new System.EventHandler(this.FDatInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdKyodoList)).EndInit();
            this.tabButton.ResumeLayout(false);
            this.pnlHanti.ResumeLayout(false);
            this.pnlHanti.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
