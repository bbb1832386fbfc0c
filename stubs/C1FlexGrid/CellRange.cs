// Stands in for ComponentOne C1FlexGrid's CellRange, CellRangeCollection (MergedRanges) and
// HitTestInfo.
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    /// <summary>A block of cells from (r1, c1) to (r2, c2); the corners may be given in any order.</summary>
    public struct CellRange
    {
        public int r1;
        public int c1;
        public int r2;
        public int c2;

        public CellRange(int row1, int col1, int row2, int col2)
        {
            r1 = row1; c1 = col1; r2 = row2; c2 = col2;
        }

        public int TopRow { get { return Math.Min(r1, r2); } }
        public int BottomRow { get { return Math.Max(r1, r2); } }
        public int LeftCol { get { return Math.Min(c1, c2); } }
        public int RightCol { get { return Math.Max(c1, c2); } }

        internal bool IsSingleCell { get { return r1 == r2 && c1 == c2; } }

        internal bool Contains(int row, int col)
        {
            return row >= TopRow && row <= BottomRow && col >= LeftCol && col <= RightCol;
        }

        internal bool Intersects(CellRange o)
        {
            return TopRow <= o.BottomRow && o.TopRow <= BottomRow && LeftCol <= o.RightCol && o.LeftCol <= RightCol;
        }
    }

    /// <summary>
    /// The merged ranges of a grid (used when AllowMerging is not None). A range added over cells that
    /// an earlier range already covers replaces that earlier range.
    /// </summary>
    public class CellRangeCollection
    {
        readonly C1FlexGrid _grid;
        readonly List<CellRange> _list = new List<CellRange>();
        Dictionary<long, CellRange> _byCell;

        internal CellRangeCollection(C1FlexGrid grid) { _grid = grid; }

        public void Add(CellRange range)
        {
            Add(range, true);
        }

        /// <summary>Adds a range; removeOverlapping drops the ranges it overlaps (kept for the callers' second argument).</summary>
        public void Add(CellRange range, bool removeOverlapping)
        {
            var norm = new CellRange(range.TopRow, range.LeftCol, range.BottomRow, range.RightCol);
            _list.RemoveAll(r => r.Intersects(norm));
            _list.Add(norm);
            _byCell = null;
            _grid.Invalidate();
        }

        /// <summary>The range holding the cell, or false when the cell is in none.</summary>
        internal bool TryFind(int row, int col, out CellRange range)
        {
            if (_byCell == null)
            {
                _byCell = new Dictionary<long, CellRange>();
                foreach (CellRange r in _list)
                    for (int i = r.r1; i <= r.r2; i++)
                        for (int j = r.c1; j <= r.c2; j++)
                            _byCell[Key(i, j)] = r;
            }
            return _byCell.TryGetValue(Key(row, col), out range);
        }

        static long Key(int row, int col) { return ((long)row << 32) | (uint)col; }
    }

    /// <summary>What lies under a point of the grid.</summary>
    public struct HitTestInfo
    {
        internal HitTestInfo(HitTestTypeEnum type, int row, int col)
        {
            Type = type; Row = row; Column = col;
        }
        public HitTestTypeEnum Type { get; }
        public int Row { get; }
        public int Column { get; }
    }
}
