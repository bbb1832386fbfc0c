// ComponentOne C1Excel (C1.C1Excel.XLSheet, XLRowCollection, XLRow, XLCellRangeCollection) の代替。
// 行・列の番号は 0 から数える。実体は ClosedXML のワークシート。
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace C1.C1Excel
{
    /// <summary>
    /// ワークシート
    /// </summary>
    public class XLSheet
    {
        private readonly IXLWorksheet _worksheet;
        // 結合セルの一覧 (行の削除で作り直す)
        private List<IXLRange> _mergedRanges;

        internal XLSheet(IXLWorksheet worksheet)
        {
            _worksheet = worksheet;
        }

        internal IXLWorksheet Worksheet
        {
            get { return _worksheet; }
        }

        internal List<IXLRange> MergedRanges
        {
            get
            {
                if (_mergedRanges == null)
                {
                    _mergedRanges = _worksheet.MergedRanges
                        .OrderBy(r => r.RangeAddress.FirstAddress.RowNumber)
                        .ThenBy(r => r.RangeAddress.FirstAddress.ColumnNumber)
                        .ToList();
                }
                return _mergedRanges;
            }
        }

        internal void ResetMergedRanges()
        {
            _mergedRanges = null;
        }

        /// <summary>
        /// シートの保護
        /// </summary>
        public bool Locked
        {
            get { return _worksheet.IsProtected; }
            set
            {
                if (value && !_worksheet.IsProtected)
                {
                    _worksheet.Protect();
                }
                else if (!value && _worksheet.IsProtected)
                {
                    _worksheet.Unprotect();
                }
            }
        }

        /// <summary>
        /// セル
        /// </summary>
        public XLCell this[int row, int col]
        {
            get { return new XLCell(_worksheet.Cell(row + 1, col + 1)); }
        }

        /// <summary>
        /// 結合セルの一覧
        /// </summary>
        public XLCellRangeCollection MergedCells
        {
            get { return new XLCellRangeCollection(this); }
        }

        /// <summary>
        /// 行の一覧
        /// </summary>
        public XLRowCollection Rows
        {
            get { return new XLRowCollection(this); }
        }
    }

    /// <summary>
    /// 結合セルの一覧 (上の行から、同じ行は左から並べる)
    /// </summary>
    public class XLCellRangeCollection
    {
        private readonly XLSheet _sheet;

        internal XLCellRangeCollection(XLSheet sheet)
        {
            _sheet = sheet;
        }

        public int Count
        {
            get { return _sheet.MergedRanges.Count; }
        }

        public XLCellRange this[int index]
        {
            get { return new XLCellRange(_sheet.MergedRanges[index]); }
        }

        /// <summary>
        /// 結合を解除する (値と書式はセルに残る)。
        /// </summary>
        public void RemoveAt(int index)
        {
            _sheet.MergedRanges[index].Unmerge();
            _sheet.MergedRanges.RemoveAt(index);
        }
    }

    /// <summary>
    /// 行の一覧。Count は値・書式・結合のある最後の行まで。
    /// </summary>
    public class XLRowCollection
    {
        private readonly XLSheet _sheet;

        internal XLRowCollection(XLSheet sheet)
        {
            _sheet = sheet;
        }

        public int Count
        {
            get
            {
                IXLRow last = _sheet.Worksheet.LastRowUsed(XLCellsUsedOptions.All);
                return last == null ? 0 : last.RowNumber();
            }
        }

        public XLRow this[int index]
        {
            get { return new XLRow(_sheet, index); }
        }

        /// <summary>
        /// 行を削除し、下の行 (セル・結合・数式の参照) を上に詰める。
        /// </summary>
        public void RemoveAt(int index)
        {
            _sheet.Worksheet.Row(index + 1).Delete();
            _sheet.ResetMergedRanges();
        }
    }

    /// <summary>
    /// 行
    /// </summary>
    public class XLRow
    {
        private readonly XLSheet _sheet;
        private readonly int _index;

        internal XLRow(XLSheet sheet, int index)
        {
            _sheet = sheet;
            _index = index;
        }

        /// <summary>
        /// この行の後で改ページする
        /// </summary>
        public bool PageBreak
        {
            get { return _sheet.Worksheet.PageSetup.RowBreaks.Contains(_index + 1); }
            set
            {
                List<int> breaks = _sheet.Worksheet.PageSetup.RowBreaks;
                if (value && !breaks.Contains(_index + 1))
                {
                    _sheet.Worksheet.PageSetup.AddHorizontalPageBreak(_index + 1);
                }
                else if (!value)
                {
                    breaks.RemoveAll(r => r == _index + 1);
                }
            }
        }
    }
}
