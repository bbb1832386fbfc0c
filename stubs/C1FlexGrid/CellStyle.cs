// Stands in for ComponentOne C1FlexGrid's CellStyle, CellBorder and CellStyleCollection (Styles):
// named styles, cell styles, and the built-in Normal, Alternate, Fixed, Frozen, Highlight and
// EmptyArea styles the grid paints with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// A set of cell display settings. A setting not given on a style comes from the grid's Normal
    /// style, and Normal's from the defaults.
    /// </summary>
    public class CellStyle
    {
        readonly C1FlexGrid _grid;
        internal readonly string _name;
        internal CellStyle _parent;
        internal Color? _backColor;
        internal Color? _foreColor;
        internal TextAlignEnum? _textAlign;
        internal Font _font;
        internal string _format;
        internal string _comboList;
        internal IDictionary _dataMap;
        readonly CellBorder _border;

        internal CellStyle(C1FlexGrid grid, string name, CellStyle parent)
        {
            _grid = grid; _name = name; _parent = parent;
            _border = new CellBorder(this);
        }

        public Color BackColor
        {
            get { return _backColor ?? (_parent != null ? _parent.BackColor : SystemColors.Window); }
            set { _backColor = value; Changed(); }
        }

        public Color ForeColor
        {
            get { return _foreColor ?? (_parent != null ? _parent.ForeColor : SystemColors.WindowText); }
            set { _foreColor = value; Changed(); }
        }

        public TextAlignEnum TextAlign
        {
            get { return _textAlign ?? (_parent != null ? _parent.TextAlign : TextAlignEnum.GeneralCenter); }
            set { _textAlign = value; Changed(); }
        }

        public CellBorder Border { get { return _border; } }

        /// <summary>Drop-down choices for the built-in editor, separated by '|'.</summary>
        public string ComboList
        {
            get { return _comboList ?? (_parent != null ? _parent.ComboList : null); }
            set { _comboList = value; Changed(); }
        }

        /// <summary>Maps stored values (keys) to the text shown; the built-in editor offers the texts.</summary>
        public IDictionary DataMap
        {
            get { return _dataMap ?? (_parent != null ? _parent.DataMap : null); }
            set { _dataMap = value; Changed(); }
        }

        internal Font Font
        {
            get { return _font ?? (_parent != null ? _parent.Font : (_grid != null ? _grid.Font : Control.DefaultFont)); }
        }

        internal string Format
        {
            get { return _format ?? (_parent != null ? _parent.Format : null); }
        }

        /// <summary>Copies onto this style the settings the given style sets itself.</summary>
        internal void Overlay(CellStyle s)
        {
            if (s == null) return;
            if (s._backColor.HasValue) _backColor = s._backColor;
            if (s._foreColor.HasValue) _foreColor = s._foreColor;
            if (s._textAlign.HasValue) _textAlign = s._textAlign;
            if (s._font != null) _font = s._font;
            if (s._format != null) _format = s._format;
            if (s._comboList != null) _comboList = s._comboList;
            if (s._dataMap != null) _dataMap = s._dataMap;
        }

        internal void Changed()
        {
            if (_grid != null) _grid.Invalidate();
        }
    }

    /// <summary>The grid lines of a style.</summary>
    public class CellBorder
    {
        readonly CellStyle _style;
        BorderDirEnum _direction = BorderDirEnum.Both;

        internal CellBorder(CellStyle style) { _style = style; }

        public BorderDirEnum Direction
        {
            get { return _direction; }
            set { _direction = value; _style.Changed(); }
        }
    }

    /// <summary>The grid's styles by name (names ignore case).</summary>
    public class CellStyleCollection
    {
        readonly C1FlexGrid _grid;
        readonly Dictionary<string, CellStyle> _byName = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);
        readonly List<CellStyle> _list = new List<CellStyle>();

        internal CellStyleCollection(C1FlexGrid grid)
        {
            _grid = grid;
            var normal = new CellStyle(grid, "Normal", null);
            _byName["Normal"] = normal;
            _list.Add(normal);
            Add("Alternate");
            Add("Fixed")._backColor = SystemColors.Control;
            this["Fixed"]._foreColor = SystemColors.ControlText;
            Add("Frozen");
            Add("Highlight")._backColor = SystemColors.Highlight;
            this["Highlight"]._foreColor = SystemColors.HighlightText;
            Add("EmptyArea")._backColor = SystemColors.AppWorkspace;
            foreach (string name in Enum.GetNames(typeof(CellStyleEnum)))
                Add(name);
        }

        public CellStyle Normal { get { return _byName["Normal"]; } }
        public CellStyle Alternate { get { return _byName["Alternate"]; } }
        public CellStyle Frozen { get { return _byName["Frozen"]; } }
        internal CellStyle Fixed { get { return _byName["Fixed"]; } }
        internal CellStyle Highlight { get { return _byName["Highlight"]; } }
        internal CellStyle EmptyArea { get { return _byName["EmptyArea"]; } }

        /// <summary>The style of that name, or null.</summary>
        public CellStyle this[string name]
        {
            get
            {
                CellStyle s;
                return name != null && _byName.TryGetValue(name, out s) ? s : null;
            }
        }

        public CellStyle this[CellStyleEnum style] { get { return this[style.ToString()]; } }

        /// <summary>Adds a named style based on Normal; a name already present returns that style.</summary>
        public CellStyle Add(string name)
        {
            CellStyle s = this[name];
            if (s != null) return s;
            s = new CellStyle(_grid, name, Normal);
            _byName[name] = s;
            _list.Add(s);
            return s;
        }

        internal IEnumerable<CellStyle> All { get { return _list; } }
    }
}
