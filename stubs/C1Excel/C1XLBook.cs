// ComponentOne C1Excel (C1.C1Excel.C1XLBook, XLSheetCollection) の代替。
// 呼び出し側 (重量表の Excel 出力) が使うメンバだけを持ち、xlsx の読み書きは ClosedXML に任せる。
using System;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace C1.C1Excel
{
    /// <summary>
    /// Excel ブック (.xlsx)
    /// </summary>
    public class C1XLBook : IDisposable
    {
        private XLWorkbook _workbook;
        // シートごとに一つの XLSheet を渡す (読み込み直すと作り直す)
        private readonly Dictionary<IXLWorksheet, XLSheet> _sheets = new Dictionary<IXLWorksheet, XLSheet>();

        public C1XLBook()
        {
            // 新しいブックはシートを一つ持つ
            _workbook = new XLWorkbook();
            _workbook.AddWorksheet("Sheet1");
        }

        internal XLSheet GetSheet(int index)
        {
            IXLWorksheet worksheet = _workbook.Worksheet(index + 1);
            XLSheet sheet;
            if (!_sheets.TryGetValue(worksheet, out sheet))
            {
                sheet = new XLSheet(worksheet);
                _sheets.Add(worksheet, sheet);
            }
            return sheet;
        }

        /// <summary>
        /// シートの一覧
        /// </summary>
        public XLSheetCollection Sheets
        {
            get { return new XLSheetCollection(this); }
        }

        /// <summary>
        /// ファイルを読み込み、今のブックと置き換える。
        /// </summary>
        public void Load(string fileName)
        {
            // Only Office Open XML workbooks can be read here, since ClosedXML reads no other
            // format, whereas C1Excel also loads .xls files.
            XLWorkbook workbook = new XLWorkbook(fileName);
            _workbook.Dispose();
            _workbook = workbook;
            _sheets.Clear();
        }

        /// <summary>
        /// ブックをファイルに書き出す。
        /// </summary>
        public void Save(string fileName)
        {
            // Only the Open XML format that ClosedXML writes is produced here, whereas C1Excel
            // picks the format from the file extension and can also write .xls.
            _workbook.SaveAs(fileName);
        }

        public void Dispose()
        {
            if (_workbook != null)
            {
                _workbook.Dispose();
                _workbook = null;
            }
        }
    }

    /// <summary>
    /// ブックのシート (0 から数える)
    /// </summary>
    public class XLSheetCollection
    {
        private readonly C1XLBook _book;

        internal XLSheetCollection(C1XLBook book)
        {
            _book = book;
        }

        public XLSheet this[int index]
        {
            get { return _book.GetSheet(index); }
        }
    }
}
