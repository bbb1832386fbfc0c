// Stands in for ComponentOne C1FlexGrid's RowCol, Row, Column, RowCollection (Rows) and
// ColumnCollection (Cols). Fixed rows and columns are part of the same index space: row 0 of a grid
// with Rows.Fixed = 1 is the header row that column captions are written to.
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    /// <summary>What rows and columns have in common.</summary>
    public abstract class RowCol
    {
        internal readonly C1FlexGrid _grid;
        bool _allowEditing = true;
        bool _visible = true;
        TextAlignEnum _textAlign;
        TextAlignEnum _textAlignFixed;
        internal bool _textAlignSet;
        internal bool _textAlignFixedSet;
        CellStyle _style;

        internal int _index = -1;

        internal RowCol(C1FlexGrid grid) { _grid = grid; }

        /// <summary>Position in Rows or Cols; -1 once removed.</summary>
        public int Index { get { return _index; } }

        public bool AllowEditing
        {
            get { return _allowEditing; }
            set { _allowEditing = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { if (_visible != value) { _visible = value; _grid.LayoutChanged(); } }
        }

        /// <summary>Alignment of the scrollable cells (set on a column; a cell or row style may override it).</summary>
        public TextAlignEnum TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; _textAlignSet = true; _grid.Invalidate(); }
        }

        /// <summary>Alignment of the fixed cells.</summary>
        public TextAlignEnum TextAlignFixed
        {
            get { return _textAlignFixed; }
            set { _textAlignFixed = value; _textAlignFixedSet = true; _grid.Invalidate(); }
        }

        public CellStyle Style
        {
            get { return _style; }
            set { _style = value; _grid.Invalidate(); }
        }

        public object UserData { get; set; }

        /// <summary>Drops the style and the alignments (the grid's Clear with styles).</summary>
        internal virtual void ClearStyle()
        {
            _style = null;
            _textAlign = _textAlignFixed = default(TextAlignEnum);
            _textAlignSet = _textAlignFixedSet = false;
        }

        /// <summary>Adds new items or drops items at the end until the list holds count; true when items were dropped.</summary>
        internal static bool Resize<T>(List<T> list, int count, Func<T> create) where T : RowCol
        {
            int n = Math.Max(0, count);
            while (list.Count < n) list.Add(create());
            if (list.Count <= n) return false;
            for (int i = n; i < list.Count; i++) list[i]._index = -1;
            list.RemoveRange(n, list.Count - n);
            return true;
        }
    }

    /// <summary>A grid row: its cells, height, selection flag and merging flag.</summary>
    public class Row : RowCol
    {
        int _height = -1;
        bool _allowMerging;
        internal bool _selected;
        C1FlexGrid.CellInfo[] _cells;

        internal Row(C1FlexGrid grid) : base(grid) { }

        /// <summary>Height in pixels; Rows.DefaultSize until set.</summary>
        public int Height
        {
            get { return _height < 0 ? _grid.Rows.DefaultSize : _height; }
            set { _height = value; _grid.LayoutChanged(); }
        }

        /// <summary>With AllowMerging Free or RestrictAll, equal neighbouring cells of this row merge.</summary>
        public bool AllowMerging
        {
            get { return _allowMerging; }
            set { _allowMerging = value; _grid.Invalidate(); }
        }

        /// <summary>Whether the row is selected (ListBox mode keeps a flag per row).</summary>
        public bool Selected
        {
            get { return _grid.IsRowSelected(this); }
            set { _grid.SetRowSelected(this, value); }
        }

        /// <summary>The data of this row in the column of that name.</summary>
        public object this[string colName]
        {
            get { return _grid.GetData(_index, colName); }
            set { _grid.SetData(_index, colName, value); }
        }

        internal C1FlexGrid.CellInfo Cell(int col, bool create)
        {
            if (_cells == null || col >= _cells.Length)
            {
                if (!create) return null;
                Array.Resize(ref _cells, Math.Max(col + 1, _grid.Cols.Count));
            }
            C1FlexGrid.CellInfo c = _cells[col];
            if (c == null && create) c = _cells[col] = new C1FlexGrid.CellInfo();
            return c;
        }

        internal void TruncateCells(int count)
        {
            if (_cells != null && _cells.Length > count) Array.Resize(ref _cells, count);
        }

        internal IEnumerable<C1FlexGrid.CellInfo> Cells()
        {
            if (_cells == null) yield break;
            foreach (C1FlexGrid.CellInfo c in _cells)
                if (c != null) yield return c;
        }
    }

    /// <summary>A grid column: name, caption, width, data type, display format and alignment.</summary>
    public class Column : RowCol
    {
        int _width = -1;
        string _name = "";
        string _caption = "";
        Type _dataType;
        string _format;
        ImageAlignEnum _imageAlign;
        ImageAlignEnum _imageAlignFixed;

        internal Column(C1FlexGrid grid) : base(grid)
        {
            AllowSorting = true;
            AllowResizing = true;
        }

        /// <summary>Same as Index: the grid holds its own data.</summary>
        public int DataIndex { get { return _index; } }

        /// <summary>The key of Cols[name], GetData(row, name) and SetData(row, name, value); ignores case.</summary>
        public string Name
        {
            get { return _name; }
            set { _name = value ?? ""; }
        }

        /// <summary>The header text: the cell of fixed row 0 when the grid has one.</summary>
        public string Caption
        {
            get
            {
                if (_grid.Rows.Fixed > 0 && _grid.Rows.Count > 0)
                {
                    object o = _grid.GetData(0, _index);
                    return o == null ? "" : o.ToString();
                }
                return _caption;
            }
            set
            {
                _caption = value ?? "";
                if (_grid.Rows.Fixed > 0 && _grid.Rows.Count > 0) _grid.SetData(0, _index, value);
            }
        }

        /// <summary>Width in pixels; the grid's default column width until set.</summary>
        public int Width
        {
            get { return _width < 0 ? _grid.Cols.DefaultSize : _width; }
            set { _width = value; _grid.LayoutChanged(); }
        }

        /// <summary>Values stored in the column are converted to this type; bool shows check boxes.</summary>
        public Type DataType
        {
            get { return _dataType; }
            set { _dataType = value; _grid.Invalidate(); }
        }

        /// <summary>.NET format string applied to formattable values of the scrollable cells.</summary>
        public string Format
        {
            get { return _format; }
            set { _format = value; _grid.Invalidate(); }
        }

        public ImageAlignEnum ImageAlign
        {
            get { return _imageAlign; }
            set { _imageAlign = value; _grid.Invalidate(); }
        }

        public ImageAlignEnum ImageAlignFixed
        {
            get { return _imageAlignFixed; }
            set { _imageAlignFixed = value; _grid.Invalidate(); }
        }

        public bool AllowSorting { get; set; }

        public bool AllowResizing { get; set; }

        internal override void ClearStyle()
        {
            base.ClearStyle();
            _dataType = null;
            _format = null;
            _imageAlign = _imageAlignFixed = default(ImageAlignEnum);
        }
    }

    /// <summary>The rows of a grid, fixed rows first.</summary>
    public class RowCollection
    {
        readonly C1FlexGrid _grid;
        internal readonly List<Row> _list = new List<Row>();
        int _fixed;
        int _defaultSize = 18;

        internal RowCollection(C1FlexGrid grid) { _grid = grid; }

        /// <summary>Number of rows including fixed rows; setting it adds empty rows or drops rows at the end.</summary>
        public int Count
        {
            get { return _list.Count; }
            set
            {
                RowCol.Resize(_list, value, () => new Row(_grid));
                _grid.RowsChanged();
            }
        }

        public int Fixed
        {
            get { return _fixed; }
            set { _fixed = Math.Max(0, value); _grid.RowsChanged(); }
        }

        /// <summary>Height of rows whose Height was not set.</summary>
        public int DefaultSize
        {
            get { return _defaultSize; }
            set { _defaultSize = value; _grid.LayoutChanged(); }
        }

        public Row this[int index] { get { return _list[index]; } }

        /// <summary>Appends an empty row.</summary>
        public Row Add()
        {
            return Insert(_list.Count);
        }

        /// <summary>Appends count empty rows and returns the last one.</summary>
        public Row Add(int count)
        {
            Row r = null;
            for (int i = 0; i < count; i++) r = Add();
            return r;
        }

        /// <summary>Inserts an empty row at index; the rows from index on move down.</summary>
        public Row Insert(int index)
        {
            var r = new Row(_grid);
            _list.Insert(Math.Max(0, Math.Min(index, _list.Count)), r);
            _grid.RowsChanged();
            return r;
        }

        public void Remove(int index)
        {
            _list[index]._index = -1;
            _list.RemoveAt(index);
            _grid.RowsChanged();
        }

        public void Remove(Row row)
        {
            if (row != null && row._index >= 0 && row._index < _list.Count && _list[row._index] == row) Remove(row._index);
        }

        /// <summary>The selected rows, in order, as a copy (rows may be removed while walking it).</summary>
        public List<Row> Selected
        {
            get { return _list.FindAll(r => r.Selected); }
        }
    }

    /// <summary>The columns of a grid, fixed columns first.</summary>
    public class ColumnCollection
    {
        readonly C1FlexGrid _grid;
        internal readonly List<Column> _list = new List<Column>();
        int _fixed;
        int _frozen;
        int _defaultSize = 80;

        internal ColumnCollection(C1FlexGrid grid) { _grid = grid; }

        /// <summary>Number of columns including fixed columns; setting it adds empty columns or drops columns at the end.</summary>
        public int Count
        {
            get { return _list.Count; }
            set
            {
                if (RowCol.Resize(_list, value, () => new Column(_grid)))
                    foreach (Row r in _grid.Rows._list) r.TruncateCells(_list.Count);
                _grid.ColsChanged();
            }
        }

        public int Fixed
        {
            get { return _fixed; }
            set { _fixed = Math.Max(0, value); _grid.ColsChanged(); }
        }

        /// <summary>Number of scrollable columns after the fixed ones that do not scroll sideways.</summary>
        public int Frozen
        {
            get { return _frozen; }
            set { _frozen = Math.Max(0, value); _grid.ColsChanged(); }
        }

        internal int DefaultSize
        {
            get { return _defaultSize; }
            set { _defaultSize = value; _grid.LayoutChanged(); }
        }

        public Column this[int index] { get { return _list[index]; } }

        /// <summary>The column of that name (ignoring case), or null.</summary>
        public Column this[string name]
        {
            get
            {
                int i = IndexOf(name);
                return i < 0 ? null : _list[i];
            }
        }

        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        /// <summary>Appends an empty column.</summary>
        public Column Add()
        {
            Count = _list.Count + 1;
            return _list[_list.Count - 1];
        }

        internal int IndexOf(string name)
        {
            if (string.IsNullOrEmpty(name)) return -1;
            return _list.FindIndex(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
