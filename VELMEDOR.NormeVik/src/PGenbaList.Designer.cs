namespace VELMEDOR.NormeVik
{
    partial class PGenbaList
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGenba = new System.Windows.Forms.Label();
            this.txtGenba = new VELMEDOR.NormeVik.TextBoxPlus();
            this.btnSearch = new System.Windows.Forms.Button();
            this.fgdGenba = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgdGenba)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGenba
            // 
            this.lblGenba.AutoSize = true;
            this.lblGenba.Location = new System.Drawing.Point(12, 19);
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Size = new System.Drawing.Size(31, 12);
            this.lblGenba.TabIndex = 0;
            this.lblGenba.Text = "現場:";
            // 
            // txtGenba
            // 
            this.txtGenba.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtGenba.Location = new System.Drawing.Point(53, 16);
            this.txtGenba.MaxLength = 40;
            this.txtGenba.MaxValue = ((long)(999999999));
            this.txtGenba.MinValue = ((long)(0));
            this.txtGenba.Name = "txtGenba";
            this.txtGenba.Size = new System.Drawing.Size(190, 19);
            this.txtGenba.TabIndex = 10;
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
            // fgdGenba
            // 
            this.fgdGenba.AllowEditing = false;
            this.fgdGenba.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdGenba.ColumnInfo = "5,0,0,0,0,80,Columns:0{Name:\"AM05001\";Visible:False;}\t1{Width:80;Name:\"AM05002\";Caption:\"現場コード\";}\t2{Width:200;Name:\"AM05003\";Caption:\"現場名\";}\t3{Width:80;Name:\"AM05004\";Caption:\"棟\";}\t4{Width:120;Name:\"AM05005\";Caption:\"ゼネコン\";}\t";
            this.fgdGenba.ExtendLastCol = true;
            this.fgdGenba.Location = new System.Drawing.Point(12, 45);
            this.fgdGenba.Name = "fgdGenba";
            this.fgdGenba.Rows.Count = 1;
            this.fgdGenba.Rows.DefaultSize = 18;
            this.fgdGenba.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgdGenba.Size = new System.Drawing.Size(492, 270);
            this.fgdGenba.TabIndex = 30;
            this.fgdGenba.DoubleClick += new System.EventHandler(this.fgdGenba_DoubleClick);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(348, 325);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 40;
            this.btnOk.Text = "確定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(429, 325);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 50;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PGenbaList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 360);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.fgdGenba);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtGenba);
            this.Controls.Add(this.lblGenba);
            this.AcceptButton = this.btnSearch;
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PGenbaList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "現場問合せ";
            this.Load += new System.EventHandler(this.PGenbaList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdGenba)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGenba;
        private VELMEDOR.NormeVik.TextBoxPlus txtGenba;
        private System.Windows.Forms.Button btnSearch;
        private C1.Win.C1FlexGrid.C1FlexGrid fgdGenba;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
