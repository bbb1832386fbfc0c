namespace VELMEDOR.NormeVik
{
    public partial class PProgressForDat : BaseForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELMEDOR.NormeVik.PProgressForDat));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mnuExpand = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mniMailAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mniMailSadamu = new System.Windows.Forms.ToolStripMenuItem();
            this.mniMailKa = new System.Windows.Forms.ToolStripMenuItem();
            this.mniMailAll2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mniMailSadamu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mniMailKa2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mniHistroy = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTol = new System.Windows.Forms.Label();
            this.txtAR01015Tol = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtTol = new VELMEDOR.NormeVik.TextBoxPlus();
            this.chkNotRefresh = new System.Windows.Forms.CheckBox();
            this.btnSendMail = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cboKakouMethod = new VELMEDOR.NormeVik.ComboBoxPlus();
            this.label1 = new System.Windows.Forms.Label();
            this.cboHinsu = new VELMEDOR.NormeVik.ComboBoxPlus();
            this.btnAmountDetail = new System.Windows.Forms.Button();
            this.btnSumFileCreate = new System.Windows.Forms.Button();
            this.btnMerge = new System.Windows.Forms.Button();
            this.btnMove = new System.Windows.Forms.Button();
            this.btnProgressList = new System.Windows.Forms.Button();
            this.btnKakouDetail = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnFileOut = new System.Windows.Forms.Button();
            this.fgdDataList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblBui = new System.Windows.Forms.Label();
            this.btnRedRest = new System.Windows.Forms.Button();
            this.btnClipboard = new System.Windows.Forms.Button();
            this.btnFileIn = new System.Windows.Forms.Button();
            this.lblHannyuubiFrom = new System.Windows.Forms.Label();
            this.dtpHannyuubiTo = new System.Windows.Forms.DateTimePicker();
            this.dtpHannyuubiFrom = new System.Windows.Forms.DateTimePicker();
            this.chkHannyuubi = new System.Windows.Forms.CheckBox();
            this.txtKouku = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtTou = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblKai = new System.Windows.Forms.Label();
            this.lblKouku = new System.Windows.Forms.Label();
            this.lblTou = new System.Windows.Forms.Label();
            this.lblNyuryokubiFrom = new System.Windows.Forms.Label();
            this.dtpNyuryokubiTo = new System.Windows.Forms.DateTimePicker();
            this.dtpNyuryokubiFrom = new System.Windows.Forms.DateTimePicker();
            this.chkNyuryokubi = new System.Windows.Forms.CheckBox();
            this.lblGenba = new System.Windows.Forms.Label();
            this.txtGenba = new VELMEDOR.NormeVik.TextBoxPlus();
            this.btnOutP = new System.Windows.Forms.Button();
            this.btnEFU = new System.Windows.Forms.Button();
            this.cboKai = new System.Windows.Forms.ComboBox();
            this.cboBui = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAD01039Tol = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtAD01038Tol = new VELMEDOR.NormeVik.TextBoxPlus();
            this.btnCalcWeight = new System.Windows.Forms.Button();
            this.mnuExpand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgdDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuExpand
            // 
            this.mnuExpand.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniMailAll,
            this.mniMailSadamu,
            this.mniMailKa,
            this.mniMailAll2,
            this.mniMailSadamu2,
            this.mniMailKa2,
            this.mniHistroy});
            this.mnuExpand.Name = "mnuExpand";
            this.mnuExpand.Size = new System.Drawing.Size(167, 158);
            // 
            // mniMailAll
            // 
            this.mniMailAll.Name = "mniMailAll";
            this.mniMailAll.Size = new System.Drawing.Size(166, 22);
            this.mniMailAll.Tag = "1";
            this.mniMailAll.Text = "送信済解除(全)";
            this.mniMailAll.Click += new System.EventHandler(this.mniMail_Click);
            // 
            // mniMailSadamu
            // 
            this.mniMailSadamu.Name = "mniMailSadamu";
            this.mniMailSadamu.Size = new System.Drawing.Size(166, 22);
            this.mniMailSadamu.Tag = "2";
            this.mniMailSadamu.Text = "送信済解除(定）";
            this.mniMailSadamu.Click += new System.EventHandler(this.mniMail_Click);
            // 
            // mniMailKa
            // 
            this.mniMailKa.Name = "mniMailKa";
            this.mniMailKa.Size = new System.Drawing.Size(166, 22);
            this.mniMailKa.Tag = "4";
            this.mniMailKa.Text = "送信済解除(加)";
            this.mniMailKa.Click += new System.EventHandler(this.mniMail_Click);
            // 
            // mniMailAll2
            // 
            this.mniMailAll2.Name = "mniMailAll2";
            this.mniMailAll2.Size = new System.Drawing.Size(166, 22);
            this.mniMailAll2.Tag = "5";
            this.mniMailAll2.Text = "送信済にする(全)";
            this.mniMailAll2.Click += new System.EventHandler(this.mniMail_Click);
            // 
            // mniMailSadamu2
            // 
            this.mniMailSadamu2.Name = "mniMailSadamu2";
            this.mniMailSadamu2.Size = new System.Drawing.Size(166, 22);
            this.mniMailSadamu2.Tag = "6";
            this.mniMailSadamu2.Text = "送信済にする(定）";
            this.mniMailSadamu2.Click += new System.EventHandler(this.mniMail_Click);
            // 
            // mniMailKa2
            // 
            this.mniMailKa2.Name = "mniMailKa2";
            this.mniMailKa2.Size = new System.Drawing.Size(166, 22);
            this.mniMailKa2.Tag = "7";
            this.mniMailKa2.Text = "送信済にする(加)";
            this.mniMailKa2.Click += new System.EventHandler(this.mniMail_Click);
            // 
            // mniHistroy
            // 
            this.mniHistroy.Name = "mniHistroy";
            this.mniHistroy.Size = new System.Drawing.Size(166, 22);
            this.mniHistroy.Text = "送信履歴";
            this.mniHistroy.Click += new System.EventHandler(this.mniHistroy_Click);
            // 
            // label5
            //
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(964, 649);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 232;
            this.label5.Text = "kg";
            // 
            // label4
            //
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1214, 649);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 232;
            this.label4.Text = "kg";
            // 
            // label3
            //
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(767, 649);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 231;
            this.label3.Text = "合計定尺重量:";
            // 
            // lblTol
            //
            this.lblTol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTol.AutoSize = true;
            this.lblTol.Location = new System.Drawing.Point(1017, 649);
            this.lblTol.Name = "lblTol";
            this.lblTol.Size = new System.Drawing.Size(83, 12);
            this.lblTol.TabIndex = 231;
            this.lblTol.Text = "合計実長重量:";
            // 
            // txtAR01015Tol
            //
            this.txtAR01015Tol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAR01015Tol.CausesValidation = false;
            this.txtAR01015Tol.Location = new System.Drawing.Point(856, 646);
            this.txtAR01015Tol.MaxLength = 16;
            this.txtAR01015Tol.MaxValue = ((long)(999999999));
            this.txtAR01015Tol.MinValue = ((long)(0));
            this.txtAR01015Tol.Name = "txtAR01015Tol";
            this.txtAR01015Tol.ReadOnly = true;
            this.txtAR01015Tol.Size = new System.Drawing.Size(102, 19);
            this.txtAR01015Tol.TabIndex = 233;
            this.txtAR01015Tol.TabStop = false;
            this.txtAR01015Tol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTol
            //
            this.txtTol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTol.CausesValidation = false;
            this.txtTol.Location = new System.Drawing.Point(1106, 646);
            this.txtTol.MaxLength = 16;
            this.txtTol.MaxValue = ((long)(999999999));
            this.txtTol.MinValue = ((long)(0));
            this.txtTol.Name = "txtTol";
            this.txtTol.ReadOnly = true;
            this.txtTol.Size = new System.Drawing.Size(102, 19);
            this.txtTol.TabIndex = 233;
            this.txtTol.TabStop = false;
            this.txtTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkNotRefresh
            // 
            this.chkNotRefresh.AutoSize = true;
            this.chkNotRefresh.Location = new System.Drawing.Point(723, 11);
            this.chkNotRefresh.Name = "chkNotRefresh";
            this.chkNotRefresh.Size = new System.Drawing.Size(276, 16);
            this.chkNotRefresh.TabIndex = 230;
            this.chkNotRefresh.Text = "検索条件で加工帳一覧を更新（ﾘﾌﾚｯｼｭ）しない";
            this.chkNotRefresh.UseVisualStyleBackColor = true;
            // 
            // btnSendMail
            //
            this.btnSendMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSendMail.Location = new System.Drawing.Point(481, 688);
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.Size = new System.Drawing.Size(82, 34);
            this.btnSendMail.TabIndex = 220;
            this.btnSendMail.Text = "メール送信(F8)";
            this.btnSendMail.UseVisualStyleBackColor = true;
            this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
            // 
            // btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(1163, 688);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(69, 34);
            this.btnClose.TabIndex = 420;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(542, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 210;
            this.label2.Text = "加工方法:";
            // 
            // cboKakouMethod
            // 
            this.cboKakouMethod.CausesValidation = false;
            this.cboKakouMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKakouMethod.FormattingEnabled = true;
            this.cboKakouMethod.Items.AddRange(new object[] {
            "",
            "在来",
            "精密",
            "溶接",
            "Tヘッド",
            "在来・精密",
            "DBヘッド",
            "EG定着板",
            "FRIP"});
            this.cboKakouMethod.Location = new System.Drawing.Point(607, 36);
            this.cboKakouMethod.Name = "cboKakouMethod";
            this.cboKakouMethod.Size = new System.Drawing.Size(128, 20);
            this.cboKakouMethod.TabIndex = 48;
            this.cboKakouMethod.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cboKakouMethod.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(352, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 208;
            this.label1.Text = "品種:";
            // 
            // cboHinsu
            // 
            this.cboHinsu.CausesValidation = false;
            this.cboHinsu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHinsu.FormattingEnabled = true;
            this.cboHinsu.Location = new System.Drawing.Point(393, 37);
            this.cboHinsu.Name = "cboHinsu";
            this.cboHinsu.Size = new System.Drawing.Size(128, 20);
            this.cboHinsu.TabIndex = 44;
            this.cboHinsu.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cboHinsu.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // btnAmountDetail
            //
            this.btnAmountDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAmountDetail.Location = new System.Drawing.Point(308, 688);
            this.btnAmountDetail.Name = "btnAmountDetail";
            this.btnAmountDetail.Size = new System.Drawing.Size(77, 34);
            this.btnAmountDetail.TabIndex = 200;
            this.btnAmountDetail.Text = "重量表 (F6)";
            this.btnAmountDetail.UseVisualStyleBackColor = true;
            this.btnAmountDetail.Click += new System.EventHandler(this.btnAmountDetail_Click);
            // 
            // btnSumFileCreate
            //
            this.btnSumFileCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSumFileCreate.Location = new System.Drawing.Point(838, 688);
            this.btnSumFileCreate.Name = "btnSumFileCreate";
            this.btnSumFileCreate.Size = new System.Drawing.Size(85, 34);
            this.btnSumFileCreate.TabIndex = 266;
            this.btnSumFileCreate.Text = "CSVﾌｧｲﾙ作成(F12)";
            this.btnSumFileCreate.UseVisualStyleBackColor = true;
            this.btnSumFileCreate.Click += new System.EventHandler(this.btnSumFileCreate_Click);
            // 
            // btnMerge
            //
            this.btnMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMerge.Location = new System.Drawing.Point(754, 688);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(78, 34);
            this.btnMerge.TabIndex = 255;
            this.btnMerge.Text = "複合加工帳(F11)";
            this.btnMerge.UseVisualStyleBackColor = true;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnMove
            //
            this.btnMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMove.Location = new System.Drawing.Point(669, 688);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(79, 34);
            this.btnMove.TabIndex = 240;
            this.btnMove.Text = "加工帳移動(F10)";
            this.btnMove.UseVisualStyleBackColor = true;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnProgressList
            //
            this.btnProgressList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProgressList.Location = new System.Drawing.Point(569, 688);
            this.btnProgressList.Name = "btnProgressList";
            this.btnProgressList.Size = new System.Drawing.Size(95, 34);
            this.btnProgressList.TabIndex = 230;
            this.btnProgressList.Text = "加工帳一覧表(F9)";
            this.btnProgressList.UseVisualStyleBackColor = true;
            this.btnProgressList.Click += new System.EventHandler(this.btnProgressList_Click);
            // 
            // btnKakouDetail
            //
            this.btnKakouDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnKakouDetail.Location = new System.Drawing.Point(390, 688);
            this.btnKakouDetail.Name = "btnKakouDetail";
            this.btnKakouDetail.Size = new System.Drawing.Size(85, 34);
            this.btnKakouDetail.TabIndex = 210;
            this.btnKakouDetail.Text = "加工明細書(F7)";
            this.btnKakouDetail.UseVisualStyleBackColor = true;
            this.btnKakouDetail.Click += new System.EventHandler(this.btnKakouDetail_Click);
            // 
            // btnCopy
            //
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopy.Location = new System.Drawing.Point(160, 688);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(69, 34);
            this.btnCopy.TabIndex = 180;
            this.btnCopy.Text = "コピー(F4)";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnDelete
            //
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(234, 688);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(69, 34);
            this.btnDelete.TabIndex = 190;
            this.btnDelete.Text = "削除  (F5)";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            //
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.Location = new System.Drawing.Point(86, 688);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(69, 34);
            this.btnEdit.TabIndex = 170;
            this.btnEdit.Text = "修正  (F3)";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            //
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNew.Location = new System.Drawing.Point(12, 688);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(69, 34);
            this.btnNew.TabIndex = 160;
            this.btnNew.Text = "新規入力(F2)";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnFileOut
            //
            this.btnFileOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFileOut.Location = new System.Drawing.Point(12, 648);
            this.btnFileOut.Name = "btnFileOut";
            this.btnFileOut.Size = new System.Drawing.Size(69, 34);
            this.btnFileOut.TabIndex = 132;
            this.btnFileOut.Text = "ファイル出力(&O)";
            this.btnFileOut.UseVisualStyleBackColor = true;
            this.btnFileOut.Click += new System.EventHandler(this.btnFileOut_Click);
            // 
            // fgdDataList
            // 
            this.fgdDataList.AllowEditing = false;
            this.fgdDataList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgdDataList.ColumnInfo = resources.GetString("fgdDataList.ColumnInfo");
            this.fgdDataList.ExtendLastCol = true;
            this.fgdDataList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdDataList.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdDataList.Location = new System.Drawing.Point(12, 90);
            this.fgdDataList.Name = "fgdDataList";
            this.fgdDataList.Rows.DefaultSize = 18;
            this.fgdDataList.Rows.Count = 3;
            this.fgdDataList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgdDataList.ShowCellLabels = true;
            this.fgdDataList.Size = new System.Drawing.Size(1234, 547);
            this.fgdDataList.StyleInfo = resources.GetString("fgdDataList.StyleInfo");
            this.fgdDataList.TabIndex = 130;
            this.fgdDataList.AfterDragColumn += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.fgdDataList_AfterDragColumn);
            this.fgdDataList.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.fgdDataList_AfterSort);
            this.fgdDataList.SelChange += new System.EventHandler(this.fgdDataList_SelChange);
            this.fgdDataList.DoubleClick += new System.EventHandler(this.fgdDataList_DoubleClick);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(929, 61);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 120;
            this.btnSearch.Text = "検索(&F)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblBui
            // 
            this.lblBui.AutoSize = true;
            this.lblBui.Location = new System.Drawing.Point(725, 66);
            this.lblBui.Name = "lblBui";
            this.lblBui.Size = new System.Drawing.Size(35, 12);
            this.lblBui.TabIndex = 206;
            this.lblBui.Text = "部位:";
            // 
            // btnRedRest
            // 
            this.btnRedRest.BackColor = System.Drawing.Color.Red;
            this.btnRedRest.Location = new System.Drawing.Point(814, 34);
            this.btnRedRest.Name = "btnRedRest";
            this.btnRedRest.Size = new System.Drawing.Size(190, 23);
            this.btnRedRest.TabIndex = 138;
            this.btnRedRest.TabStop = false;
            this.btnRedRest.Text = "赤く表示された行を元に戻す(&K)";
            this.btnRedRest.UseVisualStyleBackColor = false;
            this.btnRedRest.Click += new System.EventHandler(this.btnRedRest_Click);
            // 
            // btnClipboard
            //
            this.btnClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClipboard.Location = new System.Drawing.Point(161, 648);
            this.btnClipboard.Name = "btnClipboard";
            this.btnClipboard.Size = new System.Drawing.Size(111, 34);
            this.btnClipboard.TabIndex = 138;
            this.btnClipboard.Text = "クリップボード(&P)";
            this.btnClipboard.UseVisualStyleBackColor = true;
            this.btnClipboard.Click += new System.EventHandler(this.btnClipboard_Click);
            // 
            // btnFileIn
            //
            this.btnFileIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFileIn.Location = new System.Drawing.Point(87, 648);
            this.btnFileIn.Name = "btnFileIn";
            this.btnFileIn.Size = new System.Drawing.Size(68, 34);
            this.btnFileIn.TabIndex = 135;
            this.btnFileIn.Text = "ファイル取込(&R)";
            this.btnFileIn.UseVisualStyleBackColor = true;
            this.btnFileIn.Click += new System.EventHandler(this.btnFileIn_Click);
            // 
            // lblHannyuubiFrom
            // 
            this.lblHannyuubiFrom.AutoSize = true;
            this.lblHannyuubiFrom.Location = new System.Drawing.Point(196, 67);
            this.lblHannyuubiFrom.Name = "lblHannyuubiFrom";
            this.lblHannyuubiFrom.Size = new System.Drawing.Size(17, 12);
            this.lblHannyuubiFrom.TabIndex = 202;
            this.lblHannyuubiFrom.Text = "～";
            // 
            // dtpHannyuubiTo
            // 
            this.dtpHannyuubiTo.Location = new System.Drawing.Point(219, 63);
            this.dtpHannyuubiTo.Name = "dtpHannyuubiTo";
            this.dtpHannyuubiTo.Size = new System.Drawing.Size(108, 19);
            this.dtpHannyuubiTo.TabIndex = 70;
            // 
            // dtpHannyuubiFrom
            // 
            this.dtpHannyuubiFrom.Location = new System.Drawing.Point(82, 63);
            this.dtpHannyuubiFrom.Name = "dtpHannyuubiFrom";
            this.dtpHannyuubiFrom.Size = new System.Drawing.Size(108, 19);
            this.dtpHannyuubiFrom.TabIndex = 60;
            // 
            // chkHannyuubi
            // 
            this.chkHannyuubi.AutoSize = true;
            this.chkHannyuubi.Location = new System.Drawing.Point(15, 66);
            this.chkHannyuubi.Name = "chkHannyuubi";
            this.chkHannyuubi.Size = new System.Drawing.Size(66, 16);
            this.chkHannyuubi.TabIndex = 50;
            this.chkHannyuubi.Text = "搬入日:";
            this.chkHannyuubi.UseVisualStyleBackColor = true;
            this.chkHannyuubi.CheckedChanged += new System.EventHandler(this.chkHannyuubi_CheckedChanged);
            // 
            // txtKouku
            //
            this.txtKouku.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtKouku.Location = new System.Drawing.Point(393, 63);
            this.txtKouku.MaxLength = 20;
            this.txtKouku.MaxValue = ((long)(999999999));
            this.txtKouku.MinValue = ((long)(0));
            this.txtKouku.Name = "txtKouku";
            this.txtKouku.Size = new System.Drawing.Size(128, 19);
            this.txtKouku.TabIndex = 90;
            // 
            // txtTou
            //
            this.txtTou.CausesValidation = false;
            this.txtTou.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtTou.Location = new System.Drawing.Point(393, 12);
            this.txtTou.MaxLength = 24;
            this.txtTou.MaxValue = ((long)(999999999));
            this.txtTou.MinValue = ((long)(0));
            this.txtTou.Name = "txtTou";
            this.txtTou.ReadOnly = true;
            this.txtTou.Size = new System.Drawing.Size(154, 19);
            this.txtTou.TabIndex = 15;
            this.txtTou.TabStop = false;
            this.txtTou.Text = "XXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // lblKai
            // 
            this.lblKai.AutoSize = true;
            this.lblKai.Location = new System.Drawing.Point(542, 66);
            this.lblKai.Name = "lblKai";
            this.lblKai.Size = new System.Drawing.Size(23, 12);
            this.lblKai.TabIndex = 205;
            this.lblKai.Text = "階:";
            // 
            // lblKouku
            // 
            this.lblKouku.AutoSize = true;
            this.lblKouku.Location = new System.Drawing.Point(352, 66);
            this.lblKouku.Name = "lblKouku";
            this.lblKouku.Size = new System.Drawing.Size(35, 12);
            this.lblKouku.TabIndex = 204;
            this.lblKouku.Text = "工区:";
            // 
            // lblTou
            // 
            this.lblTou.AutoSize = true;
            this.lblTou.Location = new System.Drawing.Point(364, 15);
            this.lblTou.Name = "lblTou";
            this.lblTou.Size = new System.Drawing.Size(23, 12);
            this.lblTou.TabIndex = 203;
            this.lblTou.Text = "棟:";
            // 
            // lblNyuryokubiFrom
            // 
            this.lblNyuryokubiFrom.AutoSize = true;
            this.lblNyuryokubiFrom.Location = new System.Drawing.Point(196, 41);
            this.lblNyuryokubiFrom.Name = "lblNyuryokubiFrom";
            this.lblNyuryokubiFrom.Size = new System.Drawing.Size(17, 12);
            this.lblNyuryokubiFrom.TabIndex = 201;
            this.lblNyuryokubiFrom.Text = "～";
            // 
            // dtpNyuryokubiTo
            // 
            this.dtpNyuryokubiTo.Location = new System.Drawing.Point(219, 37);
            this.dtpNyuryokubiTo.Name = "dtpNyuryokubiTo";
            this.dtpNyuryokubiTo.Size = new System.Drawing.Size(108, 19);
            this.dtpNyuryokubiTo.TabIndex = 40;
            // 
            // dtpNyuryokubiFrom
            // 
            this.dtpNyuryokubiFrom.Location = new System.Drawing.Point(82, 37);
            this.dtpNyuryokubiFrom.Name = "dtpNyuryokubiFrom";
            this.dtpNyuryokubiFrom.Size = new System.Drawing.Size(108, 19);
            this.dtpNyuryokubiFrom.TabIndex = 30;
            // 
            // chkNyuryokubi
            // 
            this.chkNyuryokubi.AutoSize = true;
            this.chkNyuryokubi.Location = new System.Drawing.Point(15, 40);
            this.chkNyuryokubi.Name = "chkNyuryokubi";
            this.chkNyuryokubi.Size = new System.Drawing.Size(66, 16);
            this.chkNyuryokubi.TabIndex = 20;
            this.chkNyuryokubi.Text = "入力日:";
            this.chkNyuryokubi.UseVisualStyleBackColor = true;
            this.chkNyuryokubi.CheckedChanged += new System.EventHandler(this.chkNyuryokubi_CheckedChanged);
            // 
            // lblGenba
            // 
            this.lblGenba.AutoSize = true;
            this.lblGenba.Location = new System.Drawing.Point(14, 15);
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Size = new System.Drawing.Size(35, 12);
            this.lblGenba.TabIndex = 200;
            this.lblGenba.Text = "現場:";
            // 
            // txtGenba
            //
            this.txtGenba.CausesValidation = false;
            this.txtGenba.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtGenba.Location = new System.Drawing.Point(55, 12);
            this.txtGenba.MaxLength = 40;
            this.txtGenba.MaxValue = ((long)(999999999));
            this.txtGenba.MinValue = ((long)(0));
            this.txtGenba.Name = "txtGenba";
            this.txtGenba.ReadOnly = true;
            this.txtGenba.Size = new System.Drawing.Size(248, 19);
            this.txtGenba.TabIndex = 10;
            this.txtGenba.TabStop = false;
            this.txtGenba.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // btnOutP
            //
            this.btnOutP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOutP.Location = new System.Drawing.Point(278, 648);
            this.btnOutP.Name = "btnOutP";
            this.btnOutP.Size = new System.Drawing.Size(107, 34);
            this.btnOutP.TabIndex = 145;
            this.btnOutP.Text = "階・部位別重量(&D)";
            this.btnOutP.UseVisualStyleBackColor = true;
            this.btnOutP.Click += new System.EventHandler(this.btnOutP_Click);
            // 
            // btnEFU
            //
            this.btnEFU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEFU.Location = new System.Drawing.Point(391, 648);
            this.btnEFU.Name = "btnEFU";
            this.btnEFU.Size = new System.Drawing.Size(53, 34);
            this.btnEFU.TabIndex = 150;
            this.btnEFU.Text = "絵符(&E)";
            this.btnEFU.UseVisualStyleBackColor = true;
            this.btnEFU.Click += new System.EventHandler(this.btnEFU_Click);
            // 
            // cboKai
            // 
            this.cboKai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKai.FormattingEnabled = true;
            this.cboKai.Location = new System.Drawing.Point(571, 64);
            this.cboKai.Name = "cboKai";
            this.cboKai.Size = new System.Drawing.Size(128, 20);
            this.cboKai.TabIndex = 100;
            // 
            // cboBui
            // 
            this.cboBui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBui.FormattingEnabled = true;
            this.cboBui.Location = new System.Drawing.Point(766, 64);
            this.cboBui.Name = "cboBui";
            this.cboBui.Size = new System.Drawing.Size(128, 20);
            this.cboBui.TabIndex = 110;
            // 
            // label6
            //
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(964, 669);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 429;
            this.label6.Text = "kg";
            // 
            // label7
            //
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1214, 669);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 430;
            this.label7.Text = "kg";
            // 
            // label8
            //
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(731, 669);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 12);
            this.label8.TabIndex = 427;
            this.label8.Text = "合計定尺重量(集計):";
            // 
            // label9
            //
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(981, 669);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 12);
            this.label9.TabIndex = 428;
            this.label9.Text = "合計実長重量(集計):";
            // 
            // txtAD01039Tol
            //
            this.txtAD01039Tol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAD01039Tol.CausesValidation = false;
            this.txtAD01039Tol.Location = new System.Drawing.Point(856, 666);
            this.txtAD01039Tol.MaxLength = 16;
            this.txtAD01039Tol.MaxValue = ((long)(999999999));
            this.txtAD01039Tol.MinValue = ((long)(0));
            this.txtAD01039Tol.Name = "txtAD01039Tol";
            this.txtAD01039Tol.ReadOnly = true;
            this.txtAD01039Tol.Size = new System.Drawing.Size(102, 19);
            this.txtAD01039Tol.TabIndex = 431;
            this.txtAD01039Tol.TabStop = false;
            this.txtAD01039Tol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAD01038Tol
            //
            this.txtAD01038Tol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAD01038Tol.CausesValidation = false;
            this.txtAD01038Tol.Location = new System.Drawing.Point(1106, 666);
            this.txtAD01038Tol.MaxLength = 16;
            this.txtAD01038Tol.MaxValue = ((long)(999999999));
            this.txtAD01038Tol.MinValue = ((long)(0));
            this.txtAD01038Tol.Name = "txtAD01038Tol";
            this.txtAD01038Tol.ReadOnly = true;
            this.txtAD01038Tol.Size = new System.Drawing.Size(102, 19);
            this.txtAD01038Tol.TabIndex = 432;
            this.txtAD01038Tol.TabStop = false;
            this.txtAD01038Tol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCalcWeight
            //
            this.btnCalcWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCalcWeight.Location = new System.Drawing.Point(929, 688);
            this.btnCalcWeight.Name = "btnCalcWeight";
            this.btnCalcWeight.Size = new System.Drawing.Size(85, 34);
            this.btnCalcWeight.TabIndex = 433;
            this.btnCalcWeight.Text = "重量再計算(&W)";
            this.btnCalcWeight.UseVisualStyleBackColor = true;
            this.btnCalcWeight.Click += new System.EventHandler(this.btnCalcWeight_Click);
            // 
            // PProgressForDat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1244, 734);
            this.Controls.Add(this.btnCalcWeight);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtAD01039Tol);
            this.Controls.Add(this.txtAD01038Tol);
            this.Controls.Add(this.cboBui);
            this.Controls.Add(this.cboKai);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblTol);
            this.Controls.Add(this.txtAR01015Tol);
            this.Controls.Add(this.txtTol);
            this.Controls.Add(this.chkNotRefresh);
            this.Controls.Add(this.btnSendMail);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboKakouMethod);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboHinsu);
            this.Controls.Add(this.btnAmountDetail);
            this.Controls.Add(this.btnSumFileCreate);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.btnProgressList);
            this.Controls.Add(this.btnKakouDetail);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnFileOut);
            this.Controls.Add(this.fgdDataList);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblBui);
            this.Controls.Add(this.btnRedRest);
            this.Controls.Add(this.btnEFU);
            this.Controls.Add(this.btnOutP);
            this.Controls.Add(this.btnClipboard);
            this.Controls.Add(this.btnFileIn);
            this.Controls.Add(this.lblHannyuubiFrom);
            this.Controls.Add(this.dtpHannyuubiTo);
            this.Controls.Add(this.dtpHannyuubiFrom);
            this.Controls.Add(this.chkHannyuubi);
            this.Controls.Add(this.txtKouku);
            this.Controls.Add(this.txtTou);
            this.Controls.Add(this.lblKai);
            this.Controls.Add(this.lblKouku);
            this.Controls.Add(this.lblTou);
            this.Controls.Add(this.lblNyuryokubiFrom);
            this.Controls.Add(this.dtpNyuryokubiTo);
            this.Controls.Add(this.dtpNyuryokubiFrom);
            this.Controls.Add(this.chkNyuryokubi);
            this.Controls.Add(this.lblGenba);
            this.Controls.Add(this.txtGenba);
            this.Location = new System.Drawing.Point(0, 63);
            this.MinimumSize = new System.Drawing.Size(1024, 726);
            this.Name = "PProgressForDat";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "加工帳一覧";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PProgressForDat_FormClosing);
            this.Load += new System.EventHandler(this.MDIParentForDat_Load);
            this.Resize += new System.EventHandler(this.PProgressForDat_Resize);
            this.mnuExpand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgdDataList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip mnuExpand;
        private System.Windows.Forms.ToolStripMenuItem mniMailAll;
        private System.Windows.Forms.ToolStripMenuItem mniMailSadamu;
        private System.Windows.Forms.ToolStripMenuItem mniMailKa;
        private System.Windows.Forms.ToolStripMenuItem mniMailAll2;
        private System.Windows.Forms.ToolStripMenuItem mniMailSadamu2;
        private System.Windows.Forms.ToolStripMenuItem mniMailKa2;
        private System.Windows.Forms.ToolStripMenuItem mniHistroy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTol;
        private VELMEDOR.NormeVik.TextBoxPlus txtAR01015Tol;
        private VELMEDOR.NormeVik.TextBoxPlus txtTol;
        private System.Windows.Forms.CheckBox chkNotRefresh;
        private System.Windows.Forms.Button btnSendMail;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label2;
        private VELMEDOR.NormeVik.ComboBoxPlus cboKakouMethod;
        private System.Windows.Forms.Label label1;
        private VELMEDOR.NormeVik.ComboBoxPlus cboHinsu;
        private System.Windows.Forms.Button btnAmountDetail;
        private System.Windows.Forms.Button btnSumFileCreate;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Button btnMove;
        private System.Windows.Forms.Button btnProgressList;
        private System.Windows.Forms.Button btnKakouDetail;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnFileOut;
        private C1.Win.C1FlexGrid.C1FlexGrid fgdDataList;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblBui;
        private System.Windows.Forms.Button btnRedRest;
        private System.Windows.Forms.Button btnClipboard;
        private System.Windows.Forms.Button btnFileIn;
        private System.Windows.Forms.Label lblHannyuubiFrom;
        private System.Windows.Forms.DateTimePicker dtpHannyuubiTo;
        private System.Windows.Forms.DateTimePicker dtpHannyuubiFrom;
        private System.Windows.Forms.CheckBox chkHannyuubi;
        private VELMEDOR.NormeVik.TextBoxPlus txtKouku;
        private VELMEDOR.NormeVik.TextBoxPlus txtTou;
        private System.Windows.Forms.Label lblKai;
        private System.Windows.Forms.Label lblKouku;
        private System.Windows.Forms.Label lblTou;
        private System.Windows.Forms.Label lblNyuryokubiFrom;
        private System.Windows.Forms.DateTimePicker dtpNyuryokubiTo;
        private System.Windows.Forms.DateTimePicker dtpNyuryokubiFrom;
        private System.Windows.Forms.CheckBox chkNyuryokubi;
        private System.Windows.Forms.Label lblGenba;
        private VELMEDOR.NormeVik.TextBoxPlus txtGenba;
        private System.Windows.Forms.Button btnOutP;
        private System.Windows.Forms.Button btnEFU;
        private System.Windows.Forms.ComboBox cboKai;
        private System.Windows.Forms.ComboBox cboBui;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private VELMEDOR.NormeVik.TextBoxPlus txtAD01039Tol;
        private VELMEDOR.NormeVik.TextBoxPlus txtAD01038Tol;
        private System.Windows.Forms.Button btnCalcWeight;
    }
}
