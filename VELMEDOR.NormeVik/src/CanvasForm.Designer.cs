namespace DrawKit
{
    partial class CanvasForm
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
            this.tspTools = new System.Windows.Forms.ToolStrip();
            this.tsbPen = new System.Windows.Forms.ToolStripButton();
            this.tsbLine = new System.Windows.Forms.ToolStripButton();
            this.tsbRectangle = new System.Windows.Forms.ToolStripButton();
            this.tsbEllipse = new System.Windows.Forms.ToolStripButton();
            this.tsbText = new System.Windows.Forms.ToolStripButton();
            this.tsbEraser = new System.Windows.Forms.ToolStripButton();
            this.tsbColor = new System.Windows.Forms.ToolStripButton();
            this.tsbFont = new System.Windows.Forms.ToolStripButton();
            this.tsbUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tssTool = new System.Windows.Forms.ToolStripSeparator();
            this.tslLineWidth = new System.Windows.Forms.ToolStripLabel();
            this.cboLineWidth = new System.Windows.Forms.ToolStripComboBox();
            this.tssText = new System.Windows.Forms.ToolStripSeparator();
            this.cboAlignment = new System.Windows.Forms.ToolStripComboBox();
            this.tssEdit = new System.Windows.Forms.ToolStripSeparator();
            this.cvsCanvas = new DrawKit.DrawCanvas();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tspTools.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tspTools
            // 
            this.tspTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPen,
            this.tsbLine,
            this.tsbRectangle,
            this.tsbEllipse,
            this.tsbText,
            this.tsbEraser,
            this.tssTool,
            this.tsbColor,
            this.tslLineWidth,
            this.cboLineWidth,
            this.tssText,
            this.tsbFont,
            this.cboAlignment,
            this.tssEdit,
            this.tsbUndo,
            this.tsbClear});
            this.tspTools.Location = new System.Drawing.Point(0, 0);
            this.tspTools.Name = "tspTools";
            this.tspTools.Size = new System.Drawing.Size(661, 25);
            this.tspTools.TabIndex = 0;
            // 
            // tsbPen
            // 
            this.tsbPen.CheckOnClick = true;
            this.tsbPen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPen.Name = "tsbPen";
            this.tsbPen.Text = "ペン";
            this.tsbPen.Click += new System.EventHandler(this.tsbPen_Click);
            // 
            // tsbLine
            // 
            this.tsbLine.CheckOnClick = true;
            this.tsbLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbLine.Name = "tsbLine";
            this.tsbLine.Text = "直線";
            this.tsbLine.Click += new System.EventHandler(this.tsbLine_Click);
            // 
            // tsbRectangle
            // 
            this.tsbRectangle.CheckOnClick = true;
            this.tsbRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRectangle.Name = "tsbRectangle";
            this.tsbRectangle.Text = "四角";
            this.tsbRectangle.Click += new System.EventHandler(this.tsbRectangle_Click);
            // 
            // tsbEllipse
            // 
            this.tsbEllipse.CheckOnClick = true;
            this.tsbEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEllipse.Name = "tsbEllipse";
            this.tsbEllipse.Text = "円";
            this.tsbEllipse.Click += new System.EventHandler(this.tsbEllipse_Click);
            // 
            // tsbText
            // 
            this.tsbText.CheckOnClick = true;
            this.tsbText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbText.Name = "tsbText";
            this.tsbText.Text = "文字";
            this.tsbText.Click += new System.EventHandler(this.tsbText_Click);
            // 
            // tsbEraser
            // 
            this.tsbEraser.CheckOnClick = true;
            this.tsbEraser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEraser.Name = "tsbEraser";
            this.tsbEraser.Text = "消しゴム";
            this.tsbEraser.Click += new System.EventHandler(this.tsbEraser_Click);
            // 
            // tsbColor
            // 
            this.tsbColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbColor.Name = "tsbColor";
            this.tsbColor.Text = "色";
            this.tsbColor.Click += new System.EventHandler(this.tsbColor_Click);
            // 
            // tsbFont
            // 
            this.tsbFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbFont.Name = "tsbFont";
            this.tsbFont.Text = "文字の書式";
            this.tsbFont.Click += new System.EventHandler(this.tsbFont_Click);
            // 
            // tsbUndo
            // 
            this.tsbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUndo.Name = "tsbUndo";
            this.tsbUndo.Text = "元に戻す";
            this.tsbUndo.Click += new System.EventHandler(this.tsbUndo_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Text = "クリア";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tssTool
            // 
            this.tssTool.Name = "tssTool";
            // 
            // tslLineWidth
            // 
            this.tslLineWidth.Name = "tslLineWidth";
            this.tslLineWidth.Text = "太さ";
            // 
            // cboLineWidth
            // 
            this.cboLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineWidth.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cboLineWidth.Name = "cboLineWidth";
            this.cboLineWidth.Size = new System.Drawing.Size(40, 25);
            this.cboLineWidth.SelectedIndexChanged += new System.EventHandler(this.cboLineWidth_SelectedIndexChanged);
            // 
            // tssText
            // 
            this.tssText.Name = "tssText";
            // 
            // cboAlignment
            // 
            this.cboAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlignment.Items.AddRange(new object[] {
            "左揃え",
            "中央揃え",
            "右揃え"});
            this.cboAlignment.Name = "cboAlignment";
            this.cboAlignment.Size = new System.Drawing.Size(80, 25);
            this.cboAlignment.SelectedIndexChanged += new System.EventHandler(this.cboAlignment_SelectedIndexChanged);
            // 
            // tssEdit
            // 
            this.tssEdit.Name = "tssEdit";
            // 
            // cvsCanvas
            // 
            this.cvsCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cvsCanvas.Location = new System.Drawing.Point(0, 25);
            this.cvsCanvas.Name = "cvsCanvas";
            this.cvsCanvas.Size = new System.Drawing.Size(661, 400);
            this.cvsCanvas.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnConfirm);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 425);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(661, 40);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Location = new System.Drawing.Point(493, 8);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.Text = "確定(&O)";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(574, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "閉じる(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CanvasForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 465);
            this.Controls.Add(this.cvsCanvas);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.tspTools);
            this.MinimizeBox = false;
            this.Name = "CanvasForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "形状図の作成";
            this.tspTools.ResumeLayout(false);
            this.tspTools.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tspTools;
        private System.Windows.Forms.ToolStripButton tsbPen;
        private System.Windows.Forms.ToolStripButton tsbLine;
        private System.Windows.Forms.ToolStripButton tsbRectangle;
        private System.Windows.Forms.ToolStripButton tsbEllipse;
        private System.Windows.Forms.ToolStripButton tsbText;
        private System.Windows.Forms.ToolStripButton tsbEraser;
        private System.Windows.Forms.ToolStripButton tsbColor;
        private System.Windows.Forms.ToolStripButton tsbFont;
        private System.Windows.Forms.ToolStripButton tsbUndo;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator tssTool;
        private System.Windows.Forms.ToolStripLabel tslLineWidth;
        private System.Windows.Forms.ToolStripComboBox cboLineWidth;
        private System.Windows.Forms.ToolStripSeparator tssText;
        private System.Windows.Forms.ToolStripComboBox cboAlignment;
        private System.Windows.Forms.ToolStripSeparator tssEdit;
        private DrawKit.DrawCanvas cvsCanvas;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
    }
}
