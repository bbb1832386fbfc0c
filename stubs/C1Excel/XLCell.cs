// ComponentOne C1Excel (C1.C1Excel.XLCell, XLCellRange) の代替。
// 行・列の番号は 0 から数える。実体は ClosedXML のセルと範囲。
using ClosedXML.Excel;

namespace C1.C1Excel
{
    /// <summary>
    /// セル
    /// </summary>
    public class XLCell
    {
        private readonly IXLCell _cell;

        internal XLCell(IXLCell cell)
        {
            _cell = cell;
        }

        /// <summary>
        /// セルのスタイル。設定すると、そのスタイルで指定した項目だけがセルに掛かる。
        /// </summary>
        public XLStyle Style
        {
            get { return new XLStyle(_cell.AsRange()); }
            set { value.ApplyTo(_cell.AsRange()); }
        }

        /// <summary>
        /// 数式 (先頭の "=" は付けない)
        /// </summary>
        public string Formula
        {
            get { return _cell.FormulaA1; }
            set { _cell.FormulaA1 = value; }
        }
    }

    /// <summary>
    /// セル範囲 ("C2"、"A8:D8" などの A1 形式)
    /// </summary>
    public class XLCellRange
    {
        private readonly IXLRange _range;

        public XLCellRange(XLSheet sheet, string cellRange)
            : this(sheet.Worksheet.Range(cellRange))
        {
        }

        internal XLCellRange(IXLRange range)
        {
            _range = range;
        }

        public int RowFrom
        {
            get { return _range.RangeAddress.FirstAddress.RowNumber - 1; }
        }

        public int RowTo
        {
            get { return _range.RangeAddress.LastAddress.RowNumber - 1; }
        }

        public int ColumnFrom
        {
            get { return _range.RangeAddress.FirstAddress.ColumnNumber - 1; }
        }

        /// <summary>
        /// 範囲の左上のセルの値。文字列は文字列のまま (日付や数値に読み替えない) 入れる。
        /// </summary>
        public object Value
        {
            get { return _range.FirstCell().Value; }
            set
            {
                IXLCell cell = _range.FirstCell();
                if (value == null)
                {
                    cell.Clear(XLClearOptions.Contents);
                }
                else if (value is string)
                {
                    cell.SetValue((string)value);
                }
                else
                {
                    cell.Value = value;
                }
            }
        }

        /// <summary>
        /// 範囲のスタイル。項目を設定すると範囲の全セルに掛かる。
        /// </summary>
        public XLStyle Style
        {
            get { return new XLStyle(_range); }
        }
    }
}
