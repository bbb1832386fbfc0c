/*
 * Shows a notice dialog whose heading, message and optional link are all set once in the
 * constructor; clicking the link hands its text to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// お知らせ画面(メッセージと資料のリンクを表示する)
    /// </summary>
    public partial class PMsg : BaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="msg">表示するメッセージ</param>
        /// <param name="title">見出し</param>
        /// <param name="url">資料のアドレス</param>
        public PMsg(ErrorMessage msg, string title, string url)
        {
            InitializeComponent();

            this.lblTitle.Text = title;
            // A null message gives an empty body instead of an exception.
            this.lblMessage.Text = msg == null ? "" : msg.ErrorMsg;
            this.lnkUrl.Text = url;
            // The link is hidden when PFunc.IsEmpty reports the url empty, so the click handler
            // only runs for a given address.
            this.lnkUrl.Visible = !PFunc.IsEmpty(url);
        }

        /// <summary>
        /// 資料のリンクをクリックした場合(既定のブラウザで開く)
        /// </summary>
        private void lnkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // LinkVisited is set only if Process.Start returns; any failure is only logged and
                // the user sees nothing.
                Process.Start(this.lnkUrl.Text);
                this.lnkUrl.LinkVisited = true;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 閉じるボタンをクリックした場合
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
