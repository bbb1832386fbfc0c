/*
 * Lets the user delete several shape labels at once, taking them from a sorted list of label keys.
 * The constructor stores the caller's SortedList by reference and lists its keys in key order. The
 * OK button stays disabled until at least one key is selected. On OK the selected keys go to
 * ServiceApi.DeleteMasterTable in one request. Only if that call returns true are those keys
 * removed from the shared list, which the caller then sees through Labels, and the dialog closes
 * with OK.
 */
namespace VELMEDOR.NormeVik
{
    using C1.Win.C1FlexGrid;
    using VELMEDOR.DINServerObject;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class PShapeLabelDel : BaseForm
    {

        #region - 宣言 -

        /// <summary>
        /// Returns the same list instance the constructor received, so removals on OK also change
        /// the caller's list.
        /// </summary>
        public SortedList<string, string> Labels
        {
            get
            {
                return _lstLabels;
            }
        }

        /// <summary>
        /// The constructor replaces this initial empty list with the caller's list.
        /// </summary>
        private SortedList<string, string> _lstLabels = new SortedList<String, String>();
        private System.ComponentModel.IContainer components;
        private ListBox lsbLabels;
        private Button btnOk;
        private Button btnClose;

        #endregion

        #region - 初期処理／終了処理 -

        public PShapeLabelDel(SortedList<string, string> items)
        {
            InitializeComponent();

            _lstLabels = items;

            foreach (KeyValuePair<string, string> item in items)
            {
                // Only keys are shown; the list's values are never displayed or sent to the
                // server.
                lsbLabels.Items.Add(item.Key);
            }
        }

        #endregion

        #region - イベント -

        private void lsbLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list box uses MultiSimple selection, so each click toggles an item, and this
            // keeps OK enabled only while something is selected.
            if (lsbLabels.SelectedItems.Count > 0)
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }
        }

        /// <summary>
        /// 確定押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                // This check repeats the enable rule in case the button is triggered with nothing
                // selected.
                if (lsbLabels.SelectedItems.Count > 0)
                {
                    String[] selected = new string[lsbLabels.SelectedItems.Count];

                    // Copies the selected keys into a string array for the deletion request.
                    lsbLabels.SelectedItems.CopyTo(selected, 0);

                    AM36KLBLDC dcConditon = new AM36KLBLDC();
                    dcConditon.Labels = selected;

                    // The local list changes only after the server reports success, so on failure
                    // it still matches the server.
                    if (ServiceApi.DeleteMasterTable(dcConditon))
                    {
                        // Items are removed from the dictionary, not from the list box, so
                        // enumerating SelectedItems is not disturbed.
                        foreach (object item in lsbLabels.SelectedItems)
                        {
                            _lstLabels.Remove(item.ToString());
                        }

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // A false result gets the same failure message as an exception, and the
                        // dialog stays open so the user can try again.
                        ErrMsg = new NCFrameWork.ErrorMessage("CM00405");           //{0}の更新に失敗しました
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    ErrMsg = new NCFrameWork.ErrorMessage("CM00406");               // {0}を選択してください
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    lsbLabels.Focus();
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and shown as the same update failure, and the cursor is
                // reset in the finally block.
                Log.WriteExceptionLog(ex);
                ErrMsg = new NCFrameWork.ErrorMessage("CM00405");                   // {0}の更新に失敗しました
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 閉じる押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing here never sets DialogResult to OK, so the caller can tell that nothing was
            // deleted.
            Close();
        }


        #endregion

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが Dispose されている場合 true、Dispose されていない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lsbLabels = new System.Windows.Forms.ListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsbLabels
            // 
            this.lsbLabels.FormattingEnabled = true;
            this.lsbLabels.ItemHeight = 12;
            this.lsbLabels.Location = new System.Drawing.Point(12, 12);
            this.lsbLabels.Name = "lsbLabels";
            this.lsbLabels.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lsbLabels.Size = new System.Drawing.Size(180, 208);
            this.lsbLabels.TabIndex = 10;
            this.lsbLabels.SelectedIndexChanged += new System.EventHandler(this.lsbLabels_SelectedIndexChanged);
            // 
            // btnOk
            // 
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(36, 237);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 20;
            this.btnOk.Text = "確定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(117, 237);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PShapeLabelDel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(204, 268);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lsbLabels);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PShapeLabelDel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ラベルの削除";
            this.ResumeLayout(false);
        }

        #endregion

    }
}
