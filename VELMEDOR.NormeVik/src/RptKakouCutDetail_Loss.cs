/*
 * Prints a cutting-detail sheet from the KAKOUDETAIL table of a supplied DataSet, ten rows to a
 * page, under a group header that repeats on each page and above a footer of labelled boxes, a
 * logo and the version text. The caller sets ProcessDataSet (which fixes the page count), RptFont
 * and the other properties before the report runs. ReportStart then binds the data, swaps fonts,
 * hides the weight controls when asked and loads the logo. FetchData hands out one record per
 * call, counting in iCnt and adding blank records so the last page is full. detail_Format reads
 * the same iCnt to place up to fifteen labels over the shape picture and mirror it, while
 * detail_BeforePrint and pageFooter_Format share SectionHeightTotal to size the footer from the
 * detail height used on each page.
 */
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using System;
using System.Drawing;
using System.IO;
using System.Data;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// Sections run page header, group header, detail, group footer, page footer, in the order
    /// InitializeComponent adds them. The group header starts a new page whenever AD01001 changes
    /// and repeats on every page, and the empty group footer forces a page break after each group.
    /// </summary>
    public class RptKakouCutDetail_Loss : SectionReport
    {
        // 1ページあたりの行数
        private const int pageRows = 10;

        /// <summary>
        /// Shown in the footer as "Ver:" followed by this value and a period.
        /// </summary>
        private string _strVer = "";
        /// <summary>
        /// Looked up under Bmp\Shape in the parent of the startup folder; an empty value skips
        /// loading the logo.
        /// </summary>
        private string _strLogoFile = "logo.jpg";
        /// <summary>
        /// Helper used for emptiness checks, type conversions and loading image files.
        /// </summary>
        private NCPublicFunction _pFunc = new NCPublicFunction();
        /// <summary>
        /// Font family for the page header, group header, page footer and the row number. The
        /// constructor replaces an empty value with ＭＳ 明朝, so ReportStart always finds a family
        /// here.
        /// </summary>
        private string _strFontName = "";
        private int _nFontSize = 9;
        /// <summary>
        /// Extra pages added to the printed page total when PrintJyuuryou is 2 or more.
        /// </summary>
        private int _nPages2;
        /// <summary>
        /// Detail rows divided by pageRows and rounded up, never less than 1; set only by the
        /// ProcessDataSet setter.
        /// </summary>
        private int _pages;
        private int _digitnumber = 1;
        /// <summary>
        /// Number of records FetchData has handed out. detail_Format also reads it as the 1-based
        /// index of the row being formatted.
        /// </summary>
        private int iCnt = 0;
        /// <summary>
        /// A value of 1 or 3 hides the weight controls; 2 or more adds Pages2 to the page total.
        /// </summary>
        private int _nPrintJyuuryou;
        /// <summary>
        /// Running sum of detail section heights printed since the last page footer was formatted.
        /// </summary>
        private float SectionHeightTotal = 0;
        private System.Data.DataSet _dsProcessData;
        /// <summary>
        /// Count of real rows in KAKOUDETAIL. FetchData pads with blank records once iCnt reaches
        /// it.
        /// </summary>
        private int _detailDataCount;        
        /// <summary>
        /// Must be set before the report runs, because ReportStart reads its fonts for the detail
        /// controls.
        /// </summary>
        private RptDetailFont _rptFont; 
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKei;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKei;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail Detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader grpKakouNoHeader;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter grpKakouNoFooter;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtBs;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picSharp;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMakingu;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtComment;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHanti;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHonsu;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLength;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtRowNo;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMaterial;
        private GrapeCity.ActiveReports.SectionReportModel.Line line38;
        private GrapeCity.ActiveReports.SectionReportModel.Line line39;
        private GrapeCity.ActiveReports.SectionReportModel.Line line52;
        private GrapeCity.ActiveReports.SectionReportModel.Line line53;
        private GrapeCity.ActiveReports.SectionReportModel.Line line54;
        private GrapeCity.ActiveReports.SectionReportModel.Line line55;
        private GrapeCity.ActiveReports.SectionReportModel.Line line56;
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
        private GrapeCity.ActiveReports.SectionReportModel.Line line26;
        private GrapeCity.ActiveReports.SectionReportModel.Line line30;
        private GrapeCity.ActiveReports.SectionReportModel.Line line32;
        private GrapeCity.ActiveReports.SectionReportModel.Line line37;
        private GrapeCity.ActiveReports.SectionReportModel.Line line42;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAD02029;
        private GrapeCity.ActiveReports.SectionReportModel.Line line44;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAD02036;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picLogo;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRevisedProof;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblChk;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInputChk;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInput;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblContents;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblReception;
        private GrapeCity.ActiveReports.SectionReportModel.Line line22;
        private GrapeCity.ActiveReports.SectionReportModel.Line line23;
        private GrapeCity.ActiveReports.SectionReportModel.Line line24;
        private GrapeCity.ActiveReports.SectionReportModel.Line line25;
        private GrapeCity.ActiveReports.SectionReportModel.Line line8;
        private GrapeCity.ActiveReports.SectionReportModel.Line line9;
        private GrapeCity.ActiveReports.SectionReportModel.Line line10;
        private GrapeCity.ActiveReports.SectionReportModel.Line line11;
        private GrapeCity.ActiveReports.SectionReportModel.Line line12;
        private GrapeCity.ActiveReports.SectionReportModel.Line line13;
        private GrapeCity.ActiveReports.SectionReportModel.Line line19;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtVar;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblDcz;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAD01037;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKensu;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTeiJyuuryou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblNumber;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTantou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKai;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTelName;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBuiBig;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRegion;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInstallationDate;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHinsuName;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHannyuuBi;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKakou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFieldName;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtZenekon;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblContractorName;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMarking;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHanti;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBuiSmall;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblComment;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFloor;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTitle;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPageCount;
        private GrapeCity.ActiveReports.SectionReportModel.Line line72;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblGenba;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFieldPersonnel;
        private GrapeCity.ActiveReports.SectionReportModel.Line line73;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBuilding;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblIndustrialDistrict;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKouku;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCommentName;
        private GrapeCity.ActiveReports.SectionReportModel.Line line7;
        private GrapeCity.ActiveReports.SectionReportModel.Line line58;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHonsu;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRowNo;
        private GrapeCity.ActiveReports.SectionReportModel.Line line14;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMaterial;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLength;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblShape;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCom;
        private GrapeCity.ActiveReports.SectionReportModel.Line Yline1;
        private GrapeCity.ActiveReports.SectionReportModel.Line line51;
        private GrapeCity.ActiveReports.SectionReportModel.Line line15;
        private GrapeCity.ActiveReports.SectionReportModel.Line line27;
        private GrapeCity.ActiveReports.SectionReportModel.Line line29;
        private GrapeCity.ActiveReports.SectionReportModel.Line line16;
        private GrapeCity.ActiveReports.SectionReportModel.Line line17;
        private GrapeCity.ActiveReports.SectionReportModel.Line line18;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.Line line2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line31;
        private GrapeCity.ActiveReports.SectionReportModel.Line line4;
        private GrapeCity.ActiveReports.SectionReportModel.Line line5;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHinsu;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTel;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHannyuuTime;
        private GrapeCity.ActiveReports.SectionReportModel.Line line20;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPageAll;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKAKOU;
        private GrapeCity.ActiveReports.SectionReportModel.Line line6;
        private GrapeCity.ActiveReports.SectionReportModel.Line line3;
        private GrapeCity.ActiveReports.SectionReportModel.Line line33;
        private GrapeCity.ActiveReports.SectionReportModel.Line line34;
        private GrapeCity.ActiveReports.SectionReportModel.Line line35;
        private GrapeCity.ActiveReports.SectionReportModel.Line line43;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;

        /// <summary>
        /// ロゴファイル
        /// </summary>
        public string LogoFile
        {
            get { return _strLogoFile; }
            set { _strLogoFile = value; }
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public string Ver
        {
            get { return _strVer; }
            set { _strVer = value; }
        }
        /// <summary>
        /// 重量印刷設定値プロパティ
        /// </summary>
        public int PrintJyuuryou
        {
            get { return _nPrintJyuuryou; }
            set { _nPrintJyuuryou = value; }
        }
        /// <summary>
        /// Extra page count that ReportStart adds to txtPageAll when PrintJyuuryou is 2 or more.
        /// </summary>
        public int Pages2
        {
            get { return _nPages2; }
            set { _nPages2 = value; }
        }

        /// <summary>
        /// データセット
        /// </summary>
        public DataSet ProcessDataSet
        {
            get { return _dsProcessData; }
            // Setting this also fixes _detailDataCount and _pages, so it must happen before the
            // report starts. A null value or a DataSet without a KAKOUDETAIL table throws here.
            set
            {
                _dsProcessData = value;
                _detailDataCount = _dsProcessData.Tables["KAKOUDETAIL"].Rows.Count;
                //ページ数を計算 
                _pages = 1;
                // Rounds up to whole pages. For 23 rows, 23 / 10 = 2 with remainder 3, so _pages
                // becomes 3. For 0 to 10 rows it stays 1.
                if (_detailDataCount > pageRows)
                {
                    _pages = _detailDataCount / pageRows;
                    if ((_detailDataCount % pageRows) != 0)
                    {
                        _pages += 1;
                    }
                }
            }
        }
        /// <summary>
        /// 小数点以下桁数
        /// </summary>
        public int Digitnumber
        {
            // Number of zeros ReportStart appends after the decimal point in the weight formats. A
            // value of 0 or less leaves the format ending in a bare decimal point.
            get { return _digitnumber; }
            set { _digitnumber = value; }
        }

        /// <summary>
        /// 明細フォント設定
        /// </summary>
        public RptDetailFont RptFont
        {
            get { return _rptFont; }
            set { _rptFont = value; }
        }
        /// <summary>
        /// InitializeComponent runs first so the controls exist. The font name and size are stored
        /// for ReportStart to use.
        /// </summary>
        public RptKakouCutDetail_Loss(string strFontName, int nFontSize)
        {
            InitializeComponent();
            _strFontName = strFontName;

            if (_pFunc.IsEmpty(_strFontName))
            {
                _strFontName = "ＭＳ 明朝";
            }

            _nFontSize = nFontSize;
        }

        #region イベント

        /// <summary>
        /// 取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eArgs"></param>
        private void RptKakouDetail_FetchData(object sender, FetchEventArgs eArgs)
        {
            System.Data.DataRow dr = null;
            String sKakou = "";
            try
            {
                // Keeps giving records until pageRows × _pages have been delivered. For 23 rows
                // and 3 pages that is 30 records, and the last 7 are blank.
                if (iCnt < (pageRows * _pages))
                {
                    // Padding record: every bound field is blanked so the row prints only its grid
                    // lines.
                    if (iCnt >= _detailDataCount)
                    {
                        iCnt++;
                        Fields["AD02002"].Value = "";    //NO
                        Fields["AM31002"].Value = "";    //材質
                        Fields["AM32002"].Value = "";    //径
                        Fields["AD02022"].Value = "";    //切寸
                        Fields["AD02037"].Value = "";    //本数
                        Fields["AD02003"].Value = "";    //ハンチ
                        Fields["AD02026"].Value = "";    //備考
                        Fields["AD02028"].Value = "";    //マーキング
                        Fields["AD02029"].Value = "";    //加工重量
                        Fields["AD02036"].Value = "";    //定尺重量
                        Fields["AD02038"].Value = "";    //B/s
                        // The fifteen position labels are hidden here because detail_Format
                        // returns before reaching them for padding rows.
                        for (int i = 1; i <= 15; i++)
                        { 
                            string ctrlName = "lblXY" + i.ToString();
                            ((Label)((Section)Sections["Detail"]).Controls[ctrlName]).Visible = false;    //AD0200X
                        }
                        picSharp.Image = null;           //picShapeData
                    }
                    else
                    {
                        iCnt++;
                        // iCnt is advanced before indexing, so iCnt - 1 is this record's row.
                        // detail_Format depends on the same value.
                        dr = this._dsProcessData.Tables["KAKOUDETAIL"].Rows[iCnt - 1];
                        //明細の表示開始
                        sKakou = dr["AD01020"].ToString();          //加工区分
                        // An empty 加工区分 clears the picture, the 加工方法 text and the ユニック marks
                        // and skips the rest of this row's setup.
                        if (sKakou == "")
                        {
                            picSharp.Image = null;
                            this.txtKAKOU.Text = "";
                            shape1.Visible = false;
                            shape2.Visible = false;
                            return;
                        }
                        // Maps the processing code to its printed name. Any code not listed leaves
                        // txtKAKOU empty.
                        string aKAKOU = "";
                        if (sKakou == "Z")
                        {
                            aKAKOU = "在来";
                        }
                        else if (sKakou == "S")
                        {
                            aKAKOU = "精密";
                        }
                        else if (sKakou == "Y")
                        {
                            aKAKOU = "溶接";
                        }
                        else if (sKakou == "T")
                        {
                            aKAKOU = "Tヘッド";
                        }
                        else if (sKakou == "ZS")
                        {
                            aKAKOU = "在来・精密";
                        }
                        else if (sKakou == "D")
                        {
                            aKAKOU = "DBヘッド";
                        }
                        else if (sKakou == "E")
                        {
                            aKAKOU = "EG定着板";
                        }
                        else if (sKakou == "F")
                        {
                            aKAKOU = "FRIP";
                        }
                        this.txtKAKOU.Text = aKAKOU;
                        // Overwrites the bound value with a formatted date string, for example
                        // 2024-03-05 becomes 2024年03月05日.
                        Fields["AD01003"].Value = _pFunc.ObjectToDateTime(dr["AD01003"]).ToString("yyyy年MM月dd日");
                        // 本数'0'のとき印刷なしに変更
                        if (_pFunc.ObjectToString(dr["AD02003"]) == "0")
                        {
                            Fields["AD02003"].Value = "";
                        }

                        // 形状図
                        try
                        {
                            // Cleared first so that a failed load never shows the picture left
                            // over from the previous row.
                            picSharp.Image = null;

                            // The picture path is built from the parent of the startup folder,
                            // then \Bmp\Shape\, then AM33012 with trailing spaces trimmed.
                            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath);
                            String bmpPath = di.Parent.FullName;

                            String _picPath = String.Format("{0}\\Bmp\\Shape\\{1}", bmpPath, dr["AM33012"].ToString().TrimEnd());
                            picSharp.Image = new Bitmap(_pFunc.GetImageFormFile(_picPath));
                        }
                        catch
                        {
                            picSharp.Image = null;
                        }
                        // 重量０は印刷しないように設定
                        if (_pFunc.ObjectToDecimal(dr["AD01037"]) == 0)
                        {
                            Fields["AD01037"].Value = "";
                        }
                        // マーク表示
                        if (_pFunc.ObjectToInt(dr["AD01040"]) == 0)
                        {
                            shape1.Visible = false;
                            shape2.Visible = false;
                        }
                        else if (_pFunc.ObjectToInt(dr["AD01040"]) == 1)
                        {
                            shape1.Visible = true;
                            shape2.Visible = false;
                        }
                        else if (_pFunc.ObjectToInt(dr["AD01040"]) == 2)
                        {
                            shape1.Visible = false;
                            shape2.Visible = true;
                        }
                    }
                    // Reached for both real and padding records, so the engine keeps asking until
                    // the count in the outer test runs out.
                    eArgs.EOF = false;
                }
                else
                {
                    eArgs.EOF = true;
                }
            }
            catch
            {
                picSharp.Image = null;
            }
        }

        /// <summary>
        /// ページ開始イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RptKakouDetail_ReportStart(object sender, EventArgs e)
        {
            // データセットをソースとして設定
            this.DataSource = _dsProcessData;
            // Binding to KAKOUDETAIL makes the field names in FetchData and the control DataFields
            // resolve against that table.
            this.DataMember = "KAKOUDETAIL";

            // ページ数設定
            if (_nPrintJyuuryou >= 2)
            {
                this.txtPageAll.Text = (_pages + _nPages2).ToString();
            }
            else
            {
                this.txtPageAll.Text = _pages.ToString();
            }

            // バージョン設定
            this.txtVar.Text = "Ver:" + _strVer + ".";

            // フォントを設定
            foreach (ARControl ctrl in pageHeader.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (ctrl is Label)
                    {
                        Label label = (Label)ctrl;

                        label.Font = new Font(_strFontName, label.Font.Size, label.Font.Style);
                    }
                    else if (ctrl is TextBox)
                    {
                        TextBox textBox = (TextBox)ctrl;

                        textBox.Font = new Font(_strFontName, textBox.Font.Size, textBox.Font.Style);
                    }
                }
            }
            //グループヘッダのフォント設定
            foreach (ARControl ctrl in grpKakouNoHeader.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (ctrl is Label)
                    {
                        Label label = (Label)ctrl;

                        label.Font = new Font(_strFontName, label.Font.Size, label.Font.Style);
                    }
                    else if (ctrl is TextBox)
                    {
                        TextBox textBox = (TextBox)ctrl;

                        textBox.Font = new Font(_strFontName, textBox.Font.Size, textBox.Font.Style);
                    }
                }
            }
            //明細フォント設定
            foreach (ARControl ctrl in Detail.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (ctrl is Label)
                    {
                        Label label = (Label)ctrl;
                        // The position labels drawn over the shape take family, size and bold from
                        // RptFont, so it must not be null here.
                        if (label.Name.StartsWith("lblXY"))
                        {
                            //マークはフォント別設定
                            label.Font = new Font(_rptFont.FontName, _rptFont.FontSize, _rptFont.Bold);
                        }
                        else
                        {
                            label.Font = new Font(_strFontName, label.Font.Size, label.Font.Style);
                        }
                    }
                    else if (ctrl is TextBox)
                    {
                        TextBox textBox = (TextBox)ctrl;

                        // Every detail text box except the row number takes the detail font from
                        // RptFont, replacing its designed size too.
                        if (textBox.Name != "txtRowNo")
                        {
                            textBox.Font = new Font(_rptFont.Detail_FontName, _rptFont.Detail_FontSize, _rptFont.Detail_Bold);
                        }
                        else
                        {
                            textBox.Font = new Font(_strFontName, textBox.Font.Size, textBox.Font.Style);
                        }
                    }
                }
            }

            //ページフッター
            foreach (ARControl ctrl in pageFooter.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (ctrl is Label)
                    {
                        Label label = (Label)ctrl;

                        label.Font = new Font(_strFontName, label.Font.Size, label.Font.Style);
                    }
                    else if (ctrl is TextBox)
                    {
                        TextBox textBox = (TextBox)ctrl;

                        textBox.Font = new Font(_strFontName, textBox.Font.Size, textBox.Font.Style);
                    }
                }
            }

            // 重量印刷設定1,3は重量印刷しない
            if (_nPrintJyuuryou == 1 || _nPrintJyuuryou == 3)
            {
                lblTeiJyuuryou.Visible = false;
                lblDcz.Visible = false;
                txtAD01037.Visible = false;
                txtAD02036.Visible = false;
            }

            // ロゴ画像
            if (!_pFunc.IsEmpty(_strLogoFile))
            {
                try
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath);
                    String bmpPath = di.Parent.FullName;

                    String _picLogoPath = String.Format("{0}\\Bmp\\Shape\\{1}", bmpPath, _strLogoFile);
                    picLogo.Image = new Bitmap(_pFunc.GetImageFormFile(_picLogoPath));
                }
                catch
                {
                    picLogo.Image = null;
                }
            }
            // With Digitnumber = 2 this builds "#,##0.00", so txtAD01037 prints 1234.5 as
            // "1,234.50kg" and txtAD02036 as "1,234.50".
            String DigStyle = "#,##0.";
            for (int i = 1; i <= _digitnumber; i++) { DigStyle += "0"; }
            this.txtAD01037.OutputFormat = DigStyle + "kg";
            this.txtAD02036.OutputFormat = DigStyle;
        }
        #endregion

        /// <summary>
        /// 明細の書式編集処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detail_Format(object sender, EventArgs e)
        {
            try
            {
                // True for padding records, because iCnt has moved past the real rows. For 23
                // rows, iCnt values 24 to 30 return here and their labels stay as FetchData hid
                // them.
                if (_dsProcessData.Tables["KAKOUDETAIL"].Rows.Count < iCnt)
                {
                    return;
                }

                // Uses the record FetchData just delivered, so this handler must run after
                // FetchData has advanced iCnt for the same record.
                System.Data.DataRow dr = this._dsProcessData.Tables["KAKOUDETAIL"].Rows[iCnt - 1];

                //JISのマークを表示   11.9926
                for (int i = 1, i2 = 0; i2 < 60; i2 = i2 + 4, i++)
                {
                    if (dr["AM330" + System.Convert.ToString(i2 + 13)].ToString() == "1")
                    {
                        string sXX = "AM330" + System.Convert.ToString(i2 + 15);
                        string sYY = "AM330" + System.Convert.ToString(i2 + 16);
                        // X is shifted by 630 and scaled by picture width / 6210. With X = 0 and
                        // the designed width 2.0625, nX = 630 gives 630 × 2.0625 / 6210 ≈ 0.209.
                        int nX = _pFunc.ObjectToInt(dr[sXX]) + 630;
                        int nY = _pFunc.ObjectToInt(dr[sYY]);

                        float nLeft;
                        // The subtracted offset is 0.28 on the right half (nX above 3105, half of
                        // 6210) and 0.34 on the left half. Continuing X = 0: 0.209 + 0.3937 − 0.34
                        // ≈ 0.263.
                        if (nX > 3105)
                        {
                            nLeft = nX * (((ARControl)picSharp).Width / 6210) + ((ARControl)picSharp).Left - (float)0.28;
                        }
                        else
                        {
                            nLeft = nX * (((ARControl)picSharp).Width / 6210) + ((ARControl)picSharp).Left - (float)0.34;
                        }
                        float nTop;
                        // Y is scaled by picture height / 3705. With the height 0.75 and Y = 1850,
                        // that is about 0.374, and 0.06 is subtracted because 1850 is not above
                        // the midpoint, giving about 0.314.
                        if (nY > 1850)
                        {
                            nTop = nY * (((ARControl)picSharp).Height / 3705);
                        }
                        else
                        {
                            nTop = nY * (((ARControl)picSharp).Height / 3705) - (float)0.06;
                        }
                        string sName = "lblXY" + i.ToString();

                        Label label = (Label)((Section)Sections["Detail"]).Controls[sName];
                        label.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Right;
                        label.VerticalAlignment = GrapeCity.ActiveReports.Document.Section.VerticalTextAlignment.Top;

                        //ここから補正処理
                        if (nTop < 0f) { nTop = 0; }
                        if (nTop > ((ARControl)picSharp).Height - (float)0.06) { nTop = ((ARControl)picSharp).Height - (float)0.06; }
                        if (nLeft < ((ARControl)picSharp).Left - (float)0.04) { nLeft = ((ARControl)picSharp).Left - (float)0.04; }
                        if (nLeft > ((ARControl)picSharp).Left + ((ARControl)picSharp).Width - (float)0.34) { nLeft = ((ARControl)picSharp).Left + ((ARControl)picSharp).Width - (float)0.34; }
                        //ここまで補正処理

                        ((ARControl)label).Left = nLeft;
                        ((ARControl)label).Top = nTop;
                        ((ARControl)label).Visible = true;

                        // The label text comes from AD02005 for label 1 up to AD02019 for label
                        // 15. A value of "0" or "00" prints nothing while still showing the label.
                        String sH = "AD020" + (i + 4).ToString("00");
                        if (dr[sH].ToString() == "00" || dr[sH].ToString() == "0")
                        {
                            label.Text = "";
                        }
                        else
                        {
                            label.Text = dr[sH].ToString();
                        }
                    }
                    else
                    {
                        // An unflagged position hides its label, so a label shown for an earlier
                        // row does not carry over.
                        string sName = "lblXY" + i.ToString();
                        ((Label)((Section)Sections["Detail"]).Controls[sName]).Visible = false;
                    }
                }
                //切断面の反転処理
                InversionImage(_pFunc.ObjectToInt(dr["AD02033"]));
            }
            catch (Exception ex)
            {
                // Formatting errors are rethrown, unlike FetchData, so a missing AM330xx or
                // AD020xx column stops the report.
                throw ex;
            }
        }

        /// <summary>
        /// 明細のBeforePrintイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detail_BeforePrint(object sender, EventArgs e)
        {
            // Adds one detail height (0.787 inch as designed) for each row printed on the current
            // page.
            SectionHeightTotal += this.Detail.Height;
        }

        /// <summary>
        /// ページフッタの書式編集処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageFooter_Format(object sender, EventArgs e)
        {
            // The footer takes whatever the paper height leaves after the margins, the group
            // header and this page's detail rows. With 10 rows that is 11 − (margins + 2.009 +
            // 7.874).
            this.pageFooter.Height = base.PageSettings.PaperHeight -
                (base.PageSettings.Margins.Top + base.PageSettings.Margins.Bottom +
                grpKakouNoHeader.Height + SectionHeightTotal);
            // Reset so the next page's sum starts from zero.
            SectionHeightTotal = 0;
        }

        /// <summary>
        /// 切断面が違う時に反転させる。左右、上下を変えるとずれちゃう
        /// </summary>
        /// <param name="tag"></param>
        private void InversionImage(int tag)
        {
            // Bit 1 of AD02033 mirrors the picture left to right and bit 2 flips it top to bottom.
            // A value of 3 applies both, in that order.
            if ((tag & 0x1) > 0)
            {
                //左右
                if (picSharp.Image != null)
                {
                    float nPicX;
                    float nPicY;

                    nPicX = (float)picSharp.Width;
                    nPicY = (float)picSharp.Height;
                    // The image is flipped in place. FetchData loads a fresh picture for each real
                    // row, so flips do not build up across rows.
                    picSharp.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);

                    foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl ctrl in Detail.Controls)
                    {
                        if (ctrl is Label)
                        {
                            Label label = (Label)ctrl;

                            if (label.Name.StartsWith("lblXY"))
                            {
                                float nOldX = 0f;
                                float nOldY = 0f;
                                float nNewX = 0f;

                                nOldX = label.Location.X;
                                nOldY = label.Location.Y;

                                // The X position is mirrored across the picture width and shifted
                                // by its left edge. A label at 0.354 moves to 2.0625 − 0.354 +
                                // 0.3937 ≈ 2.103.
                                nNewX = nPicX - nOldX;
                                nNewX = picSharp.Left + nNewX;

                                //ずれたのが、画像に掛からない場合の補正
                                if (nNewX + label.Width >= picSharp.Left + nPicX)
                                {
                                    nNewX = nNewX - ((nNewX + label.Width) - picSharp.Left - nPicX);
                                }
                                else if (nNewX <= picSharp.Left)
                                {
                                    // A label left of the picture is moved to start at the
                                    // picture's left edge.
                                    nNewX = nNewX + (picSharp.Left - nNewX);
                                }

                                label.Location = new PointF(nNewX, nOldY);
                                // Text is left-aligned after mirroring, instead of the right
                                // alignment detail_Format set.
                                label.Alignment = GrapeCity.ActiveReports.Document.Section.TextAlignment.Left;
                            }
                        }
                    }
                }
            }
            if ((tag & 0x2) > 0)
            {
                //上下
                if (picSharp.Image != null)
                {
                    float nPicX;
                    float nPicY;

                    nPicX = (float)picSharp.Width;
                    nPicY = (float)picSharp.Height;
                    // Rotate180FlipX gives the same result as a vertical flip.
                    picSharp.Image.RotateFlip(RotateFlipType.Rotate180FlipX);

                    foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl ctrl in Detail.Controls)
                    {
                        if (ctrl is Label)
                        {
                            Label label = (Label)ctrl;

                            if (label.Name.StartsWith("lblXY"))
                            {
                                float nOldX = 0f;
                                float nOldY = 0f;
                                float nNewY = 0f;

                                nOldX = label.Location.X;
                                nOldY = label.Location.Y;

                                // The label's bottom edge is mirrored to become its top. With
                                // height 0.75, a 0.1875-tall label at 0 moves to 0.5625, which
                                // fits exactly and is kept.
                                nNewY = nPicY - (nOldY + label.Height);

                                //ずれたのが、画像に掛からない場合の補正
                                if (nNewY + label.Height >= nPicY)
                                {
                                    nNewY = nNewY - ((nNewY + label.Height) - nPicY);
                                }
                                else if (nNewY <= 0)
                                {
                                    // A label pushed to or above the top is set just below it, at
                                    // 0.03.
                                    nNewY = 0.03f;
                                }

                                label.Location = new PointF(nOldX, nNewY);
                                // Text is bottom-aligned after the vertical flip, instead of the
                                // top alignment detail_Format set.
                                label.VerticalAlignment = GrapeCity.ActiveReports.Document.Section.VerticalTextAlignment.Bottom;
                            }
                        }
                    }
                }
            }
        }

        #region ActiveReports デザイナで生成されたコード

        /// <summary>
        /// No resources of its own are released here; the engine's own cleanup is left to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, binds each to its DataField, places it in its section, and hooks
        /// FetchData, ReportStart, the detail events and the footer Format event. The constructor
        /// calls this first, so all later code can assume the controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptKakouCutDetail_Loss));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtBs = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.picSharp = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.txtMakingu = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtComment = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHanti = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHonsu = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtLength = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtRowNo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtMaterial = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKei = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line38 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line39 = new GrapeCity.ActiveReports.SectionReportModel.Line();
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
            this.line37 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line42 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtAD02029 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line44 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtAD02036 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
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
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblDcz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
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
            this.line34 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line35 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line43 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.grpKakouNoFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSharp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMakingu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHanti)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtAD02029)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAD02036)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRevisedProof)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInputChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReception)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDcz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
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
            this.txtBs,
            this.picSharp,
            this.txtMakingu,
            this.txtComment,
            this.txtHanti,
            this.txtHonsu,
            this.txtLength,
            this.txtRowNo,
            this.txtMaterial,
            this.txtKei,
            this.line38,
            this.line39,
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
            this.line32,
            this.line37,
            this.line42,
            this.txtAD02029,
            this.line44,
            this.txtAD02036});
            this.Detail.Height = 0.7874016F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.Format += new System.EventHandler(this.detail_Format);
            this.Detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // txtBs
            // 
            this.txtBs.CanGrow = false;
            this.txtBs.DataField = "AD02038";
            this.txtBs.Height = 0.1874016F;
            this.txtBs.Left = 6.362992F;
            this.txtBs.Name = "txtBs";
            this.txtBs.OutputFormat = resources.GetString("txtBs.OutputFormat");
            this.txtBs.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtBs.Text = null;
            this.txtBs.Top = 0.25F;
            this.txtBs.Width = 0.492126F;
            // 
            // picSharp
            // 
            this.picSharp.DataField = "picSharp";
            this.picSharp.Height = 0.75F;
            this.picSharp.ImageData = null;
            this.picSharp.Left = 0.3937008F;
            this.picSharp.Name = "picSharp";
            this.picSharp.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            this.picSharp.Top = 0F;
            this.picSharp.Width = 2.0625F;
            // 
            // txtMakingu
            // 
            this.txtMakingu.CanGrow = false;
            this.txtMakingu.DataField = "AD02028";
            this.txtMakingu.Height = 0.3125984F;
            this.txtMakingu.Left = 3.901181F;
            this.txtMakingu.Name = "txtMakingu";
            this.txtMakingu.OutputFormat = resources.GetString("txtMakingu.OutputFormat");
            this.txtMakingu.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: left; vertical-align: top; white-space: inherit; ddo-char-set: 128";
            this.txtMakingu.Text = null;
            this.txtMakingu.Top = 0.4374016F;
            this.txtMakingu.Width = 1.730315F;
            // 
            // txtComment
            // 
            this.txtComment.CanGrow = false;
            this.txtComment.DataField = "AD02026";
            this.txtComment.Height = 0.3125984F;
            this.txtComment.Left = 3.901181F;
            this.txtComment.Name = "txtComment";
            this.txtComment.OutputFormat = resources.GetString("txtComment.OutputFormat");
            this.txtComment.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: left; vertical-align: top; white-space: inherit; ddo-char-set: 128";
            this.txtComment.Text = null;
            this.txtComment.Top = 0.06259842F;
            this.txtComment.Width = 1.730315F;
            // 
            // txtHanti
            // 
            this.txtHanti.CanGrow = false;
            this.txtHanti.DataField = "AD02003";
            this.txtHanti.Height = 0.1874016F;
            this.txtHanti.Left = 5.631496F;
            this.txtHanti.Name = "txtHanti";
            this.txtHanti.OutputFormat = resources.GetString("txtHanti.OutputFormat");
            this.txtHanti.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtHanti.Text = null;
            this.txtHanti.Top = 0.25F;
            this.txtHanti.Width = 0.1968504F;
            // 
            // txtHonsu
            // 
            this.txtHonsu.CanGrow = false;
            this.txtHonsu.DataField = "AD02037";
            this.txtHonsu.Height = 0.1874016F;
            this.txtHonsu.Left = 3.42874F;
            this.txtHonsu.Name = "txtHonsu";
            this.txtHonsu.OutputFormat = resources.GetString("txtHonsu.OutputFormat");
            this.txtHonsu.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtHonsu.Text = null;
            this.txtHonsu.Top = 0.25F;
            this.txtHonsu.Width = 0.472441F;
            // 
            // txtLength
            // 
            this.txtLength.CanGrow = false;
            this.txtLength.DataField = "AD02022";
            this.txtLength.Height = 0.1874016F;
            this.txtLength.Left = 2.956299F;
            this.txtLength.Name = "txtLength";
            this.txtLength.OutputFormat = resources.GetString("txtLength.OutputFormat");
            this.txtLength.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtLength.Text = null;
            this.txtLength.Top = 0.25F;
            this.txtLength.Width = 0.472441F;
            // 
            // txtRowNo
            // 
            this.txtRowNo.CanGrow = false;
            this.txtRowNo.DataField = "AD02002";
            this.txtRowNo.Height = 0.1875F;
            this.txtRowNo.Left = 0.0625F;
            this.txtRowNo.Name = "txtRowNo";
            this.txtRowNo.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtRowNo.Text = null;
            this.txtRowNo.Top = 0.25F;
            this.txtRowNo.Width = 0.3149606F;
            // 
            // txtMaterial
            // 
            this.txtMaterial.CanGrow = false;
            this.txtMaterial.DataField = "AM31002";
            this.txtMaterial.Height = 0.1874016F;
            this.txtMaterial.Left = 2.46063F;
            this.txtMaterial.Name = "txtMaterial";
            this.txtMaterial.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtMaterial.Text = null;
            this.txtMaterial.Top = 0.07874016F;
            this.txtMaterial.Width = 0.492126F;
            // 
            // txtKei
            // 
            this.txtKei.CanGrow = false;
            this.txtKei.DataField = "AM32002";
            this.txtKei.Height = 0.1874016F;
            this.txtKei.Left = 2.46063F;
            this.txtKei.Name = "txtKei";
            this.txtKei.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: center; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtKei.Text = null;
            this.txtKei.Top = 0.5118111F;
            this.txtKei.Width = 0.492126F;
            // 
            // line38
            // 
            this.line38.Height = 0.78F;
            this.line38.Left = 2.956299F;
            this.line38.LineWeight = 1F;
            this.line38.Name = "line38";
            this.line38.Top = 0F;
            this.line38.Width = 0F;
            this.line38.X1 = 2.956299F;
            this.line38.X2 = 2.956299F;
            this.line38.Y1 = 0F;
            this.line38.Y2 = 0.78F;
            // 
            // line39
            // 
            this.line39.Height = 0.78F;
            this.line39.Left = 2.456299F;
            this.line39.LineWeight = 1F;
            this.line39.Name = "line39";
            this.line39.Top = 0F;
            this.line39.Width = 0F;
            this.line39.X1 = 2.456299F;
            this.line39.X2 = 2.456299F;
            this.line39.Y1 = 0F;
            this.line39.Y2 = 0.78F;
            // 
            // line52
            // 
            this.line52.Height = 0.78F;
            this.line52.Left = 3.428741F;
            this.line52.LineWeight = 1F;
            this.line52.Name = "line52";
            this.line52.Top = 0F;
            this.line52.Width = 0F;
            this.line52.X1 = 3.428741F;
            this.line52.X2 = 3.428741F;
            this.line52.Y1 = 0F;
            this.line52.Y2 = 0.78F;
            // 
            // line53
            // 
            this.line53.Height = 0.78F;
            this.line53.Left = 3.901181F;
            this.line53.LineWeight = 1F;
            this.line53.Name = "line53";
            this.line53.Top = 0F;
            this.line53.Width = 0F;
            this.line53.X1 = 3.901181F;
            this.line53.X2 = 3.901181F;
            this.line53.Y1 = 0F;
            this.line53.Y2 = 0.78F;
            // 
            // line54
            // 
            this.line54.Height = 0F;
            this.line54.Left = 0.0625F;
            this.line54.LineWeight = 1F;
            this.line54.Name = "line54";
            this.line54.Top = 0.780315F;
            this.line54.Width = 7.74065F;
            this.line54.X1 = 0.0625F;
            this.line54.X2 = 7.80315F;
            this.line54.Y1 = 0.780315F;
            this.line54.Y2 = 0.780315F;
            // 
            // line55
            // 
            this.line55.Height = 0.78F;
            this.line55.Left = 0.0625F;
            this.line55.LineWeight = 1F;
            this.line55.Name = "line55";
            this.line55.Top = 0F;
            this.line55.Width = 0F;
            this.line55.X1 = 0.0625F;
            this.line55.X2 = 0.0625F;
            this.line55.Y1 = 0F;
            this.line55.Y2 = 0.78F;
            // 
            // line56
            // 
            this.line56.Height = 0.78F;
            this.line56.Left = 6.355119F;
            this.line56.LineWeight = 1F;
            this.line56.Name = "line56";
            this.line56.Top = 0F;
            this.line56.Width = 0F;
            this.line56.X1 = 6.355119F;
            this.line56.X2 = 6.355119F;
            this.line56.Y1 = 0F;
            this.line56.Y2 = 0.78F;
            // 
            // lblXY1
            // 
            this.lblXY1.Height = 0.1875F;
            this.lblXY1.HyperLink = null;
            this.lblXY1.Left = 0.4562008F;
            this.lblXY1.Name = "lblXY1";
            this.lblXY1.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY1.Text = "1";
            this.lblXY1.Top = 0F;
            this.lblXY1.Visible = false;
            this.lblXY1.Width = 0.3937008F;
            // 
            // lblXY4
            // 
            this.lblXY4.Height = 0.1875F;
            this.lblXY4.HyperLink = null;
            this.lblXY4.Left = 0.4562008F;
            this.lblXY4.Name = "lblXY4";
            this.lblXY4.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY4.Text = "4";
            this.lblXY4.Top = 0.5625F;
            this.lblXY4.Visible = false;
            this.lblXY4.Width = 0.3937008F;
            // 
            // lblXY3
            // 
            this.lblXY3.Height = 0.1875F;
            this.lblXY3.HyperLink = null;
            this.lblXY3.Left = 0.4562008F;
            this.lblXY3.Name = "lblXY3";
            this.lblXY3.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY3.Text = "3";
            this.lblXY3.Top = 0.375F;
            this.lblXY3.Visible = false;
            this.lblXY3.Width = 0.3937008F;
            // 
            // lblXY2
            // 
            this.lblXY2.Height = 0.1875F;
            this.lblXY2.HyperLink = null;
            this.lblXY2.Left = 0.4562008F;
            this.lblXY2.Name = "lblXY2";
            this.lblXY2.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY2.Text = "2";
            this.lblXY2.Top = 0.1875F;
            this.lblXY2.Visible = false;
            this.lblXY2.Width = 0.3937008F;
            // 
            // lblXY5
            // 
            this.lblXY5.Height = 0.1875F;
            this.lblXY5.HyperLink = null;
            this.lblXY5.Left = 0.9562008F;
            this.lblXY5.Name = "lblXY5";
            this.lblXY5.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY5.Text = "5";
            this.lblXY5.Top = 0F;
            this.lblXY5.Visible = false;
            this.lblXY5.Width = 0.3937008F;
            // 
            // lblXY6
            // 
            this.lblXY6.Height = 0.1875F;
            this.lblXY6.HyperLink = null;
            this.lblXY6.Left = 0.9562008F;
            this.lblXY6.Name = "lblXY6";
            this.lblXY6.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY6.Text = "6";
            this.lblXY6.Top = 0.1875F;
            this.lblXY6.Visible = false;
            this.lblXY6.Width = 0.3937008F;
            // 
            // lblXY7
            // 
            this.lblXY7.Height = 0.1875F;
            this.lblXY7.HyperLink = null;
            this.lblXY7.Left = 0.9562008F;
            this.lblXY7.Name = "lblXY7";
            this.lblXY7.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY7.Text = "7";
            this.lblXY7.Top = 0.375F;
            this.lblXY7.Visible = false;
            this.lblXY7.Width = 0.3937008F;
            // 
            // lblXY8
            // 
            this.lblXY8.Height = 0.1875F;
            this.lblXY8.HyperLink = null;
            this.lblXY8.Left = 0.9562008F;
            this.lblXY8.Name = "lblXY8";
            this.lblXY8.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY8.Text = "8";
            this.lblXY8.Top = 0.5625F;
            this.lblXY8.Visible = false;
            this.lblXY8.Width = 0.3937008F;
            // 
            // lblXY9
            // 
            this.lblXY9.Height = 0.1875F;
            this.lblXY9.HyperLink = null;
            this.lblXY9.Left = 1.456201F;
            this.lblXY9.Name = "lblXY9";
            this.lblXY9.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY9.Text = "9";
            this.lblXY9.Top = 0F;
            this.lblXY9.Visible = false;
            this.lblXY9.Width = 0.3937008F;
            // 
            // lblXY10
            // 
            this.lblXY10.Height = 0.1875F;
            this.lblXY10.HyperLink = null;
            this.lblXY10.Left = 1.456201F;
            this.lblXY10.Name = "lblXY10";
            this.lblXY10.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY10.Text = "10";
            this.lblXY10.Top = 0.1875F;
            this.lblXY10.Visible = false;
            this.lblXY10.Width = 0.3937008F;
            // 
            // lblXY11
            // 
            this.lblXY11.Height = 0.1875F;
            this.lblXY11.HyperLink = null;
            this.lblXY11.Left = 1.456201F;
            this.lblXY11.Name = "lblXY11";
            this.lblXY11.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY11.Text = "11";
            this.lblXY11.Top = 0.375F;
            this.lblXY11.Visible = false;
            this.lblXY11.Width = 0.3937008F;
            // 
            // lblXY12
            // 
            this.lblXY12.Height = 0.1875F;
            this.lblXY12.HyperLink = null;
            this.lblXY12.Left = 1.456201F;
            this.lblXY12.Name = "lblXY12";
            this.lblXY12.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY12.Text = "12";
            this.lblXY12.Top = 0.5625F;
            this.lblXY12.Visible = false;
            this.lblXY12.Width = 0.3937008F;
            // 
            // lblXY13
            // 
            this.lblXY13.Height = 0.1875F;
            this.lblXY13.HyperLink = null;
            this.lblXY13.Left = 1.956201F;
            this.lblXY13.Name = "lblXY13";
            this.lblXY13.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY13.Text = "13";
            this.lblXY13.Top = 0F;
            this.lblXY13.Visible = false;
            this.lblXY13.Width = 0.3937008F;
            // 
            // lblXY14
            // 
            this.lblXY14.Height = 0.1875F;
            this.lblXY14.HyperLink = null;
            this.lblXY14.Left = 1.956201F;
            this.lblXY14.Name = "lblXY14";
            this.lblXY14.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY14.Text = "14";
            this.lblXY14.Top = 0.1875F;
            this.lblXY14.Visible = false;
            this.lblXY14.Width = 0.3937008F;
            // 
            // lblXY15
            // 
            this.lblXY15.Height = 0.1875F;
            this.lblXY15.HyperLink = null;
            this.lblXY15.Left = 1.956201F;
            this.lblXY15.Name = "lblXY15";
            this.lblXY15.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.lblXY15.Text = "15";
            this.lblXY15.Top = 0.375F;
            this.lblXY15.Visible = false;
            this.lblXY15.Width = 0.3937008F;
            // 
            // line21
            // 
            this.line21.Height = 0.78F;
            this.line21.Left = 0.3937008F;
            this.line21.LineWeight = 1F;
            this.line21.Name = "line21";
            this.line21.Top = 0F;
            this.line21.Width = 0F;
            this.line21.X1 = 0.3937008F;
            this.line21.X2 = 0.3937008F;
            this.line21.Y1 = 0F;
            this.line21.Y2 = 0.78F;
            // 
            // line26
            // 
            this.line26.Height = 0.78F;
            this.line26.Left = 5.631496F;
            this.line26.LineWeight = 1F;
            this.line26.Name = "line26";
            this.line26.Top = 0F;
            this.line26.Width = 0F;
            this.line26.X1 = 5.631496F;
            this.line26.X2 = 5.631496F;
            this.line26.Y1 = 0F;
            this.line26.Y2 = 0.78F;
            // 
            // line30
            // 
            this.line30.Height = 0F;
            this.line30.Left = 3.901181F;
            this.line30.LineWeight = 1F;
            this.line30.Name = "line30";
            this.line30.Top = 0.3937008F;
            this.line30.Width = 1.730315F;
            this.line30.X1 = 3.901181F;
            this.line30.X2 = 5.631496F;
            this.line30.Y1 = 0.3937008F;
            this.line30.Y2 = 0.3937008F;
            // 
            // line32
            // 
            this.line32.Height = 0.78F;
            this.line32.Left = 5.828347F;
            this.line32.LineWeight = 1F;
            this.line32.Name = "line32";
            this.line32.Top = 0F;
            this.line32.Width = 0F;
            this.line32.X1 = 5.828347F;
            this.line32.X2 = 5.828347F;
            this.line32.Y1 = 0F;
            this.line32.Y2 = 0.78F;
            // 
            // line37
            // 
            this.line37.Height = 0.78F;
            this.line37.Left = 7.799212F;
            this.line37.LineWeight = 1F;
            this.line37.Name = "line37";
            this.line37.Top = 0F;
            this.line37.Width = 0F;
            this.line37.X1 = 7.799212F;
            this.line37.X2 = 7.799212F;
            this.line37.Y1 = 0F;
            this.line37.Y2 = 0.78F;
            // 
            // line42
            // 
            this.line42.Height = 0.78F;
            this.line42.Left = 6.886615F;
            this.line42.LineWeight = 1F;
            this.line42.Name = "line42";
            this.line42.Top = 0F;
            this.line42.Width = 0F;
            this.line42.X1 = 6.886615F;
            this.line42.X2 = 6.886615F;
            this.line42.Y1 = 0F;
            this.line42.Y2 = 0.78F;
            // 
            // txtAD02029
            // 
            this.txtAD02029.CanGrow = false;
            this.txtAD02029.DataField = "AD02029";
            this.txtAD02029.DistinctField = "";
            this.txtAD02029.Height = 0.1874016F;
            this.txtAD02029.Left = 5.840158F;
            this.txtAD02029.Name = "txtAD02029";
            this.txtAD02029.OutputFormat = resources.GetString("txtAD02029.OutputFormat");
            this.txtAD02029.Style = "color: Black; font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtAD02029.SummaryGroup = "";
            this.txtAD02029.Text = null;
            this.txtAD02029.Top = 0.25F;
            this.txtAD02029.Width = 0.492126F;
            // 
            // line44
            // 
            this.line44.Height = 0F;
            this.line44.Left = 2.46063F;
            this.line44.LineWeight = 1F;
            this.line44.Name = "line44";
            this.line44.Top = 0.3937008F;
            this.line44.Width = 0.492126F;
            this.line44.X1 = 2.46063F;
            this.line44.X2 = 2.952756F;
            this.line44.Y1 = 0.3937008F;
            this.line44.Y2 = 0.3937008F;
            // 
            // txtAD02036
            // 
            this.txtAD02036.CanGrow = false;
            this.txtAD02036.DataField = "AD02036";
            this.txtAD02036.DistinctField = "";
            this.txtAD02036.Height = 0.1874016F;
            this.txtAD02036.Left = 6.901575F;
            this.txtAD02036.Name = "txtAD02036";
            this.txtAD02036.Style = "color: Black; font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtAD02036.SummaryGroup = "";
            this.txtAD02036.Text = null;
            this.txtAD02036.Top = 0.25F;
            this.txtAD02036.Width = 0.8661417F;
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
            this.pageFooter.Height = 0.9582677F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // picLogo
            // 
            this.picLogo.Height = 0.6874016F;
            this.picLogo.ImageData = null;
            this.picLogo.Left = 3.8125F;
            this.picLogo.Name = "picLogo";
            this.picLogo.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            this.picLogo.Top = 0.0625F;
            this.picLogo.Width = 4F;
            // 
            // lblRevisedProof
            // 
            this.lblRevisedProof.Height = 0.1875F;
            this.lblRevisedProof.HyperLink = null;
            this.lblRevisedProof.Left = 3.1875F;
            this.lblRevisedProof.Name = "lblRevisedProof";
            this.lblRevisedProof.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblRevisedProof.Text = "訂正";
            this.lblRevisedProof.Top = 0.0625F;
            this.lblRevisedProof.Width = 0.625F;
            // 
            // lblChk
            // 
            this.lblChk.Height = 0.1875F;
            this.lblChk.HyperLink = null;
            this.lblChk.Left = 2.5625F;
            this.lblChk.Name = "lblChk";
            this.lblChk.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblChk.Text = "ﾁｪｯｸ2回目";
            this.lblChk.Top = 0.0625F;
            this.lblChk.Width = 0.625F;
            // 
            // lblInputChk
            // 
            this.lblInputChk.Height = 0.1875F;
            this.lblInputChk.HyperLink = null;
            this.lblInputChk.Left = 1.9375F;
            this.lblInputChk.Name = "lblInputChk";
            this.lblInputChk.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblInputChk.Text = "入力ﾁｪｯｸ";
            this.lblInputChk.Top = 0.0625F;
            this.lblInputChk.Width = 0.625F;
            // 
            // lblInput
            // 
            this.lblInput.Height = 0.1875F;
            this.lblInput.HyperLink = null;
            this.lblInput.Left = 1.3125F;
            this.lblInput.Name = "lblInput";
            this.lblInput.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblInput.Text = "入力";
            this.lblInput.Top = 0.0625F;
            this.lblInput.Width = 0.625F;
            // 
            // lblContents
            // 
            this.lblContents.Height = 0.1875F;
            this.lblContents.HyperLink = null;
            this.lblContents.Left = 0.6875F;
            this.lblContents.Name = "lblContents";
            this.lblContents.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblContents.Text = "内容確認";
            this.lblContents.Top = 0.0625F;
            this.lblContents.Width = 0.625F;
            // 
            // lblReception
            // 
            this.lblReception.Height = 0.1875F;
            this.lblReception.HyperLink = null;
            this.lblReception.Left = 0.0625F;
            this.lblReception.Name = "lblReception";
            this.lblReception.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblReception.Text = "受付";
            this.lblReception.Top = 0.0625F;
            this.lblReception.Width = 0.625F;
            // 
            // line22
            // 
            this.line22.Height = 0.6875F;
            this.line22.Left = 3.8125F;
            this.line22.LineWeight = 1F;
            this.line22.Name = "line22";
            this.line22.Top = 0.0625F;
            this.line22.Width = 0F;
            this.line22.X1 = 3.8125F;
            this.line22.X2 = 3.8125F;
            this.line22.Y1 = 0.0625F;
            this.line22.Y2 = 0.75F;
            // 
            // line23
            // 
            this.line23.Height = 0.6875F;
            this.line23.Left = 0.0625F;
            this.line23.LineWeight = 1F;
            this.line23.Name = "line23";
            this.line23.Top = 0.0625F;
            this.line23.Width = 0F;
            this.line23.X1 = 0.0625F;
            this.line23.X2 = 0.0625F;
            this.line23.Y1 = 0.0625F;
            this.line23.Y2 = 0.75F;
            // 
            // line24
            // 
            this.line24.Height = 0.6875F;
            this.line24.Left = 7.8125F;
            this.line24.LineWeight = 1F;
            this.line24.Name = "line24";
            this.line24.Top = 0.0625F;
            this.line24.Width = 0F;
            this.line24.X1 = 7.8125F;
            this.line24.X2 = 7.8125F;
            this.line24.Y1 = 0.0625F;
            this.line24.Y2 = 0.75F;
            // 
            // line25
            // 
            this.line25.Height = 0F;
            this.line25.Left = 0.0625F;
            this.line25.LineWeight = 1F;
            this.line25.Name = "line25";
            this.line25.Top = 0.75F;
            this.line25.Width = 7.75F;
            this.line25.X1 = 0.0625F;
            this.line25.X2 = 7.8125F;
            this.line25.Y1 = 0.75F;
            this.line25.Y2 = 0.75F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 0.0625F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.0625F;
            this.line8.Width = 7.75F;
            this.line8.X1 = 0.0625F;
            this.line8.X2 = 7.8125F;
            this.line8.Y1 = 0.0625F;
            this.line8.Y2 = 0.0625F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 0.0625F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0.25F;
            this.line9.Width = 3.75F;
            this.line9.X1 = 0.0625F;
            this.line9.X2 = 3.8125F;
            this.line9.Y1 = 0.25F;
            this.line9.Y2 = 0.25F;
            // 
            // line10
            // 
            this.line10.Height = 0.6875F;
            this.line10.Left = 0.6875F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.0625F;
            this.line10.Width = 0F;
            this.line10.X1 = 0.6875F;
            this.line10.X2 = 0.6875F;
            this.line10.Y1 = 0.0625F;
            this.line10.Y2 = 0.75F;
            // 
            // line11
            // 
            this.line11.Height = 0.6875F;
            this.line11.Left = 1.3125F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0.0625F;
            this.line11.Width = 0F;
            this.line11.X1 = 1.3125F;
            this.line11.X2 = 1.3125F;
            this.line11.Y1 = 0.0625F;
            this.line11.Y2 = 0.75F;
            // 
            // line12
            // 
            this.line12.Height = 0.6875F;
            this.line12.Left = 1.9375F;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 0.0625F;
            this.line12.Width = 0F;
            this.line12.X1 = 1.9375F;
            this.line12.X2 = 1.9375F;
            this.line12.Y1 = 0.0625F;
            this.line12.Y2 = 0.75F;
            // 
            // line13
            // 
            this.line13.Height = 0.6875F;
            this.line13.Left = 2.5625F;
            this.line13.LineWeight = 1F;
            this.line13.Name = "line13";
            this.line13.Top = 0.0625F;
            this.line13.Width = 0F;
            this.line13.X1 = 2.5625F;
            this.line13.X2 = 2.5625F;
            this.line13.Y1 = 0.0625F;
            this.line13.Y2 = 0.75F;
            // 
            // line19
            // 
            this.line19.Height = 0.6875F;
            this.line19.Left = 3.1875F;
            this.line19.LineWeight = 1F;
            this.line19.Name = "line19";
            this.line19.Top = 0.0625F;
            this.line19.Width = 0F;
            this.line19.X1 = 3.1875F;
            this.line19.X2 = 3.1875F;
            this.line19.Y1 = 0.0625F;
            this.line19.Y2 = 0.75F;
            // 
            // txtVar
            // 
            this.txtVar.CanGrow = false;
            this.txtVar.DataField = "Ver";
            this.txtVar.Height = 0.1875F;
            this.txtVar.Left = 6.6875F;
            this.txtVar.Name = "txtVar";
            this.txtVar.OutputFormat = resources.GetString("txtVar.OutputFormat");
            this.txtVar.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtVar.Text = null;
            this.txtVar.Top = 0.8125F;
            this.txtVar.Width = 1.0625F;
            // 
            // grpKakouNoHeader
            // 
            this.grpKakouNoHeader.CanGrow = false;
            this.grpKakouNoHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label1,
            this.lblDcz,
            this.label2,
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
            this.line34,
            this.line35,
            this.line43,
            this.label3,
            this.shape1,
            this.label4,
            this.shape2,
            this.label5,
            this.label6});
            this.grpKakouNoHeader.DataField = "AD01001";
            this.grpKakouNoHeader.Height = 2.008858F;
            this.grpKakouNoHeader.KeepTogether = true;
            this.grpKakouNoHeader.Name = "grpKakouNoHeader";
            this.grpKakouNoHeader.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.Before;
            this.grpKakouNoHeader.RepeatStyle = GrapeCity.ActiveReports.SectionReportModel.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // label1
            // 
            this.label1.Height = 0.3543307F;
            this.label1.HyperLink = null;
            this.label1.Left = 5.840158F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 128";
            this.label1.Text = "定尺";
            this.label1.Top = 1.633858F;
            this.label1.Width = 0.492126F;
            // 
            // lblDcz
            // 
            this.lblDcz.Height = 0.3543307F;
            this.lblDcz.HyperLink = null;
            this.lblDcz.Left = 6.901575F;
            this.lblDcz.Name = "lblDcz";
            this.lblDcz.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 128";
            this.lblDcz.Text = "定尺重";
            this.lblDcz.Top = 1.633858F;
            this.lblDcz.Width = 0.8661417F;
            // 
            // label2
            // 
            this.label2.Height = 0.3543307F;
            this.label2.HyperLink = null;
            this.label2.Left = 6.362992F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 128";
            this.label2.Text = "本数";
            this.label2.Top = 1.633858F;
            this.label2.Width = 0.492126F;
            // 
            // txtAD01037
            // 
            this.txtAD01037.CanGrow = false;
            this.txtAD01037.DataField = "AD01037";
            this.txtAD01037.DistinctField = "";
            this.txtAD01037.Height = 0.1968504F;
            this.txtAD01037.Left = 3.346457F;
            this.txtAD01037.Name = "txtAD01037";
            this.txtAD01037.Style = "color: Black; font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtAD01037.SummaryGroup = "";
            this.txtAD01037.Text = null;
            this.txtAD01037.Top = 1.299213F;
            this.txtAD01037.Width = 1.023622F;
            // 
            // txtKensu
            // 
            this.txtKensu.CanGrow = false;
            this.txtKensu.DataField = "AD01013";
            this.txtKensu.Height = 0.188F;
            this.txtKensu.Left = 0.7964567F;
            this.txtKensu.Name = "txtKensu";
            this.txtKensu.OutputFormat = resources.GetString("txtKensu.OutputFormat");
            this.txtKensu.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtKensu.Text = null;
            this.txtKensu.Top = 1.312598F;
            this.txtKensu.Width = 0.438F;
            // 
            // lblTeiJyuuryou
            // 
            this.lblTeiJyuuryou.Height = 0.1875F;
            this.lblTeiJyuuryou.HyperLink = null;
            this.lblTeiJyuuryou.Left = 2.795276F;
            this.lblTeiJyuuryou.Name = "lblTeiJyuuryou";
            this.lblTeiJyuuryou.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblTeiJyuuryou.Text = "定尺重:";
            this.lblTeiJyuuryou.Top = 1.299213F;
            this.lblTeiJyuuryou.Width = 0.5F;
            // 
            // lblNumber
            // 
            this.lblNumber.Height = 0.1875F;
            this.lblNumber.HyperLink = null;
            this.lblNumber.Left = 0.2964567F;
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblNumber.Text = "件数:";
            this.lblNumber.Top = 1.312598F;
            this.lblNumber.Width = 0.4375F;
            // 
            // lblTantou
            // 
            this.lblTantou.DataField = "AD01010";
            this.lblTantou.Height = 0.1875F;
            this.lblTantou.HyperLink = null;
            this.lblTantou.Left = 0.875F;
            this.lblTantou.Name = "lblTantou";
            this.lblTantou.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblTantou.Text = "";
            this.lblTantou.Top = 1.0625F;
            this.lblTantou.Width = 1.625F;
            // 
            // lblKai
            // 
            this.lblKai.DataField = "AM22002";
            this.lblKai.Height = 0.1875F;
            this.lblKai.HyperLink = null;
            this.lblKai.Left = 0.875F;
            this.lblKai.Name = "lblKai";
            this.lblKai.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblKai.Text = "";
            this.lblKai.Top = 0.8125F;
            this.lblKai.Width = 0.8125F;
            // 
            // lblTelName
            // 
            this.lblTelName.Height = 0.1875F;
            this.lblTelName.HyperLink = null;
            this.lblTelName.Left = 2.5F;
            this.lblTelName.Name = "lblTelName";
            this.lblTelName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblTelName.Text = "TEL:";
            this.lblTelName.Top = 1.0625F;
            this.lblTelName.Width = 0.3125F;
            // 
            // lblBuiBig
            // 
            this.lblBuiBig.DataField = "AM23003";
            this.lblBuiBig.Height = 0.1875F;
            this.lblBuiBig.HyperLink = null;
            this.lblBuiBig.Left = 2.875F;
            this.lblBuiBig.Name = "lblBuiBig";
            this.lblBuiBig.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblBuiBig.Text = "";
            this.lblBuiBig.Top = 0.8125F;
            this.lblBuiBig.Width = 1.6875F;
            // 
            // lblRegion
            // 
            this.lblRegion.Height = 0.1875F;
            this.lblRegion.HyperLink = null;
            this.lblRegion.Left = 2.25F;
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblRegion.Text = "部 位:";
            this.lblRegion.Top = 0.8125F;
            this.lblRegion.Width = 0.5625F;
            // 
            // lblInstallationDate
            // 
            this.lblInstallationDate.Height = 0.1875F;
            this.lblInstallationDate.HyperLink = null;
            this.lblInstallationDate.Left = 4F;
            this.lblInstallationDate.Name = "lblInstallationDate";
            this.lblInstallationDate.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblInstallationDate.Text = "搬入日:";
            this.lblInstallationDate.Top = 0.3125F;
            this.lblInstallationDate.Width = 0.5F;
            // 
            // lblHinsuName
            // 
            this.lblHinsuName.Height = 0.1875F;
            this.lblHinsuName.HyperLink = null;
            this.lblHinsuName.Left = 4F;
            this.lblHinsuName.Name = "lblHinsuName";
            this.lblHinsuName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblHinsuName.Text = "品種:";
            this.lblHinsuName.Top = 0.0625F;
            this.lblHinsuName.Width = 0.5F;
            // 
            // lblHannyuuBi
            // 
            this.lblHannyuuBi.DataField = "AD01003";
            this.lblHannyuuBi.Height = 0.1875F;
            this.lblHannyuuBi.HyperLink = null;
            this.lblHannyuuBi.Left = 4.5625F;
            this.lblHannyuuBi.Name = "lblHannyuuBi";
            this.lblHannyuuBi.Style = "font-family: ＭＳ 明朝; font-size: 12pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblHannyuuBi.Text = "";
            this.lblHannyuuBi.Top = 0.3125F;
            this.lblHannyuuBi.Width = 1.312304F;
            // 
            // lblKakou
            // 
            this.lblKakou.Height = 0.1875F;
            this.lblKakou.HyperLink = null;
            this.lblKakou.Left = 5.5F;
            this.lblKakou.Name = "lblKakou";
            this.lblKakou.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblKakou.Text = "加工方法:";
            this.lblKakou.Top = 0.0625F;
            this.lblKakou.Width = 0.625F;
            // 
            // lblFieldName
            // 
            this.lblFieldName.Height = 0.1875F;
            this.lblFieldName.HyperLink = null;
            this.lblFieldName.Left = 0.0625F;
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblFieldName.Text = "現 場 名:";
            this.lblFieldName.Top = 0.5625F;
            this.lblFieldName.Width = 0.75F;
            // 
            // txtZenekon
            // 
            this.txtZenekon.CanGrow = false;
            this.txtZenekon.DataField = "AM05005";
            this.txtZenekon.Height = 0.1875F;
            this.txtZenekon.Left = 0.875F;
            this.txtZenekon.Name = "txtZenekon";
            this.txtZenekon.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtZenekon.Text = null;
            this.txtZenekon.Top = 0.3125F;
            this.txtZenekon.Width = 2.75F;
            // 
            // lblContractorName
            // 
            this.lblContractorName.Height = 0.1875F;
            this.lblContractorName.HyperLink = null;
            this.lblContractorName.Left = 0.0625F;
            this.lblContractorName.Name = "lblContractorName";
            this.lblContractorName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblContractorName.Text = "ゼネコン名:";
            this.lblContractorName.Top = 0.3125F;
            this.lblContractorName.Width = 0.75F;
            // 
            // lblMarking
            // 
            this.lblMarking.Height = 0.1874016F;
            this.lblMarking.HyperLink = null;
            this.lblMarking.Left = 3.901181F;
            this.lblMarking.Name = "lblMarking";
            this.lblMarking.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblMarking.Text = "マーキング";
            this.lblMarking.Top = 1.811024F;
            this.lblMarking.Width = 1.730315F;
            // 
            // lblHanti
            // 
            this.lblHanti.Height = 0.3751969F;
            this.lblHanti.HyperLink = null;
            this.lblHanti.Left = 5.600394F;
            this.lblHanti.Name = "lblHanti";
            this.lblHanti.Style = "font-family: ＭＳ 明朝; font-size: 8pt; text-align: right; vertical-align: middle; ddo-char-set: 1; ddo-font-vertical: true";
            this.lblHanti.Text = "ハンチ";
            this.lblHanti.Top = 1.625591F;
            this.lblHanti.Width = 0.1968504F;
            // 
            // lblBuiSmall
            // 
            this.lblBuiSmall.DataField = "AD01009";
            this.lblBuiSmall.Height = 0.1875F;
            this.lblBuiSmall.HyperLink = null;
            this.lblBuiSmall.Left = 4.75F;
            this.lblBuiSmall.Name = "lblBuiSmall";
            this.lblBuiSmall.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblBuiSmall.Text = "";
            this.lblBuiSmall.Top = 0.8125F;
            this.lblBuiSmall.Width = 2.125F;
            // 
            // lblComment
            // 
            this.lblComment.DataField = "AD01019";
            this.lblComment.Height = 0.1968504F;
            this.lblComment.HyperLink = null;
            this.lblComment.Left = 4.836615F;
            this.lblComment.Name = "lblComment";
            this.lblComment.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblComment.Text = "";
            this.lblComment.Top = 1.289764F;
            this.lblComment.Width = 2.913386F;
            // 
            // lblFloor
            // 
            this.lblFloor.Height = 0.1875F;
            this.lblFloor.HyperLink = null;
            this.lblFloor.Left = 0.25F;
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblFloor.Text = "階:";
            this.lblFloor.Top = 0.8125F;
            this.lblFloor.Width = 0.5625F;
            // 
            // lblTou
            // 
            this.lblTou.DataField = "AD01005";
            this.lblTou.Height = 0.1875F;
            this.lblTou.HyperLink = null;
            this.lblTou.Left = 4.5625F;
            this.lblTou.Name = "lblTou";
            this.lblTou.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblTou.Text = "";
            this.lblTou.Top = 0.5625F;
            this.lblTou.Width = 1.5625F;
            // 
            // lblTitle
            // 
            this.lblTitle.Height = 0.25F;
            this.lblTitle.HyperLink = null;
            this.lblTitle.Left = 0.0625F;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Style = "font-family: ＭＳ Ｐ明朝; font-size: 16pt; font-weight: bold; text-align: left; ddo-char-set: 128";
            this.lblTitle.Text = "加工明細書";
            this.lblTitle.Top = 0F;
            this.lblTitle.Width = 1.25F;
            // 
            // txtPageCount
            // 
            this.txtPageCount.CanGrow = false;
            this.txtPageCount.Height = 0.25F;
            this.txtPageCount.Left = 7F;
            this.txtPageCount.Name = "txtPageCount";
            this.txtPageCount.OutputFormat = resources.GetString("txtPageCount.OutputFormat");
            this.txtPageCount.Style = "font-family: ＭＳ 明朝; font-size: 16pt; text-align: right; vertical-align: top; ddo-char-set: 1";
            this.txtPageCount.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtPageCount.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.txtPageCount.Text = null;
            this.txtPageCount.Top = 0F;
            this.txtPageCount.Width = 0.375F;
            // 
            // line72
            // 
            this.line72.Height = 0F;
            this.line72.Left = 4F;
            this.line72.LineWeight = 1F;
            this.line72.Name = "line72";
            this.line72.Top = 0.25F;
            this.line72.Width = 3.8125F;
            this.line72.X1 = 4F;
            this.line72.X2 = 7.8125F;
            this.line72.Y1 = 0.25F;
            this.line72.Y2 = 0.25F;
            // 
            // lblGenba
            // 
            this.lblGenba.DataField = "AM05003";
            this.lblGenba.Height = 0.1875F;
            this.lblGenba.HyperLink = null;
            this.lblGenba.Left = 0.875F;
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblGenba.Text = "";
            this.lblGenba.Top = 0.5625F;
            this.lblGenba.Width = 2.875F;
            // 
            // lblFieldPersonnel
            // 
            this.lblFieldPersonnel.Height = 0.1875F;
            this.lblFieldPersonnel.HyperLink = null;
            this.lblFieldPersonnel.Left = 0.0625F;
            this.lblFieldPersonnel.Name = "lblFieldPersonnel";
            this.lblFieldPersonnel.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblFieldPersonnel.Text = "現場担当者:";
            this.lblFieldPersonnel.Top = 1.0625F;
            this.lblFieldPersonnel.Width = 0.75F;
            // 
            // line73
            // 
            this.line73.Height = 0F;
            this.line73.Left = 0.0625F;
            this.line73.LineWeight = 1F;
            this.line73.Name = "line73";
            this.line73.Top = 1F;
            this.line73.Width = 7.75F;
            this.line73.X1 = 0.0625F;
            this.line73.X2 = 7.8125F;
            this.line73.Y1 = 1F;
            this.line73.Y2 = 1F;
            // 
            // lblBuilding
            // 
            this.lblBuilding.Height = 0.1875F;
            this.lblBuilding.HyperLink = null;
            this.lblBuilding.Left = 4F;
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblBuilding.Text = "棟:";
            this.lblBuilding.Top = 0.5625F;
            this.lblBuilding.Width = 0.5F;
            // 
            // lblIndustrialDistrict
            // 
            this.lblIndustrialDistrict.Height = 0.1875F;
            this.lblIndustrialDistrict.HyperLink = null;
            this.lblIndustrialDistrict.Left = 6.125F;
            this.lblIndustrialDistrict.Name = "lblIndustrialDistrict";
            this.lblIndustrialDistrict.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblIndustrialDistrict.Text = "工区:";
            this.lblIndustrialDistrict.Top = 0.5625F;
            this.lblIndustrialDistrict.Width = 0.375F;
            // 
            // lblKouku
            // 
            this.lblKouku.DataField = "AD01006";
            this.lblKouku.Height = 0.1875F;
            this.lblKouku.HyperLink = null;
            this.lblKouku.Left = 6.5625F;
            this.lblKouku.Name = "lblKouku";
            this.lblKouku.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblKouku.Text = "";
            this.lblKouku.Top = 0.5625F;
            this.lblKouku.Width = 1.25F;
            // 
            // lblCommentName
            // 
            this.lblCommentName.Height = 0.1968504F;
            this.lblCommentName.HyperLink = null;
            this.lblCommentName.Left = 4.38504F;
            this.lblCommentName.Name = "lblCommentName";
            this.lblCommentName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblCommentName.Text = "備考:";
            this.lblCommentName.Top = 1.289764F;
            this.lblCommentName.Width = 0.3937009F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 0.0625F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 1.5F;
            this.line7.Width = 7.75F;
            this.line7.X1 = 0.0625F;
            this.line7.X2 = 7.8125F;
            this.line7.Y1 = 1.5F;
            this.line7.Y2 = 1.5F;
            // 
            // line58
            // 
            this.line58.Height = 0F;
            this.line58.Left = 0.0625F;
            this.line58.LineWeight = 1F;
            this.line58.Name = "line58";
            this.line58.Top = 0.5F;
            this.line58.Width = 3.6875F;
            this.line58.X1 = 0.0625F;
            this.line58.X2 = 3.75F;
            this.line58.Y1 = 0.5F;
            this.line58.Y2 = 0.5F;
            // 
            // lblHonsu
            // 
            this.lblHonsu.Height = 0.3751969F;
            this.lblHonsu.HyperLink = null;
            this.lblHonsu.Left = 3.428741F;
            this.lblHonsu.Name = "lblHonsu";
            this.lblHonsu.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 128";
            this.lblHonsu.Text = "本 数";
            this.lblHonsu.Top = 1.613386F;
            this.lblHonsu.Width = 0.472441F;
            // 
            // lblRowNo
            // 
            this.lblRowNo.Height = 0.375F;
            this.lblRowNo.HyperLink = null;
            this.lblRowNo.Left = 0.0625F;
            this.lblRowNo.Name = "lblRowNo";
            this.lblRowNo.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 128";
            this.lblRowNo.Text = "No.";
            this.lblRowNo.Top = 1.625F;
            this.lblRowNo.Width = 0.3149606F;
            // 
            // line14
            // 
            this.line14.Height = 0.375F;
            this.line14.Left = 0.0625F;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 1.625F;
            this.line14.Width = 0F;
            this.line14.X1 = 0.0625F;
            this.line14.X2 = 0.0625F;
            this.line14.Y1 = 1.625F;
            this.line14.Y2 = 2F;
            // 
            // lblMaterial
            // 
            this.lblMaterial.Height = 0.1889763F;
            this.lblMaterial.HyperLink = null;
            this.lblMaterial.Left = 2.46063F;
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 128";
            this.lblMaterial.Text = "材 質";
            this.lblMaterial.Top = 1.653543F;
            this.lblMaterial.Width = 0.492126F;
            // 
            // lblKei
            // 
            this.lblKei.Height = 0.1889764F;
            this.lblKei.HyperLink = null;
            this.lblKei.Left = 2.46063F;
            this.lblKei.Name = "lblKei";
            this.lblKei.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 128";
            this.lblKei.Text = "径";
            this.lblKei.Top = 1.818898F;
            this.lblKei.Width = 0.492126F;
            // 
            // lblLength
            // 
            this.lblLength.Height = 0.3751969F;
            this.lblLength.HyperLink = null;
            this.lblLength.Left = 2.956299F;
            this.lblLength.Name = "lblLength";
            this.lblLength.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 128";
            this.lblLength.Text = "切寸";
            this.lblLength.Top = 1.624803F;
            this.lblLength.Width = 0.472441F;
            // 
            // lblShape
            // 
            this.lblShape.Height = 0.375F;
            this.lblShape.HyperLink = null;
            this.lblShape.Left = 0.3937008F;
            this.lblShape.Name = "lblShape";
            this.lblShape.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: middle; ddo-char-set: 128";
            this.lblShape.Text = "形状";
            this.lblShape.Top = 1.625F;
            this.lblShape.Width = 2.0625F;
            // 
            // lblCom
            // 
            this.lblCom.Height = 0.1874016F;
            this.lblCom.HyperLink = null;
            this.lblCom.Left = 3.901181F;
            this.lblCom.Name = "lblCom";
            this.lblCom.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblCom.Text = "備 考";
            this.lblCom.Top = 1.623228F;
            this.lblCom.Width = 1.730315F;
            // 
            // Yline1
            // 
            this.Yline1.Height = 0.375F;
            this.Yline1.Left = 2.456299F;
            this.Yline1.LineWeight = 1F;
            this.Yline1.Name = "Yline1";
            this.Yline1.Top = 1.625F;
            this.Yline1.Width = 0F;
            this.Yline1.X1 = 2.456299F;
            this.Yline1.X2 = 2.456299F;
            this.Yline1.Y1 = 2F;
            this.Yline1.Y2 = 1.625F;
            // 
            // line51
            // 
            this.line51.Height = 0.375F;
            this.line51.Left = 3.901181F;
            this.line51.LineWeight = 1F;
            this.line51.Name = "line51";
            this.line51.Top = 1.623228F;
            this.line51.Width = 0F;
            this.line51.X1 = 3.901181F;
            this.line51.X2 = 3.901181F;
            this.line51.Y1 = 1.623228F;
            this.line51.Y2 = 1.998228F;
            // 
            // line15
            // 
            this.line15.Height = 0.375F;
            this.line15.Left = 6.355119F;
            this.line15.LineWeight = 1F;
            this.line15.Name = "line15";
            this.line15.Top = 1.625F;
            this.line15.Width = 0F;
            this.line15.X1 = 6.355119F;
            this.line15.X2 = 6.355119F;
            this.line15.Y1 = 2F;
            this.line15.Y2 = 1.625F;
            // 
            // line27
            // 
            this.line27.Height = 0.375F;
            this.line27.Left = 2.956299F;
            this.line27.LineWeight = 1F;
            this.line27.Name = "line27";
            this.line27.Top = 1.624803F;
            this.line27.Width = 0F;
            this.line27.X1 = 2.956299F;
            this.line27.X2 = 2.956299F;
            this.line27.Y1 = 1.624803F;
            this.line27.Y2 = 1.999803F;
            // 
            // line29
            // 
            this.line29.Height = 0.3751969F;
            this.line29.Left = 3.428741F;
            this.line29.LineWeight = 1F;
            this.line29.Name = "line29";
            this.line29.Top = 1.612992F;
            this.line29.Width = 0F;
            this.line29.X1 = 3.428741F;
            this.line29.X2 = 3.428741F;
            this.line29.Y1 = 1.612992F;
            this.line29.Y2 = 1.988189F;
            // 
            // line16
            // 
            this.line16.Height = 0.375F;
            this.line16.Left = 0.3937008F;
            this.line16.LineWeight = 1F;
            this.line16.Name = "line16";
            this.line16.Top = 1.625F;
            this.line16.Width = 0F;
            this.line16.X1 = 0.3937008F;
            this.line16.X2 = 0.3937008F;
            this.line16.Y1 = 2F;
            this.line16.Y2 = 1.625F;
            // 
            // line17
            // 
            this.line17.Height = 0.000197053F;
            this.line17.Left = 0.06259842F;
            this.line17.LineWeight = 1F;
            this.line17.Name = "line17";
            this.line17.Top = 1.625F;
            this.line17.Width = 7.740552F;
            this.line17.X1 = 0.06259842F;
            this.line17.X2 = 7.80315F;
            this.line17.Y1 = 1.625197F;
            this.line17.Y2 = 1.625F;
            // 
            // line18
            // 
            this.line18.Height = 0F;
            this.line18.Left = 0.0625F;
            this.line18.LineWeight = 1F;
            this.line18.Name = "line18";
            this.line18.Top = 2F;
            this.line18.Width = 7.74065F;
            this.line18.X1 = 0.0625F;
            this.line18.X2 = 7.80315F;
            this.line18.Y1 = 2F;
            this.line18.Y2 = 2F;
            // 
            // line1
            // 
            this.line1.Height = 0.0003939867F;
            this.line1.Left = 3.901181F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 1.81063F;
            this.line1.Width = 1.730315F;
            this.line1.X1 = 3.901181F;
            this.line1.X2 = 5.631496F;
            this.line1.Y1 = 1.81063F;
            this.line1.Y2 = 1.811024F;
            // 
            // line2
            // 
            this.line2.Height = 0.375F;
            this.line2.Left = 5.631496F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 1.623228F;
            this.line2.Width = 0F;
            this.line2.X1 = 5.631496F;
            this.line2.X2 = 5.631496F;
            this.line2.Y1 = 1.623228F;
            this.line2.Y2 = 1.998228F;
            // 
            // line31
            // 
            this.line31.Height = 0.375F;
            this.line31.Left = 5.828347F;
            this.line31.LineWeight = 1F;
            this.line31.Name = "line31";
            this.line31.Top = 1.625F;
            this.line31.Width = 0F;
            this.line31.X1 = 5.828347F;
            this.line31.X2 = 5.828347F;
            this.line31.Y1 = 2F;
            this.line31.Y2 = 1.625F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 0.0625F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.75F;
            this.line4.Width = 3.6875F;
            this.line4.X1 = 0.0625F;
            this.line4.X2 = 3.75F;
            this.line4.Y1 = 0.75F;
            this.line4.Y2 = 0.75F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 4F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.75F;
            this.line5.Width = 3.8125F;
            this.line5.X1 = 4F;
            this.line5.X2 = 7.8125F;
            this.line5.Y1 = 0.75F;
            this.line5.Y2 = 0.75F;
            // 
            // lblHinsu
            // 
            this.lblHinsu.DataField = "AM30002";
            this.lblHinsu.Height = 0.1875F;
            this.lblHinsu.HyperLink = null;
            this.lblHinsu.Left = 4.5625F;
            this.lblHinsu.Name = "lblHinsu";
            this.lblHinsu.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblHinsu.Text = "";
            this.lblHinsu.Top = 0.0625F;
            this.lblHinsu.Width = 0.9375F;
            // 
            // lblTel
            // 
            this.lblTel.DataField = "AD01011";
            this.lblTel.Height = 0.1875F;
            this.lblTel.HyperLink = null;
            this.lblTel.Left = 2.875F;
            this.lblTel.Name = "lblTel";
            this.lblTel.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblTel.Text = "";
            this.lblTel.Top = 1.0625F;
            this.lblTel.Width = 1.375F;
            // 
            // txtHannyuuTime
            // 
            this.txtHannyuuTime.CanGrow = false;
            this.txtHannyuuTime.DataField = "AD01004";
            this.txtHannyuuTime.Height = 0.1875F;
            this.txtHannyuuTime.Left = 5.875F;
            this.txtHannyuuTime.Name = "txtHannyuuTime";
            this.txtHannyuuTime.OutputFormat = resources.GetString("txtHannyuuTime.OutputFormat");
            this.txtHannyuuTime.Style = "font-family: ＭＳ 明朝; font-size: 12pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtHannyuuTime.Text = null;
            this.txtHannyuuTime.Top = 0.3125F;
            this.txtHannyuuTime.Width = 0.8125F;
            // 
            // line20
            // 
            this.line20.Height = 0.1875F;
            this.line20.Left = 7.375F;
            this.line20.LineWeight = 2F;
            this.line20.Name = "line20";
            this.line20.Top = 0F;
            this.line20.Width = 0.125F;
            this.line20.X1 = 7.5F;
            this.line20.X2 = 7.375F;
            this.line20.Y1 = 0F;
            this.line20.Y2 = 0.1875F;
            // 
            // txtPageAll
            // 
            this.txtPageAll.CanGrow = false;
            this.txtPageAll.DataField = "ADA01004";
            this.txtPageAll.Height = 0.25F;
            this.txtPageAll.Left = 7.5F;
            this.txtPageAll.Name = "txtPageAll";
            this.txtPageAll.OutputFormat = resources.GetString("txtPageAll.OutputFormat");
            this.txtPageAll.Style = "font-family: ＭＳ 明朝; font-size: 16pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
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
            this.txtKAKOU.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtKAKOU.Text = null;
            this.txtKAKOU.Top = 0.0625F;
            this.txtKAKOU.Width = 0.8125F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 0.0625F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 1.25F;
            this.line6.Width = 7.75F;
            this.line6.X1 = 0.0625F;
            this.line6.X2 = 7.8125F;
            this.line6.Y1 = 1.25F;
            this.line6.Y2 = 1.25F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 4F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.5F;
            this.line3.Width = 3.8125F;
            this.line3.X1 = 4F;
            this.line3.X2 = 7.8125F;
            this.line3.Y1 = 0.5F;
            this.line3.Y2 = 0.5F;
            // 
            // line33
            // 
            this.line33.Height = 0.1875F;
            this.line33.Left = 4.5625F;
            this.line33.LineWeight = 2F;
            this.line33.Name = "line33";
            this.line33.Top = 0.8125F;
            this.line33.Width = 0.125F;
            this.line33.X1 = 4.6875F;
            this.line33.X2 = 4.5625F;
            this.line33.Y1 = 0.8125F;
            this.line33.Y2 = 1F;
            // 
            // line34
            // 
            this.line34.Height = 0.3748029F;
            this.line34.Left = 6.886615F;
            this.line34.LineWeight = 1F;
            this.line34.Name = "line34";
            this.line34.Top = 1.623229F;
            this.line34.Width = 0F;
            this.line34.X1 = 6.886615F;
            this.line34.X2 = 6.886615F;
            this.line34.Y1 = 1.998032F;
            this.line34.Y2 = 1.623229F;
            // 
            // line35
            // 
            this.line35.Height = 0.3748029F;
            this.line35.Left = 7.799212F;
            this.line35.LineWeight = 1F;
            this.line35.Name = "line35";
            this.line35.Top = 1.625197F;
            this.line35.Width = 0F;
            this.line35.X1 = 7.799212F;
            this.line35.X2 = 7.799212F;
            this.line35.Y1 = 2F;
            this.line35.Y2 = 1.625197F;
            // 
            // line43
            // 
            this.line43.Height = 0F;
            this.line43.Left = 2.456299F;
            this.line43.LineWeight = 1F;
            this.line43.Name = "line43";
            this.line43.Top = 1.811024F;
            this.line43.Width = 0.4964569F;
            this.line43.X1 = 2.456299F;
            this.line43.X2 = 2.952756F;
            this.line43.Y1 = 1.811024F;
            this.line43.Y2 = 1.811024F;
            // 
            // label3
            // 
            this.label3.Height = 0.1874016F;
            this.label3.HyperLink = null;
            this.label3.Left = 4.38504F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: inherit; ddo-char-set: 128; ddo-wrap-mode: inherit";
            this.label3.Text = "ユニック指定:";
            this.label3.Top = 1.054331F;
            this.label3.Width = 0.8625986F;
            // 
            // shape1
            // 
            this.shape1.Height = 0.1870079F;
            this.shape1.Left = 5.327954F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.Ellipse;
            this.shape1.Tag = "";
            this.shape1.Top = 1.054725F;
            this.shape1.Width = 0.1874012F;
            // 
            // label4
            // 
            this.label4.Height = 0.1875F;
            this.label4.HyperLink = null;
            this.label4.Left = 5.346063F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.label4.Text = "無";
            this.label4.Top = 1.054725F;
            this.label4.Width = 0.1458664F;
            // 
            // shape2
            // 
            this.shape2.Height = 0.1870079F;
            this.shape2.Left = 5.784646F;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.Ellipse;
            this.shape2.Tag = "";
            this.shape2.Top = 1.054725F;
            this.shape2.Width = 0.1874012F;
            // 
            // label5
            // 
            this.label5.Height = 0.1875F;
            this.label5.HyperLink = null;
            this.label5.Left = 5.796852F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.label5.Text = "有";
            this.label5.Top = 1.054725F;
            this.label5.Width = 0.1561022F;
            // 
            // label6
            // 
            this.label6.Height = 0.1875F;
            this.label6.HyperLink = null;
            this.label6.Left = 5.600395F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128; ddo-font-vertical: none";
            this.label6.Text = "•";
            this.label6.Top = 1.054725F;
            this.label6.Width = 0.09350396F;
            // 
            // grpKakouNoFooter
            // 
            this.grpKakouNoFooter.Height = 0F;
            this.grpKakouNoFooter.Name = "grpKakouNoFooter";
            this.grpKakouNoFooter.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.After;
            // 
            // RptKakouCutDetail_Loss
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.854169F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.grpKakouNoHeader);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.grpKakouNoFooter);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; font-family: MS UI Gothic; ddo-char-set: 128", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(this.RptKakouDetail_FetchData);
            this.ReportStart += new System.EventHandler(this.RptKakouDetail_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSharp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMakingu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHanti)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtAD02029)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAD02036)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRevisedProof)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInputChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReception)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDcz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
