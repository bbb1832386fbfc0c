/*
 * Asks whether to take a new version and reports the answer only through DialogResult: Yes from
 * the yes button or Enter, No from the no button or Esc.
 */
using System;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// アップデートの説明画面：新しいバージョンを取り込むかを選ぶ(はい：DialogResult.Yes)
    /// </summary>
    public partial class PUpdateInfo : BaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PUpdateInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// はいボタンをクリックした場合
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog and returns Yes to ShowDialog.
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// いいえボタンをクリックした場合
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            // Returns No and closes the dialog.
            this.DialogResult = DialogResult.No;
        }
    }
}
