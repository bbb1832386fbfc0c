namespace VELMEDOR.NormeVik
{
    partial class PEUsbSettings
    {
        private System.ComponentModel.IContainer components = null;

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
            this.check_CAD = new System.Windows.Forms.CheckBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.date_UseStartDay = new System.Windows.Forms.DateTimePicker();
            this.date_UseEndDay = new System.Windows.Forms.DateTimePicker();
            this.lblWarnning = new System.Windows.Forms.Label();
            this.lblWarnning2 = new System.Windows.Forms.Label();
            this.check_RestoreData = new System.Windows.Forms.CheckBox();
            this.check_HantiInput = new System.Windows.Forms.CheckBox();
            this.check_SpecialCal = new System.Windows.Forms.CheckBox();
            this.check_Weight = new System.Windows.Forms.CheckBox();
            this.check_SumFile = new System.Windows.Forms.CheckBox();
            this.group_EFUSystem = new System.Windows.Forms.GroupBox();
            this.check_Pic = new System.Windows.Forms.CheckBox();
            this.lblToPic = new System.Windows.Forms.Label();
            this.date_EFUUseStartDay = new System.Windows.Forms.DateTimePicker();
            this.date_EFUUseEndDay = new System.Windows.Forms.DateTimePicker();
            this.group_DINCAD = new System.Windows.Forms.GroupBox();
            this.txt_CADVersion = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.check_10 = new System.Windows.Forms.CheckBox();
            this.check_7 = new System.Windows.Forms.CheckBox();
            this.check_4 = new System.Windows.Forms.CheckBox();
            this.check_9 = new System.Windows.Forms.CheckBox();
            this.check_6 = new System.Windows.Forms.CheckBox();
            this.check_3 = new System.Windows.Forms.CheckBox();
            this.check_8 = new System.Windows.Forms.CheckBox();
            this.check_5 = new System.Windows.Forms.CheckBox();
            this.check_2 = new System.Windows.Forms.CheckBox();
            this.check_1 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.date_CADOPUseEndDay = new System.Windows.Forms.DateTimePicker();
            this.lblWarnning3 = new System.Windows.Forms.Label();
            this.cmb_CADTarget = new System.Windows.Forms.ComboBox();
            this.cmb_DINCAD = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.group_EFUSystem.SuspendLayout();
            this.group_DINCAD.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // check_CAD
            // 
            this.check_CAD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.check_CAD.AutoSize = true;
            this.check_CAD.Location = new System.Drawing.Point(24, 21);
            this.check_CAD.Name = "check_CAD";
            this.check_CAD.Size = new System.Drawing.Size(90, 16);
            this.check_CAD.TabIndex = 11;
            this.check_CAD.Text = "CAD情報取込";
            this.check_CAD.UseVisualStyleBackColor = true;
            // 
            // lblTo
            // 
            this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(255, 21);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 36;
            this.lblTo.Text = "～";
            // 
            // date_UseStartDay
            // 
            this.date_UseStartDay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.date_UseStartDay.Location = new System.Drawing.Point(120, 18);
            this.date_UseStartDay.Name = "date_UseStartDay";
            this.date_UseStartDay.Size = new System.Drawing.Size(131, 19);
            this.date_UseStartDay.TabIndex = 37;
            // 
            // date_UseEndDay
            // 
            this.date_UseEndDay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.date_UseEndDay.Location = new System.Drawing.Point(276, 18);
            this.date_UseEndDay.Name = "date_UseEndDay";
            this.date_UseEndDay.Size = new System.Drawing.Size(131, 19);
            this.date_UseEndDay.TabIndex = 37;
            // 
            // lblWarnning
            // 
            this.lblWarnning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarnning.AutoSize = true;
            this.lblWarnning.ForeColor = System.Drawing.Color.Red;
            this.lblWarnning.Location = new System.Drawing.Point(24, 44);
            this.lblWarnning.Name = "lblWarnning";
            this.lblWarnning.Size = new System.Drawing.Size(47, 12);
            this.lblWarnning.TabIndex = 105;
            this.lblWarnning.Text = "warning";
            // 
            // lblWarnning2
            // 
            this.lblWarnning2.AutoSize = true;
            this.lblWarnning2.ForeColor = System.Drawing.Color.Red;
            this.lblWarnning2.Location = new System.Drawing.Point(11, 45);
            this.lblWarnning2.Name = "lblWarnning2";
            this.lblWarnning2.Size = new System.Drawing.Size(47, 12);
            this.lblWarnning2.TabIndex = 106;
            this.lblWarnning2.Text = "waring2";
            // 
            // check_RestoreData
            // 
            this.check_RestoreData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.check_RestoreData.AutoSize = true;
            this.check_RestoreData.Location = new System.Drawing.Point(276, 64);
            this.check_RestoreData.Name = "check_RestoreData";
            this.check_RestoreData.Size = new System.Drawing.Size(66, 16);
            this.check_RestoreData.TabIndex = 110;
            this.check_RestoreData.Text = "DAT復元";
            this.check_RestoreData.UseVisualStyleBackColor = true;
            // 
            // check_HantiInput
            // 
            this.check_HantiInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.check_HantiInput.AutoSize = true;
            this.check_HantiInput.Location = new System.Drawing.Point(182, 64);
            this.check_HantiInput.Name = "check_HantiInput";
            this.check_HantiInput.Size = new System.Drawing.Size(84, 16);
            this.check_HantiInput.TabIndex = 109;
            this.check_HantiInput.Text = "ハンチ入力";
            this.check_HantiInput.UseVisualStyleBackColor = true;
            // 
            // check_SpecialCal
            // 
            this.check_SpecialCal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.check_SpecialCal.AutoSize = true;
            this.check_SpecialCal.Location = new System.Drawing.Point(98, 64);
            this.check_SpecialCal.Name = "check_SpecialCal";
            this.check_SpecialCal.Size = new System.Drawing.Size(72, 16);
            this.check_SpecialCal.TabIndex = 108;
            this.check_SpecialCal.Text = "特殊計算";
            this.check_SpecialCal.UseVisualStyleBackColor = true;
            // 
            // check_Weight
            // 
            this.check_Weight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.check_Weight.AutoSize = true;
            this.check_Weight.Location = new System.Drawing.Point(24, 64);
            this.check_Weight.Name = "check_Weight";
            this.check_Weight.Size = new System.Drawing.Size(60, 16);
            this.check_Weight.TabIndex = 107;
            this.check_Weight.Text = "重量表";
            this.check_Weight.UseVisualStyleBackColor = true;
            // 
            // check_SumFile
            // 
            this.check_SumFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.check_SumFile.AutoSize = true;
            this.check_SumFile.Location = new System.Drawing.Point(355, 64);
            this.check_SumFile.Name = "check_SumFile";
            this.check_SumFile.Size = new System.Drawing.Size(90, 16);
            this.check_SumFile.TabIndex = 111;
            this.check_SumFile.Text = "Sumﾌｧｲﾙ作成";
            this.check_SumFile.UseVisualStyleBackColor = true;
            // 
            // group_EFUSystem
            // 
            this.group_EFUSystem.Controls.Add(this.check_Pic);
            this.group_EFUSystem.Controls.Add(this.lblToPic);
            this.group_EFUSystem.Controls.Add(this.lblWarnning2);
            this.group_EFUSystem.Controls.Add(this.date_EFUUseStartDay);
            this.group_EFUSystem.Controls.Add(this.date_EFUUseEndDay);
            this.group_EFUSystem.Location = new System.Drawing.Point(24, 102);
            this.group_EFUSystem.Name = "group_EFUSystem";
            this.group_EFUSystem.Size = new System.Drawing.Size(441, 65);
            this.group_EFUSystem.TabIndex = 112;
            this.group_EFUSystem.TabStop = false;
            this.group_EFUSystem.Text = "絵符オプション";
            // 
            // check_Pic
            // 
            this.check_Pic.AutoSize = true;
            this.check_Pic.Location = new System.Drawing.Point(11, 23);
            this.check_Pic.Name = "check_Pic";
            this.check_Pic.Size = new System.Drawing.Size(48, 16);
            this.check_Pic.TabIndex = 35;
            this.check_Pic.Text = "絵符";
            this.check_Pic.UseVisualStyleBackColor = true;
            // 
            // lblToPic
            // 
            this.lblToPic.AutoSize = true;
            this.lblToPic.Location = new System.Drawing.Point(231, 20);
            this.lblToPic.Name = "lblToPic";
            this.lblToPic.Size = new System.Drawing.Size(17, 12);
            this.lblToPic.TabIndex = 37;
            this.lblToPic.Text = "～";
            // 
            // date_EFUUseStartDay
            // 
            this.date_EFUUseStartDay.Location = new System.Drawing.Point(96, 17);
            this.date_EFUUseStartDay.Name = "date_EFUUseStartDay";
            this.date_EFUUseStartDay.Size = new System.Drawing.Size(131, 19);
            this.date_EFUUseStartDay.TabIndex = 37;
            // 
            // date_EFUUseEndDay
            // 
            this.date_EFUUseEndDay.Location = new System.Drawing.Point(252, 17);
            this.date_EFUUseEndDay.Name = "date_EFUUseEndDay";
            this.date_EFUUseEndDay.Size = new System.Drawing.Size(131, 19);
            this.date_EFUUseEndDay.TabIndex = 37;
            // 
            // group_DINCAD
            // 
            this.group_DINCAD.Controls.Add(this.txt_CADVersion);
            this.group_DINCAD.Controls.Add(this.groupBox2);
            this.group_DINCAD.Controls.Add(this.cmb_CADTarget);
            this.group_DINCAD.Controls.Add(this.cmb_DINCAD);
            this.group_DINCAD.Controls.Add(this.label3);
            this.group_DINCAD.Controls.Add(this.label2);
            this.group_DINCAD.Controls.Add(this.label1);
            this.group_DINCAD.Location = new System.Drawing.Point(24, 187);
            this.group_DINCAD.Name = "group_DINCAD";
            this.group_DINCAD.Size = new System.Drawing.Size(441, 183);
            this.group_DINCAD.TabIndex = 113;
            this.group_DINCAD.TabStop = false;
            this.group_DINCAD.Text = "DINCAD";
            // 
            // txt_CADVersion
            // 
            this.txt_CADVersion.Location = new System.Drawing.Point(252, 32);
            this.txt_CADVersion.Name = "txt_CADVersion";
            this.txt_CADVersion.Size = new System.Drawing.Size(87, 19);
            this.txt_CADVersion.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.check_10);
            this.groupBox2.Controls.Add(this.check_7);
            this.groupBox2.Controls.Add(this.check_4);
            this.groupBox2.Controls.Add(this.check_9);
            this.groupBox2.Controls.Add(this.check_6);
            this.groupBox2.Controls.Add(this.check_3);
            this.groupBox2.Controls.Add(this.check_8);
            this.groupBox2.Controls.Add(this.check_5);
            this.groupBox2.Controls.Add(this.check_2);
            this.groupBox2.Controls.Add(this.check_1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.date_CADOPUseEndDay);
            this.groupBox2.Controls.Add(this.lblWarnning3);
            this.groupBox2.Location = new System.Drawing.Point(11, 67);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(402, 106);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "オプション";
            // 
            // check_10
            // 
            this.check_10.AutoSize = true;
            this.check_10.Location = new System.Drawing.Point(335, 83);
            this.check_10.Name = "check_10";
            this.check_10.Size = new System.Drawing.Size(36, 16);
            this.check_10.TabIndex = 107;
            this.check_10.Text = "10";
            this.check_10.UseVisualStyleBackColor = true;
            // 
            // check_7
            // 
            this.check_7.AutoSize = true;
            this.check_7.Location = new System.Drawing.Point(92, 83);
            this.check_7.Name = "check_7";
            this.check_7.Size = new System.Drawing.Size(30, 16);
            this.check_7.TabIndex = 107;
            this.check_7.Text = "7";
            this.check_7.UseVisualStyleBackColor = true;
            // 
            // check_4
            // 
            this.check_4.AutoSize = true;
            this.check_4.Location = new System.Drawing.Point(254, 61);
            this.check_4.Name = "check_4";
            this.check_4.Size = new System.Drawing.Size(30, 16);
            this.check_4.TabIndex = 107;
            this.check_4.Text = "4";
            this.check_4.UseVisualStyleBackColor = true;
            // 
            // check_9
            // 
            this.check_9.AutoSize = true;
            this.check_9.Location = new System.Drawing.Point(254, 83);
            this.check_9.Name = "check_9";
            this.check_9.Size = new System.Drawing.Size(30, 16);
            this.check_9.TabIndex = 107;
            this.check_9.Text = "9";
            this.check_9.UseVisualStyleBackColor = true;
            // 
            // check_6
            // 
            this.check_6.AutoSize = true;
            this.check_6.Location = new System.Drawing.Point(11, 83);
            this.check_6.Name = "check_6";
            this.check_6.Size = new System.Drawing.Size(30, 16);
            this.check_6.TabIndex = 107;
            this.check_6.Text = "6";
            this.check_6.UseVisualStyleBackColor = true;
            // 
            // check_3
            // 
            this.check_3.AutoSize = true;
            this.check_3.Location = new System.Drawing.Point(173, 61);
            this.check_3.Name = "check_3";
            this.check_3.Size = new System.Drawing.Size(30, 16);
            this.check_3.TabIndex = 107;
            this.check_3.Text = "3";
            this.check_3.UseVisualStyleBackColor = true;
            // 
            // check_8
            // 
            this.check_8.AutoSize = true;
            this.check_8.Location = new System.Drawing.Point(173, 83);
            this.check_8.Name = "check_8";
            this.check_8.Size = new System.Drawing.Size(30, 16);
            this.check_8.TabIndex = 107;
            this.check_8.Text = "8";
            this.check_8.UseVisualStyleBackColor = true;
            // 
            // check_5
            // 
            this.check_5.AutoSize = true;
            this.check_5.Location = new System.Drawing.Point(338, 61);
            this.check_5.Name = "check_5";
            this.check_5.Size = new System.Drawing.Size(30, 16);
            this.check_5.TabIndex = 107;
            this.check_5.Text = "5";
            this.check_5.UseVisualStyleBackColor = true;
            // 
            // check_2
            // 
            this.check_2.AutoSize = true;
            this.check_2.Location = new System.Drawing.Point(92, 61);
            this.check_2.Name = "check_2";
            this.check_2.Size = new System.Drawing.Size(30, 16);
            this.check_2.TabIndex = 107;
            this.check_2.Text = "2";
            this.check_2.UseVisualStyleBackColor = true;
            // 
            // check_1
            // 
            this.check_1.AutoSize = true;
            this.check_1.Location = new System.Drawing.Point(11, 61);
            this.check_1.Name = "check_1";
            this.check_1.Size = new System.Drawing.Size(78, 16);
            this.check_1.TabIndex = 107;
            this.check_1.Text = "DINCAD EX";
            this.check_1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "使用終了日";
            // 
            // date_CADOPUseEndDay
            // 
            this.date_CADOPUseEndDay.Location = new System.Drawing.Point(75, 19);
            this.date_CADOPUseEndDay.Name = "date_CADOPUseEndDay";
            this.date_CADOPUseEndDay.Size = new System.Drawing.Size(120, 19);
            this.date_CADOPUseEndDay.TabIndex = 37;
            // 
            // lblWarnning3
            // 
            this.lblWarnning3.AutoSize = true;
            this.lblWarnning3.ForeColor = System.Drawing.Color.Red;
            this.lblWarnning3.Location = new System.Drawing.Point(9, 43);
            this.lblWarnning3.Name = "lblWarnning3";
            this.lblWarnning3.Size = new System.Drawing.Size(47, 12);
            this.lblWarnning3.TabIndex = 106;
            this.lblWarnning3.Text = "waring3";
            // 
            // cmb_CADTarget
            // 
            this.cmb_CADTarget.FormattingEnabled = true;
            this.cmb_CADTarget.Location = new System.Drawing.Point(138, 32);
            this.cmb_CADTarget.Name = "cmb_CADTarget";
            this.cmb_CADTarget.Size = new System.Drawing.Size(89, 20);
            this.cmb_CADTarget.TabIndex = 1;
            // 
            // cmb_DINCAD
            // 
            this.cmb_DINCAD.FormattingEnabled = true;
            this.cmb_DINCAD.Location = new System.Drawing.Point(11, 32);
            this.cmb_DINCAD.Name = "cmb_DINCAD";
            this.cmb_DINCAD.Size = new System.Drawing.Size(97, 20);
            this.cmb_DINCAD.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(252, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "上限バージョン";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(138, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "対象CAD";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ライセンス";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(41, 3);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "確定(&O)";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(122, 3);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "閉じる(&C)";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.btn_Close);
            this.panel_Bottom.Controls.Add(this.btn_OK);
            this.panel_Bottom.Location = new System.Drawing.Point(270, 379);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(200, 34);
            this.panel_Bottom.TabIndex = 115;
            // 
            // PEUsbSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 427);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.group_DINCAD);
            this.Controls.Add(this.group_EFUSystem);
            this.Controls.Add(this.check_SumFile);
            this.Controls.Add(this.check_RestoreData);
            this.Controls.Add(this.check_HantiInput);
            this.Controls.Add(this.check_SpecialCal);
            this.Controls.Add(this.check_Weight);
            this.Controls.Add(this.lblWarnning);
            this.Controls.Add(this.date_UseEndDay);
            this.Controls.Add(this.date_UseStartDay);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.check_CAD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "PEUsbSettings";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "eUSBキー情報";
            this.Load += new System.EventHandler(this.PEUsbSettings_Load);
            this.group_EFUSystem.ResumeLayout(false);
            this.group_EFUSystem.PerformLayout();
            this.group_DINCAD.ResumeLayout(false);
            this.group_DINCAD.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox check_CAD;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker date_UseStartDay;
        private System.Windows.Forms.DateTimePicker date_UseEndDay;
        private System.Windows.Forms.Label lblWarnning;
        private System.Windows.Forms.Label lblWarnning2;
        private System.Windows.Forms.CheckBox check_RestoreData;
        private System.Windows.Forms.CheckBox check_HantiInput;
        private System.Windows.Forms.CheckBox check_SpecialCal;
        private System.Windows.Forms.CheckBox check_Weight;
        private System.Windows.Forms.CheckBox check_SumFile;
        private System.Windows.Forms.GroupBox group_EFUSystem;
        private System.Windows.Forms.CheckBox check_Pic;
        private System.Windows.Forms.Label lblToPic;
        private System.Windows.Forms.DateTimePicker date_EFUUseStartDay;
        private System.Windows.Forms.DateTimePicker date_EFUUseEndDay;
        private System.Windows.Forms.GroupBox group_DINCAD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_DINCAD;
        private System.Windows.Forms.ComboBox cmb_CADTarget;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker date_CADOPUseEndDay;
        private System.Windows.Forms.Label lblWarnning3;
        private System.Windows.Forms.CheckBox check_1;
        private System.Windows.Forms.CheckBox check_2;
        private System.Windows.Forms.CheckBox check_3;
        private System.Windows.Forms.CheckBox check_4;
        private System.Windows.Forms.CheckBox check_10;
        private System.Windows.Forms.CheckBox check_7;
        private System.Windows.Forms.CheckBox check_9;
        private System.Windows.Forms.CheckBox check_6;
        private System.Windows.Forms.CheckBox check_8;
        private System.Windows.Forms.CheckBox check_5;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.TextBox txt_CADVersion;
        private System.Windows.Forms.Panel panel_Bottom;
    }
}
