/*
 * Extends the WinForms text box so that what can be typed, pasted or assigned is limited by an
 * input type (text, integer, real, half-width letters), a full- or half-width mode, numeric bounds
 * and a Shift_JIS byte limit taken from MaxLength. The same rules are applied at three entry
 * points. The Text setter cleans assigned values. OnKeyPress refuses single keys by testing the
 * text as it would look after the key, and WndProc tests clipboard text before letting a paste
 * through and counts IME characters against the byte limit. The focus handlers switch integer
 * fields between a plain editing form and a zero-padded or zero-hidden display form by reassigning
 * Text, so the setter's rules run again; WndProc also raises events with IME result strings and
 * scrolls an attached grid on wheel messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace VELMEDOR.NormeVik
{
    public class TextBoxPlus : System.Windows.Forms.TextBox
    {
        #region 変数
        /// <summary>
        /// 入力タイプ
        /// </summary>
        public enum E_InputType
        {
            /// <summary>
            /// Only OnKeyPress treats Alpha on its own; the Text setter and the paste check handle
            /// an Alpha box like Text, applying just the InputMode width rule.
            /// </summary>
            Text = 1,           // 文字列入力。
            Integer = 2,        // 整数入力。
            Real = 3,           // 浮動小数点数を入力。
            Alpha = 4           // 半角英字入力。
        }

        /// <summary>
        /// 入力モード
        /// </summary>
        public enum E_InputMode
        {
            None = 0,           // 制限しない。
            Wide = 1,           // 全角のみ入力。
            Narrow = 2          // 半角のみ入力。
        }

        /// <summary>
        /// Signature of ImeCompositedHira and ImeCompositedKata, which WndProc raises with the
        /// string read from the IME when a composition message carries the matching result flag.
        /// </summary>
        public delegate void ImeCompositionEventHandler(object sender, ImeCompositionEventArgs e);

        /// <summary>
        /// IMEでキーが押されて変換確定(ひらがな)後発生
        /// </summary>
        [System.ComponentModel.Description("IMEでキーが押されて変換確定(ひらがな)後発生します")]
        public event ImeCompositionEventHandler ImeCompositedHira;

        /// <summary>
        /// IMEでキーが押されて変換確定(カタカナ)後発生
        /// </summary>
        [System.ComponentModel.Description("IMEでキーが押されて変換確定(1バイトカタカナ)後発生します")]
        public event ImeCompositionEventHandler ImeCompositedKata;

        /// <summary>「GCS長体対策、値入力時に文字長が違ってくるので」入力文字数。</summary>
        private int _inputCount;

        /// <summary>「GCS長体対策、値入力時に文字長が違ってくるので」入力文字数１。</summary>
        private int _inputCount1;

        /// <summary>
        /// The bounds apply to Integer and Real; for Real the decimal value is compared against
        /// these long values. Values outside them are blanked by the Text setter and refused on
        /// keys and paste.
        /// </summary>
        private long _minValue = 0;                                                     // TextBoxの最小値。
        private long _maxValue = 999999999;                                             // TextBoxの最大値。
        private bool _bUpper = false;                                                   // 大文字入力。
        private E_InputType _inputType = E_InputType.Text;                              // 入力タイプ。
        private E_InputMode _inputMode = E_InputMode.None;                              // 入力モード。
        private bool _bFillZero = false;                                                // 0文字。
        private bool _bZeroNoDisplay = false;                                           // 整数入力タイプは0を表示するかどうかを表示。
        /// <summary>
        /// Holds the CausesValidation value to restore when ReadOnly turns off, since ReadOnly
        /// forces CausesValidation to false; CauseNasa reads and writes this copy while the box is
        /// read-only.
        /// </summary>
        private bool _causesValidation;                                                 // Validatingイベントが起動するかどうかを示すのに使う値。
        /// <summary>
        /// When set, mouse wheel messages reaching this box also scroll this grid in WndProc; when
        /// null the wheel is left to the text box alone.
        /// </summary>
        public C1.Win.C1FlexGrid.C1FlexGrid c1;                                        // フォームに配置したC1FlexGridのインスタンス.
        private const int WM_MOUSEWHEEL = 522;                                          // マウスホイール
        /// <summary>
        /// When false, WndProc drops every message equal to CmConst.WM_PASTE before the text box
        /// sees it.
        /// </summary>
        private bool _bPasteEnabled = true;                                             // 貼り付け可能フラグ
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The three Imm32 calls are used together in WndProc: get the input context for this
        /// window, query the composition string, then release the context.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Imm32.dll", EntryPoint = "ImmGetContext")]
        private static extern int ImmGetContext(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("Imm32.dll", EntryPoint = "ImmGetCompositionString")]
        private static extern int ImmGetCompositionString(int hIMC, int dwIndex, StringBuilder lpBuf, int dwBufLen);

        [System.Runtime.InteropServices.DllImport("Imm32.dll", EntryPoint = "ImmReleaseContext")]
        private static extern bool ImmReleaseContext(IntPtr hWnd, int hIMC);

        #endregion

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public TextBoxPlus()
        {
            InitializeComponent();
        }

        #region 公開プロパティ

        /// <summary>
        /// 入力タイプは整数の場合、0は表示するかどうかを示す値。
        /// </summary>
        [System.ComponentModel.Description("入力タイプは整数の場合、0は表示するかどうかを示す値。")]
        [System.ComponentModel.DefaultValue(false)]
        public bool ZeroNoDisplasy
        {
            // Affects only Integer boxes: the Text setter and OnLostFocus show an empty box
            // instead of a value of 0, and OnLostFocus also strips one leading zero from other
            // values.
            get { return _bZeroNoDisplay; }
            set { _bZeroNoDisplay = value; }
        }

        /// <summary>
        /// 入力タイプは整数の場合、自動的に先頭に0を埋めるかどうかを示す値。
        /// </summary>
        [System.ComponentModel.Description("入力タイプは整数の場合、自動的に先頭に0を埋めるかどうかを示す値。")]
        [System.ComponentModel.DefaultValue(false)]
        public bool FillZero
        {
            // Affects only Integer boxes: a non-negative value is left-padded with zeros to
            // MaxLength while the box is unfocused or read-only, and OnGotFocus reassigns Text so
            // that editing starts from the number itself.
            get { return _bFillZero; }
            set { _bFillZero = value; }
        }

        /// <summary>
        /// 入力する文字は全角または半角文字であるかどうかを設定します。
        /// </summary>
        [System.ComponentModel.Description("入力する文字は全角または半角文字であるかどうかを設定します。")]
        [System.ComponentModel.DefaultValue(E_InputMode.None)]
        public E_InputMode InputMode
        {
            get { return _inputMode; }
            set
            {
                // Setting the mode also sets ImeMode, and the InputType setter sets ImeMode too,
                // so whichever of the two is set last decides ImeMode; setting InputType to Text
                // after InputMode Wide leaves ImeMode at Inherit.
                _inputMode = value;

                if (value == E_InputMode.Narrow)
                {
                    ImeMode = ImeMode.Off;
                }
                else if (value == E_InputMode.Wide)
                {
                    ImeMode = ImeMode.On;
                }
                else
                {
                    ImeMode = ImeMode.Inherit;
                }
            }
        }

        /// <summary>
        /// 入力タイプ
        /// </summary>
        [System.ComponentModel.Description("入力タイプ:文字列または整数または浮動小数点数です。")]
        [System.ComponentModel.DefaultValue(E_InputType.Text)]
        public E_InputType InputType
        {
            get { return _inputType; }
            set
            {
                // ImeMode Disable keeps the IME off for numeric types, and OnGotFocus sets it
                // again each time the box gets focus.
                _inputType = value;
                if ((value == E_InputType.Integer) || (value == E_InputType.Real))
                {
                    ImeMode = ImeMode.Disable;
                } 
				else
                {
                    ImeMode = ImeMode.Inherit;
                }
            }
        }

        /// <summary>
        /// 入力タイプは数字の場合は、入力できるの最小値です。
        /// </summary>
        [System.ComponentModel.Description("入力タイプは数字の場合は、入力できるの最小値です。")]
        public long MinValue
        {
            // If MinValue is set above MaxValue, every numeric value fails the range tests, so the
            // Text setter blanks any number.
            get { return _minValue; }
            set { _minValue = value; }
        }

        /// <summary>
        /// 入力タイプは数字の場合は、入力できるの最大値です。
        /// </summary>
        [System.ComponentModel.Description("入力タイプは数字の場合は、入力できるの最大値です。")]
        public long MaxValue
        {
            // The default has nine digits; with MaxLength below nine, the Shift_JIS byte limit
            // rather than this bound caps what can be typed.
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        /// <summary>
        /// この文字列のコピーを大文字に変換して返します。
        /// </summary>
        [System.ComponentModel.Description("この文字列のコピーを大文字に変換して返します。")]
        [System.ComponentModel.DefaultValue(false)]
        public bool UpperEnabled
        {
            // Used only in OnKeyPress for Text and Alpha boxes: a typed letter is turned to upper
            // case before it reaches the box; assigned and pasted text is not changed.
            get { return _bUpper; }
            set { _bUpper = value; }
        }

        /// <summary>
        /// TextBoxの文字は変更できるかどうかを設定します。
        /// </summary>
        [System.ComponentModel.Description("TextBoxの文字は変更できるかどうかを設定します。")]
        [System.ComponentModel.DefaultValue(false)]
        public new bool ReadOnly
        {
            // Declared with new, so this logic runs only when the property is reached through
            // TextBoxPlus; code holding the control as a TextBox sets base.ReadOnly directly and
            // leaves CausesValidation alone.
            get { return base.ReadOnly; }
            set
            {
                // The old value is read first so that a repeated set to true does not overwrite
                // the saved CausesValidation with the already forced false.
                bool wasReadOnly = base.ReadOnly;
                base.ReadOnly = value;
                // The ReadOnly flag toggles CausesValidation. The value is saved only when ReadOnly
                // turns on and restored only when it turns off.
                if (value == true)
                {
                    if (wasReadOnly == false)
                    {
                        _causesValidation = this.CausesValidation;
                    }
                    this.CausesValidation = false;
                }
                else if (wasReadOnly == true)
                {
                    this.CausesValidation = _causesValidation;
                }
            }
        }

        /// <summary>
        /// Validatingイベントを起動するかどうか。読取専用の間は値を覚えておき、読取専用を解除したときに反映する。
        /// </summary>
        [System.ComponentModel.Description("Validatingイベントを起動するかどうかを設定します。")]
        public bool CauseNasa
        {
            // While read-only the real CausesValidation is false, so the getter returns the saved
            // value the box will get back when it becomes editable.
            get { return ReadOnly ? _causesValidation : this.CausesValidation; }
            set
            {
                // The value is always stored, so a later ReadOnly = false restores it even if it
                // was set while read-only.
                _causesValidation = value;
                if (ReadOnly == false)
                {
                    this.CausesValidation = value;
                }
            }
        }

        /// <summary>
        /// TextBoxの表示文字を取得する。
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                try
                {
                    // Null or whitespace-only values skip every rule below and are assigned as
                    // given, so they are never truncated, range checked or width checked.
                    if (IsEmpty(value) == false)
                    {
                        // 最大文字数で切る
                        string strValue = value;

                        // MaxLength counts Shift_JIS bytes here, two for a full-width character:
                        // with MaxLength 5, "あいう" (6 bytes) is cut to "あい".
                        if (GetByteCount(strValue) > this.MaxLength)
                        {
                            strValue = ByteSubString(strValue, this.MaxLength);
                        }

                        if (_inputType == E_InputType.Integer)
                        {
                            // 数字入力

                            long lValue = 0;
                            // Text that is not a plain integer, or does not fit a long, parses as
                            // 0, so "abc" shows "0" when 0 is within the bounds, or an empty box
                            // with ZeroNoDisplasy; accepted values are written back in plain form,
                            // so "007" becomes "7".
                            lValue = StringToLong(strValue, 0);

                            // 範囲外はセットしない
                            if (lValue > _maxValue || lValue < _minValue)
                            {
                                base.Text = "";
                            }
                            else
                            {
                                //Integer && 0 && ZeroNoDisplay = true
                                if (StringToLong(strValue, 0) == 0 && _bZeroNoDisplay == true)
                                {
                                    base.Text = "";
                                    return;
                                }

                                //0埋めが「する」かつ、「フォーカスが当たっていない」もしくは、「読取専用」のとき
                                if (_bFillZero)
                                {
                                    // Padding is applied only in the display state; while the box
                                    // is focused and editable the plain number is shown. Example:
                                    // 42 with MaxLength 5 becomes "00042", while -42 stays "-42".
                                    if ((ReadOnly || Focused == false))
                                    {
                                        //マイナスの場合は0を埋めない
                                        if (lValue >= 0)
                                        {
                                            base.Text = lValue.ToString().PadLeft(MaxLength, '0');
                                        }
                                        else
                                        {
                                            base.Text = lValue.ToString();
                                        }
                                    }
                                    else
                                    {
                                        base.Text = lValue.ToString();
                                    }
                                }
                                else
                                {
                                    base.Text = lValue.ToString();
                                }
                            }
                        }
                        else if (_inputType == E_InputType.Real)
                        {
                            // 小数入力入力
                            decimal dValue = StringToDecimal(strValue, 0);

                            // Non-numeric text becomes 0 and is then range checked like any value;
                            // the accepted decimal is written back through ToString, which uses
                            // the current culture's format.
                            if (dValue > _maxValue || dValue < _minValue)
                            {
                                base.Text = "";
                            }
                            else
                            {
                                base.Text = dValue.ToString();
                            }
                        }
                        else if (_inputMode == E_InputMode.Wide)
                        {
                            // Wide requires every character to be two Shift_JIS bytes and Narrow
                            // every character to be one; a single mismatched character blanks the
                            // whole value rather than being removed.
                            if (IsZenkaku(strValue) == true)
                            {
                                base.Text = strValue;
                            }
                            else
                            {
                                base.Text = "";
                            }
                        }
                        else if (_inputMode == E_InputMode.Narrow)
                        {
                            if (IsHankaku(strValue) == true)
                            {
                                base.Text = strValue;
                            }
                            else
                            {
                                base.Text = "";
                            }
                        }
                        else
                        {
                            base.Text = strValue;
                        }
                    }
                    else
                    {
                        base.Text = value;
                    }
                }
                catch
                {
                    // Any exception in the rules above leaves the box empty rather than holding an
                    // unchecked value.
                    base.Text = "";
                }
            }
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 貼り付けるかどうかのプロパティ
        /// </summary>
        [System.ComponentModel.Description("貼り付け")]
        [System.ComponentModel.DefaultValue(true)]
        public bool PasteEnabled
        {
            get { return _bPasteEnabled; }
            set { _bPasteEnabled = value; }
        }

        /// <summary>
        /// フォーカスを取得したときの処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                // Read-only boxes are left as they are, keeping any zero-padded display, and their
                // text is not selected.
                if (ReadOnly == false)
                {
                    if (_inputType == E_InputType.Integer || _inputType == E_InputType.Real)
                    {
                        ImeMode = ImeMode.Disable;
                    }

                    //0埋めが「する」かつ「整数入力」
                    if (_bFillZero && _inputType == E_InputType.Integer)
                    {
                        string strValue = Text;
                        if (IsEmpty(strValue) == false)
                        {
                            long value = StringToLong(strValue, 0);
                            // Reassigning Text parses the padded display text, e.g. "00042" to 42,
                            // and the setter pads it again only if Focused still reports false.
                            Text = value.ToString();
                        }
                    }

                    // Selecting all lets the first typed key replace the whole value.
                    SelectAll();
                }
            }
            catch
            {
            }
            // The empty catch lets base.OnGotFocus run, and so the GotFocus event be raised, even
            // when the formatting above fails.
            base.OnGotFocus(e);
        }

        /// <summary>
        /// フォーカスから外れたときの処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                if (ReadOnly == false)
                {
                    if (_inputType == E_InputType.Integer || _inputType == E_InputType.Real)
                    {
                        string strValue = Text;
                        // A lone '-' (which OnKeyPress accepts) or "-0" is turned into "0"; for
                        // Integer boxes the branches below then read this 0 back from Text.
                        if (strValue == "-" || strValue == "-0")
                        {
                            Text = "0";
                        }
                    }

                    if (_inputType == E_InputType.Integer)
                    {
                        string strValue = Text;
                        // With ZeroNoDisplasy a zero value is blanked; otherwise the regex removes
                        // just one leading '0', and the Text setter then re-parses the rest, so
                        // "007" ends as "7".
                        if (_bZeroNoDisplay && StringToLong(strValue, 0) == 0)
                        {
                            Text = "";
                        }
                        //0非表示にチェックあり
                        else if (_bZeroNoDisplay)
                        {
                            System.Text.RegularExpressions.Regex p = new System.Text.RegularExpressions.Regex("^[0]");
                            Text = p.Replace(strValue, "");
                        }
                        else if (_bFillZero && IsEmpty(strValue) == false && strValue.IndexOf('-') < 0)
                        {
                            // The padded string still passes through the Text setter, which parses
                            // it again and keeps the padding only under its own FillZero
                            // condition; negative values are skipped here.
                            strValue = strValue.PadLeft(this.MaxLength, '0');
                            Text = strValue;
                        }
                    }
                }
            }
            catch
            {
            }
            // As in OnGotFocus, failures are swallowed so base.OnLostFocus and the LostFocus event
            // always run.
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 検証後の処理
        /// </summary>
        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
        }


        /// <summary>
        /// キーが押された時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // 変数
            string strNumber;

            try
            {
                // まずはキーを押した時点でるTextに追加してみる
                strNumber = Text;
                // The candidate string is the current text with the selection replaced by the
                // key's character, so each rule below judges the text the key would produce: Text
                // "12" with "2" selected and key '5' gives "15".
                strNumber = strNumber.Remove(this.SelectionStart, SelectionLength);
                strNumber = strNumber.Insert(this.SelectionStart, e.KeyChar.ToString());

                // Backspace (character 8) is still inserted into the candidate but is exempt from
                // the byte limit. The rules below only ever set Handled to true, so once any rule
                // refuses the key it stays refused.
                if (Encoding.GetEncoding("Shift_JIS").GetByteCount(strNumber) > this.MaxLength && e.KeyChar != 8)
                {
                    // 文字列の長さの関係でこのキー入力はNG
                    e.Handled = true;
                }

                switch (_inputType)
                {
                    case E_InputType.Integer:
                        {
                            // 負数が不能?
                            if (MinValue >= 0)
                            {
                                if (e.KeyChar == '-')
                                {
                                    // これは不能な文字です
                                    e.Handled = true;
                                }
                            }

                            if (e.KeyChar < '0' || e.KeyChar > '9')
                            {
                                if (e.KeyChar != 08 && e.KeyChar != '-')
                                {
                                    // 入力は数値だけ
                                    e.Handled = true;
                                }
                            }

                            if (e.KeyChar == '-' || Char.IsNumber(e.KeyChar))
                            {
                                long value;
                                // A '-' anywhere but the first position is refused: typing '-'
                                // after "12" gives "12-".
                                if (strNumber.LastIndexOf('-') > 0)
                                {
                                    e.Handled = true;
                                }
                                else if (strNumber.IndexOf('-') >= 0 && strNumber.Length > 1 && strNumber[1] == '0')
                                {
                                    // The minus is known to be first here, so this refuses a zero
                                    // right after it, and "-0" or "-05" cannot be typed.
                                    e.Handled = true;
                                }
                                else if (_bFillZero == false && strNumber.Length > 1 && strNumber[0] == '0')
                                {
                                    // Without FillZero a leading zero followed by anything is
                                    // refused, so "05" cannot be typed; with FillZero such leading
                                    // zeros are accepted.
                                    e.Handled = true;
                                }
                                else
                                {
                                    // A candidate of just "-" is not a valid integer, so it parses
                                    // as 0 and passes the check below.
                                    value = StringToLong(strNumber, 0);
                                    // Each keystroke is checked only against the bound that more
                                    // digits cannot bring back into range. With MinValue 10,
                                    // typing "1" as the first digit is accepted.
                                    if ((value >= 0 && value > _maxValue) || (value < 0 && value < _minValue))
                                    {
                                        e.Handled = true;
                                    }
                                }
                            }
                            break;
                        }
                    case E_InputType.Real:
                        {
                            if (e.KeyChar < '0' || e.KeyChar > '9')
                            {
                                // 数値と"."だけのとき
                                if (e.KeyChar != 08 && e.KeyChar != '-' && e.KeyChar != '.')
                                {
                                    e.Handled = true;
                                }
                            }

                            if (e.KeyChar == '-' || e.KeyChar == '.' || Char.IsNumber(e.KeyChar))
                            {
                                // A '.' is judged only by whether Text already holds a dot,
                                // because IsNumeric rejects a trailing dot such as "1."; a '.'
                                // typed into an empty box gives the candidate "." and falls to the
                                // IsNumeric test, which refuses it.
                                if (e.KeyChar == '.' && strNumber != ".")
                                {
                                    // 入力されている時
                                    if (Text.IndexOf(e.KeyChar) >= 0)
                                    {
                                        e.Handled = true;
                                    }
                                }
                                else
                                {
                                    // Minus and digits must keep the candidate matching IsNumeric;
                                    // "-" alone passes, "1-" and "-1-" do not.
                                    if (IsNumeric(strNumber) == false)
                                    {
                                        e.Handled = true;
                                    }
                                    else
                                    {
                                        // Unlike the Integer case both bounds are tested on every
                                        // key, so with MinValue 10 a first digit of "1" is
                                        // refused; "-" alone converts to the default 0.
                                        decimal value = StringToDecimal(strNumber, 0);
                                        if (value > _maxValue || value < _minValue)
                                        {
                                            // この入力はNG
                                            e.Handled = true;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        {
                            // Upper-casing applies only when the key's upper-case form is an ASCII
                            // letter or space; the key character itself is replaced, so the box
                            // receives the capital, and the candidate is upper-cased so the width
                            // checks below see the same text.
                            if (_bUpper)
                            {
                                string strupper = e.KeyChar.ToString().ToUpper();
                                if (IsBytesAlpha(strupper))
                                {
                                    strNumber = strNumber.ToUpper();
                                    e.KeyChar = Convert.ToChar(strupper);
                                }
                            }
                            if (_inputType == E_InputType.Alpha)
                            {
                                var onechange = e.KeyChar.ToString().ToUpper(); //半角英字用：大文字になっているか確認するため
                                // Alpha accepts only keys whose upper-case form is an ASCII letter
                                // or space, plus Backspace; digits, symbols and full-width letters
                                // are refused.
                                if (!IsBytesAlpha(onechange)) //半角英字用：大文字、小文字チェック
                                {
                                    if (e.KeyChar != 08)
                                    {
                                        e.Handled = true;
                                    }
                                }
                            }
                            else
                            {
                                if (e.KeyChar != 08)
                                {
                                    // 入力制限だが Backspace は除外する
                                    if (_inputMode == E_InputMode.Wide)
                                    {
                                        // The width test covers the whole candidate, not only the
                                        // new key, so a box whose text already breaks the mode
                                        // refuses every further key except Backspace.
                                        if (IsZenkaku(strNumber) == false)
                                        {
                                            e.Handled = true;
                                        }
                                    }
                                    else if (_inputMode == E_InputMode.Narrow)
                                    {
                                        if (IsHankaku(strNumber) == false)
                                        {
                                            e.Handled = true;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }
            }
            catch
            {
            }

            // base.OnKeyPress runs even after a refusal, so KeyPress handlers still receive the
            // key with Handled already set.
            base.OnKeyPress(e);
        }
        #endregion

        #region WndProc
        /// <summary>
        /// WndProc
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // Any wheel movement other than a downward one, as tested below, moves the grid
                // scroll position by +6. The message is still passed on to the text box afterwards.
                if (c1 != null && m.Msg == WM_MOUSEWHEEL)
                {
                    //マウスホイール対策

                    if ((short)((m.WParam.ToInt64() >> 16) & 0xFFFF) < 0)
                    {
                        // The test above takes the high word of WParam as the signed wheel delta;
                        // casting it to short keeps the sign, and a negative delta means the wheel
                        // turned toward the user.
                        c1.ScrollPosition = new Point(c1.ScrollPosition.X, c1.ScrollPosition.Y - 6);
                    }
                    else
                    {
                        c1.ScrollPosition = new Point(c1.ScrollPosition.X, c1.ScrollPosition.Y + 6);
                    }
                }

                /*************************　貼り付け時の処理　***************************/
                if (m.Msg == CmConst.WM_PASTE) //貼り付け時の処理
                {
                    // With pasting off the message returns without reaching base.WndProc, so the
                    // text box never performs the paste.
                    if (_bPasteEnabled == false)
                    {
                        //貼り付けできない
                        return;
                    }

                    //どっからコピーしたデータかわからないのでテキストを一旦取得する
                    IDataObject iData = Clipboard.GetDataObject();
                    // Clipboard data without a text format is not checked and the paste goes
                    // ahead. Every failed check below returns before base.WndProc, which drops the
                    // whole paste instead of inserting part of it.
                    if (iData.GetDataPresent(DataFormats.Text))
                    {
                        string pastedText;
                        pastedText = (String)iData.GetData(DataFormats.Text);

                        // As in OnKeyPress, the candidate is the current text with the selection
                        // replaced, here by the whole clipboard string.
                        string newText = Text;

                        //削除処理
                        newText = newText.Remove(this.SelectionStart, SelectionLength);
                        //挿入処理
                        newText = newText.Insert(this.SelectionStart, pastedText);

                        // There is no Backspace exemption here; any paste that would take the text
                        // past MaxLength Shift_JIS bytes is dropped.
                        if (Encoding.GetEncoding("Shift_JIS").GetByteCount(newText) > this.MaxLength)
                        {
                            //バイト数越えてるのでこのキー入力はNG
                            return;
                        }

                        switch (_inputType)
                        {
                            // Pastes meet whole-value rules that are stricter than typing: Integer
                            // needs IsInteger, so a result of "-" or "1.0" is refused, and both
                            // bounds apply at once.
                            case E_InputType.Integer:
                                {
                                    //整数(浮動小数点数ではない)かどうか
                                    if (IsInteger(newText) == false)
                                    {
                                        return;
                                    }

                                    long value = StringToLong(newText, 0);
                                    if (value > _maxValue || value < _minValue)
                                    {
                                        return;
                                    }
                                    break;
                                }
                            // Real needs IsNumeric and both bounds, so ".5" can be pasted but "1."
                            // cannot.
                            case E_InputType.Real:
                                {
                                    //数値のみ(浮動小数点数も含む)
                                    if (IsNumeric(newText) == false)
                                    {
                                        return;
                                    }

                                    decimal value = StringToDecimal(newText, 0);
                                    if (value > _maxValue || value < _minValue)
                                    {
                                        return;
                                    }
                                    break;
                                }
                            // Text and Alpha pastes meet only the Wide or Narrow width rule; the
                            // Alpha letter filter and UpperEnabled are not applied.
                            default:
                                {
                                    if (_inputMode == E_InputMode.Wide)
                                    {
                                        if (IsZenkaku(newText) == false)
                                        {
                                            return;
                                        }
                                    }
                                    else if (_inputMode == E_InputMode.Narrow)
                                    {
                                        if (IsHankaku(newText) == false)
                                        {
                                            return;
                                        }
                                    }

                                    break;
                                }
                        }
                    }
                }

                // Each IME character is measured before it reaches the box: its Shift_JIS bytes,
                // plus the bytes in Text, plus those of earlier characters accepted since the last
                // composition message, minus the bytes of the selection about to be replaced, must
                // stay within MaxLength.
                if (m.Msg == CmConst.WM_IME_CHAR) //IMEの文字入力時、バイト数が最大文字数を超えないかチェック
                {
                    _inputCount = Encoding.GetEncoding("Shift_JIS").GetByteCount(Convert.ToChar((int)m.WParam).ToString());

                    // Example with MaxLength 6, Text "ab" and no selection, receiving あ, い, う:
                    // 2+2+0 = 4 and 2+2+2 = 6 pass, then 2+2+4 = 8 fails, so う is dropped.
                    if (_inputCount + Encoding.GetEncoding("Shift_JIS").GetByteCount(Text) + _inputCount1 - Encoding.GetEncoding("Shift_JIS").GetByteCount(base.SelectedText) > this.MaxLength)
                    {
                        // Setting Result to zero and returning keeps the character from
                        // base.WndProc, so it is not inserted.
                        m.Result = IntPtr.Zero;
                        return;
                    }
                    else
                    {
                        // The running total carries the bytes of characters already accepted in
                        // this run, so the limit applies to the run as a whole; it returns to 0 at
                        // the next message matching CmConst.WM_IME_COMPOSITION.
                        _inputCount1 += _inputCount;
                    }
                }

                /**************************　変換確定後の処理　*************************/
                if (m.Msg == CmConst.WM_IME_COMPOSITION) //変換が確定された時の処理
                {
                    // 入力文字数をリセット
                    _inputCount = 0;
                    // Clearing both counters starts a new run for the IME character check above.
                    _inputCount1 = 0;

                    //カタカナ
                    if (_inputType == E_InputType.Text && ImeCompositedKata != null)
                    {
                        // The reading string is read only for Text boxes with a subscriber and
                        // only when LParam carries CmConst.GCS_RESULTREADSTR; the
                        // ImeCompositedHira check below is independent, so one message can raise
                        // both events, this one first.
                        if ((((int)m.LParam) & CmConst.GCS_RESULTREADSTR) > 0)
                        {
                            int i_hImc = ImmGetContext(this.Handle);

                            // The first call, with no buffer and length 0, returns the size the
                            // result needs; the second call fills a builder of that capacity, and
                            // the context is released before the event is raised.
                            int resultStrLen = ImmGetCompositionString(i_hImc, CmConst.GCS_RESULTREADSTR, null, 0);
                            StringBuilder resultStrBuilder = new StringBuilder(resultStrLen);
                            ImmGetCompositionString(i_hImc, CmConst.GCS_RESULTREADSTR, resultStrBuilder, resultStrBuilder.Capacity);
                            ImmReleaseContext(this.Handle, i_hImc);

                            // イベント発行
                            if (ImeCompositedKata != null)
                            {
                                // The result is encoded to Shift_JIS and only the first
                                // resultStrLen bytes are decoded back, so the event string is cut
                                // to the length the IME reported.
                                byte[] notyetStrArray = Encoding.GetEncoding("Shift_JIS").GetBytes(resultStrBuilder.ToString());
                                byte[] dispStrArray = new byte[resultStrLen];
                                Array.Copy(notyetStrArray, 0, dispStrArray, 0, resultStrLen);
                                ImeCompositedKata(this, new ImeCompositionEventArgs(System.Text.Encoding.GetEncoding("Shift_JIS").GetString(dispStrArray)));
                            }
                        }

                    }

                    //ひらがな
                    if (ImeCompositedHira != null)
                    {
                        // Raised for any input type when a handler is attached and LParam carries
                        // CmConst.GCS_RESULTSTR, using the same query, cut and decode steps as the
                        // reading string above.
                        if ((((int)m.LParam) & CmConst.GCS_RESULTSTR) > 0)
                        {
                            int i_hImc = ImmGetContext(this.Handle);

                            int resultStrLen = ImmGetCompositionString(i_hImc, CmConst.GCS_RESULTSTR, null, 0);
                            StringBuilder resultStrBuilder = new StringBuilder(resultStrLen);
                            ImmGetCompositionString(i_hImc, CmConst.GCS_RESULTSTR, resultStrBuilder, resultStrBuilder.Capacity);
                            ImmReleaseContext(this.Handle, i_hImc);

                            // イベント発行
                            if (ImeCompositedHira != null)
                            {
                                byte[] notyetStrArray = Encoding.GetEncoding("Shift_JIS").GetBytes(resultStrBuilder.ToString());
                                byte[] dispStrArray = new byte[resultStrLen];
                                Array.Copy(notyetStrArray, 0, dispStrArray, 0, resultStrLen);
                                ImeCompositedHira(this, new ImeCompositionEventArgs(System.Text.Encoding.GetEncoding("Shift_JIS").GetString(dispStrArray)));
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception while handling the message returns without calling base.WndProc,
                // so that message is dropped, not processed.
                return;
            }
            // Messages that passed every check above, and all other messages, reach the text box's
            // normal handling here.
            base.WndProc(ref m);
        }
        #endregion

        #region 共通関数
        /// <summary>
        /// 文字があるかどうか
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private bool IsEmpty(string strValue)
        {
            // Null, empty and whitespace-only strings all count as empty; the Text setter assigns
            // such values without any check.
            if (strValue == null || strValue.Trim() == "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 文字からLong型への変換
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="lDefault"></param>
        /// <returns></returns>
        private long StringToLong(string strValue, long lDefault)
        {
            // Returns lDefault unless the string passes IsInteger, and also when Convert.ToInt64
            // overflows: twenty nines give 0 with the default used in this class.
            long l = lDefault;
            try
            {
                if (IsInteger(strValue))
                {
                    l = Convert.ToInt64(strValue);
                }
            }
            catch
            {

            }
            return l;
        }

        /// <summary>
        /// 文字からDecimal型の変換
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="dDefault"></param>
        /// <returns></returns>
        public decimal StringToDecimal(string strValue, decimal dDefault)
        {
            // Same pattern as StringToLong with IsNumeric as the gate; strings that pass it but
            // still fail to convert, such as "-", return dDefault. Conversion uses the current
            // culture.
            decimal l = dDefault;
            try
            {
                if (IsNumeric(strValue))
                {
                    l = Convert.ToDecimal(strValue);
                }
            }
            catch
            {

            }
            return l;
        }

        /// <summary>
        /// 整数かどうか
        /// </summary>
        /// <param name="strNumber"></param>
        /// <returns></returns>
        private bool IsInteger(string strNumber)
        {
            // regexp1 refuses any character other than digits and '-', and regexp2 requires an
            // optional leading '-' and at least one digit: "-12" passes, while "-", "1-2" and ""
            // do not.
            System.Text.RegularExpressions.Regex regexp1 = new System.Text.RegularExpressions.Regex(@"[^0-9-]");
            System.Text.RegularExpressions.Regex regexp2 = new System.Text.RegularExpressions.Regex(@"^-[0-9]+$|^[0-9]+$");
            return (!regexp1.IsMatch(strNumber) && regexp2.IsMatch(strNumber));
        }

        /// <summary>
        /// 数値かどうか
        /// </summary>
        /// <param name="strNumber"></param>
        /// <returns></returns>
        private bool IsNumeric(string strNumber)
        {
            // regexp1 limits characters to digits, '.' and '-'; regexp2 and regexp3 refuse a
            // second dot or a second minus; regexp4 then fixes the overall shape.
            System.Text.RegularExpressions.Regex regexp1 = new System.Text.RegularExpressions.Regex(@"[^0-9.-]");
            System.Text.RegularExpressions.Regex regexp2 = new System.Text.RegularExpressions.Regex(@"[0-9]*[.][0-9]*[.][0-9]*");
            System.Text.RegularExpressions.Regex regexp3 = new System.Text.RegularExpressions.Regex(@"[0-9]*[-][0-9]*[-][0-9]*");
            // r1 allows a leading '-', '.' or digit and needs a digit at the end, so "-.5" and
            // "1.5" pass but "1." does not; r2 covers integers and a lone "-".
            string r1 = @"^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string r2 = @"^([-]|[0-9])[0-9]*$"; ;
            System.Text.RegularExpressions.Regex regexp4 = new System.Text.RegularExpressions.Regex(r1 + "|" + r2);

            return (!regexp1.IsMatch(strNumber) && !regexp2.IsMatch(strNumber) && !regexp3.IsMatch(strNumber) && regexp4.IsMatch(strNumber));
        }

        /// <summary>
        /// 全角文字かどうか
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool IsZenkaku(string str)
        {
            // Relies on Shift_JIS encoding each full-width character in two bytes and each
            // half-width one in one byte; the empty string passes both this test and IsHankaku.
            return (Encoding.GetEncoding("Shift_JIS").GetByteCount(str) == str.Length * 2);
        }

        /// <summary>
        /// 半角文字かどうか
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool IsHankaku(string str)
        {
            return (Encoding.GetEncoding("Shift_JIS").GetByteCount(str) == str.Length);
        }

        /// <summary>
        /// 半角英字かどうか
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private bool IsBytesAlpha(String strValue)
        {
            // Matches one or more ASCII letters or spaces only; the empty string does not match.
            System.Text.RegularExpressions.Regex regexp1 = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z ]+$");
            return regexp1.IsMatch(strValue);
        }

        /// <summary>
        /// 入力された文字が「対象文字(漢字)」であるかどうか検証する。(対象文字であるときTrueを返す。)
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool IsFullWidthCharacter(char c)
        {
            // Returns true for a character in one of the listed blocks, otherwise for any
            // character of UnicodeCategory.OtherLetter, such as hiragana and katakana letters.
            if (// CJKR
                (c >= '\u4E00' && c <= '\u9FFF')
                // CJKX A
                || (c >= '\u3400' && c <= '\u4DBF')
                // Ideographic Variations
                || (c >= '\uF900' && c <= '\uFAFF')
                // Halfwidth And Fullwidth Forms
                || (c >= '\uFF01' && c <= '\uFF60')
                // Halfwidth And Fullwidth Form
                || (c >= '\uFFE0' && c <= '\uFFE6'))
                return true;

            System.Globalization.UnicodeCategory uc = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);


            return uc == System.Globalization.UnicodeCategory.OtherLetter;
        }

        /// <summary>
        /// 半角換算（全角2、半角1）
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal static int GetByteCount(string text)
        {
            // The Shift_JIS byte length, with a full-width character counting 2 and a half-width
            // one 1, which is how MaxLength is read throughout this class; a null text throws,
            // which the Text setter avoids by testing IsEmpty first.
            return System.Text.Encoding.GetEncoding("Shift-JIS").GetBytes(text).Length;
        }
        #endregion

        #region 共通メソッド
        /// <summary>
        /// 文字列を取得位置から、バイト文字列切り取り取得
        /// </summary>
        /// <param name="text">ターゲット文字列</param>
        /// <param name="byteLength">取得バイト数</param>
        /// <param name="startByteIndex">切り取り開始位置</param>
        /// <param name="encode">エンコード</param>
        /// <returns></returns>
        public static string ByteSubString(string text, int byteLength, int startByteIndex = 0, Encoding encode = null)
        {
            // With no encoding given, Shift_JIS is used, matching the byte counts elsewhere in the
            // class.
            encode = encode ?? Encoding.GetEncoding("Shift-JIS");

            // Each prefix is re-encoded to find where a character ends in bytes. With the start of
            // 0 used in this class nothing is skipped, and characters are taken while the prefix
            // stays within byteLength, so a full-width character that would cross the limit is
            // left out whole: "aあ" with 2 bytes gives "a".
            return new String(text
                                .SkipWhile((x, i) => encode.GetByteCount(text.Substring(0, i + 1)) <= startByteIndex)
                                .TakeWhile((x, i) => encode.GetByteCount(text.Substring(0, i + 1)) <= startByteIndex + byteLength)
                                .ToArray());
        }

        #endregion

        /// <summary>
        /// 利用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container created in InitializeComponent before the base text
            // box is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// デザイナーのサポートに必要なメソッド。InitializeComponent
        /// 
        /// このメソッドの内容はコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


    }
}
