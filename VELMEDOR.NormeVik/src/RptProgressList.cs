/*
 * Prints a list of input rows for one site using an unbound ActiveReports section report. The
 * caller sets AM05DC and ProcessDataSet before running the report. ReportStart copies the site
 * values into the page header, and DataInitialize declares the unbound fields. FetchData then
 * walks the INPUTDATA table one row per call through the iCnt cursor and formats each row into
 * those fields. Detail text boxes pick the fields up by DataField name, and the group footer
 * prints grand totals of four numeric columns.
 */
using VELMEDOR.DINServerObject;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// RptProgressList の概要の説明です。
    /// </summary>
    public class RptProgressList : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Rows per page used only by the ProcessDataSet setter to work out the page count.
        /// </summary>
        private const int pageRows = 30;
        /// <summary>
        /// Page count set by the ProcessDataSet setter; it is at least 1, even for an empty table.
        /// </summary>
        private int _pages;
        /// <summary>
        /// Count of rows already handed to the engine, starting at 0; the next row to read is at
        /// index iCnt. Nothing in this class resets it, so an instance yields its rows once.
        /// </summary>
        private int iCnt;
        private System.Data.DataSet _dsProcessData;
        /// <summary>
        /// Row count of INPUTDATA, cached when ProcessDataSet is assigned; FetchData stops when
        /// iCnt reaches it.
        /// </summary>
        private int _detailDataCount;
        /// <summary>
        /// Running sum of detail section heights, in inches, added once per printed detail row.
        /// </summary>
        private float SectionHeightTotal=0;
        /// <summary>
        /// Source of the site values shown in the page header; it must be set before the report
        /// starts, because ReportStart reads it without a null check.
        /// </summary>
        private AM05GENBDC _am05DC;
        /// <summary>
        /// Designer-created sections and controls, built and placed by InitializeComponent.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblProgress;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCreateDate;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCreateDate;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPage;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPageNo;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblGanba;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtGanba;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTou;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTou;
        private GrapeCity.ActiveReports.SectionReportModel.Line line9;
        private GrapeCity.ActiveReports.SectionReportModel.Line line2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line3;
        private GrapeCity.ActiveReports.SectionReportModel.Line line4;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInputDate;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKind;
        private GrapeCity.ActiveReports.SectionReportModel.Line line5;
        private GrapeCity.ActiveReports.SectionReportModel.Line line6;
        private GrapeCity.ActiveReports.SectionReportModel.Line line7;
        private GrapeCity.ActiveReports.SectionReportModel.Line line8;
        private GrapeCity.ActiveReports.SectionReportModel.Line line10;
        private GrapeCity.ActiveReports.SectionReportModel.Line line11;
        private GrapeCity.ActiveReports.SectionReportModel.Line line12;
        private GrapeCity.ActiveReports.SectionReportModel.Line line14;
        private GrapeCity.ActiveReports.SectionReportModel.Line line15;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKakouMethod;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHannyuubi;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKouku;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKai;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBui;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBikou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblWeight;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMail;
        private GrapeCity.ActiveReports.SectionReportModel.Line line16;
        private GrapeCity.ActiveReports.SectionReportModel.Line line17;
        private GrapeCity.ActiveReports.SectionReportModel.Line line18;
        private GrapeCity.ActiveReports.SectionReportModel.Line line65;
        private GrapeCity.ActiveReports.SectionReportModel.Line line19;
        private GrapeCity.ActiveReports.SectionReportModel.Line line20;
        private GrapeCity.ActiveReports.SectionReportModel.Line line21;
        private GrapeCity.ActiveReports.SectionReportModel.Line line22;
        private GrapeCity.ActiveReports.SectionReportModel.Line line23;
        private GrapeCity.ActiveReports.SectionReportModel.Line line24;
        private GrapeCity.ActiveReports.SectionReportModel.Line line25;
        private GrapeCity.ActiveReports.SectionReportModel.Line line26;
        private GrapeCity.ActiveReports.SectionReportModel.Line line27;
        private GrapeCity.ActiveReports.SectionReportModel.Line line28;
        private GrapeCity.ActiveReports.SectionReportModel.Line line29;
        private GrapeCity.ActiveReports.SectionReportModel.Line line30;
        private GrapeCity.ActiveReports.SectionReportModel.Line line31;
        private GrapeCity.ActiveReports.SectionReportModel.Line line32;
        private GrapeCity.ActiveReports.SectionReportModel.Line line33;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAll;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAD01017_2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAD01017_3;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblUpdateDate;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtInputDate;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKind;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKakouMethod;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHannyuubi;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKouku;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKai;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtBui;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtBikou;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtWeight;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAll;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAD01017_3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAD01017_2;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtUpdateDate;
        private GrapeCity.ActiveReports.SectionReportModel.Line line13;
        private GrapeCity.ActiveReports.SectionReportModel.Line line34;
        private GrapeCity.ActiveReports.SectionReportModel.Label txtGoukei;
        private GrapeCity.ActiveReports.SectionReportModel.Line line36;
        private GrapeCity.ActiveReports.SectionReportModel.Line line37;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotal;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeader1;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter1;
        private GrapeCity.ActiveReports.SectionReportModel.Line line35;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Line line38;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox1;
        private GrapeCity.ActiveReports.SectionReportModel.Line line39;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line40;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line41;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox3;
        private GrapeCity.ActiveReports.SectionReportModel.Line line42;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private GrapeCity.ActiveReports.SectionReportModel.Line line44;
        private GrapeCity.ActiveReports.SectionReportModel.Line line43;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox4;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox5;
        private GrapeCity.ActiveReports.SectionReportModel.Line line45;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox7;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox6;
        private GrapeCity.ActiveReports.SectionReportModel.Line line47;
        private GrapeCity.ActiveReports.SectionReportModel.Line line48;
        private GrapeCity.ActiveReports.SectionReportModel.Line line46;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.Line line49;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox8;
        /// <summary>
        /// Helper whose ObjectToString, ObjectToInt and ObjectToDateTime calls turn raw DataRow
        /// values into the types FetchData formats.
        /// </summary>
        private NCFrameWork.NCPublicFunction _pFunc = new NCFrameWork.NCPublicFunction();

        /// <summary>
        /// Builds the layout and hooks the event handlers; AM05DC and ProcessDataSet still have to
        /// be assigned before the report runs.
        /// </summary>
        public RptProgressList()
        {
            //
            // 必要なデザイナ サポート
            //
            InitializeComponent();
        }

        /// <summary>
        /// 現場クラス
        /// </summary>
        public AM05GENBDC AM05DC
        {
            get { return _am05DC; }
            set { _am05DC = value; }
        }
        /// <summary>
        /// 工程リストデータセット
        /// </summary>
        public System.Data.DataSet ProcessDataSet
        {
            get { return _dsProcessData; }
            set
            {
                // The setter reads the INPUTDATA table at once, so the assigned DataSet must be
                // non-null and must contain that table, or the Rows access throws.
                _dsProcessData = value;
                _detailDataCount = _dsProcessData.Tables["INPUTDATA"].Rows.Count;
                // Rounds the page count up. For example, 65 rows gives 65 / 30 = 2 with remainder
                // 5, so 3 pages; 30 rows gives 1; 0 rows also gives 1.
                _pages = 1;
                if (_detailDataCount > pageRows)
                {
                    _pages = _detailDataCount / pageRows;
                    if (_detailDataCount % pageRows != 0)
                    {
                        _pages++;
                    }
                }
            }
        }

        /// <summary>
        /// Unbound data source: the engine calls this repeatedly and stops once EOF is true. With 3
        /// rows, calls made with iCnt at 0, 1 and 2 emit rows 0 to 2, and the fourth call sees 3
        /// &lt; 3 fail and sets EOF.
        /// </summary>
        private void RptProgressList_FetchData(object sender, GrapeCity.ActiveReports.SectionReport.FetchEventArgs eArgs)
        {
            // Any exception while reading or converting a row is swallowed, and the handler
            // returns without assigning EOF.
            try
            {
                if (iCnt < _detailDataCount)
                {
                    iCnt = iCnt + 1;

                    // Clears every field first so that values set only conditionally, the
                    // processing-kind name and the three marks, do not carry over from the
                    // previous row.
                    this.Fields["AD01016"].Value = "";
                    this.Fields["AD01012"].Value = "";
                    this.Fields["AD01020"].Value = "";
                    this.Fields["AD01003"].Value = "";
                    this.Fields["AD01006"].Value = "";
                    this.Fields["AD01007"].Value = "";
                    this.Fields["AD01008"].Value = "";
                    this.Fields["AD01019"].Value = "";
                    this.Fields["AD01014"].Value = "";
                    this.Fields["AD01004"].Value = "";
                    this.Fields["AD01015"].Value = "";
                    this.Fields["AD01017_1"].Value = "";
                    this.Fields["AD01017_2"].Value = "";
                    this.Fields["AD01017_3"].Value = "";
                    this.Fields["AD01022"].Value = "";
                    this.Fields["AD01038"].Value = "";
                    this.Fields["AD01039"].Value = "";
                    this.Fields["AD01040"].Value = "";

                    // iCnt was already incremented, so iCnt - 1 is the zero-based index of the row
                    // being emitted.
                    DataRow dr = _dsProcessData.Tables["INPUTDATA"].Rows[iCnt - 1];

                    // Date columns are printed as two-digit year/month/day, for example 24/03/05.
                    this.Fields["AD01016"].Value = _pFunc.ObjectToDateTime(dr["AD01016"]).ToString("yy/MM/dd");
                    // The AD01012 field is filled from the AM30002 column, not from a column of
                    // the same name; the same applies to KAI and BUI below.
                    this.Fields["AD01012"].Value = _pFunc.ObjectToString(dr["AM30002"]).Trim();
                    this.Fields["AD01004"].Value = _pFunc.ObjectToInt(dr["AD01004"]);
                    this.Fields["AD01003"].Value = _pFunc.ObjectToDateTime(dr["AD01003"]).ToString("yy/MM/dd");
                    this.Fields["AD01006"].Value = _pFunc.ObjectToString(dr["AD01006"]).Trim();
                    this.Fields["AD01007"].Value = _pFunc.ObjectToString(dr["KAI"]).Trim();
                    // Joins two columns with " - ", so BUI "C1" and AD01009 "3" show as "C1 - 3".
                    this.Fields["AD01008"].Value = _pFunc.ObjectToString(dr["BUI"]).Trim() +
                                                                               " - " + _pFunc.ObjectToString(dr["AD01009"]).Trim();
                    this.Fields["AD01019"].Value = _pFunc.ObjectToString(dr["AD01019"]).Trim();
                    this.Fields["AD01014"].Value = _pFunc.ObjectToString(dr["AD01014"]).Trim();
                    this.Fields["AD01015"].Value = _pFunc.ObjectToString(dr["AD01015"]).Trim();
                    // The code is trimmed only at the end and upper-cased, so "s " and "S" both
                    // match "S" below.
                    String strKakouKind = _pFunc.ObjectToString(dr["AD01020"]).TrimEnd().ToUpper();
                    String strKakouKindName = "";
                    // Maps the processing-kind code to its display name. Any code not listed,
                    // including an empty one, leaves the name empty.
                    if (strKakouKind == "Z")
                    {
                        strKakouKindName = "在来";
                    }
                    else if (strKakouKind == "S")
                    {
                        strKakouKindName = "精密";
                    }
                    else if (strKakouKind == "Y")
                    {
                        strKakouKindName = "溶接";
                    }
                    else if (strKakouKind == "T")
                    {
                        strKakouKindName = "Tヘッド";
                    }
                    else if (strKakouKind == "ZS")
                    {
                        strKakouKindName = "在来・精密";
                    }
                    else if (strKakouKind == "D")
                    {
                        strKakouKindName = "DBヘッド";
                    }
                    else if (strKakouKind == "E")
                    {
                        strKakouKindName = "EG定着板";
                    }
                    else if (strKakouKind == "F")
                    {
                        strKakouKindName = "FRIP";
                    }
                    this.Fields["AD01020"].Value = strKakouKindName;
                    // The three bits of AD01017 each put this mark in their own column. For
                    // example, value 5 (bits 1 and 4) marks AD01017_1 and AD01017_3 and leaves
                    // AD01017_2 empty.
                    String strMark = "●";

                    // Bit 1 feeds AD01017_1, which is shown by txtAll under the 全 heading.
                    if ((_pFunc.ObjectToInt(dr["AD01017"]) & 0x00000001) > 0)
                    {
                        this.Fields["AD01017_1"].Value = strMark;
                    }
                    // Bit 2 feeds AD01017_2, under the 定 heading.
                    if ((_pFunc.ObjectToInt(dr["AD01017"]) & 0x00000002) > 0)
                    {
                        this.Fields["AD01017_2"].Value = strMark;
                    }
                    // Bit 4 feeds AD01017_3, under the 加 heading.
                    if ((_pFunc.ObjectToInt(dr["AD01017"]) & 0x00000004) > 0)
                    {
                        this.Fields["AD01017_3"].Value = strMark;
                    }

                    this.Fields["AD01022"].Value = _pFunc.ObjectToDateTime(dr["AD01022"]).ToString("yy/MM/dd");
                    this.Fields["AD01038"].Value = _pFunc.ObjectToString(dr["AD01038"]).Trim();
                    this.Fields["AD01039"].Value = _pFunc.ObjectToString(dr["AD01039"]).Trim();
                    this.Fields["AD01040"].Value = _pFunc.ObjectToString(dr["AD01040"]).Trim();

                    // A row was filled, so the engine prints it and asks for the next one.
                    eArgs.EOF = false;
                }
                else
                {
                    eArgs.EOF = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs once before data is fetched. It stamps today's date as yyyy/MM/dd and copies
        /// AM05003 and AM05004 into the header text boxes.
        /// </summary>
        private void RptProgressList_ReportStart(object sender, System.EventArgs e)
        {
            this.txtCreateDate.Text = DateTime.Today.ToString("yyyy/MM/dd");
            this.txtGanba.Text = _am05DC.AM05003;
            this.txtTou.Text = _am05DC.AM05004;
        }

        /// <summary>
        /// Declares every unbound field that FetchData writes and that the detail text boxes name
        /// in DataField. A field written in FetchData but missing here would fail on the Fields
        /// indexer.
        /// </summary>
        private void RptProgressList_DataInitialize(object sender, System.EventArgs e)
        {
            this.Fields.Add("AD01016");
            this.Fields.Add("AD01012");
            this.Fields.Add("AD01020");
            this.Fields.Add("AD01003");
            this.Fields.Add("AD01004");
            this.Fields.Add("AD01006");
            this.Fields.Add("AD01007");
            this.Fields.Add("AD01008");
            this.Fields.Add("AD01019");
            this.Fields.Add("AD01014");
            this.Fields.Add("AD01015");
            this.Fields.Add("AD01017_1");
            this.Fields.Add("AD01017_2");
            this.Fields.Add("AD01017_3");
            this.Fields.Add("AD01022");
            this.Fields.Add("AD01038");
            this.Fields.Add("AD01039");
            this.Fields.Add("AD01040");
        }

        /// <summary>
        /// Adds one detail height, about 0.198 in, per printed row, so three rows bring
        /// SectionHeightTotal to about 0.594.
        /// </summary>
        private void detail_BeforePrint(object sender, System.EventArgs e)
        {
            SectionHeightTotal += this.detail.Height;
        }

        /// <summary>
        /// Hooked to the zero-height page footer's Format event; its body is empty, so the footer
        /// is left as designed.
        /// </summary>
        private void pageFooter_Format(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Hooked to the detail Format event; its body is empty, so rows keep the designer layout.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in this order: page header (title, creation date, page count, site,
        /// building, column headings), an empty group header, a fixed-height detail row bound to
        /// the unbound fields, and a group footer with GrandTotal boxes for AD01015, AD01014,
        /// AD01039 and AD01038. It also hooks FetchData, ReportStart and DataInitialize, and sets
        /// A4 page settings.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptProgressList));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAll = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAD01017_2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAD01017_3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMail = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line14 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblBui = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKai = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKouku = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHannyuubi = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKind = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblUpdateDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblBikou = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblWeight = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKakouMethod = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblInputDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblProgress = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblCreateDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtCreateDate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblPage = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtPageNo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblGanba = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtGanba = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblTou = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtTou = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line9 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line8 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line10 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line11 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line12 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line15 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line16 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line17 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line18 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line65 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line35 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line39 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line42 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line44 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line46 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.textBox8 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox4 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox5 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtUpdateDate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAD01017_3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAD01017_2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAll = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtWeight = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtBikou = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtBui = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKai = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKouku = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHannyuubi = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKakouMethod = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKind = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtInputDate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line19 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line20 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line21 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line22 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line23 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line24 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line25 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line26 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line27 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line28 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line29 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line30 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line31 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line32 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line33 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line38 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line40 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.textBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line43 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line45 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line49 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.line13 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line34 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line36 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line37 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtGoukei = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtTotal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupHeader1 = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.textBox7 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox6 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line41 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line47 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line48 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAD01017_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAD01017_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKouku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHannyuubi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBikou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKakouMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInputDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGanba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGanba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAD01017_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAD01017_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBikou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKouku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHannyuubi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKakouMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoukei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label5,
            this.label1,
            this.lblAll,
            this.lblAD01017_2,
            this.lblAD01017_3,
            this.lblMail,
            this.line14,
            this.lblBui,
            this.lblKai,
            this.lblKouku,
            this.lblHannyuubi,
            this.lblKind,
            this.lblUpdateDate,
            this.lblBikou,
            this.lblWeight,
            this.lblKakouMethod,
            this.lblInputDate,
            this.lblProgress,
            this.line1,
            this.lblCreateDate,
            this.txtCreateDate,
            this.lblPage,
            this.txtPageNo,
            this.lblGanba,
            this.txtGanba,
            this.lblTou,
            this.txtTou,
            this.line9,
            this.line2,
            this.line3,
            this.line4,
            this.line5,
            this.line6,
            this.line7,
            this.line8,
            this.line10,
            this.line11,
            this.line12,
            this.line15,
            this.line16,
            this.line17,
            this.line18,
            this.line65,
            this.line35,
            this.line39,
            this.label2,
            this.line42,
            this.label3,
            this.label4,
            this.line44,
            this.line46});
            this.pageHeader.Height = 1.4375F;
            this.pageHeader.Name = "pageHeader";
            // 
            // label5
            // 
            this.label5.Height = 0.3125984F;
            this.label5.HyperLink = null;
            this.label5.Left = 5.475197F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.label5.Text = "ユ";
            this.label5.Top = 1.076772F;
            this.label5.Width = 0.1692913F;
            // 
            // label1
            // 
            this.label1.Height = 0.3125F;
            this.label1.HyperLink = null;
            this.label1.Left = 1.968504F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.label1.Text = "搬入日";
            this.label1.Top = 1.062598F;
            this.label1.Width = 0.5209155F;
            // 
            // lblAll
            // 
            this.lblAll.Height = 0.1875F;
            this.lblAll.HyperLink = null;
            this.lblAll.Left = 9.842521F;
            this.lblAll.Name = "lblAll";
            this.lblAll.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom";
            this.lblAll.Text = "全";
            this.lblAll.Top = 1.25F;
            this.lblAll.Width = 0.21875F;
            // 
            // lblAD01017_2
            // 
            this.lblAD01017_2.Height = 0.1875F;
            this.lblAD01017_2.HyperLink = null;
            this.lblAD01017_2.Left = 10.0769F;
            this.lblAD01017_2.Name = "lblAD01017_2";
            this.lblAD01017_2.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom";
            this.lblAD01017_2.Text = "定";
            this.lblAD01017_2.Top = 1.25F;
            this.lblAD01017_2.Width = 0.21875F;
            // 
            // lblAD01017_3
            // 
            this.lblAD01017_3.Height = 0.1875F;
            this.lblAD01017_3.HyperLink = null;
            this.lblAD01017_3.Left = 10.29565F;
            this.lblAD01017_3.Name = "lblAD01017_3";
            this.lblAD01017_3.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom";
            this.lblAD01017_3.Text = "加";
            this.lblAD01017_3.Top = 1.25F;
            this.lblAD01017_3.Width = 0.21875F;
            // 
            // lblMail
            // 
            this.lblMail.Height = 0.1875F;
            this.lblMail.HyperLink = null;
            this.lblMail.Left = 9.842669F;
            this.lblMail.Name = "lblMail";
            this.lblMail.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom";
            this.lblMail.Text = "送信状態";
            this.lblMail.Top = 1.0625F;
            this.lblMail.Width = 0.6404762F;
            // 
            // line14
            // 
            this.line14.Height = 0F;
            this.line14.Left = 9.842521F;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 1.25F;
            this.line14.Width = 0.656249F;
            this.line14.X1 = 9.842521F;
            this.line14.X2 = 10.49877F;
            this.line14.Y1 = 1.25F;
            this.line14.Y2 = 1.25F;
            // 
            // lblBui
            // 
            this.lblBui.Height = 0.3125F;
            this.lblBui.HyperLink = null;
            this.lblBui.Left = 4.374804F;
            this.lblBui.Name = "lblBui";
            this.lblBui.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.lblBui.Text = "部位";
            this.lblBui.Top = 1.076772F;
            this.lblBui.Width = 1.096456F;
            // 
            // lblKai
            // 
            this.lblKai.Height = 0.3125F;
            this.lblKai.HyperLink = null;
            this.lblKai.Left = 3.737796F;
            this.lblKai.Name = "lblKai";
            this.lblKai.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.lblKai.Text = "階";
            this.lblKai.Top = 1.076772F;
            this.lblKai.Width = 0.5929139F;
            // 
            // lblKouku
            // 
            this.lblKouku.Height = 0.3125F;
            this.lblKouku.HyperLink = null;
            this.lblKouku.Left = 2.872835F;
            this.lblKouku.Name = "lblKouku";
            this.lblKouku.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.lblKouku.Text = "工区";
            this.lblKouku.Top = 1.076772F;
            this.lblKouku.Width = 0.7874023F;
            // 
            // lblHannyuubi
            // 
            this.lblHannyuubi.Height = 0.3125F;
            this.lblHannyuubi.HyperLink = null;
            this.lblHannyuubi.Left = 2.520866F;
            this.lblHannyuubi.Name = "lblHannyuubi";
            this.lblHannyuubi.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.lblHannyuubi.Text = "搬入時刻";
            this.lblHannyuubi.Top = 1.076772F;
            this.lblHannyuubi.Width = 0.3519683F;
            // 
            // lblKind
            // 
            this.lblKind.Height = 0.3125F;
            this.lblKind.HyperLink = null;
            this.lblKind.Left = 0.609375F;
            this.lblKind.Name = "lblKind";
            this.lblKind.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.lblKind.Text = "品種";
            this.lblKind.Top = 1.0625F;
            this.lblKind.Width = 0.5717273F;
            // 
            // lblUpdateDate
            // 
            this.lblUpdateDate.Height = 0.3125F;
            this.lblUpdateDate.HyperLink = null;
            this.lblUpdateDate.Left = 10.51969F;
            this.lblUpdateDate.Name = "lblUpdateDate";
            this.lblUpdateDate.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.lblUpdateDate.Text = "更新日";
            this.lblUpdateDate.Top = 1.062598F;
            this.lblUpdateDate.Width = 0.5401573F;
            // 
            // lblBikou
            // 
            this.lblBikou.Height = 0.3125F;
            this.lblBikou.HyperLink = null;
            this.lblBikou.Left = 5.669292F;
            this.lblBikou.Name = "lblBikou";
            this.lblBikou.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.lblBikou.Text = "備考";
            this.lblBikou.Top = 1.076772F;
            this.lblBikou.Width = 1.425197F;
            // 
            // lblWeight
            // 
            this.lblWeight.Height = 0.3125F;
            this.lblWeight.HyperLink = null;
            this.lblWeight.Left = 7.837796F;
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.lblWeight.Text = "実長重量(kg)";
            this.lblWeight.Top = 1.076772F;
            this.lblWeight.Width = 0.6536422F;
            // 
            // lblKakouMethod
            // 
            this.lblKakouMethod.Height = 0.3125F;
            this.lblKakouMethod.HyperLink = null;
            this.lblKakouMethod.Left = 1.21811F;
            this.lblKakouMethod.Name = "lblKakouMethod";
            this.lblKakouMethod.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.lblKakouMethod.Text = "加工方法";
            this.lblKakouMethod.Top = 1.076772F;
            this.lblKakouMethod.Width = 0.6874017F;
            // 
            // lblInputDate
            // 
            this.lblInputDate.Height = 0.3125F;
            this.lblInputDate.HyperLink = null;
            this.lblInputDate.Left = 0.01574803F;
            this.lblInputDate.Name = "lblInputDate";
            this.lblInputDate.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.lblInputDate.Text = "入力日";
            this.lblInputDate.Top = 1.062598F;
            this.lblInputDate.Width = 0.5779528F;
            // 
            // lblProgress
            // 
            this.lblProgress.Height = 0.21875F;
            this.lblProgress.HyperLink = null;
            this.lblProgress.Left = 4.40625F;
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Style = "font-size: 14pt; font-weight: bold; text-align: center";
            this.lblProgress.Text = "加工帳一覧表";
            this.lblProgress.Top = 0.0625F;
            this.lblProgress.Width = 1.53125F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 4.375F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.28125F;
            this.line1.Width = 1.5625F;
            this.line1.X1 = 4.375F;
            this.line1.X2 = 5.9375F;
            this.line1.Y1 = 0.28125F;
            this.line1.Y2 = 0.28125F;
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.Height = 0.1875F;
            this.lblCreateDate.HyperLink = null;
            this.lblCreateDate.Left = 0F;
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right";
            this.lblCreateDate.Text = "作成日付：";
            this.lblCreateDate.Top = 0.4375F;
            this.lblCreateDate.Width = 0.6875F;
            // 
            // txtCreateDate
            // 
            this.txtCreateDate.CanGrow = false;
            this.txtCreateDate.Height = 0.1875F;
            this.txtCreateDate.Left = 0.71875F;
            this.txtCreateDate.MultiLine = false;
            this.txtCreateDate.Name = "txtCreateDate";
            this.txtCreateDate.Style = "font-family: ＭＳ 明朝; font-size: 9pt; white-space: nowrap";
            this.txtCreateDate.Text = null;
            this.txtCreateDate.Top = 0.4375F;
            this.txtCreateDate.Width = 0.875F;
            // 
            // lblPage
            // 
            this.lblPage.Height = 0.1875F;
            this.lblPage.HyperLink = null;
            this.lblPage.Left = 9.625F;
            this.lblPage.Name = "lblPage";
            this.lblPage.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right";
            this.lblPage.Text = "ページ：";
            this.lblPage.Top = 0.4375F;
            this.lblPage.Width = 0.5625F;
            // 
            // txtPageNo
            // 
            this.txtPageNo.CanGrow = false;
            this.txtPageNo.Height = 0.1875F;
            this.txtPageNo.Left = 10.1875F;
            this.txtPageNo.Name = "txtPageNo";
            this.txtPageNo.Style = "font-family: ＭＳ 明朝; font-size: 9pt";
            this.txtPageNo.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtPageNo.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.txtPageNo.Text = null;
            this.txtPageNo.Top = 0.4375F;
            this.txtPageNo.Width = 0.4375F;
            // 
            // lblGanba
            // 
            this.lblGanba.Height = 0.1875F;
            this.lblGanba.HyperLink = null;
            this.lblGanba.Left = 0.03125F;
            this.lblGanba.Name = "lblGanba";
            this.lblGanba.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right";
            this.lblGanba.Text = "現場：";
            this.lblGanba.Top = 0.625F;
            this.lblGanba.Width = 0.65625F;
            // 
            // txtGanba
            // 
            this.txtGanba.CanGrow = false;
            this.txtGanba.Height = 0.1875F;
            this.txtGanba.Left = 0.71875F;
            this.txtGanba.MultiLine = false;
            this.txtGanba.Name = "txtGanba";
            this.txtGanba.Style = "font-family: ＭＳ 明朝; font-size: 9pt; white-space: nowrap";
            this.txtGanba.Text = null;
            this.txtGanba.Top = 0.625F;
            this.txtGanba.Width = 3.3125F;
            // 
            // lblTou
            // 
            this.lblTou.Height = 0.1875F;
            this.lblTou.HyperLink = null;
            this.lblTou.Left = 0.03125F;
            this.lblTou.Name = "lblTou";
            this.lblTou.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right";
            this.lblTou.Text = "棟：";
            this.lblTou.Top = 0.8125F;
            this.lblTou.Width = 0.65625F;
            // 
            // txtTou
            // 
            this.txtTou.CanGrow = false;
            this.txtTou.Height = 0.1875F;
            this.txtTou.Left = 0.71875F;
            this.txtTou.MultiLine = false;
            this.txtTou.Name = "txtTou";
            this.txtTou.Style = "font-family: ＭＳ 明朝; font-size: 9pt; white-space: nowrap";
            this.txtTou.Text = null;
            this.txtTou.Top = 0.8125F;
            this.txtTou.Width = 2.53125F;
            // 
            // line9
            // 
            this.line9.Height = 0.375F;
            this.line9.Left = 0F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 1.0625F;
            this.line9.Width = 0F;
            this.line9.X1 = 0F;
            this.line9.X2 = 0F;
            this.line9.Y1 = 1.4375F;
            this.line9.Y2 = 1.0625F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 1.0625F;
            this.line2.Width = 11.0625F;
            this.line2.X1 = 0F;
            this.line2.X2 = 11.0625F;
            this.line2.Y1 = 1.0625F;
            this.line2.Y2 = 1.0625F;
            // 
            // line3
            // 
            this.line3.Height = 0.375F;
            this.line3.Left = 10.51969F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 1.062402F;
            this.line3.Width = 0F;
            this.line3.X1 = 10.51969F;
            this.line3.X2 = 10.51969F;
            this.line3.Y1 = 1.437402F;
            this.line3.Y2 = 1.062402F;
            // 
            // line4
            // 
            this.line4.Height = 0.375F;
            this.line4.Left = 0.5937008F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 1.062402F;
            this.line4.Width = 0F;
            this.line4.X1 = 0.5937008F;
            this.line4.X2 = 0.5937008F;
            this.line4.Y1 = 1.437402F;
            this.line4.Y2 = 1.062402F;
            // 
            // line5
            // 
            this.line5.Height = 0.375F;
            this.line5.Left = 1.181102F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 1.062402F;
            this.line5.Width = 0F;
            this.line5.X1 = 1.181102F;
            this.line5.X2 = 1.181102F;
            this.line5.Y1 = 1.437402F;
            this.line5.Y2 = 1.062402F;
            // 
            // line6
            // 
            this.line6.Height = 0.375F;
            this.line6.Left = 1.905512F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 1.062402F;
            this.line6.Width = 0F;
            this.line6.X1 = 1.905512F;
            this.line6.X2 = 1.905512F;
            this.line6.Y1 = 1.437402F;
            this.line6.Y2 = 1.062402F;
            // 
            // line7
            // 
            this.line7.Height = 0.375F;
            this.line7.Left = 2.505118F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 1.062402F;
            this.line7.Width = 0F;
            this.line7.X1 = 2.505118F;
            this.line7.X2 = 2.505118F;
            this.line7.Y1 = 1.437402F;
            this.line7.Y2 = 1.062402F;
            // 
            // line8
            // 
            this.line8.Height = 0.375F;
            this.line8.Left = 3.700788F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 1.062402F;
            this.line8.Width = 0F;
            this.line8.X1 = 3.700788F;
            this.line8.X2 = 3.700788F;
            this.line8.Y1 = 1.437402F;
            this.line8.Y2 = 1.062402F;
            // 
            // line10
            // 
            this.line10.Height = 0.375F;
            this.line10.Left = 4.330709F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 1.062402F;
            this.line10.Width = 0F;
            this.line10.X1 = 4.330709F;
            this.line10.X2 = 4.330709F;
            this.line10.Y1 = 1.437402F;
            this.line10.Y2 = 1.062402F;
            // 
            // line11
            // 
            this.line11.Height = 0.375F;
            this.line11.Left = 5.6563F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 1.062402F;
            this.line11.Width = 0F;
            this.line11.X1 = 5.6563F;
            this.line11.X2 = 5.6563F;
            this.line11.Y1 = 1.437402F;
            this.line11.Y2 = 1.062402F;
            // 
            // line12
            // 
            this.line12.Height = 0.375F;
            this.line12.Left = 11.0625F;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 1.0625F;
            this.line12.Width = 0F;
            this.line12.X1 = 11.0625F;
            this.line12.X2 = 11.0625F;
            this.line12.Y1 = 1.4375F;
            this.line12.Y2 = 1.0625F;
            // 
            // line15
            // 
            this.line15.Height = 0.375F;
            this.line15.Left = 7.095275F;
            this.line15.LineWeight = 1F;
            this.line15.Name = "line15";
            this.line15.Top = 1.062402F;
            this.line15.Width = 0F;
            this.line15.X1 = 7.095275F;
            this.line15.X2 = 7.095275F;
            this.line15.Y1 = 1.437402F;
            this.line15.Y2 = 1.062402F;
            // 
            // line16
            // 
            this.line16.Height = 0.375F;
            this.line16.Left = 9.842521F;
            this.line16.LineWeight = 1F;
            this.line16.Name = "line16";
            this.line16.Top = 1.0625F;
            this.line16.Width = 0F;
            this.line16.X1 = 9.842521F;
            this.line16.X2 = 9.842521F;
            this.line16.Y1 = 1.4375F;
            this.line16.Y2 = 1.0625F;
            // 
            // line17
            // 
            this.line17.Height = 0.1875F;
            this.line17.Left = 10.28002F;
            this.line17.LineWeight = 1F;
            this.line17.Name = "line17";
            this.line17.Top = 1.25F;
            this.line17.Width = 0F;
            this.line17.X1 = 10.28002F;
            this.line17.X2 = 10.28002F;
            this.line17.Y1 = 1.4375F;
            this.line17.Y2 = 1.25F;
            // 
            // line18
            // 
            this.line18.Height = 0.1875F;
            this.line18.Left = 10.06127F;
            this.line18.LineWeight = 1F;
            this.line18.Name = "line18";
            this.line18.Top = 1.25F;
            this.line18.Width = 0F;
            this.line18.X1 = 10.06127F;
            this.line18.X2 = 10.06127F;
            this.line18.Y1 = 1.4375F;
            this.line18.Y2 = 1.25F;
            // 
            // line65
            // 
            this.line65.Height = 0F;
            this.line65.Left = 0F;
            this.line65.LineWeight = 1F;
            this.line65.Name = "line65";
            this.line65.Top = 1.437402F;
            this.line65.Width = 11.0625F;
            this.line65.X1 = 0F;
            this.line65.X2 = 11.0625F;
            this.line65.Y1 = 1.437402F;
            this.line65.Y2 = 1.437402F;
            // 
            // line35
            // 
            this.line35.Height = 0.375F;
            this.line35.Left = 2.872835F;
            this.line35.LineWeight = 1F;
            this.line35.Name = "line35";
            this.line35.Top = 1.062402F;
            this.line35.Width = 0F;
            this.line35.X1 = 2.872835F;
            this.line35.X2 = 2.872835F;
            this.line35.Y1 = 1.437402F;
            this.line35.Y2 = 1.062402F;
            // 
            // line39
            // 
            this.line39.Height = 0.375F;
            this.line39.Left = 7.803937F;
            this.line39.LineWeight = 1F;
            this.line39.Name = "line39";
            this.line39.Top = 1.062402F;
            this.line39.Width = 0F;
            this.line39.X1 = 7.803937F;
            this.line39.X2 = 7.803937F;
            this.line39.Y1 = 1.437402F;
            this.line39.Y2 = 1.062402F;
            // 
            // label2
            // 
            this.label2.Height = 0.3125F;
            this.label2.HyperLink = null;
            this.label2.Left = 7.116536F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.label2.Text = "定尺重量(kg)";
            this.label2.Top = 1.076772F;
            this.label2.Width = 0.6748033F;
            // 
            // line42
            // 
            this.line42.Height = 0.375F;
            this.line42.Left = 8.503938F;
            this.line42.LineWeight = 1F;
            this.line42.Name = "line42";
            this.line42.Top = 1.062402F;
            this.line42.Width = 0F;
            this.line42.X1 = 8.503938F;
            this.line42.X2 = 8.503938F;
            this.line42.Y1 = 1.437402F;
            this.line42.Y2 = 1.062402F;
            // 
            // label3
            // 
            this.label3.Height = 0.3125F;
            this.label3.HyperLink = null;
            this.label3.Left = 8.507875F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.label3.Text = "定尺重量(集計)(kg)";
            this.label3.Top = 1.076772F;
            this.label3.Width = 0.666142F;
            // 
            // label4
            // 
            this.label4.Height = 0.3125F;
            this.label4.HyperLink = null;
            this.label4.Left = 9.174016F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.label4.Text = "実長重量(集計)(kg)";
            this.label4.Top = 1.076772F;
            this.label4.Width = 0.6748028F;
            // 
            // line44
            // 
            this.line44.Height = 0.375F;
            this.line44.Left = 9.174016F;
            this.line44.LineWeight = 1F;
            this.line44.Name = "line44";
            this.line44.Top = 1.062402F;
            this.line44.Width = 0F;
            this.line44.X1 = 9.174016F;
            this.line44.X2 = 9.174016F;
            this.line44.Y1 = 1.437402F;
            this.line44.Y2 = 1.062402F;
            // 
            // line46
            // 
            this.line46.Height = 0.375F;
            this.line46.Left = 5.47126F;
            this.line46.LineWeight = 1F;
            this.line46.Name = "line46";
            this.line46.Top = 1.062402F;
            this.line46.Width = 0F;
            this.line46.X1 = 5.47126F;
            this.line46.X2 = 5.47126F;
            this.line46.Y1 = 1.437402F;
            this.line46.Y2 = 1.062402F;
            // 
            // detail
            // 
            this.detail.CanGrow = false;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox8,
            this.textBox4,
            this.textBox5,
            this.textBox1,
            this.txtUpdateDate,
            this.txtAD01017_3,
            this.txtAD01017_2,
            this.txtAll,
            this.txtWeight,
            this.txtBikou,
            this.txtBui,
            this.txtKai,
            this.txtKouku,
            this.txtHannyuubi,
            this.txtKakouMethod,
            this.txtKind,
            this.txtInputDate,
            this.line19,
            this.line20,
            this.line21,
            this.line22,
            this.line23,
            this.line24,
            this.line25,
            this.line26,
            this.line27,
            this.line28,
            this.line29,
            this.line30,
            this.line31,
            this.line32,
            this.line33,
            this.line38,
            this.line40,
            this.textBox2,
            this.line43,
            this.line45,
            this.line49});
            this.detail.Height = 0.1979168F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.NewColumn = GrapeCity.ActiveReports.SectionReportModel.NewColumn.Before;
            this.detail.Format += new System.EventHandler(this.detail_Format);
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = "AD01040";
            this.textBox8.Height = 0.1874016F;
            this.textBox8.Left = 5.483071F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; white-space: nowrap";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.1692913F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.DataField = "AD01038";
            this.textBox4.Height = 0.1875F;
            this.textBox4.Left = 9.174016F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.6535435F;
            // 
            // textBox5
            // 
            this.textBox5.CanGrow = false;
            this.textBox5.DataField = "AD01039";
            this.textBox5.Height = 0.1875F;
            this.textBox5.Left = 8.491339F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.6700783F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.DataField = "AD01004";
            this.textBox1.Height = 0.1875F;
            this.textBox1.Left = 2.520866F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; white-space: nowrap";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.3519685F;
            // 
            // txtUpdateDate
            // 
            this.txtUpdateDate.CanGrow = false;
            this.txtUpdateDate.DataField = "AD01022";
            this.txtUpdateDate.Height = 0.1875F;
            this.txtUpdateDate.Left = 10.51969F;
            this.txtUpdateDate.MultiLine = false;
            this.txtUpdateDate.Name = "txtUpdateDate";
            this.txtUpdateDate.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; white-space: nowrap";
            this.txtUpdateDate.Text = null;
            this.txtUpdateDate.Top = 0F;
            this.txtUpdateDate.Width = 0.5401573F;
            // 
            // txtAD01017_3
            // 
            this.txtAD01017_3.CanGrow = false;
            this.txtAD01017_3.DataField = "AD01017_3";
            this.txtAD01017_3.Height = 0.1875F;
            this.txtAD01017_3.Left = 10.32677F;
            this.txtAD01017_3.MultiLine = false;
            this.txtAD01017_3.Name = "txtAD01017_3";
            this.txtAD01017_3.Style = "font-family: ＭＳ 明朝; font-size: 9pt; vertical-align: bottom; white-space: nowrap";
            this.txtAD01017_3.Text = null;
            this.txtAD01017_3.Top = 0F;
            this.txtAD01017_3.Width = 0.1875F;
            // 
            // txtAD01017_2
            // 
            this.txtAD01017_2.CanGrow = false;
            this.txtAD01017_2.DataField = "AD01017_2";
            this.txtAD01017_2.Height = 0.1875F;
            this.txtAD01017_2.Left = 10.07874F;
            this.txtAD01017_2.MultiLine = false;
            this.txtAD01017_2.Name = "txtAD01017_2";
            this.txtAD01017_2.Style = "font-family: ＭＳ 明朝; font-size: 9pt; vertical-align: bottom; white-space: nowrap";
            this.txtAD01017_2.Text = null;
            this.txtAD01017_2.Top = 0F;
            this.txtAD01017_2.Width = 0.15625F;
            // 
            // txtAll
            // 
            this.txtAll.CanGrow = false;
            this.txtAll.DataField = "AD01017_1";
            this.txtAll.Height = 0.1875F;
            this.txtAll.Left = 9.866536F;
            this.txtAll.MultiLine = false;
            this.txtAll.Name = "txtAll";
            this.txtAll.Style = "font-family: ＭＳ 明朝; font-size: 9pt; vertical-align: bottom; white-space: nowrap";
            this.txtAll.Text = null;
            this.txtAll.Top = 0F;
            this.txtAll.Width = 0.15625F;
            // 
            // txtWeight
            // 
            this.txtWeight.CanGrow = false;
            this.txtWeight.DataField = "AD01014";
            this.txtWeight.Height = 0.1875F;
            this.txtWeight.Left = 7.837796F;
            this.txtWeight.MultiLine = false;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.OutputFormat = resources.GetString("txtWeight.OutputFormat");
            this.txtWeight.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap";
            this.txtWeight.Text = null;
            this.txtWeight.Top = 0F;
            this.txtWeight.Width = 0.6323814F;
            // 
            // txtBikou
            // 
            this.txtBikou.CanGrow = false;
            this.txtBikou.DataField = "AD01019";
            this.txtBikou.Height = 0.1875F;
            this.txtBikou.Left = 5.691339F;
            this.txtBikou.MultiLine = false;
            this.txtBikou.Name = "txtBikou";
            this.txtBikou.Style = "font-family: ＭＳ 明朝; font-size: 9pt; vertical-align: bottom; white-space: nowrap";
            this.txtBikou.Text = null;
            this.txtBikou.Top = 0F;
            this.txtBikou.Width = 1.395276F;
            // 
            // txtBui
            // 
            this.txtBui.CanGrow = false;
            this.txtBui.DataField = "AD01008";
            this.txtBui.Height = 0.1875F;
            this.txtBui.Left = 4.374804F;
            this.txtBui.MultiLine = false;
            this.txtBui.Name = "txtBui";
            this.txtBui.Style = "font-family: ＭＳ 明朝; font-size: 9pt; vertical-align: bottom; white-space: nowrap";
            this.txtBui.Text = null;
            this.txtBui.Top = 0F;
            this.txtBui.Width = 1.096456F;
            // 
            // txtKai
            // 
            this.txtKai.CanGrow = false;
            this.txtKai.DataField = "AD01007";
            this.txtKai.Height = 0.1875F;
            this.txtKai.Left = 3.737796F;
            this.txtKai.MultiLine = false;
            this.txtKai.Name = "txtKai";
            this.txtKai.Style = "font-family: ＭＳ 明朝; font-size: 9pt; vertical-align: bottom; white-space: nowrap";
            this.txtKai.Text = null;
            this.txtKai.Top = 0F;
            this.txtKai.Width = 0.5929136F;
            // 
            // txtKouku
            // 
            this.txtKouku.CanGrow = false;
            this.txtKouku.DataField = "AD01006";
            this.txtKouku.Height = 0.1875F;
            this.txtKouku.Left = 2.913386F;
            this.txtKouku.MultiLine = false;
            this.txtKouku.Name = "txtKouku";
            this.txtKouku.Style = "font-family: ＭＳ 明朝; font-size: 9pt; vertical-align: bottom; white-space: nowrap";
            this.txtKouku.Text = null;
            this.txtKouku.Top = 0.01417323F;
            this.txtKouku.Width = 0.7874014F;
            // 
            // txtHannyuubi
            // 
            this.txtHannyuubi.CanGrow = false;
            this.txtHannyuubi.DataField = "AD01003";
            this.txtHannyuubi.Height = 0.1875F;
            this.txtHannyuubi.Left = 1.968504F;
            this.txtHannyuubi.MultiLine = false;
            this.txtHannyuubi.Name = "txtHannyuubi";
            this.txtHannyuubi.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; white-space: nowrap";
            this.txtHannyuubi.Text = null;
            this.txtHannyuubi.Top = 0F;
            this.txtHannyuubi.Width = 0.5208664F;
            // 
            // txtKakouMethod
            // 
            this.txtKakouMethod.CanGrow = false;
            this.txtKakouMethod.DataField = "AD01020";
            this.txtKakouMethod.Height = 0.1875F;
            this.txtKakouMethod.Left = 1.21811F;
            this.txtKakouMethod.MultiLine = false;
            this.txtKakouMethod.Name = "txtKakouMethod";
            this.txtKakouMethod.Style = "font-family: ＭＳ 明朝; font-size: 9pt; vertical-align: bottom; white-space: nowrap";
            this.txtKakouMethod.Text = null;
            this.txtKakouMethod.Top = 0F;
            this.txtKakouMethod.Width = 0.6874016F;
            // 
            // txtKind
            // 
            this.txtKind.CanGrow = false;
            this.txtKind.DataField = "AD01012";
            this.txtKind.Height = 0.1875F;
            this.txtKind.Left = 0.640625F;
            this.txtKind.MultiLine = false;
            this.txtKind.Name = "txtKind";
            this.txtKind.Style = "font-family: ＭＳ 明朝; font-size: 9pt; vertical-align: bottom; white-space: nowrap";
            this.txtKind.Text = null;
            this.txtKind.Top = 0F;
            this.txtKind.Width = 0.5404774F;
            // 
            // txtInputDate
            // 
            this.txtInputDate.CanGrow = false;
            this.txtInputDate.DataField = "AD01016";
            this.txtInputDate.Height = 0.1875F;
            this.txtInputDate.Left = 0F;
            this.txtInputDate.Name = "txtInputDate";
            this.txtInputDate.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom";
            this.txtInputDate.Text = null;
            this.txtInputDate.Top = 0F;
            this.txtInputDate.Width = 0.5937008F;
            // 
            // line19
            // 
            this.line19.AnchorBottom = true;
            this.line19.Height = 0.1875F;
            this.line19.Left = 0F;
            this.line19.LineWeight = 1F;
            this.line19.Name = "line19";
            this.line19.Top = 0F;
            this.line19.Width = 0F;
            this.line19.X1 = 0F;
            this.line19.X2 = 0F;
            this.line19.Y1 = 0.1875F;
            this.line19.Y2 = 0F;
            // 
            // line20
            // 
            this.line20.Height = 0F;
            this.line20.Left = 0F;
            this.line20.LineWeight = 1F;
            this.line20.Name = "line20";
            this.line20.Top = 0.1874016F;
            this.line20.Width = 11.06F;
            this.line20.X1 = 0F;
            this.line20.X2 = 11.06F;
            this.line20.Y1 = 0.1874016F;
            this.line20.Y2 = 0.1874016F;
            // 
            // line21
            // 
            this.line21.AnchorBottom = true;
            this.line21.Height = 0.1875F;
            this.line21.Left = 11.0625F;
            this.line21.LineWeight = 1F;
            this.line21.Name = "line21";
            this.line21.Top = 0F;
            this.line21.Width = 0F;
            this.line21.X1 = 11.0625F;
            this.line21.X2 = 11.0625F;
            this.line21.Y1 = 0.1875F;
            this.line21.Y2 = 0F;
            // 
            // line22
            // 
            this.line22.AnchorBottom = true;
            this.line22.Height = 0.1875F;
            this.line22.Left = 0.59375F;
            this.line22.LineWeight = 1F;
            this.line22.Name = "line22";
            this.line22.Top = 0F;
            this.line22.Width = 0F;
            this.line22.X1 = 0.59375F;
            this.line22.X2 = 0.59375F;
            this.line22.Y1 = 0.1875F;
            this.line22.Y2 = 0F;
            // 
            // line23
            // 
            this.line23.AnchorBottom = true;
            this.line23.Height = 0.1875F;
            this.line23.Left = 1.181102F;
            this.line23.LineWeight = 1F;
            this.line23.Name = "line23";
            this.line23.Top = 0F;
            this.line23.Width = 0F;
            this.line23.X1 = 1.181102F;
            this.line23.X2 = 1.181102F;
            this.line23.Y1 = 0.1875F;
            this.line23.Y2 = 0F;
            // 
            // line24
            // 
            this.line24.AnchorBottom = true;
            this.line24.Height = 0.1875F;
            this.line24.Left = 1.905512F;
            this.line24.LineWeight = 1F;
            this.line24.Name = "line24";
            this.line24.Top = 0F;
            this.line24.Width = 0F;
            this.line24.X1 = 1.905512F;
            this.line24.X2 = 1.905512F;
            this.line24.Y1 = 0.1875F;
            this.line24.Y2 = 0F;
            // 
            // line25
            // 
            this.line25.AnchorBottom = true;
            this.line25.Height = 0.1875F;
            this.line25.Left = 2.505118F;
            this.line25.LineWeight = 1F;
            this.line25.Name = "line25";
            this.line25.Top = 0F;
            this.line25.Width = 0F;
            this.line25.X1 = 2.505118F;
            this.line25.X2 = 2.505118F;
            this.line25.Y1 = 0.1875F;
            this.line25.Y2 = 0F;
            // 
            // line26
            // 
            this.line26.AnchorBottom = true;
            this.line26.Height = 0.1875F;
            this.line26.Left = 3.700788F;
            this.line26.LineWeight = 1F;
            this.line26.Name = "line26";
            this.line26.Top = 0F;
            this.line26.Width = 0F;
            this.line26.X1 = 3.700788F;
            this.line26.X2 = 3.700788F;
            this.line26.Y1 = 0.1875F;
            this.line26.Y2 = 0F;
            // 
            // line27
            // 
            this.line27.AnchorBottom = true;
            this.line27.Height = 0.1875F;
            this.line27.Left = 4.330709F;
            this.line27.LineWeight = 1F;
            this.line27.Name = "line27";
            this.line27.Top = 0F;
            this.line27.Width = 0F;
            this.line27.X1 = 4.330709F;
            this.line27.X2 = 4.330709F;
            this.line27.Y1 = 0.1875F;
            this.line27.Y2 = 0F;
            // 
            // line28
            // 
            this.line28.AnchorBottom = true;
            this.line28.Height = 0.1875F;
            this.line28.Left = 5.6563F;
            this.line28.LineWeight = 1F;
            this.line28.Name = "line28";
            this.line28.Top = 0F;
            this.line28.Width = 0F;
            this.line28.X1 = 5.6563F;
            this.line28.X2 = 5.6563F;
            this.line28.Y1 = 0.1875F;
            this.line28.Y2 = 0F;
            // 
            // line29
            // 
            this.line29.AnchorBottom = true;
            this.line29.Height = 0.1875F;
            this.line29.Left = 7.095276F;
            this.line29.LineWeight = 1F;
            this.line29.Name = "line29";
            this.line29.Top = 0F;
            this.line29.Width = 0F;
            this.line29.X1 = 7.095276F;
            this.line29.X2 = 7.095276F;
            this.line29.Y1 = 0.1875F;
            this.line29.Y2 = 0F;
            // 
            // line30
            // 
            this.line30.AnchorBottom = true;
            this.line30.Height = 0.1875F;
            this.line30.Left = 9.842521F;
            this.line30.LineWeight = 1F;
            this.line30.Name = "line30";
            this.line30.Top = 0F;
            this.line30.Width = 0F;
            this.line30.X1 = 9.842521F;
            this.line30.X2 = 9.842521F;
            this.line30.Y1 = 0.1875F;
            this.line30.Y2 = 0F;
            // 
            // line31
            // 
            this.line31.AnchorBottom = true;
            this.line31.Height = 0.1875F;
            this.line31.Left = 10.27992F;
            this.line31.LineWeight = 1F;
            this.line31.Name = "line31";
            this.line31.Top = 0F;
            this.line31.Width = 0F;
            this.line31.X1 = 10.27992F;
            this.line31.X2 = 10.27992F;
            this.line31.Y1 = 0.1875F;
            this.line31.Y2 = 0F;
            // 
            // line32
            // 
            this.line32.AnchorBottom = true;
            this.line32.Height = 0.1875F;
            this.line32.Left = 10.06142F;
            this.line32.LineWeight = 1F;
            this.line32.Name = "line32";
            this.line32.Top = 0F;
            this.line32.Width = 0F;
            this.line32.X1 = 10.06142F;
            this.line32.X2 = 10.06142F;
            this.line32.Y1 = 0.1875F;
            this.line32.Y2 = 0F;
            // 
            // line33
            // 
            this.line33.AnchorBottom = true;
            this.line33.Height = 0.1875F;
            this.line33.Left = 10.51969F;
            this.line33.LineWeight = 1F;
            this.line33.Name = "line33";
            this.line33.Top = 0F;
            this.line33.Width = 0F;
            this.line33.X1 = 10.51969F;
            this.line33.X2 = 10.51969F;
            this.line33.Y1 = 0.1875F;
            this.line33.Y2 = 0F;
            // 
            // line38
            // 
            this.line38.AnchorBottom = true;
            this.line38.Height = 0.1875F;
            this.line38.Left = 2.872835F;
            this.line38.LineWeight = 1F;
            this.line38.Name = "line38";
            this.line38.Top = 0F;
            this.line38.Width = 0F;
            this.line38.X1 = 2.872835F;
            this.line38.X2 = 2.872835F;
            this.line38.Y1 = 0.1875F;
            this.line38.Y2 = 0F;
            // 
            // line40
            // 
            this.line40.AnchorBottom = true;
            this.line40.Height = 0.1875F;
            this.line40.Left = 7.803937F;
            this.line40.LineWeight = 1F;
            this.line40.Name = "line40";
            this.line40.Top = 0F;
            this.line40.Width = 0F;
            this.line40.X1 = 7.803937F;
            this.line40.X2 = 7.803937F;
            this.line40.Y1 = 0.1875F;
            this.line40.Y2 = 0F;
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.DataField = "AD01015";
            this.textBox2.Height = 0.1811024F;
            this.textBox2.Left = 7.137795F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.6535435F;
            // 
            // line43
            // 
            this.line43.AnchorBottom = true;
            this.line43.Height = 0.1875F;
            this.line43.Left = 8.503938F;
            this.line43.LineWeight = 1F;
            this.line43.Name = "line43";
            this.line43.Top = 0F;
            this.line43.Width = 0F;
            this.line43.X1 = 8.503938F;
            this.line43.X2 = 8.503938F;
            this.line43.Y1 = 0.1875F;
            this.line43.Y2 = 0F;
            // 
            // line45
            // 
            this.line45.AnchorBottom = true;
            this.line45.Height = 0.1875F;
            this.line45.Left = 9.174016F;
            this.line45.LineWeight = 1F;
            this.line45.Name = "line45";
            this.line45.Top = 0F;
            this.line45.Width = 0F;
            this.line45.X1 = 9.174016F;
            this.line45.X2 = 9.174016F;
            this.line45.Y1 = 0.1875F;
            this.line45.Y2 = 0F;
            // 
            // line49
            // 
            this.line49.AnchorBottom = true;
            this.line49.Height = 0.1875F;
            this.line49.Left = 5.47126F;
            this.line49.LineWeight = 1F;
            this.line49.Name = "line49";
            this.line49.Top = 0F;
            this.line49.Width = 0F;
            this.line49.X1 = 5.47126F;
            this.line49.X2 = 5.47126F;
            this.line49.Y1 = 0.1875F;
            this.line49.Y2 = 0F;
            // 
            // pageFooter
            // 
            this.pageFooter.CanGrow = false;
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // line13
            // 
            this.line13.AnchorBottom = true;
            this.line13.Height = 0.1875F;
            this.line13.Left = 7.094489F;
            this.line13.LineWeight = 1F;
            this.line13.Name = "line13";
            this.line13.Top = 0F;
            this.line13.Width = 0F;
            this.line13.X1 = 7.094489F;
            this.line13.X2 = 7.094489F;
            this.line13.Y1 = 0.1875F;
            this.line13.Y2 = 0F;
            // 
            // line34
            // 
            this.line34.Height = 0F;
            this.line34.Left = 5.830316F;
            this.line34.LineWeight = 1F;
            this.line34.Name = "line34";
            this.line34.Top = 0.1889764F;
            this.line34.Width = 4.018504F;
            this.line34.X1 = 5.830316F;
            this.line34.X2 = 9.84882F;
            this.line34.Y1 = 0.1889764F;
            this.line34.Y2 = 0.1889764F;
            // 
            // line36
            // 
            this.line36.AnchorBottom = true;
            this.line36.Height = 0.1875F;
            this.line36.Left = 7.803937F;
            this.line36.LineWeight = 1F;
            this.line36.Name = "line36";
            this.line36.Top = 0F;
            this.line36.Width = 0F;
            this.line36.X1 = 7.803937F;
            this.line36.X2 = 7.803937F;
            this.line36.Y1 = 0.1875F;
            this.line36.Y2 = 0F;
            // 
            // line37
            // 
            this.line37.AnchorBottom = true;
            this.line37.Height = 0.1875F;
            this.line37.Left = 8.503938F;
            this.line37.LineWeight = 1F;
            this.line37.Name = "line37";
            this.line37.Top = 0F;
            this.line37.Width = 0F;
            this.line37.X1 = 8.503938F;
            this.line37.X2 = 8.503938F;
            this.line37.Y1 = 0.1875F;
            this.line37.Y2 = 0F;
            // 
            // txtGoukei
            // 
            this.txtGoukei.Height = 0.1875F;
            this.txtGoukei.HyperLink = null;
            this.txtGoukei.Left = 5.830316F;
            this.txtGoukei.Name = "txtGoukei";
            this.txtGoukei.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle";
            this.txtGoukei.Text = "【 合\u3000\u3000計 】";
            this.txtGoukei.Top = 0F;
            this.txtGoukei.Width = 1.243307F;
            // 
            // txtTotal
            // 
            this.txtTotal.CanGrow = false;
            this.txtTotal.DataField = "AD01014";
            this.txtTotal.Height = 0.1875F;
            this.txtTotal.Left = 7.859056F;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.OutputFormat = resources.GetString("txtTotal.OutputFormat");
            this.txtTotal.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap";
            this.txtTotal.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.txtTotal.Text = "999999";
            this.txtTotal.Top = 0F;
            this.txtTotal.Width = 0.6323814F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Height = 0F;
            this.groupHeader1.KeepTogether = true;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox7,
            this.textBox6,
            this.txtGoukei,
            this.textBox3,
            this.line13,
            this.txtTotal,
            this.line36,
            this.line37,
            this.line34,
            this.line41,
            this.line47,
            this.line48});
            this.groupFooter1.Height = 0.1996528F;
            this.groupFooter1.KeepTogether = true;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox7
            // 
            this.textBox7.CanGrow = false;
            this.textBox7.DataField = "AD01038";
            this.textBox7.Height = 0.1875F;
            this.textBox7.Left = 9.210237F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap";
            this.textBox7.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.textBox7.Text = "999999";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.6173229F;
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.DataField = "AD01039";
            this.textBox6.Height = 0.1875F;
            this.textBox6.Left = 8.507874F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap";
            this.textBox6.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.textBox6.Text = "999999";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.6535444F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = "AD01015";
            this.textBox3.Height = 0.1875F;
            this.textBox3.Left = 7.159056F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap";
            this.textBox3.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.textBox3.Text = "999999";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.6322832F;
            // 
            // line41
            // 
            this.line41.AnchorBottom = true;
            this.line41.Height = 0.1875F;
            this.line41.Left = 5.830316F;
            this.line41.LineWeight = 1F;
            this.line41.Name = "line41";
            this.line41.Top = 0F;
            this.line41.Width = 0F;
            this.line41.X1 = 5.830316F;
            this.line41.X2 = 5.830316F;
            this.line41.Y1 = 0.1875F;
            this.line41.Y2 = 0F;
            // 
            // line47
            // 
            this.line47.AnchorBottom = true;
            this.line47.Height = 0.1875F;
            this.line47.Left = 9.174016F;
            this.line47.LineWeight = 1F;
            this.line47.Name = "line47";
            this.line47.Top = 0F;
            this.line47.Width = 0F;
            this.line47.X1 = 9.174016F;
            this.line47.X2 = 9.174016F;
            this.line47.Y1 = 0.1875F;
            this.line47.Y2 = 0F;
            // 
            // line48
            // 
            this.line48.AnchorBottom = true;
            this.line48.Height = 0.1875F;
            this.line48.Left = 9.842521F;
            this.line48.LineWeight = 1F;
            this.line48.Name = "line48";
            this.line48.Top = 0F;
            this.line48.Width = 0F;
            this.line48.X1 = 9.842521F;
            this.line48.X2 = 9.842521F;
            this.line48.Y1 = 0.1875F;
            this.line48.Y2 = 0F;
            // 
            // RptProgressList
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 11.07813F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; font-family: MS UI Gothic; ddo-char-set: 128", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(this.RptProgressList_FetchData);
            this.ReportStart += new System.EventHandler(this.RptProgressList_ReportStart);
            this.DataInitialize += new System.EventHandler(this.RptProgressList_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAD01017_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAD01017_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKouku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHannyuubi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBikou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKakouMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInputDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGanba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGanba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAD01017_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAD01017_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBikou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKouku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHannyuubi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKakouMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoukei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
