// GrapeCity ActiveReports の WinForms ビューア (Viewer) の代替。
// 文書のページを縦に並べて表示し、ツールバー (ToolStrip) でページ送り・拡大縮小・印刷をする。
// ツールバーの項目は 18 個 (呼び出し側は 2 番目を差し替え、18 番目の位置に項目を足す)。
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    /// <summary>帳票のプレビュー</summary>
    public class Viewer : UserControl
    {
        private readonly Toolbar _toolbar;
        private readonly ReportViewer _reportViewer;
        private readonly Sidebar _sidebar = new Sidebar();

        public Viewer()
        {
            _reportViewer = new ReportViewer();
            _reportViewer.Dock = DockStyle.Fill;
            _toolbar = new Toolbar(this);
            _toolbar.ToolStrip.Dock = DockStyle.Top;
            Controls.Add(_reportViewer);
            Controls.Add(_toolbar.ToolStrip);
        }

        /// <summary>表示する文書。代入後に増えたページも表示する</summary>
        public SectionDocument Document
        {
            get { return _reportViewer.Document; }
            set { _reportViewer.Document = value; }
        }

        /// <summary>今のページ (1 から)</summary>
        public int CurrentPage
        {
            get { return _reportViewer.CurrentPage; }
            set { _reportViewer.CurrentPage = value; }
        }

        /// <summary>横に並べるページ数 (0 は 1 と同じ)</summary>
        public int PreviewPages
        {
            get { return _reportViewer.PagesAcross; }
            set { _reportViewer.PagesAcross = value; }
        }

        public Toolbar Toolbar
        {
            get { return _toolbar; }
        }

        public ReportViewer ReportViewer
        {
            get { return _reportViewer; }
        }

        public Sidebar Sidebar
        {
            get { return _sidebar; }
        }

        /// <summary>
        /// 文書を印刷する (向き・用紙・プリンターは Document.Printer)。印刷したら true。
        /// 印刷は呼び出したスレッドで終わるまで行う。
        /// </summary>
        public bool Print(bool showPrintDialog, bool showPrintProgressDialog, bool usePrintingThread)
        {
            // The usePrintingThread argument is never read in this stub. In ActiveReports, passing
            // true moves printing to a separate thread. Here, a true value changes nothing.
            SectionDocument doc = Document;
            if (doc == null || doc.Pages.Count == 0)
            {
                return false;
            }
            using (PrintDocument pd = new PrintDocument())
            {
                pd.DocumentName = doc.Name ?? "";
                pd.PrinterSettings.PrinterName = doc.Printer.PrinterName;
                pd.DefaultPageSettings.Landscape = doc.Printer.Landscape;
                pd.DefaultPageSettings.PaperSize = doc.Printer.PaperSize;
                pd.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                pd.OriginAtMargins = true;
                pd.PrinterSettings.FromPage = 1;
                pd.PrinterSettings.ToPage = doc.Pages.Count;
                if (showPrintDialog)
                {
                    using (PrintDialog dlg = new PrintDialog())
                    {
                        dlg.Document = pd;
                        dlg.AllowSomePages = true;
                        if (dlg.ShowDialog(this) != DialogResult.OK)
                        {
                            return false;
                        }
                    }
                }
                pd.PrintController = showPrintProgressDialog
                    ? (PrintController)new PrintControllerWithStatusDialog(new StandardPrintController())
                    : new StandardPrintController();
                bool all = pd.PrinterSettings.PrintRange == PrintRange.AllPages;
                int index = all ? 0 : Math.Max(pd.PrinterSettings.FromPage - 1, 0);
                int end = all ? doc.Pages.Count : Math.Min(pd.PrinterSettings.ToPage, doc.Pages.Count);
                pd.PrintPage += (sender, e) =>
                {
                    Page page = doc.Pages[index];
                    page.Draw(e.Graphics, new RectangleF(0, 0, page.Width, page.Height));
                    index++;
                    e.HasMorePages = index < end;
                };
                pd.Print();
                return true;
            }
        }
    }

    /// <summary>ビューアのツールバー</summary>
    public class Toolbar
    {
        private readonly ToolStrip _toolStrip = new ToolStrip();
        private readonly ToolStripComboBox _zoom = new ToolStripComboBox();
        private readonly ToolStripLabel _page = new ToolStripLabel();
        private readonly ToolStripLabel _pageCount = new ToolStripLabel();

        internal Toolbar(Viewer viewer)
        {
            ReportViewer rv = viewer.ReportViewer;
            _zoom.DropDownStyle = ComboBoxStyle.DropDownList;
            _zoom.Items.AddRange(new object[] { "50%", "75%", "100%", "150%", "200%" });
            _zoom.SelectedIndex = 2;
            _zoom.AutoSize = false;
            _zoom.Width = 70;
            _zoom.SelectedIndexChanged += (s, e) =>
                rv.Zoom = float.Parse(((string)_zoom.SelectedItem).TrimEnd('%'), CultureInfo.InvariantCulture) / 100F;
            _toolStrip.Items.AddRange(new ToolStripItem[]
            {
                Button("全体表示", "ページ全体を表示", (s, e) => rv.FitPage()),
                Button("ページ幅", "ページ幅に合わせる", (s, e) => rv.FitWidth()),
                Button("印刷", "印刷", (s, e) => viewer.Print(true, true, false)),
                new ToolStripSeparator(),
                Button("縮小", "縮小", (s, e) => rv.Zoom /= 1.25F),
                Button("拡大", "拡大", (s, e) => rv.Zoom *= 1.25F),
                _zoom,
                new ToolStripSeparator(),
                Button("先頭", "最初のページ", (s, e) => rv.CurrentPage = 1),
                Button("前", "前のページ", (s, e) => rv.CurrentPage = rv.CurrentPage - 1),
                _page,
                _pageCount,
                Button("次", "次のページ", (s, e) => rv.CurrentPage = rv.CurrentPage + 1),
                Button("最後", "最後のページ", (s, e) => rv.CurrentPage = rv.PageCount),
                new ToolStripSeparator(),
                Button("1ページ", "1 ページずつ並べる", (s, e) => viewer.PreviewPages = 1),
                Button("2ページ", "2 ページずつ並べる", (s, e) => viewer.PreviewPages = 2),
                new ToolStripSeparator()
            });
            rv.PageChanged += (s, e) =>
            {
                _page.Text = rv.CurrentPage.ToString(CultureInfo.InvariantCulture);
                _pageCount.Text = "/ " + rv.PageCount.ToString(CultureInfo.InvariantCulture);
            };
        }

        private static ToolStripButton Button(string text, string toolTip, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text);
            b.ToolTipText = toolTip;
            b.DisplayStyle = ToolStripItemDisplayStyle.Text;
            b.Click += click;
            return b;
        }

        public ToolStrip ToolStrip
        {
            get { return _toolStrip; }
        }
    }

    /// <summary>ビューアの横の欄の設定 (この代替では表示しない)</summary>
    public class Sidebar
    {
        private readonly SidebarPanel _parametersPanel = new SidebarPanel();
        private readonly SidebarPanel _searchPanel = new SidebarPanel();
        private readonly SidebarPanel _thumbnailsPanel = new SidebarPanel();
        private readonly SidebarPanel _tocPanel = new SidebarPanel();

        public int Width { get; set; }

        public SidebarPanel ParametersPanel
        {
            get { return _parametersPanel; }
        }

        public SidebarPanel SearchPanel
        {
            get { return _searchPanel; }
        }

        public SidebarPanel ThumbnailsPanel
        {
            get { return _thumbnailsPanel; }
        }

        public SidebarPanel TocPanel
        {
            get { return _tocPanel; }
        }
    }

    public class SidebarPanel
    {
        public ContextMenu ContextMenu { get; set; }

        public int Width { get; set; }
    }

    /// <summary>ページを描く面。ページを上から (PagesAcross 枚ずつ横に) 並べてスクロールする</summary>
    public class ReportViewer : ScrollableControl
    {
        // ページの間と周りの余白 (画素)
        private const int Gap = 12;
        private SectionDocument _document;
        private float _zoom = 1F;
        private int _pagesAcross;
        private int _currentPage;

        public ReportViewer()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        }

        internal event EventHandler PageChanged;

        /// <summary>ページ移動のとき、上下だけでなく左右もそのページの端に合わせる</summary>
        public bool RepositionPage { get; set; }

        internal SectionDocument Document
        {
            get { return _document; }
            set
            {
                if (_document != null) _document.Pages.Changed -= OnPagesChanged;
                _document = value;
                if (_document != null) _document.Pages.Changed += OnPagesChanged;
                _currentPage = PageCount > 0 ? 1 : 0;
                OnPagesChanged(this, EventArgs.Empty);
            }
        }

        internal int PageCount
        {
            get { return _document == null ? 0 : _document.Pages.Count; }
        }

        /// <summary>倍率 (1 = 原寸)</summary>
        internal float Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = Math.Max(0.1F, Math.Min(8F, value));
                UpdateLayout();
            }
        }

        internal int PagesAcross
        {
            get { return _pagesAcross; }
            set
            {
                _pagesAcross = Math.Max(0, value);
                UpdateLayout();
            }
        }

        /// <summary>今のページ (1 から、ページがなければ 0)</summary>
        public int CurrentPage
        {
            get { return _currentPage; }
            set
            {
                if (PageCount == 0)
                {
                    return;
                }
                _currentPage = Math.Max(1, Math.Min(PageCount, value));
                Rectangle r = PageBounds(_currentPage - 1);
                int x = RepositionPage ? r.X - Gap : -AutoScrollPosition.X;
                AutoScrollPosition = new Point(Math.Max(0, x), Math.Max(0, r.Y - Gap));
                Invalidate();
                OnPageChanged();
            }
        }

        internal void FitWidth()
        {
            if (PageCount > 0)
            {
                Zoom = (ClientSize.Width - Gap * (Across + 1) - SystemInformation.VerticalScrollBarWidth) / (float)Across / (MaxPageWidth() * DpiX);
            }
        }

        internal void FitPage()
        {
            if (PageCount > 0)
            {
                float byHeight = (ClientSize.Height - Gap * 2) / (_document.Pages[_currentPage - 1].Height * DpiY);
                FitWidth();
                Zoom = Math.Min(Zoom, byHeight);
                CurrentPage = _currentPage;
            }
        }

        private int Across
        {
            get { return Math.Max(1, _pagesAcross); }
        }

        private float DpiX
        {
            get { return DeviceDpi(true); }
        }

        private float DpiY
        {
            get { return DeviceDpi(false); }
        }

        private float DeviceDpi(bool x)
        {
            using (Graphics g = CreateGraphics())
            {
                return x ? g.DpiX : g.DpiY;
            }
        }

        private float MaxPageWidth()
        {
            float w = 0F;
            for (int i = 0; i < PageCount; i++)
            {
                w = Math.Max(w, _document.Pages[i].Width);
            }
            return w;
        }

        private float MaxPageHeight()
        {
            float h = 0F;
            for (int i = 0; i < PageCount; i++)
            {
                h = Math.Max(h, _document.Pages[i].Height);
            }
            return h;
        }

        /// <summary>ページの表示位置 (画素、スクロールを含まない)</summary>
        private Rectangle PageBounds(int index)
        {
            Page page = _document.Pages[index];
            int cellWidth = (int)(MaxPageWidth() * DpiX * _zoom) + Gap;
            int cellHeight = (int)(MaxPageHeight() * DpiY * _zoom) + Gap;
            return new Rectangle(Gap + (index % Across) * cellWidth, Gap + (index / Across) * cellHeight,
                (int)(page.Width * DpiX * _zoom), (int)(page.Height * DpiY * _zoom));
        }

        private void OnPagesChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(OnPagesChanged), sender, e);
                return;
            }
            if (_currentPage == 0 && PageCount > 0) _currentPage = 1;
            if (_currentPage > PageCount) _currentPage = PageCount;
            UpdateLayout();
            OnPageChanged();
        }

        private void UpdateLayout()
        {
            if (PageCount == 0)
            {
                AutoScrollMinSize = Size.Empty;
            }
            else
            {
                int rows = (PageCount + Across - 1) / Across;
                AutoScrollMinSize = new Size((int)(MaxPageWidth() * DpiX * _zoom * Across) + Gap * (Across + 1),
                    (int)(MaxPageHeight() * DpiY * _zoom * rows) + Gap * (rows + 1));
            }
            Invalidate();
        }

        private void OnPageChanged()
        {
            if (PageChanged != null) PageChanged(this, EventArgs.Empty);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            // 表示の上端にかかっているページを今のページにする
            for (int i = 0; i < PageCount; i++)
            {
                Rectangle r = PageBounds(i);
                if (r.Bottom + AutoScrollPosition.Y > Gap)
                {
                    if (_currentPage != i + 1)
                    {
                        _currentPage = i + 1;
                        OnPageChanged();
                    }
                    break;
                }
            }
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, -AutoScrollPosition.Y));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < PageCount; i++)
            {
                Rectangle r = PageBounds(i);
                r.Offset(AutoScrollPosition);
                if (!r.IntersectsWith(e.ClipRectangle))
                {
                    continue;
                }
                e.Graphics.FillRectangle(Brushes.DimGray, r.X + 3, r.Y + 3, r.Width, r.Height);
                e.Graphics.FillRectangle(Brushes.White, r);
                e.Graphics.DrawRectangle(Pens.Black, r);
                Page page = _document.Pages[i];
                page.Draw(e.Graphics, new RectangleF(r.X / e.Graphics.DpiX, r.Y / e.Graphics.DpiY, page.Width * _zoom, page.Height * _zoom));
            }
        }
    }
}
