namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 定数
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 重量表(PWeightTable)
        /// </summary>
        public static class WEIGHTTABLE
        {
            /// <summary>グリッドの固定行数(製品名、長さ・本数・重量の見出し)</summary>
            public const int FIXED_ROW_COUNT = 2;
            /// <summary>定尺の数(3.5m～13.0m、0.5m刻み)</summary>
            public const int NUMBER_OF_SPECIFIED_LENGTH = 20;
            /// <summary>合計行の位置(固定行＋定尺の数)</summary>
            public const int TOTAL_ROW_POSITION = FIXED_ROW_COUNT + NUMBER_OF_SPECIFIED_LENGTH;
            /// <summary>最初の定尺(mm)</summary>
            public const int STANDARD_LENGTH = 3500;
            /// <summary>定尺の刻み(mm)</summary>
            public const int STANDARD_LENGTH_CHANGE = 500;
            /// <summary>mm→m</summary>
            public const int MILLIMETER_CONVERT_UNIT = 1000;
            /// <summary>製品ごとの列：長さ(m)</summary>
            public const int METER_COLUMN_POSITION = 0;
            /// <summary>製品ごとの列：本数</summary>
            public const int NUMBER_COLUMN_POSITION = 1;
            /// <summary>製品ごとの列：重量</summary>
            public const int WEIGHT_COLUMN_POSITION = 2;
            /// <summary>Excel出力の1ページ(30行)に並べる製品数</summary>
            public const int ONE_PAGE_MAX_LINE = 6;
        }
    }
}
