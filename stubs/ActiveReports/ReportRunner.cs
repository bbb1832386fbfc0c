// GrapeCity ActiveReports のセクションレポート実行 (Run) の代替。
// ReportStart → DataInitialize → (FetchData → グループの切り替え → 明細) を EOF まで繰り返し、
// セクションごとにフィールドを結び付けて Format を起こし、入る位置に置いてページを作る。
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    internal sealed class ReportRunner
    {
        // 高さの足し算の誤差を許す幅 (インチ)
        private const float Epsilon = 0.001F;

        private readonly SectionReport _report;
        private readonly RenderContext _ctx = new RenderContext();
        private PageHeader _pageHeader;
        private PageFooter _pageFooter;
        private Detail _detail;
        private readonly List<GroupHeader> _headers = new List<GroupHeader>();
        // _footers[i] は _headers[i] と対になるフッター (なければ null)
        private readonly List<GroupFooter> _footers = new List<GroupFooter>();
        // 合計を持つテキストボックスと、SubTotal を戻すグループの階層
        private readonly Dictionary<TextBox, decimal> _totals = new Dictionary<TextBox, decimal>();
        private readonly Dictionary<TextBox, int> _subTotalLevels = new Dictionary<TextBox, int>();

        private object[] _keys;
        private bool _groupsOpen;
        // 開いているグループの数 (外側から)
        private int _opened;

        private float _pageWidth;
        private float _pageHeight;
        private float _left;
        private float _top;
        private float _bottom;
        private float _y;
        // ページに本体 (ヘッダーの繰り返し以外) を置いたか
        private bool _bodyPlaced;
        // 次の本体の前で改ページする (NewPage.After)
        private bool _pendingBreak;
        // 段組みの今の段 (-1: 段組みの外)
        private int _column = -1;
        private float _columnTop;
        private float _columnBottom;

        public ReportRunner(SectionReport report)
        {
            _report = report;
        }

        public void Run()
        {
            _report.OnReportStart();

            FieldCollection fields = _report.Fields;
            DataTable table = ResolveTable();
            fields.Clear();
            if (table != null)
            {
                foreach (DataColumn column in table.Columns)
                {
                    fields.Add(column.ColumnName);
                }
            }
            _report.OnDataInitialize();

            CollectSections();
            PageSettings ps = _report.PageSettings;
            _pageWidth = ps.PageWidth;
            _pageHeight = ps.PageHeight;
            _left = ps.Margins.Left;
            _top = ps.Margins.Top;
            _bottom = _pageHeight - ps.Margins.Bottom;
            _report.Document.Pages.Clear();

            SectionReport.FetchEventArgs args = new SectionReport.FetchEventArgs();
            int row = 0;
            while (true)
            {
                object[] previous = fields.Snapshot();
                // 連結時は次の行をフィールドに入れる。行が尽きたら EOF (ハンドラーが false に戻せば続く)
                if (table != null && row < table.Rows.Count)
                {
                    DataRow dr = table.Rows[row];
                    foreach (DataColumn column in table.Columns)
                    {
                        fields[column.ColumnName].Value = dr[column];
                    }
                    args.EOF = false;
                }
                else
                {
                    args.EOF = true;
                }
                row++;
                _report.OnFetchData(args);
                if (args.EOF)
                {
                    fields.Restore(previous);
                    break;
                }

                object[] keys = GroupKeys();
                if (!_groupsOpen)
                {
                    OpenGroups(0, keys);
                }
                else
                {
                    int level = ChangedLevel(keys);
                    if (level >= 0)
                    {
                        // 閉じるグループのフッターは前のレコードの値で書く
                        object[] current = fields.Restore(previous);
                        CloseGroups(level);
                        fields.Restore(current);
                        OpenGroups(level, keys);
                    }
                }
                Accumulate();
                if (_detail != null)
                {
                    // Sections are placed at the fixed Height set in code or layout, so a section
                    // never grows to fit its text in this stub. In ActiveReports, a section with
                    // CanGrow set grows to fit controls that grow.
                    PlaceBody(_detail, true);
                }
            }

            if (!_groupsOpen)
            {
                // 明細がなくてもグループのヘッダーとフッターは一度出す
                OpenGroups(0, GroupKeys());
            }
            CloseGroups(0);
            if (_ctx.Page == null)
            {
                StartPage();
            }
            EndPage();
        }

        /// <summary>DataSource (DataTable / DataSet + DataMember) から明細のテーブルを決める</summary>
        private DataTable ResolveTable()
        {
            DataTable table = _report.DataSource as DataTable;
            if (table != null)
            {
                return table;
            }
            DataSet set = _report.DataSource as DataSet;
            if (set == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(_report.DataMember))
            {
                return set.Tables.Count > 0 ? set.Tables[0] : null;
            }
            if (!set.Tables.Contains(_report.DataMember))
            {
                throw new ReportException("DataMember '" + _report.DataMember + "' is not a table of the DataSource.", null);
            }
            return set.Tables[_report.DataMember];
        }

        private void CollectSections()
        {
            List<GroupFooter> footers = new List<GroupFooter>();
            foreach (Section s in _report.Sections.All)
            {
                if (s is PageHeader) _pageHeader = (PageHeader)s;
                else if (s is PageFooter) _pageFooter = (PageFooter)s;
                else if (s is Detail) _detail = (Detail)s;
                else if (s is GroupHeader) _headers.Add((GroupHeader)s);
                else if (s is GroupFooter) footers.Add((GroupFooter)s);
            }
            // フッターは内側のグループから並ぶ
            for (int i = 0; i < _headers.Count; i++)
            {
                int j = footers.Count - 1 - i;
                _footers.Add(j >= 0 ? footers[j] : null);
            }
            foreach (Section s in _report.Sections.All)
            {
                int level = _footers.IndexOf(s as GroupFooter);
                foreach (ARControl c in s.Controls)
                {
                    TextBox tb = c as TextBox;
                    // Totals here are always plain sums, and PageTotal and PageCount text boxes
                    // are never totalled. ActiveReports applies the text box's SummaryFunc (Sum,
                    // Count, Avg and others) and also supports the page summary types.
                    if (tb == null || (tb.SummaryType != SummaryType.GrandTotal && tb.SummaryType != SummaryType.SubTotal))
                    {
                        continue;
                    }
                    _totals[tb] = 0m;
                    if (tb.SummaryType == SummaryType.SubTotal)
                    {
                        // The group whose start resets a SubTotal is the one whose footer holds
                        // the text box, or the innermost group if it sits elsewhere. ActiveReports
                        // instead uses the group named by the text box's SummaryGroup.
                        _subTotalLevels[tb] = level >= 0 ? level : _headers.Count - 1;
                    }
                }
            }
        }

        private object[] GroupKeys()
        {
            object[] keys = new object[_headers.Count];
            for (int i = 0; i < keys.Length; i++)
            {
                Field f = string.IsNullOrEmpty(_headers[i].DataField) ? null : _report.Fields[_headers[i].DataField];
                keys[i] = f == null ? null : f.Value;
            }
            return keys;
        }

        /// <summary>値の変わった一番外側のグループ (変わらなければ -1)</summary>
        private int ChangedLevel(object[] keys)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                if (!Equals(keys[i], _keys[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        private void OpenGroups(int level, object[] keys)
        {
            _keys = keys;
            _groupsOpen = true;
            for (int i = level; i < _headers.Count; i++)
            {
                foreach (KeyValuePair<TextBox, int> kv in _subTotalLevels)
                {
                    if (kv.Value == i) _totals[kv.Key] = 0m;
                }
                GroupHeader header = _headers[i];
                if (header.NewPage == NewPage.Before && _ctx.Page != null && _bodyPlaced)
                {
                    BreakPage();
                }
                PlaceBody(header, false);
                _opened = i + 1;
                if (header.NewPage == NewPage.After) _pendingBreak = true;
            }
        }

        private void CloseGroups(int level)
        {
            for (int i = _headers.Count - 1; i >= level; i--)
            {
                _opened = i;
                GroupFooter footer = _footers[i];
                if (footer == null)
                {
                    continue;
                }
                if (footer.NewPage == NewPage.Before && _ctx.Page != null && _bodyPlaced)
                {
                    BreakPage();
                }
                PlaceBody(footer, false);
                if (footer.NewPage == NewPage.After) _pendingBreak = true;
            }
        }

        /// <summary>合計のテキストボックスにこのレコードの値を足す</summary>
        private void Accumulate()
        {
            foreach (TextBox tb in new List<TextBox>(_totals.Keys))
            {
                Field f = string.IsNullOrEmpty(tb.DataField) ? null : _report.Fields[tb.DataField];
                decimal d;
                if (f != null && TryDecimal(f.Value, out d))
                {
                    _totals[tb] += d;
                }
            }
        }

        private static bool TryDecimal(object value, out decimal d)
        {
            d = 0m;
            if (value == null || value is DBNull)
            {
                return false;
            }
            string s = value as string;
            if (s != null)
            {
                return decimal.TryParse(s.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d);
            }
            try
            {
                d = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>テキストボックスとラベルにフィールドの値 (合計のものは合計) を入れる</summary>
        private void Bind(Section section)
        {
            foreach (ARControl c in section.Controls)
            {
                TextControl t = c as TextControl;
                TextBox tb = c as TextBox;
                Field f = string.IsNullOrEmpty(c.DataField) ? null : _report.Fields[c.DataField];
                if (tb != null && _totals.ContainsKey(tb))
                {
                    tb.Text = TextControl.FormatValue(_totals[tb], tb.OutputFormat);
                }
                else if (t != null && f != null)
                {
                    t.Text = TextControl.FormatValue(f.Value, tb == null ? null : tb.OutputFormat);
                }
            }
        }

        /// <summary>本体のセクション (グループヘッダー/フッター、明細) を置く</summary>
        private void PlaceBody(Section section, bool isDetail)
        {
            if (_ctx.Page == null)
            {
                StartPage();
            }
            Bind(section);
            section.OnFormat();
            float height = section.Height;
            if (_pendingBreak)
            {
                _pendingBreak = false;
                if (_bodyPlaced) BreakPage();
            }
            float limit = Limit();
            float x = _left;
            int columns = isDetail ? Math.Max(1, _detail.ColumnCount) : 1;
            if (columns > 1)
            {
                if (_column < 0)
                {
                    BeginColumns();
                }
                if (_y + height > limit + Epsilon)
                {
                    if (_column < columns - 1)
                    {
                        _column++;
                        _y = _columnTop;
                    }
                    else
                    {
                        BreakPage();
                        BeginColumns();
                    }
                }
                float width = (_report.PrintWidth - (columns - 1) * _detail.ColumnSpacing) / columns;
                x += _column * (width + _detail.ColumnSpacing);
            }
            else
            {
                LeaveColumns();
                if (_y + height > limit + Epsilon && _bodyPlaced)
                {
                    BreakPage();
                }
            }
            section.OnBeforePrint();
            Render(section, x, _y);
            _y += height;
            _columnBottom = Math.Max(_columnBottom, _y);
            _bodyPlaced = true;
        }

        private void BeginColumns()
        {
            _column = 0;
            _columnTop = _y;
            _columnBottom = _y;
        }

        private void LeaveColumns()
        {
            if (_column >= 0)
            {
                _y = Math.Max(_y, _columnBottom);
                _column = -1;
            }
        }

        /// <summary>本体を置ける下端 (ページフッターの分を除く)</summary>
        private float Limit()
        {
            return _bottom - (_pageFooter == null ? 0F : _pageFooter.Height);
        }

        private void Render(Section section, float x, float y)
        {
            foreach (ARControl c in section.Controls)
            {
                if (c.Visible)
                {
                    c.Render(_ctx, x, y);
                }
            }
        }

        /// <summary>ページヘッダーと、繰り返すグループヘッダーを置いてページを始める</summary>
        private void StartPage()
        {
            Page page = new Page(_pageWidth, _pageHeight);
            _ctx.Page = page;
            _ctx.PageNumber++;
            _report.Document.Pages.Add(page);
            _y = _top;
            _bodyPlaced = false;
            _column = -1;
            if (_pageHeader != null)
            {
                PlaceFixed(_pageHeader);
            }
            for (int i = 0; i < _opened; i++)
            {
                // Only OnPageIncludeNoDetail headers are repeated at the top of a new page in this
                // stub. ActiveReports also repeats an OnPage group header on each page that holds
                // details of its group.
                if (_headers[i].RepeatStyle == RepeatStyle.OnPageIncludeNoDetail)
                {
                    PlaceFixed(_headers[i]);
                }
            }
        }

        private void PlaceFixed(Section section)
        {
            Bind(section);
            section.OnFormat();
            section.OnBeforePrint();
            Render(section, _left, _y);
            _y += section.Height;
        }

        /// <summary>ページフッターを下端に置いてページを閉じる (高さは Format の後の値)</summary>
        private void EndPage()
        {
            if (_ctx.Page == null)
            {
                return;
            }
            LeaveColumns();
            if (_pageFooter != null)
            {
                Bind(_pageFooter);
                _pageFooter.OnFormat();
                _pageFooter.OnBeforePrint();
                Render(_pageFooter, _left, _bottom - _pageFooter.Height);
            }
            _ctx.Page = null;
        }

        private void BreakPage()
        {
            EndPage();
            StartPage();
        }
    }
}
