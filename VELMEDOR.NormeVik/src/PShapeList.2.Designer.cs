namespace VELMEDOR.NormeVik
{
    partial class PShapeList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PShapeList));
            this.fgdShapeList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.cboFilter1 = new VELMEDOR.NormeVik.ComboBoxPlus();
            this.cboFilter2 = new VELMEDOR.NormeVik.ComboBoxPlus();
            this.cboFilter3 = new VELMEDOR.NormeVik.ComboBoxPlus();
            this.lblFilter1 = new System.Windows.Forms.Label();
            this.lblFilter2 = new System.Windows.Forms.Label();
            this.lblFilter3 = new System.Windows.Forms.Label();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.lblSlash = new System.Windows.Forms.Label();
            this.lblPages = new System.Windows.Forms.Label();
            this.btnAddLabel = new System.Windows.Forms.Button();
            this.btnDelLabel = new System.Windows.Forms.Button();
            this.btnEditLabel = new System.Windows.Forms.Button();
            this.lblShapeCount = new System.Windows.Forms.Label();
            this.txtShapeCount = new VELMEDOR.NormeVik.TextBoxPlus();
            this.btnNext1 = new System.Windows.Forms.Button();
            this.btnNext2 = new System.Windows.Forms.Button();
            this.btnNext3 = new System.Windows.Forms.Button();
            this.btnNext0 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgdShapeList)).BeginInit();
            this.SuspendLayout();
            // 
            // fgdShapeList
            // 
            this.fgdShapeList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdShapeList.AllowEditing = false;
            this.fgdShapeList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgdShapeList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdShapeList.ColumnInfo = resources.GetString("fgdShapeList.ColumnInfo");
            this.fgdShapeList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdShapeList.Location = new System.Drawing.Point(12, 58);
            this.fgdShapeList.Name = "fgdShapeList";
            this.fgdShapeList.Rows.Count = 10;
            this.fgdShapeList.Rows.DefaultSize = 16;
            this.fgdShapeList.Rows.Fixed = 0;
            this.fgdShapeList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fgdShapeList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.fgdShapeList.Size = new System.Drawing.Size(964, 564);
            this.fgdShapeList.StyleInfo = resources.GetString("fgdShapeList.StyleInfo");
            this.fgdShapeList.TabIndex = 060;
            this.fgdShapeList.SelChange += new System.EventHandler(this.fgdShapeList_SelChange);
            this.fgdShapeList.DoubleClick += new System.EventHandler(this.fgdShapeList_DoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(820, 657);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 100;
            this.btnOK.Text = "確定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(901, 657);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 110;
            this.btnCancel.Text = "閉じる(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Location = new System.Drawing.Point(108, 657);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(90, 23);
            this.btnNextPage.TabIndex = 080;
            this.btnNextPage.Text = "次ページ(&N)";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Location = new System.Drawing.Point(12, 657);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(90, 23);
            this.btnPrevPage.TabIndex = 070;
            this.btnPrevPage.Text = "前ページ(&P)";
            this.btnPrevPage.UseVisualStyleBackColor = true;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // cboFilter1
            // 
            this.cboFilter1.CausesValidation = false;
            this.cboFilter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFilter1.FormattingEnabled = true;
            this.cboFilter1.Location = new System.Drawing.Point(174, 31);
            this.cboFilter1.Name = "cboFilter1";
            this.cboFilter1.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cboFilter1.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFilter1.Size = new System.Drawing.Size(150, 20);
            this.cboFilter1.TabIndex = 010;
            this.cboFilter1.SelectedIndexChanged += new System.EventHandler(this.cboFilter_SelectedIndexChanged);
            // 
            // cboFilter2
            // 
            this.cboFilter2.CausesValidation = false;
            this.cboFilter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFilter2.FormattingEnabled = true;
            this.cboFilter2.Location = new System.Drawing.Point(330, 31);
            this.cboFilter2.Name = "cboFilter2";
            this.cboFilter2.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cboFilter2.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFilter2.Size = new System.Drawing.Size(150, 20);
            this.cboFilter2.TabIndex = 020;
            this.cboFilter2.SelectedIndexChanged += new System.EventHandler(this.cboFilter_SelectedIndexChanged);
            // 
            // cboFilter3
            // 
            this.cboFilter3.CausesValidation = false;
            this.cboFilter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFilter3.FormattingEnabled = true;
            this.cboFilter3.Location = new System.Drawing.Point(486, 31);
            this.cboFilter3.Name = "cboFilter3";
            this.cboFilter3.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cboFilter3.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFilter3.Size = new System.Drawing.Size(150, 20);
            this.cboFilter3.TabIndex = 030;
            this.cboFilter3.SelectedIndexChanged += new System.EventHandler(this.cboFilter_SelectedIndexChanged);
            // 
            // lblFilter1
            // 
            this.lblFilter1.AutoSize = true;
            this.lblFilter1.Location = new System.Drawing.Point(172, 16);
            this.lblFilter1.Name = "lblFilter1";
            this.lblFilter1.Size = new System.Drawing.Size(65, 12);
            this.lblFilter1.TabIndex = 8;
            this.lblFilter1.Text = "表示図形1:";
            // 
            // lblFilter2
            // 
            this.lblFilter2.AutoSize = true;
            this.lblFilter2.Location = new System.Drawing.Point(330, 16);
            this.lblFilter2.Name = "lblFilter2";
            this.lblFilter2.Size = new System.Drawing.Size(65, 12);
            this.lblFilter2.TabIndex = 9;
            this.lblFilter2.Text = "表示図形2:";
            // 
            // lblFilter3
            // 
            this.lblFilter3.AutoSize = true;
            this.lblFilter3.Location = new System.Drawing.Point(484, 16);
            this.lblFilter3.Name = "lblFilter3";
            this.lblFilter3.Size = new System.Drawing.Size(65, 12);
            this.lblFilter3.TabIndex = 10;
            this.lblFilter3.Text = "表示図形3:";
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Location = new System.Drawing.Point(16, 34);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(32, 12);
            this.lblCurrentPage.TabIndex = 11;
            this.lblCurrentPage.Text = "1";
            this.lblCurrentPage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSlash
            // 
            this.lblSlash.AutoSize = true;
            this.lblSlash.Location = new System.Drawing.Point(52, 34);
            this.lblSlash.Name = "lblSlash";
            this.lblSlash.Size = new System.Drawing.Size(11, 12);
            this.lblSlash.TabIndex = 12;
            this.lblSlash.Text = "/";
            // 
            // lblPages
            // 
            this.lblPages.AutoSize = true;
            this.lblPages.Location = new System.Drawing.Point(68, 34);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(47, 12);
            this.lblPages.TabIndex = 13;
            this.lblPages.Text = "1ページ";
            // 
            // btnAddLabel
            // 
            this.btnAddLabel.Location = new System.Drawing.Point(662, 29);
            this.btnAddLabel.Name = "btnAddLabel";
            this.btnAddLabel.Size = new System.Drawing.Size(108, 23);
            this.btnAddLabel.TabIndex = 120;
            this.btnAddLabel.Text = "ラベルの追加(&A)";
            this.btnAddLabel.UseVisualStyleBackColor = true;
            this.btnAddLabel.Click += new System.EventHandler(this.btnAddLabel_Click);
            // 
            // btnDelLabel
            // 
            this.btnDelLabel.Location = new System.Drawing.Point(776, 29);
            this.btnDelLabel.Name = "btnDelLabel";
            this.btnDelLabel.Size = new System.Drawing.Size(108, 23);
            this.btnDelLabel.TabIndex = 130;
            this.btnDelLabel.Text = "ラベルの削除(&D)";
            this.btnDelLabel.UseVisualStyleBackColor = true;
            this.btnDelLabel.Click += new System.EventHandler(this.btnDelLabel_Click);
            // 
            // btnEditLabel
            // 
            this.btnEditLabel.Location = new System.Drawing.Point(204, 657);
            this.btnEditLabel.Name = "btnEditLabel";
            this.btnEditLabel.Size = new System.Drawing.Size(142, 23);
            this.btnEditLabel.TabIndex = 090;
            this.btnEditLabel.Text = "図形ラベルの編集(&E)";
            this.btnEditLabel.UseVisualStyleBackColor = true;
            this.btnEditLabel.Click += new System.EventHandler(this.btnEditLabel_Click);
            // 
            // lblShapeCount
            // 
            this.lblShapeCount.AutoSize = true;
            this.lblShapeCount.Location = new System.Drawing.Point(860, 626);
            this.lblShapeCount.Name = "lblShapeCount";
            this.lblShapeCount.Size = new System.Drawing.Size(47, 12);
            this.lblShapeCount.TabIndex = 102;
            this.lblShapeCount.Text = "図形数:";
            // 
            // txtShapeCount
            // 
            this.txtShapeCount.CausesValidation = false;
            this.txtShapeCount.Location = new System.Drawing.Point(913, 623);
            this.txtShapeCount.MaxValue = 999999999L;
            this.txtShapeCount.MinValue = 0L;
            this.txtShapeCount.Name = "txtShapeCount";
            this.txtShapeCount.ReadOnly = true;
            this.txtShapeCount.Size = new System.Drawing.Size(63, 19);
            this.txtShapeCount.TabIndex = 065;
            this.txtShapeCount.TabStop = false;
            this.txtShapeCount.Text = "0";
            this.txtShapeCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnNext1
            // 
            this.btnNext1.Location = new System.Drawing.Point(91, -59);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.Size = new System.Drawing.Size(PAGE_IMAGES, 23);
            this.btnNext1.TabIndex = 015;
            this.btnNext1.Text = "次へ";
            this.btnNext1.UseVisualStyleBackColor = true;
            this.btnNext1.Enter += new System.EventHandler(this.btnNext_Enter);
            // 
            // btnNext2
            // 
            this.btnNext2.Location = new System.Drawing.Point(147, -59);
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.Size = new System.Drawing.Size(PAGE_IMAGES, 23);
            this.btnNext2.TabIndex = 025;
            this.btnNext2.Text = "次へ";
            this.btnNext2.UseVisualStyleBackColor = true;
            this.btnNext2.Enter += new System.EventHandler(this.btnNext_Enter);
            // 
            // btnNext3
            // 
            this.btnNext3.Location = new System.Drawing.Point(201, -59);
            this.btnNext3.Name = "btnNext3";
            this.btnNext3.Size = new System.Drawing.Size(PAGE_IMAGES, 23);
            this.btnNext3.TabIndex = 035;
            this.btnNext3.Text = "次へ";
            this.btnNext3.UseVisualStyleBackColor = true;
            this.btnNext3.Enter += new System.EventHandler(this.btnNext_Enter);
            // 
            // btnNext0
            // 
            this.btnNext0.Location = new System.Drawing.Point(88, -62);
            this.btnNext0.Name = "btnNext0";
            this.btnNext0.Size = new System.Drawing.Size(PAGE_IMAGES, 23);
            this.btnNext0.TabIndex = 005;
            this.btnNext0.Text = "次へ";
            this.btnNext0.UseVisualStyleBackColor = true;
            this.btnNext0.Enter += new System.EventHandler(this.btnNext_Enter);
            // 
            // PShapeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(988, 692);
            this.Controls.Add(this.btnNext0);
            this.Controls.Add(this.btnNext3);
            this.Controls.Add(this.btnNext2);
            this.Controls.Add(this.btnNext1);
            this.Controls.Add(this.txtShapeCount);
            this.Controls.Add(this.lblShapeCount);
            this.Controls.Add(this.btnEditLabel);
            this.Controls.Add(this.btnDelLabel);
            this.Controls.Add(this.btnAddLabel);
            this.Controls.Add(this.lblPages);
            this.Controls.Add(this.lblSlash);
            this.Controls.Add(this.lblCurrentPage);
            this.Controls.Add(this.lblFilter3);
            this.Controls.Add(this.lblFilter2);
            this.Controls.Add(this.lblFilter1);
            this.Controls.Add(this.cboFilter3);
            this.Controls.Add(this.cboFilter2);
            this.Controls.Add(this.cboFilter1);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.btnPrevPage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.fgdShapeList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PShapeList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "形状一覧";
            this.Load += new System.EventHandler(this.PShapeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdShapeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private C1.Win.C1FlexGrid.C1FlexGrid fgdShapeList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Button btnPrevPage;
        private ComboBoxPlus cboFilter1;
        private ComboBoxPlus cboFilter2;
        private ComboBoxPlus cboFilter3;
        private System.Windows.Forms.Label lblFilter1;
        private System.Windows.Forms.Label lblFilter2;
        private System.Windows.Forms.Label lblFilter3;
        private System.Windows.Forms.Label lblCurrentPage;
        private System.Windows.Forms.Label lblSlash;
        private System.Windows.Forms.Label lblPages;
        private System.Windows.Forms.Button btnAddLabel;
        private System.Windows.Forms.Button btnDelLabel;
        private System.Windows.Forms.Button btnEditLabel;
        private System.Windows.Forms.Label lblShapeCount;
        private TextBoxPlus txtShapeCount;
        private System.Windows.Forms.Button btnNext1;
        private System.Windows.Forms.Button btnNext2;
        private System.Windows.Forms.Button btnNext3;
        private System.Windows.Forms.Button btnNext0;
    }
}
