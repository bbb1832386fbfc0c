/*
 * Startup window with a large title and a one-line message that includes the application's product
 * version. It has no control box and is centred on the screen, and beyond building its two labels
 * it holds no logic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 起動画面(ログイン画面の準備ができるまで表示する)
    /// </summary>
    public class PSplashForm : Form
    {
        private Label lblTitle;
        private Label lblMessage;
        private System.ComponentModel.IContainer components = null;

        public PSplashForm()
        {
            InitializeComponent();
            // Set after InitializeComponent because lblMessage is created there; ProductVersion is
            // read from the assembly's version attributes.
            lblMessage.Text = "起動しています。しばらくお待ちください。  Ver " + Application.ProductVersion;
        }

        /// <summary>
        /// リソースをクリーンアップする。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblMessage = new Label();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Bold);
            lblTitle.Location = new System.Drawing.Point(12, 30);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(376, 40);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "加工帳入力システム";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage
            // 
            lblMessage.Location = new System.Drawing.Point(12, 90);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(376, 20);
            lblMessage.TabIndex = 1;
            lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PSplashForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(400, 140);
            Controls.Add(lblMessage);
            Controls.Add(lblTitle);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            ControlBox = false;
            Name = "PSplashForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "";
            ResumeLayout(false);
        }
        #endregion
    }
}
