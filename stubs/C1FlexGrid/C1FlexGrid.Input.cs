// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid.C1FlexGrid): mouse, keyboard, cell editing
// and sorting.
//
// Editing: StartEditing (or F2, a typed character, a double click, Enter with KeyActionEnter = Edit)
// raises BeforeEdit (cancel stops), then StartEdit, where a handler may set Editor to its own control;
// without one the grid uses a TextBox, or a ComboBox when the cell style has a ComboList or DataMap.
// SetupEditor follows. The editor is made a child of the grid and placed over the cell (a merged block
// is edited in its top-left cell, whose data it shows). Enter, Tab (when
// KeyActionTab is set), Up, Down, Left / Right at the ends of the text, a click elsewhere in the grid,
// or focus leaving the grid finish the edit: ValidateEdit (cancel keeps the editor open), the editor
// text is stored (converted to the column's DataType), the editor is hidden and AfterEdit is raised.
// Escape drops the edit. Editor returns the open editor, null when none is open.
//
// Check boxes: a click on a check box cell (or Space) raises BeforeEdit; unless cancelled, and unless
// the handler set check boxes itself, the box toggles; AfterEdit follows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        bool _editing;
        int _editRow = -1, _editCol = -1;
        Control _editor;
        Control _customEditor;
        bool _editorIsCombo;
        bool _finishing;
        TextBox _textEditor;
        ComboBox _comboEditor;
        int _sortCol = -1;
        SortFlags _sortOrder;

        #region editing

        /// <summary>
        /// The open editor, null when no cell is being edited. Set it in StartEdit to edit the cell
        /// with that control instead of the grid's TextBox.
        /// </summary>
        public Control Editor
        {
            get { return _editing ? (_editor ?? _customEditor) : null; }
            set { _customEditor = value; }
        }

        /// <summary>Edits the cursor cell.</summary>
        public bool StartEditing()
        {
            return StartEditing(_row, _col);
        }

        /// <summary>Moves the cursor to a scrollable cell and opens its editor, also when the grid's AllowEditing is
        /// false; false when the cell cannot be edited.</summary>
        public bool StartEditing(int row, int col)
        {
            if (row < _rows.Fixed || col < _cols.Fixed || row >= _rows.Count || col >= _cols.Count) return false;
            if (_editing)
            {
                if (IsEditCell(row, col))
                {
                    if (_editor != null && !_editor.ContainsFocus && _editor.CanFocus) _editor.Focus();
                    return true;
                }
                if (!FinishEditing(false)) return false;
            }
            if (row != _row || col != _col)
            {
                // SelChange handlers often start editing the new cell themselves
                if (!SelectCore(row, col, row, col, false)) return false;
                if (_editing) return IsEditCell(row, col);
                if (row != _row || col != _col) return false;
            }
            return BeginEdit(row, col, '\0', true);
        }

        /// <summary>Whether (row, col) is the cell being edited, or lies in the merged block being edited.</summary>
        bool IsEditCell(int row, int col)
        {
            CellRange m = MergedRangeOf(row, col);
            return _editing && m.TopRow == _editRow && m.LeftCol == _editCol;
        }

        bool CanEdit(int row, int col, bool forced = false)
        {
            return (_allowEditing || forced) && _cols._list[col].AllowEditing && _rows._list[row].AllowEditing
                && _rows._list[row].Visible && _cols._list[col].Visible;
        }

        bool IsCheckCell(int row, int col)
        {
            return GetCellCheck(row, col) != CheckEnum.None;
        }

        bool BeginEdit(int row, int col, char first, bool forced = false)
        {
            // a merged block is edited in its top-left cell, the one whose data it shows
            CellRange merged = MergedRangeOf(row, col);
            row = merged.TopRow;
            col = merged.LeftCol;
            if (!CanEdit(row, col, forced) || IsCheckCell(row, col)) return false;
            var be = new RowColEventArgs(row, col);
            RowColEventHandler h = BeforeEdit;
            if (h != null) h(this, be);
            if (be.Cancel || _editing) return false;

            _editing = true;
            _editRow = row;
            _editCol = col;
            _editor = null;
            var se = new RowColEventArgs(row, col);
            h = StartEdit;
            if (h != null) h(this, se);
            if (!_editing || _editRow != row || _editCol != col) return false;
            if (se.Cancel)
            {
                EndEditState();
                return false;
            }

            CellStyle style = ComposeStyle(row, col);
            Control ed = _customEditor;
            _editorIsCombo = false;
            if (ed == null)
            {
                if (style.ComboList != null || style.DataMap != null) ed = PrepareCombo(row, col, style);
                else ed = PrepareTextBox(row, col, style);
            }
            _editor = ed;
            if (ed.Parent != this) Controls.Add(ed);
            ed.KeyDown += Editor_KeyDown;
            ed.PreviewKeyDown += Editor_PreviewKeyDown;
            ed.Leave += Editor_Leave;
            PositionEditor();
            ed.Visible = true;
            ed.BringToFront();

            h = SetupEditor;
            if (h != null) h(this, new RowColEventArgs(row, col));
            if (!_editing || _editor != ed) return false;
            if (ed.CanFocus) ed.Focus();
            TextBoxBase tb = ed as TextBoxBase;
            if (tb != null)
            {
                if (first != '\0')
                {
                    tb.SelectAll();
                    tb.SelectedText = first.ToString();
                }
                else tb.SelectAll();
            }
            Invalidate();
            return true;
        }

        Control PrepareTextBox(int row, int col, CellStyle style)
        {
            if (_textEditor == null)
                _textEditor = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Visible = false };
            object v = GetData(row, col);
            _textEditor.Text = v == null ? "" : v.ToString();
            _textEditor.Font = style.Font;
            _textEditor.BackColor = style.BackColor;
            _textEditor.ForeColor = style.ForeColor;
            TextAlignEnum align = CellAlignment(row, col, style);
            _textEditor.TextAlign = align == TextAlignEnum.RightCenter ? HorizontalAlignment.Right
                : align == TextAlignEnum.CenterCenter ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            return _textEditor;
        }

        Control PrepareCombo(int row, int col, CellStyle style)
        {
            if (_comboEditor == null)
                _comboEditor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Visible = false };
            _comboEditor.Items.Clear();
            object v = GetData(row, col);
            IDictionary map = style.DataMap;
            if (map != null)
            {
                foreach (DictionaryEntry de in map) _comboEditor.Items.Add(de.Value == null ? "" : de.Value.ToString());
                _comboEditor.DropDownStyle = ComboBoxStyle.DropDownList;
                _comboEditor.SelectedItem = v != null && map.Contains(v) && map[v] != null ? map[v].ToString() : null;
            }
            else
            {
                foreach (string s in style.ComboList.Split('|')) _comboEditor.Items.Add(s);
                _comboEditor.DropDownStyle = ComboBoxStyle.DropDown;
                _comboEditor.Text = v == null ? "" : v.ToString();
            }
            _comboEditor.Font = style.Font;
            _editorIsCombo = true;
            return _comboEditor;
        }

        /// <summary>The value the open editor holds: a DataMap combo gives back the key of the chosen text.</summary>
        object EditorValue(Control ed, int row, int col)
        {
            if (_editorIsCombo)
            {
                IDictionary map = ComposeStyle(row, col).DataMap;
                if (map != null)
                {
                    foreach (DictionaryEntry de in map)
                        if (de.Value != null && de.Value.ToString() == ed.Text) return de.Key;
                    return GetData(row, col);
                }
            }
            return ed.Text;
        }

        /// <summary>Closes the open editor; cancel drops its text. False when ValidateEdit kept it open.</summary>
        internal bool FinishEditing(bool cancel)
        {
            if (!_editing) return true;
            if (_finishing) return false;
            int row = _editRow, col = _editCol;
            Control ed = _editor;
            if (ed == null)
            {
                EndEditState();
                return true;
            }
            if (!cancel)
            {
                var ve = new ValidateEditEventArgs(row, col);
                _finishing = true;
                try
                {
                    ValidateEditEventHandler vh = ValidateEdit;
                    if (vh != null) vh(this, ve);
                }
                finally
                {
                    _finishing = false;
                }
                if (!_editing || _editor != ed) return !_editing;
                if (ve.Cancel)
                {
                    if (ed.CanFocus && !ed.ContainsFocus) ed.Focus();
                    return false;
                }
                if (row < _rows.Count && col < _cols.Count) SetData(row, col, EditorValue(ed, row, col));
            }
            EndEditState();
            if (!cancel && row < _rows.Count && col < _cols.Count)
            {
                RowColEventHandler h = AfterEdit;
                if (h != null) h(this, new RowColEventArgs(row, col));
            }
            return true;
        }

        void EndEditState()
        {
            Control ed = _editor;
            _editing = false;
            _editor = null;
            _customEditor = null;
            _editRow = _editCol = -1;
            if (ed != null)
            {
                ed.KeyDown -= Editor_KeyDown;
                ed.PreviewKeyDown -= Editor_PreviewKeyDown;
                ed.Leave -= Editor_Leave;
                bool hadFocus = ed.ContainsFocus;
                if (hadFocus && CanFocus) Focus();
                ed.Visible = false;
            }
            Invalidate();
        }

        /// <summary>Keeps the open editor over its cell (after scrolling, resizing or row changes).</summary>
        void PositionEditor()
        {
            if (!_editing || _editor == null || _editRow >= _rows.Count || _editCol >= _cols.Count) return;
            Rectangle rc = RangeBounds(MergedRangeOf(_editRow, _editCol));
            rc.Width -= 1;
            rc.Height -= 1;
            if (_editor == _textEditor)
            {
                int h = _textEditor.PreferredHeight;
                rc = new Rectangle(rc.X + 2, rc.Y + Math.Max(0, (rc.Height - h) / 2), rc.Width - 3, Math.Min(h, rc.Height));
            }
            _editor.Bounds = rc;
        }

        void Editor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.Escape:
                case Keys.Up:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
                case Keys.Tab:
                    if (KeyActionTab != KeyActionEnum.None) e.IsInputKey = true;
                    break;
            }
        }

        void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (!_editing || sender != _editor) return;
            TextBoxBase tb = _editor as TextBoxBase;
            ComboBox cb = _editor as ComboBox;
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Swallow(e);
                    FinishEditing(true);
                    break;
                case Keys.Enter:
                    Swallow(e);
                    if (FinishEditing(false) && !_editing) DoKeyAction(KeyActionEnter, e.Shift, true);
                    break;
                case Keys.Tab:
                    if (KeyActionTab == KeyActionEnum.None) break;
                    Swallow(e);
                    if (FinishEditing(false) && !_editing) DoKeyAction(KeyActionTab, e.Shift, true);
                    break;
                case Keys.Up:
                case Keys.Down:
                    if (cb != null || e.Alt) break;
                    Swallow(e);
                    if (FinishEditing(false) && !_editing) MoveCursor(e.KeyCode == Keys.Up ? -1 : 1, 0, false);
                    break;
                case Keys.Left:
                    if (tb == null || tb.SelectionStart > 0 || tb.SelectionLength > 0) break;
                    Swallow(e);
                    if (FinishEditing(false) && !_editing) MoveCursor(0, -1, false);
                    break;
                case Keys.Right:
                    if (tb == null || tb.SelectionStart < tb.TextLength || tb.SelectionLength > 0) break;
                    Swallow(e);
                    if (FinishEditing(false) && !_editing) MoveCursor(0, 1, false);
                    break;
            }
        }

        static void Swallow(KeyEventArgs e)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        void Editor_Leave(object sender, EventArgs e)
        {
            Control ed = sender as Control;
            if (!IsHandleCreated)
            {
                FinishEditing(false);
                return;
            }
            // decide once focus has settled: a click on the grid is handled by OnMouseDown
            BeginInvoke((MethodInvoker)delegate
            {
                if (!IsDisposed && _editing && _editor == ed && !ed.ContainsFocus && !Focused) FinishEditing(false);
            });
        }

        #endregion

        #region check boxes

        /// <summary>A click or Space on a check box cell.</summary>
        void ToggleCheck(int row, int col)
        {
            if (!CanEdit(row, col)) return;
            CheckEnum before = GetCellCheck(row, col);
            if (before == CheckEnum.None) return;
            int changes = _checkChanges;
            var be = new RowColEventArgs(row, col);
            RowColEventHandler h = BeforeEdit;
            if (h != null) h(this, be);
            if (be.Cancel) return;
            // a BeforeEdit handler that set check boxes itself has decided the outcome
            if (_checkChanges == changes)
                SetCellCheck(row, col, before == CheckEnum.Checked ? CheckEnum.Unchecked : CheckEnum.Checked);
            h = AfterEdit;
            if (h != null) h(this, new RowColEventArgs(row, col));
        }

        #endregion

        #region keyboard

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown:
                    return true;
                case Keys.Enter:
                    return KeyActionEnter != KeyActionEnum.None;
                case Keys.Tab:
                    return KeyActionTab != KeyActionEnum.None && (keyData & (Keys.Control | Keys.Alt)) == 0;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || _editing) return;
            bool extend = e.Shift && (_selectionMode == SelectionModeEnum.CellRange || _selectionMode == SelectionModeEnum.ListBox);
            switch (e.KeyCode)
            {
                case Keys.Up: MoveCursor(-1, 0, extend); break;
                case Keys.Down: MoveCursor(1, 0, extend); break;
                case Keys.Left: MoveCursor(0, -1, extend); break;
                case Keys.Right: MoveCursor(0, 1, extend); break;
                case Keys.PageUp: MoveCursor(-Math.Max(1, DataRect.Height / Math.Max(1, _rows.DefaultSize) - 1), 0, extend); break;
                case Keys.PageDown: MoveCursor(Math.Max(1, DataRect.Height / Math.Max(1, _rows.DefaultSize) - 1), 0, extend); break;
                case Keys.Home: MoveCursor(0, -_cols.Count, extend); break;
                case Keys.End: MoveCursor(0, _cols.Count, extend); break;
                case Keys.Enter:
                    if (KeyActionEnter != KeyActionEnum.None) { DoKeyAction(KeyActionEnter, e.Shift, false); e.Handled = true; }
                    break;
                case Keys.Tab:
                    if (KeyActionTab != KeyActionEnum.None) { DoKeyAction(KeyActionTab, e.Shift, false); e.Handled = true; }
                    break;
                case Keys.F2:
                    StartEditing();
                    break;
                case Keys.Space:
                    if (_row >= _rows.Fixed && _col >= _cols.Fixed && IsCheckCell(_row, _col))
                    {
                        ToggleCheck(_row, _col);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || _editing || e.KeyChar < ' ' || _row < _rows.Fixed || _col < _cols.Fixed) return;
            if (BeginEdit(_row, _col, e.KeyChar)) e.Handled = true;
        }

        /// <summary>Enter / Tab in the grid, or after its editor closed on that key.</summary>
        void DoKeyAction(KeyActionEnum action, bool back, bool fromEditor)
        {
            // Only MoveDown, MoveAcrossOut and Edit act in this stub, and any other action does
            // nothing. In C1FlexGrid, MoveAcross also moves the cursor to the next cell.
            switch (action)
            {
                case KeyActionEnum.MoveDown:
                    MoveCursor(back ? -1 : 1, 0, false);
                    break;
                case KeyActionEnum.MoveAcrossOut:
                    if (!MoveAcross(back))
                    {
                        Form f = FindForm();
                        if (f != null) f.SelectNextControl(this, !back, true, true, true);
                    }
                    break;
                case KeyActionEnum.Edit:
                    if (!fromEditor) StartEditing();
                    break;
            }
        }

        /// <summary>Moves to the next (or previous) visible scrollable cell, wrapping to the next row; false at the end.</summary>
        bool MoveAcross(bool back)
        {
            if (_row < 0 || _col < 0) return false;
            int step = back ? -1 : 1;
            int r = _row, c = _col;
            while (true)
            {
                c += step;
                if (c >= _cols.Count) { c = _cols.Fixed; r = NextVisibleRow(r, 1); }
                else if (c < _cols.Fixed) { c = _cols.Count - 1; r = NextVisibleRow(r, -1); }
                if (r < 0) return false;
                if (_cols._list[c].Visible && _cols._list[c].Width > 0) break;
            }
            SelectCore(r, c, r, c, false);
            return true;
        }

        int NextVisibleRow(int r, int step)
        {
            for (r += step; r >= _rows.Fixed && r < _rows.Count; r += step)
                if (_rows._list[r].Visible) return r;
            return -1;
        }

        /// <summary>Moves the cursor by rows and columns over visible scrollable cells (extend moves the selection's other corner).</summary>
        void MoveCursor(int dRow, int dCol, bool extend)
        {
            if (_row < 0 || _col < 0) return;
            int r = extend ? _rowSel : _row, c = extend ? _colSel : _col;
            r = Step(r, dRow, _rows.Fixed, _rows.Count, i => _rows._list[i].Visible);
            c = Step(c, dCol, _cols.Fixed, _cols.Count, i => _cols._list[i].Visible && _cols._list[i].Width > 0);
            if (extend) SelectCore(_row, _col, r, c, false);
            else SelectCore(r, c, r, c, false);
        }

        static int Step(int from, int delta, int min, int count, Func<int, bool> visible)
        {
            int at = from, step = Math.Sign(delta);
            for (int moved = 0, i = from + step; moved < Math.Abs(delta) && i >= min && i < count; i += step)
                if (visible(i)) { at = i; moved++; }
            return at;
        }

        #endregion

        #region mouse

        protected override void OnMouseMove(MouseEventArgs e)
        {
            _mouseRow = RowFromY(e.Y);
            _mouseCol = ColFromX(e.X);
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _mouseRow = RowFromY(e.Y);
            _mouseCol = ColFromX(e.X);
            var be = new BeforeMouseDownEventArgs(e.Button, e.Clicks, e.X, e.Y);
            BeforeMouseDownEventHandler h = BeforeMouseDown;
            if (h != null) h(this, be);
            if (be.Cancel)
            {
                // the click did nothing: an open editor keeps the keyboard
                if (_editing && _editor != null && _editor.CanFocus && !_editor.ContainsFocus) _editor.Focus();
                return;
            }
            base.OnMouseDown(e);
            if (_editing && !FinishEditing(false)) return;
            if (!ContainsFocus && CanFocus) Focus();
            int r = _mouseRow, c = _mouseCol;
            if (e.Button != MouseButtons.Left || r < 0 || c < 0) return;
            if (r < _rows.Fixed)
            {
                if (c >= _cols.Fixed && _allowSorting != AllowSortingEnum.None && _cols._list[c].AllowSorting) SortByClick(c);
                return;
            }
            if (c < _cols.Fixed)
            {
                c = _col >= _cols.Fixed ? _col : FirstScrollableCol();
                if (c < 0) return;
            }
            bool shift = (ModifierKeys & Keys.Shift) != 0, ctrl = (ModifierKeys & Keys.Control) != 0;
            if (_selectionMode == SelectionModeEnum.ListBox && ctrl)
            {
                // Ctrl+click adds the row to the selection or takes it out
                Row row = _rows._list[r];
                bool was = row._selected;
                SetRowSelected(row, !was);
                if (!SelectCore(r, c, r, c, true)) SetRowSelected(row, was);
                return;
            }
            if (shift && (_selectionMode == SelectionModeEnum.CellRange || _selectionMode == SelectionModeEnum.ListBox))
            {
                SelectCore(_row, _col, r, c, false);
                return;
            }
            if (!SelectCore(r, c, r, c, false) || _row != r || _col != c || _editing) return;
            if (e.Clicks == 1 && IsCheckCell(r, c) && (string.IsNullOrEmpty(CellText(r, c)) || e.X < ColScreenLeft(c) + 18))
                ToggleCheck(r, c);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            var be = new BeforeMouseDownEventArgs(e.Button, e.Clicks, e.X, e.Y);
            BeforeMouseDownEventHandler h = BeforeDoubleClick;
            if (h != null) h(this, be);
            if (!be.Cancel && e.Button == MouseButtons.Left && !_editing)
            {
                int r = RowFromY(e.Y), c = ColFromX(e.X);
                if (r == _row && c == _col && r >= _rows.Fixed && c >= _cols.Fixed) StartEditing(r, c);
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetScroll(_scrollX, _scrollY - Math.Sign(e.Delta) * 3 * Math.Max(1, _rows.DefaultSize));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        #endregion

        #region sorting

        void SortByClick(int col)
        {
            // A header click sorts at once here and raises only AfterSort. C1FlexGrid raises
            // BeforeSort first, and a handler can cancel the sort there.
            SortFlags order = _sortCol == col && _sortOrder == SortFlags.Ascending ? SortFlags.Descending : SortFlags.Ascending;
            Sort(order, col, col);
            _sortCol = col;
            _sortOrder = order;
            SortColEventHandler h = AfterSort;
            if (h != null) h(this, new SortColEventArgs(col, order));
        }

        /// <summary>
        /// Sorts the scrollable rows by the values of columns col1 to col2 (the first column decides first).
        /// Rows keep their cells, styles and user data; the cursor stays on its row. Equal rows keep their order.
        /// </summary>
        public void Sort(SortFlags order, int col1, int col2)
        {
            if (!FinishEditing(false)) return;
            int from = Math.Min(col1, col2), to = Math.Min(Math.Max(col1, col2), _cols.Count - 1);
            int f = FixedRowCount;
            List<Row> body = _rows._list.GetRange(f, _rows._list.Count - f);
            Row cursor = _row >= f ? _rows._list[_row] : null;
            Row anchor = _rowSel >= f ? _rows._list[_rowSel] : null;
            int sign = (order & SortFlags.Descending) != 0 ? -1 : 1;
            Comparison<Row> cmp = (a, b) =>
            {
                for (int c = from; c <= to; c++)
                {
                    int d = CompareValues(CellValue(a, c), CellValue(b, c));
                    if (d != 0) return sign * d;
                }
                return 0;
            };
            List<Row> sorted = body.OrderBy(x => x, Comparer<Row>.Create(cmp)).ToList();
            _rows._list.RemoveRange(f, body.Count);
            _rows._list.AddRange(sorted);
            for (int i = 0; i < _rows._list.Count; i++) _rows._list[i]._index = i;
            if (cursor != null) _row = cursor._index;
            if (anchor != null) _rowSel = anchor._index;
            LayoutChanged();
        }

        static object CellValue(Row r, int col)
        {
            CellInfo c = r.Cell(col, false);
            return c == null ? null : c.Data;
        }

        static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : na ? -1 : 1;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
            IComparable ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType() && !(a is string)) return ca.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        #endregion
    }
}
