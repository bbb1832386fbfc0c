// GrapeCity ActiveReports のセクション (ページヘッダー/フッター、グループヘッダー/フッター、明細) の代替。
// デザイナーの設定値を持ち、帳票エンジン (ReportRunner) が Format / BeforePrint を起こして並べる。
using System;
using System.Collections.Generic;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>セクションの基底。高さはインチで、Format の中で変えてもよい</summary>
    public abstract class Section
    {
        private readonly ControlCollection _controls;

        protected Section()
        {
            _controls = new ControlCollection(this);
        }

        public string Name { get; set; }

        public float Height { get; set; }

        public bool CanGrow { get; set; }

        public bool KeepTogether { get; set; }

        public ControlCollection Controls
        {
            get { return _controls; }
        }

        /// <summary>このセクションを持つ帳票</summary>
        internal SectionReport Report { get; set; }

        /// <summary>データを結び付けた後、配置の前に起きる</summary>
        public event EventHandler Format;

        /// <summary>ページに置く直前に起きる</summary>
        public event EventHandler BeforePrint;

        internal void OnFormat()
        {
            if (Format != null) Format(this, EventArgs.Empty);
        }

        internal void OnBeforePrint()
        {
            if (BeforePrint != null) BeforePrint(this, EventArgs.Empty);
        }
    }

    public class PageHeader : Section
    {
    }

    public class PageFooter : Section
    {
    }

    /// <summary>明細。ColumnCount が 2 以上なら段組み (縦に詰めてから次の段へ)</summary>
    public class Detail : Section
    {
        public Detail()
        {
            ColumnCount = 1;
        }

        public int ColumnCount { get; set; }

        public ColumnDirection ColumnDirection { get; set; }

        public float ColumnSpacing { get; set; }

        public NewColumn NewColumn { get; set; }
    }

    /// <summary>グループヘッダー。DataField の値が変わるとグループが切り替わる (空なら帳票全体で一つ)</summary>
    public class GroupHeader : Section
    {
        public string DataField { get; set; }

        public NewPage NewPage { get; set; }

        public RepeatStyle RepeatStyle { get; set; }
    }

    public class GroupFooter : Section
    {
        public NewPage NewPage { get; set; }
    }

    /// <summary>帳票のセクション。Add した順に、ヘッダーは外側から、フッターは内側から並ぶ</summary>
    public class SectionCollection
    {
        private readonly SectionReport _report;
        private readonly List<Section> _list = new List<Section>();

        internal SectionCollection(SectionReport report)
        {
            _report = report;
        }

        public void Add(Section section)
        {
            section.Report = _report;
            _list.Add(section);
        }

        /// <summary>名前で引く (ない名前は null)</summary>
        public Section this[string name]
        {
            get { return _list.Find(s => s.Name == name); }
        }

        /// <summary>Add した順のセクション</summary>
        internal IList<Section> All
        {
            get { return _list; }
        }
    }

    /// <summary>段組みの並べ方</summary>
    public enum ColumnDirection
    {
        /// <summary>
        /// Only DownAcross is defined in this stub. ActiveReports also has AcrossDown, so a layout
        /// that fills each row of columns before moving down cannot be selected here.
        /// </summary>
        DownAcross = 0
    }

    public enum NewColumn
    {
        None = 0,
        Before = 1
    }

    /// <summary>改ページ (Before: セクションの前、After: セクションの後)</summary>
    public enum NewPage
    {
        /// <summary>
        /// This stub has no BeforeAfter member. In ActiveReports, that member breaks the page both
        /// before and after the section.
        /// </summary>
        None = 0,
        Before = 1,
        After = 2
    }

    /// <summary>グループヘッダーを各ページの先頭に繰り返すか</summary>
    public enum RepeatStyle
    {
        None = 0,
        OnPageIncludeNoDetail = 4
    }
}
