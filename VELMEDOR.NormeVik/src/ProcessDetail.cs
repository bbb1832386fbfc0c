/*
 * Edits one detail row inside a fixed 575×80 WinForms user control. The row has a Keijyou code
 * with its picture and up to fifteen cut-size slots, plus Hanti, Kyoudo and Kei codes, a length,
 * Honsu, Jyuuryou and two comment pairs. The host first assigns the master hashtables and tables,
 * the previous row and the flags, then sets Row, which fills the boxes and runs UIInit to look
 * everything up. Each box's Validating handler checks its code against the masters, may cancel the
 * focus change, and recomputes the length from the Keijyou formula, Jyuuryou and the cut/bend
 * category. The Row getter copies the box values back into the same DetailRow.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VELMEDOR.NCFrameWork;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// Most getters read the live text of their box rather than the backing field, so callers see
    /// what is typed before that box has validated. The backing string fields mostly cache the last
    /// value read or set, and UIInit reads those caches.
    /// </summary>
    public class ProcessDetail : UserControl
    {
        #region 宣言

        /// <summary>
        /// Shared helper for emptiness tests, string and number conversions, config reads and image
        /// loading; nearly every method here goes through it.
        /// </summary>
        private NCPublicFunction _pFunc = new NCPublicFunction();
        /// <summary>
        /// Process-wide logger. The event handlers catch every exception and log it here instead of
        /// rethrowing, so a failure part-way through a handler leaves e.Cancel and any fields
        /// already changed as they were.
        /// </summary>
        private NCLogger _logger = NCLogger.GetInstance();
        /// <summary>
        /// A new ErrorMessage is created each time a message is needed (tooltip, length check,
        /// several-Kyoudo notice, formula error), so this only holds the most recent one.
        /// </summary>
        private ErrorMessage _errMsg;
        /// <summary>
        /// Detached row whose sixteen string columns AM33073 to AM33088 are built in the
        /// constructor; SetKeijyouInfo copies the same-named columns of the matched Keijyou master
        /// row into it.
        /// </summary>
        private DataRow _rowHataraki;
        /// <summary>
        /// Queried with AM44002 &gt;= the entered length during whole-row validation; an empty
        /// result fails the row with message CM00174.
        /// </summary>
        private DataTable _dtTekizaiMst;
        /// <summary>
        /// Keijyou master rows (DataRow values), keyed by the code exactly as the KeijyouCD getter
        /// returns it, which is four digits for numeric input.
        /// </summary>
        private Hashtable _htKeijyouMst;
        /// <summary>
        /// Maps a non-numeric Keijyou code to a master row whose column AM33001 gives the key used
        /// in _htKeijyouMst.
        /// </summary>
        private Hashtable _htKeijyouKigouMst;
        /// <summary>
        /// Kei master keyed by the three-digit code. It supplies the back colour, display text,
        /// minimum size (AM32006) and unit Jyuuryou (AM32005).
        /// </summary>
        private Hashtable _htKeiMst;
        /// <summary>
        /// Hinsyu master keyed by Hinsyu code; only column AM30005 is read, for HinsyuShortCD.
        /// </summary>
        private Hashtable _htHinsyuMst;
        /// <summary>
        /// Kyoudo master keyed by the five-digit code; it supplies display code AM31002 and back
        /// colour AM31004.
        /// </summary>
        private Hashtable _htKyoudoMst;
        /// <summary>
        /// Bikou master keyed with a prefix: "3-" plus the code for the first comment pair, "4-"
        /// plus the code for the second. AM13003 holds the comment text.
        /// </summary>
        private Hashtable _htBikouMst;
        /// <summary>
        /// Allowance added to a formula result, keyed "Keijyou-Kei-Hinsyu". StrCalc falls back to
        /// Hinsyu "000"; SetKSize does not.
        /// </summary>
        private Hashtable _htYotyouMst;
        /// <summary>
        /// Allowed Hinsyu (AM43002), Kei (AM43003) and Kyoudo (AM43004) combinations; AM43005 = 1
        /// marks the preferred Kyoudo when several match.
        /// </summary>
        private DataTable _dtGenbaKyoudoMst;
        /// <summary>
        /// Per-slot defaults keyed "Keijyou-Tag", where Tag is 1 to 15. AM37003 = 1 makes AM37004
        /// the size itself; AM37003 = 0 makes AM37004 the number of another slot whose label value
        /// is copied.
        /// </summary>
        private Hashtable _htAM37KOPTMst;
        /// <summary>
        /// Fifteen circled numerals; entry i stands for slot i+1 (txtKS and lblKS with Tag i+1).
        /// They are the placeholders in the Keijyou formula and the text an empty slot shows when
        /// _hatarakiJunFlg is set.
        /// </summary>
        private string[] _strCalCount = new string[] { "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };

        /// <summary>
        /// When false, the edit button is shown; mirrored by the Input property.
        /// </summary>
        private bool _input = true;
        private bool _readOnly = false;
        private int _digitnumber = 1;
        private string _strErrorCaption = "";
        /// <summary>
        /// When true, UIInit makes every entry box read only and the Row setter disables the row
        /// checkbox.
        /// </summary>
        private bool _checkBoxFlg = false;
        /// <summary>
        /// When true, SetKeijyouInfo takes txtKyoudo out of the tab order, and once a Kyoudo code
        /// is filled SetAutoKyoudo moves focus on to txtLength.
        /// </summary>
        private bool _bKyodoTab = false;

        /// <summary>
        /// Backing caches for the properties below. Getters overwrite them from the boxes; UIInit
        /// reads _strKeijyouCD, _strKeiCD, _strKyoudoCD and _strTotalSize as last set.
        /// </summary>
        private string _strHanti = "";
        private string _strKeijyouCD = "";
        private string _strImage = "";
        private string _strKeiCD = "";
        /// <summary>
        /// Decorated Kei text built by SetKeiInfo; txtKei_Validating puts it back when the code did
        /// not change.
        /// </summary>
        private string _strKeiCD1 = "";
        private string _strKyoudoCD = "";
        private string _strHinsyuCD = "";
        private string _strHinsyuShortCD = "";
        private string _strTotalSize = "";
        private string _strHonsu = "";
        private string _strJyuuryou = "";
        private string _strCutBendkubun = "";
        private string _strCommentCD = "";
        private string _strComment = "";
        private string _strCommentCD2 = "";
        private string _strComment2 = "";
        /// <summary>
        /// Defaults for the second comment pair, offered by txtDetail_Enter and SetKeijyouInfo when
        /// the boxes are empty.
        /// </summary>
        private string _strDefCommentCD2 = "";
        private string _strDefComment2 = "";

        /// <summary>
        /// Becomes true once Check is set to true; after that the Check setter only re-checks the
        /// box when the row is complete.
        /// </summary>
        private bool _nCheck = false;
        /// <summary>
        /// Set by the Row setter and cleared when the Keijyou code is validated. While it is true,
        /// SetKeijyouInfo does not put the default second comment into empty boxes.
        /// </summary>
        private bool _nUpCheck = false;
        private int _nShowMode = 0;
        /// <summary>
        /// Caches RowNo, which is parsed from the checkbox caption.
        /// </summary>
        private int _nRow = 0;
        /// <summary>
        /// Rows per page. With _nPageRowEnd and the DetailRow's DetailCount it decides where a
        /// blank row may be left.
        /// </summary>
        private int _nPageRowCount = 7;
        private int _nPageRowEnd = 0;
        /// <summary>
        /// Fifteen slot descriptors (UsingKbn, CutSize, LengthAngleKbn, X, Y) filled from the
        /// Keijyou master; CutSize is refreshed from the boxes whenever UsingInfo is read.
        /// </summary>
        private USINGINFO[] _usingInfo;
        /// <summary>
        /// The DetailRow being edited, set through Row. Many handlers use it without a null test,
        /// so Row must be assigned before the user can edit.
        /// </summary>
        private DetailRow _row;
        /// <summary>
        /// Last entered main or size box. It starts as a box that is not a child of this control,
        /// so the Contains tests fail until a box has been entered.
        /// </summary>
        private TextBoxPlus _activeTextBox = new TextBoxPlus();
        private TextBoxPlus _bactiveTextBox;
        /// <summary>
        /// Results of the last validation run, read by IsRowValidated and IsRowValidated2; the
        /// field handlers also write _bIsRowValidated.
        /// </summary>
        private bool _bIsRowValidated = true;
        private bool _bIsRowValidated2 = true;
        private bool _bIsRowBlank = false;
        private bool _bIsRowAllData = false;
        /// <summary>
        /// Keijyou formula from AM33011, converted to half-width characters, in which circled
        /// numerals stand for slot sizes, e.g. "①+②". Empty means no automatic length.
        /// </summary>
        private string _strCalculation = "";
        /// <summary>
        /// Minimum size from the Kei master; 0 turns off both the red slot marking and the minimum
        /// length check.
        /// </summary>
        private int _nMinSize = 0;
        /// <summary>
        /// Bend count AM33009 of the current Keijyou; any value above 0 selects category "2" or "4"
        /// in CalCutBendkubun.
        /// </summary>
        private int _nBendTimes = 0;
        /// <summary>
        /// Unit Jyuuryou of the current Kei, passed with length and Honsu to BaseForm.CalcJyuuryou.
        /// </summary>
        private decimal _nUnitJyuuryou = 0;
        /// <summary>
        /// Carry-over switches from the host, keyed by names such as 形状, 働き, 径 or 本数. A value of
        /// "1" copies that field from _prerow when its empty box is entered.
        /// </summary>
        private Hashtable _htFlg;
        /// <summary>
        /// When true, a slot left at zero shows its circled numeral in text mode; entering the slot
        /// switches it back to integer input.
        /// </summary>
        private bool _hatarakiJunFlg = false;
        /// <summary>
        /// The previous row: source of carried-over values, and of the flip bits when the same
        /// Keijyou code is reused.
        /// </summary>
        private DetailRow _prerow = new DetailRow();
        /// <summary>
        /// Keijyou code last accepted or loaded; exposed as KeijyouChange.
        /// </summary>
        private string _strKeijyouChange = "";
        /// <summary>
        /// Set to true whenever a handler changes a value that affects the row's results. This
        /// control never sets it back to false; ChargeFlg exposes it.
        /// </summary>
        private bool _bChargeFlg = false;
        /// <summary>
        /// When true, the Keijyou and whole-row validation handlers clear e.Cancel in their finally
        /// blocks, so leaving is never blocked.
        /// </summary>
        public bool flag = false;
        /// <summary>
        /// When true, SetKeijyouInfo keeps txtHantiNo out of the tab order even when the Keijyou
        /// enables it.
        /// </summary>
        private bool _hantiNoFlg = false;
        /// <summary>
        /// When true, SetKeijyouInfo removes all four comment boxes from the tab order.
        /// </summary>
        private bool _honsuFlg = false;
        /// <summary>
        /// One-shot: when set, the next SetAutoKyoudo skips its tab and focus moves and clears the
        /// flag.
        /// </summary>
        private bool _bKyodoTabNG = false;
        /// <summary>
        /// A Keijyou master row whose AM33005 is non-empty and matches none of these letters is
        /// treated as not found; with "TZ", rows with T or Z pass. Defaults to "Z".
        /// </summary>
        private string _strKakouHouhou = "Z";

        /// <summary>
        /// Flip state as bits, 1 = left-right and 2 = top-bottom, so 0 to 3. InversionImage
        /// re-applies it whenever a Keijyou picture is loaded.
        /// </summary>
        private int _nInversionKbn = 0;
        /// <summary>
        /// When true, a click on the row checkbox is undone at once; the Check setter clears it.
        /// </summary>
        private bool bcheck = false;
        private bool _bWeightRound = false;

        #endregion 宣言

        #region EventHandler

        /// <summary>
        /// Raised by OnEditDetail when the edit button is clicked on a complete row; the args carry
        /// RowNo.
        /// </summary>
        public delegate void EditDetailEventerHandler(object sender, DetailEventArgs e);
        public event EditDetailEventerHandler EditDetail;
        /// <summary>
        /// Raised after each wired box validates and after the row checkbox changes; it passes this
        /// control, the source control and RowNo.
        /// </summary>
        public delegate void EventHandler(object sender, object sender2, int rowNo);
        public event EventHandler UItxtValidated;
        /// <summary>
        /// Raised when btnNext gains focus, passing this control's ActiveControl at that moment.
        /// </summary>
        public delegate void EventHandlerNext(object sender);
        public event EventHandlerNext UIHantiControlNext;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// Routes every entry box, the checkbox and the three flip/reset buttons to UItxt_Validated
        /// so the host hears of each completed edit. It also gives the slot boxes a border and
        /// prepares _rowHataraki.
        /// </summary>
        public ProcessDetail()
        {
            InitializeComponent();
            this.txtKeijyouCD.Validated += new System.EventHandler(UItxt_Validated);
            this.txtHantiNo.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS1.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS2.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS3.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS4.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS5.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS6.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS7.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS8.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS9.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS10.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS11.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS12.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS13.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS14.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKS15.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKyoudo.Validated += new System.EventHandler(UItxt_Validated);
            this.txtKei.Validated += new System.EventHandler(UItxt_Validated);
            this.txtLength.Validated += new System.EventHandler(UItxt_Validated);
            this.txtHonsu.Validated += new System.EventHandler(UItxt_Validated);
            this.txtJyuryou.Validated += new System.EventHandler(UItxt_Validated);
            this.txtCommentCD.Validated += new System.EventHandler(UItxt_Validated);
            this.txtComment.Validated += new System.EventHandler(UItxt_Validated);
            this.txtCommentCD2.Validated += new System.EventHandler(UItxt_Validated);
            this.txtComment2.Validated += new System.EventHandler(UItxt_Validated);
            this.chkRowNo.Validated += new System.EventHandler(UItxt_Validated);
            this.btnTopBottom.Validated += new System.EventHandler(UItxt_Validated);
            this.btnLeftRight.Validated += new System.EventHandler(UItxt_Validated);
            this.btnDefault.Validated += new System.EventHandler(UItxt_Validated);
            // The designer leaves the slot boxes borderless; a single border makes a box stand out
            // while it sits over its label.
            this.txtKS1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKS15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // Keeps the edit button in step with the default of _input.
            btnEdit.Visible = !_input;

            #region 働き順を初期化
            // Column names run from AM33073 (i = 0) to AM33088 (i = 15), matching the columns
            // SetKeijyouInfo copies.
            DataTable dt = new DataTable();
            for (int i = 0; i < 16; i++)
            {
                dt.Columns.Add("AM330" + (i + 73), typeof(string));
            }
            _rowHataraki = dt.NewRow();
            #endregion
        }
        #endregion

        #region プロパティ

        public bool BCheck
        {
            get
            {
                return this.bcheck;
            }
            set
            {
                this.bcheck = value;
            }
        }


        /// <summary>
        /// True only when all eleven main boxes are empty; the size slots are not looked at.
        /// </summary>
        public bool InputFlag
        {
            get
            {
                if (!_pFunc.IsEmpty(this.txtKeijyouCD.Text) ||
                    !_pFunc.IsEmpty(this.txtHantiNo.Text) ||
                    !_pFunc.IsEmpty(this.txtKyoudo.Text) ||
                    !_pFunc.IsEmpty(this.txtKei.Text) ||
                    !_pFunc.IsEmpty(this.txtLength.Text) ||
                    !_pFunc.IsEmpty(this.txtHonsu.Text) ||
                    !_pFunc.IsEmpty(this.txtJyuryou.Text) ||
                    !_pFunc.IsEmpty(this.txtCommentCD.Text) ||
                    !_pFunc.IsEmpty(this.txtComment.Text) ||
                    !_pFunc.IsEmpty(this.txtCommentCD2.Text) ||
                    !_pFunc.IsEmpty(this.txtComment2.Text))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Letters checked against each Keijyou master row's AM33005 by the Keijyou validation and
        /// SetKeijyouInfo.
        /// </summary>
        public string KakouHouhou
        {
            get
            {
                return _strKakouHouhou;
            }
            set
            {
                _strKakouHouhou = value;
            }
        }

        public int Digitnumber
        {
            get { return _digitnumber; }
            set { _digitnumber = value; }
        }

        public bool WeightRound
        {
            get
            {
                return _bWeightRound;
            }
            set
            {
                _bWeightRound = value;
            }
        }

        /// <summary>
        /// Category "1" to "4" from CalCutBendkubun; the Row getter copies it into the DetailRow.
        /// </summary>
        public string CutBendkubun
        {
            get
            {
                return _strCutBendkubun;
            }
            set
            {
                _strCutBendkubun = value;
            }
        }

        /// <summary>
        /// Anything short of a complete row counts as blank here, a half-filled row included.
        /// Reading it also runs IsRowAllData's paste side effect.
        /// </summary>
        public bool IsBlank
        {
            get
            {
                if (this.IsRowAllData == true)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Setting false shows the edit button.
        /// </summary>
        [DefaultValue(true)]
        public bool Input
        {
            get { return _input; }
            set
            {
                _input = value;
                btnEdit.Visible = !value;
            }
        }

        /// <summary>
        /// Applies to direct children only. Every TextBox gets the flag and a Window back colour,
        /// and the button named btnEdit is disabled while read only.
        /// </summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set {
                _readOnly = value;

                foreach (Control c in this.Controls)
                {
                    if (c is TextBox)
                    {
                        TextBox tb = (TextBox)c;
                        tb.ReadOnly = value;
                        tb.BackColor = SystemColors.Window;
                    }
                    else if (c is Button && c.Name.ToUpper() == "BTNEDIT")
                    {
                        c.Enabled = !value;
                    }
                }
            }
        }

        public bool ChargeFlg
        {
            get
            {
                return _bChargeFlg;
            }
            set
            {
                _bChargeFlg = value;
            }
        }

        /// <summary>
        /// Read by UIInit and the Row setter to lock the boxes and the checkbox.
        /// </summary>
        public bool CheckBoxFlg
        {
            get { return _checkBoxFlg; }
            set { _checkBoxFlg = value; }
        }

        public bool HonsuFlg
        {
            get
            {
                return _honsuFlg;
            }
            set
            {
                _honsuFlg = value;
            }
        }

        public bool KyodoTab
        {
            get
            {
                return this._bKyodoTab;
            }
            set
            {
                this._bKyodoTab = value;
            }
        }

        public bool KyodoTabNG
        {
            get
            {
                return this._bKyodoTabNG;
            }
            set
            {
                this._bKyodoTabNG = value;
            }
        }

        public string KeijyouChange
        {
            get
            {
                return _strKeijyouChange;
            }
            set
            {
                _strKeijyouChange = value;
            }
        }

        public bool HantiNoFlg
        {
            get
            {
                return this._hantiNoFlg;
            }
            set
            {
                this._hantiNoFlg = value;
            }
        }

        public bool HatarakiJunFlg
        {
            get
            {
                return _hatarakiJunFlg;
            }
            set
            {
                _hatarakiJunFlg = value;
            }
        }

        public Hashtable HtFlg
        {
            get
            {
                return _htFlg;
            }
            set
            {
                _htFlg = value;
            }
        }

        /// <summary>
        /// Caption used by the error message box in StrCalc.
        /// </summary>
        public string ErrorCaption
        {
            get { return _strErrorCaption; }
            set { _strErrorCaption = value; }
        }

        public int ShowMode
        {
            get { return _nShowMode; }
            set { _nShowMode = value; }
        }

        /// <summary>
        /// Row number that ends the page; a blank row with this number may be left when all rows
        /// fit one page.
        /// </summary>
        public int PageRowEnd
        {
            get
            {
                return _nPageRowEnd;
            }
            set
            { 
                _nPageRowEnd = value; 
            }
        }

        public int PageRowCount
        {
            get
            {
                return _nPageRowCount;
            }
            set
            {
                _nPageRowCount = value;
            }
        }

        /// <summary>
        /// Setting clears bcheck first. Once true has been applied, later sets uncheck the box and
        /// re-apply the value only on a non-blank, complete row. For example, setting true on a row
        /// with no Honsu leaves it unchecked. Each change of Checked runs chkRowNo_CheckedChanged.
        /// </summary>
        public bool Check
        {
            get
            {
                return this.chkRowNo.Checked;
            }
            set
            {
                this.bcheck = false;
                if (_nCheck == true)
                {
                    chkRowNo.Checked = false;
                    if (this.IsRowBlank == false && this.IsRowAllData == true)
                    {
                        chkRowNo.Checked = value;
                        this._nCheck = value;
                    }
                }
                else
                {
                    chkRowNo.Checked = value;
                    this._nCheck = value;
                }
            }
        }

        /// <summary>
        /// Parsed from the checkbox caption, giving 1 if the caption is not a number; the setter
        /// writes the caption.
        /// </summary>
        public int RowNo
        {
            get
            {
                _nRow = _pFunc.StringToInt(this.chkRowNo.Text, 1);
                return _nRow;
            }
            set
            {
                _nRow = value;
                this.chkRowNo.Text = _nRow.ToString();
            }
        }

        public string Hanti
        {
            get
            {
                // Padded to two digits, e.g. "5" becomes "05"; empty stays empty.
                if (!_pFunc.IsEmpty(this.txtHantiNo.Text))
                {
                    _strHanti = this.txtHantiNo.Text.PadLeft(2, '0');
                }
                else
                {
                    _strHanti = "";
                }
                return _strHanti;
            }
            set
            {
                _strHanti = value;
                this.txtHantiNo.Text = _strHanti;
            }
        }

        public string KeijyouCD
        {
            get
            {
                // Numeric input is padded to four digits ("12" becomes "0012"); anything else is
                // kept as typed so it can be looked up as a symbol code.
                if (!_pFunc.IsEmpty(this.txtKeijyouCD.Text))
                {
                    if (_pFunc.IsWholeNumber(this.txtKeijyouCD.Text) == true)
                    {
                        _strKeijyouCD = txtKeijyouCD.Text.PadLeft(4, '0');
                    }
                    else
                    {
                        _strKeijyouCD = txtKeijyouCD.Text;
                    }
                }
                else
                {
                    _strKeijyouCD = "";
                }
                return _strKeijyouCD;
            }
            set
            {
                _strKeijyouCD = value;
                // Clearing the code also clears the formula, so no automatic length is computed.
                if (_pFunc.IsEmpty(_strKeijyouCD))
                {
                    this.txtKeijyouCD.Text = "";
                    _strCalculation = "";
                }
                else
                {
                    this.txtKeijyouCD.Text = _strKeijyouCD;
                }
            }
        }

        public string Image
        {
            get
            {
                return _strImage;
            }
            set
            {
                _strImage = value;
                if (_pFunc.IsEmpty(_strImage))
                {
                    picKeijyou.BackgroundImage = null;
                }
                else
                {
                    // Loads from the Bmp\Shape folder under the parent of the startup folder; an
                    // empty name removes the picture.
                    picKeijyou.BackgroundImage = _pFunc.GetImageFormFile(string.Format(@"{0}\Bmp\Shape\{1}", new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName, _strImage));
                }
            }
        }

        public USINGINFO[] UsingInfo
        {
            get
            {
                // Only visible slots are refreshed: UsingKbn becomes 1 and CutSize takes the
                // digits and minus signs of the box text. A placeholder such as "③" becomes "" and
                // reads as 0. Hidden slots keep their stored values.
                Regex r = new Regex("[^0-9-]");
                if (_usingInfo != null)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        string ctrlName = string.Format("txtKS{0}", i + 1);
                        TextBoxPlus ctrl = (TextBoxPlus)this.Controls.Find(ctrlName, true)[0];
                        if (ctrl.Visible == true)
                        {
                            _usingInfo[i].UsingKbn = 1;
                            _usingInfo[i].CutSize = _pFunc.StringToInt((r.Replace(ctrl.Text, "")), 0);
                        }
                    }
                }
                return _usingInfo;
            }
            set
            {
                _usingInfo = value;
            }
        }

        public string KeiCD
        {
            get
            {
                if (!_pFunc.IsEmpty(this.txtKei.Text))
                {
                    Regex r = new Regex("[^0-9-]");
                    // Display letters are stripped before padding. With short Hinsyu code "S" the
                    // box may show "S13", which reads back as "013".
                    _strKeiCD = r.Replace(this.txtKei.Text, "").PadLeft(3, '0');
                }
                else
                {
                    _strKeiCD = "";
                }
                return _strKeiCD;
            }
            set
            {
                _strKeiCD = value; 
                this.txtKei.Text = _strKeiCD;
                // An empty code also drops the minimum size and unit Jyuuryou, so later
                // calculations use 0.
                if (_pFunc.IsEmpty(_strKeiCD))
                {
                    _nMinSize = 0;
                    _nUnitJyuuryou = 0;
                }
                // Resets the colour that SetKeiInfo may have applied.
                txtKei.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        public string KyoudoCD
        {
            get
            {
                if (!_pFunc.IsEmpty(this.txtKyoudo.Text))
                {
                    Regex r = new Regex("[^0-9-]");
                    // Same stripping with five-digit padding; "345" reads as "00345".
                    _strKyoudoCD = r.Replace(this.txtKyoudo.Text, "").PadLeft(5, '0');
                }
                else
                {
                    _strKyoudoCD = "";
                }
                return _strKyoudoCD;
            }
            set
            {
                _strKyoudoCD = value;
                this.txtKyoudo.Text = _strKyoudoCD;
                this.txtKyoudo.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        public string HinsyuCD
        {
            get
            {
                return _strHinsyuCD;
            }
            set
            {
                _strHinsyuCD = value;
                // Changing the Hinsyu clears the cached short code, so HinsyuShortCD looks it up
                // again.
                _strHinsyuShortCD = "";
            }
        }

        public string HinsyuShortCD
        {
            get
            {
                // Looked up on first read and cached; it stays empty while the master is
                // unassigned or has no row for the code.
                if (_pFunc.IsEmpty(_strHinsyuShortCD) && !_pFunc.IsEmpty(_strHinsyuCD) && _htHinsyuMst != null)
                {
                    object obj = _htHinsyuMst[_strHinsyuCD];
                    if (obj != null)
                    {
                        DataRow dr = (DataRow)obj;
                        _strHinsyuShortCD = _pFunc.ObjectToString(dr["AM30005"]);
                    }
                }
                return _strHinsyuShortCD;
            }
        }

        public string TotalSize
        {
            get
            {
                // "0" and zero-only text read as empty.
                _strTotalSize = SetZeroToSpace(this.txtLength.Text);
                return _strTotalSize;
            }
            set
            {
                _strTotalSize = value;
                this.txtLength.Text = _strTotalSize;
            }
        }

        public string Honsu
        {
            get
            {
                _strHonsu = this.txtHonsu.Text;
                return _strHonsu;
            }
            set
            {
                _strHonsu = value;
                // Zero is shown as an empty box.
                this.txtHonsu.Text = SetZeroToSpace(_strHonsu);
            }
        }

        public string Jyuuryou
        {
            get
            {
                _strJyuuryou = this.txtJyuryou.Text;
                return _strJyuuryou;
            }
            set
            {
                _strJyuuryou = value;
                this.txtJyuryou.Text = SetZeroToSpace(_strJyuuryou);
            }
        }

        public string CommentCD
        {
            get
            {
                // Padded to three digits to match the "3-" key format of the Bikou master.
                if (!_pFunc.IsEmpty(txtCommentCD.Text))
                {
                    _strCommentCD = txtCommentCD.Text.PadLeft(3, '0');
                }
                else
                {
                    _strCommentCD = "";
                }
                return _strCommentCD;
            }
            set
            {
                _strCommentCD = value;
                this.txtCommentCD.Text = _strCommentCD;
            }
        }

        public string Comment
        {
            get
            {
                _strComment = this.txtComment.Text;
                return _strComment;
            }
            set
            {
                _strComment = value;
                this.txtComment.Text = _strComment;
            }
        }

        public string CommentCD2
        {
            get
            {
                if (!_pFunc.IsEmpty(this.txtCommentCD2.Text))
                {
                    // Padded to three digits to match the "4-" key format of the Bikou master.
                    _strCommentCD2 = this.txtCommentCD2.Text.PadLeft(3, '0');
                }
                else
                {
                    _strCommentCD2 = "";
                }
                return _strCommentCD2;
            }
            set
            {
                _strCommentCD2 = value;
                this.txtCommentCD2.Text = _strCommentCD2;
            }
        }

        public string Comment2
        {
            get
            {
                _strComment2 = this.txtComment2.Text;
                return _strComment2;
            }
            set
            {
                _strComment2 = value;
                this.txtComment2.Text = _strComment2;
            }
        }

        public string DefCommentCD2
        {
            set
            {
                _strDefCommentCD2 = value;
            }
            get
            {
                return _strDefCommentCD2;
            }
        }

        public string DefComment2
        {
            get
            {
                return _strDefComment2;
            }
            set
            {
                _strDefComment2 = value;
            }
        }

        /// <summary>
        /// Flip bits copied to and from the DetailRow.
        /// </summary>
        public int InversionKbn
        {
            get
            {
                return _nInversionKbn;
            }
            set
            {
                _nInversionKbn = value;
            }
        }

        public DetailRow PreRow
        {
            set
            {
                _prerow = value;
            }
            get
            {
                return _prerow;
            }
        }

        /// <summary>
        /// Returns the same DetailRow object after copying the current box values into it, so a
        /// read both refreshes and exposes the live row. Jyuuryou is copied as shown, not
        /// recomputed.
        /// </summary>
        public DetailRow Row
        {
            get
            {
                if (_row != null)
                {
                    _row.RowNo = _pFunc.StringToInt(this.chkRowNo.Text, 0);
                    _row.KeijyouImage = this.Image;
                    _row.KeijyouCD = this.KeijyouCD;
                    _row.HantiNo = this.Hanti;
                    _row.UsingInfo = this.UsingInfo;
                    _row.KyodoCD = this.KyoudoCD;
                    _row.Check = this.Check;
                    _row.KeiCD = this.KeiCD;
                    _row.LongLength = this.TotalSize;
                    _row.Honsu = this.Honsu;
                    _row.Weight = this.Jyuuryou;
                    _row.CutBendkubun = this.CutBendkubun;
                    _row.CommentCD = this.CommentCD;
                    _row.Comment = this.Comment;
                    _row.CommentCD2 = this.CommentCD2;
                    _row.Comment2 = this.Comment2;
                    _row.InversionKbn = this.InversionKbn;
                }
                return _row;
            }
            set
            {
                // Fills the boxes from the row in order: code, Hanti, slot sizes, then the other
                // codes and values. UIInit then looks everything up and lays out the slots.
                // Jyuuryou is recomputed rather than read from the row, and Check comes last so
                // its completeness test sees the loaded values.
                _row = value;
                if (_row != null)
                {
                    this.RowNo = _row.RowNo;
                    this.KeijyouCD = _row.KeijyouCD;
                    // Records the loaded code as the accepted one.
                    this.KeijyouChange = this.KeijyouCD;
                    this.Hanti = this.SetZeroToSpace(_row.HantiNo);
                    if (_row.UsingInfo != null)
                    {
                        // Slot boxes and labels get the stored sizes; SetKeijyouImageInfo, run
                        // from UIInit, rewrites them again from the same array.
                        for (int i = 0; i < 15; i++)
                        {
                            string ctrlName = string.Format("txtKS{0}", i + 1);
                            TextBoxPlus ctrl= (TextBoxPlus)this.Controls.Find(ctrlName, true)[0];
                            ctrlName = string.Format("lblKS{0}", i + 1);
                            Label lbl = (Label)this.Controls.Find(ctrlName, true)[0];
                            ctrl.Text = _row.UsingInfo[i].CutSize.ToString();
                            lbl.Text = _row.UsingInfo[i].CutSize.ToString();
                        }
                    }
                    this.UsingInfo = _row.UsingInfo;
                    this.KyoudoCD = _row.KyodoCD;
                    this.KeiCD = _row.KeiCD;
                    this.TotalSize = _row.LongLength;
                    this.Honsu = _row.Honsu;
                    this.CommentCD = _row.CommentCD;
                    this.Comment = _row.Comment;
                    this.CommentCD2 = _row.CommentCD2;
                    this.Comment2 = _row.Comment2;
                    this.InversionKbn = _row.InversionKbn;
                    // Stops SetKeijyouInfo from putting the default second comment into a loaded
                    // row.
                    _nUpCheck = true;

                    UIInit();
                    this.Jyuuryou = _pFunc.ObjectToString(BaseForm.CalcJyuuryou(_nUnitJyuuryou, this.TotalSize, this.Honsu));
                    this.CutBendkubun = CalCutBendkubun(this.TotalSize);
                    this.chkRowNo.Enabled = !_checkBoxFlg;
                    this.Check = _row.Check;
                }
            }
        }

        /// <summary>
        /// Setting re-runs txtDetail_Enter on the box last entered, if it is still a child of this
        /// control, which re-applies its carry-over and defaults.
        /// </summary>
        public TextBoxPlus ActiveTextBox
        {
            get { return _activeTextBox; }
            set
            {
                if (this.Contains(_activeTextBox))
                {
                    txtDetail_Enter(_activeTextBox, new EventArgs());
                }
            }
        }

        public TextBoxPlus BefActiveTextBox
        {
            get
            {
                return _bactiveTextBox;
            }
            set
            {
                _bactiveTextBox = value;
            }
        }

        /// <summary>
        /// These masters are supplied by the host and must be assigned before Row is set; several
        /// lookups skip their checks while their master is null.
        /// </summary>
        public Hashtable HTKeijyouMst
        {
            get { return _htKeijyouMst; }
            set { _htKeijyouMst = value; }
        }

        public Hashtable HTKeijyouKigouMst
        {
            get { return _htKeijyouKigouMst; }
            set { _htKeijyouKigouMst = value; }
        }

        public Hashtable HTKeiMst
        {
            get { return _htKeiMst; }
            set { _htKeiMst = value; }
        }

        public Hashtable HTHinsyuMst
        {
            get { return _htHinsyuMst; }
            set { _htHinsyuMst = value; }
        }

        public Hashtable HTKyoudoMst
        {
            get { return _htKyoudoMst; }
            set { _htKyoudoMst = value; }
        }

        public Hashtable HTBikouMst
        {
            set { _htBikouMst = value; }
            get { return _htBikouMst; }
        }

        public Hashtable HTYotyouMst
        {
            set { _htYotyouMst = value; }
            get { return _htYotyouMst; }
        }

        public Hashtable HtAM37KOPTMst
        {
            set { _htAM37KOPTMst = value; }
            get { return _htAM37KOPTMst; }
        }

        public DataTable DTGenbaKyoudoMst
        {
            get { return _dtGenbaKyoudoMst; }
            set { _dtGenbaKyoudoMst = value; }
        }

        public DataTable DTTekizaiMst
        {
            get { return _dtTekizaiMst; }
            set { _dtTekizaiMst = value; }
        }

        /// <summary>
        /// Blank means no Keijyou, Kyoudo, Kei or length and no non-zero digit in Honsu ("000"
        /// counts as blank); Hanti and comments are ignored.
        /// </summary>
        public bool IsRowBlank
        {
            get
            {
                if (this._pFunc.IsEmpty(this.KeijyouCD) && this._pFunc.IsEmpty(this.KyoudoCD) && this._pFunc.IsEmpty(this.KeiCD) && this._pFunc.IsEmpty(this.TotalSize) && this._pFunc.IsEmpty(this.Honsu.Replace("0", "")))
                {
                    this._bIsRowBlank = true;
                }
                else
                {
                    this._bIsRowBlank = false;
                }
                return this._bIsRowBlank;
            }
        }

        public bool IsKeijyouNRowBlank
        {
            get
            {
                // True when everything but the Keijyou code is empty and no shown slot holds a
                // non-zero value, zero-only codes such as Hanti "00" counting as empty. It picks
                // out a row where only a code was typed.
                if (this._pFunc.IsEmpty(this.KyoudoCD) && this._pFunc.IsEmpty(this.KeiCD) && this._pFunc.IsEmpty(this.TotalSize) && this._pFunc.IsEmpty(this.Honsu.Replace("0", ""))
                    && this._pFunc.IsEmpty(this.Hanti.Replace("0", "")) && this._pFunc.IsEmpty(this.CommentCD.Replace("0", ""))
                    && this._pFunc.IsEmpty(this.Comment) && this._pFunc.IsEmpty(this.CommentCD2.Replace("0", "")) && this._pFunc.IsEmpty(this.Comment2))
                {
                    for (int i = 1; i <= 15; i++)
                    {
                        string strCtrlName = string.Format("lblKS{0}", i);
                        Label lbCircle = (Label)this.Controls.Find(strCtrlName, true)[0];
                        strCtrlName = string.Format("txtKS{0}", i);
                        TextBoxPlus tbKSize = (TextBoxPlus)this.Controls.Find(strCtrlName, true)[0];
                        // Hidden slots are skipped; a shown slot fails the test if either its
                        // label or its box holds a non-zero number.
                        if (lbCircle.Visible || tbKSize.Visible)
                        {
                            if (this._pFunc.StringToInt(lbCircle.Text, 0) != 0)
                            {
                                return false;
                            }
                            if (this._pFunc.StringToInt(tbKSize.Text, 0) != 0)
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                return false;
            }
        }

        public bool IsRowAllData
        {
            get
            {
                // Side effect: once a Keijyou code is present, pasting is turned on for every
                // enabled TextBoxPlus child.
                if (!_pFunc.IsEmpty(this.KeijyouCD))
                {
                    foreach (Control c in this.Controls)
                    {
                        if (c.Enabled && c is TextBoxPlus)
                        {
                            ((TextBoxPlus)c).PasteEnabled = true;
                        }
                    }
                }
                // Complete means the five fields IsRowBlank tests are all filled, with a non-zero
                // Honsu.
                if (!_pFunc.IsEmpty(this.KeijyouCD) && !_pFunc.IsEmpty(this.KyoudoCD) && !_pFunc.IsEmpty(this.KeiCD) && !_pFunc.IsEmpty(this.TotalSize) && !_pFunc.IsEmpty(this.Honsu.Replace("0", "")))
                {
                    this._bIsRowAllData = true;
                }
                else
                {
                    this._bIsRowAllData = false;
                }
                return this._bIsRowAllData;
            }
        }

        public bool IsRowValidated
        {
            get
            {
                // Runs the whole-row check with a fresh CancelEventArgs. Besides returning the
                // result, it may show messages and, on the row after the last, clear a row that
                // holds only a code.
                UIDetailInput_Validating(this, new System.ComponentModel.CancelEventArgs());
                return _bIsRowValidated;
            }
            set
            {
                _bIsRowValidated = value;
            }
        }

        public bool IsRowValidated2
        {
            get
            {
                // Same, for the variant that clears a code-only row while a child has focus.
                UIDetailInput_Validating2(this, new System.ComponentModel.CancelEventArgs());
                return this._bIsRowValidated2;
            }
            set
            {
                this._bIsRowValidated2 = value;
            }
        }


        #endregion プロパティ

        #region イベント

		/// <summary>
		/// Sets up tooltips, colours, label parenting and paste blocking.
		/// </summary>
		private void ProcessDetail_Load(object sender, EventArgs e)
        {
            try
            {
                // Message CM91319 is the tooltip text for the code boxes.
                _errMsg = new ErrorMessage("CM91319");
                Configuration oConfig = _pFunc.GetCurrentConfigFile();
                // Tooltips are on when the ShowToolTipFlag setting is "1" or empty.
                if (_pFunc.GetSettingValue(oConfig.AppSettings.Settings, "ShowToolTipFlag").Trim() == "1" || _pFunc.GetSettingValue(oConfig.AppSettings.Settings, "ShowToolTipFlag").Trim() == "")
                {

                    this.txtKeijyouCD.GotFocus += this.txtKeijyouCD_GotFocus;
                    this.txtKeijyouCD.LostFocus += this.txtKeijyouCD_LostFocus;
                    this.txtCommentCD.GotFocus += this.txtCommentCD_GotFocus;
                    this.txtCommentCD.LostFocus += this.txtCommentCD_LostFocus;
                    this.txtCommentCD2.GotFocus += this.txtCommentCD2_GotFocus;
                    this.txtCommentCD2.LostFocus += this.txtCommentCD2_LostFocus;
                }

                // 初期化
                this.txtKeijyouCD.BackColor = SystemColors.Window;
                this.txtHantiNo.BackColor = SystemColors.Window;
                this.txtKyoudo.BackColor = SystemColors.Window;
                this.txtKei.BackColor = SystemColors.Window;
                this.txtLength.BackColor = SystemColors.Window;
                this.txtHonsu.BackColor = SystemColors.Window;
                this.txtJyuryou.BackColor = SystemColors.Window;
                this.txtCommentCD.BackColor = SystemColors.Window;
                this.txtComment.BackColor = SystemColors.Window;
                this.txtCommentCD2.BackColor = SystemColors.Window;
                this.txtComment2.BackColor = SystemColors.Window;
                // Each size label is moved into picKeijyou, so its location becomes relative to
                // the picture. The boxes stay on this control, which is why other handlers add
                // picKeijyou's location when moving a box over its label.
                for (int i = 0; i < 15; i++)
                {
                    string strCtrlName = string.Format("txtKS{0}", i + 1);
                    TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(strCtrlName, true)[0];
                    txtKSize.BackColor = SystemColors.Window;

                    string strCtrlName2 = string.Format("lblKS{0}", i + 1);
                    Label lbl = (Label)this.Controls.Find(strCtrlName2, true)[0];
                    this.picKeijyou.Controls.Add(lbl);
                }

                // Pasting starts off; IsRowAllData and Detail2 turn it on once a Keijyou code
                // exists.
                foreach (Control c in this.Controls)
                {
                    if (c.Enabled && c is TextBoxPlus)
                    {
                        ((TextBoxPlus)c).PasteEnabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
		}

        private void UItxt_Validated(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing is sent when the host has not subscribed.
                if (this.UItxtValidated != null)
                {
                    int row = this.RowNo;
                    this.UItxtValidated(this, sender, row);
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Starts in-place editing of a slot. The label is hidden, and its box, found through the
        /// label's Tag, is placed at the label's spot in this control's coordinates and focused
        /// with its text selected.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            int nTag = _pFunc.ObjectToInt(lbl.Tag);
            string strCtrlName = string.Format("txtKS{0}", nTag);
            Control[] ctrls = this.Controls.Find(strCtrlName, true);
            lbl.Visible = false;
            TextBoxPlus txt = (TextBoxPlus)ctrls[0];
            txt.Location = new System.Drawing.Point(lbl.Location.X + picKeijyou.Location.X, lbl.Location.Y + picKeijyou.Location.Y);
            txt.Focus();
            txt.SelectAll();
            ActiveControl = txt;
        }

        /// <summary>
        /// Resolves the typed code, checks it against the master and the processing letters, and
        /// then either resets the slots and comments or loads the Keijyou and recomputes the
        /// length. The outcome is also stored in _bIsRowValidated.
        /// </summary>
        private void txtKeiJyouCD_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Without the master nothing is checked and leaving is allowed.
                if (_htKeijyouMst != null)
                {
                    // From here on, SetKeijyouInfo may again put the default second comment into
                    // empty boxes.
                    _nUpCheck = false;
                    string newCd = this.KeijyouCD;
                    object obj;

                    // A non-numeric entry is replaced by the numeric code from the symbol master.
                    // If it is not there, the raw text is looked up and fails.
                    if (!this._pFunc.IsWholeNumber(newCd) && this._htKeijyouKigouMst != null)
                    {
                        object objCD = this._htKeijyouKigouMst[newCd];
                        if (objCD != null)
                        {
                            DataRow drK = (DataRow)objCD;
                            newCd = this._pFunc.ObjectToString(drK["AM33001"]);
                        }
                    }
                    obj = _htKeijyouMst[newCd];
                    if (obj != null)
                    {
                        DataRow dr = (DataRow)obj;
                        //加工方法未入力ときｚを使う
                        if (this._strKakouHouhou.Length > 1)
                        {
                            // With two letters, e.g. "TZ", a row whose AM33005 is "T", "Z" or
                            // empty passes; any other value counts as not found.
                            if (!this._pFunc.IsEmpty(this._pFunc.ObjectToString(dr["AM33005"])) &&
                                this._pFunc.ObjectToString(dr["AM33005"]) != this._strKakouHouhou.Substring(0, 1) && this._pFunc.ObjectToString(dr["AM33005"]) != this._strKakouHouhou.Substring(1))
                            {
                                obj = null;
                            }
                        }
                        else
                        {
                            // With one letter, the row's AM33005 must be empty or equal to it.
                            if (!this._pFunc.IsEmpty(this._pFunc.ObjectToString(dr["AM33005"])) &&
                                this._pFunc.ObjectToString(dr["AM33005"]) != this._strKakouHouhou)
                            {
                                obj = null;
                            }
                        }
                    }
                    if (obj == null)
                    {
                        // An empty code is allowed on a blank row; when the list has more rows
                        // than a page, it is allowed only from the last row on. DetailCount 10,
                        // PageRowCount 7, RowNo 3 cancels; RowNo 10 does not.
                        if (this._pFunc.IsEmpty(newCd))
                        {
                            if (this.IsRowBlank == false)
                            {
                                e.Cancel = true;
                            }
                            else if (_row.DetailCount > _nPageRowCount && _row.DetailCount > this.RowNo)
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            // A non-empty unknown code always blocks leaving the box.
                            e.Cancel = true;
                        }
                        // Whether or not leaving is cancelled, the flips, picture, slots and both
                        // comment pairs are cleared.
                        _row.InversionKbn = 0;
                        this._nInversionKbn = 0;
                        this.SetKeijyouInfo(newCd);
                        _row.KeijyouCD = "";
                        for (int i = 0; i < 15; i++)
                        {
                            string ctrlName = string.Format("txtKS{0}", i + 1);
                            TextBoxPlus ctrl = (TextBoxPlus)this.Controls.Find(ctrlName, true)[0];
                            ctrl.Visible = false;
                            ctrl.Text = "";
                            ctrlName = string.Format("lblKS{0}", i + 1);
                            Label lbl = (Label)this.Controls.Find(ctrlName, true)[0];
                            lbl.Visible = false;
                            lbl.Text = "";
                        }
                        // Reading Row first copies the boxes into it; its slot array and this
                        // control's are then replaced with fresh fifteen-entry arrays.
                        this.Row.UsingInfo = new USINGINFO[15];
                        _usingInfo = new USINGINFO[15];
                        this.Comment2 = "";
                        this.Comment = "";
                        this.CommentCD2 = "";
                        this.CommentCD = "";
                    }
                    else
                    {
                        // The Keijyou is reloaded when the code changed, or when the code is the
                        // same but the picture is gone and nothing else is filled, as after a
                        // code-only row was reset.
                        if (newCd != _row.KeijyouCD ||
                            (newCd == _row.KeijyouCD && picKeijyou.BackgroundImage == null && IsKeijyouNRowBlank))
                        {
                            // Flips are kept only when the code matches the previous row's, so a
                            // carried-over code keeps the flips copied from that row.
                            if (newCd != _prerow.KeijyouCD)
                            {
                                _row.InversionKbn = 0;
                                _nInversionKbn = 0;
                            }
                            this.SetKeijyouInfo(newCd);
                            this.SetTotalSizeInfo(this.TotalSize);
                            // A positive formula result replaces the length; 0 (a missing size or
                            // no formula) leaves what was typed.
                            int totalSize = AutoCalcSize();
                            if (totalSize > 0)
                            {
                                this.TotalSize = totalSize.ToString();
                            }
                            CutBendkubun = CalCutBendkubun(this.TotalSize);
                            _bChargeFlg = true;
                        }
                        // Stores the resolved numeric code, so a typed symbol code is replaced in
                        // the box by its number.
                        _row.KeijyouCD = newCd;
                        txtKeijyouCD.Text = newCd;
                        _strKeijyouChange = newCd;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
            finally
            {
                // When the host sets flag, leaving is never blocked and _bIsRowValidated then
                // reads true.
                if (flag)
                {
                    e.Cancel = false;
                }
                _bIsRowValidated = !e.Cancel;
            }
        }

        private void txtHantiNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Checks the Kyoudo code against its master and, when Hinsyu and Kei are known, against
        /// the allowed combinations. A match re-displays the master's code and colour.
        /// </summary>
        private void txtKyoudo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (_htKyoudoMst != null)
                {

                    string newCd = this.KyoudoCD;
                    if (_htKyoudoMst[newCd] == null)
                    {
                        // An empty code passes; assigning it again resets the box colour.
                        if (_pFunc.IsEmpty(newCd))
                        {
                            this.KyoudoCD = newCd;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // Without a Hinsyu or a Kei, the combination check is skipped.
                        if (!_pFunc.IsEmpty(this.HinsyuCD) && !_pFunc.IsEmpty(this.KeiCD))
                        {
                            string strWhere = string.Format("AM43002 = '{0}' And AM43003 = '{1}' And AM43004 = '{2}'", this.HinsyuCD, this.KeiCD, newCd);
                            if (_dtGenbaKyoudoMst.Select(strWhere).Length == 0)
                            {
                                e.Cancel = true;
                                // Returning inside try still runs finally, so _bIsRowValidated
                                // becomes false.
                                return;
                            }
                            this._bChargeFlg = true;
                        }
                        this.SetKyoudoInfo(newCd);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
            finally
            {
                _bIsRowValidated = !e.Cancel;
            }
        }

        /// <summary>
        /// Checks the Kei code. A new valid code reloads the Kei data, recomputes Jyuuryou, slot
        /// colours, length and category, then lets SetAutoKyoudo pick a Kyoudo.
        /// </summary>
        private void txtKei_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                bool changeFlag = false;
                if (_htKeiMst != null)
                {
                    string newCd = this.KeiCD;
                    if (_htKeiMst[newCd] == null)
                    {
                        if (_pFunc.IsEmpty(newCd))
                        {
                            this.KeiCD = newCd;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // Compared with the code held in the DetailRow, which this branch updates
                        // on success.
                        if (newCd != _row.KeiCD)
                        {
                            // With a Hinsyu set, a Kei that has no allowed Kyoudo combination is
                            // rejected. GetKyoudoCount also shows the list message when several
                            // match.
                            if (!_pFunc.IsEmpty(this.HinsyuCD) && GetKyoudoCount(this.HinsyuCD, newCd).Length == 0)
                            {
                                e.Cancel = true;
                                return;
                            }
                            this.SetKeiInfo(newCd);
                            decimal dJyuuryou = BaseForm.CalcJyuuryou(_nUnitJyuuryou, TotalSize, Honsu);
                            this.Jyuuryou = dJyuuryou.ToString();
                            SetKisnForeColor();
                            int totalSize = AutoCalcSize();
                            if (totalSize > 0)
                            {
                                this.TotalSize = totalSize.ToString();
                            }
                            CutBendkubun = CalCutBendkubun(this.TotalSize);
                            this.SetTotalSizeInfo(this.TotalSize);
                            _row.KeiCD = newCd;
                            _bChargeFlg = true;
                            changeFlag = true;
                        }
                        else
                        {
                            // Unchanged code: the decorated text that txtDetail_Enter stripped is
                            // put back.
                            txtKei.Text = this._strKeiCD1;
                        }
                    }
                    if (changeFlag)
                    {
                        // The Kyoudo is re-chosen only after a real change, which may move focus.
                        SetAutoKyoudo(this.HinsyuCD, this.KeiCD);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
            finally
            {
                _bIsRowValidated = !e.Cancel;
            }
        }

        /// <summary>
        /// Keeps the checkbox consistent: while bcheck is set a toggle is undone, a blank row never
        /// stays checked, and the host is told either way. The handler is detached around each
        /// change made here so it does not run again for that change.
        /// </summary>
        private void chkRowNo_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.bcheck)
                {
                    this.chkRowNo.CheckedChanged -= new System.EventHandler(this.chkRowNo_CheckedChanged);
                    this.chkRowNo.Checked = !this.chkRowNo.Checked;
                    this.chkRowNo.CheckedChanged += new System.EventHandler(this.chkRowNo_CheckedChanged);
                }
                if (this.IsRowBlank == true)
                {
                    this.chkRowNo.CheckedChanged -= new System.EventHandler(this.chkRowNo_CheckedChanged);
                    this.chkRowNo.Checked = false;
                    this.chkRowNo.CheckedChanged += new System.EventHandler(this.chkRowNo_CheckedChanged);
                }
                if (this.UItxtValidated != null)
                {
                    int row = this.RowNo;
                    this.UItxtValidated(this, sender, row);
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// A changed length recomputes Jyuuryou, the category and the red minimum marking, and
        /// SetKSize may back-fill the single formula slot. The handler never cancels.
        /// </summary>
        private void txtLength_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                string newValue = this.TotalSize;
                // An empty length blanks Jyuuryou.
                if (_pFunc.IsEmpty(newValue))
                {
                    Jyuuryou = "";
                }
                else if (newValue != _row.LongLength)
                {
                    // Runs only when the length differs from the DetailRow's stored length.
                    decimal dJyuuryou = BaseForm.CalcJyuuryou(_nUnitJyuuryou, this.TotalSize, this.Honsu);
                    this.Jyuuryou = dJyuuryou.ToString();
                    CutBendkubun = CalCutBendkubun(this.TotalSize);
                    SetTotalSizeInfo(this.TotalSize);
                    SetKSize();
                    _bChargeFlg = true;
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
            finally
            {
                _bIsRowValidated = !e.Cancel;
            }
        }

        /// <summary>
        /// A changed Honsu only recomputes Jyuuryou; an empty value blanks it, and nothing is
        /// cancelled.
        /// </summary>
        private void txtHonsu_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {

                string newValue = this.Honsu;
                if (_pFunc.IsEmpty(newValue))
                {
                    Jyuuryou = "";
                }
                else if (newValue != _row.Honsu)
                {
                    decimal dJyuuryou = BaseForm.CalcJyuuryou(_nUnitJyuuryou, this.TotalSize, this.Honsu);
                    this.Jyuuryou = dJyuuryou.ToString();
                    _bChargeFlg = true;
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
            finally
            {
                _bIsRowValidated = !e.Cancel;
            }
        }

        /// <summary>
        /// Checks the first comment code against the "3-" Bikou entries. A new valid code
        /// overwrites the comment with the master text, trailing blanks removed.
        /// </summary>
        private void txtCommentCD_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (_htBikouMst != null)
                {
                    string newCd = this.CommentCD;
                    object obj = _htBikouMst["3-" + newCd];
                    if (obj == null)
                    {
                        // An unknown non-empty code blocks leaving; an empty code goes straight
                        // into the DetailRow.
                        if (!_pFunc.IsEmpty(this.CommentCD))
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            _row.CommentCD = this.CommentCD;
                        }
                    }
                    else
                    {
                        // An unchanged code keeps any comment text edited by hand.
                        if (newCd != _row.CommentCD)
                        {
                            DataRow dr = (DataRow)obj;
                            this.txtComment.Text = _pFunc.ObjectToString(dr["AM13003"]).TrimEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
            finally
            {
                _bIsRowValidated = !e.Cancel;
            }
        }

        /// <summary>
        /// Same as the first comment pair, using the "4-" entries and txtComment2.
        /// </summary>
        private void txtCommentCD2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (_htBikouMst != null)
                {
                    string newcd = this.CommentCD2;
                    object obj = _htBikouMst["4-" + newcd];
                    if (obj == null)
                    {
                        if (!_pFunc.IsEmpty(this.CommentCD2))
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            _row.CommentCD2 = this.CommentCD2;
                        }
                    }
                    else
                    {
                        if (newcd != _row.CommentCD2)
                        {
                            DataRow dr = (DataRow)obj;
                            this.txtComment2.Text = _pFunc.ObjectToString(dr["AM13003"]).TrimEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
            finally
            {
                _bIsRowValidated = !e.Cancel;
            }
        }

        /// <summary>
        /// Prepares a slot for editing: strips the placeholder, offers the previous row's value and
        /// moves the box over its label.
        /// </summary>
        private void txt_Enter(object sender, EventArgs e)
        {
            try
            {
                TextBoxPlus txt = (TextBoxPlus)sender;
                // Removing everything but digits and minus signs turns a circled placeholder into
                // an empty box.
                Regex r = new Regex("[^0-9-]");
                txt.Text = r.Replace(txt.Text, "");
                if (_hatarakiJunFlg)
                {
                    txt.InputType = TextBoxPlus.E_InputType.Integer;
                }
                // Carry-over applies only when the same Keijyou code as the previous row is in use
                // and the 働き flag is "1"; the previous row's slot at the box's Tag supplies the
                // value.
                if (this.KeijyouCD == _pFunc.ObjectToString(_prerow.KeijyouCD) && _pFunc.ObjectToString(_htFlg["働き"])== "1")
                {
                    int nTag = _pFunc.ObjectToInt(txt.Tag);
                    if (!txt.ReadOnly && _pFunc.IsEmpty(txt.Text) && _prerow.UsingInfo != null)
                    {
                        txt.Text = _pFunc.ObjectToString(_prerow.UsingInfo[nTag - 1].CutSize);
                        txt.SelectAll();
                    }
                }
                this._activeTextBox = txt;
                string strLblCtrlName = string.Format("lblKS{0}", txt.Tag);
                Label lbl = (Label)this.Controls.Find(strLblCtrlName, true)[0];
                // Labels are children of picKeijyou, so the picture's location is added to reach
                // this control's coordinates.
                txt.Location = new System.Drawing.Point(lbl.Location.X + picKeijyou.Location.X, lbl.Location.Y + picKeijyou.Location.Y);
                lbl.Visible = false;
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Ends in-place editing of a slot. It applies master defaults to an empty slot, restores
        /// the placeholder in 働き-order mode, copies the text to the label and parks the box out of
        /// sight.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            try
            {
                TextBoxPlus txt = (TextBoxPlus)sender;
                if (_pFunc.IsEmpty(txt.Text) || _pFunc.StringToInt(txt.Text, 0) == 0)
                {
                    // Defaults come from AM37KOPT under "<Keijyou>-<Tag>". With AM37003 = 0 and
                    // AM37004 = 3, a zero slot takes lblKS3's value if that value is non-zero;
                    // with AM37003 = 1, the slot takes AM37004 itself.
                    if (_htAM37KOPTMst != null)
                    {
                        string strKTag = txt.Tag.ToString();
                        object obj = _htAM37KOPTMst[KeijyouCD + "-" + strKTag];
                        if (obj != null)
                        {
                            DataRow dr = (DataRow)obj;
                            if (_pFunc.ObjectToInt(dr["AM37003"]) == 0)
                            {
                                if (_pFunc.ObjectToInt(dr["AM37004"]) > 0)
                                {
                                    string strLblCtrlName = string.Format("lblKS{0}", _pFunc.ObjectToInt(dr["AM37004"]));
                                    Label lbl = (Label)this.Controls.Find(strLblCtrlName, true)[0];
                                    if (_pFunc.StringToInt(lbl.Text, 0) != 0)
                                    {
                                        txt.Text = lbl.Text;
                                    }
                                }
                            } else
                            {
                                txt.Text = _pFunc.ObjectToString(dr["AM37004"]);
                            }
                        }
                    }
                }
                // In this mode an empty or zero slot shows its numeral, e.g. slot 4 shows "④",
                // with the box switched to text input.
                if (_hatarakiJunFlg)
                {
                    if (_pFunc.IsEmpty(txt.Text) || this._pFunc.StringToInt(txt.Text, 0) == 0)
                    {
                        int nTag = _pFunc.ObjectToInt(txt.Tag);
                        txt.InputType = TextBoxPlus.E_InputType.Text;
                        txt.Text = _strCalCount[nTag - 1];
                        txt.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        txt.InputType = TextBoxPlus.E_InputType.Integer;
                    }
                }
                string strLblCtrlName2 = string.Format("lblKS{0}", txt.Tag);
                Label lbl2 = (Label)this.Controls.Find(strLblCtrlName2, true)[0];
                lbl2.Text = txt.Text;
                // A zero label keeps its previous colour, which may be the red set from the
                // Keijyou master.
                if (_pFunc.StringToInt(lbl2.Text, 0) != 0)
                {
                    lbl2.ForeColor = txt.ForeColor;
                }
                // (1000, 1000) lies outside the 575×80 control, so the box is out of sight while
                // the label shows the value.
                txt.Location = new Point(1000, 1000);
                lbl2.Visible = txt.Visible;
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Shared by all fifteen slot boxes. A changed value recolours the slots and, when the slot
        /// appears in the formula, recomputes length, Jyuuryou and category. The handler never
        /// cancels.
        /// </summary>
        private void txtKS1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextBoxPlus txt = (TextBoxPlus)sender;
                if (_usingInfo != null)
                {
                    int nTag = _pFunc.ObjectToInt(txt.Tag);
                    // _usingInfo still holds the earlier size here; AutoCalcSize reads UsingInfo,
                    // which refreshes it from the boxes first.
                    if (!_pFunc.IsEmpty(txt.Text) && _pFunc.StringToInt(txt.Text, 0) != _usingInfo[nTag - 1].CutSize)
                    {
                        SetKisnForeColor();
                        bool flg = CheckIsExist(nTag);
                        if (flg)
                        {
                            int totalSize = AutoCalcSize();
                            if (totalSize > 0)
                            {
                                this.TotalSize = totalSize.ToString();
                                decimal dJyuuryou = BaseForm.CalcJyuuryou(_nUnitJyuuryou, this.TotalSize, this.Honsu);
                                this.Jyuuryou = dJyuuryou.ToString();
                                CutBendkubun = CalCutBendkubun(this.TotalSize);
                            }
                            this.SetTotalSizeInfo(this._strTotalSize);
                        }
                        _bChargeFlg = true;
                    }
                }
                // The label takes the text and the box is parked whether or not the value changed.
                string strLblCtrlName = string.Format("lblKS{0}", txt.Tag);
                Label lbl = (Label)this.Controls.Find(strLblCtrlName, true)[0];
                lbl.Text = txt.Text;
                txt.Location = new Point(1000, 1000);
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Same whole-row check as UIDetailInput_Validating, but it writes _bIsRowValidated2 and
        /// resets a code-only row after the last when a child has focus rather than when none has.
        /// </summary>
        private void UIDetailInput_Validating2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A non-blank row must be complete, and its Hinsyu, Kei and Kyoudo combination
                // must exist.
                if (IsRowBlank == false)
                {
                    if (this.IsRowAllData == true)
                    {
                        string strWhere;

                        // 現場共同マスタ
                        strWhere = string.Format("AM43002 = {0} AND AM43003 = {1} AND AM43004 = {2}", this.HinsyuCD, this.KeiCD, this.KyoudoCD);
                        if (_dtGenbaKyoudoMst.Select(strWhere).Length == 0)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // 適材材料マスタ
                        strWhere = string.Format("AM44002 >= {0}", _pFunc.StringToInt(this.TotalSize, 0));
                        // At least one Tekizai entry must have an AM44002 of at least the length;
                        // a length of 5200 needs one of 5200 or more. Otherwise CM00174 is shown
                        // and the row fails. The message is hidden again only if it is the one
                        // shown.
                        DataRow[] drTekizaiMst = _dtTekizaiMst.Select(strWhere);
                        _errMsg = new ErrorMessage("CM00174");
                        if (drTekizaiMst.Length == 0)
                        {
                            e.Cancel = true;
                            lblMessage.Text = _errMsg.ErrorMsg;
                            lblMessage.Visible = true;
                        }
                        else if (lblMessage.Text == _errMsg.ErrorMsg)
                        {
                            lblMessage.Visible = false;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    // A blank row may be left only as the last detail row or, when all rows fit
                    // one page, as the page's end row. With DetailCount 5, PageRowCount 7 and
                    // PageRowEnd 7, blank row 6 fails and blank row 7 passes.
                    if (RowNo != _row.DetailCount)
                    {
                        if (_row.DetailCount <= PageRowCount)
                        {
                            if (this.RowNo != this._nPageRowEnd)
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
            finally
            {
                if (flag)
                {
                    e.Cancel = false;
                }
                // 無形状であればリセット
                if (this.RowNo == this._row.DetailCount + 1 && this.RowNo > 1)
                {
                    if (e.Cancel && this.IsKeijyouNRowBlank && this.ActiveControl != null)
                    {
                        this.txtKeijyouCD.Text = "";
                        this.picKeijyou.BackgroundImage = null;
                        this.Row.KeijyouCD = "";
                        this.KeijyouCD = "";
                        e.Cancel = false;

                        for (int i = 0; i < 15; i++)
                        {
                            string ctrlName = string.Format("txtKS{0}", i + 1);
                            TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(ctrlName, true)[0];
                            txtKSize.Visible = false;
                            txtKSize.Text = "";
                            ctrlName = string.Format("lblKS{0}", i + 1);
                            Label lbl = (Label)this.Controls.Find(ctrlName, true)[0];
                            lbl.Visible = false;
                            lbl.Text = "";
                        }
                        this.Row.UsingInfo = new USINGINFO[15];
                        _usingInfo = new USINGINFO[15];
                        this.btnTopBottom.Visible = false;
                        this.btnLeftRight.Visible = false;
                        this.btnDefault.Visible = false;
                    }
                }
                _bIsRowValidated2 = !e.Cancel;
            }
        }

        /// <summary>
        /// Run by this control's own Validating event and by IsRowValidated.
        /// </summary>
        private void UIDetailInput_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (IsRowBlank == false)
                {
                    if (this.IsRowAllData == true)
                    {
                        string strWhere;

                        // 現場共同マスタ
                        strWhere = string.Format("AM43002 = {0} AND AM43003 = {1} AND AM43004 = {2}", this.HinsyuCD, this.KeiCD, this.KyoudoCD);
                        if (_dtGenbaKyoudoMst.Select(strWhere).Length == 0)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // 適材材料マスタ
                        strWhere = string.Format("AM44002 >= {0}", _pFunc.StringToInt(this.TotalSize, 0));
                        DataRow[] drTekizaiMst = _dtTekizaiMst.Select(strWhere);
                        _errMsg = new ErrorMessage("CM00174");
                        if (drTekizaiMst.Length == 0)
                        {
                            e.Cancel = true;
                            lblMessage.Text = _errMsg.ErrorMsg;
                            lblMessage.Visible = true;
                        }
                        else if (lblMessage.Text == _errMsg.ErrorMsg)
                        {
                            lblMessage.Visible = false;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    if (RowNo != _row.DetailCount)
                    {
                        if (_row.DetailCount <= PageRowCount)
                        {
                            if (this.RowNo != this._nPageRowEnd)
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
            finally
            {
                if (flag)
                {
                    e.Cancel = false;
                }
                // 無形状であればリセット
                if (this.RowNo == this._row.DetailCount + 1 && this.RowNo > 1)
                {
                    // Here the reset applies only while no child has focus.
                    if (e.Cancel && this.IsKeijyouNRowBlank && this.ActiveControl == null)
                    {
                        this.txtKeijyouCD.Text = "";
                        this.picKeijyou.BackgroundImage = null;
                        this.Row.KeijyouCD = "";
                        this.KeijyouCD = "";
                        e.Cancel = false;
                        for (int i = 0; i < 15; i++)
                        {
                            string ctrlName = string.Format("txtKS{0}", i + 1);
                            TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(ctrlName, true)[0];
                            txtKSize.Visible = false;
                            txtKSize.Text = "";
                            ctrlName = string.Format("lblKS{0}", i + 1);
                            Label lbl = (Label)this.Controls.Find(ctrlName, true)[0];
                            lbl.Visible = false;
                            lbl.Text = "";
                        }
                        this.Row.UsingInfo = new USINGINFO[15];
                        _usingInfo = new USINGINFO[15];
                        this.btnTopBottom.Visible = false;
                        this.btnLeftRight.Visible = false;
                        this.btnDefault.Visible = false;
                    }
                }
                _bIsRowValidated = !e.Cancel;
            }
        }
        /// <summary>
        /// Runs when a main box is entered. It fills empty fields from the previous row or defaults
        /// as _htFlg allows, sends the user back to the Keijyou box on a blank row, strips display
        /// decoration, and applies AM37KOPT defaults to zero slots.
        /// </summary>
        private void txtDetail_Enter(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveControl != null)
                {
                    this.ActiveControl.Focus();
                }
                _activeTextBox = (TextBoxPlus)sender;
                // An empty Keijyou box takes the previous row's code and flips when the 形状 flag is
                // "1".
                if (_activeTextBox == this.txtKeijyouCD && !this.txtKeijyouCD.ReadOnly && _htFlg != null && _pFunc.ObjectToString(_htFlg["形状"]) == "1" && _pFunc.IsEmpty(this.KeijyouCD))
                {
                    this.KeijyouCD = _pFunc.ObjectToString(_prerow.KeijyouCD);
                    this.InversionKbn = _prerow.InversionKbn;
                    this._strKeijyouChange = _pFunc.ObjectToString(_prerow.KeijyouCD);
                    // Selection is posted with BeginInvoke so it runs after the Enter processing
                    // has finished.
                    this.txtKeijyouCD.BeginInvoke(new MethodInvoker(this.txtKeijyouCD.SelectAll));
                } 
                // On a blank row every other box sends focus back to the Keijyou box, so a code
                // must come first.
                if (_activeTextBox != this.txtKeijyouCD && IsRowBlank)
                {
                    this.txtKeijyouCD.Focus();
                    this.txtKeijyouCD.Select();
                    return;
                }
                // Hanti is copied only when the same Keijyou code as the previous row is in use.
                if (_activeTextBox == this.txtHantiNo && !this.txtHantiNo.ReadOnly)
                {
                    if (this.KeijyouCD == _pFunc.ObjectToString(_prerow.KeijyouCD) && _pFunc.ObjectToString(_htFlg["ﾊﾝﾁNo"]) == "1" && _pFunc.IsEmpty(this.Hanti))
                    {
                        this.Hanti = _pFunc.ObjectToString(_prerow.HantiNo);
                        this.txtHantiNo.BeginInvoke(new MethodInvoker(this.txtHantiNo.SelectAll));
                    }
                }
                else if (_activeTextBox == this.txtKyoudo && !this.txtKyoudo.ReadOnly)
                {
                    if (_pFunc.ObjectToString(_htFlg["材質"]) == "1" && _pFunc.IsEmpty(this.KyoudoCD))
                    {
                        this.KyoudoCD = _pFunc.ObjectToString(_prerow.KyodoCD);
                        this.txtKyoudo.BeginInvoke(new MethodInvoker(this.txtKyoudo.SelectAll));
                    }

                }
                else if (_activeTextBox == this.txtKei && !this.txtKei.ReadOnly)
                {
                    if (_pFunc.ObjectToString(_htFlg["径"]) == "1" && _pFunc.IsEmpty(this.KeiCD))
                    {
                        this.KeiCD = _pFunc.ObjectToString(_prerow.KeiCD);
                        this.txtKei.BeginInvoke(new MethodInvoker(this.txtKei.SelectAll));
                    }
                }
                else if (_activeTextBox == this.txtLength && !this.txtLength.ReadOnly)
                {
                    if (_pFunc.ObjectToString(_htFlg["切寸"]) == "1" && _pFunc.IsEmpty(this.TotalSize))
                    {
                        this.TotalSize = _pFunc.ObjectToString(_prerow.LongLength);
                        this.txtLength.BeginInvoke(new MethodInvoker(this.txtLength.SelectAll));
                    }
                }
                else if (_activeTextBox == this.txtHonsu && !this.txtHonsu.ReadOnly)
                {
                    if (_pFunc.ObjectToString(_htFlg["本数"]) == "1" && _pFunc.IsEmpty(this.Honsu))
                    {
                        this.Honsu = _pFunc.ObjectToString(_prerow.Honsu);
                        this.txtHonsu.BeginInvoke(new MethodInvoker(this.txtHonsu.SelectAll));
                    }
                }
                else if (_activeTextBox == this.txtCommentCD && !this.txtCommentCD.ReadOnly)
                {
                    if (_pFunc.ObjectToString(_htFlg["備考"]) == "1" && _pFunc.IsEmpty(this.CommentCD))
                    {
                        this.CommentCD = _pFunc.ObjectToString(_prerow.CommentCD);
                        this.txtCommentCD.BeginInvoke(new MethodInvoker(this.txtCommentCD.SelectAll));
                    }
                }
                else if (_activeTextBox == this.txtCommentCD2 && !this.txtCommentCD2.ReadOnly)
                {
                    // A set default second comment code wins; the previous row's code is used only
                    // when there is no default.
                    if (_pFunc.ObjectToString(_htFlg["マーキング備考"]) == "1")
                    {
                        if (_pFunc.IsEmpty(this.CommentCD2) && _pFunc.IsEmpty(this._strDefCommentCD2))
                        {
                            this.CommentCD2 = _pFunc.ObjectToString(_prerow.CommentCD2);
                            this.txtCommentCD2.BeginInvoke(new MethodInvoker(this.txtCommentCD2.SelectAll));
                        }
                        else if (_pFunc.IsEmpty(this.CommentCD2) && !_pFunc.IsEmpty(this._strDefCommentCD2))
                        {
                            this.CommentCD2 = _pFunc.ObjectToString(_strDefCommentCD2);
                            this.txtCommentCD2.BeginInvoke(new MethodInvoker(this.txtCommentCD2.SelectAll));
                        }
                    }
                }
                else if (_activeTextBox == this.txtComment && !this.txtComment.ReadOnly)
                {
                    // The first comment text follows the マーキング備考 flag, while the first comment
                    // code follows 備考.
                    if (_pFunc.ObjectToString(_htFlg["マーキング備考"]) == "1" && _pFunc.IsEmpty(this.Comment))
                    {
                        this.Comment = _pFunc.ObjectToString(_prerow.Comment);
                        this.txtComment.BeginInvoke(new MethodInvoker(this.txtComment.SelectAll));
                    }
                }
                else if (_activeTextBox == this.txtComment2 && !this.txtComment2.ReadOnly)
                {
                    if (_pFunc.ObjectToString(_htFlg["マーキング備考"]) == "1")
                    {
                        if (_pFunc.IsEmpty(this.Comment2) && _pFunc.IsEmpty(this._strDefComment2))
                        {
                            this.Comment2 = _pFunc.ObjectToString(_prerow.Comment2);
                            this.txtComment2.BeginInvoke(new MethodInvoker(this.txtComment2.SelectAll));
                        }
                        else if (_pFunc.IsEmpty(this.Comment2) && !_pFunc.IsEmpty(this._strDefComment2))
                        {
                            this.Comment2 = _pFunc.ObjectToString(_strDefComment2);
                            this.txtComment2.BeginInvoke(new MethodInvoker(this.txtComment2.SelectAll));
                        }
                    }
                }
                // Entering Kei with a code set but no Hinsyu takes the DetailRow's
                // DefaultHinsyuCD, which also clears the cached short code.
                if (_activeTextBox == this.txtKei && _pFunc.IsEmpty(this.HinsyuCD) && !_pFunc.IsEmpty(this.KeijyouCD))
                {
                    this.HinsyuCD = this._row.DefaultHinsyuCD;
                }

                Regex r = new Regex("[^0-9-]");
                // Decorated display text is stripped so the digits can be edited.
                if (this._activeTextBox.Name == "txtKyoudo" && !_activeTextBox.ReadOnly)
                {
                    _activeTextBox.Text = r.Replace(_activeTextBox.Text, "");
                }
                if (this._activeTextBox.Name == "txtKei" && !_activeTextBox.ReadOnly)
                {
                    _activeTextBox.Text = r.Replace(_activeTextBox.Text, "");
                    _activeTextBox.BeginInvoke(new MethodInvoker(_activeTextBox.SelectAll));
                }
                // Each visible slot still at zero gets its AM37KOPT default: AM37003 = 1 gives the
                // fixed size AM37004, and 0 copies the non-zero value of the slot that AM37004
                // names. A slot filled this way triggers the same recolouring and recalculation as
                // typing it.
                for (int i = 0; i < 15; i++)
                {
                    string strCtrlName = string.Format("txtKS{0}", i + 1);
                    TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(strCtrlName, true)[0];
                    txtKSize.BackColor = SystemColors.Window;
                    string ctrlName = string.Format("lblKS{0}", i + 1);
                    Label lbl = (Label)this.Controls.Find(ctrlName, true)[0];
                    if (lbl.Visible && _pFunc.ObjectToInt(txtKSize.Text) == 0 && _htAM37KOPTMst != null)
                    {
                        string strKTag = txtKSize.Tag.ToString();
                        object obj = _htAM37KOPTMst[KeijyouCD + "-" + strKTag];
                        if (obj != null)
                        {
                            DataRow dr = (DataRow)obj;
                            if (_pFunc.ObjectToInt(dr["AM37003"]) == 1)
                            {
                                if (_pFunc.ObjectToInt(txtKSize.Text) == 0)
                                {
                                    txtKSize.Text = _pFunc.ObjectToString(dr["AM37004"]);
                                    lbl.Text = txtKSize.Text;
                                    SetKisnForeColor();
                                    int totalSize = AutoCalcSize();
                                    if (totalSize > 0)
                                    {
                                        this.TotalSize = totalSize.ToString();
                                        decimal dJyuuryou = BaseForm.CalcJyuuryou(_nUnitJyuuryou, this.TotalSize, this.Honsu);
                                        this.Jyuuryou = dJyuuryou.ToString();
                                        CutBendkubun = CalCutBendkubun(this.TotalSize);
                                    }
                                    this.SetTotalSizeInfo(this._strTotalSize);
                                    _bChargeFlg = true;
                                }
                            }
                            else
                            {
                                if (_pFunc.ObjectToInt(dr["AM37004"]) > 0)
                                {
                                    string strLblCtrlName = string.Format("lblKS{0}", _pFunc.ObjectToInt(dr["AM37004"]));
                                    Label lbl2 = (Label)this.Controls.Find(strLblCtrlName, true)[0];
                                    if (_pFunc.StringToInt(lbl2.Text, 0) != 0)
                                    {
                                        txtKSize.Text = lbl2.Text;
                                        lbl.Text = txtKSize.Text;
                                        SetKisnForeColor();
                                        int totalSize = AutoCalcSize();
                                        if (totalSize > 0)
                                        {
                                            this.TotalSize = totalSize.ToString();
                                            decimal dJyuuryou = BaseForm.CalcJyuuryou(_nUnitJyuuryou, this.TotalSize, this.Honsu);
                                            this.Jyuuryou = dJyuuryou.ToString();
                                            CutBendkubun = CalCutBendkubun(this.TotalSize);
                                        }
                                        this.SetTotalSizeInfo(this._strTotalSize);
                                        _bChargeFlg = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        private void btnNext_Enter(object sender, EventArgs e)
        {
            if (this.UIHantiControlNext != null)
            {
                this.UIHantiControlNext(this.ActiveControl);
            }
        }
        /// <summary>
        /// Flips the picture top to bottom (Rotate180FlipX) and mirrors each size label inside it:
        /// new Y = height − (Y + label height), e.g. 80 − (10 + 14) = 56. Bit 2 of _nInversionKbn
        /// is toggled.
        /// </summary>
        private void btnTopBottom_Click(object sender, EventArgs e)
        {
            try
            {
                if (picKeijyou.BackgroundImage != null)
                {
                    int nHeight = picKeijyou.Size.Height;

                    //図の反転
                    picKeijyou.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);

                    //寸法表示（形状画像に載せる）
                    foreach (Control c in picKeijyou.Controls)
                    {
                        if (c is Label && _pFunc.SubString(c.Name, 0, 5).ToUpper() == "LBLKS")
                        {
                            int nNewX = 0, nNewY = 0;
                            nNewX = ((Label)c).Location.X;
                            nNewY = ((Label)c).Location.Y;
                            int nMaxY = nHeight - (int)(nNewY + ((Label)c).Size.Height);
                            ((Label)c).Location = new Point(nNewX, nMaxY);
                        }
                    }
                    //image更新
                    picKeijyou.Refresh();

                    //反転区分設定
                    if ((_nInversionKbn & 2) > 0)
                    {
                        _nInversionKbn = _nInversionKbn - 2;
                    }
                    else
                    {
                        _nInversionKbn = _nInversionKbn | 2;
                    }
                }
                // Focus goes back to the last entered box, or to the Keijyou box if that box is
                // not in this control.
                if (this.Contains(_activeTextBox))
                {
                    _activeTextBox.Focus();
                    _activeTextBox.Select();
                }
                else
                {
                    this.txtKeijyouCD.Focus();
                    this.txtKeijyouCD.Select();
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Flips the picture left to right and mirrors each label's X: width 218, X 20 and label
        /// width 35 give 218 − (20 + 35) = 163. Bit 1 is toggled.
        /// </summary>
        private void btnLeftRight_Click(object sender, EventArgs e)
        {
            try
            {
                if (picKeijyou.BackgroundImage != null)
                {
                    int nWidth = picKeijyou.Size.Width;

                    //図の反転
                    picKeijyou.BackgroundImage.RotateFlip(RotateFlipType.RotateNoneFlipX);

                    //寸法表示（形状画像に載せる）
                    foreach (Control c in picKeijyou.Controls)
                    {
                        if (c is Label && _pFunc.SubString(c.Name, 0, 5).ToUpper() == "LBLKS")
                        {
                            int nNewX = 0, nNewY = 0;
                            nNewX = ((Label)c).Location.X;
                            nNewY = ((Label)c).Location.Y;
                            int nMaxX = nWidth - (int)(nNewX + ((Label)c).Size.Width);
                            ((Label)c).Location = new Point(nMaxX, nNewY);
                        }
                    }
                    //image更新
                    picKeijyou.Refresh();

                    //反転区分設定
                    if ((_nInversionKbn & 1) > 0)
                    {
                        // Bit 1 is known to be set here, so decrementing clears only that bit.
                        _nInversionKbn--;
                    }
                    else
                    {
                        _nInversionKbn = _nInversionKbn | 1;
                    }
                }
                if (this.Contains(_activeTextBox))
                {
                    _activeTextBox.Focus();
                    _activeTextBox.Select();
                }
                else
                {
                    this.txtKeijyouCD.Focus();
                    this.txtKeijyouCD.Select();
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Clears the flips and reloads the Keijyou, which loads the picture again unflipped and
        /// re-places the labels from the master coordinates; sizes come back from the DetailRow's
        /// slot array.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens until a Keijyou has set up slot data.
                if (_usingInfo != null)
                {
                    _nInversionKbn = 0;
                    //形状情報を再セット
                    SetKeijyouInfo(_strKeijyouCD);
                    if (this.Contains(_activeTextBox))
                    {
                        _activeTextBox.Focus();
                        _activeTextBox.Select();
                    }
                    else
                    {
                        this.txtKeijyouCD.Focus();
                        this.txtKeijyouCD.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// The edit request is sent only for a complete row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.IsBlank == false)
			{
				DetailEventArgs args = new DetailEventArgs();
				args.RowNo = this.RowNo;
				this.OnEditDetail(args);
			}
		}
        #endregion

        #region メソッド
        /// <summary>
        /// Applies loaded values: unlocks the boxes unless _checkBoxFlg is set, runs the Kyoudo,
        /// Kei and Keijyou lookups from the cached codes, marks the length, fills an empty Jyuuryou
        /// and the category, refreshes the several-Kyoudo notice, then locks everything if
        /// _checkBoxFlg is set.
        /// </summary>
        private void UIInit()
        {
            // Boxes are unlocked and validation re-enabled first, so a control reused for another
            // row starts editable.
            if (_checkBoxFlg == false)
            {
                this.txtKeijyouCD.ReadOnly = false;
                this.txtHantiNo.ReadOnly = false;
                this.txtKyoudo.ReadOnly = false;
                this.txtKei.ReadOnly = false;
                this.txtLength.ReadOnly = false;
                this.txtHonsu.ReadOnly = false;
                this.txtCommentCD.ReadOnly = false;
                this.txtComment.ReadOnly = false;
                this.txtCommentCD2.ReadOnly = false;
                this.txtComment2.ReadOnly = false;

                this.txtKeijyouCD.CausesValidation = true;
                this.txtHantiNo.CausesValidation = true;
                this.txtKyoudo.CausesValidation = true;
                this.txtKei.CausesValidation = true;
                this.txtLength.CausesValidation = true;
                this.txtHonsu.CausesValidation = true;
                this.txtJyuryou.CausesValidation = true;
                this.txtCommentCD.CausesValidation = true;
                this.txtComment.CausesValidation = true;
                this.txtCommentCD2.CausesValidation = true;
                this.txtComment2.CausesValidation = true;
                this.chkRowNo.CausesValidation = true;
                for (int i = 0; i < 15; i++)
                {
                    string strCtrlName = string.Format("txtKS{0}", i + 1);
                    TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(strCtrlName, true)[0];
                    txtKSize.ReadOnly = false;
                    txtKSize.CausesValidation = true;
                }
            }
            // Kei is looked up before Keijyou, so the slot colouring inside SetKeijyouInfo uses
            // the current minimum size.
            SetKyoudoInfo(this._strKyoudoCD);
            SetKeiInfo(this._strKeiCD);
            SetKeijyouInfo(this._strKeijyouCD);
            SetTotalSizeInfo(this._strTotalSize);
            if (_pFunc.IsEmpty(this.Jyuuryou))
            {
                decimal dJyuuryou = BaseForm.CalcJyuuryou(_nUnitJyuuryou, this.TotalSize, this.Honsu);
                this.Jyuuryou = dJyuuryou.ToString();
            }
            CutBendkubun = CalCutBendkubun(this.TotalSize);
            if (_dtGenbaKyoudoMst != null)
            {
                // Called only for its effect on the message label; the returned rows are not used.
                GetKyoudoCount(this.HinsyuCD, this.KeiCD);
            }

            if (_checkBoxFlg)
            {
                this.txtKeijyouCD.ReadOnly = true;
                this.txtHantiNo.ReadOnly = true;
                this.txtKyoudo.ReadOnly = true;
                this.txtKei.ReadOnly = true;
                this.txtLength.ReadOnly = true;
                this.txtHonsu.ReadOnly = true;
                this.txtCommentCD.ReadOnly = true;
                this.txtComment.ReadOnly = true;
                this.txtCommentCD2.ReadOnly = true;
                this.txtComment2.ReadOnly = true;
                for (int i = 0; i < 15; i++)
                {
                    string strCtrlName = string.Format("txtKS{0}", i + 1);
                    TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(strCtrlName, true)[0];
                    txtKSize.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Marks the length red, in the box and in the DetailRow, when it is below the formula
        /// evaluated with the minimum size in every slot. "①+②" with minimum 100 and no allowance
        /// gives 200, so a length of 150 is red. An empty length is never red.
        /// </summary>
        private void SetTotalSizeInfo(string strTotalSize)
        {
            int minTotalSize = GetMinTotalSize();
            if (!_pFunc.IsEmpty(strTotalSize) && minTotalSize > _pFunc.StringToInt(strTotalSize, 0))
            {
                _row.TotalSizeIsRed = true;
                this.txtLength.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                _row.TotalSizeIsRed = false;
                this.txtLength.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Looks up the Kei code, decoration stripped and padded to three digits, and sets the
        /// colour, display text, minimum size and unit Jyuuryou; an unknown code changes nothing.
        /// </summary>
        private void SetKeiInfo(string strKeiCD)
        {
            if (_htKeiMst != null)
            {
                Regex r = new Regex("[^0-9-]");
                strKeiCD = r.Replace(strKeiCD, "");
                strKeiCD = strKeiCD.PadLeft(3, '0');
                object obj = _htKeiMst[strKeiCD];
                if (obj != null)
                {
                    DataRow dr = (DataRow)obj;
                    int nColor = _pFunc.ObjectToInt(dr["AM32010"]);
                    this.txtKei.BackColor = _pFunc.IntToColor(nColor);
                    if (!_pFunc.IsEmpty(this.HinsyuShortCD))
                    {
                        // Display text is the short Hinsyu code plus the code's last two digits,
                        // so "S" and "013" give "S13"; without a short code, the master's AM32002
                        // is shown.
                        this._strKeiCD1 = string.Format("{0}{1}", this.HinsyuShortCD, strKeiCD.Substring(1));
                    }
                    else
                    {
                        this._strKeiCD1 = _pFunc.ObjectToString(dr["AM32002"]);
                    }
                    this.txtKei.Text = this._strKeiCD1;
                    _nMinSize = _pFunc.ObjectToInt(dr["AM32006"]);
                    _nUnitJyuuryou = _pFunc.ObjectToDecimal(dr["AM32005"]);
                }
            }
        }

        /// <summary>
        /// Padded to five digits for the lookup; a match rewrites the box with the master's AM31002
        /// code and colour.
        /// </summary>
        private void SetKyoudoInfo(string strKyoudoCD)
        {
            if (_htKyoudoMst != null)
            {
                Regex r = new Regex("[^0-9-]");
                strKyoudoCD = r.Replace(strKyoudoCD, "");
                object obj = _htKyoudoMst[strKyoudoCD.PadLeft(5, '0')];
                if (obj != null)
                {
                    DataRow dr = (DataRow)obj;
                    this.KyoudoCD = _pFunc.ObjectToString(dr["AM31002"]);
                    int nColor = _pFunc.ObjectToInt(dr["AM31004"]);
                    this.txtKyoudo.BackColor = _pFunc.IntToColor(nColor);
                }
            }
        }

        /// <summary>
        /// Loads everything the Keijyou drives: hataraki columns and label colours, Hanti
        /// availability, formula, picture, slot layout and sizes, bend count, flip buttons and the
        /// second comment pair. An unknown or filtered code clears the picture and slots. The
        /// tab-order flags are applied in both cases.
        /// </summary>
        private void SetKeijyouInfo(string strKeijyouCD)
        {
            if (_htKeijyouMst != null)
            {
                object obj = _htKeijyouMst[strKeijyouCD];
                //加工方法未入力ときｚを使う
                if (obj != null)
                {
                    DataRow drKeijyouMst = (DataRow)obj;
                    if (this._strKakouHouhou.Length > 1)
                    {
                        if (!this._pFunc.IsEmpty(this._pFunc.ObjectToString(drKeijyouMst["AM33005"])) &&
                            this._pFunc.ObjectToString(drKeijyouMst["AM33005"]) != this._strKakouHouhou.Substring(0, 1) && this._pFunc.ObjectToString(drKeijyouMst["AM33005"]) != this._strKakouHouhou.Substring(1))
                        {
                            obj = null;
                        }
                    }
                    else
                    {
                        if (!this._pFunc.IsEmpty(this._pFunc.ObjectToString(drKeijyouMst["AM33005"])) &&
                            this._pFunc.ObjectToString(drKeijyouMst["AM33005"]) != this._strKakouHouhou)
                        {
                            obj = null;
                        }
                    }
                }
                if (obj != null)
                {
                    DataRow drKeijyouMst = (DataRow)obj;

                    // Slot i (1 to 15) uses column AM330(i+73), i.e. AM33074 to AM33088; an empty
                    // slot's label turns red when that column is 1. Index 0 (AM33073) is only
                    // copied.
                    for (int i = 0; i < 16; i++)
                    {
                        _rowHataraki["AM330" + (i + 73)] = drKeijyouMst["AM330" + (i + 73)];
                        if (i > 0)
                        {
                            string strLblCtrlName = string.Format("lblKS{0}", i);
                            Label lbl = (Label)this.Controls.Find(strLblCtrlName, true)[0];
                            if (_pFunc.StringToInt(lbl.Text, 0) == 0)
                            {
                                if (_pFunc.ObjectToInt(drKeijyouMst["AM330" + (i + 73)]) == 1)
                                {
                                    lbl.ForeColor = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    lbl.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                        }
                    }
                    // AM33007 = 0 means no Hanti: the box is emptied and locked. Validation is
                    // enabled either way.
                    if (_pFunc.ObjectToInt(drKeijyouMst["AM33007"]) == 0)
                    {
                        this.txtHantiNo.Text = "";
                        this.txtHantiNo.ReadOnly = true;
                        this.txtHantiNo.TabStop = false;
                    }
                    else
                    {
                        this.txtHantiNo.ReadOnly = false;
                        this.txtHantiNo.TabStop = true;
                    }
                    if (this._hantiNoFlg)
                    {
                        this.txtHantiNo.TabStop = false;
                    }
                    this.txtHantiNo.CausesValidation = true;
                    // Full-width characters are converted to half-width before the formula is
                    // stored.
                    _strCalculation = Strings.StrConv(_pFunc.ObjectToString(drKeijyouMst["AM33011"]).TrimEnd(), VbStrConv.Narrow);
                    string strImage = _pFunc.ObjectToString(drKeijyouMst["AM33012"]);
                    this.Image = strImage;
                    USINGINFO[] usingInfo;
                    // The DetailRow's own array is reused when present, so its CutSize values
                    // survive and are written back into it.
                    if (_row.UsingInfo != null)
                    {
                        usingInfo = _row.UsingInfo;
                    }
                    else
                    {
                        usingInfo = new USINGINFO[15];
                    }
                    // 座標を２回取りだす
                    for (int j = 0; j < 2; j++)
                    {
                        for (int i = 0; i < 15; i++)
                        {
                            // Slot i reads four columns starting at AM33(4i+13): UsingKbn,
                            // LengthAngleKbn, X and Y. Slot 0 uses AM33013 to AM33016, slot 14
                            // uses AM33069 to AM33072. An unused slot (UsingKbn 0) is emptied and
                            // hidden.
                            string ColomName = string.Format("AM33{0:000}", i * 4 + 13);
                            usingInfo[i].UsingKbn = _pFunc.ObjectToInt(drKeijyouMst[ColomName]);
                            string strCtrlName = string.Format("txtKS{0}", i + 1);
                            TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(strCtrlName, true)[0];
                            strCtrlName = string.Format("lblKS{0}", i + 1);
                            Label lbCircle = (Label)this.Controls.Find(strCtrlName, true)[0];
                            if (_pFunc.ObjectToInt(drKeijyouMst[ColomName]) == 0)
                            {
                                txtKSize.Text = "";
                                usingInfo[i].CutSize = 0;
                                txtKSize.Visible = false;
                                lbCircle.Visible = false;
                                lbCircle.Text = "";
                            }
                            ColomName = string.Format("AM33{0:000}", i * 4 + 14);
                            usingInfo[i].LengthAngleKbn = _pFunc.ObjectToInt(drKeijyouMst[ColomName]);
                            ColomName = string.Format("AM33{0:000}", i * 4 + 15);
                            usingInfo[i].X = _pFunc.ObjectToInt(drKeijyouMst[ColomName]);
                            ColomName = string.Format("AM33{0:000}", i * 4 + 16);
                            usingInfo[i].Y = _pFunc.ObjectToInt(drKeijyouMst[ColomName]);
                        }
                    }
                    // The slot array then drives label placement and the AM37KOPT defaults.
                    this.UsingInfo = usingInfo;
                    SetKeijyouImageInfo(usingInfo);
                    _nBendTimes = _pFunc.ObjectToInt(drKeijyouMst["AM33009"]);
                    // AM33004 = "2" hides the flip and reset buttons; otherwise the stored flips
                    // are applied to the newly loaded picture.
                    if (_pFunc.ObjectToString(drKeijyouMst["AM33004"]) == "2")
                    {
                        this.btnTopBottom.Visible = false;
                        this.btnLeftRight.Visible = false;
                        this.btnDefault.Visible = false;
                    }
                    else
                    {
                        InversionImage(_nInversionKbn);
                        this.btnTopBottom.Visible = true;
                        this.btnLeftRight.Visible = true;
                        this.btnDefault.Visible = true;
                    }
                    // AM33098 = 0 disables the second comment pair and empties it.
                    if (_pFunc.ObjectToInt(drKeijyouMst["AM33098"]) == 0)
                    {
                        this.txtComment2.Text = "";
                        this.txtCommentCD2.Text = "";
                        this.txtComment2.ReadOnly = true;
                        this.txtComment2.TabStop = false;
                        this.txtCommentCD2.ReadOnly = true;
                        this.txtCommentCD2.TabStop = false;
                        this.txtComment2.CausesValidation = true;
                        this.txtCommentCD2.CausesValidation = true;
                    }
                    else
                    {
                        // Outside a Row load, the default second comment fills empty boxes, but
                        // only when its code exists among the "4-" Bikou entries.
                        if (!this._nUpCheck)
                        {
                            string strCommentCD2 = DefCommentCD2;
                            obj = this._htBikouMst["4-" + strCommentCD2];
                            if (obj != null)
                            {
                                if (_pFunc.IsEmpty(this.txtCommentCD2.Text))
                                {
                                    this.txtCommentCD2.Text = DefCommentCD2;
                                }
                                if (_pFunc.IsEmpty(this.txtComment2.Text))
                                {
                                    this.txtComment2.Text = DefComment2;
                                }
                            }
                        }
                        this.txtComment2.ReadOnly = false;
                        this.txtComment2.TabStop = true;
                        this.txtCommentCD2.ReadOnly = false;
                        this.txtCommentCD2.TabStop = true;
                        this.txtComment2.CausesValidation = true;
                        this.txtCommentCD2.CausesValidation = true;
                    }
                }
                else
                {
                    // Unknown or filtered code: the picture, all slots and the flip buttons are
                    // removed.
                    Image = "";
                    for (int i = 0; i < 15; i++)
                    {
                        string ColomName = string.Format("txtKS{0}", i + 1);
                        TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(ColomName, true)[0];
                        txtKSize.Visible = false;
                        txtKSize.Text = "";
                        ColomName = string.Format("lblKS{0}", i + 1);
                        Label lbCircle = (Label)this.Controls.Find(ColomName, true)[0];
                        lbCircle.Visible = false;
                        lbCircle.Text = "";
                    }
                    this.btnTopBottom.Visible = false;
                    this.btnLeftRight.Visible = false;
                    this.btnDefault.Visible = false;
                }
            }
            // Tab-order flags from the host override whatever the Keijyou set.
            if (this._bKyodoTab)
            {
                this.txtKyoudo.TabStop = false;
            }
            if (this._honsuFlg)
            {
                this.txtCommentCD.TabStop = false;
                this.txtCommentCD2.TabStop = false;
                this.txtComment2.TabStop = false;
                this.txtComment.TabStop = false;
            }
        }

        /// <summary>
        /// Shows each used slot and places its label on the picture from the master coordinates,
        /// then applies AM37KOPT defaults and recolours.
        /// </summary>
        private void SetKeijyouImageInfo(USINGINFO[] usingInfo)
        {
            for (int nIdx = 0; nIdx < 15; nIdx++)
            {
                string strKSCtrlName = string.Format("txtKS{0}", nIdx + 1);
                TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(strKSCtrlName, true)[0];
                string strLblCtrlName = string.Format("lblKS{0}", nIdx + 1);
                Label lbCircle = (Label)this.Controls.Find(strLblCtrlName, true)[0];

                // An unused slot loses its size and its box is hidden; SetKeijyouInfo has already
                // hidden its label.
                if (usingInfo[nIdx].UsingKbn == 0)
                {
                    txtKSize.Text = "";
                    usingInfo[nIdx].CutSize = 0;
                    txtKSize.Visible = false;
                }
                else
                {
                    // The text is cleared first, so the shown value always comes from CutSize: 0
                    // shows empty, or the slot's numeral in 働き-order mode.
                    txtKSize.Text = "";
                    txtKSize.Visible = true;
                    txtKSize.CausesValidation = true;
                    if (_pFunc.IsEmpty(txtKSize.Text))
                    {
                        txtKSize.Text = SetZeroToSpace(usingInfo[nIdx].CutSize.ToString());
                        if (_hatarakiJunFlg && usingInfo[nIdx].CutSize == 0)
                        {
                            txtKSize.InputType = TextBoxPlus.E_InputType.Text;
                            txtKSize.Text = _strCalCount[nIdx];
                        }
                    }
                    // 変換結果と表示位置を調整する
                    int baseX = usingInfo[nIdx].X + 600;
                    int baseY = usingInfo[nIdx].Y;
                    float aX, aY;
                    // Coordinates are scaled to the picture with integer division over 6210 by
                    // 3705 units. X 1000, width 218 and left 110 give 1600 × 218 / 6210 = 56, then
                    // 56 + 110 − 28 = 138, a label X of 28. Y 2000 with height 80 gives 43, minus
                    // 2 = 41.
                    if (baseX > 3105)
                    {
                        aX = (baseX * (picKeijyou.Width) / 6210) + picKeijyou.Left - 24f;
                    }
                    else
                    {
                        aX = (baseX * (picKeijyou.Width) / 6210) + picKeijyou.Left - 28f;
                    }
                    if (baseY > 1850)
                    {
                        aY = (baseY * (picKeijyou.Height) / 3705) - 2f;
                    }
                    else
                    {
                        aY = (baseY * (picKeijyou.Height) / 3705) - 8f;
                    }
                    // Results are clamped so a 35-pixel label stays inside the picture: Y between
                    // 0 and height − 16, X between left − 1 and left + width − 37.
                    if (aY < 0)
                    {
                        aY = 0;
                    }
                    if (aY > picKeijyou.Height - 16)
                    {
                        aY = picKeijyou.Height - 16;
                    }
                    if (aX < picKeijyou.Left - 1)
                    {
                        aX = picKeijyou.Left - 1;
                    }
                    if (aX > picKeijyou.Left + picKeijyou.Width - 37)
                    {
                        aX = picKeijyou.Left + picKeijyou.Width - 37;
                    }
                    // Labels are children of picKeijyou, so the picture's left and top are
                    // subtracted again.
                    lbCircle.Location = new Point((int)aX - picKeijyou.Left, (int)aY - picKeijyou.Top);
                    txtKSize.Location = new Point(1000, 1000);
                    lbCircle.Text = txtKSize.Text;
                    lbCircle.Visible = txtKSize.Visible;
                    // AM37KOPT defaults fill zero slots as in txtDetail_Enter; the
                    // copy-from-another-slot case also needs an empty box.
                    if (lbCircle.Visible && _htAM37KOPTMst != null)
                    {
                        string strKTag = txtKSize.Tag.ToString();
                        object obj = _htAM37KOPTMst[KeijyouCD + "-" + strKTag];
                        if (obj != null)
                        {
                            DataRow dr = (DataRow)obj;
                            if (_pFunc.ObjectToInt(dr["AM37003"]) == 1)
                            {
                                if (_pFunc.ObjectToInt(txtKSize.Text) == 0)
                                {
                                    txtKSize.Text = _pFunc.ObjectToString(dr["AM37004"]);
                                    lbCircle.Text = txtKSize.Text;
                                }
                            }
                            else
                            {
                                if (_pFunc.ObjectToInt(dr["AM37004"]) > 0)
                                {
                                    string strLblCtrlName2 = string.Format("lblKS{0}", _pFunc.ObjectToInt(dr["AM37004"]));
                                    Label lbl = (Label)this.Controls.Find(strLblCtrlName2, true)[0];
                                    if (_pFunc.StringToInt(lbl.Text, 0) != 0 && _pFunc.IsEmpty(txtKSize.Text))
                                    {
                                        txtKSize.Text = lbl.Text;
                                        lbCircle.Text = txtKSize.Text;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            SetKisnForeColor();
        }

        /// <summary>
        /// Evaluates the formula with the current slot sizes. Each circled numeral in the first 64
        /// characters is replaced by its slot's CutSize, and any referenced slot at 0 gives 0 at
        /// once. "①+②-③" with 100, 200 and 50 becomes "100+200-50" = 250, plus any allowance added
        /// in StrCalc.
        /// </summary>
        private int AutoCalcSize()
        {
            int totalSize = 0;
            Hashtable htKsize = new Hashtable();
            // Reading UsingInfo refreshes CutSize from the visible boxes first.
            USINGINFO[] usingInfo = this.UsingInfo;
            if (usingInfo != null)
            {
                for (int i = 0; i < 15; i++)
                {
                    htKsize.Add(_strCalCount[i], usingInfo[i].CutSize);
                }
            }
            //判定
            bool bFlg = true;
            string strOneSize = "";
            string strExpress = _strCalculation;

            for (int i = 0; i < 64; i++)
            {
                strOneSize = _pFunc.SubString(_strCalculation, i, 1);
                object obj = htKsize[strOneSize];
                if (obj != null)
                {
                    int size = _pFunc.ObjectToInt(obj);
                    if (size == 0)
                    {
                        bFlg = false;
                        break;
                    }
                    else
                    {
                        strExpress = strExpress.Replace(strOneSize, size.ToString());
                    }
                }
            }
            if (bFlg)
            {
                totalSize = StrCalc(strExpress);
            }
            return totalSize;
        }

        /// <summary>
        /// Evaluates the formula with every slot at the minimum size; the result is 0 when there is
        /// no formula or no minimum.
        /// </summary>
        private int GetMinTotalSize()
        {
            int totalSize = 0;
            try
            {
                if (!_pFunc.IsEmpty(_strCalculation) && _nMinSize > 0)
                {
                    string strOneSize = "";
                    string strExpress = _strCalculation;
                    for (int i = 0; i < 15; i++)
                    {
                        strOneSize = _strCalCount[i];
                        strExpress = strExpress.Replace(strOneSize, _nMinSize.ToString());
                    }
                    totalSize = StrCalc(strExpress);
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
            return totalSize;
        }

        /// <summary>
        /// A used length slot (LengthAngleKbn 1) whose value is below the minimum size turns red in
        /// box and label; other slots turn black. Labels still at zero then take red or black from
        /// the Keijyou's AM33074 to AM33088 columns.
        /// </summary>
        private void SetKisnForeColor()
        {
            if (_usingInfo != null)
            {
                for (int i = 0; i < 15; i++)
                {
                    string strKSCtrl = string.Format("txtKS{0}", i + 1);
                    TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(strKSCtrl, true)[0];
                    Regex r = new Regex("[^0-9-]");
                    string strLblCtrlName = string.Format("lblKS{0}", i + 1);
                    Label lbl = (Label)this.Controls.Find(strLblCtrlName, true)[0];
                    string strValue = r.Replace(txtKSize.Text, "");
                    if (_usingInfo[i].UsingKbn == 1 && !_pFunc.IsEmpty(strValue)
                            && _nMinSize > 0 && _nMinSize > _pFunc.StringToInt(strValue, 0)
                            && _usingInfo[i].LengthAngleKbn == 1)
                    {
                        txtKSize.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtKSize.ForeColor = System.Drawing.Color.Black;
                    }
                    lbl.ForeColor = txtKSize.ForeColor;
                }
            }
            object obj = _htKeijyouMst[KeijyouCD];
            if (obj != null)
            {
                DataRow drKeijyouMst = (DataRow)obj;
                for (int i = 1; i < 16; i++)
                {
                    if (i > 0)
                    {
                        string strLblCtrlName = string.Format("lblKS{0}", i);
                        Label lbl = (Label)this.Controls.Find(strLblCtrlName, true)[0];
                        if (_pFunc.StringToInt(lbl.Text, 0) == 0)
                        {
                            if (_pFunc.ObjectToInt(drKeijyouMst["AM330" + (i + 73)]) == 1)
                            {
                                lbl.ForeColor = System.Drawing.Color.Red;
                            }
                            else
                            {
                                lbl.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evaluates an arithmetic string with CalculateExpression, truncates it to int, and adds
        /// the Yotyou allowance for Keijyou-Kei-Hinsyu, falling back to Hinsyu "000". An empty
        /// string gives 0. If evaluation throws, message CM00176 is shown and 0 is returned.
        /// </summary>
        private int StrCalc(string strExpress)
        {
            int totalSize = 0;
            try
            {
                if (!_pFunc.IsEmpty(strExpress.Trim()))
                {
                    CalculateExpression cx = new CalculateExpression();
                    totalSize = (int)cx.evaluate(strExpress);

                    if (_htYotyouMst != null)
                    {
                        string strKey = string.Format("{0}-{1}-{2}", KeijyouCD, KeiCD, this._strHinsyuCD);
                        object obj = _htYotyouMst[strKey];
                        if (obj != null)
                        {
                            totalSize += _pFunc.ObjectToInt(obj);
                        }
                        else
                        {
                            strKey = string.Format("{0}-{1}-{2}", KeijyouCD, KeiCD, "000");
                            obj = _htYotyouMst[strKey];
                            if (obj != null)
                            {
                                totalSize += _pFunc.ObjectToInt(obj);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errMsg = new ErrorMessage("CM00176");
                MessageBox.Show(_errMsg.ErrorMsg, _strErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.WriteExceptionLog(ex);
            }
            return totalSize;
        }

        /// <summary>
        /// 3500 and each length 500 above it (4000, 4500, …) give "1", or "2" when the Keijyou has
        /// bends. All other lengths, empty (0) included, give "3", or "4" with bends. For example,
        /// 4000 without bends gives "1" and 3700 with bends gives "4".
        /// </summary>
        private string CalCutBendkubun(string TotalSize)
        {
            string ret = "";
            int nSize = _pFunc.StringToInt(TotalSize, 0);
            if (nSize >= 3500 && (nSize - 3500) % 500 == 0)
            {
                if (this._nBendTimes > 0)
                {
                    ret = "2";
                }
                else
                {
                    ret = "1";

                }
            }
            else if (this._nBendTimes > 0)
            {
                ret = "4";
            }
            else
            {
                ret = "3";
            }

            return ret;
        }

        /// <summary>
        /// Chooses the Kyoudo for the Hinsyu/Kei pair. No match clears it, exactly one is set with
        /// its colour, and several take the row flagged AM43005 = 1, the last such row if there is
        /// more than one. With several matches and a value already typed, the value is cleared
        /// first. Always returns true.
        /// </summary>
        private bool SetAutoKyoudo(string strHinsyuCD, string strKeiCD)
        {
            bool ret = true;

            string strKyoudoCD = "";
            DataRow[] drKyoudoeMst = GetKyoudoCount(strHinsyuCD, strKeiCD);
            int nRowCount = drKyoudoeMst.Length;
            if (nRowCount == 0)
            {
                KyoudoCD = "";
            }
            else if (nRowCount == 1)
            {
                strKyoudoCD = _pFunc.ObjectToString(drKyoudoeMst[0]["AM31002"]).TrimEnd();
                if (KyoudoCD != strKyoudoCD)
                {
                    KyoudoCD = strKyoudoCD;
                    int nColor = _pFunc.ObjectToInt(drKyoudoeMst[0]["AM31004"]);
                    this.txtKyoudo.BackColor = _pFunc.IntToColor(nColor);
                }
            }
            else if (_pFunc.IsEmpty(this.txtKyoudo.Text))
            {
                for (int i = 0; i < nRowCount; i++)
                {
                    if (_pFunc.ObjectToInt(drKyoudoeMst[i]["AM43005"]) == 1)
                    {
                        strKyoudoCD = _pFunc.ObjectToString(drKyoudoeMst[i]["AM31002"]).TrimEnd();
                        if (KyoudoCD != strKyoudoCD)
                        {
                            KyoudoCD = strKyoudoCD;
                            int nColor = _pFunc.ObjectToInt(drKyoudoeMst[i]["AM31004"]);
                            this.txtKyoudo.BackColor = _pFunc.IntToColor(nColor);
                        }
                    }
                }
            }
            else
            {
                KyoudoCD = "";
                for (int i = 0; i < nRowCount; i++)
                {
                    if (_pFunc.ObjectToInt(drKyoudoeMst[i]["AM43005"]) == 1)
                    {
                        strKyoudoCD = _pFunc.ObjectToString(drKyoudoeMst[i]["AM43004"]).TrimEnd();
                        KyoudoCD = _pFunc.ObjectToString(drKyoudoeMst[i]["AM31002"]).TrimEnd();
                        int nColor = _pFunc.ObjectToInt(drKyoudoeMst[i]["AM31004"]);
                        this.txtKyoudo.BackColor = _pFunc.IntToColor(nColor);
                    }
                }
            }            

            // Focus goes to the Kyoudo box when nothing was chosen, or on to the length when a
            // Kyoudo was chosen and _bKyodoTab is set. Focus moves only while a child is active,
            // and KyodoTabNG skips this step once.
            if (!this.KyodoTabNG)
            {
                if (_pFunc.IsEmpty(this.KyoudoCD))
                {
                    this.txtKyoudo.TabStop = true;
                    if (this.ActiveControl != null)
                    {
                        this.ActiveControl = this.txtKyoudo;
                    }
                }
                else if (this._bKyodoTab)
                {
                    this.txtKyoudo.TabStop = false;
                    if (this.ActiveControl != null)
                    {
                        this.ActiveControl = this.txtLength;
                    }
                }
            }
            else
            {
                this.KyodoTabNG = false;
            }

            return ret;

        }

        /// <summary>
        /// Returns the allowed rows for the Hinsyu and Kei, none when the table is empty. When more
        /// than one matches, message CM00172 lists their AM31002 codes separated by commas;
        /// otherwise the message label is cleared, whatever it showed.
        /// </summary>
        private DataRow[] GetKyoudoCount(string strHinsyuCD, string strKeiCD)
        {
            DataRow[] drKyoudoeMst = new DataRow[0];
            if (_dtGenbaKyoudoMst.Rows.Count > 0)
            {
                string strKyouyouWhere = string.Format("AM43002 = '{0}' AND AM43003 = '{1}'", strHinsyuCD, strKeiCD);
                drKyoudoeMst = _dtGenbaKyoudoMst.Select(strKyouyouWhere);
                if (drKyoudoeMst.Length > 1)
                {
                    StringBuilder strMessage = new System.Text.StringBuilder();
                    for (int i = 0; i < drKyoudoeMst.Length; i++)
                    {
                        if (i == 0)
                        {
                            strMessage.AppendFormat("{0}", _pFunc.ObjectToString(drKyoudoeMst[0]["AM31002"]).TrimEnd());
                        }
                        else
                        {
                            strMessage.AppendFormat(",{0}", _pFunc.ObjectToString(drKyoudoeMst[i]["AM31002"]).TrimEnd());
                        }
                    }
                    _errMsg = new ErrorMessage("CM00172", strMessage.ToString());
                    lblMessage.Text = _errMsg.ErrorMsg;
                    lblMessage.Visible = true;
                }
                else
                {
                    lblMessage.Text = "";
                    lblMessage.Visible = false;
                }
            }
            return drKyoudoeMst;
        }

        /// <summary>
        /// Turns zero-like text into empty: null, "0", "000" and "0.00" (only a dot left after
        /// removing zeros) all give "", while "120" is kept.
        /// </summary>
        private string SetZeroToSpace(string strValue)
        {
            string strRet = "";
            if (strValue != null && strValue != "0")
            {
                strRet = strValue;
            }

            if (strRet.Replace("0", "") == "." || _pFunc.IsEmpty(strRet.Replace("0", "")))
            {
                strRet = "";
            }

            return strRet;
        }

        /// <summary>
        /// For a Keijyou whose AM33005 is "T" and whose formula uses exactly one slot once, that
        /// slot is set to the length minus the Yotyou allowance, e.g. 1500 − 100 = 1400. Nothing is
        /// set when the result is 0 or less.
        /// </summary>
        private void SetKSize()
        {
            //社内材寸法表示
            string strKeijyouCD = KeijyouCD;
            object obj = _htKeijyouMst[strKeijyouCD];
            int nTag = 0; //テキストボックスコード
            if (obj != null)
            {
                DataRow drKeijyouMst = (DataRow)obj;
                int nExistCount = 0; //社内材寸法個数
                if (this._pFunc.ObjectToString(drKeijyouMst["AM33005"]) == "T")
                {
                    string strOneSize = "";
                    for (int i = 0; i < 64; i++)
                    {
                        strOneSize = _pFunc.SubString(_strCalculation, i, 1);
                        // Occurrences are counted, so "①+①" counts two and nothing is filled.
                        for (int j = 0; j < 15; j++)
                        {
                            if (strOneSize == _strCalCount[j])
                            {
                                nExistCount++;
                                nTag = j + 1;
                            }
                        }
                    }
                    // 社内材寸法入りがある！
                    if (nExistCount == 1)
                    {
                        int totalSize = 0;
                        totalSize = _pFunc.ObjectToInt(TotalSize);

                        if (_htYotyouMst != null)
                        {
                            strKeijyouCD = string.Format("{0}-{1}-{2}", KeijyouCD, KeiCD, _strHinsyuCD);
                            obj = _htYotyouMst[strKeijyouCD];
                            if (obj != null)
                            {
                                totalSize = totalSize - (_pFunc.ObjectToInt(obj));
                            }

                        }

                        // 切寸＞０のとき
                        if (totalSize > 0)
                        {
                            string strCtrlName = string.Format("lblKS{0}", nTag);
                            Label lbl = (Label)this.Controls.Find(strCtrlName, true)[0];
                            lbl.Text = totalSize.ToString();

                            string strCtrlName2 = string.Format("txtKS{0}", nTag);
                            TextBoxPlus txb = (TextBoxPlus)this.Controls.Find(strCtrlName2, true)[0];
                            txb.Text = totalSize.ToString();
                            SetKisnForeColor();
                        }
                    }
                }
            }
        }
        #endregion メソッド

        #region 関数
        /// <summary>
        /// Raises EditDetail when the host has subscribed.
        /// </summary>
        public virtual void OnEditDetail(DetailEventArgs e)
        {
            if (EditDetail != null)
            {
                EditDetail(this, e);
            }
        }

        /// <summary>
        /// Lets the host end in-place editing: a slot whose box is shown but whose label is hidden
        /// gets its box parked and its label shown again, taking the box colour when its value is
        /// non-zero.
        /// </summary>
        public void Detail()
        {
            for (int i = 1; i <= 15; i++)
            {
                string strLblCtrlName = string.Format("lblKS{0}", i);
                Label lbKsize = (Label)this.Controls.Find(strLblCtrlName, true)[0];
                string strKsCtrlName = string.Format("txtKS{0}", i);
                TextBoxPlus txtKSize = (TextBoxPlus)this.Controls.Find(strKsCtrlName, true)[0];
                if (!lbKsize.Visible && txtKSize.Visible)
                {
                    if (_pFunc.StringToInt(lbKsize.Text, 0) != 0)
                    {
                        lbKsize.ForeColor = txtKSize.ForeColor;
                    }
                    txtKSize.Location = new Point(1000, 1000);
                    lbKsize.Visible = txtKSize.Visible;
                }
            }
        }

        /// <summary>
        /// true blocks pasting into every enabled TextBoxPlus child; false allows it again, but
        /// only while a Keijyou code is present.
        /// </summary>
        public void Detail2(bool bfalg)
        {
            if (bfalg)
            {
                foreach (Control c in this.Controls)
                {
                    if (c.Enabled && c is TextBoxPlus)
                    {
                        ((TextBoxPlus)c).PasteEnabled = false;
                    }
                }
            }
            else
            {
                if (!_pFunc.IsEmpty(this.KeijyouCD))
                {
                    foreach (Control c in this.Controls)
                    {
                        if (c.Enabled && c is TextBoxPlus)
                        {
                            ((TextBoxPlus)c).PasteEnabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the slot's numeral appears in the first 64 characters of the formula.
        /// </summary>
        private bool CheckIsExist(int tag)
        {
            bool ret = false;
            string strOneSize = "";
            for (int i = 0; i < 64; i++)
            {
                strOneSize = _pFunc.SubString(_strCalculation, i, 1);
                if (strOneSize == _strCalCount[tag - 1])
                {
                    return true;
                }
            }
            return ret;
        }

        //反転
        private void InversionImage(int tag)
        {
            // Applies stored flip bits to a freshly loaded picture: bit 1 mirrors picture and
            // labels left to right, bit 2 top to bottom, as the flip buttons do. The picture is
            // redrawn once if any bit is set.
            if ((tag & 1) > 0)
            {
                if (picKeijyou.BackgroundImage != null)
                {
                    int nWidth = picKeijyou.Size.Width;

                    //図の反転
                    picKeijyou.BackgroundImage.RotateFlip(RotateFlipType.RotateNoneFlipX);

                    //寸法表示（形状画像に載せる）
                    foreach (Control c in picKeijyou.Controls)
                    {
                        if (c is Label && _pFunc.SubString(c.Name, 0, 5).ToUpper() == "LBLKS")
                        {
                            int nNewX = 0, nNewY = 0;
                            nNewX = ((Label)c).Location.X;
                            nNewY = ((Label)c).Location.Y;
                            int nMaxX = nWidth - (int)(nNewX + ((Label)c).Size.Width);
                            ((Label)c).Location = new Point(nMaxX, nNewY);
                        }
                    }
                }
            }
            if ((tag & 2) > 0)
            {
                if (picKeijyou.BackgroundImage != null)
                {
                    int nHeight = picKeijyou.Size.Height;

                    //図の反転
                    picKeijyou.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);

                    //寸法表示（形状画像に載せる）
                    foreach (Control c in picKeijyou.Controls)
                    {
                        if (c is Label && _pFunc.SubString(c.Name, 0, 5).ToUpper() == "LBLKS")
                        {
                            int nNewX = 0, nNewY = 0;
                            nNewX = ((Label)c).Location.X;
                            nNewY = ((Label)c).Location.Y;
                            int nMaxY = nHeight - (int)(nNewY + ((Label)c).Size.Height);
                            ((Label)c).Location = new Point(nNewX, nMaxY);
                        }
                    }

                }
            }
            if ((tag & 2) > 0 || (tag & 1) > 0)
            {
                //image更新
                picKeijyou.Refresh();
            }
        }

        #region ToolTip
        /// <summary>
        /// These handlers are attached in Load only when tooltips are enabled.
        /// </summary>
        private void txtKeijyouCD_GotFocus(object sender, System.EventArgs e)
        {
            ShowToolTip(this.txtKeijyouCD);
        }

        private void txtKeijyouCD_LostFocus(object sender, System.EventArgs e)
        {
            HideToolTip(this.txtKeijyouCD);
        }

        private void txtCommentCD_GotFocus(object sender, System.EventArgs e)
        {
            ShowToolTip(this.txtCommentCD);
        }

        private void txtCommentCD_LostFocus(object sender, System.EventArgs e)
        {
            HideToolTip(this.txtCommentCD);
        }

        private void txtCommentCD2_GotFocus(object sender, System.EventArgs e)
        {
            ShowToolTip(this.txtCommentCD2);
        }

        private void txtCommentCD2_LostFocus(object sender, System.EventArgs e)
        {
            HideToolTip(this.txtCommentCD2);
        }

        /// <summary>
        /// Shows CM91319 to the right of and above the box for 50 seconds.
        /// </summary>
        private void ShowToolTip(TextBoxPlus textBox)
        {
            _errMsg = new ErrorMessage("CM91319");
            toolTip.Show(_errMsg.ErrorMsg, textBox, new Point( textBox.Width, -textBox.Height), 50000);
		}

		private void HideToolTip(TextBoxPlus textBox)
		{
			toolTip.Hide(textBox);
		}
        #endregion ToolTip

        #endregion 関数 

        #region デザイナ

        /// <summary>
        /// Holds the tooltip so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextBoxPlus txtKeijyouCD;
        private TextBoxPlus txtHantiNo;
        private TextBoxPlus txtKyoudo;
        private TextBoxPlus txtKei;
        private TextBoxPlus txtLength;
        private TextBoxPlus txtHonsu;
        private TextBoxPlus txtCommentCD;
        private TextBoxPlus txtComment;
        private TextBoxPlus txtJyuryou;
        private TextBoxPlus txtKS1;
        private TextBoxPlus txtKS2;
        private TextBoxPlus txtKS3;
        private TextBoxPlus txtKS4;
        private TextBoxPlus txtKS5;
        private TextBoxPlus txtKS6;
        private TextBoxPlus txtKS7;
        private TextBoxPlus txtKS8;
        private TextBoxPlus txtKS9;
        private TextBoxPlus txtKS10;
        private TextBoxPlus txtKS11;
        private TextBoxPlus txtKS12;
        private TextBoxPlus txtKS13;
        private TextBoxPlus txtKS14;
        private TextBoxPlus txtKS15;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnLeftRight;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnTopBottom;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnEdit;
        private CheckBoxPlus chkRowNo;
        private TextBoxPlus txtComment2;
        private TextBoxPlus txtCommentCD2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNext;
        /// <summary>
        /// txttemp sits at y 1000 inside panel1, below the visible area.
        /// </summary>
        private TextBoxPlus txttemp;
        /// <summary>
        /// The size labels, matched to slots by their Tag; Load moves them into picKeijyou.
        /// </summary>
        private LabelPlus lblKS1;
        private LabelPlus lblKS2;
        private LabelPlus lblKS3;
        private LabelPlus lblKS4;
        private LabelPlus lblKS5;
        private LabelPlus lblKS6;
        private LabelPlus lblKS10;
        private LabelPlus lblKS11;
        private LabelPlus lblKS12;
        private LabelPlus lblKS13;
        private LabelPlus lblKS14;
        private LabelPlus lblKS7;
        private LabelPlus lblKS8;
        private LabelPlus lblKS9;
        private LabelPlus lblKS15;
        /// <summary>
        /// Shows the Keijyou picture stretched; the size labels become its children at load.
        /// </summary>
        private PanelPlus picKeijyou;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the control is fixed at 575×80. The fifteen slot boxes start hidden,
        /// borderless and multiline, and all share txt_Enter, txt_Leave and txtKS1_Validating,
        /// their Tag giving the slot. txtHantiNo starts read only without validation until a
        /// Keijyou enables it, txtJyuryou stays read only, and the control's own Validating runs
        /// UIDetailInput_Validating.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnLeftRight = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnTopBottom = new System.Windows.Forms.Button();
            this.chkRowNo = new CheckBoxPlus();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txttemp = new TextBoxPlus();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblKS9 = new LabelPlus();
            this.lblKS8 = new LabelPlus();
            this.lblKS7 = new LabelPlus();
            this.lblKS15 = new LabelPlus();
            this.lblKS14 = new LabelPlus();
            this.lblKS13 = new LabelPlus();
            this.lblKS12 = new LabelPlus();
            this.lblKS11 = new LabelPlus();
            this.lblKS10 = new LabelPlus();
            this.lblKS6 = new LabelPlus();
            this.lblKS5 = new LabelPlus();
            this.lblKS4 = new LabelPlus();
            this.lblKS3 = new LabelPlus();
            this.lblKS2 = new LabelPlus();
            this.lblKS1 = new LabelPlus();
            this.txtKS15 = new TextBoxPlus();
            this.txtKS10 = new TextBoxPlus();
            this.txtKS14 = new TextBoxPlus();
            this.txtKS5 = new TextBoxPlus();
            this.txtKS13 = new TextBoxPlus();
            this.txtKS9 = new TextBoxPlus();
            this.txtComment2 = new TextBoxPlus();
            this.txtKS12 = new TextBoxPlus();
            this.txtKS4 = new TextBoxPlus();
            this.txtCommentCD2 = new TextBoxPlus();
            this.txtKS8 = new TextBoxPlus();
            this.txtKS11 = new TextBoxPlus();
            this.txtKS3 = new TextBoxPlus();
            this.txtKS7 = new TextBoxPlus();
            this.txtJyuryou = new TextBoxPlus();
            this.txtKS6 = new TextBoxPlus();
            this.txtKS2 = new TextBoxPlus();
            this.txtComment = new TextBoxPlus();
            this.txtCommentCD = new TextBoxPlus();
            this.txtHonsu = new TextBoxPlus();
            this.txtLength = new TextBoxPlus();
            this.txtKS1 = new TextBoxPlus();
            this.txtKei = new TextBoxPlus();
            this.txtKyoudo = new TextBoxPlus();
            this.txtHantiNo = new TextBoxPlus();
            this.txtKeijyouCD = new TextBoxPlus();
            this.picKeijyou = new PanelPlus();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblMessage.Location = new System.Drawing.Point(332, 59);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(243, 19);
            this.lblMessage.TabIndex = 271;
            this.lblMessage.Visible = false;
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::VELMEDOR.NormeVik.Properties.Resources.Edit;
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Location = new System.Drawing.Point(50, 54);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(23, 23);
            this.btnEdit.TabIndex = 280;
            this.btnEdit.TabStop = false;
            this.toolTip.SetToolTip(this.btnEdit, "編集");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnLeftRight
            // 
            this.btnLeftRight.BackgroundImage = global::VELMEDOR.NormeVik.Properties.Resources.Horizontal;
            this.btnLeftRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftRight.FlatAppearance.BorderSize = 0;
            this.btnLeftRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftRight.Location = new System.Drawing.Point(84, 27);
            this.btnLeftRight.Name = "btnLeftRight";
            this.btnLeftRight.Size = new System.Drawing.Size(23, 23);
            this.btnLeftRight.TabIndex = 300;
            this.btnLeftRight.TabStop = false;
            this.toolTip.SetToolTip(this.btnLeftRight, "左右反転");
            this.btnLeftRight.UseVisualStyleBackColor = true;
            this.btnLeftRight.Visible = false;
            this.btnLeftRight.Click += new System.EventHandler(this.btnLeftRight_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.BackgroundImage = global::VELMEDOR.NormeVik.Properties.Resources.Return;
            this.btnDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDefault.FlatAppearance.BorderSize = 0;
            this.btnDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefault.Location = new System.Drawing.Point(84, 54);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(23, 23);
            this.btnDefault.TabIndex = 310;
            this.btnDefault.TabStop = false;
            this.toolTip.SetToolTip(this.btnDefault, "元に戻す");
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Visible = false;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnTopBottom
            // 
            this.btnTopBottom.BackgroundImage = global::VELMEDOR.NormeVik.Properties.Resources.Vertical;
            this.btnTopBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTopBottom.FlatAppearance.BorderSize = 0;
            this.btnTopBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTopBottom.Location = new System.Drawing.Point(84, 2);
            this.btnTopBottom.Name = "btnTopBottom";
            this.btnTopBottom.Size = new System.Drawing.Size(23, 23);
            this.btnTopBottom.TabIndex = 290;
            this.btnTopBottom.TabStop = false;
            this.toolTip.SetToolTip(this.btnTopBottom, "上下反転");
            this.btnTopBottom.UseVisualStyleBackColor = true;
            this.btnTopBottom.Visible = false;
            this.btnTopBottom.Click += new System.EventHandler(this.btnTopBottom_Click);
            // 
            // chkRowNo
            // 
            this.chkRowNo.AllowDrop = true;
            this.chkRowNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRowNo.Location = new System.Drawing.Point(0, 0);
            this.chkRowNo.Name = "chkRowNo";
            this.chkRowNo.Size = new System.Drawing.Size(42, 76);
            this.chkRowNo.TabIndex = 10;
            this.chkRowNo.TabStop = false;
            this.chkRowNo.Text = "999";
            this.chkRowNo.UseVisualStyleBackColor = true;
            this.chkRowNo.CheckedChanged += new System.EventHandler(this.chkRowNo_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.chkRowNo);
            this.panel1.Controls.Add(this.txttemp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(46, 80);
            this.panel1.TabIndex = 313;
            // 
            // txttemp
            // 
            this.txttemp.FillZero = true;
            this.txttemp.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txttemp.Location = new System.Drawing.Point(100, 1000);
            this.txttemp.MaxLength = 4;
            this.txttemp.MaxValue = 9999L;
            this.txttemp.MinValue = 0L;
            this.txttemp.Name = "txttemp";
            this.txttemp.Size = new System.Drawing.Size(34, 19);
            this.txttemp.TabIndex = 10;
            this.txttemp.TabStop = false;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(581, 71);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(51, 23);
            this.btnNext.TabIndex = 15;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Enter += new System.EventHandler(this.btnNext_Enter);
            // 
            // lblKS9
            // 
            this.lblKS9.BackColor = System.Drawing.Color.Transparent;
            this.lblKS9.Location = new System.Drawing.Point(461, 58);
            this.lblKS9.Name = "lblKS9";
            this.lblKS9.Size = new System.Drawing.Size(35, 14);
            this.lblKS9.TabIndex = 0;
            this.lblKS9.Tag = "9";
            this.lblKS9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS9.Visible = false;
            this.lblKS9.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS8
            // 
            this.lblKS8.BackColor = System.Drawing.Color.Transparent;
            this.lblKS8.Location = new System.Drawing.Point(415, 58);
            this.lblKS8.Name = "lblKS8";
            this.lblKS8.Size = new System.Drawing.Size(35, 14);
            this.lblKS8.TabIndex = 0;
            this.lblKS8.Tag = "8";
            this.lblKS8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS8.Visible = false;
            this.lblKS8.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS7
            // 
            this.lblKS7.BackColor = System.Drawing.Color.Transparent;
            this.lblKS7.Location = new System.Drawing.Point(377, 58);
            this.lblKS7.Name = "lblKS7";
            this.lblKS7.Size = new System.Drawing.Size(35, 14);
            this.lblKS7.TabIndex = 0;
            this.lblKS7.Tag = "7";
            this.lblKS7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS7.Visible = false;
            this.lblKS7.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS15
            // 
            this.lblKS15.BackColor = System.Drawing.Color.Transparent;
            this.lblKS15.Location = new System.Drawing.Point(388, 58);
            this.lblKS15.Name = "lblKS15";
            this.lblKS15.Size = new System.Drawing.Size(35, 14);
            this.lblKS15.TabIndex = 0;
            this.lblKS15.Tag = "15";
            this.lblKS15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS15.Visible = false;
            this.lblKS15.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS14
            // 
            this.lblKS14.BackColor = System.Drawing.Color.Transparent;
            this.lblKS14.Location = new System.Drawing.Point(334, 58);
            this.lblKS14.Name = "lblKS14";
            this.lblKS14.Size = new System.Drawing.Size(35, 14);
            this.lblKS14.TabIndex = 0;
            this.lblKS14.Tag = "14";
            this.lblKS14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS14.Visible = false;
            this.lblKS14.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS13
            // 
            this.lblKS13.BackColor = System.Drawing.Color.Transparent;
            this.lblKS13.Location = new System.Drawing.Point(535, 63);
            this.lblKS13.Name = "lblKS13";
            this.lblKS13.Size = new System.Drawing.Size(35, 14);
            this.lblKS13.TabIndex = 0;
            this.lblKS13.Tag = "13";
            this.lblKS13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS13.Visible = false;
            this.lblKS13.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS12
            // 
            this.lblKS12.BackColor = System.Drawing.Color.Transparent;
            this.lblKS12.Location = new System.Drawing.Point(507, 63);
            this.lblKS12.Name = "lblKS12";
            this.lblKS12.Size = new System.Drawing.Size(35, 14);
            this.lblKS12.TabIndex = 0;
            this.lblKS12.Tag = "12";
            this.lblKS12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS12.Visible = false;
            this.lblKS12.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS11
            // 
            this.lblKS11.BackColor = System.Drawing.Color.Transparent;
            this.lblKS11.Location = new System.Drawing.Point(461, 63);
            this.lblKS11.Name = "lblKS11";
            this.lblKS11.Size = new System.Drawing.Size(35, 14);
            this.lblKS11.TabIndex = 0;
            this.lblKS11.Tag = "11";
            this.lblKS11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS11.Visible = false;
            this.lblKS11.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS10
            // 
            this.lblKS10.BackColor = System.Drawing.Color.Transparent;
            this.lblKS10.Location = new System.Drawing.Point(423, 63);
            this.lblKS10.Name = "lblKS10";
            this.lblKS10.Size = new System.Drawing.Size(35, 14);
            this.lblKS10.TabIndex = 0;
            this.lblKS10.Tag = "10";
            this.lblKS10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS10.Visible = false;
            this.lblKS10.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS6
            // 
            this.lblKS6.BackColor = System.Drawing.Color.Transparent;
            this.lblKS6.Location = new System.Drawing.Point(377, 63);
            this.lblKS6.Name = "lblKS6";
            this.lblKS6.Size = new System.Drawing.Size(35, 14);
            this.lblKS6.TabIndex = 0;
            this.lblKS6.Tag = "6";
            this.lblKS6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS6.Visible = false;
            this.lblKS6.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS5
            // 
            this.lblKS5.BackColor = System.Drawing.Color.Transparent;
            this.lblKS5.Location = new System.Drawing.Point(332, 63);
            this.lblKS5.Name = "lblKS5";
            this.lblKS5.Size = new System.Drawing.Size(35, 14);
            this.lblKS5.TabIndex = 0;
            this.lblKS5.Tag = "5";
            this.lblKS5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS5.Visible = false;
            this.lblKS5.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS4
            // 
            this.lblKS4.BackColor = System.Drawing.Color.Transparent;
            this.lblKS4.Location = new System.Drawing.Point(529, 63);
            this.lblKS4.Name = "lblKS4";
            this.lblKS4.Size = new System.Drawing.Size(35, 14);
            this.lblKS4.TabIndex = 0;
            this.lblKS4.Tag = "4";
            this.lblKS4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS4.Visible = false;
            this.lblKS4.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS3
            // 
            this.lblKS3.BackColor = System.Drawing.Color.Transparent;
            this.lblKS3.Location = new System.Drawing.Point(483, 63);
            this.lblKS3.Name = "lblKS3";
            this.lblKS3.Size = new System.Drawing.Size(35, 14);
            this.lblKS3.TabIndex = 0;
            this.lblKS3.Tag = "3";
            this.lblKS3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS3.Visible = false;
            this.lblKS3.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS2
            // 
            this.lblKS2.BackColor = System.Drawing.Color.Transparent;
            this.lblKS2.Location = new System.Drawing.Point(430, 63);
            this.lblKS2.Name = "lblKS2";
            this.lblKS2.Size = new System.Drawing.Size(35, 14);
            this.lblKS2.TabIndex = 0;
            this.lblKS2.Tag = "2";
            this.lblKS2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS2.Visible = false;
            this.lblKS2.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblKS1
            // 
            this.lblKS1.BackColor = System.Drawing.Color.Transparent;
            this.lblKS1.Location = new System.Drawing.Point(334, 62);
            this.lblKS1.Name = "lblKS1";
            this.lblKS1.Size = new System.Drawing.Size(35, 14);
            this.lblKS1.TabIndex = 0;
            this.lblKS1.Tag = "1";
            this.lblKS1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKS1.Visible = false;
            this.lblKS1.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtKS15
            // 
            this.txtKS15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS15.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS15.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS15.Location = new System.Drawing.Point(437, 60);
            this.txtKS15.MaxLength = 5;
            this.txtKS15.MaxValue = 99999L;
            this.txtKS15.MinValue = 0L;
            this.txtKS15.Multiline = true;
            this.txtKS15.Name = "txtKS15";
            this.txtKS15.Size = new System.Drawing.Size(37, 18);
            this.txtKS15.TabIndex = 115;
            this.txtKS15.Tag = "15";
            this.txtKS15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS15.Visible = false;
            this.txtKS15.ZeroNoDisplasy = true;
            this.txtKS15.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS15.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS15.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKS10
            // 
            this.txtKS10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS10.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS10.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS10.Location = new System.Drawing.Point(384, 63);
            this.txtKS10.MaxLength = 5;
            this.txtKS10.MaxValue = 99999L;
            this.txtKS10.MinValue = 0L;
            this.txtKS10.Multiline = true;
            this.txtKS10.Name = "txtKS10";
            this.txtKS10.Size = new System.Drawing.Size(37, 18);
            this.txtKS10.TabIndex = 110;
            this.txtKS10.Tag = "10";
            this.txtKS10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS10.Visible = false;
            this.txtKS10.ZeroNoDisplasy = true;
            this.txtKS10.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS10.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS10.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKS14
            // 
            this.txtKS14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS14.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS14.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS14.Location = new System.Drawing.Point(434, 59);
            this.txtKS14.MaxLength = 5;
            this.txtKS14.MaxValue = 99999L;
            this.txtKS14.MinValue = 0L;
            this.txtKS14.Multiline = true;
            this.txtKS14.Name = "txtKS14";
            this.txtKS14.Size = new System.Drawing.Size(37, 18);
            this.txtKS14.TabIndex = 114;
            this.txtKS14.Tag = "14";
            this.txtKS14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS14.Visible = false;
            this.txtKS14.ZeroNoDisplasy = true;
            this.txtKS14.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS14.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS14.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKS5
            // 
            this.txtKS5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS5.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS5.Location = new System.Drawing.Point(337, 63);
            this.txtKS5.MaxLength = 5;
            this.txtKS5.MaxValue = 99999L;
            this.txtKS5.MinValue = 0L;
            this.txtKS5.Multiline = true;
            this.txtKS5.Name = "txtKS5";
            this.txtKS5.Size = new System.Drawing.Size(37, 18);
            this.txtKS5.TabIndex = 105;
            this.txtKS5.Tag = "5";
            this.txtKS5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS5.Visible = false;
            this.txtKS5.ZeroNoDisplasy = true;
            this.txtKS5.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS5.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS5.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKS13
            // 
            this.txtKS13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS13.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS13.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS13.Location = new System.Drawing.Point(434, 57);
            this.txtKS13.MaxLength = 5;
            this.txtKS13.MaxValue = 99999L;
            this.txtKS13.MinValue = 0L;
            this.txtKS13.Multiline = true;
            this.txtKS13.Name = "txtKS13";
            this.txtKS13.Size = new System.Drawing.Size(37, 18);
            this.txtKS13.TabIndex = 113;
            this.txtKS13.Tag = "13";
            this.txtKS13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS13.Visible = false;
            this.txtKS13.ZeroNoDisplasy = true;
            this.txtKS13.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS13.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS13.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKS9
            // 
            this.txtKS9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS9.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS9.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS9.Location = new System.Drawing.Point(384, 57);
            this.txtKS9.MaxLength = 5;
            this.txtKS9.MaxValue = 99999L;
            this.txtKS9.MinValue = 0L;
            this.txtKS9.Multiline = true;
            this.txtKS9.Name = "txtKS9";
            this.txtKS9.Size = new System.Drawing.Size(37, 18);
            this.txtKS9.TabIndex = 109;
            this.txtKS9.Tag = "9";
            this.txtKS9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS9.Visible = false;
            this.txtKS9.ZeroNoDisplasy = true;
            this.txtKS9.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS9.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS9.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtComment2
            // 
            this.txtComment2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtComment2.Location = new System.Drawing.Point(355, 38);
            this.txtComment2.MaxLength = 36;
            this.txtComment2.MaxValue = 999999999L;
            this.txtComment2.MinValue = 0L;
            this.txtComment2.Name = "txtComment2";
            this.txtComment2.Size = new System.Drawing.Size(220, 19);
            this.txtComment2.TabIndex = 312;
            this.txtComment2.Enter += new System.EventHandler(this.txtDetail_Enter);
            this.txtComment2.Validated += new System.EventHandler(this.UItxt_Validated);
            // 
            // txtKS12
            // 
            this.txtKS12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS12.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS12.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS12.Location = new System.Drawing.Point(434, 63);
            this.txtKS12.MaxLength = 5;
            this.txtKS12.MaxValue = 99999L;
            this.txtKS12.MinValue = 0L;
            this.txtKS12.Multiline = true;
            this.txtKS12.Name = "txtKS12";
            this.txtKS12.Size = new System.Drawing.Size(37, 18);
            this.txtKS12.TabIndex = 112;
            this.txtKS12.Tag = "12";
            this.txtKS12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS12.Visible = false;
            this.txtKS12.ZeroNoDisplasy = true;
            this.txtKS12.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS12.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS12.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKS4
            // 
            this.txtKS4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS4.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS4.Location = new System.Drawing.Point(334, 61);
            this.txtKS4.MaxLength = 5;
            this.txtKS4.MaxValue = 99999L;
            this.txtKS4.MinValue = 0L;
            this.txtKS4.Multiline = true;
            this.txtKS4.Name = "txtKS4";
            this.txtKS4.Size = new System.Drawing.Size(37, 18);
            this.txtKS4.TabIndex = 104;
            this.txtKS4.Tag = "4";
            this.txtKS4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS4.Visible = false;
            this.txtKS4.ZeroNoDisplasy = true;
            this.txtKS4.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS4.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS4.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtCommentCD2
            // 
            this.txtCommentCD2.FillZero = true;
            this.txtCommentCD2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCommentCD2.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtCommentCD2.Location = new System.Drawing.Point(329, 38);
            this.txtCommentCD2.MaxLength = 3;
            this.txtCommentCD2.MaxValue = 999999999L;
            this.txtCommentCD2.MinValue = 0L;
            this.txtCommentCD2.Name = "txtCommentCD2";
            this.txtCommentCD2.Size = new System.Drawing.Size(26, 19);
            this.txtCommentCD2.TabIndex = 311;
            this.txtCommentCD2.Enter += new System.EventHandler(this.txtDetail_Enter);
            this.txtCommentCD2.Validating += new System.ComponentModel.CancelEventHandler(this.txtCommentCD2_Validating);
            this.txtCommentCD2.Validated += new System.EventHandler(this.UItxt_Validated);
            // 
            // txtKS8
            // 
            this.txtKS8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS8.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS8.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS8.Location = new System.Drawing.Point(387, 58);
            this.txtKS8.MaxLength = 5;
            this.txtKS8.MaxValue = 99999L;
            this.txtKS8.MinValue = 0L;
            this.txtKS8.Multiline = true;
            this.txtKS8.Name = "txtKS8";
            this.txtKS8.Size = new System.Drawing.Size(37, 18);
            this.txtKS8.TabIndex = 108;
            this.txtKS8.Tag = "8";
            this.txtKS8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS8.Visible = false;
            this.txtKS8.ZeroNoDisplasy = true;
            this.txtKS8.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS8.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS8.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKS11
            // 
            this.txtKS11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS11.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS11.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS11.Location = new System.Drawing.Point(434, 59);
            this.txtKS11.MaxLength = 5;
            this.txtKS11.MaxValue = 99999L;
            this.txtKS11.MinValue = 0L;
            this.txtKS11.Multiline = true;
            this.txtKS11.Name = "txtKS11";
            this.txtKS11.Size = new System.Drawing.Size(37, 18);
            this.txtKS11.TabIndex = 111;
            this.txtKS11.Tag = "11";
            this.txtKS11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS11.Visible = false;
            this.txtKS11.ZeroNoDisplasy = true;
            this.txtKS11.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS11.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS11.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKS3
            // 
            this.txtKS3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS3.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS3.Location = new System.Drawing.Point(334, 58);
            this.txtKS3.MaxLength = 5;
            this.txtKS3.MaxValue = 99999L;
            this.txtKS3.MinValue = 0L;
            this.txtKS3.Multiline = true;
            this.txtKS3.Name = "txtKS3";
            this.txtKS3.Size = new System.Drawing.Size(37, 18);
            this.txtKS3.TabIndex = 103;
            this.txtKS3.Tag = "3";
            this.txtKS3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS3.Visible = false;
            this.txtKS3.ZeroNoDisplasy = true;
            this.txtKS3.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS3.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS3.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKS7
            // 
            this.txtKS7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS7.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS7.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS7.Location = new System.Drawing.Point(384, 63);
            this.txtKS7.MaxLength = 5;
            this.txtKS7.MaxValue = 99999L;
            this.txtKS7.MinValue = 0L;
            this.txtKS7.Multiline = true;
            this.txtKS7.Name = "txtKS7";
            this.txtKS7.Size = new System.Drawing.Size(37, 18);
            this.txtKS7.TabIndex = 107;
            this.txtKS7.Tag = "7";
            this.txtKS7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS7.Visible = false;
            this.txtKS7.ZeroNoDisplasy = true;
            this.txtKS7.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS7.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS7.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtJyuryou
            // 
            this.txtJyuryou.BackColor = System.Drawing.SystemColors.Window;
            this.txtJyuryou.CausesValidation = false;
            this.txtJyuryou.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtJyuryou.InputType = TextBoxPlus.E_InputType.Real;
            this.txtJyuryou.Location = new System.Drawing.Point(515, 0);
            this.txtJyuryou.MaxLength = 10;
            this.txtJyuryou.MaxValue = 999999999L;
            this.txtJyuryou.MinValue = -999999999L;
            this.txtJyuryou.Name = "txtJyuryou";
            this.txtJyuryou.ReadOnly = true;
            this.txtJyuryou.Size = new System.Drawing.Size(60, 19);
            this.txtJyuryou.TabIndex = 250;
            this.txtJyuryou.TabStop = false;
            this.txtJyuryou.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKS6
            // 
            this.txtKS6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS6.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS6.Location = new System.Drawing.Point(384, 60);
            this.txtKS6.MaxLength = 5;
            this.txtKS6.MaxValue = 99999L;
            this.txtKS6.MinValue = 0L;
            this.txtKS6.Multiline = true;
            this.txtKS6.Name = "txtKS6";
            this.txtKS6.Size = new System.Drawing.Size(37, 18);
            this.txtKS6.TabIndex = 106;
            this.txtKS6.Tag = "6";
            this.txtKS6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS6.Visible = false;
            this.txtKS6.ZeroNoDisplasy = true;
            this.txtKS6.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS6.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS6.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKS2
            // 
            this.txtKS2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS2.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS2.Location = new System.Drawing.Point(334, 59);
            this.txtKS2.MaxLength = 5;
            this.txtKS2.MaxValue = 99999L;
            this.txtKS2.MinValue = 0L;
            this.txtKS2.Multiline = true;
            this.txtKS2.Name = "txtKS2";
            this.txtKS2.Size = new System.Drawing.Size(37, 18);
            this.txtKS2.TabIndex = 102;
            this.txtKS2.Tag = "2";
            this.txtKS2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS2.Visible = false;
            this.txtKS2.ZeroNoDisplasy = true;
            this.txtKS2.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS2.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS2.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtComment
            // 
            this.txtComment.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtComment.Location = new System.Drawing.Point(355, 19);
            this.txtComment.MaxLength = 36;
            this.txtComment.MaxValue = 999999999L;
            this.txtComment.MinValue = 0L;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(220, 19);
            this.txtComment.TabIndex = 270;
            this.txtComment.Enter += new System.EventHandler(this.txtDetail_Enter);
            // 
            // txtCommentCD
            // 
            this.txtCommentCD.FillZero = true;
            this.txtCommentCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCommentCD.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtCommentCD.Location = new System.Drawing.Point(329, 19);
            this.txtCommentCD.MaxLength = 3;
            this.txtCommentCD.MaxValue = 999999999L;
            this.txtCommentCD.MinValue = 0L;
            this.txtCommentCD.Name = "txtCommentCD";
            this.txtCommentCD.Size = new System.Drawing.Size(26, 19);
            this.txtCommentCD.TabIndex = 260;
            this.txtCommentCD.Enter += new System.EventHandler(this.txtDetail_Enter);
            this.txtCommentCD.Validating += new System.ComponentModel.CancelEventHandler(this.txtCommentCD_Validating);
            // 
            // txtHonsu
            // 
            this.txtHonsu.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHonsu.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtHonsu.Location = new System.Drawing.Point(463, 0);
            this.txtHonsu.MaxLength = 6;
            this.txtHonsu.MaxValue = 999999L;
            this.txtHonsu.MinValue = 1L;
            this.txtHonsu.Name = "txtHonsu";
            this.txtHonsu.Size = new System.Drawing.Size(52, 19);
            this.txtHonsu.TabIndex = 240;
            this.txtHonsu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHonsu.ZeroNoDisplasy = true;
            this.txtHonsu.Enter += new System.EventHandler(this.txtDetail_Enter);
            this.txtHonsu.Validating += new System.ComponentModel.CancelEventHandler(this.txtHonsu_Validating);
            // 
            // txtLength
            // 
            this.txtLength.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLength.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtLength.Location = new System.Drawing.Point(417, 0);
            this.txtLength.MaxLength = 5;
            this.txtLength.MaxValue = 99999L;
            this.txtLength.MinValue = 1L;
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(46, 19);
            this.txtLength.TabIndex = 230;
            this.txtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLength.ZeroNoDisplasy = true;
            this.txtLength.Enter += new System.EventHandler(this.txtDetail_Enter);
            this.txtLength.Validating += new System.ComponentModel.CancelEventHandler(this.txtLength_Validating);
            // 
            // txtKS1
            // 
            this.txtKS1.BackColor = System.Drawing.SystemColors.Window;
            this.txtKS1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKS1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKS1.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtKS1.Location = new System.Drawing.Point(334, 59);
            this.txtKS1.MaxLength = 5;
            this.txtKS1.MaxValue = 99999L;
            this.txtKS1.MinValue = 0L;
            this.txtKS1.Multiline = true;
            this.txtKS1.Name = "txtKS1";
            this.txtKS1.Size = new System.Drawing.Size(37, 18);
            this.txtKS1.TabIndex = 100;
            this.txtKS1.Tag = "1";
            this.txtKS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKS1.Visible = false;
            this.txtKS1.ZeroNoDisplasy = true;
            this.txtKS1.Enter += new System.EventHandler(this.txt_Enter);
            this.txtKS1.Leave += new System.EventHandler(this.txt_Leave);
            this.txtKS1.Validating += new System.ComponentModel.CancelEventHandler(this.txtKS1_Validating);
            // 
            // txtKei
            // 
            this.txtKei.FillZero = true;
            this.txtKei.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKei.Location = new System.Drawing.Point(387, 0);
            this.txtKei.MaxLength = 3;
            this.txtKei.MaxValue = 999999999L;
            this.txtKei.MinValue = 0L;
            this.txtKei.Name = "txtKei";
            this.txtKei.Size = new System.Drawing.Size(30, 19);
            this.txtKei.TabIndex = 210;
            this.txtKei.Enter += new System.EventHandler(this.txtDetail_Enter);
            this.txtKei.Validating += new System.ComponentModel.CancelEventHandler(this.txtKei_Validating);
            // 
            // txtKyoudo
            // 
            this.txtKyoudo.FillZero = true;
            this.txtKyoudo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKyoudo.Location = new System.Drawing.Point(329, 0);
            this.txtKyoudo.MaxLength = 10;
            this.txtKyoudo.MaxValue = 99999L;
            this.txtKyoudo.MinValue = 0L;
            this.txtKyoudo.Name = "txtKyoudo";
            this.txtKyoudo.Size = new System.Drawing.Size(58, 19);
            this.txtKyoudo.TabIndex = 220;
            this.txtKyoudo.Enter += new System.EventHandler(this.txtDetail_Enter);
            this.txtKyoudo.Validating += new System.ComponentModel.CancelEventHandler(this.txtKyoudo_Validating);
            // 
            // txtHantiNo
            // 
            this.txtHantiNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHantiNo.CausesValidation = false;
            this.txtHantiNo.FillZero = true;
            this.txtHantiNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHantiNo.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtHantiNo.Location = new System.Drawing.Point(46, 19);
            this.txtHantiNo.MaxLength = 2;
            this.txtHantiNo.MaxValue = 99L;
            this.txtHantiNo.MinValue = 0L;
            this.txtHantiNo.Name = "txtHantiNo";
            this.txtHantiNo.ReadOnly = true;
            this.txtHantiNo.Size = new System.Drawing.Size(34, 19);
            this.txtHantiNo.TabIndex = 20;
            this.txtHantiNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHantiNo.ZeroNoDisplasy = true;
            this.txtHantiNo.Enter += new System.EventHandler(this.txtDetail_Enter);
            this.txtHantiNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtHantiNo_Validating);
            // 
            // txtKeijyouCD
            // 
            this.txtKeijyouCD.FillZero = true;
            this.txtKeijyouCD.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKeijyouCD.Location = new System.Drawing.Point(46, 0);
            this.txtKeijyouCD.MaxLength = 4;
            this.txtKeijyouCD.MaxValue = 9999L;
            this.txtKeijyouCD.MinValue = 0L;
            this.txtKeijyouCD.Name = "txtKeijyouCD";
            this.txtKeijyouCD.Size = new System.Drawing.Size(34, 19);
            this.txtKeijyouCD.TabIndex = 10;
            this.txtKeijyouCD.Enter += new System.EventHandler(this.txtDetail_Enter);
            this.txtKeijyouCD.Validating += new System.ComponentModel.CancelEventHandler(this.txtKeiJyouCD_Validating);
            // 
            // picKeijyou
            // 
            this.picKeijyou.BackColor = System.Drawing.Color.White;
            this.picKeijyou.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picKeijyou.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picKeijyou.Location = new System.Drawing.Point(110, 0);
            this.picKeijyou.Name = "picKeijyou";
            this.picKeijyou.Size = new System.Drawing.Size(218, 80);
            this.picKeijyou.TabIndex = 314;
            // 
            // ProcessDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblKS9);
            this.Controls.Add(this.lblKS8);
            this.Controls.Add(this.lblKS7);
            this.Controls.Add(this.lblKS15);
            this.Controls.Add(this.lblKS14);
            this.Controls.Add(this.lblKS13);
            this.Controls.Add(this.lblKS12);
            this.Controls.Add(this.lblKS11);
            this.Controls.Add(this.lblKS10);
            this.Controls.Add(this.lblKS6);
            this.Controls.Add(this.lblKS5);
            this.Controls.Add(this.lblKS4);
            this.Controls.Add(this.lblKS3);
            this.Controls.Add(this.lblKS2);
            this.Controls.Add(this.lblKS1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtKS15);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtKS10);
            this.Controls.Add(this.txtKS14);
            this.Controls.Add(this.txtKS5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtKS13);
            this.Controls.Add(this.txtKS9);
            this.Controls.Add(this.txtComment2);
            this.Controls.Add(this.txtKS12);
            this.Controls.Add(this.txtKS4);
            this.Controls.Add(this.txtCommentCD2);
            this.Controls.Add(this.txtKS8);
            this.Controls.Add(this.txtKS11);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnLeftRight);
            this.Controls.Add(this.txtKS3);
            this.Controls.Add(this.txtKS7);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnTopBottom);
            this.Controls.Add(this.txtJyuryou);
            this.Controls.Add(this.txtKS6);
            this.Controls.Add(this.txtKS2);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.txtCommentCD);
            this.Controls.Add(this.txtHonsu);
            this.Controls.Add(this.txtLength);
            this.Controls.Add(this.txtKS1);
            this.Controls.Add(this.txtKei);
            this.Controls.Add(this.txtKyoudo);
            this.Controls.Add(this.txtHantiNo);
            this.Controls.Add(this.txtKeijyouCD);
            this.Controls.Add(this.picKeijyou);
            this.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximumSize = new System.Drawing.Size(575, 80);
            this.MinimumSize = new System.Drawing.Size(575, 80);
            this.Name = "ProcessDetail";
            this.Size = new System.Drawing.Size(575, 80);
            this.Load += new System.EventHandler(this.ProcessDetail_Load);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.UIDetailInput_Validating);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion デザイナ

    }
}
