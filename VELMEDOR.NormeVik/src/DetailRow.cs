/*
 * Holds the values of one detail row as a serializable set of properties that other code reads and
 * writes. No member computes, validates or converts anything: each getter returns its backing
 * field and each setter stores the value as given. Text fields start as empty strings and the
 * length, count and weight fields start as the string "0", while the array and HantiInput
 * references start as null. Readers must therefore parse the numeric strings and check the
 * references themselves.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using VELMEDOR.NormeVik;
using static VELMEDOR.NCFrameWork.NCLogger;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// Binary serialization walks every field, so a non-null UsingInfo array or CsHantiInput object
    /// whose type is not serializable makes serialization of the row throw.
    /// </summary>
    [Serializable]
    public class DetailRow
    {
        #region プロパティ
        private int _rowNo;
        public int RowNo
        {
            get { return _rowNo; }
            set { _rowNo = value; }
        }

        private bool _check;
        public bool Check
        {
            get { return _check; }
            set { _check = value; }
        }

        private string _keijyouCD = "";
        public string KeijyouCD
        {
            get { return _keijyouCD; }
            set { _keijyouCD = value; }
        }

        private string _keijyouImage = "";
        public string KeijyouImage
        {
            get { return _keijyouImage; }
            set { _keijyouImage = value; }
        }

        private string _hantiNo = "";
        public string HantiNo
        {
            get { return _hantiNo; }
            set { _hantiNo = value; }
        }

        /// <summary>
        /// Unlike the string fields, this array has no initializer, so it is null until assigned
        /// and callers must check it before indexing.
        /// </summary>
        private USINGINFO[] _usingInfo;
        public USINGINFO[] UsingInfo
        {
            get { return _usingInfo; }
            set { _usingInfo = value; }
        }

        private string _hinshuCD = "";
        public string HinshuCD
        {
            get { return _hinshuCD; }
            set { _hinshuCD = value; }
        }

        private string _keiCD = "";
        public string KeiCD
        {
            get { return _keiCD; }
            set { _keiCD = value; }
        }

        private string _kyodoCD = "";
        public string KyodoCD
        {
            get { return _kyodoCD; }
            set { _kyodoCD = value; }
        }

        /// <summary>
        /// Length, count and weight are kept as text with "0" as the starting value, so a row that
        /// is never filled still reads as zero. Any text set here, numeric or not, is stored
        /// unchanged with no check.
        /// </summary>
        private string _longLength = "0";
        public string LongLength
        {
            get { return _longLength; }
            set { _longLength = value; }
        }

        private string _honsu = "0";
        public string Honsu
        {
            get { return _honsu; }
            set { _honsu = value; }
        }

        private string _weight = "0";
        public string Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        private string _commentCD = "";
        public string CommentCD
        {
            get { return _commentCD; }
            set { _commentCD = value; }
        }

        private string _comment = "";
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        private string _commentCD2 = "";
        public string CommentCD2
        {
            get { return _commentCD2; }
            set { _commentCD2 = value; }
        }

        private string _comment2 = "";
        public string Comment2
        {
            get { return _comment2; }
            set { _comment2 = value; }
        }
        /// <summary>
        /// A second set of length, count and weight strings, also starting at "0" and independent
        /// of the three above; setting one set never changes the other.
        /// </summary>
        private string _longLengthSadamuShaku = "0";
        public string LongLengthSadamuShaku
        {
            get { return _longLengthSadamuShaku; }
            set { _longLengthSadamuShaku = value; }
        }

        private string _honsuSadamuShaku = "0";
        public string HonsuSadamuShaku
        {
            get { return _honsuSadamuShaku; }
            set { _honsuSadamuShaku = value; }
        }

        private string _weightSadamuShaku = "0";
        public string WeightSadamuShaku
        {
            get { return _weightSadamuShaku; }
            set { _weightSadamuShaku = value; }
        }
        private string _cutBendkubun = "";

        public string CutBendkubun
        {
            get { return _cutBendkubun; }
            set { _cutBendkubun = value; }
        }

        /// <summary>
        /// Four more text fields starting at "0"; like the rest, they are stored exactly as set.
        /// </summary>
        private string _ad02035 = "0";
        public string AD02035
        {
            get { return _ad02035; }
            set { _ad02035 = value; }
        }

        private string _ad02036 = "0";
        public string AD02036
        {
            get { return _ad02036; }
            set { _ad02036 = value; }
        }

        private string _ad02037 = "0";
        public string AD02037
        {
            get { return _ad02037; }
            set { _ad02037 = value; }
        }

        private string _ad02038 = "0";
        public string AD02038
        {
            get { return _ad02038; }
            set { _ad02038 = value; }
        }

        private string _defaultHinsyuCD = "";
        public string DefaultHinsyuCD
        {
            get { return _defaultHinsyuCD; }
            set { _defaultHinsyuCD = value; }
        }

        //個数を保持しておく
        private int _detailCount = 0;

        /// <summary>
        /// Plain int starting at 0; nothing in this class updates it when other properties change,
        /// so it changes only when a caller sets it.
        /// </summary>
        public int DetailCount
        {
            get { return _detailCount; }
            set { _detailCount = value; }
        }
        #endregion

        #region 合計サイズ文字色用
        /// <summary>
        /// Defaults to false and is only stored here; nothing in this class derives it from the
        /// size values.
        /// </summary>
        private bool _bTotalSizeIsRed = false;
        public bool TotalSizeIsRed
        {
            get { return _bTotalSizeIsRed; }
            set { _bTotalSizeIsRed = value; }
        }
        #endregion

        #region 先頭形状描画用
        /// <summary>
        /// Starts null, so a row created without assigning it carries no HantiInput object and
        /// readers must handle null.
        /// </summary>
        private HantiInput _csHantiInput = null;
        public HantiInput CsHantiInput
        {
            get { return _csHantiInput; }
            set { _csHantiInput = value; }
        }
        #endregion

        #region DB更新時Row
        /// <summary>
        /// Starts at 0 and is kept apart from RowNo, so the two can differ for the same row.
        /// </summary>
        private int _nDBRowNo = 0;
        public int DBRowNo
        {
            get { return _nDBRowNo; }
            set { _nDBRowNo = value; }
        }
        #endregion

        #region デフォルト回転区分
        /// <summary>
        /// Int starting at 0; any value is accepted, with no range check.
        /// </summary>
        private int _nInversionKbn = 0;
        public int InversionKbn
        {
            get { return _nInversionKbn; }
            set { _nInversionKbn = value; }
        }
        #endregion
    }
}
