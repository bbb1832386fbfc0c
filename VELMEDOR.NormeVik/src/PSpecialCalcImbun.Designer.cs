namespace VELMEDOR.NormeVik
{
    partial class PSpecialCalc
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSpecialCalc));
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCaculate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabSpecialCalu = new System.Windows.Forms.TabControl();
            this.tapKakudo = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.lblKakudoAngle = new System.Windows.Forms.Label();
            this.lblKakudoWeight = new System.Windows.Forms.Label();
            this.lblKakudoLength = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblKakudoEdge2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblKakudoEdge = new System.Windows.Forms.Label();
            this.txtKakudoLength = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label2 = new System.Windows.Forms.Label();
            this.txtKakudoWeight = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label1 = new System.Windows.Forms.Label();
            this.tapKaidan = new System.Windows.Forms.TabPage();
            this.lblKaidanHeight = new System.Windows.Forms.Label();
            this.lblKaidanLength = new System.Windows.Forms.Label();
            this.lblKaidanAtushi = new System.Windows.Forms.Label();
            this.rbKaidan3 = new System.Windows.Forms.RadioButton();
            this.rbKaidan2 = new System.Windows.Forms.RadioButton();
            this.rbKaidan1 = new System.Windows.Forms.RadioButton();
            this.txtKaidanAtushi = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtKaidanLength = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtKaidanHeight = new VELMEDOR.NormeVik.TextBoxPlus();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.tapSankakuKansu1 = new System.Windows.Forms.TabPage();
            this.lblSankaku1Weight = new System.Windows.Forms.Label();
            this.lblSankaku1Length = new System.Windows.Forms.Label();
            this.txtSankaku1Edge = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSankaku1Angle = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.tapSankakuKansu2 = new System.Windows.Forms.TabPage();
            this.lblSankaku2Weight = new System.Windows.Forms.Label();
            this.txtSankaku2Length = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSankaku2Angle = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.lblSankaku2Edge = new System.Windows.Forms.Label();
            this.tapSankakuKansu3 = new System.Windows.Forms.TabPage();
            this.lblSankaku3Length = new System.Windows.Forms.Label();
            this.txtSankaku3Weigth = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSankaku3Angle = new VELMEDOR.NormeVik.TextBoxPlus();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.lblSankaku3Edge = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabSpecialCalu.SuspendLayout();
            this.tapKakudo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pictureBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.tapKaidan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tapSankakuKansu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.tapSankakuKansu2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.pictureBox6.SuspendLayout();
            this.tapSankakuKansu3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.pictureBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(97, 427);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 40;
            this.btnClear.Text = "クリア(&L)";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCaculate
            // 
            this.btnCaculate.Location = new System.Drawing.Point(16, 427);
            this.btnCaculate.Name = "btnCaculate";
            this.btnCaculate.Size = new System.Drawing.Size(75, 23);
            this.btnCaculate.TabIndex = 30;
            this.btnCaculate.Text = "計算(&A)";
            this.btnCaculate.UseVisualStyleBackColor = true;
            this.btnCaculate.Click += new System.EventHandler(this.btnCaculate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(347, 427);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 50;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabSpecialCalu
            // 
            this.tabSpecialCalu.Controls.Add(this.tapKakudo);
            this.tabSpecialCalu.Controls.Add(this.tapKaidan);
            this.tabSpecialCalu.Controls.Add(this.tapSankakuKansu1);
            this.tabSpecialCalu.Controls.Add(this.tapSankakuKansu2);
            this.tabSpecialCalu.Controls.Add(this.tapSankakuKansu3);
            this.tabSpecialCalu.Location = new System.Drawing.Point(12, 12);
            this.tabSpecialCalu.Name = "tabSpecialCalu";
            this.tabSpecialCalu.SelectedIndex = 0;
            this.tabSpecialCalu.Size = new System.Drawing.Size(410, 398);
            this.tabSpecialCalu.TabIndex = 3;
            this.tabSpecialCalu.SelectedIndexChanged += new System.EventHandler(this.tabSpecialCalu_SelectedIndexChanged);
            // 
            // tapKakudo
            // 
            this.tapKakudo.Controls.Add(this.label12);
            this.tapKakudo.Controls.Add(this.lblKakudoAngle);
            this.tapKakudo.Controls.Add(this.lblKakudoWeight);
            this.tapKakudo.Controls.Add(this.lblKakudoLength);
            this.tapKakudo.Controls.Add(this.pictureBox2);
            this.tapKakudo.Controls.Add(this.pictureBox1);
            this.tapKakudo.Controls.Add(this.txtKakudoLength);
            this.tapKakudo.Controls.Add(this.label2);
            this.tapKakudo.Controls.Add(this.txtKakudoWeight);
            this.tapKakudo.Controls.Add(this.label1);
            this.tapKakudo.Location = new System.Drawing.Point(4, 21);
            this.tapKakudo.Name = "tapKakudo";
            this.tapKakudo.Padding = new System.Windows.Forms.Padding(3);
            this.tapKakudo.Size = new System.Drawing.Size(402, 373);
            this.tapKakudo.TabIndex = 0;
            this.tapKakudo.Text = "角度/1000分率";
            this.tapKakudo.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(195, 179);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 9;
            this.label12.Text = "↓";
            // 
            // lblKakudoAngle
            // 
            this.lblKakudoAngle.Location = new System.Drawing.Point(333, 263);
            this.lblKakudoAngle.Name = "lblKakudoAngle";
            this.lblKakudoAngle.Size = new System.Drawing.Size(44, 16);
            this.lblKakudoAngle.TabIndex = 8;
            // 
            // lblKakudoWeight
            // 
            this.lblKakudoWeight.Location = new System.Drawing.Point(54, 258);
            this.lblKakudoWeight.Name = "lblKakudoWeight";
            this.lblKakudoWeight.Size = new System.Drawing.Size(44, 16);
            this.lblKakudoWeight.TabIndex = 7;
            this.lblKakudoWeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblKakudoLength
            // 
            this.lblKakudoLength.Location = new System.Drawing.Point(198, 316);
            this.lblKakudoLength.Name = "lblKakudoLength";
            this.lblKakudoLength.Size = new System.Drawing.Size(44, 16);
            this.lblKakudoLength.TabIndex = 6;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Controls.Add(this.lblKakudoEdge2);
            this.pictureBox2.Image = global::VELMEDOR.NormeVik.Properties.Resources.triangle1;
            this.pictureBox2.Location = new System.Drawing.Point(104, 228);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(220, 80);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // lblKakudoEdge2
            // 
            this.lblKakudoEdge2.Location = new System.Drawing.Point(97, 13);
            this.lblKakudoEdge2.Name = "lblKakudoEdge2";
            this.lblKakudoEdge2.Size = new System.Drawing.Size(44, 16);
            this.lblKakudoEdge2.TabIndex = 11;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Controls.Add(this.lblKakudoEdge);
            this.pictureBox1.Image = global::VELMEDOR.NormeVik.Properties.Resources.triangle0;
            this.pictureBox1.Location = new System.Drawing.Point(104, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(220, 80);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // lblKakudoEdge
            // 
            this.lblKakudoEdge.Location = new System.Drawing.Point(97, 13);
            this.lblKakudoEdge.Name = "lblKakudoEdge";
            this.lblKakudoEdge.Size = new System.Drawing.Size(44, 16);
            this.lblKakudoEdge.TabIndex = 10;
            // 
            // txtKakudoLength
            // 
            this.txtKakudoLength.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKakudoLength.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtKakudoLength.Location = new System.Drawing.Point(187, 132);
            this.txtKakudoLength.MaxLength = 5;
            this.txtKakudoLength.MaxValue = ((long)(99999));
            this.txtKakudoLength.MinValue = ((long)(1));
            this.txtKakudoLength.Name = "txtKakudoLength";
            this.txtKakudoLength.Size = new System.Drawing.Size(60, 19);
            this.txtKakudoLength.TabIndex = 20;
            this.txtKakudoLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(185, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "長辺:";
            // 
            // txtKakudoWeight
            // 
            this.txtKakudoWeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKakudoWeight.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtKakudoWeight.Location = new System.Drawing.Point(38, 56);
            this.txtKakudoWeight.MaxLength = 5;
            this.txtKakudoWeight.MaxValue = ((long)(99999));
            this.txtKakudoWeight.MinValue = ((long)(1));
            this.txtKakudoWeight.Name = "txtKakudoWeight";
            this.txtKakudoWeight.Size = new System.Drawing.Size(60, 19);
            this.txtKakudoWeight.TabIndex = 10;
            this.txtKakudoWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "短辺:";
            // 
            // tapKaidan
            // 
            this.tapKaidan.Controls.Add(this.lblKaidanHeight);
            this.tapKaidan.Controls.Add(this.lblKaidanLength);
            this.tapKaidan.Controls.Add(this.lblKaidanAtushi);
            this.tapKaidan.Controls.Add(this.rbKaidan3);
            this.tapKaidan.Controls.Add(this.rbKaidan2);
            this.tapKaidan.Controls.Add(this.rbKaidan1);
            this.tapKaidan.Controls.Add(this.txtKaidanAtushi);
            this.tapKaidan.Controls.Add(this.txtKaidanLength);
            this.tapKaidan.Controls.Add(this.txtKaidanHeight);
            this.tapKaidan.Controls.Add(this.pictureBox4);
            this.tapKaidan.Controls.Add(this.pictureBox3);
            this.tapKaidan.Location = new System.Drawing.Point(4, 21);
            this.tapKaidan.Name = "tapKaidan";
            this.tapKaidan.Padding = new System.Windows.Forms.Padding(3);
            this.tapKaidan.Size = new System.Drawing.Size(402, 373);
            this.tapKaidan.TabIndex = 1;
            this.tapKaidan.Text = "階段";
            this.tapKaidan.UseVisualStyleBackColor = true;
            // 
            // lblKaidanHeight
            // 
            this.lblKaidanHeight.Location = new System.Drawing.Point(56, 213);
            this.lblKaidanHeight.Name = "lblKaidanHeight";
            this.lblKaidanHeight.Size = new System.Drawing.Size(44, 16);
            this.lblKaidanHeight.TabIndex = 12;
            this.lblKaidanHeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblKaidanLength
            // 
            this.lblKaidanLength.Location = new System.Drawing.Point(168, 150);
            this.lblKaidanLength.Name = "lblKaidanLength";
            this.lblKaidanLength.Size = new System.Drawing.Size(44, 16);
            this.lblKaidanLength.TabIndex = 11;
            // 
            // lblKaidanAtushi
            // 
            this.lblKaidanAtushi.Location = new System.Drawing.Point(240, 278);
            this.lblKaidanAtushi.Name = "lblKaidanAtushi";
            this.lblKaidanAtushi.Size = new System.Drawing.Size(44, 16);
            this.lblKaidanAtushi.TabIndex = 10;
            // 
            // rbKaidan3
            // 
            this.rbKaidan3.AutoSize = true;
            this.rbKaidan3.Location = new System.Drawing.Point(14, 342);
            this.rbKaidan3.Name = "rbKaidan3";
            this.rbKaidan3.Size = new System.Drawing.Size(383, 16);
            this.rbKaidan3.TabIndex = 9;
            this.rbKaidan3.Text = "蹴上は、スラブ厚の1/2　踏面は、スラブ厚の2/3を足して計算する";
            this.rbKaidan3.UseVisualStyleBackColor = true;
            // 
            // rbKaidan2
            // 
            this.rbKaidan2.AutoSize = true;
            this.rbKaidan2.Location = new System.Drawing.Point(14, 320);
            this.rbKaidan2.Name = "rbKaidan2";
            this.rbKaidan2.Size = new System.Drawing.Size(281, 16);
            this.rbKaidan2.TabIndex = 8;
            this.rbKaidan2.Text = "蹴上　踏面ともスラブ厚の1/2を足して計算する";
            this.rbKaidan2.UseVisualStyleBackColor = true;
            // 
            // rbKaidan1
            // 
            this.rbKaidan1.AutoSize = true;
            this.rbKaidan1.Checked = true;
            this.rbKaidan1.Location = new System.Drawing.Point(14, 298);
            this.rbKaidan1.Name = "rbKaidan1";
            this.rbKaidan1.Size = new System.Drawing.Size(197, 16);
            this.rbKaidan1.TabIndex = 7;
            this.rbKaidan1.TabStop = true;
            this.rbKaidan1.Text = "蹴上　踏面とも+50mmで計算する";
            this.rbKaidan1.UseVisualStyleBackColor = true;
            // 
            // txtKaidanAtushi
            // 
            this.txtKaidanAtushi.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKaidanAtushi.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtKaidanAtushi.Location = new System.Drawing.Point(292, 87);
            this.txtKaidanAtushi.MaxLength = 4;
            this.txtKaidanAtushi.MaxValue = ((long)(9999));
            this.txtKaidanAtushi.MinValue = ((long)(1));
            this.txtKaidanAtushi.Name = "txtKaidanAtushi";
            this.txtKaidanAtushi.Size = new System.Drawing.Size(60, 19);
            this.txtKaidanAtushi.TabIndex = 4;
            this.txtKaidanAtushi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKaidanLength
            // 
            this.txtKaidanLength.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKaidanLength.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtKaidanLength.Location = new System.Drawing.Point(163, 12);
            this.txtKaidanLength.MaxLength = 4;
            this.txtKaidanLength.MaxValue = ((long)(9999));
            this.txtKaidanLength.MinValue = ((long)(1));
            this.txtKaidanLength.Name = "txtKaidanLength";
            this.txtKaidanLength.Size = new System.Drawing.Size(60, 19);
            this.txtKaidanLength.TabIndex = 3;
            this.txtKaidanLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKaidanHeight
            // 
            this.txtKaidanHeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKaidanHeight.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtKaidanHeight.Location = new System.Drawing.Point(40, 77);
            this.txtKaidanHeight.MaxLength = 4;
            this.txtKaidanHeight.MaxValue = ((long)(9999));
            this.txtKaidanHeight.MinValue = ((long)(1));
            this.txtKaidanHeight.Name = "txtKaidanHeight";
            this.txtKaidanHeight.Size = new System.Drawing.Size(60, 19);
            this.txtKaidanHeight.TabIndex = 2;
            this.txtKaidanHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::VELMEDOR.NormeVik.Properties.Resources.steps1;
            this.pictureBox4.Location = new System.Drawing.Point(106, 172);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(180, 100);
            this.pictureBox4.TabIndex = 6;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::VELMEDOR.NormeVik.Properties.Resources.steps0;
            this.pictureBox3.Location = new System.Drawing.Point(106, 37);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(180, 100);
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // tapSankakuKansu1
            // 
            this.tapSankakuKansu1.Controls.Add(this.lblSankaku1Weight);
            this.tapSankakuKansu1.Controls.Add(this.lblSankaku1Length);
            this.tapSankakuKansu1.Controls.Add(this.txtSankaku1Edge);
            this.tapSankakuKansu1.Controls.Add(this.label6);
            this.tapSankakuKansu1.Controls.Add(this.txtSankaku1Angle);
            this.tapSankakuKansu1.Controls.Add(this.label7);
            this.tapSankakuKansu1.Controls.Add(this.pictureBox5);
            this.tapSankakuKansu1.Location = new System.Drawing.Point(4, 21);
            this.tapSankakuKansu1.Name = "tapSankakuKansu1";
            this.tapSankakuKansu1.Padding = new System.Windows.Forms.Padding(3);
            this.tapSankakuKansu1.Size = new System.Drawing.Size(402, 373);
            this.tapSankakuKansu1.TabIndex = 2;
            this.tapSankakuKansu1.Text = "三角関数①";
            this.tapSankakuKansu1.UseVisualStyleBackColor = true;
            // 
            // lblSankaku1Weight
            // 
            this.lblSankaku1Weight.Location = new System.Drawing.Point(312, 166);
            this.lblSankaku1Weight.Name = "lblSankaku1Weight";
            this.lblSankaku1Weight.Size = new System.Drawing.Size(44, 16);
            this.lblSankaku1Weight.TabIndex = 12;
            // 
            // lblSankaku1Length
            // 
            this.lblSankaku1Length.Location = new System.Drawing.Point(194, 279);
            this.lblSankaku1Length.Name = "lblSankaku1Length";
            this.lblSankaku1Length.Size = new System.Drawing.Size(44, 16);
            this.lblSankaku1Length.TabIndex = 11;
            // 
            // txtSankaku1Edge
            // 
            this.txtSankaku1Edge.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSankaku1Edge.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtSankaku1Edge.Location = new System.Drawing.Point(178, 45);
            this.txtSankaku1Edge.MaxLength = 5;
            this.txtSankaku1Edge.MaxValue = ((long)(99999));
            this.txtSankaku1Edge.MinValue = ((long)(1));
            this.txtSankaku1Edge.Name = "txtSankaku1Edge";
            this.txtSankaku1Edge.Size = new System.Drawing.Size(60, 19);
            this.txtSankaku1Edge.TabIndex = 8;
            this.txtSankaku1Edge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(176, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "長さ:";
            // 
            // txtSankaku1Angle
            // 
            this.txtSankaku1Angle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSankaku1Angle.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtSankaku1Angle.Location = new System.Drawing.Point(40, 159);
            this.txtSankaku1Angle.MaxLength = 3;
            this.txtSankaku1Angle.MaxValue = ((long)(89));
            this.txtSankaku1Angle.MinValue = ((long)(1));
            this.txtSankaku1Angle.Name = "txtSankaku1Angle";
            this.txtSankaku1Angle.Size = new System.Drawing.Size(60, 19);
            this.txtSankaku1Angle.TabIndex = 6;
            this.txtSankaku1Angle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(38, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "角度:";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(106, 72);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(200, 200);
            this.pictureBox5.TabIndex = 9;
            this.pictureBox5.TabStop = false;
            // 
            // tapSankakuKansu2
            // 
            this.tapSankakuKansu2.Controls.Add(this.lblSankaku2Weight);
            this.tapSankakuKansu2.Controls.Add(this.txtSankaku2Length);
            this.tapSankakuKansu2.Controls.Add(this.label8);
            this.tapSankakuKansu2.Controls.Add(this.txtSankaku2Angle);
            this.tapSankakuKansu2.Controls.Add(this.label9);
            this.tapSankakuKansu2.Controls.Add(this.pictureBox6);
            this.tapSankakuKansu2.Location = new System.Drawing.Point(4, 21);
            this.tapSankakuKansu2.Name = "tapSankakuKansu2";
            this.tapSankakuKansu2.Padding = new System.Windows.Forms.Padding(3);
            this.tapSankakuKansu2.Size = new System.Drawing.Size(402, 373);
            this.tapSankakuKansu2.TabIndex = 3;
            this.tapSankakuKansu2.Text = "三角関数②";
            this.tapSankakuKansu2.UseVisualStyleBackColor = true;
            // 
            // lblSankaku2Weight
            // 
            this.lblSankaku2Weight.Location = new System.Drawing.Point(312, 162);
            this.lblSankaku2Weight.Name = "lblSankaku2Weight";
            this.lblSankaku2Weight.Size = new System.Drawing.Size(44, 16);
            this.lblSankaku2Weight.TabIndex = 16;
            // 
            // txtSankaku2Length
            // 
            this.txtSankaku2Length.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSankaku2Length.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtSankaku2Length.Location = new System.Drawing.Point(178, 296);
            this.txtSankaku2Length.MaxLength = 5;
            this.txtSankaku2Length.MaxValue = ((long)(99999));
            this.txtSankaku2Length.MinValue = ((long)(1));
            this.txtSankaku2Length.Name = "txtSankaku2Length";
            this.txtSankaku2Length.Size = new System.Drawing.Size(60, 19);
            this.txtSankaku2Length.TabIndex = 13;
            this.txtSankaku2Length.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(176, 281);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "長さ:";
            // 
            // txtSankaku2Angle
            // 
            this.txtSankaku2Angle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSankaku2Angle.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtSankaku2Angle.Location = new System.Drawing.Point(40, 159);
            this.txtSankaku2Angle.MaxLength = 3;
            this.txtSankaku2Angle.MaxValue = ((long)(89));
            this.txtSankaku2Angle.MinValue = ((long)(1));
            this.txtSankaku2Angle.Name = "txtSankaku2Angle";
            this.txtSankaku2Angle.Size = new System.Drawing.Size(60, 19);
            this.txtSankaku2Angle.TabIndex = 11;
            this.txtSankaku2Angle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(38, 144);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "角度:";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Controls.Add(this.lblSankaku2Edge);
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(106, 72);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(200, 200);
            this.pictureBox6.TabIndex = 14;
            this.pictureBox6.TabStop = false;
            // 
            // lblSankaku2Edge
            // 
            this.lblSankaku2Edge.Location = new System.Drawing.Point(60, 70);
            this.lblSankaku2Edge.Name = "lblSankaku2Edge";
            this.lblSankaku2Edge.Size = new System.Drawing.Size(44, 16);
            this.lblSankaku2Edge.TabIndex = 15;
            this.lblSankaku2Edge.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tapSankakuKansu3
            // 
            this.tapSankakuKansu3.Controls.Add(this.lblSankaku3Length);
            this.tapSankakuKansu3.Controls.Add(this.txtSankaku3Weigth);
            this.tapSankakuKansu3.Controls.Add(this.label10);
            this.tapSankakuKansu3.Controls.Add(this.txtSankaku3Angle);
            this.tapSankakuKansu3.Controls.Add(this.label11);
            this.tapSankakuKansu3.Controls.Add(this.pictureBox7);
            this.tapSankakuKansu3.Location = new System.Drawing.Point(4, 21);
            this.tapSankakuKansu3.Name = "tapSankakuKansu3";
            this.tapSankakuKansu3.Padding = new System.Windows.Forms.Padding(3);
            this.tapSankakuKansu3.Size = new System.Drawing.Size(402, 373);
            this.tapSankakuKansu3.TabIndex = 4;
            this.tapSankakuKansu3.Text = "三角関数③";
            this.tapSankakuKansu3.UseVisualStyleBackColor = true;
            // 
            // lblSankaku3Length
            // 
            this.lblSankaku3Length.Location = new System.Drawing.Point(185, 278);
            this.lblSankaku3Length.Name = "lblSankaku3Length";
            this.lblSankaku3Length.Size = new System.Drawing.Size(44, 16);
            this.lblSankaku3Length.TabIndex = 15;
            // 
            // txtSankaku3Weigth
            // 
            this.txtSankaku3Weigth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSankaku3Weigth.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtSankaku3Weigth.Location = new System.Drawing.Point(312, 165);
            this.txtSankaku3Weigth.MaxLength = 5;
            this.txtSankaku3Weigth.MaxValue = ((long)(99999));
            this.txtSankaku3Weigth.MinValue = ((long)(1));
            this.txtSankaku3Weigth.Name = "txtSankaku3Weigth";
            this.txtSankaku3Weigth.Size = new System.Drawing.Size(60, 19);
            this.txtSankaku3Weigth.TabIndex = 13;
            this.txtSankaku3Weigth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(312, 150);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 12;
            this.label10.Text = "長さ:";
            // 
            // txtSankaku3Angle
            // 
            this.txtSankaku3Angle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSankaku3Angle.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtSankaku3Angle.Location = new System.Drawing.Point(40, 159);
            this.txtSankaku3Angle.MaxLength = 3;
            this.txtSankaku3Angle.MaxValue = ((long)(89));
            this.txtSankaku3Angle.MinValue = ((long)(1));
            this.txtSankaku3Angle.Name = "txtSankaku3Angle";
            this.txtSankaku3Angle.Size = new System.Drawing.Size(60, 19);
            this.txtSankaku3Angle.TabIndex = 11;
            this.txtSankaku3Angle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(38, 144);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 10;
            this.label11.Text = "角度:";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Controls.Add(this.lblSankaku3Edge);
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(106, 72);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(200, 200);
            this.pictureBox7.TabIndex = 14;
            this.pictureBox7.TabStop = false;
            // 
            // lblSankaku3Edge
            // 
            this.lblSankaku3Edge.Location = new System.Drawing.Point(60, 70);
            this.lblSankaku3Edge.Name = "lblSankaku3Edge";
            this.lblSankaku3Edge.Size = new System.Drawing.Size(44, 16);
            this.lblSankaku3Edge.TabIndex = 16;
            this.lblSankaku3Edge.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PSpecialCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(434, 462);
            this.Controls.Add(this.tabSpecialCalu);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCaculate);
            this.Controls.Add(this.btnClear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PSpecialCalc";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "特殊計算";
            this.tabSpecialCalu.ResumeLayout(false);
            this.tapKakudo.ResumeLayout(false);
            this.tapKakudo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pictureBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.tapKaidan.ResumeLayout(false);
            this.tapKaidan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tapSankakuKansu1.ResumeLayout(false);
            this.tapSankakuKansu1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.tapSankakuKansu2.ResumeLayout(false);
            this.tapSankakuKansu2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.pictureBox6.ResumeLayout(false);
            this.tapSankakuKansu3.ResumeLayout(false);
            this.tapSankakuKansu3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.pictureBox7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 「クリア」ボタン
        /// </summary>
        private System.Windows.Forms.Button btnClear;

        /// <summary>
        /// 「計算」ボタン
        /// </summary>
        private System.Windows.Forms.Button btnCaculate;

        /// <summary>
        /// 「閉じる」ボタン
        /// </summary>
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// 特殊計算ページ
        /// </summary>
        private System.Windows.Forms.TabControl tabSpecialCalu;

        /// <summary>
        /// 特殊計算 角度/1000分率ページ
        /// </summary>
        private System.Windows.Forms.TabPage tapKakudo;

        /// <summary>
        /// 特殊計算 階段ページ
        /// </summary>
        private System.Windows.Forms.TabPage tapKaidan;

        /// <summary>
        /// 特殊計算 三角関数①ページ
        /// </summary>
        private System.Windows.Forms.TabPage tapSankakuKansu1;

        /// <summary>
        /// 特殊計算 三角関数②ページ
        /// </summary>
        private System.Windows.Forms.TabPage tapSankakuKansu2;

        /// <summary>
        /// 特殊計算 三角関数③ページ
        /// </summary>
        private System.Windows.Forms.TabPage tapSankakuKansu3;

        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TextBoxPlus txtKakudoLength;
        private System.Windows.Forms.Label label2;
        private TextBoxPlus txtKakudoWeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblKakudoAngle;
        private System.Windows.Forms.Label lblKakudoWeight;
        private System.Windows.Forms.Label lblKakudoLength;
        private TextBoxPlus txtKaidanAtushi;
        private TextBoxPlus txtKaidanLength;
        private TextBoxPlus txtKaidanHeight;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.RadioButton rbKaidan3;
        private System.Windows.Forms.RadioButton rbKaidan2;
        private System.Windows.Forms.RadioButton rbKaidan1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private TextBoxPlus txtSankaku1Edge;
        private System.Windows.Forms.Label label6;
        private TextBoxPlus txtSankaku1Angle;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private TextBoxPlus txtSankaku2Length;
        private System.Windows.Forms.Label label8;
        private TextBoxPlus txtSankaku2Angle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox7;
        private TextBoxPlus txtSankaku3Weigth;
        private System.Windows.Forms.Label label10;
        private TextBoxPlus txtSankaku3Angle;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblKaidanAtushi;
        private System.Windows.Forms.Label lblKaidanHeight;
        private System.Windows.Forms.Label lblKaidanLength;
        private System.Windows.Forms.Label lblSankaku1Weight;
        private System.Windows.Forms.Label lblSankaku1Length;
        private System.Windows.Forms.Label lblSankaku2Weight;
        private System.Windows.Forms.Label lblSankaku2Edge;
        private System.Windows.Forms.Label lblSankaku3Edge;
        private System.Windows.Forms.Label lblSankaku3Length;
        private System.Windows.Forms.Label lblKakudoEdge2;
        private System.Windows.Forms.Label lblKakudoEdge;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
