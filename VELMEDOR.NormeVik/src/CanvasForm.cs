using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrawKit
{
    /// <summary>
    /// 形状図を描く画面。渡された画像(null は白紙)に描き、確定で FilePath に保存して
    /// OnConfirm に文字の設定(CanvasFontStyles と同じキー)を渡す。
    /// </summary>
    public partial class CanvasForm : Form
    {
        #region 定数
        /// <summary>
        /// These key texts are shared with whoever stores the dictionary from OnConfirm and gives
        /// it back through CanvasFontStyles. Renaming one makes a stored value unreadable, and that
        /// setting falls back to its default.
        /// </summary>
        private const string KEY_FONTFAMILY = "CanvasForm_FontFamily";
        private const string KEY_TEXTSIZE = "CanvasForm_TextSize";
        private const string KEY_BOLD = "CanvasForm_Blod";
        private const string KEY_ITALIC = "CanvasForm_Italic";
        private const string KEY_UNDERLINE = "CanvasForm_Underline";
        private const string KEY_STRIKEOUT = "CanvasForm_Strikethrough";
        private const string KEY_ALIGNMENT = "CanvasForm_TextAlignment";
        /// <summary>文字の揃えの設定値(コンボの並び順)</summary>
        private static readonly string[] ALIGNMENTS = { "Left", "Center", "Right" };
        #endregion

        #region 変数
        /// <summary>文字の設定</summary>
        private Dictionary<string, string> _fontStyles = new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// 確定したとき(引数は文字の設定 Dictionary&lt;string, string&gt;)
        /// </summary>
        public event Action<object> OnConfirm;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="image">描き始めの画像(null は白紙)</param>
        public CanvasForm(Bitmap image)
        {
            InitializeComponent();
            this.cboLineWidth.SelectedIndex = 1;
            this.cboAlignment.SelectedIndex = 0;
            this.cvsCanvas.LoadImage(image);
            this.cvsCanvas.SelectTool(this.tsbPen, DrawTool.Pen);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 保存先のファイル
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 文字の設定(フォント名・大きさ・太字・斜体・下線・取消線・揃え)
        /// </summary>
        public Dictionary<string, string> CanvasFontStyles
        {
            // This returns the live dictionary, which is the same object passed to OnConfirm.
            get { return _fontStyles; }
            set
            {
                // The value is copied, so StoreFontStyles never writes into the caller's
                // dictionary. Null gives an empty set, and every setting then takes its default.
                _fontStyles = value == null ? new Dictionary<string, string>() : new Dictionary<string, string>(value);
                ApplyFontStyles();
            }
        }
        #endregion

        #region 文字の設定
        private string GetStyle(string key, string defaultValue)
        {
            string value;
            // An empty value counts as missing and gets the default.
            return _fontStyles.TryGetValue(key, out value) && !string.IsNullOrEmpty(value) ? value : defaultValue;
        }

        private static bool IsTrue(string value)
        {
            bool b;
            // Only text that bool.TryParse accepts, such as "true" in any case, counts as true.
            // "1" or "yes" is false.
            return bool.TryParse(value, out b) && b;
        }

        /// <summary>設定からキャンバスのフォントと揃えを決める</summary>
        private void ApplyFontStyles()
        {
            float size;
            // Parsing here and ToString in StoreFontStyles both use the current culture, so a
            // stored "10.5" reads back only under a culture with the same decimal mark. Zero,
            // negative or unreadable sizes fall back to 8.
            if (!float.TryParse(GetStyle(KEY_TEXTSIZE, "8"), out size) || size <= 0)
            {
                size = 8F;
            }
            FontStyle style = FontStyle.Regular;
            if (IsTrue(GetStyle(KEY_BOLD, "false"))) style |= FontStyle.Bold;
            if (IsTrue(GetStyle(KEY_ITALIC, "false"))) style |= FontStyle.Italic;
            if (IsTrue(GetStyle(KEY_UNDERLINE, "false"))) style |= FontStyle.Underline;
            if (IsTrue(GetStyle(KEY_STRIKEOUT, "false"))) style |= FontStyle.Strikeout;
            // If the named font is not installed, Font substitutes another family. FontName still
            // reports the requested name, so that name is stored back unchanged.
            SetTextFont(new Font(GetStyle(KEY_FONTFAMILY, "ＭＳ ゴシック"), size, style));
            int nIndex = Array.IndexOf(ALIGNMENTS, GetStyle(KEY_ALIGNMENT, "Left"));
            // An unknown alignment text falls back to Left.
            this.cboAlignment.SelectedIndex = nIndex < 0 ? 0 : nIndex;
        }

        private void SetTextFont(Font font)
        {
            this.cvsCanvas.TextFont = font;
            this.tsbFont.Text = string.Format("{0} {1}pt", FontName(font), font.SizeInPoints);
        }

        /// <summary>指定したフォント名(その字体がなく代わりの字体で描くときも、指定した名前)</summary>
        private static string FontName(Font font)
        {
            return string.IsNullOrEmpty(font.OriginalFontName) ? font.Name : font.OriginalFontName;
        }

        /// <summary>今のフォントと揃えを設定に書く</summary>
        private void StoreFontStyles()
        {
            Font font = this.cvsCanvas.TextFont;
            _fontStyles[KEY_FONTFAMILY] = FontName(font);
            _fontStyles[KEY_TEXTSIZE] = font.SizeInPoints.ToString();
            // bool.ToString gives "True", so it is lowered to the "true"/"false" form written
            // everywhere else.
            _fontStyles[KEY_BOLD] = font.Bold.ToString().ToLower();
            _fontStyles[KEY_ITALIC] = font.Italic.ToString().ToLower();
            _fontStyles[KEY_UNDERLINE] = font.Underline.ToString().ToLower();
            _fontStyles[KEY_STRIKEOUT] = font.Strikeout.ToString().ToLower();
            // Math.Max turns an unselected combo (-1) into Left.
            _fontStyles[KEY_ALIGNMENT] = ALIGNMENTS[Math.Max(0, this.cboAlignment.SelectedIndex)];
        }
        #endregion

        #region イベント
        private void tsbPen_Click(object sender, EventArgs e)
        {
            this.cvsCanvas.SelectTool(this.tsbPen, DrawTool.Pen);
        }

        private void tsbLine_Click(object sender, EventArgs e)
        {
            this.cvsCanvas.SelectTool(this.tsbLine, DrawTool.Line);
        }

        private void tsbRectangle_Click(object sender, EventArgs e)
        {
            this.cvsCanvas.SelectTool(this.tsbRectangle, DrawTool.Rectangle);
        }

        private void tsbEllipse_Click(object sender, EventArgs e)
        {
            this.cvsCanvas.SelectTool(this.tsbEllipse, DrawTool.Ellipse);
        }

        private void tsbText_Click(object sender, EventArgs e)
        {
            this.cvsCanvas.SelectTool(this.tsbText, DrawTool.Text);
        }

        private void tsbEraser_Click(object sender, EventArgs e)
        {
            this.cvsCanvas.SelectTool(this.tsbEraser, DrawTool.Eraser);
        }

        private void tsbColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = this.cvsCanvas.DrawColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.cvsCanvas.DrawColor = dlg.Color;
                }
            }
        }

        private void cboLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is width 1, so the index 1 set in the constructor gives width 2.
            this.cvsCanvas.LineWidth = this.cboLineWidth.SelectedIndex + 1;
        }

        private void tsbFont_Click(object sender, EventArgs e)
        {
            using (FontDialog dlg = new FontDialog())
            {
                dlg.Font = this.cvsCanvas.TextFont;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    SetTextFont(dlg.Font);
                }
            }
        }

        private void cboAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This order must match ALIGNMENTS and the combo items: index 0 (Left) is Near, 1 is
            // Center and 2 (Right) is Far.
            StringAlignment[] alignments = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            this.cvsCanvas.TextAlignment = alignments[Math.Max(0, this.cboAlignment.SelectedIndex)];
        }

        private void tsbUndo_Click(object sender, EventArgs e)
        {
            this.cvsCanvas.Undo();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            this.cvsCanvas.Clear();
        }

        /// <summary>
        /// 確定(画像を保存して OnConfirm を起こし、画面を閉じる)
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.FilePath))
                {
                    this.cvsCanvas.SaveAs(this.FilePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "図面の保存に失敗しました。\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On a failed save the form stays open, and the settings and OnConfirm are left
                // untouched.
                return;
            }
            // Settings are stored only after the image is saved. An empty FilePath skips saving
            // but still confirms.
            StoreFontStyles();
            if (OnConfirm != null)
            {
                OnConfirm(_fontStyles);
            }
            this.DialogResult = DialogResult.OK;
            // Cancel only closes. A modal form closed that way reports DialogResult.Cancel.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
