/*
 * Lets the user enter a start and end row and choose select or release, and reports them through
 * RowFrom, RowTo and Result when OK is pressed with both numbers valid. The constructor fills both
 * boxes with the current row and limits them to the caller's maximum; the OK handler validates
 * through PGotoRow.IsRowInRange and either closes with OK or shows a message and keeps the dialog
 * open.
 */
using System;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 行選択画面(加工明細の行の範囲を入力し、まとめて選択・解除する)
    /// </summary>
    public partial class PRowSelect : BaseForm
    {
        /// <summary>最大行番号</summary>
        private int _nMaxRow;
        /// <summary>メッセージの見出し</summary>
        private string _strCaption;
        /// <summary>開始行</summary>
        private int _nRowFrom;
        /// <summary>終了行</summary>
        private int _nRowTo;
        /// <summary>0:選択 1:解除</summary>
        private int _nResult;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nMaxRow">最大行番号</param>
        /// <param name="nCurrentRow">今の行番号(開始行・終了行の初期値)</param>
        /// <param name="strCaption">メッセージの見出し</param>
        public PRowSelect(int nMaxRow, int nCurrentRow, string strCaption)
        {
            InitializeComponent();
            _nMaxRow = nMaxRow;
            _strCaption = strCaption;
            // Row fields start at the current row, so a cancelled dialog still reports that row.
            _nRowFrom = nCurrentRow;
            _nRowTo = nCurrentRow;
            // Replaces the designer MaxValue of 99999 with the caller's maximum row number.
            this.txtRowFrom.MaxValue = nMaxRow;
            this.txtRowTo.MaxValue = nMaxRow;
            this.txtRowFrom.Text = nCurrentRow.ToString();
            this.txtRowTo.Text = nCurrentRow.ToString();
            this.lblRange.Text = string.Format("(1～{0})", nMaxRow);
        }

        #region プロパティ
        /// <summary>開始行</summary>
        public int RowFrom
        {
            get { return _nRowFrom; }
        }

        /// <summary>終了行(開始行より前でもよい)</summary>
        public int RowTo
        {
            get { return _nRowTo; }
        }

        /// <summary>0:選択 1:解除</summary>
        public int Result
        {
            get { return _nResult; }
        }
        #endregion

        /// <summary>
        /// 実行ボタン(開始行・終了行がどちらも 1～最大行番号のときだけ閉じる)
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int nFrom, nTo;
            TextBoxPlus txtError = null;
            // The start box is checked first, so when both are invalid the focus goes to the start
            // box.
            if (!PGotoRow.IsRowInRange(this.txtRowFrom.Text.Trim(), _nMaxRow, out nFrom))
            {
                txtError = this.txtRowFrom;
            }
            else if (!PGotoRow.IsRowInRange(this.txtRowTo.Text.Trim(), _nMaxRow, out nTo))
            {
                txtError = this.txtRowTo;
            }
            else
            {
                _nRowFrom = nFrom;
                _nRowTo = nTo;
                // Fields are written only after both rows pass; RowTo is not swapped, so it may be
                // less than RowFrom. Release maps to 1 and select to 0.
                _nResult = this.rdoRelease.Checked ? 1 : 0;
                this.DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(string.Format("行番号は 1～{0} の範囲で入力してください。", _nMaxRow), _strCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            txtError.Focus();
            txtError.SelectAll();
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
