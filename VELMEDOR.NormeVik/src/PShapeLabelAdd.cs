/*
 * Lets the user add one label name and record it on the server. The constructor fills a read-only
 * list box from the caller's SortedList, and the OK handler trims the typed name, rejects it if
 * empty or already in that list, then sends a new AM36KLBLDC record to
 * ServiceApi.UpdateMasterTable. Only when that call returns true is the name added to the same
 * SortedList and the dialog closed with OK, so the caller sees the new entry through Labels. Any
 * failure leaves the list unchanged and keeps the dialog open with an error message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// ラベルの追加画面。新しいラベル名をラベルの一覧(形状コード '0000')に登録し、Labels に加える。
    /// </summary>
    public partial class PShapeLabelAdd : BaseForm
    {
        /// <summary>ラベルの一覧(呼出し側のものをそのまま使う)</summary>
        private SortedList<string, string> _lstLabels;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="items">今のラベルの一覧</param>
        public PShapeLabelAdd(SortedList<string, string> items)
        {
            InitializeComponent();
            // A null argument becomes an empty list so the later ContainsKey and Add calls have an
            // object to work on; otherwise the caller's own list is kept, so a successful add
            // changes it in place.
            _lstLabels = items ?? new SortedList<string, string>();
            foreach (KeyValuePair<string, string> item in _lstLabels)
            {
                // Only the keys are shown, in the list's key order.
                this.lsbLabels.Items.Add(item.Key);
            }
        }

        /// <summary>
        /// ラベルの一覧(追加したラベルを含む)
        /// </summary>
        public SortedList<string, string> Labels
        {
            get { return _lstLabels; }
        }

        /// <summary>
        /// 確定ボタン(ラベルを登録する)
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Trimming before both checks makes "  A " and "A" the same label, and the trimmed
                // text is what gets stored.
                string strLabel = this.txtLabel.Text.Trim();
                if (PFunc.IsEmpty(strLabel))
                {
                    ErrMsg = new NCFrameWork.ErrorMessage("CM00601", "ラベル");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtLabel.Focus();
                    return;
                }
                // Checking here, before the server call, also keeps the later Add from throwing
                // ArgumentException on a duplicate key.
                if (_lstLabels.ContainsKey(strLabel))
                {
                    MessageBox.Show(string.Format("ラベル「{0}」は既に登録されています。", strLabel), MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtLabel.Focus();
                    this.txtLabel.SelectAll();
                    return;
                }

                AM36KLBLDC dc = new AM36KLBLDC();
                dc.IsNew = true;
                dc.AM36001 = "0000";
                dc.AM36002 = strLabel;
                if (ServiceApi.UpdateMasterTable(dc))
                {
                    // The local list changes only after the server reports success; key and value
                    // are both the label text.
                    _lstLabels.Add(strLabel, strLabel);
                    // Setting DialogResult on a modal form closes it and makes ShowDialog return
                    // OK.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    ErrMsg = new NCFrameWork.ErrorMessage("CM00603");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and reported with the same message as a false return.
                Log.WriteExceptionLog(ex);
                ErrMsg = new NCFrameWork.ErrorMessage("CM00603");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the early returns for empty or duplicate input, so
                // the wait cursor is always cleared.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // DialogResult is not set here, so a modal ShowDialog returns Cancel; Esc also reaches
            // this handler because the button is the form's CancelButton.
            Close();
        }
    }
}
