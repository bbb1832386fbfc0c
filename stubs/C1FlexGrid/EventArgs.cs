// Stands in for the event argument classes and delegates of ComponentOne C1FlexGrid that the
// program's grid handlers take.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>A cell event (BeforeEdit, StartEdit, SetupEditor, AfterEdit, CellChecked); Cancel stops what follows.</summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>ValidateEdit: raised before the editor text is stored; Cancel keeps the editor open.</summary>
    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col) : base(row, col) { }
    }

    /// <summary>BeforeRowColChange / BeforeSelChange: the cursor or selection before and after; Cancel keeps the old one.</summary>
    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; }
        public CellRange NewRange { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>BeforeMouseDown / BeforeDoubleClick; Cancel skips the grid's own handling of the click.</summary>
    public class BeforeMouseDownEventArgs : EventArgs
    {
        public BeforeMouseDownEventArgs(MouseButtons button, int clicks, int x, int y)
        {
            Button = button; Clicks = clicks; X = x; Y = y;
        }
        public MouseButtons Button { get; }
        public int Clicks { get; }
        public int X { get; }
        public int Y { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// OwnerDrawCell: the handler may change Style and Text, draw on Graphics, call DrawCell to paint
    /// the cell as the grid would, and set Handled when the grid should paint nothing more.
    /// </summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        readonly C1FlexGrid _grid;

        internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics g, int row, int col, Rectangle bounds, CellStyle style, string text)
        {
            _grid = grid; Graphics = g; Row = row; Col = col; Bounds = bounds; Style = style; Text = text;
        }
        public int Row { get; }
        public int Col { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public CellStyle Style { get; set; }
        public string Text { get; set; }
        public bool Handled { get; set; }

        /// <summary>Paints the cell now with the current Style and Text and marks the event handled.</summary>
        public void DrawCell()
        {
            _grid.DrawCellDefault(Graphics, Row, Col, Bounds, Style, Text);
            Handled = true;
        }
    }

    /// <summary>AfterDragColumn: a column moved from one position to another.</summary>
    public class DragRowColEventArgs : EventArgs
    {
        public DragRowColEventArgs(int col, int position) { Col = col; Position = position; }
        public int Col { get; }
        public int Position { get; }
    }

    /// <summary>AfterSort: the column a header click sorted and the direction.</summary>
    public class SortColEventArgs : EventArgs
    {
        public SortColEventArgs(int col, SortFlags order) { Col = col; Order = order; }
        public int Col { get; }
        public SortFlags Order { get; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
    public delegate void DragRowColEventHandler(object sender, DragRowColEventArgs e);
    public delegate void SortColEventHandler(object sender, SortColEventArgs e);
}
