// GrapeCity ActiveReports のレポートコントロール (TextBox, Label, Line, Picture, Shape) の代替。
// TextControl は Label と TextBox の共通部分 (この代替の型)。
// デザイナーの設定値 (位置・大きさはインチ、Style は CSS 風の文字列) を持ち、
// 帳票エンジンが置くときにその時点の姿をページの描画命令として写し取る。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>レポートコントロールの基底</summary>
    public abstract class ARControl : ISupportInitialize
    {
        private readonly Border _border = new Border();

        protected ARControl()
        {
            Visible = true;
        }

        public string Name { get; set; }

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public bool Visible { get; set; }

        /// <summary>左上の位置 (インチ)</summary>
        public PointF Location
        {
            get { return new PointF(Left, Top); }
            set
            {
                Left = value.X;
                Top = value.Y;
            }
        }

        /// <summary>結び付けるフィールド名。フィールドにない名前なら結び付けない</summary>
        public string DataField { get; set; }

        public object Tag { get; set; }

        public Border Border
        {
            get { return _border; }
        }

        /// <summary>置かれているセクション</summary>
        internal Section Section { get; set; }

        internal SectionReport Report
        {
            get { return Section == null ? null : Section.Report; }
        }

        /// <summary>セクションの原点 (x, y) を基準に、今の姿をページへ写す</summary>
        internal abstract void Render(RenderContext ctx, float x, float y);

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>セクションのコントロール。名前で引ける (ない名前は null)</summary>
    public class ControlCollection : IEnumerable<ARControl>
    {
        private readonly Section _owner;
        private readonly List<ARControl> _list = new List<ARControl>();

        internal ControlCollection(Section owner)
        {
            _owner = owner;
        }

        public void AddRange(ARControl[] controls)
        {
            foreach (ARControl c in controls)
            {
                c.Section = _owner;
                _list.Add(c);
            }
        }

        public ARControl this[string name]
        {
            get { return _list.Find(c => c.Name == name); }
        }

        public IEnumerator<ARControl> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>
    /// Label と TextBox に共通の文字の見た目。Style 文字列 (CSS 風: font-family, font-size, font-weight,
    /// color, text-align, vertical-align, white-space, ddo-font-vertical) と帳票の "Normal" スタイルから
    /// 決まり、Font・ForeColor・BackColor・配置の代入はそれより優先する。
    /// </summary>
    public abstract class TextControl : ARControl
    {
        private string _style;
        private Dictionary<string, string> _css = CssStyle.Parse(null);
        private Font _font;
        private Color? _foreColor;
        private Color _backColor = Color.Transparent;
        // 配置の代入値 (0: 左・上、1: 中央、2: 右・下。null なら Style から)
        private int? _alignment;
        private int? _verticalAlignment;

        public string Text { get; set; }

        public string Style
        {
            get { return _style; }
            set
            {
                _style = value;
                _css = CssStyle.Parse(value);
                _font = null;
                _foreColor = null;
                _alignment = null;
                _verticalAlignment = null;
            }
        }

        public Font Font
        {
            get
            {
                if (_font == null)
                {
                    string family = Css("font-family") ?? "MS UI Gothic";
                    FontStyle style = string.Equals(Css("font-weight"), "bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold : FontStyle.Regular;
                    _font = new Font(family.Trim('"', '\'', ' '), CssStyle.Points(Css("font-size"), 10F), style, GraphicsUnit.Point);
                }
                return _font;
            }
            set { _font = value; }
        }

        public Color ForeColor
        {
            get { return _foreColor ?? CssStyle.ToColor(Css("color"), Color.Black); }
            set { _foreColor = value; }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        internal TextAlignment TextAlign
        {
            get { return (TextAlignment)(_alignment ?? Position(Css("text-align"), "center", "right")); }
            set { _alignment = (int)value; }
        }

        internal VerticalTextAlignment VerticalTextAlign
        {
            get { return (VerticalTextAlignment)(_verticalAlignment ?? Position(Css("vertical-align"), "middle", "bottom")); }
            set { _verticalAlignment = (int)value; }
        }

        /// <summary>CSS の配置の値を 0 (左・上)、1 (中央)、2 (右・下) にする</summary>
        private static int Position(string value, string middle, string far)
        {
            value = (value ?? "").ToLowerInvariant();
            return value == middle ? 1 : value == far ? 2 : 0;
        }

        /// <summary>自分の Style、なければ帳票の "Normal" スタイルの値</summary>
        private string Css(string key)
        {
            SectionReport report = Report;
            return CssStyle.Get(_css, report == null ? null : report.StyleSheet.Resolve("Normal"), key);
        }

        /// <summary>今の見た目で文字列を描く命令をページに加える</summary>
        internal void AddText(RenderContext ctx, string text, float x, float y)
        {
            Painter.AddText(ctx.Page, text ?? "", new RectangleF(x + Left, y + Top, Width, Height), Font, ForeColor, BackColor,
                TextAlign, VerticalTextAlign,
                !string.Equals(Css("white-space"), "nowrap", StringComparison.OrdinalIgnoreCase),
                string.Equals(Css("ddo-font-vertical"), "true", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>値を書式付きの文字列にする (書式は数値・日付にだけ使う)</summary>
        internal static string FormatValue(object value, string format)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }
            IFormattable f = value as IFormattable;
            if (f != null && !string.IsNullOrEmpty(format))
            {
                return f.ToString(format, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>固定の文字列 (DataField があればその値)</summary>
    public class Label : TextControl
    {
        public string HyperLink { get; set; }

        public TextAlignment Alignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        public VerticalTextAlignment VerticalAlignment
        {
            get { return VerticalTextAlign; }
            set { VerticalTextAlign = value; }
        }

        internal override void Render(RenderContext ctx, float x, float y)
        {
            AddText(ctx, Text, x, y);
        }
    }

    /// <summary>値を表示する文字列。DataField のフィールド値を OutputFormat で書く</summary>
    public class TextBox : TextControl
    {
        /// <summary>数値・日付の値に使う書式 (文字列の値には使わない)</summary>
        public string OutputFormat { get; set; }

        public bool CanGrow { get; set; }

        public bool MultiLine { get; set; }

        /// <summary>PageCount: ページ番号、GrandTotal: DataField の総合計、SubTotal: グループ内の合計</summary>
        public SummaryType SummaryType { get; set; }

        public SummaryRunning SummaryRunning { get; set; }

        public string SummaryGroup { get; set; }

        public string DistinctField { get; set; }

        internal override void Render(RenderContext ctx, float x, float y)
        {
            AddText(ctx, SummaryType == SummaryType.PageCount ? FormatValue(ctx.PageNumber, OutputFormat) : Text, x, y);
        }
    }

    /// <summary>直線。描くのは (X1,Y1)-(X2,Y2) (デザイナーは Left/Top/Width/Height も同じ位置に合わせて置く)</summary>
    public class Line : ARControl
    {
        public Line()
        {
            LineWeight = 1F;
        }

        public float X1 { get; set; }

        public float Y1 { get; set; }

        public float X2 { get; set; }

        public float Y2 { get; set; }

        public float LineWeight { get; set; }

        public bool AnchorBottom { get; set; }

        internal override void Render(RenderContext ctx, float x, float y)
        {
            Painter.AddLine(ctx.Page, new PointF(x + X1, y + Y1), new PointF(x + X2, y + Y2), Color.Black, LineWeight);
        }
    }

    /// <summary>画像。LineColor / LineWeight は持つだけ (枠線の線種を指定する呼び出しはなく、枠は描かない)</summary>
    public class Picture : ARControl
    {
        public Image Image { get; set; }

        /// <summary>画像のストリーム。null なら画像を外す</summary>
        public System.IO.Stream ImageData
        {
            set { Image = value == null ? null : Image.FromStream(value); }
        }

        public SizeModes SizeMode { get; set; }

        public string HyperLink { get; set; }

        public Color LineColor { get; set; }

        public float LineWeight { get; set; }

        internal override void Render(RenderContext ctx, float x, float y)
        {
            if (Image != null)
            {
                Painter.AddImage(ctx.Page, Image, new RectangleF(x + Left, y + Top, Width, Height), SizeMode);
            }
        }
    }

    /// <summary>図形 (四角・楕円・角丸四角)</summary>
    public class Shape : ARControl
    {
        public Shape()
        {
            BackColor = Color.Transparent;
            LineColor = Color.Black;
            LineWeight = 1F;
        }

        public ShapeType Style { get; set; }

        public GrapeCity.ActiveReports.Controls.CornersRadius RoundingRadius { get; set; }

        public Color BackColor { get; set; }

        public Color LineColor { get; set; }

        public float LineWeight { get; set; }

        internal override void Render(RenderContext ctx, float x, float y)
        {
            Painter.AddShape(ctx.Page, new RectangleF(x + Left, y + Top, Width, Height), Style,
                RoundingRadius.Default, BackColor, LineColor, LineWeight);
        }
    }

    /// <summary>コントロールの四辺の枠線</summary>
    public class Border
    {
        public Color BottomColor { get; set; }

        public BorderLineStyle BottomStyle { get; set; }

        public Color LeftColor { get; set; }

        public BorderLineStyle LeftStyle { get; set; }

        public Color RightColor { get; set; }

        public BorderLineStyle RightStyle { get; set; }

        public Color TopColor { get; set; }

        public BorderLineStyle TopStyle { get; set; }
    }

    public enum SummaryType
    {
        None = 0,
        GrandTotal = 1,
        PageCount = 2,
        SubTotal = 3
    }

    public enum SummaryRunning
    {
        None = 0,
        All = 2
    }

    public enum ShapeType
    {
        Rectangle = 0,
        Ellipse = 1,
        RoundRect = 2
    }

    /// <summary>画像の合わせ方 (Clip: 原寸、Stretch: 枠いっぱい、Zoom: 縦横比を保って枠に収める)</summary>
    public enum SizeModes
    {
        Clip = 0,
        Stretch = 1,
        Zoom = 2
    }
}

namespace GrapeCity.ActiveReports.Controls
{
    /// <summary>角丸四角の角の丸み (短い辺に対する百分率)。角ごとの値は呼び出し側がすべて null で、使わない</summary>
    public struct CornersRadius
    {
        private readonly float _radius;

        public CornersRadius(float defaultRadius, float? topLeft, float? topRight, float? bottomLeft, float? bottomRight)
        {
            _radius = defaultRadius;
        }

        internal float Default
        {
            get { return _radius; }
        }

        public static explicit operator CornersRadius(float radius)
        {
            return new CornersRadius(radius, null, null, null, null);
        }
    }
}
