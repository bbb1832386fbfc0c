// GrapeCity ActiveReports の SectionReport (コードで組むセクションレポート) の代替。
// 帳票クラスが呼ぶメンバーだけを持ち、Run() で帳票自身のイベントを起こしながら
// セクションとコントロールをページに並べ、Document にページを作る。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    /// <summary>
    /// セクションレポート。派生クラスの InitializeComponent がセクションとコントロールを組む。
    /// </summary>
    public class SectionReport : Component, ISupportInitialize
    {
        private readonly SectionCollection _sections;
        private readonly FieldCollection _fields = new FieldCollection();
        private readonly PageSettings _pageSettings = new PageSettings();
        private readonly DDCssLib.StyleSheet _styleSheet = new DDCssLib.StyleSheet();
        private readonly SectionDocument _document;
        // スクリプトの代わりに結び付けたハンドラ (二重に結ばないため)
        private readonly HashSet<string> _scriptBound = new HashSet<string>();

        public SectionReport()
        {
            _sections = new SectionCollection(this);
            _document = new SectionDocument(_pageSettings);
            PrintWidth = 6.5F;
        }

        #region プロパティ
        /// <summary>データソース (DataSet / DataTable)。代入したものをそのまま返す</summary>
        public object DataSource { get; set; }

        /// <summary>DataSet のときに使うテーブル名</summary>
        public string DataMember { get; set; }

        /// <summary>フィールド (連結時は列、非連結時は DataInitialize で追加したもの)</summary>
        public FieldCollection Fields
        {
            get { return _fields; }
        }

        public SectionCollection Sections
        {
            get { return _sections; }
        }

        public PageSettings PageSettings
        {
            get { return _pageSettings; }
        }

        /// <summary>印字幅 (インチ)。段組みの段幅はこれを段数で割る</summary>
        public float PrintWidth { get; set; }

        public bool MasterReport { get; set; }

        public DDCssLib.StyleSheet StyleSheet
        {
            get { return _styleSheet; }
        }

        /// <summary>Run() が作るページの入れ物。Run の前にビューアへ渡しても同じものを指す</summary>
        public SectionDocument Document
        {
            get { return _document; }
        }

        /// <summary>
        /// レポートスクリプト。C# の本文は実行しない。スクリプトが宣言する
        /// 「セクション名_Format()」などのイベント手続きに対しては、帳票クラス自身の
        /// 同名ハンドラ (object, EventArgs) をそのセクションのイベントに結ぶ。
        /// </summary>
        public string Script { get; set; }
        #endregion

        #region イベント
        public event EventHandler ReportStart;
        public event EventHandler DataInitialize;
        public event FetchEventHandler FetchData;

        internal void OnReportStart()
        {
            if (ReportStart != null) ReportStart(this, EventArgs.Empty);
        }

        internal void OnDataInitialize()
        {
            if (DataInitialize != null) DataInitialize(this, EventArgs.Empty);
        }

        internal void OnFetchData(FetchEventArgs e)
        {
            if (FetchData != null) FetchData(this, e);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 帳票を作る。ページは Document.Pages に入る (同期実行。引数は互換のため)。
        /// 帳票のイベントで起きた例外は ReportException に包んで投げる。
        /// </summary>
        public void Run(bool syncDocument)
        {
            try
            {
                BindScript();
                new ReportRunner(this).Run();
            }
            catch (ReportException)
            {
                throw;
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new ReportException(ex.Message, ex);
            }
        }

        /// <summary>
        /// レイアウトファイル (rpx) を読み、名前の合うセクションの高さと、コントロールの位置・大きさ・
        /// Text・DataField・Style・Visible をコード側のレイアウトに上書きする。
        /// rpx の長さは twip (1/1440 インチ)。名前の合わない要素は読み飛ばす。
        /// </summary>
        public void LoadLayout(XmlTextReader reader)
        {
            try
            {
                while (reader.Read())
                {
                    if (reader.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    string name = reader.GetAttribute("Name");
                    if (string.IsNullOrEmpty(name))
                    {
                        continue;
                    }
                    // Elements whose name matches no existing section or control are skipped, so a
                    // section or control defined only in the rpx is never created here.
                    // ActiveReports' LoadLayout builds the report's sections and controls from the
                    // file itself.
                    Section section = _sections[name];
                    if (section != null)
                    {
                        float? h = Twips(reader.GetAttribute("Height"));
                        if (h.HasValue) section.Height = h.Value;
                        continue;
                    }
                    foreach (Section s in _sections.All)
                    {
                        ARControl c = s.Controls[name];
                        if (c != null)
                        {
                            ApplyLayout(c, reader);
                            break;
                        }
                    }
                }
            }
            catch (XmlException ex)
            {
                throw new ReportException(ex.Message, ex);
            }
        }

        private static void ApplyLayout(ARControl c, XmlReader reader)
        {
            float? v;
            if ((v = Twips(reader.GetAttribute("Left"))).HasValue) c.Left = v.Value;
            if ((v = Twips(reader.GetAttribute("Top"))).HasValue) c.Top = v.Value;
            if ((v = Twips(reader.GetAttribute("Width"))).HasValue) c.Width = v.Value;
            if ((v = Twips(reader.GetAttribute("Height"))).HasValue) c.Height = v.Value;
            string text = reader.GetAttribute("Text");
            string dataField = reader.GetAttribute("DataField");
            string style = reader.GetAttribute("Style");
            string visible = reader.GetAttribute("Visible");
            if (dataField != null) c.DataField = dataField;
            if (visible != null) c.Visible = !(visible == "0" || string.Equals(visible, "false", StringComparison.OrdinalIgnoreCase));
            Label lbl = c as Label;
            TextBox txt = c as TextBox;
            if (lbl != null)
            {
                if (text != null) lbl.Text = text;
                if (style != null) lbl.Style = style;
            }
            else if (txt != null)
            {
                if (text != null) txt.Text = text;
                if (style != null) txt.Style = style;
            }
        }

        private static float? Twips(string s)
        {
            float f;
            if (s != null && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
            {
                return f / 1440F;
            }
            return null;
        }

        /// <summary>スクリプトが宣言するセクションのイベント手続きを、帳票クラスの同名ハンドラに結ぶ</summary>
        private void BindScript()
        {
            if (string.IsNullOrEmpty(Script))
            {
                return;
            }
            foreach (Match m in Regex.Matches(Script, @"\bvoid\s+(\w+)_(Format|BeforePrint)\s*\("))
            {
                string handlerName = m.Groups[1].Value + "_" + m.Groups[2].Value;
                Section section = _sections[m.Groups[1].Value];
                System.Reflection.MethodInfo mi = GetType().GetMethod(handlerName,
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                    null, new Type[] { typeof(object), typeof(EventArgs) }, null);
                if (section == null || mi == null || !_scriptBound.Add(handlerName))
                {
                    continue;
                }
                EventHandler handler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), this, mi);
                if (m.Groups[2].Value == "Format")
                {
                    section.Format += handler;
                }
                else
                {
                    section.BeforePrint += handler;
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
        #endregion

        #region 入れ子の型
        /// <summary>FetchData の引数。EOF を true にすると明細の取り出しを終える</summary>
        public class FetchEventArgs : EventArgs
        {
            public bool EOF { get; set; }
        }

        public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);
        #endregion
    }

    /// <summary>帳票の作成に失敗したときの例外</summary>
    public class ReportException : Exception
    {
        public ReportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>コントロールの枠線の線種</summary>
    public enum BorderLineStyle
    {
        /// <summary>
        /// Only None is defined in this stub. ActiveReports' BorderLineStyle also has solid,
        /// dashed, dotted and other line styles.
        /// </summary>
        None = 0
    }

    /// <summary>
    /// 用紙設定 (インチ)。PaperWidth / PaperHeight は縦置きの寸法で、Orientation が横なら入れ替えて使う
    /// </summary>
    public class PageSettings
    {
        private System.Drawing.Printing.PaperKind _paperKind = System.Drawing.Printing.PaperKind.Letter;
        private readonly Margins _margins = new Margins();

        public PageSettings()
        {
            PaperWidth = 8.5F;
            PaperHeight = 11F;
            DefaultPaperSize = true;
        }

        public PageOrientation Orientation { get; set; }

        /// <summary>用紙の種類。A4 / Letter は寸法も合わせる</summary>
        public System.Drawing.Printing.PaperKind PaperKind
        {
            get { return _paperKind; }
            set
            {
                _paperKind = value;
                if (value == System.Drawing.Printing.PaperKind.A4)
                {
                    PaperWidth = 210F / 25.4F;
                    PaperHeight = 297F / 25.4F;
                }
                else if (value == System.Drawing.Printing.PaperKind.Letter)
                {
                    PaperWidth = 8.5F;
                    PaperHeight = 11F;
                }
            }
        }

        public float PaperWidth { get; set; }

        public float PaperHeight { get; set; }

        public bool DefaultPaperSize { get; set; }

        public Margins Margins
        {
            get { return _margins; }
        }

        /// <summary>向きを反映したページの幅 (インチ)</summary>
        internal float PageWidth
        {
            get { return Orientation == PageOrientation.Landscape ? Math.Max(PaperWidth, PaperHeight) : Math.Min(PaperWidth, PaperHeight); }
        }

        /// <summary>向きを反映したページの高さ (インチ)</summary>
        internal float PageHeight
        {
            get { return Orientation == PageOrientation.Landscape ? Math.Min(PaperWidth, PaperHeight) : Math.Max(PaperWidth, PaperHeight); }
        }
    }

    /// <summary>余白 (インチ)</summary>
    public class Margins
    {
        public Margins()
        {
            Left = Right = Top = Bottom = 1F;
        }

        public float Left { get; set; }

        public float Right { get; set; }

        public float Top { get; set; }

        public float Bottom { get; set; }
    }

    /// <summary>フィールド (値)</summary>
    public class Field
    {
        internal Field()
        {
        }

        public object Value { get; set; }
    }

    /// <summary>フィールドの集まり。名前で引く (ない名前は null)</summary>
    public class FieldCollection
    {
        private readonly List<Field> _list = new List<Field>();
        private readonly Dictionary<string, Field> _byName = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);

        /// <summary>非連結のフィールドを加える (同じ名前は一つ)</summary>
        public void Add(string name)
        {
            if (!_byName.ContainsKey(name))
            {
                Field f = new Field();
                _list.Add(f);
                _byName.Add(name, f);
            }
        }

        public Field this[string name]
        {
            get
            {
                Field f;
                return name != null && _byName.TryGetValue(name, out f) ? f : null;
            }
        }

        internal void Clear()
        {
            _list.Clear();
            _byName.Clear();
        }

        /// <summary>今の値を写し取る (グループフッターを前のレコードの値で書くため)</summary>
        internal object[] Snapshot()
        {
            object[] values = new object[_list.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = _list[i].Value;
            }
            return values;
        }

        /// <summary>Snapshot の値に戻し、それまでの値を返す</summary>
        internal object[] Restore(object[] values)
        {
            object[] current = Snapshot();
            for (int i = 0; i < values.Length && i < _list.Count; i++)
            {
                _list[i].Value = values[i];
            }
            return current;
        }
    }

    /// <summary>
    /// 文書の印刷設定。向きと用紙は帳票の PageSettings から読む
    /// </summary>
    public class Printer
    {
        private readonly PageSettings _settings;
        private string _printerName;

        internal Printer(PageSettings settings)
        {
            _settings = settings;
        }

        /// <summary>プリンター名。未設定なら既定のプリンター</summary>
        public string PrinterName
        {
            get
            {
                if (_printerName == null)
                {
                    _printerName = new System.Drawing.Printing.PrinterSettings().PrinterName ?? "";
                }
                return _printerName;
            }
            set { _printerName = value; }
        }

        public bool Landscape
        {
            get { return _settings.Orientation == PageOrientation.Landscape; }
        }

        /// <summary>用紙 (1/100 インチ)</summary>
        public System.Drawing.Printing.PaperSize PaperSize
        {
            get
            {
                System.Drawing.Printing.PaperSize size = new System.Drawing.Printing.PaperSize(_settings.PaperKind.ToString(),
                    (int)Math.Round(Math.Min(_settings.PaperWidth, _settings.PaperHeight) * 100),
                    (int)Math.Round(Math.Max(_settings.PaperWidth, _settings.PaperHeight) * 100));
                size.RawKind = (int)_settings.PaperKind;
                return size;
            }
        }
    }
}
