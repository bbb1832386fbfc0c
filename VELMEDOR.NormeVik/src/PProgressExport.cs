/*
 * Small modal confirmation for the CSV export of a site's processing data; the caller reads
 * OnlyOutputOnSiteData after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 加工データのCSV出力の指定画面
    /// </summary>
    public partial class PProgressExport : BaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PProgressExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 現場情報だけを出力する(加工帳を出力しない)
        /// </summary>
        public bool OnlyOutputOnSiteData
        {
            // Reads and writes the check box directly, so the caller can preset it before showing
            // and read it after closing, until the form is disposed.
            get { return chkOnlyOutputOnSiteData.Checked; }
            set { chkOnlyOutputOnSiteData.Checked = value; }
        }

        /// <summary>
        /// 出力ボタンをクリックした場合
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンをクリックした場合
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
