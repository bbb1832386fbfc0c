/*
 * Shows the site list in a grid and, when the dialog ends with OK, returns the chosen row's site
 * ID and name through GenbaCD and Genba. A caller can set GenbaCD beforehand, and DisplayGenba
 * then selects the row with that ID each time it fills the grid. Every search reloads the full
 * list from ServiceApi and filters it in memory by the text in txtGenba. Pressing Enter runs the
 * search because btnSearch is the form's AcceptButton.
 */
using System;
using System.Data;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 現場問合せ画面(現場の一覧から1件を選ぶ。現場コード・現場名で絞り込める)
    /// </summary>
    public partial class PGenbaList : BaseForm
    {
        /// <summary>現場CD(AM05001)</summary>
        private string _strGenbaCD = "";
        /// <summary>現場名</summary>
        private string _strGenba = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PGenbaList()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>現場CD(AM05001。選んだ現場)</summary>
        public string GenbaCD
        {
            get { return _strGenbaCD; }
            set { _strGenbaCD = value; }
        }

        /// <summary>現場名(選んだ現場)</summary>
        public string Genba
        {
            get { return _strGenba; }
            set { _strGenba = value; }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード(全現場を表示し、今の現場を選ぶ)
        /// </summary>
        private void PGenbaList_Load(object sender, EventArgs e)
        {
            // An empty key shows every site.
            DisplayGenba("");
        }

        /// <summary>
        /// 検索ボタン
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // DisplayGenba logs its own exceptions, so the finally here only has to restore
                // the cursor.
                DisplayGenba(this.txtGenba.Text.Trim());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 一覧のダブルクリック(確定と同じ)
        /// </summary>
        private void fgdGenba_DoubleClick(object sender, EventArgs e)
        {
            // Goes through btnOk so the same row check and result assignment apply.
            this.btnOk.PerformClick();
        }

        /// <summary>
        /// 確定ボタン
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Rows below Rows.Fixed are header rows, so this requires a data row to be selected;
            // with none, a message is shown and the dialog stays open.
            if (this.fgdGenba.Row >= this.fgdGenba.Rows.Fixed)
            {
                // The returned ID comes from the hidden AM05001 column, not from the site code
                // shown in AM05002.
                _strGenbaCD = PFunc.ObjectToString(this.fgdGenba.GetData(this.fgdGenba.Row, "AM05001"));
                _strGenba = PFunc.ObjectToString(this.fgdGenba.GetData(this.fgdGenba.Row, "AM05003")).TrimEnd();
                // Setting DialogResult closes the modal dialog with OK.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                ErrMsg = new ErrorMessage("CM00120");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.fgdGenba.Focus();
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 現場の一覧を表示する(strKey が空でなければ、現場コードか現場名にそれを含む現場だけ)
        /// </summary>
        private void DisplayGenba(string strKey)
        {
            try
            {
                // Redraw is off while rows are added one by one and is switched back on in
                // finally, including after the early return.
                this.fgdGenba.Redraw = false;
                // Setting Count to the fixed-row count removes all data rows and keeps the header.
                this.fgdGenba.Rows.Count = this.fgdGenba.Rows.Fixed;
                // The whole list is fetched each time with a null argument; narrowing by strKey
                // happens below in memory.
                DataSet ds = ServiceApi.GetAM05GENBDCList(null);
                if (ds == null || ds.Tables.Count == 0)
                {
                    return;
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string strCode = PFunc.ObjectToString(dr["AM05002"]).Trim();
                    string strName = PFunc.ObjectToString(dr["AM05003"]).Trim();
                    // A row is kept when the key is empty or occurs in its code or its name,
                    // ignoring case. Example: key "ab" keeps code "AB12" and name "Xab" but drops
                    // code "C3" named "Yd".
                    if (!PFunc.IsEmpty(strKey) && strCode.IndexOf(strKey, StringComparison.OrdinalIgnoreCase) < 0 && strName.IndexOf(strKey, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        continue;
                    }
                    // Count grows by one per kept row, so nRow is the index of the row just added.
                    int nRow = this.fgdGenba.Rows.Count;
                    this.fgdGenba.Rows.Count = nRow + 1;
                    this.fgdGenba.SetData(nRow, "AM05001", PFunc.ObjectToString(dr["AM05001"]));
                    this.fgdGenba.SetData(nRow, "AM05002", strCode);
                    this.fgdGenba.SetData(nRow, "AM05003", strName);
                    this.fgdGenba.SetData(nRow, "AM05004", PFunc.ObjectToString(dr["AM05004"]).Trim());
                    this.fgdGenba.SetData(nRow, "AM05005", PFunc.ObjectToString(dr["AM05005"]).Trim());
                    // 今の現場を選んでおく
                    if (PFunc.ObjectToString(dr["AM05001"]) == _strGenbaCD)
                    {
                        // The untrimmed AM05001 value is compared with _strGenbaCD; if several
                        // rows match, the last one stays selected.
                        this.fgdGenba.Row = nRow;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the grid keeps whatever rows were added before the exception.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdGenba.Redraw = true;
            }
        }
    }
}
