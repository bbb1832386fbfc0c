/*
 * Modal dialog that asks for a page number from 1 to the page count, prefilled with the current
 * page. The OK handler reuses PGotoRow.IsRowInRange for the range check. Only a valid entry
 * updates CurrentPage and closes the dialog with OK; otherwise a message appears and the dialog
 * stays open.
 */
using System;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// ページジャンプ画面(プレビューの表示するページ番号を入力する)
    /// </summary>
    public partial class PGotoPage : BaseForm
    {
        /// <summary>ページ数</summary>
        private int _nPageCount;
        /// <summary>表示するページ</summary>
        private int _nCurrentPage;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nPageCount">ページ数</param>
        /// <param name="nCurrentPage">今のページ(1から)</param>
        public PGotoPage(int nPageCount, int nCurrentPage)
        {
            InitializeComponent();
            _nPageCount = nPageCount;
            _nCurrentPage = nCurrentPage;
            // Caps the box at the page count, but btnOk_Click still checks the text itself, so
            // with 12 pages both "13" and "0" are rejected.
            this.txtPage.MaxValue = nPageCount;
            this.txtPage.Text = nCurrentPage.ToString();
            this.lblRange.Text = string.Format("/ {0} ページ", nPageCount);
        }

        /// <summary>
        /// 表示するページ(OK で閉じたとき入力したページ。1から)
        /// </summary>
        public int CurrentPage
        {
            get { return _nCurrentPage; }
        }

        /// <summary>
        /// ジャンプボタン
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int nPage;
            // ページも行と同じく 1～ページ数
            if (!PGotoRow.IsRowInRange(this.txtPage.Text.Trim(), _nPageCount, out nPage))
            {
                MessageBox.Show(string.Format("ページ番号は 1～{0} の範囲で入力してください。", _nPageCount), MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPage.Focus();
                this.txtPage.SelectAll();
                return;
            }
            // Reached only with a valid page, so after Cancel CurrentPage still holds the
            // constructor's value.
            _nCurrentPage = nPage;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 戻るボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
