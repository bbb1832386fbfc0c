using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    partial class PErrorData
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PErrorData));
            this.fgdErrData = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtEdit1 = new TextBoxPlus();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkData = new System.Windows.Forms.CheckBox();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tblKakouMethod = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.shapeKakouMethod1 = new ShapeKakouMethod();
            this.pnlKakouMethod = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fgdErrData)).BeginInit();
            this.tblKakouMethod.SuspendLayout();
            this.pnlKakouMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgdErrData
            // 
            this.fgdErrData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdErrData.AllowEditing = false;
            this.fgdErrData.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgdErrData.ColumnInfo = resources.GetString("fgdErrData.ColumnInfo");
            this.fgdErrData.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgdErrData.ExtendLastCol = true;
            this.fgdErrData.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdErrData.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdErrData.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fgdErrData.Location = new System.Drawing.Point(12, 34);
            this.fgdErrData.Name = "fgdErrData";
            this.fgdErrData.Rows.DefaultSize = 18;
            this.fgdErrData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgdErrData.Size = new System.Drawing.Size(800, 564);
            this.fgdErrData.StyleInfo = resources.GetString("fgdErrData.StyleInfo");
            this.fgdErrData.TabIndex = 10;
            this.fgdErrData.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.fgdErrData_BeforeMouseDown);
            this.fgdErrData.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgdErrData_BeforeSelChange);
            this.fgdErrData.SelChange += new System.EventHandler(this.fgdErrData_SelChange);
            this.fgdErrData.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdErrData_StartEdit);
            this.fgdErrData.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdErrData_AfterEdit);
            this.fgdErrData.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.fgdErrData_ValidateEdit);
            this.fgdErrData.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fgdErrData_OwnerDrawCell);
            this.fgdErrData.Click += new System.EventHandler(this.fgdErrData_Click);
            this.fgdErrData.Enter += new System.EventHandler(this.fgdErrData_Enter);
            this.fgdErrData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgdErrData_KeyUp);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(887, 613);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtEdit1
            // 
            this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEdit1.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtEdit1.Location = new System.Drawing.Point(545, 615);
            this.txtEdit1.MaxValue = 99999L;
            this.txtEdit1.MinValue = -99999L;
            this.txtEdit1.Name = "txtEdit1";
            this.txtEdit1.Size = new System.Drawing.Size(95, 19);
            this.txtEdit1.TabIndex = 32;
            this.txtEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEdit1.Visible = false;
            this.txtEdit1.Enter += new System.EventHandler(this.txtEdit1_Enter);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(12, 16);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 12);
            this.lblMsg.TabIndex = 33;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(806, 613);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "確定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkData
            // 
            this.chkData.AutoSize = true;
            this.chkData.Location = new System.Drawing.Point(618, 12);
            this.chkData.Name = "chkData";
            this.chkData.Size = new System.Drawing.Size(192, 16);
            this.chkData.TabIndex = 35;
            this.chkData.Text = "データ⑦を備考として処理する";
            this.chkData.UseVisualStyleBackColor = true;
            this.chkData.Visible = false;
            this.chkData.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(12, 615);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(100, 23);
            this.btnDeleteAll.TabIndex = 40;
            this.btnDeleteAll.Text = "すべて削除(&E)";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(118, 615);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 50;
            this.btnDelete.Text = "削除(&D)";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tblKakouMethod
            // 
            this.tblKakouMethod.AutoSize = true;
            this.tblKakouMethod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblKakouMethod.ColumnCount = 1;
            this.tblKakouMethod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblKakouMethod.Controls.Add(this.lblDescription, 0, 0);
            this.tblKakouMethod.Controls.Add(this.shapeKakouMethod1, 0, 1);
            this.tblKakouMethod.Location = new System.Drawing.Point(0, 0);
            this.tblKakouMethod.Name = "tblKakouMethod";
            this.tblKakouMethod.RowCount = 3;
            this.tblKakouMethod.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tblKakouMethod.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblKakouMethod.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblKakouMethod.Size = new System.Drawing.Size(136, 132);
            this.tblKakouMethod.TabIndex = 51;
            // 
            // lblDescription
            // 
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.ForeColor = System.Drawing.Color.Red;
            this.lblDescription.Location = new System.Drawing.Point(3, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(130, 52);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "加工方法未指定の形状の加工方法を指定してください。";
            // 
            // shapeKakouMethod1
            // 
            this.shapeKakouMethod1.FgdErrData = null;
            this.shapeKakouMethod1.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shapeKakouMethod1.HTAM37KOPTMst = null;
            this.shapeKakouMethod1.HTYotyouMst = null;
            this.shapeKakouMethod1.Location = new System.Drawing.Point(3, 55);
            this.shapeKakouMethod1.Name = "shapeKakouMethod1";
            this.shapeKakouMethod1.ShapeNo = "0095";
            this.shapeKakouMethod1.Size = new System.Drawing.Size(130, 74);
            this.shapeKakouMethod1.TabIndex = 52;
            // 
            // pnlKakouMethod
            // 
            this.pnlKakouMethod.AutoScroll = true;
            this.pnlKakouMethod.Controls.Add(this.tblKakouMethod);
            this.pnlKakouMethod.Location = new System.Drawing.Point(816, 12);
            this.pnlKakouMethod.Name = "pnlKakouMethod";
            this.pnlKakouMethod.Size = new System.Drawing.Size(154, 586);
            this.pnlKakouMethod.TabIndex = 52;
            // 
            // PErrorData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(974, 650);
            this.Controls.Add(this.pnlKakouMethod);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.chkData);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.txtEdit1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fgdErrData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PErrorData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "エラーデータ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PErrorData_FormClosing);
            this.Load += new System.EventHandler(this.PErrorData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdErrData)).EndInit();
            this.tblKakouMethod.ResumeLayout(false);
            this.pnlKakouMethod.ResumeLayout(false);
            this.pnlKakouMethod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid fgdErrData;
        private System.Windows.Forms.Button btnClose;
        private TextBoxPlus txtEdit1;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkData;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TableLayoutPanel tblKakouMethod;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Panel pnlKakouMethod;
        private ShapeKakouMethod shapeKakouMethod1;
    }
}
