namespace VELMEDOR.NormeVik
{
    partial class PRestoreData
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private TextBoxPlus txtZenekon;
        private System.Windows.Forms.Label lblZenekon;
        private C1.Win.C1FlexGrid.C1FlexGrid fgdDetail;
        private System.Windows.Forms.Label lblGenbaCD;
        private TextBoxPlus txtGenbaCD;
        private TextBoxPlus txtGenba;
        private System.Windows.Forms.Label lblGenba;
        private TextBoxPlus txtTou;
        private System.Windows.Forms.Label lblTou;
        private TextBoxPlus txtTantou;
        private System.Windows.Forms.Label lblTantou;
        private TextBoxPlus txtTantouTel;
        private System.Windows.Forms.Label lblTantouTel;
        private TextBoxPlus txtKouku;
        private System.Windows.Forms.Label lblKouku;
        private TextBoxPlus txtBui1;
        private System.Windows.Forms.Label lblBui1;
        private TextBoxPlus txtBui2;
        private System.Windows.Forms.Label lblBui2;
        private TextBoxPlus txtKakouMethod;
        private System.Windows.Forms.Label lblKakouMethod;
        private TextBoxPlus txtHinsyu;
        private System.Windows.Forms.Label lblHinsyu;
        private TextBoxPlus txtHannyubi;
        private System.Windows.Forms.Label lblHannyubi;
        private TextBoxPlus txtHannyuTime;
        private TextBoxPlus txtRowCount;
        private System.Windows.Forms.Label lblRowCount;
        private TextBoxPlus txtJyuryou;
        private System.Windows.Forms.Label lblJyuryou;
        private TextBoxPlus txtBikou;
        private System.Windows.Forms.Label lblBikou;
        private TextBoxPlus txtKai;
        private System.Windows.Forms.Label lblKai;
        private System.Windows.Forms.Label lblKg;
        private System.Windows.Forms.Label lblFileVersion;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(PRestoreData));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtZenekon = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblZenekon = new System.Windows.Forms.Label();
            this.fgdDetail = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblGenbaCD = new System.Windows.Forms.Label();
            this.txtGenbaCD = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtGenba = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblGenba = new System.Windows.Forms.Label();
            this.txtTou = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblTou = new System.Windows.Forms.Label();
            this.txtTantou = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblTantou = new System.Windows.Forms.Label();
            this.txtTantouTel = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblTantouTel = new System.Windows.Forms.Label();
            this.txtKouku = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblKouku = new System.Windows.Forms.Label();
            this.txtBui1 = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblBui1 = new System.Windows.Forms.Label();
            this.txtBui2 = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblBui2 = new System.Windows.Forms.Label();
            this.txtKakouMethod = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblKakouMethod = new System.Windows.Forms.Label();
            this.txtHinsyu = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblHinsyu = new System.Windows.Forms.Label();
            this.txtHannyubi = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblHannyubi = new System.Windows.Forms.Label();
            this.txtHannyuTime = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtRowCount = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.txtJyuryou = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblJyuryou = new System.Windows.Forms.Label();
            this.txtBikou = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblBikou = new System.Windows.Forms.Label();
            this.txtKai = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblKai = new System.Windows.Forms.Label();
            this.lblKg = new System.Windows.Forms.Label();
            this.lblFileVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fgdDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(867, 657);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 220;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(786, 657);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 210;
            this.btnOK.Text = "開く(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtZenekon
            // 
            this.txtZenekon.CausesValidation = false;
            this.txtZenekon.Location = new System.Drawing.Point(77, 12);
            this.txtZenekon.MaxLength = 20;
            this.txtZenekon.MaxValue = ((long)(999999999));
            this.txtZenekon.MinValue = ((long)(0));
            this.txtZenekon.Name = "txtZenekon";
            this.txtZenekon.ReadOnly = true;
            this.txtZenekon.Size = new System.Drawing.Size(128, 19);
            this.txtZenekon.TabIndex = 10;
            this.txtZenekon.TabStop = false;
            // 
            // lblZenekon
            // 
            this.lblZenekon.AutoSize = true;
            this.lblZenekon.Location = new System.Drawing.Point(12, 15);
            this.lblZenekon.Name = "lblZenekon";
            this.lblZenekon.Size = new System.Drawing.Size(59, 12);
            this.lblZenekon.TabIndex = 3;
            this.lblZenekon.Text = "ゼネコン:";
            // 
            // fgdDetail
            // 
            this.fgdDetail.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdDetail.AllowEditing = false;
            this.fgdDetail.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.fgdDetail.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgdDetail.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdDetail.ColumnInfo = "10,1,0,0,0,80,Columns:";
            this.fgdDetail.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgdDetail.ExtendLastCol = true;
            this.fgdDetail.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdDetail.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgdDetail.Location = new System.Drawing.Point(12, 114);
            this.fgdDetail.Name = "fgdDetail";
            this.fgdDetail.Rows.DefaultSize = 16;
            this.fgdDetail.Size = new System.Drawing.Size(930, 516);
            this.fgdDetail.StyleInfo = resources.GetString("fgdDetail.StyleInfo");
            this.fgdDetail.TabIndex = 200;
            this.fgdDetail.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fgdDetail_OwnerDrawCell);
            // 
            // lblGenbaCD
            // 
            this.lblGenbaCD.AutoSize = true;
            this.lblGenbaCD.Location = new System.Drawing.Point(244, 15);
            this.lblGenbaCD.Name = "lblGenbaCD";
            this.lblGenbaCD.Size = new System.Drawing.Size(71, 12);
            this.lblGenbaCD.TabIndex = 5;
            this.lblGenbaCD.Text = "現場コード:";
            // 
            // txtGenbaCD
            // 
            this.txtGenbaCD.CausesValidation = false;
            this.txtGenbaCD.Location = new System.Drawing.Point(321, 12);
            this.txtGenbaCD.MaxLength = 10;
            this.txtGenbaCD.MaxValue = ((long)(999999999));
            this.txtGenbaCD.MinValue = ((long)(0));
            this.txtGenbaCD.Name = "txtGenbaCD";
            this.txtGenbaCD.ReadOnly = true;
            this.txtGenbaCD.Size = new System.Drawing.Size(70, 19);
            this.txtGenbaCD.TabIndex = 20;
            this.txtGenbaCD.TabStop = false;
            // 
            // txtGenba
            // 
            this.txtGenba.CausesValidation = false;
            this.txtGenba.Location = new System.Drawing.Point(467, 12);
            this.txtGenba.MaxLength = 40;
            this.txtGenba.MaxValue = ((long)(999999999));
            this.txtGenba.MinValue = ((long)(0));
            this.txtGenba.Name = "txtGenba";
            this.txtGenba.ReadOnly = true;
            this.txtGenba.Size = new System.Drawing.Size(248, 19);
            this.txtGenba.TabIndex = 30;
            this.txtGenba.TabStop = false;
            // 
            // lblGenba
            // 
            this.lblGenba.AutoSize = true;
            this.lblGenba.Location = new System.Drawing.Point(426, 15);
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Size = new System.Drawing.Size(35, 12);
            this.lblGenba.TabIndex = 7;
            this.lblGenba.Text = "現場:";
            // 
            // txtTou
            // 
            this.txtTou.CausesValidation = false;
            this.txtTou.Location = new System.Drawing.Point(786, 12);
            this.txtTou.MaxLength = 24;
            this.txtTou.MaxValue = ((long)(999999999));
            this.txtTou.MinValue = ((long)(0));
            this.txtTou.Name = "txtTou";
            this.txtTou.ReadOnly = true;
            this.txtTou.Size = new System.Drawing.Size(152, 19);
            this.txtTou.TabIndex = 40;
            this.txtTou.TabStop = false;
            // 
            // lblTou
            // 
            this.lblTou.AutoSize = true;
            this.lblTou.Location = new System.Drawing.Point(757, 15);
            this.lblTou.Name = "lblTou";
            this.lblTou.Size = new System.Drawing.Size(23, 12);
            this.lblTou.TabIndex = 9;
            this.lblTou.Text = "棟:";
            // 
            // txtTantou
            // 
            this.txtTantou.CausesValidation = false;
            this.txtTantou.Location = new System.Drawing.Point(77, 37);
            this.txtTantou.MaxLength = 20;
            this.txtTantou.MaxValue = ((long)(999999999));
            this.txtTantou.MinValue = ((long)(0));
            this.txtTantou.Name = "txtTantou";
            this.txtTantou.ReadOnly = true;
            this.txtTantou.Size = new System.Drawing.Size(128, 19);
            this.txtTantou.TabIndex = 50;
            this.txtTantou.TabStop = false;
            // 
            // lblTantou
            // 
            this.lblTantou.AutoSize = true;
            this.lblTantou.Location = new System.Drawing.Point(24, 40);
            this.lblTantou.Name = "lblTantou";
            this.lblTantou.Size = new System.Drawing.Size(47, 12);
            this.lblTantou.TabIndex = 11;
            this.lblTantou.Text = "担当者:";
            // 
            // txtTantouTel
            // 
            this.txtTantouTel.CausesValidation = false;
            this.txtTantouTel.Location = new System.Drawing.Point(321, 37);
            this.txtTantouTel.MaxLength = 13;
            this.txtTantouTel.MaxValue = ((long)(999999999));
            this.txtTantouTel.MinValue = ((long)(0));
            this.txtTantouTel.Name = "txtTantouTel";
            this.txtTantouTel.ReadOnly = true;
            this.txtTantouTel.Size = new System.Drawing.Size(90, 19);
            this.txtTantouTel.TabIndex = 60;
            this.txtTantouTel.TabStop = false;
            // 
            // lblTantouTel
            // 
            this.lblTantouTel.AutoSize = true;
            this.lblTantouTel.Location = new System.Drawing.Point(256, 40);
            this.lblTantouTel.Name = "lblTantouTel";
            this.lblTantouTel.Size = new System.Drawing.Size(59, 12);
            this.lblTantouTel.TabIndex = 13;
            this.lblTantouTel.Text = "連絡電話:";
            // 
            // txtKouku
            // 
            this.txtKouku.CausesValidation = false;
            this.txtKouku.Location = new System.Drawing.Point(786, 37);
            this.txtKouku.MaxLength = 20;
            this.txtKouku.MaxValue = ((long)(999999999));
            this.txtKouku.MinValue = ((long)(0));
            this.txtKouku.Name = "txtKouku";
            this.txtKouku.ReadOnly = true;
            this.txtKouku.Size = new System.Drawing.Size(128, 19);
            this.txtKouku.TabIndex = 90;
            this.txtKouku.TabStop = false;
            // 
            // lblKouku
            // 
            this.lblKouku.AutoSize = true;
            this.lblKouku.Location = new System.Drawing.Point(745, 40);
            this.lblKouku.Name = "lblKouku";
            this.lblKouku.Size = new System.Drawing.Size(35, 12);
            this.lblKouku.TabIndex = 15;
            this.lblKouku.Text = "工区:";
            // 
            // txtBui1
            // 
            this.txtBui1.CausesValidation = false;
            this.txtBui1.Location = new System.Drawing.Point(321, 62);
            this.txtBui1.MaxLength = 20;
            this.txtBui1.MaxValue = ((long)(999999999));
            this.txtBui1.MinValue = ((long)(0));
            this.txtBui1.Name = "txtBui1";
            this.txtBui1.ReadOnly = true;
            this.txtBui1.Size = new System.Drawing.Size(128, 19);
            this.txtBui1.TabIndex = 110;
            this.txtBui1.TabStop = false;
            // 
            // lblBui1
            // 
            this.lblBui1.AutoSize = true;
            this.lblBui1.Location = new System.Drawing.Point(256, 65);
            this.lblBui1.Name = "lblBui1";
            this.lblBui1.Size = new System.Drawing.Size(59, 12);
            this.lblBui1.TabIndex = 17;
            this.lblBui1.Text = "部位(大):";
            // 
            // txtBui2
            // 
            this.txtBui2.CausesValidation = false;
            this.txtBui2.Location = new System.Drawing.Point(540, 62);
            this.txtBui2.MaxLength = 20;
            this.txtBui2.MaxValue = ((long)(999999999));
            this.txtBui2.MinValue = ((long)(0));
            this.txtBui2.Name = "txtBui2";
            this.txtBui2.ReadOnly = true;
            this.txtBui2.Size = new System.Drawing.Size(128, 19);
            this.txtBui2.TabIndex = 120;
            this.txtBui2.TabStop = false;
            // 
            // lblBui2
            // 
            this.lblBui2.AutoSize = true;
            this.lblBui2.Location = new System.Drawing.Point(475, 65);
            this.lblBui2.Name = "lblBui2";
            this.lblBui2.Size = new System.Drawing.Size(59, 12);
            this.lblBui2.TabIndex = 19;
            this.lblBui2.Text = "部位(小):";
            // 
            // txtKakouMethod
            // 
            this.txtKakouMethod.CausesValidation = false;
            this.txtKakouMethod.Location = new System.Drawing.Point(786, 62);
            this.txtKakouMethod.MaxLength = 20;
            this.txtKakouMethod.MaxValue = ((long)(999999999));
            this.txtKakouMethod.MinValue = ((long)(0));
            this.txtKakouMethod.Name = "txtKakouMethod";
            this.txtKakouMethod.ReadOnly = true;
            this.txtKakouMethod.Size = new System.Drawing.Size(128, 19);
            this.txtKakouMethod.TabIndex = 130;
            this.txtKakouMethod.TabStop = false;
            // 
            // lblKakouMethod
            // 
            this.lblKakouMethod.AutoSize = true;
            this.lblKakouMethod.Location = new System.Drawing.Point(721, 65);
            this.lblKakouMethod.Name = "lblKakouMethod";
            this.lblKakouMethod.Size = new System.Drawing.Size(59, 12);
            this.lblKakouMethod.TabIndex = 21;
            this.lblKakouMethod.Text = "加工方法:";
            // 
            // txtHinsyu
            // 
            this.txtHinsyu.CausesValidation = false;
            this.txtHinsyu.Location = new System.Drawing.Point(77, 87);
            this.txtHinsyu.MaxLength = 20;
            this.txtHinsyu.MaxValue = ((long)(999999999));
            this.txtHinsyu.MinValue = ((long)(0));
            this.txtHinsyu.Name = "txtHinsyu";
            this.txtHinsyu.ReadOnly = true;
            this.txtHinsyu.Size = new System.Drawing.Size(128, 19);
            this.txtHinsyu.TabIndex = 140;
            this.txtHinsyu.TabStop = false;
            // 
            // lblHinsyu
            // 
            this.lblHinsyu.AutoSize = true;
            this.lblHinsyu.Location = new System.Drawing.Point(36, 90);
            this.lblHinsyu.Name = "lblHinsyu";
            this.lblHinsyu.Size = new System.Drawing.Size(35, 12);
            this.lblHinsyu.TabIndex = 23;
            this.lblHinsyu.Text = "品種:";
            // 
            // txtHannyubi
            // 
            this.txtHannyubi.CausesValidation = false;
            this.txtHannyubi.Location = new System.Drawing.Point(540, 37);
            this.txtHannyubi.MaxLength = 10;
            this.txtHannyubi.MaxValue = ((long)(999999999));
            this.txtHannyubi.MinValue = ((long)(0));
            this.txtHannyubi.Name = "txtHannyubi";
            this.txtHannyubi.ReadOnly = true;
            this.txtHannyubi.Size = new System.Drawing.Size(70, 19);
            this.txtHannyubi.TabIndex = 70;
            this.txtHannyubi.TabStop = false;
            // 
            // lblHannyubi
            // 
            this.lblHannyubi.AutoSize = true;
            this.lblHannyubi.Location = new System.Drawing.Point(487, 40);
            this.lblHannyubi.Name = "lblHannyubi";
            this.lblHannyubi.Size = new System.Drawing.Size(47, 12);
            this.lblHannyubi.TabIndex = 25;
            this.lblHannyubi.Text = "搬入日:";
            // 
            // txtHannyuTime
            // 
            this.txtHannyuTime.CausesValidation = false;
            this.txtHannyuTime.Location = new System.Drawing.Point(616, 37);
            this.txtHannyuTime.MaxLength = 5;
            this.txtHannyuTime.MaxValue = ((long)(999999999));
            this.txtHannyuTime.MinValue = ((long)(0));
            this.txtHannyuTime.Name = "txtHannyuTime";
            this.txtHannyuTime.ReadOnly = true;
            this.txtHannyuTime.Size = new System.Drawing.Size(38, 19);
            this.txtHannyuTime.TabIndex = 80;
            this.txtHannyuTime.TabStop = false;
            // 
            // txtRowCount
            // 
            this.txtRowCount.CausesValidation = false;
            this.txtRowCount.Location = new System.Drawing.Point(632, 87);
            this.txtRowCount.MaxLength = 3;
            this.txtRowCount.MaxValue = ((long)(999999999));
            this.txtRowCount.MinValue = ((long)(0));
            this.txtRowCount.Name = "txtRowCount";
            this.txtRowCount.ReadOnly = true;
            this.txtRowCount.Size = new System.Drawing.Size(36, 19);
            this.txtRowCount.TabIndex = 160;
            this.txtRowCount.TabStop = false;
            this.txtRowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRowCount
            // 
            this.lblRowCount.AutoSize = true;
            this.lblRowCount.Location = new System.Drawing.Point(591, 90);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(35, 12);
            this.lblRowCount.TabIndex = 29;
            this.lblRowCount.Text = "件数:";
            // 
            // txtJyuryou
            // 
            this.txtJyuryou.CausesValidation = false;
            this.txtJyuryou.Location = new System.Drawing.Point(786, 87);
            this.txtJyuryou.MaxLength = 13;
            this.txtJyuryou.MaxValue = ((long)(999999999));
            this.txtJyuryou.MinValue = ((long)(0));
            this.txtJyuryou.Name = "txtJyuryou";
            this.txtJyuryou.ReadOnly = true;
            this.txtJyuryou.Size = new System.Drawing.Size(100, 19);
            this.txtJyuryou.TabIndex = 170;
            this.txtJyuryou.TabStop = false;
            this.txtJyuryou.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblJyuryou
            // 
            this.lblJyuryou.AutoSize = true;
            this.lblJyuryou.Location = new System.Drawing.Point(721, 90);
            this.lblJyuryou.Name = "lblJyuryou";
            this.lblJyuryou.Size = new System.Drawing.Size(59, 12);
            this.lblJyuryou.TabIndex = 31;
            this.lblJyuryou.Text = "実長重量:";
            // 
            // txtBikou
            // 
            this.txtBikou.CausesValidation = false;
            this.txtBikou.Location = new System.Drawing.Point(321, 87);
            this.txtBikou.MaxLength = 36;
            this.txtBikou.MaxValue = ((long)(999999999));
            this.txtBikou.MinValue = ((long)(0));
            this.txtBikou.Name = "txtBikou";
            this.txtBikou.ReadOnly = true;
            this.txtBikou.Size = new System.Drawing.Size(224, 19);
            this.txtBikou.TabIndex = 150;
            this.txtBikou.TabStop = false;
            // 
            // lblBikou
            // 
            this.lblBikou.AutoSize = true;
            this.lblBikou.Location = new System.Drawing.Point(280, 90);
            this.lblBikou.Name = "lblBikou";
            this.lblBikou.Size = new System.Drawing.Size(35, 12);
            this.lblBikou.TabIndex = 33;
            this.lblBikou.Text = "備考:";
            // 
            // txtKai
            // 
            this.txtKai.CausesValidation = false;
            this.txtKai.Location = new System.Drawing.Point(77, 62);
            this.txtKai.MaxLength = 20;
            this.txtKai.MaxValue = ((long)(999999999));
            this.txtKai.MinValue = ((long)(0));
            this.txtKai.Name = "txtKai";
            this.txtKai.ReadOnly = true;
            this.txtKai.Size = new System.Drawing.Size(128, 19);
            this.txtKai.TabIndex = 100;
            this.txtKai.TabStop = false;
            // 
            // lblKai
            // 
            this.lblKai.AutoSize = true;
            this.lblKai.Location = new System.Drawing.Point(48, 65);
            this.lblKai.Name = "lblKai";
            this.lblKai.Size = new System.Drawing.Size(23, 12);
            this.lblKai.TabIndex = 35;
            this.lblKai.Text = "階:";
            // 
            // lblKg
            // 
            this.lblKg.AutoSize = true;
            this.lblKg.Location = new System.Drawing.Point(892, 90);
            this.lblKg.Name = "lblKg";
            this.lblKg.Size = new System.Drawing.Size(17, 12);
            this.lblKg.TabIndex = 37;
            this.lblKg.Text = "kg";
            // 
            // lblFileVersion
            // 
            this.lblFileVersion.Location = new System.Drawing.Point(742, 633);
            this.lblFileVersion.Name = "lblFileVersion";
            this.lblFileVersion.Size = new System.Drawing.Size(200, 12);
            this.lblFileVersion.TabIndex = 221;
            this.lblFileVersion.Text = "ファイルバージョン:";
            // 
            // PRestoreData
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(954, 692);
            this.Controls.Add(this.lblFileVersion);
            this.Controls.Add(this.lblKg);
            this.Controls.Add(this.txtKai);
            this.Controls.Add(this.lblKai);
            this.Controls.Add(this.txtBikou);
            this.Controls.Add(this.lblBikou);
            this.Controls.Add(this.txtJyuryou);
            this.Controls.Add(this.lblJyuryou);
            this.Controls.Add(this.txtRowCount);
            this.Controls.Add(this.lblRowCount);
            this.Controls.Add(this.txtHannyuTime);
            this.Controls.Add(this.txtHannyubi);
            this.Controls.Add(this.lblHannyubi);
            this.Controls.Add(this.txtHinsyu);
            this.Controls.Add(this.lblHinsyu);
            this.Controls.Add(this.txtKakouMethod);
            this.Controls.Add(this.lblKakouMethod);
            this.Controls.Add(this.txtBui2);
            this.Controls.Add(this.lblBui2);
            this.Controls.Add(this.txtBui1);
            this.Controls.Add(this.lblBui1);
            this.Controls.Add(this.txtKouku);
            this.Controls.Add(this.lblKouku);
            this.Controls.Add(this.txtTantouTel);
            this.Controls.Add(this.lblTantouTel);
            this.Controls.Add(this.txtTantou);
            this.Controls.Add(this.lblTantou);
            this.Controls.Add(this.txtTou);
            this.Controls.Add(this.lblTou);
            this.Controls.Add(this.txtGenba);
            this.Controls.Add(this.lblGenba);
            this.Controls.Add(this.txtGenbaCD);
            this.Controls.Add(this.lblGenbaCD);
            this.Controls.Add(this.fgdDetail);
            this.Controls.Add(this.lblZenekon);
            this.Controls.Add(this.txtZenekon);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PRestoreData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datxファイル復元";
            this.Load += new System.EventHandler(this.PRestoreData_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.PRestoreData_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.PRestoreData_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.fgdDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
