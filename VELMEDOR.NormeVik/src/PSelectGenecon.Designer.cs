namespace VELMEDOR.NormeVik
{
    partial class PSelectGenecon
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSelectGenecon));
            this.fgdGenbaList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtGeneconName = new TextBoxPlus();
            this.btnAddGenecon = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgdGenbaList)).BeginInit();
            this.SuspendLayout();
            // 
            // fgdGenbaList
            // 
            this.fgdGenbaList.AllowEditing = false;
            this.fgdGenbaList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgdGenbaList.ColumnInfo = "1,1,0,0,0,90,Columns:";
            this.fgdGenbaList.ExtendLastCol = true;
            this.fgdGenbaList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdGenbaList.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdGenbaList.Location = new System.Drawing.Point(12, 60);
            this.fgdGenbaList.Name = "fgdGenbaList";
            this.fgdGenbaList.Rows.Count = 3;
            this.fgdGenbaList.Rows.DefaultSize = 18;
            this.fgdGenbaList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgdGenbaList.ShowCellLabels = true;
            this.fgdGenbaList.Size = new System.Drawing.Size(265, 220);
            this.fgdGenbaList.StyleInfo = resources.GetString("fgdGenbaList.StyleInfo");
            this.fgdGenbaList.TabIndex = 58;
            // 
            // txtGeneconName
            // 
            this.txtGeneconName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGeneconName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtGeneconName.Location = new System.Drawing.Point(12, 21);
            this.txtGeneconName.MaxLength = 40;
            this.txtGeneconName.MaxValue = ((long)(999999999));
            this.txtGeneconName.MinValue = ((long)(0));
            this.txtGeneconName.Name = "txtGeneconName";
            this.txtGeneconName.Size = new System.Drawing.Size(125, 19);
            this.txtGeneconName.TabIndex = 3;
            // 
            // btnAddGenecon
            // 
            this.btnAddGenecon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddGenecon.Location = new System.Drawing.Point(157, 19);
            this.btnAddGenecon.Name = "btnAddGenecon";
            this.btnAddGenecon.Size = new System.Drawing.Size(119, 23);
            this.btnAddGenecon.TabIndex = 202;
            this.btnAddGenecon.Text = "ゼネコン新規登録";
            this.btnAddGenecon.UseVisualStyleBackColor = true;
            this.btnAddGenecon.Click += new System.EventHandler(this.btnAddGenecon_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(201, 308);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 204;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(120, 308);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 203;
            this.btnOK.Text = "確定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // PSelectGenecon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 343);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAddGenecon);
            this.Controls.Add(this.txtGeneconName);
            this.Controls.Add(this.fgdGenbaList);
            this.MaximizeBox = false;
            this.Name = "PSelectGenecon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ゼネコン";
            this.Load += new System.EventHandler(this.PSelectGenecon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdGenbaList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid fgdGenbaList;
        private TextBoxPlus txtGeneconName;
        private System.Windows.Forms.Button btnAddGenecon;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
    }
}
