namespace VELMEDOR.NormeVik
{
    partial class PSelectFlor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSelectFlor));
            this.fgProj = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgProj)).BeginInit();
            this.SuspendLayout();
            // 
            // fgProj
            // 
            this.fgProj.AllowEditing = false;
            this.fgProj.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgProj.ColumnInfo = "1,1,0,0,0,90,Columns:";
            this.fgProj.ExtendLastCol = true;
            this.fgProj.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgProj.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fgProj.Location = new System.Drawing.Point(12, 20);
            this.fgProj.Name = "fgProj";
            this.fgProj.Rows.Count = 3;
            this.fgProj.Rows.DefaultSize = 18;
            this.fgProj.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgProj.ShowCellLabels = true;
            this.fgProj.Size = new System.Drawing.Size(360, 340);
            this.fgProj.StyleInfo = resources.GetString("fgProj.StyleInfo");
            this.fgProj.TabIndex = 58;
            this.fgProj.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgProj_AfterEdit);
            this.fgProj.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgProj_SetupEditor);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.btn_OK.Location = new System.Drawing.Point(204, 383);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 203;
            this.btn_OK.Text = "登録(&O)";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.btn_Close.Location = new System.Drawing.Point(297, 383);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 203;
            this.btn_Close.Text = "閉じる(&C)";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // PSelectFlor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 432);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.fgProj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "PSelectFlor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "階の確認";
            this.Load += new System.EventHandler(this.PSelectSite_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgProj)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid fgProj;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Close;
    }
}
