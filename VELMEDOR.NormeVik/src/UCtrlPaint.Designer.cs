namespace VELMEDOR.Paint
{
    partial class UCtrlPaint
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.tspTools = new System.Windows.Forms.ToolStrip();
            this.tsbPen = new System.Windows.Forms.ToolStripButton();
            this.tsbLine = new System.Windows.Forms.ToolStripButton();
            this.tsbRectangle = new System.Windows.Forms.ToolStripButton();
            this.tsbText = new System.Windows.Forms.ToolStripButton();
            this.tsbEraser = new System.Windows.Forms.ToolStripButton();
            this.tsbUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tssEdit = new System.Windows.Forms.ToolStripSeparator();
            this.cvsPaint = new DrawKit.DrawCanvas();
            this.tspTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(490, 16);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tspTools
            // 
            this.tspTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPen,
            this.tsbLine,
            this.tsbRectangle,
            this.tsbText,
            this.tsbEraser,
            this.tssEdit,
            this.tsbUndo,
            this.tsbClear});
            this.tspTools.Location = new System.Drawing.Point(0, 16);
            this.tspTools.Name = "tspTools";
            this.tspTools.Size = new System.Drawing.Size(490, 25);
            this.tspTools.TabIndex = 1;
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
            // tssEdit
            // 
            this.tssEdit.Name = "tssEdit";
            // 
            // cvsPaint
            // 
            this.cvsPaint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cvsPaint.Location = new System.Drawing.Point(0, 41);
            this.cvsPaint.Name = "cvsPaint";
            this.cvsPaint.Size = new System.Drawing.Size(490, 153);
            this.cvsPaint.TabIndex = 2;
            // 
            // UCtrlPaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cvsPaint);
            this.Controls.Add(this.tspTools);
            this.Controls.Add(this.lblCaption);
            this.Name = "UCtrlPaint";
            this.Size = new System.Drawing.Size(494, 198);
            this.tspTools.ResumeLayout(false);
            this.tspTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ToolStrip tspTools;
        private System.Windows.Forms.ToolStripButton tsbPen;
        private System.Windows.Forms.ToolStripButton tsbLine;
        private System.Windows.Forms.ToolStripButton tsbRectangle;
        private System.Windows.Forms.ToolStripButton tsbText;
        private System.Windows.Forms.ToolStripButton tsbEraser;
        private System.Windows.Forms.ToolStripButton tsbUndo;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator tssEdit;
        private DrawKit.DrawCanvas cvsPaint;
    }
}
