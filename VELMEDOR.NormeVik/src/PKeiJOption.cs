/*
 * Lets the user pick a default for one dimension: none, the same as another dimension of the same
 * kind, or a fixed whole number. The caller sets OutAM37KOPTDC and LensAngleKbn and fills
 * ListItems before the form loads. Load turns ListItems into combo rows and shows the current
 * default. OK writes a new record back to OutAM37KOPTDC, and only when the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 寸法の既定値画面(形状オプション)。寸法の既定値を、同じ種類の他の寸法と同じにするか、値にするか指定する。
    /// 結果は OutAM37KOPTDC(AM37003 0:他の寸法 1:値、AM37004 寸法の番号か値。0 は指定なし)。
    /// </summary>
    public partial class PKeiJOption : BaseForm
    {
        /// <summary>寸法記号(番号 1～15)</summary>
        private static readonly string[] SUNPOU_NAME = { "", "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };
        /// <summary>寸法の既定値</summary>
        private AM37KOPTDC _am37DC = new AM37KOPTDC();
        /// <summary>選べる寸法</summary>
        private List<KeiJOptionStruct> _lstItems = new List<KeiJOptionStruct>();
        /// <summary>選べる寸法の番号(コンボの並び順)</summary>
        private List<int> _lstNo = new List<int>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PKeiJOption()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>寸法の既定値(渡した値を表示し、OK で閉じたとき入力した値)</summary>
        public AM37KOPTDC OutAM37KOPTDC
        {
            // Returns the record given by the caller until OK succeeds, then returns the new
            // record built in btnOk_Click.
            get { return _am37DC; }
            set { _am37DC = value; }
        }

        /// <summary>寸法の種類(1:長さ 2:角度 3:角度値)。ListItems のどの番号を使うか</summary>
        public int LensAngleKbn { get; set; }

        /// <summary>既定値にできる他の寸法(同じ種類のもの)</summary>
        public List<KeiJOptionStruct> ListItems
        {
            get { return _lstItems; }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード
        /// </summary>
        private void PKeiJOption_Load(object sender, EventArgs e)
        {
            // Clamps AM37002 into 0..15 so the array index never goes out of range, e.g. 20
            // becomes 15 and -1 becomes 0.
            this.lblSunpouName.Text = SUNPOU_NAME[Math.Max(0, Math.Min(15, _am37DC.AM37002))];
            // Any value other than 2 or 3 is shown as a length.
            this.lblKind.Text = LensAngleKbn == 2 ? "(角度)" : LensAngleKbn == 3 ? "(角度値)" : "(長さ)";
            this.cboSunpou.Items.Clear();
            _lstNo.Clear();
            foreach (KeiJOptionStruct item in _lstItems)
            {
                // Picks the field of the item that matches the kind, e.g. with LensAngleKbn 2 the
                // Angle field is used.
                int nNo = LensAngleKbn == 2 ? item.Angle : LensAngleKbn == 3 ? item.AngleValue : item.Len;
                // Keeps only numbers 1..15 and skips repeats, so items with Angle 3, 3, 0 and 7
                // give _lstNo [3, 7] and two combo rows, in the same order.
                if (nNo >= 1 && nNo <= 15 && !_lstNo.Contains(nNo))
                {
                    _lstNo.Add(nNo);
                    this.cboSunpou.Items.Add(SUNPOU_NAME[nNo]);
                }
            }
            // With no candidate dimension the same-as option cannot be chosen, which keeps
            // btnOk_Click from indexing an empty _lstNo.
            this.rdoSame.Enabled = _lstNo.Count > 0;

            // 今の既定値を表示する
            if (_am37DC.AM37004 <= 0)
            {
                this.rdoNone.Checked = true;
            }
            else if (_am37DC.AM37003 == 0 && _lstNo.Contains(_am37DC.AM37004))
            {
                this.rdoSame.Checked = true;
                // The combo holds only display text, so the saved number is found by its position
                // in _lstNo, e.g. 7 in [3, 7] selects row 1.
                this.cboSunpou.SelectedIndex = _lstNo.IndexOf(_am37DC.AM37004);
            }
            else if (_am37DC.AM37003 != 0)
            {
                this.rdoValue.Checked = true;
                this.txtValue.Text = _am37DC.AM37004.ToString();
            }
            else
            {
                // A same-as default whose number is not among the candidates falls back to none.
                this.rdoNone.Checked = true;
            }
            // Called directly because rdoNone is already checked by the designer, and re-checking
            // it raises no CheckedChanged, so the enabled states would otherwise not be set.
            rdo_CheckedChanged(sender, e);
        }

        /// <summary>
        /// 指定の方法を変えた場合
        /// </summary>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            this.cboSunpou.Enabled = this.rdoSame.Checked;
            this.txtValue.Enabled = this.rdoValue.Checked;
            // Selects the first row when same-as is chosen with nothing selected, so OK always
            // finds a valid index.
            if (this.rdoSame.Checked && this.cboSunpou.SelectedIndex < 0 && this.cboSunpou.Items.Count > 0)
            {
                this.cboSunpou.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 確定ボタン
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The new record carries only AM37001 and AM37002 over; with none chosen, AM37003 and
            // AM37004 stay as the new object holds them.
            AM37KOPTDC dc = new AM37KOPTDC();
            dc.AM37001 = _am37DC.AM37001;
            dc.AM37002 = _am37DC.AM37002;
            if (this.rdoSame.Checked)
            {
                dc.AM37003 = 0;
                // Maps the combo row back to its dimension number through _lstNo.
                dc.AM37004 = _lstNo[this.cboSunpou.SelectedIndex];
            }
            else if (this.rdoValue.Checked)
            {
                int nValue = PFunc.StringToInt(this.txtValue.Text, 0);
                // 0 is passed as the fallback, so empty or unreadable text, like an explicit 0, is
                // rejected and the dialog stays open.
                if (nValue <= 0)
                {
                    ErrMsg = new NCFrameWork.ErrorMessage("CM00601", "値");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtValue.Focus();
                    return;
                }
                dc.AM37003 = 1;
                dc.AM37004 = nValue;
            }
            // Replaced only on success, so cancelling or an error leaves the caller's record as it
            // was.
            _am37DC = dc;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 戻るボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
