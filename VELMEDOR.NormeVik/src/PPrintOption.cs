/*
 * Dialog that collects print choices for the processing detail report and packs them into three
 * integers for the caller. The caller sets Betuzu and AM05DC before ShowDialog. The load handler
 * shows the site text and enables the 別図 box only when Betuzu is true, and the OK handler encodes
 * the boxes and radio buttons into Result, CutResult and ResultLoss. Closing by any path other
 * than OK leaves Result at -1, which the caller treats as cancel.
 */
using System;
using System.Windows.Forms;

using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 印刷の選択画面(加工明細書か切断明細書か、重量・ロスの印字、別図の印刷)
    /// </summary>
    public partial class PPrintOption : BaseForm
    {
        /// <summary>明細の印刷区分(-1:キャンセル)</summary>
        private int _nResult = -1;
        /// <summary>切断明細の印刷区分(-1:切断明細書にしない)</summary>
        private int _nCutResult = -1;
        /// <summary>ロスの印字(1:する 0:しない)</summary>
        private int _nResultLoss = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PPrintOption()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>別図の形状がある(別図を印刷できる)</summary>
        public bool Betuzu { get; set; }

        /// <summary>現場</summary>
        public AM05GENBDC AM05DC { get; set; }

        /// <summary>
        /// 明細の印刷区分: 重量を印字しないと 1、別図を印刷すると 2 を足す(0～3)。-1:キャンセル
        /// </summary>
        public int Result
        {
            // Read this only after the dialog has closed; it stays -1 until the OK button runs.
            get { return _nResult; }
        }

        /// <summary>
        /// 切断明細書の印刷区分(Result と同じ区分)。-1:加工明細書
        /// </summary>
        public int CutResult
        {
            // Either equals Result exactly or is -1, so the cut report gets the same weight and 別図
            // flags.
            get { return _nCutResult; }
        }

        /// <summary>ロスの印字(1:する 0:しない)</summary>
        public int ResultLoss
        {
            get { return _nResultLoss; }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード
        /// </summary>
        private void PPrintOption_Load(object sender, EventArgs e)
        {
            // AM05DC is optional; when it is null the name label keeps its designer text.
            if (AM05DC != null)
            {
                // The two fields are joined with a full-width space and trimmed. When AM05002 is
                // empty the leading full-width space is removed too, because Trim strips Unicode
                // whitespace.
                this.lblGenbaName.Text = string.Format("{0}　{1}", AM05DC.AM05002, AM05DC.AM05003).Trim();
            }
            // 別図の形状がないときは別図を印刷できない
            this.chkBetuzu.Enabled = Betuzu;
            // The box starts ticked whenever it can be used, so 別図 printing is the default when
            // available.
            this.chkBetuzu.Checked = Betuzu;
        }

        /// <summary>
        /// 印刷ボタン
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Weight off adds 1 and an enabled, ticked 別図 box adds 2, giving 0 to 3. Weight
            // printed with 別図 ticked gives 0 + 2 = 2; weight off without 別図 gives 1. The Enabled
            // test keeps the 2 out when Betuzu was false.
            _nResult = (this.chkJyuuryou.Checked ? 0 : 1) + (this.chkBetuzu.Enabled && this.chkBetuzu.Checked ? 2 : 0);
            // When the cut report is chosen the same code is copied; otherwise -1 is stored.
            _nCutResult = this.rdoCutDetail.Checked ? _nResult : -1;
            _nResultLoss = this.chkLoss.Checked ? 1 : 0;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 戻るボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Resets Result so an earlier OK on the same instance cannot show through. CutResult
            // and ResultLoss are left as they were, so callers check Result first.
            _nResult = -1;
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
