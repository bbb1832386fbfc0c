/*
 * Prints a table of piece counts and weights for each diameter and material across twenty fixed
 * stock lengths, then a footer with the totals for each length. ReportStart fills the header and
 * zeroes the running totals. Each detail_Format call writes one data row and adds its counts and
 * rounded weights into the per-length arrays. groupFooter_Format then prints those arrays and
 * their grand sums. One index i links LENGTHS[i], the field names built from it and the i-th box
 * in each of the four text box arrays.
 */
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using System;
using System.Globalization;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 鉄筋使用数量明細書。径・材質ごとに、定尺長さ(3.5m～13.0m)別の本数と重量、その合計を印字し、
    /// 最後に長さ別の合計と総重量(Amount)・実重量(ZituAmount。0 なら印字しない)を印字する。
    /// 重量は長さごとに kg の整数に丸めて(四捨五入)から足す(重量表の合計と同じ)。
    /// </summary>
    public partial class RptUseAmountDetail : GrapeCity.ActiveReports.SectionReport
    {
        //定尺長さ(mm)
        private static readonly int[] LENGTHS = { 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000 };
        //関連クラス
        private NCFrameWork.NCPublicFunction _pFunc = new NCFrameWork.NCPublicFunction();
        //長さ別の本数・重量のテキストボックス(明細・合計)
        private TextBox[] _txtHS;
        private TextBox[] _txtJR;
        private TextBox[] _txtTotalHS;
        private TextBox[] _txtTotalJR;
        //長さ別の合計
        private int[] _nTotalHS = new int[LENGTHS.Length];
        /// <summary>
        /// These totals live on the instance, so they carry over between runs of the same report
        /// object until ReportStart clears them.
        /// </summary>
        private decimal[] _decTotalJR = new decimal[LENGTHS.Length];

        public RptUseAmountDetail()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // Each array lists its boxes in the same ascending order as LENGTHS, and all four must
            // keep its length of 20. Otherwise the loops run out of range or print one length's
            // value in another length's box.
            _txtHS = new TextBox[] { txtHS3500, txtHS4000, txtHS4500, txtHS5000, txtHS5500, txtHS6000, txtHS6500, txtHS7000, txtHS7500, txtHS8000, txtHS8500, txtHS9000, txtHS9500, txtHS10000, txtHS10500, txtHS11000, txtHS11500, txtHS12000, txtHS12500, txtHS13000 };
            _txtJR = new TextBox[] { txtJR3500, txtJR4000, txtJR4500, txtJR5000, txtJR5500, txtJR6000, txtJR6500, txtJR7000, txtJR7500, txtJR8000, txtJR8500, txtJR9000, txtJR9500, txtJR10000, txtJR10500, txtJR11000, txtJR11500, txtJR12000, txtJR12500, txtJR13000 };
            _txtTotalHS = new TextBox[] { txtTotalHS3500, txtTotalHS4000, txtTotalHS4500, txtTotalHS5000, txtTotalHS5500, txtTotalHS6000, txtTotalHS6500, txtTotalHS7000, txtTotalHS7500, txtTotalHS8000, txtTotalHS8500, txtTotalHS9000, txtTotalHS9500, txtTotalHS10000, txtTotalHS10500, txtTotalHS11000, txtTotalHS11500, txtTotalHS12000, txtTotalHS12500, txtTotalHS13000 };
            _txtTotalJR = new TextBox[] { txtTotalJR3500, txtTotalJR4000, txtTotalJR4500, txtTotalJR5000, txtTotalJR5500, txtTotalJR6000, txtTotalJR6500, txtTotalJR7000, txtTotalJR7500, txtTotalJR8000, txtTotalJR8500, txtTotalJR9000, txtTotalJR9500, txtTotalJR10000, txtTotalJR10500, txtTotalJR11000, txtTotalJR11500, txtTotalJR12000, txtTotalJR12500, txtTotalJR13000 };
        }

        #region プロパティ
        /// <summary>重量を印字する</summary>
        public bool Flag { get; set; } = true;

        /// <summary>総重量(kg)</summary>
        public decimal Amount { get; set; }

        /// <summary>実重量(kg。0 なら印字しない)</summary>
        public decimal ZituAmount { get; set; }

        /// <summary>会社名</summary>
        public string Company { get; set; } = "";

        /// <summary>住所</summary>
        public string Home { get; set; } = "";

        /// <summary>電話番号</summary>
        public string Tel { get; set; } = "";
        #endregion

        /// <summary>
        /// 帳票開始時
        /// </summary>
        private void RptUseAmountDetail_ReportStart(object sender, EventArgs e)
        {
            // The creation date is the day the report runs, not a value taken from the data.
            this.txtCreateDate.Text = DateTime.Today.ToString("yyyy/MM/dd");
            this.txtCompany.Text = Company;
            this.txtHome.Text = Home;
            // The TEL prefix is added only when a number is given, so an empty Tel leaves the cell
            // blank.
            this.txtTel.Text = _pFunc.IsEmpty(Tel) ? "" : "TEL " + Tel;
            // Without these clears, printing the same instance a second time would add the new
            // rows on top of the previous totals.
            Array.Clear(_nTotalHS, 0, _nTotalHS.Length);
            Array.Clear(_decTotalJR, 0, _decTotalJR.Length);
            // 重量を印字しないときは重量の行を空ける
            this.lblJR.Visible = Flag;
            this.lblTotalJR.Visible = Flag;
        }

        /// <summary>
        /// 明細表示時(径・材質1行分の長さ別の本数・重量と、その合計)
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // The key cell reads as AM32002(AM31002), with each part trimmed.
            this.txtKei.Text = string.Format("{0}({1})", _pFunc.ObjectToString(this.Fields["AM32002"].Value).Trim(), _pFunc.ObjectToString(this.Fields["AM31002"].Value).Trim());
            int nRowHS = 0;
            decimal decRowJR = 0;
            for (int i = 0; i < LENGTHS.Length; i++)
            {
                // Field names come from the length. For example, LENGTHS[0] = 3500 reads HS3500
                // and JR3500, so the data source must supply both columns for all twenty lengths.
                int nHS = _pFunc.ObjectToInt(this.Fields["HS" + LENGTHS[i]].Value);
                // Each weight is rounded before it is summed, so the row total and the footer
                // totals equal the sum of the printed figures rather than a rounded raw sum.
                decimal decJR = RoundWeight(this.Fields["JR" + LENGTHS[i]].Value);
                _txtHS[i].Text = FormatNumber(nHS);
                _txtJR[i].Text = Flag ? FormatNumber(decJR) : "";
                nRowHS += nHS;
                decRowJR += decJR;
                // For example, two rows with 3 and 5 pieces at 4000 mm leave _nTotalHS[1] = 8 for
                // the footer. Totals keep accumulating even when Flag is false.
                _nTotalHS[i] += nHS;
                _decTotalJR[i] += decJR;
            }
            this.txtHSTotal.Text = FormatNumber(nRowHS);
            this.txtJRTotal.Text = Flag ? FormatNumber(decRowJR) : "";
        }

        /// <summary>
        /// 合計表示時(長さ別の合計、総重量・実重量)
        /// </summary>
        private void groupFooter_Format(object sender, EventArgs e)
        {
            int nHS = 0;
            decimal decJR = 0;
            for (int i = 0; i < LENGTHS.Length; i++)
            {
                _txtTotalHS[i].Text = FormatNumber(_nTotalHS[i]);
                _txtTotalJR[i].Text = Flag ? FormatNumber(_decTotalJR[i]) : "";
                nHS += _nTotalHS[i];
                decJR += _decTotalJR[i];
            }
            this.txtTotalHS.Text = FormatNumber(nHS);
            this.txtTotalJR.Text = Flag ? FormatNumber(decJR) : "";
            // Amount and ZituAmount come from the caller, not from the accumulated weights, and
            // Amount is printed even when Flag is false.
            this.txtAmount.Text = Amount.ToString("#,##0", CultureInfo.InvariantCulture);
            // A zero or negative ZituAmount hides both the label and the value; its text is still
            // set below but not shown.
            this.lblZituAmount.Visible = ZituAmount > 0;
            this.txtZituAmount.Visible = ZituAmount > 0;
            this.txtZituAmount.Text = ZituAmount.ToString("#,##0", CultureInfo.InvariantCulture);
        }

        /// <summary>重量を kg の整数に丸める(四捨五入)</summary>
        private decimal RoundWeight(object value)
        {
            // Converts the field value to decimal, passes it through DigitMarume with the "##0."
            // pattern, and converts that result back to decimal.
            return _pFunc.ObjectToDecimal(_pFunc.DigitMarume("##0.", _pFunc.ObjectToDecimal(value), 1, 0));
        }

        /// <summary>0 は空欄、それ以外は 3 桁区切り</summary>
        private static string FormatNumber(decimal value)
        {
            // Integer counts reach this method through implicit conversion to decimal. Invariant
            // culture keeps comma grouping whatever the machine's culture is: 12345 gives 12,345
            // and 0 gives an empty cell.
            return value == 0 ? "" : value.ToString("#,##0", CultureInfo.InvariantCulture);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
