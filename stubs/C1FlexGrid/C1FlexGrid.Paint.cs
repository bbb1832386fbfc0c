// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid.C1FlexGrid): layout, scrolling, hit testing
// and painting of the grid. Fixed rows stay at the top, fixed and frozen columns at the left; the rest
// scrolls in pixels (ScrollPosition holds the negative scroll offsets).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BorderStyleEnum = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        VScrollBar _vbar;
        HScrollBar _hbar;
        int _scrollX, _scrollY;
        bool _layoutDirty = true;
        bool _settingBars;
        int[] _rowTop = new int[1];   // content y of each row, then the total height
        int[] _colLeft = new int[1];  // content x of each column, then the total width
        int _mouseRow = -1, _mouseCol = -1;

        void InitScrollBars()
        {
            _vbar = new VScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            _hbar = new HScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            _vbar.ValueChanged += (s, e) => { if (!_settingBars) SetScroll(_scrollX, _vbar.Value); };
            _hbar.ValueChanged += (s, e) => { if (!_settingBars) SetScroll(_hbar.Value, _scrollY); };
            Controls.Add(_vbar);
            Controls.Add(_hbar);
        }

        /// <summary>Sizes or visibility of rows or columns changed: lay out again and repaint.</summary>
        internal void LayoutChanged()
        {
            _layoutDirty = true;
            if (!_redraw || _initializing) return;
            UpdateScrollBars();
            PositionEditor();
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutChanged();
        }

        void EnsureLayout()
        {
            if (!_layoutDirty) return;
            _rowTop = Starts(_rows._list, _rowTop, r => r.Height);
            _colLeft = Starts(_cols._list, _colLeft, c => c.Width);
            _layoutDirty = false;
        }

        /// <summary>The offset of each visible item (hidden ones take no room), then the total.</summary>
        static int[] Starts<T>(List<T> items, int[] starts, Func<T, int> size) where T : RowCol
        {
            if (starts.Length != items.Count + 1) starts = new int[items.Count + 1];
            int p = 0;
            for (int i = 0; i < items.Count; i++)
            {
                starts[i] = p;
                if (items[i].Visible) p += Math.Max(0, size(items[i]));
            }
            starts[items.Count] = p;
            return starts;
        }

        int BorderWidth { get { return _borderStyle == BorderStyleEnum.FixedSingle ? 1 : 0; } }
        int FixedRowCount { get { return Math.Min(_rows.Fixed, _rows.Count); } }
        int LockedColCount { get { return Math.Min(_cols.Fixed + _cols.Frozen, _cols.Count); } }
        int FixedHeight { get { return _rowTop[FixedRowCount]; } }
        int LockedWidth { get { return _colLeft[LockedColCount]; } }
        int TotalHeight { get { return _rowTop[_rowTop.Length - 1]; } }
        int TotalWidth { get { return _colLeft[_colLeft.Length - 1]; } }

        /// <summary>The part of the client area where cells are drawn (inside the border, beside the scroll bars).</summary>
        Rectangle DataRect
        {
            get
            {
                int bw = BorderWidth;
                int w = ClientSize.Width - 2 * bw - (_vbar.Visible ? _vbar.Width : 0);
                int h = ClientSize.Height - 2 * bw - (_hbar.Visible ? _hbar.Height : 0);
                return new Rectangle(bw, bw, Math.Max(0, w), Math.Max(0, h));
            }
        }

        void UpdateScrollBars()
        {
            EnsureLayout();
            int bw = BorderWidth;
            int w = ClientSize.Width - 2 * bw, h = ClientSize.Height - 2 * bw;
            bool allowV = _scrollBars == ScrollBars.Vertical || _scrollBars == ScrollBars.Both;
            bool allowH = _scrollBars == ScrollBars.Horizontal || _scrollBars == ScrollBars.Both;
            bool needV = false, needH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                needV = allowV && TotalHeight > h - (needH ? _hbar.Height : 0);
                needH = allowH && TotalWidth > w - (needV ? _vbar.Width : 0);
            }
            int viewW = w - (needV ? _vbar.Width : 0), viewH = h - (needH ? _hbar.Height : 0);
            int maxY = Math.Max(0, TotalHeight - viewH), maxX = Math.Max(0, TotalWidth - viewW);
            _scrollY = Math.Max(0, Math.Min(_scrollY, maxY));
            _scrollX = Math.Max(0, Math.Min(_scrollX, maxX));

            _settingBars = true;
            try
            {
                _vbar.Visible = needV;
                _hbar.Visible = needH;
                if (needV)
                {
                    _vbar.Bounds = new Rectangle(bw + w - _vbar.Width, bw, _vbar.Width, viewH);
                    SetBar(_vbar, TotalHeight - FixedHeight, viewH - FixedHeight, _scrollY, _rows.DefaultSize);
                }
                if (needH)
                {
                    _hbar.Bounds = new Rectangle(bw, bw + h - _hbar.Height, viewW, _hbar.Height);
                    SetBar(_hbar, TotalWidth - LockedWidth, viewW - LockedWidth, _scrollX, _cols.DefaultSize);
                }
            }
            finally
            {
                _settingBars = false;
            }
        }

        static void SetBar(ScrollBar bar, int content, int view, int value, int small)
        {
            view = Math.Max(1, view);
            bar.Minimum = 0;
            bar.Maximum = Math.Max(0, content - 1);
            bar.LargeChange = view;
            bar.SmallChange = Math.Max(1, small);
            bar.Value = Math.Max(0, Math.Min(value, Math.Max(0, content - view)));
        }

        /// <summary>The scroll offsets as negative numbers: (0, 0) is unscrolled, (0, -40) is 40 pixels down.</summary>
        public Point ScrollPosition
        {
            get { return new Point(-_scrollX, -_scrollY); }
            set { SetScroll(-value.X, -value.Y); }
        }

        void SetScroll(int x, int y)
        {
            EnsureLayout();
            Rectangle d = DataRect;
            x = Math.Max(0, Math.Min(x, TotalWidth - d.Width));
            y = Math.Max(0, Math.Min(y, TotalHeight - d.Height));
            if (x == _scrollX && y == _scrollY) return;
            _scrollX = x;
            _scrollY = y;
            _settingBars = true;
            try
            {
                if (_vbar.Visible) _vbar.Value = Math.Max(_vbar.Minimum, Math.Min(y, _vbar.Maximum));
                if (_hbar.Visible) _hbar.Value = Math.Max(_hbar.Minimum, Math.Min(x, _hbar.Maximum));
            }
            finally
            {
                _settingBars = false;
            }
            PositionEditor();
            Invalidate();
        }

        /// <summary>Scrolls so that a scrollable cell can be seen.</summary>
        void ShowCell(int row, int col)
        {
            if (!_redraw) return;
            EnsureLayout();
            Rectangle d = DataRect;
            int x = _scrollX, y = _scrollY;
            if (row >= FixedRowCount && row < _rows.Count)
            {
                int top = _rowTop[row] - FixedHeight, bottom = _rowTop[row + 1] - FixedHeight;
                int view = d.Height - FixedHeight;
                if (top < y) y = top;
                else if (bottom > y + view) y = Math.Min(top, bottom - view);
            }
            if (col >= LockedColCount && col < _cols.Count)
            {
                int left = _colLeft[col] - LockedWidth, right = _colLeft[col + 1] - LockedWidth;
                int view = d.Width - LockedWidth;
                if (left < x) x = left;
                else if (right > x + view) x = Math.Min(left, right - view);
            }
            SetScroll(x, y);
        }

        #region geometry

        int RowScreenTop(int row)
        {
            return DataRect.Top + (row < FixedRowCount ? _rowTop[row] : _rowTop[row] - _scrollY);
        }

        int ColScreenLeft(int col)
        {
            return DataRect.Left + (col < LockedColCount ? _colLeft[col] : _colLeft[col] - _scrollX);
        }

        int RowHeight(int row) { return _rowTop[row + 1] - _rowTop[row]; }

        /// <summary>Column width on screen; with ExtendLastCol the last visible column fills the rest.</summary>
        int ColWidth(int col)
        {
            int w = _colLeft[col + 1] - _colLeft[col];
            if (_extendLastCol && w > 0 && col == LastVisibleCol())
            {
                int right = DataRect.Right - ColScreenLeft(col);
                if (right > w) w = right;
            }
            return w;
        }

        int LastVisibleCol()
        {
            for (int c = _cols.Count - 1; c >= 0; c--)
                if (_cols._list[c].Visible && _cols._list[c].Width > 0) return c;
            return -1;
        }

        Rectangle RangeBounds(CellRange r)
        {
            EnsureLayout();
            int left = ColScreenLeft(r.LeftCol), top = RowScreenTop(r.TopRow);
            int right = ColScreenLeft(r.RightCol) + ColWidth(r.RightCol);
            int bottom = RowScreenTop(r.BottomRow) + RowHeight(r.BottomRow);
            return new Rectangle(left, top, right - left, bottom - top);
        }

        /// <summary>The row at a client y, or -1.</summary>
        int RowFromY(int y)
        {
            EnsureLayout();
            Rectangle d = DataRect;
            if (y < d.Top || y >= d.Bottom) return -1;
            int cy = y - d.Top;
            int from = 0, to = FixedRowCount;
            if (cy >= FixedHeight) { cy += _scrollY; from = FixedRowCount; to = _rows.Count; }
            return Find(_rowTop, from, to, cy);
        }

        /// <summary>The column at a client x, or -1.</summary>
        int ColFromX(int x)
        {
            EnsureLayout();
            Rectangle d = DataRect;
            if (x < d.Left || x >= d.Right) return -1;
            int cx = x - d.Left;
            int from = 0, to = LockedColCount;
            if (cx >= LockedWidth) { cx += _scrollX; from = LockedColCount; to = _cols.Count; }
            int c = Find(_colLeft, from, to, cx);
            if (c < 0 && _extendLastCol && cx >= TotalWidth) c = LastVisibleCol();
            return c;
        }

        /// <summary>The index i in [from, to) with starts[i] &lt;= v &lt; starts[i + 1], or -1.</summary>
        static int Find(int[] starts, int from, int to, int v)
        {
            int lo = from, hi = to - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                if (v < starts[mid]) hi = mid - 1;
                else if (v >= starts[mid + 1]) lo = mid + 1;
                else return mid;
            }
            return -1;
        }

        /// <summary>What lies at a client point: Type is Cell for a scrollable cell (not a fixed one).</summary>
        public HitTestInfo HitTest(int x, int y)
        {
            // Fixed cells give HitTestTypeEnum.None in this stub, and no resize, check box or
            // button areas are reported; the ComponentOne grid instead reports a point over a
            // fixed row or column as a header type such as ColumnHeader or RowHeader.
            int r = RowFromY(y), c = ColFromX(x);
            bool cell = r >= _rows.Fixed && c >= _cols.Fixed;
            return new HitTestInfo(cell ? HitTestTypeEnum.Cell : HitTestTypeEnum.None, r, c);
        }

        #endregion

        #region merging

        /// <summary>The merged range holding a cell, or the cell alone.</summary>
        CellRange MergedRangeOf(int row, int col)
        {
            var single = new CellRange(row, col, row, col);
            if (_allowMerging == AllowMergingEnum.None) return single;
            CellRange r;
            if (_mergedRanges.TryFind(row, col, out r) && r.BottomRow < _rows.Count && r.RightCol < _cols.Count) return r;
            if (_allowMerging == AllowMergingEnum.Custom || !_rows._list[row].AllowMerging) return single;
            string text = CellText(row, col);
            if (text.Length == 0) return single;
            // This stub only merges horizontally, joining equal neighbouring texts in the same
            // row. Free merging in the ComponentOne grid can also join cells vertically, governed
            // by the columns' AllowMerging, and the grid also offers other modes such as spilling
            // text into empty neighbours.
            int c1 = col, c2 = col;
            while (c1 - 1 >= 0 && SameMergeText(row, c1 - 1, col, text)) c1--;
            while (c2 + 1 < _cols.Count && SameMergeText(row, c2 + 1, col, text)) c2++;
            return new CellRange(row, c1, row, c2);
        }

        bool SameMergeText(int row, int c, int col, string text)
        {
            // Free merging stays within the fixed columns or within the scrollable ones.
            if ((c < LockedColCount) != (col < LockedColCount)) return false;
            return CellText(row, c) == text;
        }

        string CellText(int row, int col)
        {
            return GetDisplayText(row, col, ComposeStyle(row, col));
        }

        #endregion

        #region painting

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_layoutDirty) UpdateScrollBars();
            Graphics g = e.Graphics;
            using (var b = new SolidBrush(_styles.EmptyArea.BackColor))
                g.FillRectangle(b, ClientRectangle);
            Rectangle d = DataRect;
            int fr = FixedRowCount, lc = LockedColCount;
            var fixedRows = new Rectangle(d.Left, d.Top, d.Width, Math.Min(FixedHeight, d.Height));
            var bodyRows = new Rectangle(d.Left, d.Top + fixedRows.Height, d.Width, d.Height - fixedRows.Height);
            int lw = Math.Min(LockedWidth, d.Width);
            int r0 = FirstVisible(_rowTop, fr, _rows.Count, FixedHeight + _scrollY);
            int r1 = LastVisible(_rowTop, fr, _rows.Count, _scrollY + d.Height);
            int c0 = FirstVisible(_colLeft, lc, _cols.Count, LockedWidth + _scrollX);
            int c1 = LastVisible(_colLeft, lc, _cols.Count, _scrollX + d.Width);
            // scrollable rows, then the fixed rows over them, each with the scrolling columns first
            PaintRegion(g, Rectangle.Intersect(bodyRows, new Rectangle(d.Left + lw, d.Top, d.Width - lw, d.Height)), r0, r1, c0, c1);
            PaintRegion(g, Rectangle.Intersect(bodyRows, new Rectangle(d.Left, d.Top, lw, d.Height)), r0, r1, 0, lc - 1);
            PaintRegion(g, Rectangle.Intersect(fixedRows, new Rectangle(d.Left + lw, d.Top, d.Width - lw, d.Height)), 0, fr - 1, c0, c1);
            PaintRegion(g, Rectangle.Intersect(fixedRows, new Rectangle(d.Left, d.Top, lw, d.Height)), 0, fr - 1, 0, lc - 1);
            g.ResetClip();
            if (_borderStyle == BorderStyleEnum.FixedSingle)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        static int FirstVisible(int[] starts, int from, int to, int v)
        {
            int i = Find(starts, from, to, v);
            return i < 0 ? (to > from && v < starts[from] ? from : to) : i;
        }

        static int LastVisible(int[] starts, int from, int to, int v)
        {
            int i = Find(starts, from, to, v);
            return i < 0 ? to - 1 : i;
        }

        void PaintRegion(Graphics g, Rectangle clip, int r0, int r1, int c0, int c1)
        {
            if (clip.Width <= 0 || clip.Height <= 0 || r0 > r1 || c0 > c1) return;
            g.SetClip(clip);
            var done = new HashSet<long>();
            for (int r = r0; r <= r1; r++)
            {
                if (!_rows._list[r].Visible) continue;
                for (int c = c0; c <= c1; c++)
                {
                    if (!_cols._list[c].Visible || _cols._list[c].Width <= 0) continue;
                    CellRange m = MergedRangeOf(r, c);
                    if (!m.IsSingleCell && !done.Add(((long)m.TopRow << 32) | (uint)m.LeftCol)) continue;
                    PaintCell(g, m.TopRow, m.LeftCol, RangeBounds(m));
                }
            }
        }

        /// <summary>Paints one cell (or merged range at its top-left cell), through OwnerDrawCell when DrawMode is OwnerDraw.</summary>
        void PaintCell(Graphics g, int row, int col, Rectangle bounds)
        {
            CellStyle style = ComposeStyle(row, col);
            string text = GetDisplayText(row, col, style);
            OwnerDrawCellEventHandler h = OwnerDrawCell;
            if (_drawMode == DrawModeEnum.OwnerDraw && h != null)
            {
                var e = new OwnerDrawCellEventArgs(this, g, row, col, bounds, style, text);
                h(this, e);
                if (e.Handled) return;
                style = e.Style ?? style;
                text = e.Text;
            }
            DrawCellDefault(g, row, col, bounds, style, text);
            if (row == _row && col == _col && _focusRect != FocusRectEnum.None && Focused && !_editing)
                ControlPaint.DrawFocusRectangle(g, new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3));
        }

        /// <summary>
        /// The style a cell is painted with: Normal, then Alternate (odd rows) or Fixed, then Frozen,
        /// the column's alignment, the row's style, the cell's own style and, for a selected cell, Highlight.
        /// </summary>
        internal CellStyle ComposeStyle(int row, int col)
        {
            var s = new CellStyle(this, null, _styles.Normal);
            bool fixedCell = row < _rows.Fixed || col < _cols.Fixed;
            if (fixedCell)
                s.Overlay(_styles.Fixed);
            else
            {
                if (row % 2 == 1) s.Overlay(_styles.Alternate);
                if (col < _cols.Fixed + _cols.Frozen) s.Overlay(_styles.Frozen);
            }
            TextAlignEnum? columnAlign = ColumnAlignment(row, col);
            if (columnAlign.HasValue) s._textAlign = columnAlign;
            Row r = _rows._list[row];
            s.Overlay(r.Style);
            CellInfo ci = r.Cell(col, false);
            if (ci != null) s.Overlay(ci.Style);
            if (!fixedCell && IsCellSelected(row, col) && ShowsHighlight) s.Overlay(_styles.Highlight);
            return s;
        }

        bool ShowsHighlight
        {
            get { return _highLight == HighLightEnum.Always || (_highLight == HighLightEnum.WithFocus && ContainsFocus); }
        }

        /// <summary>The text a cell shows: the DataMap entry of its value, or the value in the column's Format.</summary>
        internal string GetDisplayText(int row, int col, CellStyle style)
        {
            CellInfo ci = _rows._list[row].Cell(col, false);
            object v = ci == null ? null : ci.Data;
            if (v == null || v is DBNull || v is Image) return "";
            bool fixedCell = row < _rows.Fixed || col < _cols.Fixed;
            if (fixedCell) return v.ToString();
            if (IsBoolCell(row, col)) return "";
            System.Collections.IDictionary map = style == null ? null : style.DataMap;
            if (map != null && map.Contains(v)) v = map[v] ?? "";
            string fmt = _cols._list[col].Format ?? (style == null ? null : style.Format);
            IFormattable f = v as IFormattable;
            if (!string.IsNullOrEmpty(fmt) && f != null) return f.ToString(fmt, CultureInfo.CurrentCulture);
            return v.ToString();
        }

        /// <summary>Paints a cell as the grid does: back colour, image, check box, text and grid lines.</summary>
        internal void DrawCellDefault(Graphics g, int row, int col, Rectangle bounds, CellStyle style, string text)
        {
            if (style == null) style = ComposeStyle(row, col);
            bool fixedCell = row < _rows.Fixed || col < _cols.Fixed;
            Column column = _cols._list[col];
            using (var back = new SolidBrush(style.BackColor))
                g.FillRectangle(back, bounds);
            Rectangle inner = new Rectangle(bounds.X + 2, bounds.Y, bounds.Width - 5, bounds.Height - 1);
            TextAlignEnum align = CellAlignment(row, col, style);

            CellInfo ci = _rows._list[row].Cell(col, false);
            Image img = ci == null ? null : (ci.Image ?? ci.Data as Image);
            if (img != null)
            {
                // Only Stretch is honoured here. Every other ImageAlign value draws the image at
                // the left of the cell, vertically centred, and moves the text past it; the
                // ComponentOne grid places the image at the position each ImageAlignEnum value
                // names.
                ImageAlignEnum ia = fixedCell ? column.ImageAlignFixed : column.ImageAlign;
                if (ia == ImageAlignEnum.Stretch)
                    g.DrawImage(img, new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1));
                else
                {
                    int y = bounds.Y + (bounds.Height - 1 - img.Height) / 2;
                    g.DrawImage(img, new Rectangle(inner.X, y, img.Width, img.Height));
                    inner.X += img.Width + 2;
                    inner.Width -= img.Width + 2;
                }
            }

            CheckEnum check = CheckEnum.None;
            if (ci != null || IsBoolCell(row, col)) check = GetCellCheck(row, col);
            if (check != CheckEnum.None)
            {
                const int size = 13;
                int x;
                if (string.IsNullOrEmpty(text))
                    x = align == TextAlignEnum.LeftCenter || align == TextAlignEnum.LeftBottom ? inner.X
                        : align == TextAlignEnum.RightCenter ? inner.Right - size : inner.X + (inner.Width - size) / 2;
                else
                    x = inner.X;
                var box = new Rectangle(x, bounds.Y + (bounds.Height - 1 - size) / 2, size, size);
                ControlPaint.DrawCheckBox(g, box, ButtonState.Flat | (check == CheckEnum.Checked ? ButtonState.Checked : ButtonState.Normal));
                if (!string.IsNullOrEmpty(text)) { inner.X += size + 3; inner.Width -= size + 3; }
            }

            if (!string.IsNullOrEmpty(text) && inner.Width > 0)
            {
                // Text here is always drawn on one line. The style's WordWrap setting, which the
                // ComponentOne grid honours for multi-line cells, is not consulted.
                using (var sf = new StringFormat(StringFormatFlags.NoWrap))
                using (var fore = new SolidBrush(style.ForeColor))
                {
                    sf.Trimming = StringTrimming.Character;
                    // Only CenterCenter, RightCenter, LeftBottom and GeneralCenter change the
                    // placement here; any other TextAlignEnum value (the top and other bottom
                    // variants) is drawn near and vertically centred. The ComponentOne grid
                    // honours each alignment value.
                    sf.LineAlignment = align == TextAlignEnum.LeftBottom ? StringAlignment.Far : StringAlignment.Center;
                    sf.Alignment = align == TextAlignEnum.CenterCenter ? StringAlignment.Center
                        : align == TextAlignEnum.RightCenter ? StringAlignment.Far
                        : align == TextAlignEnum.GeneralCenter && IsNumber(ci == null ? null : ci.Data) ? StringAlignment.Far
                        : StringAlignment.Near;
                    g.DrawString(text.Replace("\r\n", "\n"), style.Font, fore, inner, sf);
                }
            }

            // Grid lines here are fixed colours, ControlDark for fixed cells and Silver elsewhere,
            // always drawn one pixel wide at the right and bottom edges. The ComponentOne grid
            // takes their style, colour and width from the cell style's Border settings.
            using (var pen = new Pen(fixedCell ? SystemColors.ControlDark : Color.Silver))
            {
                g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            }
        }

        /// <summary>
        /// A composed style (see ComposeStyle) or a style that gives an alignment itself keeps it; a named
        /// style an OwnerDrawCell handler set without one takes the column's.
        /// </summary>
        TextAlignEnum CellAlignment(int row, int col, CellStyle style)
        {
            if (style._name == null || style._textAlign.HasValue) return style.TextAlign;
            return ColumnAlignment(row, col) ?? style.TextAlign;
        }

        /// <summary>The column's TextAlignFixed in fixed rows, its TextAlign elsewhere, when set.</summary>
        TextAlignEnum? ColumnAlignment(int row, int col)
        {
            Column column = _cols._list[col];
            if (row < _rows.Fixed) return column._textAlignFixedSet ? column.TextAlignFixed : (TextAlignEnum?)null;
            return column._textAlignSet ? column.TextAlign : (TextAlignEnum?)null;
        }

        static bool IsNumber(object v)
        {
            return v != null && !(v is string) && IsNumericType(v.GetType());
        }

        #endregion
    }
}
