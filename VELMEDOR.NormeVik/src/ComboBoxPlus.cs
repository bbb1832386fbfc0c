/*
 * A WinForms combo box with a switchable read-only mode and automatic syncing of the selected item
 * to the typed text. Turning ReadOnly on saves the current colours and validation flag, forces
 * Simple style and an empty context menu, and blocks editing keys. Turning it off puts those
 * values back. DropDownStyle and CausesValidation hide the base members: they store the requested
 * value and pass it to the base only while not read-only, so the read-only switch can restore it
 * later. Setting Text, and losing focus, both run SelectItem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    public class ComboBoxPlus : ComboBox
    {
        /// <summary>
        /// The style the caller asked for. While read-only the base shows Simple, and this value is
        /// reapplied when ReadOnly is cleared.
        /// </summary>
        private ComboBoxStyle _dropDownStyle = ComboBoxStyle.DropDown;
        /// <summary>
        /// The requested validation flag, captured from the base when read-only starts and written
        /// back when it ends.
        /// </summary>
        private bool _causesValidation = true;
        private bool _readOnly;
        private Color _readOnlyBackColor = SystemColors.Control;
        private Color _readOnlyForeColor = SystemColors.WindowText;

        /// <summary>
        /// Colours in effect just before read-only was switched on, restored when it is switched
        /// off.
        /// </summary>
        private Color _tBackColor;
        private Color _tForeColor;

        /// <summary>
        /// Has no items; it is assigned as the ContextMenu only while read-only.
        /// </summary>
        private ContextMenu _cmnuEmpty = null;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Gates only the focus-loss call to SelectItem; the Text setter calls it regardless.
        /// </summary>
        private bool _bSelectItem = true;

        public ComboBoxPlus() : base()
        {
            this.InitializeComponent();

            _cmnuEmpty = new ContextMenu();
        }

        #region プロパティ

        [DefaultValue(true)]
        public bool SelectItemSet
        {
            get
            {
                return _bSelectItem;
            }
            set
            {
                _bSelectItem = value;
            }
        }


        [Description("コンボ ボックスコントロール中の文字列を変更できるかどうかを設定します。")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                // A repeated true is ignored, so the saved colours are not overwritten with the
                // read-only colours.
                if (_readOnly != value)
                {
                    _readOnly = value;

                    if (value == true)
                    {
                        this.ContextMenu = _cmnuEmpty; //メニューを例外的に無効に
                        base.DropDownStyle = ComboBoxStyle.Simple;
                        this.Height = 20;

                        _tBackColor = base.BackColor;
                        _tForeColor = base.ForeColor;

                        base.BackColor = this.ReadOnlyBackColor;
                        base.ForeColor = this.ReadOnlyForeColor;
                        _causesValidation = base.CausesValidation;
                        base.CausesValidation = false;
                    }
                    else
                    {
                        this.ContextMenu = null; //メニューを例外的に元に戻す
                        base.DropDownStyle = _dropDownStyle;
                        base.BackColor = _tBackColor;
                        base.ForeColor = _tForeColor;
                        base.CausesValidation = _causesValidation;
                    }
                }
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;

                // Keeps SelectedIndex in step with text assigned from code.
                this.SelectItem();
            }
        }

        public bool CausesValidation
        {
            get
            {
                return this._causesValidation;
            }
            set
            {
                if (this._causesValidation != value)
                {
                    this._causesValidation = value;
                    // While read-only the base flag stays false; the stored value takes effect
                    // when ReadOnly is cleared.
                    if (this.ReadOnly == false)
                    {
                        base.CausesValidation = value;
                    }
                }
            }
        }

        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return this._dropDownStyle;
            }
            set
            {
                if (this._dropDownStyle != value)
                {
                    this._dropDownStyle = value;
                    // While read-only the base stays Simple; the stored style is applied when
                    // ReadOnly is cleared.
                    if (this.ReadOnly == false)
                    {
                        base.DropDownStyle = value;
                    }
                }
            }
        }

        [Description("コンボ ボックスの読み取り専用時の背景色です")]
        public Color ReadOnlyBackColor
        {
            get
            {
                return _readOnlyBackColor;
            }
            set
            {
                _readOnlyBackColor = value;
            }
        }

        [Description("コンボ ボックスの読み取り専用時の背景色です。")]
        public Color ReadOnlyForeColor
        {
            get
            {
                return _readOnlyForeColor;
            }
            set
            {
                _readOnlyForeColor = value;
            }
        }
        #endregion

        protected override void OnLostFocus(EventArgs e)
        {
            // Skipped while read-only, because the text cannot have changed.
            if (this.ReadOnly == false && _bSelectItem == true)
            {
                this.SelectItem();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.ReadOnly)
            {
                // Up and Down would change the selection and Delete would remove text, so all
                // three are swallowed; other keys such as Tab still reach the base.
                if (e.KeyCode == Keys.Up ||
                    e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.Delete)
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (this.ReadOnly)
            {
                // Drops every typed character, so no text can be entered while read-only.
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Checks the requested style, not the base's. In DropDownList mode each text change
            // also raises SelectedIndexChanged, before TextChanged.
            if (this.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                base.OnSelectedIndexChanged(e);
            }
            base.OnTextChanged(e);
        }

        private void SelectItem()
        {
            // DropDownList has no free text to match, so the selection is left alone.
            if (this.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                if (this.IsEmpty(this.Text) == false)
                {
                    // FindString returns the first item starting with the text, ignoring case, or
                    // -1. For example, with items Apple and Banana, the text ba gives 1, while xy
                    // gives -1 and clears the selection.
                    int iIndex = this.FindString(this.Text);
                    this.SelectedIndex = iIndex;
                }
                else
                {
                    this.SelectedIndex = -1;
                }
            }
        }

        private bool IsEmpty(string strValue)
        {
            // Only null or an empty string counts as empty; whitespace is treated as text.
            return (strValue == null || strValue == "");
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// Disposes the container created in InitializeComponent, then lets the base release the
        /// control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
