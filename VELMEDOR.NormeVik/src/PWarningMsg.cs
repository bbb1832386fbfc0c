/*
 * Shows a read-only, vertically scrolling text box that is filled on load from Warning.txt in the
 * application's startup folder, decoded as Shift_JIS. If the file is missing the box stays empty,
 * and read errors are logged without any message to the user. The close button only closes the
 * form.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 注意事項(アプリケーションフォルダの Warning.txt、Shift_JIS)を表示する
    /// </summary>
    public class PWarningMsg : BaseForm
    {
        private TextBox txtMessage;
        private Button btnClose;
        private System.ComponentModel.IContainer components = null;

        public PWarningMsg()
        {
            InitializeComponent();
        }

        #region イベント
        private void PWarningMsg_Load(object sender, EventArgs e)
        {
            try
            {
                // StartupPath is the executable's folder, so the file is found there whatever the
                // current directory is.
                string path = Path.Combine(Application.StartupPath, "Warning.txt");
                if (File.Exists(path))
                {
                    txtMessage.Text = File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS"));
                    // Leaves the caret at the start with nothing selected, so the text is not
                    // shown highlighted.
                    txtMessage.Select(0, 0);
                }
            }
            catch (Exception ex)
            {
                // On failure the text box is left as it was and the form still opens.
                Log.WriteExceptionLog(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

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
            txtMessage = new TextBox();
            btnClose = new Button();
            SuspendLayout();
            // 
            // txtMessage
            // 
            txtMessage.Location = new System.Drawing.Point(12, 12);
            txtMessage.Multiline = true;
            txtMessage.Name = "txtMessage";
            txtMessage.ReadOnly = true;
            txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtMessage.Size = new System.Drawing.Size(420, 220);
            txtMessage.TabIndex = 10;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(357, 242);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 20;
            btnClose.Text = "閉じる(&C)";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // PWarningMsg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            ClientSize = new System.Drawing.Size(444, 277);
            Controls.Add(btnClose);
            Controls.Add(txtMessage);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PWarningMsg";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "注意事項";
            Load += new System.EventHandler(PWarningMsg_Load);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
