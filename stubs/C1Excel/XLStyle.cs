// ComponentOne C1Excel (C1.C1Excel.XLStyle, XLLineStyleEnum) の代替。
// スタイルは設定された項目だけを覚え、セルに掛けるときもその項目だけを変える
// (テンプレートの書式のほかの部分はそのまま残る)。
using System;
using ClosedXML.Excel;

namespace C1.C1Excel
{
    /// <summary>
    /// 罫線の種類
    /// </summary>
    public enum XLLineStyleEnum
    {
        /// <summary>
        /// This stub defines only None. C1Excel's XLLineStyleEnum also has drawn line styles such
        /// as Thin and Medium.
        /// </summary>
        None
    }

    /// <summary>
    /// セルのスタイル
    /// </summary>
    public class XLStyle
    {
        // セル範囲から取り出したスタイルは、設定した項目をすぐその範囲に掛ける
        private readonly IXLRange _target;
        private XLLineStyleEnum? _borderBottom;
        private string _format;

        public XLStyle(C1XLBook book)
        {
        }

        internal XLStyle(IXLRange target)
        {
            _target = target;
        }

        /// <summary>
        /// 下罫線
        /// </summary>
        public XLLineStyleEnum BorderBottom
        {
            get { return _borderBottom ?? XLLineStyleEnum.None; }
            set
            {
                _borderBottom = value;
                if (_target != null) ApplyTo(_target);
            }
        }

        /// <summary>
        /// 表示形式 ("#,##0" など)
        /// </summary>
        public string Format
        {
            get { return _format ?? ""; }
            set
            {
                _format = value;
                if (_target != null) ApplyTo(_target);
            }
        }

        internal void ApplyTo(IXLRange range)
        {
            if (_borderBottom.HasValue)
            {
                range.Style.Border.BottomBorder = (XLBorderStyleValues)Enum.Parse(typeof(XLBorderStyleValues), _borderBottom.Value.ToString());
            }
            if (_format != null)
            {
                range.Style.NumberFormat.Format = _format;
            }
        }
    }
}
