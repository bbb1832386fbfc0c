namespace VELMEDOR.NormeVik
{
    partial class PPaint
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
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlKeijyou = new System.Windows.Forms.FlowLayoutPanel();
            this.uCtrlPaint1 = new VELMEDOR.Paint.UCtrlPaint();
            this.uCtrlPaint2 = new VELMEDOR.Paint.UCtrlPaint();
            this.uCtrlPaint3 = new VELMEDOR.Paint.UCtrlPaint();
            this.uCtrlPaint4 = new VELMEDOR.Paint.UCtrlPaint();
            this.uCtrlPaint5 = new VELMEDOR.Paint.UCtrlPaint();
            this.pnlKeijyou.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(850, 633);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 20;
            this.btnOk.Text = "確定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(931, 633);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlKeijyou
            // 
            this.pnlKeijyou.AutoSize = true;
            this.pnlKeijyou.Controls.Add(this.uCtrlPaint1);
            this.pnlKeijyou.Controls.Add(this.uCtrlPaint2);
            this.pnlKeijyou.Controls.Add(this.uCtrlPaint3);
            this.pnlKeijyou.Controls.Add(this.uCtrlPaint4);
            this.pnlKeijyou.Controls.Add(this.uCtrlPaint5);
            this.pnlKeijyou.Location = new System.Drawing.Point(9, 12);
            this.pnlKeijyou.MaximumSize = new System.Drawing.Size(1000, 0);
            this.pnlKeijyou.Name = "pnlKeijyou";
            this.pnlKeijyou.Size = new System.Drawing.Size(1000, 612);
            this.pnlKeijyou.TabIndex = 10;
            // 
            // uCtrlPaint1
            // 
            this.uCtrlPaint1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uCtrlPaint1.Caption = "別図１：0095";
            this.uCtrlPaint1.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uCtrlPaint1.Location = new System.Drawing.Point(3, 3);
            this.uCtrlPaint1.MaximumSize = new System.Drawing.Size(494, 198);
            this.uCtrlPaint1.MinimumSize = new System.Drawing.Size(494, 198);
            this.uCtrlPaint1.Name = "uCtrlPaint1";
            this.uCtrlPaint1.Size = new System.Drawing.Size(494, 198);
            this.uCtrlPaint1.TabIndex = 3;
            // 
            // uCtrlPaint2
            // 
            this.uCtrlPaint2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uCtrlPaint2.Caption = "別図２：0096";
            this.uCtrlPaint2.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uCtrlPaint2.Location = new System.Drawing.Point(503, 3);
            this.uCtrlPaint2.MaximumSize = new System.Drawing.Size(494, 198);
            this.uCtrlPaint2.MinimumSize = new System.Drawing.Size(494, 198);
            this.uCtrlPaint2.Name = "uCtrlPaint2";
            this.uCtrlPaint2.Size = new System.Drawing.Size(494, 198);
            this.uCtrlPaint2.TabIndex = 4;
            // 
            // uCtrlPaint3
            // 
            this.uCtrlPaint3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uCtrlPaint3.Caption = "";
            this.uCtrlPaint3.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uCtrlPaint3.Location = new System.Drawing.Point(3, 207);
            this.uCtrlPaint3.MaximumSize = new System.Drawing.Size(494, 198);
            this.uCtrlPaint3.MinimumSize = new System.Drawing.Size(494, 198);
            this.uCtrlPaint3.Name = "uCtrlPaint3";
            this.uCtrlPaint3.Size = new System.Drawing.Size(494, 198);
            this.uCtrlPaint3.TabIndex = 5;
            // 
            // uCtrlPaint4
            // 
            this.uCtrlPaint4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uCtrlPaint4.Caption = "";
            this.uCtrlPaint4.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uCtrlPaint4.Location = new System.Drawing.Point(503, 207);
            this.uCtrlPaint4.MaximumSize = new System.Drawing.Size(494, 198);
            this.uCtrlPaint4.MinimumSize = new System.Drawing.Size(494, 198);
            this.uCtrlPaint4.Name = "uCtrlPaint4";
            this.uCtrlPaint4.Size = new System.Drawing.Size(494, 198);
            this.uCtrlPaint4.TabIndex = 6;
            // 
            // uCtrlPaint5
            // 
            this.uCtrlPaint5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uCtrlPaint5.Caption = "";
            this.uCtrlPaint5.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uCtrlPaint5.Location = new System.Drawing.Point(3, 411);
            this.uCtrlPaint5.MaximumSize = new System.Drawing.Size(494, 198);
            this.uCtrlPaint5.MinimumSize = new System.Drawing.Size(494, 198);
            this.uCtrlPaint5.Name = "uCtrlPaint5";
            this.uCtrlPaint5.Size = new System.Drawing.Size(494, 198);
            this.uCtrlPaint5.TabIndex = 7;
            // 
            // PPaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 668);
            this.Controls.Add(this.pnlKeijyou);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PPaint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "別図編集";
            this.Load += new System.EventHandler(this.PPaint_Load);
            this.pnlKeijyou.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private VELMEDOR.Paint.UCtrlPaint uCtrlPaint1;
        private System.Windows.Forms.FlowLayoutPanel pnlKeijyou;
        private VELMEDOR.Paint.UCtrlPaint uCtrlPaint2;
        private VELMEDOR.Paint.UCtrlPaint uCtrlPaint3;
        private VELMEDOR.Paint.UCtrlPaint uCtrlPaint4;
        private VELMEDOR.Paint.UCtrlPaint uCtrlPaint5;
    }
}
