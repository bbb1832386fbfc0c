/*
 * Lets the user choose which labels belong to one shape code. The constructor lists every key of
 * the caller's SortedList as a check box, the Load handler then ticks the ones the server already
 * holds for that code, and the OK handler sends the full ticked set to
 * ServiceApi.UpdateMasterTable. Load depends on the constructor having filled the items, since
 * ticking works by finding each stored label among them. The caller's list is only read, never
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// ラベルの編集画面。形状に付けるラベルをチェックで選び、形状のラベルを置き換える。
    /// </summary>
    public partial class PShapeLabelEdit : BaseForm
    {
        /// <summary>形状コード</summary>
        private string _strKeijyouCD;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="items">ラベルの一覧</param>
        /// <param name="strKeijyouCD">形状コード</param>
        public PShapeLabelEdit(SortedList<string, string> items, string strKeijyouCD)
        {
            InitializeComponent();
            _strKeijyouCD = strKeijyouCD;
            this.lblKeijyouCD.Text = strKeijyouCD;
            // A null list gives an empty check list, so nothing is ticked on load and OK sends an
            // empty array.
            if (items != null)
            {
                foreach (KeyValuePair<string, string> item in items)
                {
                    this.clbLabels.Items.Add(item.Key);
                }
            }
        }

        /// <summary>
        /// 画面ロード(形状に付いているラベルにチェックを付ける)
        /// </summary>
        private void PShapeLabelEdit_Load(object sender, EventArgs e)
        {
            try
            {
                AM36KLBLDC dc = new AM36KLBLDC();
                dc.AM36001 = _strKeijyouCD;
                // Only AM36001 is set, and the result is read from a table named "AM36KLBL".
                DataSet ds = ServiceApi.GetAM36KLBLList(dc);
                // A null DataSet or one without that table leaves every item unticked instead of
                // failing.
                if (ds != null && ds.Tables.Contains("AM36KLBL"))
                {
                    foreach (DataRow dr in ds.Tables["AM36KLBL"].Rows)
                    {
                        // The stored value is trimmed before matching, and IndexOf needs an exact
                        // string match; a stored label missing from the caller's list gives -1,
                        // stays unticked and is left out of the array sent on the next OK.
                        int nIndex = this.clbLabels.Items.IndexOf(PFunc.ObjectToString(dr["AM36002"]).Trim());
                        if (nIndex >= 0)
                        {
                            this.clbLabels.SetItemChecked(nIndex, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the dialog still opens, with whatever ticks were set
                // before the failure.
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 確定ボタン(形状のラベルをチェックしたものに置き換える)
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The array is sized to the ticked count and filled in list order, e.g. ticking
                // the 2nd and 4th of five items gives a two-element array.
                string[] labels = new string[this.clbLabels.CheckedItems.Count];
                this.clbLabels.CheckedItems.CopyTo(labels, 0);

                AM36KLBLDC dc = new AM36KLBLDC();
                dc.IsNew = false;
                dc.AM36001 = _strKeijyouCD;
                // The whole ticked set is sent, not the difference from what was loaded.
                dc.Labels = labels;
                if (ServiceApi.UpdateMasterTable(dc))
                {
                    // Closes the modal dialog with OK; on failure it stays open so the user can
                    // retry.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    ErrMsg = new NCFrameWork.ErrorMessage("CM00605");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and reported with the same message as a false return.
                Log.WriteExceptionLog(ex);
                ErrMsg = new NCFrameWork.ErrorMessage("CM00605");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, so a modal ShowDialog returns Cancel.
            Close();
        }
    }
}
