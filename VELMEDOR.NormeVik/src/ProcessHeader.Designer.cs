namespace VELMEDOR.NormeVik
{
    partial class ProcessHeader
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
            this.chkAll = new VELMEDOR.NormeVik.CheckBoxPlus();
            this.lblKeijyou = new System.Windows.Forms.Label();
            this.lblHanti = new System.Windows.Forms.Label();
            this.lblZu = new System.Windows.Forms.Label();
            this.lblKyoudo = new System.Windows.Forms.Label();
            this.lblKei = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.lblHonsu = new System.Windows.Forms.Label();
            this.lblJyuryou = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkAll
            // 
            this.chkAll.BackColor = System.Drawing.SystemColors.ControlLight;
            this.chkAll.Location = new System.Drawing.Point(0, 0);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(46, 36);
            this.chkAll.TabIndex = 0;
            this.chkAll.TabStop = false;
            this.chkAll.Text = "全行";
            this.chkAll.UseVisualStyleBackColor = false;
            // 
            // lblKeijyou
            // 
            this.lblKeijyou.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblKeijyou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKeijyou.Location = new System.Drawing.Point(46, 0);
            this.lblKeijyou.Name = "lblKeijyou";
            this.lblKeijyou.Size = new System.Drawing.Size(64, 18);
            this.lblKeijyou.TabIndex = 1;
            this.lblKeijyou.Text = "形状";
            this.lblKeijyou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHanti
            // 
            this.lblHanti.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblHanti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHanti.Location = new System.Drawing.Point(46, 18);
            this.lblHanti.Name = "lblHanti";
            this.lblHanti.Size = new System.Drawing.Size(64, 18);
            this.lblHanti.TabIndex = 2;
            this.lblHanti.Text = "ハンチ";
            this.lblHanti.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZu
            // 
            this.lblZu.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblZu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZu.Location = new System.Drawing.Point(110, 0);
            this.lblZu.Name = "lblZu";
            this.lblZu.Size = new System.Drawing.Size(219, 36);
            this.lblZu.TabIndex = 3;
            this.lblZu.Text = "形　状　図";
            this.lblZu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKyoudo
            // 
            this.lblKyoudo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblKyoudo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKyoudo.Location = new System.Drawing.Point(329, 0);
            this.lblKyoudo.Name = "lblKyoudo";
            this.lblKyoudo.Size = new System.Drawing.Size(58, 18);
            this.lblKyoudo.TabIndex = 4;
            this.lblKyoudo.Text = "材質";
            this.lblKyoudo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKei
            // 
            this.lblKei.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblKei.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKei.Location = new System.Drawing.Point(387, 0);
            this.lblKei.Name = "lblKei";
            this.lblKei.Size = new System.Drawing.Size(30, 18);
            this.lblKei.TabIndex = 5;
            this.lblKei.Text = "径";
            this.lblKei.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLength
            // 
            this.lblLength.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLength.Location = new System.Drawing.Point(417, 0);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(46, 18);
            this.lblLength.TabIndex = 6;
            this.lblLength.Text = "長さ";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHonsu
            // 
            this.lblHonsu.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblHonsu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHonsu.Location = new System.Drawing.Point(463, 0);
            this.lblHonsu.Name = "lblHonsu";
            this.lblHonsu.Size = new System.Drawing.Size(52, 18);
            this.lblHonsu.TabIndex = 7;
            this.lblHonsu.Text = "本数";
            this.lblHonsu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblJyuryou
            // 
            this.lblJyuryou.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblJyuryou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblJyuryou.Location = new System.Drawing.Point(515, 0);
            this.lblJyuryou.Name = "lblJyuryou";
            this.lblJyuryou.Size = new System.Drawing.Size(60, 18);
            this.lblJyuryou.TabIndex = 8;
            this.lblJyuryou.Text = "重量";
            this.lblJyuryou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblComment
            // 
            this.lblComment.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment.Location = new System.Drawing.Point(329, 18);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(246, 18);
            this.lblComment.TabIndex = 9;
            this.lblComment.Text = "備　考";
            this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProcessHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.lblKeijyou);
            this.Controls.Add(this.lblHanti);
            this.Controls.Add(this.lblZu);
            this.Controls.Add(this.lblKyoudo);
            this.Controls.Add(this.lblKei);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.lblHonsu);
            this.Controls.Add(this.lblJyuryou);
            this.Controls.Add(this.lblComment);
            this.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximumSize = new System.Drawing.Size(575, 36);
            this.MinimumSize = new System.Drawing.Size(575, 36);
            this.Name = "ProcessHeader";
            this.Size = new System.Drawing.Size(575, 36);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>全行選択(DetailInput が Click を受ける)</summary>
        public VELMEDOR.NormeVik.CheckBoxPlus chkAll;
        private System.Windows.Forms.Label lblKeijyou;
        private System.Windows.Forms.Label lblHanti;
        private System.Windows.Forms.Label lblZu;
        private System.Windows.Forms.Label lblKyoudo;
        private System.Windows.Forms.Label lblKei;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.Label lblHonsu;
        private System.Windows.Forms.Label lblJyuryou;
        private System.Windows.Forms.Label lblComment;
    }
}
