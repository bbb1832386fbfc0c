namespace VELMEDOR.NormeVik
{
    partial class PProgressWnd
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.prbProgress = new System.Windows.Forms.ProgressBar();
            this.bgwWork = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(336, 18);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "処理中です。しばらくお待ちください。";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prbProgress
            // 
            this.prbProgress.Location = new System.Drawing.Point(12, 58);
            this.prbProgress.MarqueeAnimationSpeed = 50;
            this.prbProgress.Name = "prbProgress";
            this.prbProgress.Size = new System.Drawing.Size(336, 20);
            this.prbProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prbProgress.TabIndex = 1;
            // 
            // bgwWork
            // 
            this.bgwWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwWork_DoWork);
            this.bgwWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwWork_RunWorkerCompleted);
            // 
            // PProgressWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 92);
            this.ControlBox = false;
            this.Controls.Add(this.prbProgress);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PProgressWnd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "処理中";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PProgressWnd_FormClosing);
            this.Shown += new System.EventHandler(this.PProgressWnd_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label lblMessage;
        protected System.Windows.Forms.ProgressBar prbProgress;
        private System.ComponentModel.BackgroundWorker bgwWork;
    }
}
