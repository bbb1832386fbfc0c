/*
 * Modal dialog that asks for a row number from 1 to a maximum, prefilled with the current row and
 * showing the range beside the box. IsRowInRange does the parse and range test for both this
 * dialog and PGotoPage. OK stores the accepted row in CurrentRow and closes; a bad entry shows a
 * message, reselects the text and keeps the dialog open.
 */
using System;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 行ジャンプ画面(加工明細の移動先の行番号を入力する)
    /// </summary>
    public partial class PGotoRow : BaseForm
    {
        /// <summary>最大行番号</summary>
        private int _nMaxRow;
        /// <summary>移動先の行番号</summary>
        private int _nCurrentRow;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nMaxRow">最大行番号</param>
        /// <param name="nCurrentRow">今の行番号</param>
        public PGotoRow(int nMaxRow, int nCurrentRow)
        {
            InitializeComponent();
            _nMaxRow = nMaxRow;
            _nCurrentRow = nCurrentRow;
            this.txtRow.MaxValue = nMaxRow;
            this.txtRow.Text = nCurrentRow.ToString();
            this.lblRange.Text = string.Format("(1～{0})", nMaxRow);
        }

        /// <summary>
        /// 移動先の行番号(OK で閉じたとき入力した行)
        /// </summary>
        public int CurrentRow
        {
            get { return _nCurrentRow; }
        }

        /// <summary>
        /// 行番号が 1～最大行番号か
        /// </summary>
        internal static bool IsRowInRange(string strRow, int nMaxRow, out int nRow)
        {
            // False for text int.TryParse cannot read, including empty or overflowing input, which
            // leaves nRow at 0. A parsed value outside the range also gives false, but nRow keeps
            // that value. With nMaxRow 50, "50" passes and "51" fails.
            return int.TryParse(strRow, out nRow) && nRow >= 1 && nRow <= nMaxRow;
        }

        /// <summary>
        /// 移動ボタン
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int nRow;
            if (!IsRowInRange(this.txtRow.Text.Trim(), _nMaxRow, out nRow))
            {
                MessageBox.Show(string.Format("行番号は 1～{0} の範囲で入力してください。", _nMaxRow), MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtRow.Focus();
                this.txtRow.SelectAll();
                return;
            }
            _nCurrentRow = nRow;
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
