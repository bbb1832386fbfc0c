/*
 * Prints a fixed-layout ActiveReports section report from the KAKOUDETAIL table of a DataSet, with
 * exactly ten detail rows per page, each row carrying a shape picture and up to fifteen number
 * labels placed over it. The caller sets ProcessDataSet, which also computes the page count, and
 * RptFont, plus any of the other properties, before the report runs. ReportStart then binds the
 * data, writes the page total, applies fonts, hides the weight fields when asked and loads the
 * footer logo. FetchData hands out one record per call through the shared counter iCnt and pads
 * the last page with blank rows. detail_Format reads the same row through iCnt to position the
 * labels over the picture and mirror them through InversionImage. detail_BeforePrint and
 * pageFooter_Format share SectionHeightTotal to size the footer to the space left on each page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

using System.IO;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;
using System.Data;
using System.Runtime;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// RptKakouDetail の概要の説明です。
    /// </summary>
    public class RptKakouDetail_Loss : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Section fields are created and added to Sections in InitializeComponent; the code
        /// elsewhere also looks sections up by name ("Detail", "pageHeader", "pageFooter",
        /// "grpKakouNoHeader"), so those names must stay in step with the Name values set there.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail Detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;

        /// <summary>
        /// Printed in the footer as "Ver:" + value + ".", so "1.2" appears as "Ver:1.2.".
        /// </summary>
        private string _strVer = "";
        /// <summary>
        /// File name only; ReportStart looks for it in the Bmp\Shape folder under the parent of the
        /// startup folder, and an empty value skips the logo.
        /// </summary>
        private string _strLogoFile = "logo.jpg";

        /// <summary>
        /// Extra page count added to the printed page total only when PrintJyuuryou is 2 or more.
        /// </summary>
        private int _nPages2;
		/// <summary>
		/// Number of ten-row pages for the detail data, set by the ProcessDataSet setter and never
		/// below 1; FetchData stops after pageRows * _pages records.
		/// </summary>
		private int _pages;
		/// <summary>
		/// Count of records handed out by FetchData, which also makes it the 1-based index of the
		/// current row; detail_Format reads the row at iCnt - 1, so both handlers depend on
		/// FetchData having run first for each record.
		/// </summary>
		private int iCnt;
        /// <summary>
        /// ページ行数は１０行
        /// </summary>
        private const int pageRows = 10;

        /// <summary>
        /// Running sum of printed Detail heights for the current page, added by detail_BeforePrint
        /// and cleared by pageFooter_Format after sizing the footer.
        /// </summary>
        private float SectionHeightTotal;
        /// <summary>
        /// Helper for emptiness checks, type conversions and image loading, used by every handler
        /// in the class.
        /// </summary>
        private VELMEDOR.NCFrameWork.NCPublicFunction _pFunc = new VELMEDOR.NCFrameWork.NCPublicFunction();

        /// <summary>
        /// Font name applied to header, group header and footer controls, to the non-lblXY detail
        /// labels and to txtRowNo; the constructor fills it in.
        /// </summary>
        private string _strFontName = "";
        private int _nFontSize = 9;

        #region Private変数
        /// <summary>
        /// 明細データ
        /// </summary>
        private DataSet _dsProcessData;
        /// <summary>
        /// 明細件数
        /// </summary>
        private int _detailDataCount;
        /// <summary>
        /// 重量印刷区分
        /// </summary>
        private int _nPrintJyuuryou;
        /// <summary>
        /// Number of decimal places used to build the output formats for the two weight text boxes
        /// in ReportStart.
        /// </summary>
        private int _digitnumber = 1;
        /// <summary>
        /// Fonts for the detail section; ReportStart reads it for the lblXY labels and for every
        /// detail text box except txtRowNo, so it must be set before the report runs.
        /// </summary>
        private RptDetailFont _rptFont;

        #endregion

        #region コンストラクター

        /// <summary>
        /// Builds the layout first, so the controls exist before any property or handler touches
        /// them, then stores the font settings.
        /// </summary>
        public RptKakouDetail_Loss(string strFontName, int nFontSize)
		{
            InitializeComponent();

            _strFontName = strFontName;
            // When _pFunc.IsEmpty reports the name empty, a default font name is substituted, so
            // the font loops in ReportStart run with a non-empty name.
            if (_pFunc.IsEmpty(_strFontName)) _strFontName = "ＭＳ 明朝";
            _nFontSize = nFontSize;
        }

        /// <summary>
        /// Name of the logo image file loaded into picLogo when the report starts; setting it after
        /// ReportStart has no effect on this run.
        /// </summary>
        public string LogoFile
        {
            get { return _strLogoFile; }
            set { _strLogoFile = value; }
        }

        /// <summary>
        /// Version text shown in the footer; read once in ReportStart.
        /// </summary>
        public string Ver
        {
            get { return _strVer; }
            set { _strVer = value; }
        }
        /// <summary>
        /// Print mode read in ReportStart: 1 or 3 hides the weight label and text boxes, 2 or 3
        /// adds Pages2 to the page total, and 0 does neither.
        /// </summary>
        public int PrintJyuuryou
        {
            get { return _nPrintJyuuryou; }
            set { _nPrintJyuuryou = value; }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Extra pages counted into the page total when PrintJyuuryou is 2 or 3, for example _pages
        /// 3 plus Pages2 2 prints 5.
        /// </summary>
        public int Pages2
        {
            get
            {
                return _nPages2;
            }
            set
            {
                _nPages2 = value;
            }
        }

        /// <summary>
        /// Must be set before the report runs; ReportStart binds to it and the fetch and format
        /// handlers read its KAKOUDETAIL rows by index.
        /// </summary>
        public DataSet ProcessDataSet
        {
            get
            {
                return _dsProcessData;
            }
            set
            {
                _dsProcessData = value;
                // The dataset must contain a KAKOUDETAIL table; a null dataset or a missing table
                // throws here, before any field is updated.
                _detailDataCount = _dsProcessData.Tables["KAKOUDETAIL"].Rows.Count;
                _pages = 1;
                // Rounds the page count up, at least 1: 23 rows gives 23 / 10 = 2 plus 1 for the
                // remainder 3, so 3 pages; 10 rows stays 1 page; 0 rows also gives 1 page.
                if (_detailDataCount > pageRows) // 明細件数が１ページに印刷できる行数より多い場合
                {
                    _pages = _detailDataCount / pageRows;  // ページ数を求める
                    if (_detailDataCount % pageRows != 0) _pages++;
                }

            }
        }
        /// <summary>
        /// Decimal places for weights; 2 yields "#,##0.00" for txtAD02036 and "#,##0.00kg" for
        /// txtAD01037.
        /// </summary>
        public int Digitnumber
        {
            get { return _digitnumber; }
            set { _digitnumber = value; }
        }

        /// <summary>
        /// Fonts for the detail section, read in ReportStart; must be non-null before the report
        /// runs.
        /// </summary>
        public RptDetailFont RptFont
        {
            get { return _rptFont; }
            set { _rptFont = value; }
        }

        #endregion

        /// <summary>
        /// Supplies one record per call until pageRows * _pages records have been handed out, so
        /// every page is filled to ten rows. Real rows come from KAKOUDETAIL by position. Extra
        /// rows are printed blank. With 23 data rows and 3 pages, calls 1 to 23 take rows 0 to 22,
        /// calls 24 to 30 give blank rows, and call 31 ends the report.
        /// </summary>
        private void RptKakouDetail_FetchData(object sender, GrapeCity.ActiveReports.SectionReport.FetchEventArgs eArgs)
        {
            try {
                // 件数明細終了：明細文字列がない行を印刷
                if (iCnt < pageRows * _pages)
                {
                    // Data rows are used up, so this record is a filler row that blanks every
                    // bound field on the current page.
                    if (iCnt >= _detailDataCount)
                    {
                        iCnt++;
                        this.Fields["AD02002"].Value = "";
                        this.Fields["AM31002"].Value = "";
                        this.Fields["AM32002"].Value = "";
                        this.Fields["AD02022"].Value = "";
                        this.Fields["AD02037"].Value = "";
                        this.Fields["AD02026"].Value = "";
                        this.Fields["AD02028"].Value = "";
                        this.Fields["AD02003"].Value = "";
                        this.Fields["AD02036"].Value = "";
                        // The fifteen lblXY labels are shared controls whose visibility persists
                        // between records, and detail_Format returns early for filler rows, so
                        // they are hidden here or the previous row's numbers would reappear.
                        for (int LblNo = 1; LblNo <= 15; LblNo++)
                        {
                            string strLbl = "lblXY" + LblNo.ToString();
                            ((GrapeCity.ActiveReports.SectionReportModel.Label)this.Sections["Detail"].Controls[strLbl]).Visible = false;
                        }
                        picSharp.Image = null;
                    }
                    else
                    {
                        iCnt++;
                        // iCnt was just incremented, so iCnt - 1 is the zero-based index of this
                        // record's row.
                        System.Data.DataRow dr = _dsProcessData.Tables["KAKOUDETAIL"].Rows[iCnt - 1];
                        string strTmp = dr["AD01020"].ToString();
                        // A row with no AD01020 value only clears the picture and returns,
                        // skipping the method text, date, picture, weight and shape settings below
                        // as well as the EOF assignment.
                        if (strTmp == "")
                        {
                            picSharp.Image = null;
                            return;
                        }
                        string strTek = "";

                        // Maps the AD01020 code to the printed method text; a code not listed here
                        // leaves strTek empty, so txtKAKOU prints blank.
                        if (strTmp == "Z")
                        {
                            strTek = "在来";
                        }
                        else if (strTmp == "S")
                        {
                            strTek = "精密";
                        }
                        else if (strTmp == "Y")
                        {
                            strTek = "溶接";
                        }
                        else if (strTmp == "T")
                        {
                            strTek = "Tヘッド";
                        }
                        else if (strTmp == "ZS")
                        {
                            strTek = "在来・精密";
                        }
                        else if (strTmp == "D")
                        {
                            strTek = "DBヘッド";
                        }

                        else if (strTmp == "E")
                        {
                            strTek = "EG定着板";
                        }
                        else if (strTmp == "F")
                        {
                            strTek = "FRIP";
                        }


                        txtKAKOU.Text = strTek;

                        // Overrides the bound AD01003 value with a formatted date string, so the
                        // header shows the date in this fixed pattern instead of the raw column
                        // value.
                        this.Fields["AD01003"].Value = _pFunc.ObjectToDateTime(dr["AD01003"]).ToString("yyyy年MM月dd日");
                        // A stored "0" in AD02003 is printed as blank instead of a zero.
                        if (_pFunc.ObjectToString(dr["AD02003"]) == "0")
                        {
                            this.Fields["AD02003"].Value = "";
                        }
                        try
                        {
                            picSharp.Image = null;
                            // The shape image sits in Bmp\Shape under the parent of the startup
                            // folder: a program in X\bin reads X\Bmp\Shape\ followed by the
                            // trimmed AM33012 value.
                            string dimFilePath = new DirectoryInfo(Application.StartupPath).Parent.FullName;
                            Bitmap bmpTmp = new System.Drawing.Bitmap(_pFunc.GetImageFormFile(dimFilePath + "\\Bmp\\Shape\\" + dr["AM33012"].ToString().TrimEnd()));

                            // A new bitmap is made for each row, so the in-place flips done later
                            // by InversionImage affect only this row's image.
                            picSharp.Image = bmpTmp;
                        }
                        catch
                        {
                            // A missing or unreadable image file leaves the picture empty instead
                            // of stopping the report.
                            picSharp.Image = null;
                        }
                        // A zero AD01037 weight prints as blank rather than as a formatted zero.
                        if (_pFunc.ObjectToDecimal(dr["AD01037"]) == 0)
                        {
                            this.Fields["AD01037"].Value = "";
                        }

                        // AD01040 chooses which of the two round-rectangle markers is shown: 0
                        // neither, 1 shape1, 2 shape2; any other value leaves both as the previous
                        // record set them.
                        switch (_pFunc.ObjectToInt(dr["AD01040"]))
                        {
                            case 0:
                                shape1.Visible = false;
                                shape2.Visible = false;
                                break;
                            case 1:
                        shape1.Visible = true;
                        shape2.Visible = false;
                                break;
                            case 2:
                                shape1.Visible = false;
                        shape2.Visible = true;
                                break;
                        }
                    }
                    // Both real and filler rows are reported as records, so the detail section
                    // prints for each.
                    eArgs.EOF = false;
                }
                else
                {
                    // After pageRows * _pages calls the data is reported as finished.
                    eArgs.EOF = true;
                }
            }
            catch
            {
                // Any exception during the fetch clears the picture and is not rethrown; EOF keeps
                // whatever value it had when the exception occurred.
                picSharp.Image = null;
            }
        }
        /// <summary>
        /// Runs once before the first record: binds the data source, writes the page total and
        /// version, applies fonts section by section, hides weight fields for modes 1 and 3, loads
        /// the logo and builds the weight formats. It depends on ProcessDataSet and RptFont being
        /// set beforehand.
        /// </summary>
        private void RptKakouDetail_ReportStart(object sender, EventArgs e)
        {
            this.DataSource = _dsProcessData;
            this.DataMember = "KAKOUDETAIL";

            // Modes 2 and 3 print _pages + Pages2 as the page total; modes 0 and 1 print _pages
            // alone.
            if (_nPrintJyuuryou >= 2) //客先返却時（加工明細印刷区分が2，3）
			{
                txtPageAll.Text = (_pages + _nPages2).ToString(); 
			}
			else 
			{
                txtPageAll.Text = _pages.ToString(); 
			}

            txtVar.Text = "Ver:" + _strVer + ".";

            // Each label and text box in the page header keeps its size and style and only takes
            // the font name; other control types such as lines are skipped.
            foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl cnt in this.Sections["pageHeader"].Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (cnt is GrapeCity.ActiveReports.SectionReportModel.Label)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.Label lbl = (GrapeCity.ActiveReports.SectionReportModel.Label)cnt;
                        lbl.Font = new System.Drawing.Font(_strFontName, lbl.Font.Size, lbl.Font.Style);
                    }
                    else if (cnt is GrapeCity.ActiveReports.SectionReportModel.TextBox)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.TextBox txt = (GrapeCity.ActiveReports.SectionReportModel.TextBox)cnt;
                        txt.Font = new System.Drawing.Font(_strFontName, txt.Font.Size, txt.Font.Style);
                    }
                }
            }
            foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl cnt in this.Sections["grpKakouNoHeader"].Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (cnt is GrapeCity.ActiveReports.SectionReportModel.Label)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.Label lbl = (GrapeCity.ActiveReports.SectionReportModel.Label)cnt;
                        lbl.Font = new System.Drawing.Font(_strFontName, lbl.Font.Size, lbl.Font.Style);
                    }
                    else if (cnt is GrapeCity.ActiveReports.SectionReportModel.TextBox)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.TextBox txt = (GrapeCity.ActiveReports.SectionReportModel.TextBox)cnt;
                        txt.Font = new System.Drawing.Font(_strFontName, txt.Font.Size, txt.Font.Style);
                    }
                }
            }

            // Detail controls take different fonts: lblXY labels and every text box except
            // txtRowNo use the RptFont settings, while other labels and txtRowNo keep their own
            // size and style with _strFontName.
            foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl cnt in this.Sections["Detail"].Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (cnt is GrapeCity.ActiveReports.SectionReportModel.Label)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.Label lbl = (GrapeCity.ActiveReports.SectionReportModel.Label)cnt;
                        if (lbl.Name.StartsWith("lblXY"))
                        {
                            // _rptFont is read here, so a null RptFont throws as soon as the first
                            // lblXY label is reached.
                            lbl.Font = new System.Drawing.Font(_rptFont.FontName, _rptFont.FontSize, _rptFont.Bold);
                        }
                        else
                        {
                            lbl.Font = new System.Drawing.Font(_strFontName, lbl.Font.Size, lbl.Font.Style);
                        }
                    }
                    else if (cnt is GrapeCity.ActiveReports.SectionReportModel.TextBox)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.TextBox txt = (GrapeCity.ActiveReports.SectionReportModel.TextBox)cnt;
                        if (txt.Name != "txtRowNo")
                        {
                            txt.Font = new System.Drawing.Font(_rptFont.Detail_FontName, _rptFont.Detail_FontSize, _rptFont.Detail_Bold);
                        }
                        else
                        {
                            txt.Font = new System.Drawing.Font(_strFontName, txt.Font.Size, txt.Font.Style);
                        }
                    }
                }
            }

            foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl cnt in this.Sections["pageFooter"].Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (cnt is GrapeCity.ActiveReports.SectionReportModel.Label)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.Label lbl = (GrapeCity.ActiveReports.SectionReportModel.Label)cnt;
                        lbl.Font = new System.Drawing.Font(_strFontName, lbl.Font.Size, lbl.Font.Style);
                    }
                    else if (cnt is GrapeCity.ActiveReports.SectionReportModel.TextBox)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.TextBox txt = (GrapeCity.ActiveReports.SectionReportModel.TextBox)cnt;
                        txt.Font = new System.Drawing.Font(_strFontName, txt.Font.Size, txt.Font.Style);
                    }
                }
            }

           
            // Modes 1 and 3 hide both weight captions and both weight text boxes for every page of
            // the run.
            if (_nPrintJyuuryou == 1 || _nPrintJyuuryou == 3)//隠し条件の場合
            {
                lblTeiJyuuryou.Visible = false;
                lblWeight.Visible = false;
                txtAD01037.Visible = false;
                txtAD02036.Visible = false;

            }


            // Failure to load the logo, such as a missing file, leaves the logo empty instead of
            // stopping the report.
            if (!_pFunc.IsEmpty(_strLogoFile))
            {
                try
                {
                    string dimFilePath = new DirectoryInfo(Application.StartupPath).Parent.FullName;
                    Bitmap bm;
                    bm = new System.Drawing.Bitmap(_pFunc.GetImageFormFile(dimFilePath + "\\Bmp\\Shape\\" + _strLogoFile));
                    picLogo.Image = bm;
                }
                catch
                {
                    picLogo.Image = null;
                }

            }


            // Builds the number format from Digitnumber: 1 gives "#,##0.0", and 0 gives "#,##0."
            // because the loop does not run.
            string strFmt = "#,##0.";
            for (int i = 1; i <= _digitnumber; i++)
            {
                strFmt += "0";
            }
            // Only the header weight gets the "kg" suffix; the per-row weight uses the plain
            // format.
            txtAD01037.OutputFormat = strFmt + "kg";
            txtAD02036.OutputFormat = strFmt;
        }

        // 明細データの印刷時の処理（イベント定義：フォーマット時）
        private void detail_Format(object sender, EventArgs e)
		{

            try
            {
                // Filler rows have iCnt beyond the row count, so the labels are not touched and
                // keep the hidden state FetchData gave them.
                if (_dsProcessData.Tables["KAKOUDETAIL"].Rows.Count < iCnt) return;

                System.Data.DataRow dr = _dsProcessData.Tables["KAKOUDETAIL"].Rows[iCnt - 1];
                int LblNo = 1;
                // Fifteen passes, i = 0, 4, …, 56, one per lblXY label: the first pass reads flag
                // AM33013 and coordinates AM33015 and AM33016, and the last reads AM33069, AM33071
                // and AM33072.
                for (int i = 0; i < 60; i += 4)
                {
                    string colRowFlg = "AM330" + System.Convert.ToString(i + 13);
                    if (dr[colRowFlg].ToString() == "1")
                    {
                        string colRowX = "AM330" + System.Convert.ToString(i + 15);
                        string colRowY = "AM330" + System.Convert.ToString(i + 16);
                        // The stored X is shifted by 630 and scaled by picture width / 6210, then
                        // nudged left by 0.34 or 0.28 depending on which side of 3105 it falls. X
                        // 2475 gives 3105, so 3105 × 2.0625 / 6210 = 1.03125, plus left 0.4375,
                        // minus 0.34 gives 1.12875.
                        int nPos1 = _pFunc.ObjectToInt(dr[colRowX]) + 630;
                        int nPos2 = _pFunc.ObjectToInt(dr[colRowY]);
                        float nLblX;
                        if (nPos1 > 3105)
                        {
                            nLblX = (nPos1 * picSharp.Width / 6210) + picSharp.Left - 0.28f;
                        }
                        else
                        {
                            nLblX = (nPos1 * picSharp.Width / 6210) + picSharp.Left - 0.34f;
                        }

                        float nLblY;

                        // Y is scaled by picture height / 3705 and raised by 0.06 when at or below
                        // 1850: Y 3705 gives 0.75, then the clamp below lowers it to 0.69.
                        if (nPos2 > 1850)
                        {
                            nLblY = (nPos2 * picSharp.Height / 3705);
                        }
                        else
                        {
                            nLblY = (nPos2 * picSharp.Height / 3705) - 0.06f;
                        }

                        string strlbl = "lblXY" + LblNo.ToString();
                        GrapeCity.ActiveReports.SectionReportModel.Label _lbl = ((GrapeCity.ActiveReports.SectionReportModel.Label)this.Sections["Detail"].Controls[strlbl]);
                        _lbl.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Right;
                        _lbl.VerticalAlignment = GrapeCity.ActiveReports.Document.Section.VerticalTextAlignment.Top;

                        // Clamps keep the label over the picture: Y in 0 to 0.69 and X in 0.3975
                        // to 2.1575 for the designed picture size.
                        if (nLblY < 0) nLblY = 0;
                        if (nLblY > picSharp.Height - 0.06f) nLblY = picSharp.Height - 0.06f;

                        if (nLblX < picSharp.Left - 0.04f) nLblX = picSharp.Left - 0.04f;
                        if (nLblX > picSharp.Left + picSharp.Width - 0.34f) nLblX = picSharp.Left + picSharp.Width - 0.34f;

                        _lbl.Left = nLblX;
                        _lbl.Top = nLblY;
                        _lbl.Visible = true;

                        // Label text comes from a parallel column: label 1 reads AD02005 and label
                        // 15 reads AD02019.
                        string colLblText = "AD020" + (LblNo + 4).ToString("00");

                        // "0" and "00" print as empty text while the label stays visible at its
                        // computed position.
                        if (dr[colLblText].ToString() == "00" || dr[colLblText].ToString() == "0")
                            _lbl.Text = "";
                        else
                            _lbl.Text = dr[colLblText].ToString();
                    }
                    else
                    {
                        // An unset flag hides the label, so labels from a previous row do not
                        // carry over.
                        string strlbl = "lblXY" + LblNo.ToString();
                        ((GrapeCity.ActiveReports.SectionReportModel.Label)this.Sections["Detail"].Controls[strlbl]).Visible = false;
                    }

                    
                    LblNo++;
                }
                // Runs after all labels are placed, because the mirroring reads their positions;
                // AD02033 bit 1 flips horizontally and bit 2 vertically.
                this.InversionImage(_pFunc.ObjectToInt(dr["AD02033"]));
            }
            catch(Exception ex)
            {
                // Any error while placing labels is passed on to the report engine instead of
                // being swallowed.
                throw ex;
            }
        }

        /// <summary>
        /// Adds each printed detail row's height, so the footer handler knows how much of the page
        /// the rows used.
        /// </summary>
        private void detail_BeforePrint(object sender, System.EventArgs e)
        {
            SectionHeightTotal += Detail.Height;
        }


        /// <summary>
        /// Sizes the footer to fill the rest of the page: paper height minus both margins, the
        /// group header height and the detail heights summed so far. With ten rows that sum is
        /// 7.869444 and the header 2.007087, so the footer gets 11 − margins − 9.876531 inches.
        /// </summary>
        private void pageFooter_Format(object sender, System.EventArgs e)
        {
            pageFooter.Height = PageSettings.PaperHeight - (PageSettings.Margins.Top + PageSettings.Margins.Bottom + grpKakouNoHeader.Height + SectionHeightTotal);
            //フォーマットイベントの発生回数が計算値に届いていない場合に
            //重複を防ぐためSectionHeightTotalをクリア
            SectionHeightTotal = 0f;
        }

        /// <summary>
        /// Mirrors the current row's picture and every lblXY label, hidden or not, by the bits of
        /// tag: 1 horizontal, 2 vertical, 3 both in that order, and 0 leaves them alone. A row with
        /// no image skips both flips.
        /// </summary>
        private void InversionImage(int tag)
        {
            if ((tag & 1) > 0 && picSharp.Image != null)
            {
                float picW = picSharp.Width;
                float picH = picSharp.Height;
                // RotateFlip changes the bitmap in place, which is why FetchData loads a fresh
                // image per row.
                picSharp.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);

                foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl cnt in Sections["Detail"].Controls)
                {
                    if (cnt is GrapeCity.ActiveReports.SectionReportModel.Label)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.Label _lbl = (GrapeCity.ActiveReports.SectionReportModel.Label)cnt;
                        if (_lbl.Name.StartsWith("lblXY"))
                        {

                            float x = 0;
                            float y = 0;
                            float rtX = 0;
                            x = _lbl.Location.X;
                            y = _lbl.Location.Y;
                            // Reflects X across the picture: a label at 1.0 moves to 0.4375 +
                            // 2.0625 − 1.0 = 1.5. Its right edge would be 1.8937, within 2.5, so
                            // no clamp applies.
                            rtX = picW - x;

                            rtX = picSharp.Left + rtX;

                            // A label that would pass the picture's right edge is pulled back so
                            // its right edge sits at left + width; one at or before the left edge
                            // is moved to the picture's left edge.
                            if (rtX + _lbl.Width >= picSharp.Left + picW)
                            {
                                rtX -= (rtX + _lbl.Width) - (picSharp.Left) - picW;
                            }
                            else if (rtX <= picSharp.Left)
                            {
                                rtX = rtX + picSharp.Left - rtX;
                            }

                            _lbl.Location = new PointF(rtX, y);
                            // Left alignment replaces the right alignment from detail_Format so
                            // the mirrored text hugs the reflected position.
                            _lbl.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Left;
                        }
                    }
                }
            }

            if ((tag & 2) > 0 && picSharp.Image != null)
            {
                float picW = picSharp.Width;
                float picH = picSharp.Height;
                // Rotate180FlipX gives the same result as a vertical flip, matching the Y
                // reflection of the labels below.
                picSharp.Image.RotateFlip(RotateFlipType.Rotate180FlipX);

                foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl cnt in Sections["Detail"].Controls)
                {
                    if (cnt is GrapeCity.ActiveReports.SectionReportModel.Label)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.Label _lbl = (GrapeCity.ActiveReports.SectionReportModel.Label)cnt;
                        if (_lbl.Name.StartsWith("lblXY"))
                        {

                            float x = 0;
                            float y = 0;
                            float rtY = 0;
                            x = _lbl.Location.X;
                            y = _lbl.Location.Y;
                            // Reflects the label's full box: top 0 with height 0.1875 becomes 0.75
                            // − 0.1875 = 0.5625.
                            rtY = picH - (y + _lbl.Height);

                            // Keeps the label inside the picture height, pushing it to the bottom
                            // edge when it overflows and to 0.03 when it reaches the top.
                            if (rtY + _lbl.Height >= picH)
                            {
                                rtY -= (rtY + _lbl.Height) - picH;
                            }
                            else if (rtY <= 0)
                            {
                                rtY = 0 + 0.03f;
                            }

                            _lbl.Location = new PointF(x, rtY);
                            _lbl.VerticalAlignment = GrapeCity.ActiveReports.Document.Section.VerticalTextAlignment.Bottom;

                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports 定義のコード

        /// <summary>
        /// Builds the layout: page header, group header grouped on AD01001, Detail, group footer
        /// and page footer in that order. The group header repeats on each page and starts a new
        /// page, and the group footer breaks after, so each AD01001 value begins a fresh page.
        /// Detail cannot grow, so each row is 0.7869444 inches tall, which the footer sizing relies
        /// on. All lblXY labels start hidden, and FetchData and ReportStart are wired to their
        /// handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptKakouDetail_Loss));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.picSharp = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.txtMakingu = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtComment = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHanti = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAD02036 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHonsu = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtLength = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtRowNo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtMaterial = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKei = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line38 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line39 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line40 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line52 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line53 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line54 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line55 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line56 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblXY1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY14 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY15 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line21 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line26 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line30 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line32 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.picLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.lblRevisedProof = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblChk = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblInputChk = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblInput = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblContents = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblReception = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line22 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line23 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line24 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line25 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line8 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line9 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line10 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line11 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line12 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line13 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line19 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtVar = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.grpKakouNoHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.txtAD01037 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKensu = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblTeiJyuuryou = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblNumber = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTantou = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKai = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTelName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblBuiBig = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblRegion = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblInstallationDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHinsuName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHannyuuBi = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKakou = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFieldName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtZenekon = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblContractorName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblWeight = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMarking = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHanti = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblBuiSmall = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblComment = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFloor = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTou = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtPageCount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line72 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblGenba = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFieldPersonnel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line73 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblBuilding = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblIndustrialDistrict = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKouku = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblCommentName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line58 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblHonsu = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblRowNo = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line14 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblMaterial = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKei = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLength = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblShape = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblCom = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Yline1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line51 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line15 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line27 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line28 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line29 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line16 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line17 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line18 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line31 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblHinsu = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtHannyuuTime = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line20 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtPageAll = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKAKOU = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line33 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.grpKakouNoFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.picSharp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMakingu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHanti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAD02036)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHonsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRevisedProof)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInputChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReception)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAD01037)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKensu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTeiJyuuryou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTantou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTelName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuiBig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInstallationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHinsuName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHannyuuBi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKakou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZenekon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContractorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMarking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHanti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuiSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldPersonnel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuilding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndustrialDistrict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKouku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommentName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHonsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRowNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHinsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHannyuuTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKAKOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.CanGrow = false;
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // Detail
            // 
            this.Detail.CanGrow = false;
            this.Detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.picSharp,
            this.txtMakingu,
            this.txtComment,
            this.txtHanti,
            this.txtAD02036,
            this.txtHonsu,
            this.txtLength,
            this.txtRowNo,
            this.txtMaterial,
            this.txtKei,
            this.line38,
            this.line39,
            this.line40,
            this.line52,
            this.line53,
            this.line54,
            this.line55,
            this.line56,
            this.lblXY1,
            this.lblXY4,
            this.lblXY3,
            this.lblXY2,
            this.lblXY5,
            this.lblXY6,
            this.lblXY7,
            this.lblXY8,
            this.lblXY9,
            this.lblXY10,
            this.lblXY11,
            this.lblXY12,
            this.lblXY13,
            this.lblXY14,
            this.lblXY15,
            this.line21,
            this.line26,
            this.line30,
            this.line32});
            this.Detail.Height = 0.7869444F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            this.Detail.Format += new System.EventHandler(this.detail_Format);
            picSharp.DataField = "picSharp";
            picSharp.Height = 0.75F;
            picSharp.ImageData = null;
            picSharp.Left = 0.4375F;
            picSharp.Name = "picSharp";
            picSharp.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            picSharp.Top = 0F;
            picSharp.Width = 2.0625F;
            txtMakingu.CanGrow = false;
            txtMakingu.DataField = "AD02028";
            txtMakingu.Height = 0.3125F;
            txtMakingu.Left = 4.589764F;
            txtMakingu.Name = "txtMakingu";
            txtMakingu.OutputFormat = resources.GetString("txtMakingu.OutputFormat");
            txtMakingu.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: left; vertical-align: top; white" +
                "-space: inherit; ddo-char-set: 128";
            txtMakingu.Text = null;
            txtMakingu.Top = 0.4374016F;
            txtMakingu.Width = 2.119094F;
            txtComment.CanGrow = false;
            txtComment.DataField = "AD02026";
            txtComment.Height = 0.3125F;
            txtComment.Left = 4.589764F;
            txtComment.Name = "txtComment";
            txtComment.OutputFormat = resources.GetString("txtComment.OutputFormat");
            txtComment.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: left; vertical-align: top; white" +
                "-space: inherit; ddo-char-set: 128";
            txtComment.Text = null;
            txtComment.Top = 0.06259843F;
            txtComment.Width = 2.119094F;
            txtHanti.CanGrow = false;
            txtHanti.DataField = "AD02003";
            txtHanti.Height = 0.1874016F;
            txtHanti.Left = 6.687402F;
            txtHanti.Name = "txtHanti";
            txtHanti.OutputFormat = resources.GetString("txtHanti.OutputFormat");
            txtHanti.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; wh" +
                "ite-space: nowrap; ddo-char-set: 128";
            txtHanti.Text = null;
            txtHanti.Top = 0.25F;
            txtHanti.Width = 0.1968504F;
            txtAD02036.CanGrow = false;
            txtAD02036.DataField = "AD02036";
            txtAD02036.DistinctField = "";
            txtAD02036.Height = 0.1874016F;
            txtAD02036.Left = 6.930709F;
            txtAD02036.Name = "txtAD02036";
            txtAD02036.Style = "color: Black; font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-a" +
                "lign: bottom; white-space: nowrap; ddo-char-set: 128";
            txtAD02036.SummaryGroup = "";
            txtAD02036.Text = null;
            txtAD02036.Top = 0.25F;
            txtAD02036.Width = 0.8661417F;
            txtHonsu.CanGrow = false;
            txtHonsu.DataField = "AD02037";
            txtHonsu.Height = 0.1874016F;
            txtHonsu.Left = 4.005906F;
            txtHonsu.Name = "txtHonsu";
            txtHonsu.OutputFormat = resources.GetString("txtHonsu.OutputFormat");
            txtHonsu.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 128";
            txtHonsu.Text = null;
            txtHonsu.Top = 0.25F;
            txtHonsu.Width = 0.5625985F;
            txtLength.CanGrow = false;
            txtLength.DataField = "AD02022";
            txtLength.Height = 0.1874016F;
            txtLength.Left = 3.437402F;
            txtLength.Name = "txtLength";
            txtLength.OutputFormat = resources.GetString("txtLength.OutputFormat");
            txtLength.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 128";
            txtLength.Text = null;
            txtLength.Top = 0.25F;
            txtLength.Width = 0.5625985F;
            txtRowNo.CanGrow = false;
            txtRowNo.DataField = "AD02002";
            txtRowNo.Height = 0.1875F;
            txtRowNo.Left = 0.0625F;
            txtRowNo.Name = "txtRowNo";
            txtRowNo.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; wh" +
                "ite-space: nowrap; ddo-char-set: 128";
            txtRowNo.Text = null;
            txtRowNo.Top = 0.25F;
            txtRowNo.Width = 0.3125F;
            txtMaterial.CanGrow = false;
            txtMaterial.DataField = "AM31002";
            txtMaterial.Height = 0.1874016F;
            txtMaterial.Left = 2.5F;
            txtMaterial.Name = "txtMaterial";
            txtMaterial.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 128";
            txtMaterial.Text = null;
            txtMaterial.Top = 0.25F;
            txtMaterial.Width = 0.5511811F;
            txtKei.CanGrow = false;
            txtKei.DataField = "AM32002";
            txtKei.Height = 0.1874016F;
            txtKei.Left = 3.070866F;
            txtKei.Name = "txtKei";
            txtKei.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: center; vertical-align: bottom" +
                "; white-space: nowrap; ddo-char-set: 128";
            txtKei.Text = null;
            txtKei.Top = 0.25F;
            txtKei.Width = 0.3937008F;
            line38.Height = 0.78F;
            line38.Left = 3.070866F;
            line38.LineWeight = 1F;
            line38.Name = "line38";
            line38.Top = 0F;
            line38.Width = 0F;
            line38.X1 = 3.070866F;
            line38.X2 = 3.070866F;
            line38.Y1 = 0F;
            line38.Y2 = 0.78F;
            line39.Height = 0.78F;
            line39.Left = 2.5F;
            line39.LineWeight = 1F;
            line39.Name = "line39";
            line39.Top = 0F;
            line39.Width = 0F;
            line39.X1 = 2.5F;
            line39.X2 = 2.5F;
            line39.Y1 = 0F;
            line39.Y2 = 0.78F;
            line40.Height = 0.78F;
            line40.Left = 3.464567F;
            line40.LineWeight = 1F;
            line40.Name = "line40";
            line40.Top = 0F;
            line40.Width = 0F;
            line40.X1 = 3.464567F;
            line40.X2 = 3.464567F;
            line40.Y1 = 0F;
            line40.Y2 = 0.78F;
            line52.Height = 0.78F;
            line52.Left = 4.027165F;
            line52.LineWeight = 1F;
            line52.Name = "line52";
            line52.Top = 0F;
            line52.Width = 0F;
            line52.X1 = 4.027165F;
            line52.X2 = 4.027165F;
            line52.Y1 = 0F;
            line52.Y2 = 0.78F;
            line53.Height = 0.78F;
            line53.Left = 4.589764F;
            line53.LineWeight = 1F;
            line53.Name = "line53";
            line53.Top = 0F;
            line53.Width = 0F;
            line53.X1 = 4.589764F;
            line53.X2 = 4.589764F;
            line53.Y1 = 0F;
            line53.Y2 = 0.78F;
            line54.Height = 0F;
            line54.Left = 0.0625F;
            line54.LineWeight = 1F;
            line54.Name = "line54";
            line54.Top = 0.78F;
            line54.Width = 7.75F;
            line54.X1 = 0.0625F;
            line54.X2 = 7.8125F;
            line54.Y1 = 0.78F;
            line54.Y2 = 0.78F;
            line55.Height = 0.78F;
            line55.Left = 0.0625F;
            line55.LineWeight = 1F;
            line55.Name = "line55";
            line55.Top = 0F;
            line55.Width = 0F;
            line55.X1 = 0.0625F;
            line55.X2 = 0.0625F;
            line55.Y1 = 0F;
            line55.Y2 = 0.78F;
            line56.Height = 0.78F;
            line56.Left = 7.8125F;
            line56.LineWeight = 1F;
            line56.Name = "line56";
            line56.Top = 0F;
            line56.Width = 0F;
            line56.X1 = 7.8125F;
            line56.X2 = 7.8125F;
            line56.Y1 = 0F;
            line56.Y2 = 0.78F;
            // 
            // lblXY1
            // 
            this.lblXY1.Height = 0.1875F;
            this.lblXY1.HyperLink = null;
            this.lblXY1.Left = 0.5F;
            this.lblXY1.Name = "lblXY1";
            this.lblXY1.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; dd" +
                "o-char-set: 1";
            this.lblXY1.Text = "1";
            this.lblXY1.Top = 0F;
            this.lblXY1.Visible = false;
            this.lblXY1.Width = 0.3937008F;
            lblXY4.Height = 0.1875F;
            lblXY4.HyperLink = null;
            lblXY4.Left = 0.5F;
            lblXY4.Name = "lblXY4";
            lblXY4.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY4.Text = "4";
            lblXY4.Top = 0.5625F;
            lblXY4.Visible = false;
            lblXY4.Width = 0.3937008F;
            lblXY3.Height = 0.1875F;
            lblXY3.HyperLink = null;
            lblXY3.Left = 0.5F;
            lblXY3.Name = "lblXY3";
            lblXY3.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY3.Text = "3";
            lblXY3.Top = 0.375F;
            lblXY3.Visible = false;
            lblXY3.Width = 0.3937008F;
            lblXY2.Height = 0.1875F;
            lblXY2.HyperLink = null;
            lblXY2.Left = 0.5F;
            lblXY2.Name = "lblXY2";
            lblXY2.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY2.Text = "2";
            lblXY2.Top = 0.1875F;
            lblXY2.Visible = false;
            lblXY2.Width = 0.3937008F;
            lblXY5.Height = 0.1875F;
            lblXY5.HyperLink = null;
            lblXY5.Left = 1F;
            lblXY5.Name = "lblXY5";
            lblXY5.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY5.Text = "5";
            lblXY5.Top = 0F;
            lblXY5.Visible = false;
            lblXY5.Width = 0.3937008F;
            lblXY6.Height = 0.1875F;
            lblXY6.HyperLink = null;
            lblXY6.Left = 1F;
            lblXY6.Name = "lblXY6";
            lblXY6.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY6.Text = "6";
            lblXY6.Top = 0.1875F;
            lblXY6.Visible = false;
            lblXY6.Width = 0.3937008F;
            lblXY7.Height = 0.1875F;
            lblXY7.HyperLink = null;
            lblXY7.Left = 1F;
            lblXY7.Name = "lblXY7";
            lblXY7.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY7.Text = "7";
            lblXY7.Top = 0.375F;
            lblXY7.Visible = false;
            lblXY7.Width = 0.3937008F;
            lblXY8.Height = 0.1875F;
            lblXY8.HyperLink = null;
            lblXY8.Left = 1F;
            lblXY8.Name = "lblXY8";
            lblXY8.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY8.Text = "8";
            lblXY8.Top = 0.5625F;
            lblXY8.Visible = false;
            lblXY8.Width = 0.3937008F;
            lblXY9.Height = 0.1875F;
            lblXY9.HyperLink = null;
            lblXY9.Left = 1.5F;
            lblXY9.Name = "lblXY9";
            lblXY9.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY9.Text = "9";
            lblXY9.Top = 0F;
            lblXY9.Visible = false;
            lblXY9.Width = 0.3937008F;
            lblXY10.Height = 0.1875F;
            lblXY10.HyperLink = null;
            lblXY10.Left = 1.5F;
            lblXY10.Name = "lblXY10";
            lblXY10.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY10.Text = "10";
            lblXY10.Top = 0.1875F;
            lblXY10.Visible = false;
            lblXY10.Width = 0.3937008F;
            lblXY11.Height = 0.1875F;
            lblXY11.HyperLink = null;
            lblXY11.Left = 1.5F;
            lblXY11.Name = "lblXY11";
            lblXY11.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY11.Text = "11";
            lblXY11.Top = 0.375F;
            lblXY11.Visible = false;
            lblXY11.Width = 0.3937008F;
            lblXY12.Height = 0.1875F;
            lblXY12.HyperLink = null;
            lblXY12.Left = 1.5F;
            lblXY12.Name = "lblXY12";
            lblXY12.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY12.Text = "12";
            lblXY12.Top = 0.5625F;
            lblXY12.Visible = false;
            lblXY12.Width = 0.3937008F;
            lblXY13.Height = 0.1875F;
            lblXY13.HyperLink = null;
            lblXY13.Left = 2F;
            lblXY13.Name = "lblXY13";
            lblXY13.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY13.Text = "13";
            lblXY13.Top = 0F;
            lblXY13.Visible = false;
            lblXY13.Width = 0.3937008F;
            lblXY14.Height = 0.1875F;
            lblXY14.HyperLink = null;
            lblXY14.Left = 2F;
            lblXY14.Name = "lblXY14";
            lblXY14.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY14.Text = "14";
            lblXY14.Top = 0.1875F;
            lblXY14.Visible = false;
            lblXY14.Width = 0.3937008F;
            lblXY15.Height = 0.1875F;
            lblXY15.HyperLink = null;
            lblXY15.Left = 2F;
            lblXY15.Name = "lblXY15";
            lblXY15.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-" +
                "char-set: 1";
            lblXY15.Text = "15";
            lblXY15.Top = 0.375F;
            lblXY15.Visible = false;
            lblXY15.Width = 0.3937008F;
            line21.Height = 0.78F;
            line21.Left = 0.4375F;
            line21.LineWeight = 1F;
            line21.Name = "line21";
            line21.Top = 0F;
            line21.Width = 0F;
            line21.X1 = 0.4375F;
            line21.X2 = 0.4375F;
            line21.Y1 = 0F;
            line21.Y2 = 0.78F;
            line26.Height = 0.78F;
            line26.Left = 6.687402F;
            line26.LineWeight = 1F;
            line26.Name = "line26";
            line26.Top = 0F;
            line26.Width = 0F;
            line26.X1 = 6.687402F;
            line26.X2 = 6.687402F;
            line26.Y1 = 0F;
            line26.Y2 = 0.78F;
            line30.Height = 0.0001968145F;
            line30.Left = 4.589764F;
            line30.LineWeight = 1F;
            line30.Name = "line30";
            line30.Top = 0.3748032F;
            line30.Width = 2.097638F;
            line30.X1 = 4.589764F;
            line30.X2 = 6.687402F;
            line30.Y1 = 0.375F;
            line30.Y2 = 0.3748032F;
            line32.Height = 0.78F;
            line32.Left = 6.905512F;
            line32.LineWeight = 1F;
            line32.Name = "line32";
            line32.Top = 0F;
            line32.Width = 0F;
            line32.X1 = 6.905512F;
            line32.X2 = 6.905512F;
            line32.Y1 = 0F;
            line32.Y2 = 0.78F;
            // 
            // pageFooter
            // 
            this.pageFooter.CanGrow = false;
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.picLogo,
            this.lblRevisedProof,
            this.lblChk,
            this.lblInputChk,
            this.lblInput,
            this.lblContents,
            this.lblReception,
            this.line22,
            this.line23,
            this.line24,
            this.line25,
            this.line8,
            this.line9,
            this.line10,
            this.line11,
            this.line12,
            this.line13,
            this.line19,
            this.txtVar});
            this.pageFooter.Height = 0.9583333F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            picLogo.Height = 0.6875F;
            picLogo.ImageData = null;
            picLogo.Left = 3.8125F;
            picLogo.Name = "picLogo";
            picLogo.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            picLogo.Top = 0.0625F;
            picLogo.Width = 4F;
            lblRevisedProof.Height = 0.1875F;
            lblRevisedProof.HyperLink = null;
            lblRevisedProof.Left = 3.1875F;
            lblRevisedProof.Name = "lblRevisedProof";
            lblRevisedProof.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblRevisedProof.Text = "訂正";
            lblRevisedProof.Top = 0.0625F;
            lblRevisedProof.Width = 0.625F;
            lblChk.Height = 0.1875F;
            lblChk.HyperLink = null;
            lblChk.Left = 2.5625F;
            lblChk.Name = "lblChk";
            lblChk.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblChk.Text = "ﾁｪｯｸ2回目";
            lblChk.Top = 0.0625F;
            lblChk.Width = 0.625F;
            lblInputChk.Height = 0.1875F;
            lblInputChk.HyperLink = null;
            lblInputChk.Left = 1.9375F;
            lblInputChk.Name = "lblInputChk";
            lblInputChk.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblInputChk.Text = "入力ﾁｪｯｸ";
            lblInputChk.Top = 0.0625F;
            lblInputChk.Width = 0.625F;
            lblInput.Height = 0.1875F;
            lblInput.HyperLink = null;
            lblInput.Left = 1.3125F;
            lblInput.Name = "lblInput";
            lblInput.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblInput.Text = "入力";
            lblInput.Top = 0.0625F;
            lblInput.Width = 0.625F;
            lblContents.Height = 0.1875F;
            lblContents.HyperLink = null;
            lblContents.Left = 0.6875F;
            lblContents.Name = "lblContents";
            lblContents.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblContents.Text = "内容確認";
            lblContents.Top = 0.0625F;
            lblContents.Width = 0.625F;
            lblReception.Height = 0.1875F;
            lblReception.HyperLink = null;
            lblReception.Left = 0.0625F;
            lblReception.Name = "lblReception";
            lblReception.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblReception.Text = "受付";
            lblReception.Top = 0.0625F;
            lblReception.Width = 0.625F;
            line22.Height = 0.6875F;
            line22.Left = 3.8125F;
            line22.LineWeight = 1F;
            line22.Name = "line22";
            line22.Top = 0.0625F;
            line22.Width = 0F;
            line22.X1 = 3.8125F;
            line22.X2 = 3.8125F;
            line22.Y1 = 0.0625F;
            line22.Y2 = 0.75F;
            line23.Height = 0.6875F;
            line23.Left = 0.0625F;
            line23.LineWeight = 1F;
            line23.Name = "line23";
            line23.Top = 0.0625F;
            line23.Width = 0F;
            line23.X1 = 0.0625F;
            line23.X2 = 0.0625F;
            line23.Y1 = 0.0625F;
            line23.Y2 = 0.75F;
            line24.Height = 0.6875F;
            line24.Left = 7.8125F;
            line24.LineWeight = 1F;
            line24.Name = "line24";
            line24.Top = 0.0625F;
            line24.Width = 0F;
            line24.X1 = 7.8125F;
            line24.X2 = 7.8125F;
            line24.Y1 = 0.0625F;
            line24.Y2 = 0.75F;
            line25.Height = 0F;
            line25.Left = 0.0625F;
            line25.LineWeight = 1F;
            line25.Name = "line25";
            line25.Top = 0.75F;
            line25.Width = 7.75F;
            line25.X1 = 0.0625F;
            line25.X2 = 7.8125F;
            line25.Y1 = 0.75F;
            line25.Y2 = 0.75F;
            line8.Height = 0F;
            line8.Left = 0.0625F;
            line8.LineWeight = 1F;
            line8.Name = "line8";
            line8.Top = 0.0625F;
            line8.Width = 7.75F;
            line8.X1 = 0.0625F;
            line8.X2 = 7.8125F;
            line8.Y1 = 0.0625F;
            line8.Y2 = 0.0625F;
            line9.Height = 0F;
            line9.Left = 0.0625F;
            line9.LineWeight = 1F;
            line9.Name = "line9";
            line9.Top = 0.25F;
            line9.Width = 3.75F;
            line9.X1 = 0.0625F;
            line9.X2 = 3.8125F;
            line9.Y1 = 0.25F;
            line9.Y2 = 0.25F;
            line10.Height = 0.6875F;
            line10.Left = 0.6875F;
            line10.LineWeight = 1F;
            line10.Name = "line10";
            line10.Top = 0.0625F;
            line10.Width = 0F;
            line10.X1 = 0.6875F;
            line10.X2 = 0.6875F;
            line10.Y1 = 0.0625F;
            line10.Y2 = 0.75F;
            line11.Height = 0.6875F;
            line11.Left = 1.3125F;
            line11.LineWeight = 1F;
            line11.Name = "line11";
            line11.Top = 0.0625F;
            line11.Width = 0F;
            line11.X1 = 1.3125F;
            line11.X2 = 1.3125F;
            line11.Y1 = 0.0625F;
            line11.Y2 = 0.75F;
            line12.Height = 0.6875F;
            line12.Left = 1.9375F;
            line12.LineWeight = 1F;
            line12.Name = "line12";
            line12.Top = 0.0625F;
            line12.Width = 0F;
            line12.X1 = 1.9375F;
            line12.X2 = 1.9375F;
            line12.Y1 = 0.0625F;
            line12.Y2 = 0.75F;
            line13.Height = 0.6875F;
            line13.Left = 2.5625F;
            line13.LineWeight = 1F;
            line13.Name = "line13";
            line13.Top = 0.0625F;
            line13.Width = 0F;
            line13.X1 = 2.5625F;
            line13.X2 = 2.5625F;
            line13.Y1 = 0.0625F;
            line13.Y2 = 0.75F;
            line19.Height = 0.6875F;
            line19.Left = 3.1875F;
            line19.LineWeight = 1F;
            line19.Name = "line19";
            line19.Top = 0.0625F;
            line19.Width = 0F;
            line19.X1 = 3.1875F;
            line19.X2 = 3.1875F;
            line19.Y1 = 0.0625F;
            line19.Y2 = 0.75F;
            txtVar.CanGrow = false;
            txtVar.DataField = "Ver";
            txtVar.Height = 0.1875F;
            txtVar.Left = 6.6875F;
            txtVar.Name = "txtVar";
            txtVar.OutputFormat = resources.GetString("txtVar.OutputFormat");
            txtVar.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 128";
            txtVar.Text = null;
            txtVar.Top = 0.8125F;
            txtVar.Width = 1.0625F;
            // 
            // grpKakouNoHeader
            // 
            this.grpKakouNoHeader.CanGrow = false;
            this.grpKakouNoHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtAD01037,
            this.txtKensu,
            this.lblTeiJyuuryou,
            this.lblNumber,
            this.lblTantou,
            this.lblKai,
            this.lblTelName,
            this.lblBuiBig,
            this.lblRegion,
            this.lblInstallationDate,
            this.lblHinsuName,
            this.lblHannyuuBi,
            this.lblKakou,
            this.lblFieldName,
            this.txtZenekon,
            this.lblContractorName,
            this.lblWeight,
            this.lblMarking,
            this.lblHanti,
            this.lblBuiSmall,
            this.lblComment,
            this.lblFloor,
            this.lblTou,
            this.lblTitle,
            this.txtPageCount,
            this.line72,
            this.lblGenba,
            this.lblFieldPersonnel,
            this.line73,
            this.lblBuilding,
            this.lblIndustrialDistrict,
            this.lblKouku,
            this.lblCommentName,
            this.line7,
            this.line58,
            this.lblHonsu,
            this.lblRowNo,
            this.line14,
            this.lblMaterial,
            this.lblKei,
            this.lblLength,
            this.lblShape,
            this.lblCom,
            this.Yline1,
            this.line51,
            this.line15,
            this.line27,
            this.line28,
            this.line29,
            this.line16,
            this.line17,
            this.line18,
            this.line1,
            this.line2,
            this.line31,
            this.line4,
            this.line5,
            this.lblHinsu,
            this.lblTel,
            this.txtHannyuuTime,
            this.line20,
            this.txtPageAll,
            this.txtKAKOU,
            this.line6,
            this.line3,
            this.line33,
            this.label1,
            this.shape1,
            this.label2,
            this.shape2,
            this.label3,
            this.label4});
            this.grpKakouNoHeader.DataField = "AD01001";
            this.grpKakouNoHeader.Height = 2.007087F;
            this.grpKakouNoHeader.KeepTogether = true;
            this.grpKakouNoHeader.Name = "grpKakouNoHeader";
            this.grpKakouNoHeader.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.Before;
            this.grpKakouNoHeader.RepeatStyle = GrapeCity.ActiveReports.SectionReportModel.RepeatStyle.OnPageIncludeNoDetail;
            txtAD01037.CanGrow = false;
            txtAD01037.DataField = "AD01037";
            txtAD01037.DistinctField = "";
            txtAD01037.Height = 0.1968504F;
            txtAD01037.Left = 3.346457F;
            txtAD01037.Name = "txtAD01037";
            txtAD01037.Style = "color: Black; font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-" +
                "align: bottom; white-space: nowrap; ddo-char-set: 1";
            txtAD01037.SummaryGroup = "";
            txtAD01037.Text = null;
            txtAD01037.Top = 1.299213F;
            txtAD01037.Width = 1.023622F;
            txtKensu.CanGrow = false;
            txtKensu.DataField = "AD01013";
            txtKensu.Height = 0.188F;
            txtKensu.Left = 0.7964567F;
            txtKensu.Name = "txtKensu";
            txtKensu.OutputFormat = resources.GetString("txtKensu.OutputFormat");
            txtKensu.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            txtKensu.Text = null;
            txtKensu.Top = 1.312598F;
            txtKensu.Width = 0.438F;
            lblTeiJyuuryou.Height = 0.1875F;
            lblTeiJyuuryou.HyperLink = null;
            lblTeiJyuuryou.Left = 2.795276F;
            lblTeiJyuuryou.Name = "lblTeiJyuuryou";
            lblTeiJyuuryou.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 128";
            lblTeiJyuuryou.Text = "定尺重:";
            lblTeiJyuuryou.Top = 1.299213F;
            lblTeiJyuuryou.Width = 0.5F;
            lblNumber.Height = 0.1875F;
            lblNumber.HyperLink = null;
            lblNumber.Left = 0.2964567F;
            lblNumber.Name = "lblNumber";
            lblNumber.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 128";
            lblNumber.Text = "件数:";
            lblNumber.Top = 1.312598F;
            lblNumber.Width = 0.4375F;
            lblTantou.DataField = "AD01010";
            lblTantou.Height = 0.1875F;
            lblTantou.HyperLink = null;
            lblTantou.Left = 0.875F;
            lblTantou.Name = "lblTantou";
            lblTantou.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            lblTantou.Text = "";
            lblTantou.Top = 1.0625F;
            lblTantou.Width = 1.625F;
            lblKai.DataField = "AM22002";
            lblKai.Height = 0.1875F;
            lblKai.HyperLink = null;
            lblKai.Left = 0.875F;
            lblKai.Name = "lblKai";
            lblKai.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            lblKai.Text = "";
            lblKai.Top = 0.8125F;
            lblKai.Width = 0.8125F;
            lblTelName.Height = 0.1875F;
            lblTelName.HyperLink = null;
            lblTelName.Left = 2.5F;
            lblTelName.Name = "lblTelName";
            lblTelName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblTelName.Text = "TEL:";
            lblTelName.Top = 1.0625F;
            lblTelName.Width = 0.3125F;
            lblBuiBig.DataField = "AM23003";
            lblBuiBig.Height = 0.1875F;
            lblBuiBig.HyperLink = null;
            lblBuiBig.Left = 2.875F;
            lblBuiBig.Name = "lblBuiBig";
            lblBuiBig.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            lblBuiBig.Text = "";
            lblBuiBig.Top = 0.8125F;
            lblBuiBig.Width = 1.6875F;
            lblRegion.Height = 0.1875F;
            lblRegion.HyperLink = null;
            lblRegion.Left = 2.25F;
            lblRegion.Name = "lblRegion";
            lblRegion.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblRegion.Text = "部 位:";
            lblRegion.Top = 0.8125F;
            lblRegion.Width = 0.5625F;
            lblInstallationDate.Height = 0.1875F;
            lblInstallationDate.HyperLink = null;
            lblInstallationDate.Left = 4F;
            lblInstallationDate.Name = "lblInstallationDate";
            lblInstallationDate.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 128";
            lblInstallationDate.Text = "搬入日:";
            lblInstallationDate.Top = 0.3125F;
            lblInstallationDate.Width = 0.5F;
            lblHinsuName.Height = 0.1875F;
            lblHinsuName.HyperLink = null;
            lblHinsuName.Left = 4F;
            lblHinsuName.Name = "lblHinsuName";
            lblHinsuName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblHinsuName.Text = "品種:";
            lblHinsuName.Top = 0.0625F;
            lblHinsuName.Width = 0.5F;
            lblHannyuuBi.DataField = "AD01003";
            lblHannyuuBi.Height = 0.1875F;
            lblHannyuuBi.HyperLink = null;
            lblHannyuuBi.Left = 4.5625F;
            lblHannyuuBi.Name = "lblHannyuuBi";
            lblHannyuuBi.Style = "font-family: ＭＳ 明朝; font-size: 12pt; text-align: left; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 1";
            lblHannyuuBi.Text = "";
            lblHannyuuBi.Top = 0.3125F;
            lblHannyuuBi.Width = 1.312304F;
            lblKakou.Height = 0.1875F;
            lblKakou.HyperLink = null;
            lblKakou.Left = 5.5F;
            lblKakou.Name = "lblKakou";
            lblKakou.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblKakou.Text = "加工方法:";
            lblKakou.Top = 0.0625F;
            lblKakou.Width = 0.625F;
            lblFieldName.Height = 0.1875F;
            lblFieldName.HyperLink = null;
            lblFieldName.Left = 0.0625F;
            lblFieldName.Name = "lblFieldName";
            lblFieldName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblFieldName.Text = "現 場 名:";
            lblFieldName.Top = 0.5625F;
            lblFieldName.Width = 0.75F;
            txtZenekon.CanGrow = false;
            txtZenekon.DataField = "AM05005";
            txtZenekon.Height = 0.1875F;
            txtZenekon.Left = 0.875F;
            txtZenekon.Name = "txtZenekon";
            txtZenekon.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            txtZenekon.Text = null;
            txtZenekon.Top = 0.3125F;
            txtZenekon.Width = 2.75F;
            lblContractorName.Height = 0.1875F;
            lblContractorName.HyperLink = null;
            lblContractorName.Left = 0.0625F;
            lblContractorName.Name = "lblContractorName";
            lblContractorName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblContractorName.Text = "ゼネコン名:";
            lblContractorName.Top = 0.3125F;
            lblContractorName.Width = 0.75F;
            lblWeight.Height = 0.3748032F;
            lblWeight.HyperLink = null;
            lblWeight.Left = 6.930709F;
            lblWeight.Name = "lblWeight";
            lblWeight.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle;" +
                " ddo-char-set: 128";
            lblWeight.Text = "定尺重";
            lblWeight.Top = 1.624803F;
            lblWeight.Width = 0.8661417F;
            lblMarking.Height = 0.1875F;
            lblMarking.HyperLink = null;
            lblMarking.Left = 4.568504F;
            lblMarking.Name = "lblMarking";
            lblMarking.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblMarking.Text = "マーキング";
            lblMarking.Top = 1.812599F;
            lblMarking.Width = 2.119094F;
            lblHanti.Height = 0.3751969F;
            lblHanti.HyperLink = null;
            lblHanti.Left = 6.708662F;
            lblHanti.Name = "lblHanti";
            lblHanti.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle;" +
                " ddo-char-set: 128; ddo-font-vertical: true";
            lblHanti.Text = "ハンチ";
            lblHanti.Top = 1.625197F;
            lblHanti.Width = 0.1968504F;
            lblBuiSmall.DataField = "AD01009";
            lblBuiSmall.Height = 0.1875F;
            lblBuiSmall.HyperLink = null;
            lblBuiSmall.Left = 4.75F;
            lblBuiSmall.Name = "lblBuiSmall";
            lblBuiSmall.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            lblBuiSmall.Text = "";
            lblBuiSmall.Top = 0.8125F;
            lblBuiSmall.Width = 2.125F;
            lblComment.DataField = "AD01019";
            lblComment.Height = 0.1968504F;
            lblComment.HyperLink = null;
            lblComment.Left = 4.883465F;
            lblComment.Name = "lblComment";
            lblComment.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            lblComment.Text = "";
            lblComment.Top = 1.289764F;
            lblComment.Width = 2.913386F;
            lblFloor.Height = 0.1875F;
            lblFloor.HyperLink = null;
            lblFloor.Left = 0.25F;
            lblFloor.Name = "lblFloor";
            lblFloor.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblFloor.Text = "階:";
            lblFloor.Top = 0.8125F;
            lblFloor.Width = 0.5625F;
            lblTou.DataField = "AD01005";
            lblTou.Height = 0.1875F;
            lblTou.HyperLink = null;
            lblTou.Left = 4.5625F;
            lblTou.Name = "lblTou";
            lblTou.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            lblTou.Text = "";
            lblTou.Top = 0.5625F;
            lblTou.Width = 1.5625F;
            lblTitle.Height = 0.25F;
            lblTitle.HyperLink = null;
            lblTitle.Left = 0.0625F;
            lblTitle.Name = "lblTitle";
            lblTitle.Style = "font-family: ＭＳ Ｐ明朝; font-size: 16pt; font-weight: bold; text-align: left; ddo" +
                "-char-set: 128";
            lblTitle.Text = "加工明細書";
            lblTitle.Top = 0F;
            lblTitle.Width = 1.25F;
            txtPageCount.CanGrow = false;
            txtPageCount.Height = 0.25F;
            txtPageCount.Left = 7F;
            txtPageCount.Name = "txtPageCount";
            txtPageCount.OutputFormat = resources.GetString("txtPageCount.OutputFormat");
            txtPageCount.Style = "font-family: ＭＳ 明朝; font-size: 16pt; text-align: right; vertical-align: top; dd" +
                "o-char-set: 1";
            txtPageCount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            txtPageCount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            txtPageCount.Text = null;
            txtPageCount.Top = 0F;
            txtPageCount.Width = 0.375F;
            line72.Height = 0F;
            line72.Left = 4F;
            line72.LineWeight = 1F;
            line72.Name = "line72";
            line72.Top = 0.25F;
            line72.Width = 3.8125F;
            line72.X1 = 4F;
            line72.X2 = 7.8125F;
            line72.Y1 = 0.25F;
            line72.Y2 = 0.25F;
            lblGenba.DataField = "AM05003";
            lblGenba.Height = 0.1875F;
            lblGenba.HyperLink = null;
            lblGenba.Left = 0.875F;
            lblGenba.Name = "lblGenba";
            lblGenba.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            lblGenba.Text = "";
            lblGenba.Top = 0.5625F;
            lblGenba.Width = 2.875F;
            lblFieldPersonnel.Height = 0.1875F;
            lblFieldPersonnel.HyperLink = null;
            lblFieldPersonnel.Left = 0.0625F;
            lblFieldPersonnel.Name = "lblFieldPersonnel";
            lblFieldPersonnel.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 128";
            lblFieldPersonnel.Text = "現場担当者:";
            lblFieldPersonnel.Top = 1.0625F;
            lblFieldPersonnel.Width = 0.75F;
            line73.Height = 0F;
            line73.Left = 0.0625F;
            line73.LineWeight = 1F;
            line73.Name = "line73";
            line73.Top = 1F;
            line73.Width = 7.75F;
            line73.X1 = 0.0625F;
            line73.X2 = 7.8125F;
            line73.Y1 = 1F;
            line73.Y2 = 1F;
            lblBuilding.Height = 0.1875F;
            lblBuilding.HyperLink = null;
            lblBuilding.Left = 4F;
            lblBuilding.Name = "lblBuilding";
            lblBuilding.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblBuilding.Text = "棟:";
            lblBuilding.Top = 0.5625F;
            lblBuilding.Width = 0.5F;
            lblIndustrialDistrict.Height = 0.1875F;
            lblIndustrialDistrict.HyperLink = null;
            lblIndustrialDistrict.Left = 6.125F;
            lblIndustrialDistrict.Name = "lblIndustrialDistrict";
            lblIndustrialDistrict.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 128";
            lblIndustrialDistrict.Text = "工区:";
            lblIndustrialDistrict.Top = 0.5625F;
            lblIndustrialDistrict.Width = 0.375F;
            lblKouku.DataField = "AD01006";
            lblKouku.Height = 0.1875F;
            lblKouku.HyperLink = null;
            lblKouku.Left = 6.5625F;
            lblKouku.Name = "lblKouku";
            lblKouku.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            lblKouku.Text = "";
            lblKouku.Top = 0.5625F;
            lblKouku.Width = 1.25F;
            lblCommentName.Height = 0.1968504F;
            lblCommentName.HyperLink = null;
            lblCommentName.Left = 4.431857F;
            lblCommentName.Name = "lblCommentName";
            lblCommentName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom" +
                "; white-space: nowrap; ddo-char-set: 128";
            lblCommentName.Text = "備考:";
            lblCommentName.Top = 1.289764F;
            lblCommentName.Width = 0.3937009F;
            line7.Height = 0F;
            line7.Left = 0.0625F;
            line7.LineWeight = 1F;
            line7.Name = "line7";
            line7.Top = 1.5F;
            line7.Width = 7.75F;
            line7.X1 = 0.0625F;
            line7.X2 = 7.8125F;
            line7.Y1 = 1.5F;
            line7.Y2 = 1.5F;
            line58.Height = 0F;
            line58.Left = 0.0625F;
            line58.LineWeight = 1F;
            line58.Name = "line58";
            line58.Top = 0.5F;
            line58.Width = 3.6875F;
            line58.X1 = 0.0625F;
            line58.X2 = 3.75F;
            line58.Y1 = 0.5F;
            line58.Y2 = 0.5F;
            lblHonsu.Height = 0.3751969F;
            lblHonsu.HyperLink = null;
            lblHonsu.Left = 4.027165F;
            lblHonsu.Name = "lblHonsu";
            lblHonsu.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle;" +
                " ddo-char-set: 128";
            lblHonsu.Text = "本 数";
            lblHonsu.Top = 1.624803F;
            lblHonsu.Width = 0.5625985F;
            lblRowNo.Height = 0.375F;
            lblRowNo.HyperLink = null;
            lblRowNo.Left = 0.0625F;
            lblRowNo.Name = "lblRowNo";
            lblRowNo.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle;" +
                " ddo-char-set: 128";
            lblRowNo.Text = "No.";
            lblRowNo.Top = 1.625F;
            lblRowNo.Width = 0.375F;
            line14.Height = 0.375F;
            line14.Left = 0.0625F;
            line14.LineWeight = 1F;
            line14.Name = "line14";
            line14.Top = 1.625F;
            line14.Width = 0F;
            line14.X1 = 0.0625F;
            line14.X2 = 0.0625F;
            line14.Y1 = 1.625F;
            line14.Y2 = 2F;
            lblMaterial.Height = 0.3751969F;
            lblMaterial.HyperLink = null;
            lblMaterial.Left = 2.5F;
            lblMaterial.Name = "lblMaterial";
            lblMaterial.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle;" +
                " ddo-char-set: 128";
            lblMaterial.Text = "材 質";
            lblMaterial.Top = 1.625F;
            lblMaterial.Width = 0.5511811F;
            lblKei.Height = 0.3751969F;
            lblKei.HyperLink = null;
            lblKei.Left = 3.070866F;
            lblKei.Name = "lblKei";
            lblKei.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle;" +
                " ddo-char-set: 128";
            lblKei.Text = "径";
            lblKei.Top = 1.624803F;
            lblKei.Width = 0.3937008F;
            lblLength.Height = 0.3751969F;
            lblLength.HyperLink = null;
            lblLength.Left = 3.464567F;
            lblLength.Name = "lblLength";
            lblLength.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle;" +
                " ddo-char-set: 128";
            lblLength.Text = "切寸";
            lblLength.Top = 1.624803F;
            lblLength.Width = 0.5625985F;
            lblShape.Height = 0.375F;
            lblShape.HyperLink = null;
            lblShape.Left = 0.4375F;
            lblShape.Name = "lblShape";
            lblShape.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle;" +
                " ddo-char-set: 128";
            lblShape.Text = "形状";
            lblShape.Top = 1.625F;
            lblShape.Width = 2.0625F;
            lblCom.Height = 0.1875F;
            lblCom.HyperLink = null;
            lblCom.Left = 4.589764F;
            lblCom.Name = "lblCom";
            lblCom.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom;" +
                " ddo-char-set: 128";
            lblCom.Text = "備 考";
            lblCom.Top = 1.624803F;
            lblCom.Width = 2.119094F;
            Yline1.Height = 0.375F;
            Yline1.Left = 2.5F;
            Yline1.LineWeight = 1F;
            Yline1.Name = "Yline1";
            Yline1.Top = 1.625F;
            Yline1.Width = 0F;
            Yline1.X1 = 2.5F;
            Yline1.X2 = 2.5F;
            Yline1.Y1 = 2F;
            Yline1.Y2 = 1.625F;
            line51.Height = 0.375F;
            line51.Left = 4.589764F;
            line51.LineWeight = 1F;
            line51.Name = "line51";
            line51.Top = 1.624803F;
            line51.Width = 0F;
            line51.X1 = 4.589764F;
            line51.X2 = 4.589764F;
            line51.Y1 = 1.624803F;
            line51.Y2 = 1.999803F;
            line15.Height = 0.375F;
            line15.Left = 7.8125F;
            line15.LineWeight = 1F;
            line15.Name = "line15";
            line15.Top = 1.625F;
            line15.Width = 0F;
            line15.X1 = 7.8125F;
            line15.X2 = 7.8125F;
            line15.Y1 = 2F;
            line15.Y2 = 1.625F;
            line27.Height = 0.375F;
            line27.Left = 3.070866F;
            line27.LineWeight = 1F;
            line27.Name = "line27";
            line27.Top = 1.624803F;
            line27.Width = 0F;
            line27.X1 = 3.070866F;
            line27.X2 = 3.070866F;
            line27.Y1 = 1.624803F;
            line27.Y2 = 1.999803F;
            line28.Height = 0.375F;
            line28.Left = 3.464567F;
            line28.LineWeight = 1F;
            line28.Name = "line28";
            line28.Top = 1.624803F;
            line28.Width = 0F;
            line28.X1 = 3.464567F;
            line28.X2 = 3.464567F;
            line28.Y1 = 1.624803F;
            line28.Y2 = 1.999803F;
            line29.Height = 0.375F;
            line29.Left = 4.027165F;
            line29.LineWeight = 1F;
            line29.Name = "line29";
            line29.Top = 1.624803F;
            line29.Width = 0F;
            line29.X1 = 4.027165F;
            line29.X2 = 4.027165F;
            line29.Y1 = 1.624803F;
            line29.Y2 = 1.999803F;
            line16.Height = 0.375F;
            line16.Left = 0.4375F;
            line16.LineWeight = 1F;
            line16.Name = "line16";
            line16.Top = 1.625F;
            line16.Width = 0F;
            line16.X1 = 0.4375F;
            line16.X2 = 0.4375F;
            line16.Y1 = 2F;
            line16.Y2 = 1.625F;
            line17.Height = 0F;
            line17.Left = 0.0625F;
            line17.LineWeight = 1F;
            line17.Name = "line17";
            line17.Top = 1.625F;
            line17.Width = 7.75F;
            line17.X1 = 0.0625F;
            line17.X2 = 7.8125F;
            line17.Y1 = 1.625F;
            line17.Y2 = 1.625F;
            line18.Height = 0F;
            line18.Left = 0.06259843F;
            line18.LineWeight = 1F;
            line18.Name = "line18";
            line18.Top = 2F;
            line18.Width = 7.75F;
            line18.X1 = 0.06259843F;
            line18.X2 = 7.812598F;
            line18.Y1 = 2F;
            line18.Y2 = 2F;
            line1.Height = 9.894371E-05F;
            line1.Left = 4.589764F;
            line1.LineWeight = 1F;
            line1.Name = "line1";
            line1.Top = 1.8125F;
            line1.Width = 2.097638F;
            line1.X1 = 4.589764F;
            line1.X2 = 6.687402F;
            line1.Y1 = 1.8125F;
            line1.Y2 = 1.812599F;
            line2.Height = 0.375F;
            line2.Left = 6.687402F;
            line2.LineWeight = 1F;
            line2.Name = "line2";
            line2.Top = 1.62441F;
            line2.Width = 0F;
            line2.X1 = 6.687402F;
            line2.X2 = 6.687402F;
            line2.Y1 = 1.62441F;
            line2.Y2 = 1.99941F;
            line31.Height = 0.375F;
            line31.Left = 6.905512F;
            line31.LineWeight = 1F;
            line31.Name = "line31";
            line31.Top = 1.624213F;
            line31.Width = 0F;
            line31.X1 = 6.905512F;
            line31.X2 = 6.905512F;
            line31.Y1 = 1.999213F;
            line31.Y2 = 1.624213F;
            line4.Height = 0F;
            line4.Left = 0.0625F;
            line4.LineWeight = 1F;
            line4.Name = "line4";
            line4.Top = 0.75F;
            line4.Width = 3.6875F;
            line4.X1 = 0.0625F;
            line4.X2 = 3.75F;
            line4.Y1 = 0.75F;
            line4.Y2 = 0.75F;
            line5.Height = 0F;
            line5.Left = 4F;
            line5.LineWeight = 1F;
            line5.Name = "line5";
            line5.Top = 0.75F;
            line5.Width = 3.8125F;
            line5.X1 = 4F;
            line5.X2 = 7.8125F;
            line5.Y1 = 0.75F;
            line5.Y2 = 0.75F;
            lblHinsu.DataField = "AM30002";
            lblHinsu.Height = 0.1875F;
            lblHinsu.HyperLink = null;
            lblHinsu.Left = 4.5625F;
            lblHinsu.Name = "lblHinsu";
            lblHinsu.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            lblHinsu.Text = "";
            lblHinsu.Top = 0.0625F;
            lblHinsu.Width = 0.9375F;
            lblTel.DataField = "AD01011";
            lblTel.Height = 0.1875F;
            lblTel.HyperLink = null;
            lblTel.Left = 2.875F;
            lblTel.Name = "lblTel";
            lblTel.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            lblTel.Text = "";
            lblTel.Top = 1.0625F;
            lblTel.Width = 1.375F;
            txtHannyuuTime.CanGrow = false;
            txtHannyuuTime.DataField = "AD01004";
            txtHannyuuTime.Height = 0.1875F;
            txtHannyuuTime.Left = 5.875F;
            txtHannyuuTime.Name = "txtHannyuuTime";
            txtHannyuuTime.OutputFormat = resources.GetString("txtHannyuuTime.OutputFormat");
            txtHannyuuTime.Style = "font-family: ＭＳ 明朝; font-size: 12pt; text-align: left; vertical-align: bottom; " +
                "white-space: nowrap; ddo-char-set: 1";
            txtHannyuuTime.Text = null;
            txtHannyuuTime.Top = 0.3125F;
            txtHannyuuTime.Width = 0.8125F;
            line20.Height = 0.1875F;
            line20.Left = 7.375F;
            line20.LineWeight = 2F;
            line20.Name = "line20";
            line20.Top = 0F;
            line20.Width = 0.125F;
            line20.X1 = 7.5F;
            line20.X2 = 7.375F;
            line20.Y1 = 0F;
            line20.Y2 = 0.1875F;
            // 
            // txtPageAll
            // 
            this.txtPageAll.CanGrow = false;
            this.txtPageAll.DataField = "ADA01004";
            this.txtPageAll.Height = 0.25F;
            this.txtPageAll.Left = 7.5F;
            this.txtPageAll.Name = "txtPageAll";
            this.txtPageAll.OutputFormat = resources.GetString("txtPageAll.OutputFormat");
            this.txtPageAll.Style = "font-family: ＭＳ 明朝; font-size: 16pt; text-align: left; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 128";
            this.txtPageAll.Text = null;
            this.txtPageAll.Top = 0F;
            this.txtPageAll.Width = 0.390625F;
            // 
            // txtKAKOU
            // 
            this.txtKAKOU.CanGrow = false;
            this.txtKAKOU.DataField = "KAKOU";
            this.txtKAKOU.Height = 0.1875F;
            this.txtKAKOU.Left = 6.1875F;
            this.txtKAKOU.Name = "txtKAKOU";
            this.txtKAKOU.OutputFormat = resources.GetString("txtKAKOU.OutputFormat");
            this.txtKAKOU.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 1";
            this.txtKAKOU.Text = null;
            this.txtKAKOU.Top = 0.0625F;
            this.txtKAKOU.Width = 0.8125F;
            line6.Height = 0F;
            line6.Left = 0.0625F;
            line6.LineWeight = 1F;
            line6.Name = "line6";
            line6.Top = 1.25F;
            line6.Width = 7.75F;
            line6.X1 = 0.0625F;
            line6.X2 = 7.8125F;
            line6.Y1 = 1.25F;
            line6.Y2 = 1.25F;
            line3.Height = 0F;
            line3.Left = 4F;
            line3.LineWeight = 1F;
            line3.Name = "line3";
            line3.Top = 0.5F;
            line3.Width = 3.8125F;
            line3.X1 = 4F;
            line3.X2 = 7.8125F;
            line3.Y1 = 0.5F;
            line3.Y2 = 0.5F;
            line33.Height = 0.1875F;
            line33.Left = 4.5625F;
            line33.LineWeight = 2F;
            line33.Name = "line33";
            line33.Top = 0.8125F;
            line33.Width = 0.125F;
            line33.X1 = 4.6875F;
            line33.X2 = 4.5625F;
            line33.Y1 = 0.8125F;
            line33.Y2 = 1F;
            label1.Height = 0.1874016F;
            label1.HyperLink = null;
            label1.Left = 4.43189F;
            label1.Name = "label1";
            label1.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " white-space: inherit; ddo-char-set: 128; ddo-wrap-mode: inherit";
            label1.Text = "ユニック指定:";
            label1.Top = 1.054724F;
            label1.Width = 0.8625984F;
            shape1.Height = 0.1870079F;
            shape1.Left = 5.374804F;
            shape1.Name = "shape1";
            shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            shape1.Tag = "";
            shape1.Top = 1.055118F;
            shape1.Width = 0.1874013F;
            label2.Height = 0.1875F;
            label2.HyperLink = null;
            label2.Left = 5.392913F;
            label2.Name = "label2";
            label2.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 128";
            label2.Text = "無";
            label2.Top = 1.055118F;
            label2.Width = 0.1458664F;
            shape2.Height = 0.1870079F;
            shape2.Left = 5.831496F;
            shape2.Name = "shape2";
            shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            shape2.Tag = "";
            shape2.Top = 1.055118F;
            shape2.Width = 0.1874012F;
            label3.Height = 0.1875F;
            label3.HyperLink = null;
            label3.Left = 5.843701F;
            label3.Name = "label3";
            label3.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 128";
            label3.Text = "有";
            label3.Top = 1.055118F;
            label3.Width = 0.1561022F;
            label4.Height = 0.1875F;
            label4.HyperLink = null;
            label4.Left = 5.647244F;
            label4.Name = "label4";
            label4.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom;" +
                " white-space: nowrap; ddo-char-set: 128; ddo-font-vertical: none";
            label4.Text = "•";
            label4.Top = 1.055118F;
            label4.Width = 0.09350395F;
            // 
            // grpKakouNoFooter
            // 
            this.grpKakouNoFooter.Height = 0F;
            this.grpKakouNoFooter.Name = "grpKakouNoFooter";
            this.grpKakouNoFooter.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.After;
            // 
            // RptKakouDetail_Loss
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.843668F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.grpKakouNoHeader);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.grpKakouNoFooter);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Bla" +
                        "ck; font-family: MS UI Gothic; ddo-char-set: 128", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(this.RptKakouDetail_FetchData);
            this.ReportStart += new System.EventHandler(this.RptKakouDetail_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.picSharp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMakingu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHanti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAD02036)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHonsu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRevisedProof)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInputChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReception)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAD01037)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKensu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTeiJyuuryou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTantou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTelName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuiBig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInstallationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHinsuName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHannyuuBi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKakou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZenekon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContractorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMarking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHanti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuiSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldPersonnel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuilding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndustrialDistrict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKouku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommentName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHonsu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRowNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHinsu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHannyuuTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKAKOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMakingu;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtComment;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHanti;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAD02036;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHonsu;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLength;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtRowNo;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMaterial;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKei;
        private GrapeCity.ActiveReports.SectionReportModel.Line line38;
        private GrapeCity.ActiveReports.SectionReportModel.Line line39;
        private GrapeCity.ActiveReports.SectionReportModel.Line line40;
        private GrapeCity.ActiveReports.SectionReportModel.Line line52;
        private GrapeCity.ActiveReports.SectionReportModel.Line line53;
        private GrapeCity.ActiveReports.SectionReportModel.Line line54;
        private GrapeCity.ActiveReports.SectionReportModel.Line line55;
        private GrapeCity.ActiveReports.SectionReportModel.Line line56;
        /// <summary>
        /// The fifteen lblXY labels are looked up by name "lblXY" + number in the handlers, so
        /// renaming one breaks positioning and hiding.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY4;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY3;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY5;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY6;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY7;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY8;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY9;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY10;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY11;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY12;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY13;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY14;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY15;
        private GrapeCity.ActiveReports.SectionReportModel.Line line21;
        private GrapeCity.ActiveReports.SectionReportModel.Line line22;
        private GrapeCity.ActiveReports.SectionReportModel.Line line23;
        private GrapeCity.ActiveReports.SectionReportModel.Line line24;
        private GrapeCity.ActiveReports.SectionReportModel.Line line25;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader grpKakouNoHeader;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter grpKakouNoFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHanti;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBuiSmall;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblComment;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFloor;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTantou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTitle;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPageCount;
        private GrapeCity.ActiveReports.SectionReportModel.Line line72;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblGenba;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBuiBig;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInstallationDate;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHannyuuBi;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFieldPersonnel;
        private GrapeCity.ActiveReports.SectionReportModel.Line line73;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRegion;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBuilding;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblIndustrialDistrict;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKouku;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKai;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCommentName;
        private GrapeCity.ActiveReports.SectionReportModel.Line line6;
        private GrapeCity.ActiveReports.SectionReportModel.Line line7;
        private GrapeCity.ActiveReports.SectionReportModel.Line line58;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHonsu;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRowNo;
        private GrapeCity.ActiveReports.SectionReportModel.Line line14;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMaterial;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKei;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLength;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblShape;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCom;
        private GrapeCity.ActiveReports.SectionReportModel.Line Yline1;
        private GrapeCity.ActiveReports.SectionReportModel.Line line51;
        private GrapeCity.ActiveReports.SectionReportModel.Line line15;
        private GrapeCity.ActiveReports.SectionReportModel.Line line27;
        private GrapeCity.ActiveReports.SectionReportModel.Line line28;
        private GrapeCity.ActiveReports.SectionReportModel.Line line29;
        private GrapeCity.ActiveReports.SectionReportModel.Line line16;
        private GrapeCity.ActiveReports.SectionReportModel.Line line17;
        private GrapeCity.ActiveReports.SectionReportModel.Line line18;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMarking;
        private GrapeCity.ActiveReports.SectionReportModel.Line line2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line3;
        private GrapeCity.ActiveReports.SectionReportModel.Line line26;
        private GrapeCity.ActiveReports.SectionReportModel.Line line30;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblWeight;
        private GrapeCity.ActiveReports.SectionReportModel.Line line31;
        private GrapeCity.ActiveReports.SectionReportModel.Line line32;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblContractorName;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtZenekon;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFieldName;
        private GrapeCity.ActiveReports.SectionReportModel.Line line4;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHinsuName;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKakou;
        private GrapeCity.ActiveReports.SectionReportModel.Line line5;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTelName;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblNumber;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTeiJyuuryou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblReception;
        private GrapeCity.ActiveReports.SectionReportModel.Line line8;
        private GrapeCity.ActiveReports.SectionReportModel.Line line9;
        private GrapeCity.ActiveReports.SectionReportModel.Line line10;
        private GrapeCity.ActiveReports.SectionReportModel.Line line11;
        private GrapeCity.ActiveReports.SectionReportModel.Line line12;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblContents;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInput;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInputChk;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblChk;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRevisedProof;
        private GrapeCity.ActiveReports.SectionReportModel.Line line13;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAD01037;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKensu;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtVar;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHinsu;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTel;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHannyuuTime;
        private GrapeCity.ActiveReports.SectionReportModel.Line line20;
        /// <summary>
        /// Shows the page total written in ReportStart, which overrides its bound field.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPageAll;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKAKOU;
        private GrapeCity.ActiveReports.SectionReportModel.Line line19;
        private GrapeCity.ActiveReports.SectionReportModel.Line line33;
        /// <summary>
        /// Stretches each row's shape image to 2.0625 × 0.75 inches; the label placement math in
        /// detail_Format and InversionImage uses these dimensions.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Picture picSharp;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picLogo;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        /// <summary>
        /// One of the two markers that FetchData toggles from the AD01040 value; both start visible
        /// per the designer settings.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
    }
}
