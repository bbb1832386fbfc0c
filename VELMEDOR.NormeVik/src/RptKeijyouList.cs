/*
 * Builds a paged report of shapes from a DataTable given as DataSource. ReportStart reads the row
 * count and works out how many 25-record pages are needed. FetchData advances the shared counter
 * iCnt one record at a time and loads each row's picture from disk. detail_Format reads the same
 * iCnt to place up to 15 numbered markers over that picture. After the real rows run out,
 * FetchData keeps emitting blank records until the count reaches a whole multiple of 25, then
 * signals end of data.
 */
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using System;
using System.Data;
using System.Drawing;
using System.Resources;

namespace VELMEDOR.NormeVik
{
    public class RptKeijyouList : GrapeCity.ActiveReports.SectionReport
    {
        //ページ行数
        private const int pageRows = 25;
        //ページ数
        private int _pages;
        //件カウント
        private int iCnt;
        //データソース件数
        private int _detailDataCount;
        //形状図明細
        private DataTable _dtKeijyou;
        //関連クラス
        private NCFrameWork.NCPublicFunction _pFunc = new NCFrameWork.NCPublicFunction();
      
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private Line line1;
        private TextBox txtTitle;
        private Label lblPage;
        private TextBox txtPageNo;
        private Line line2;
        private Line line3;
        private Line line4;
        private Line line5;
        private Line line6;
        private Line line7;
        private Picture picSharp;
        private TextBox txtKeijyouCD;
        private TextBox txtKeijyouMark;
        private Label lblXY1;
        private Label lblXY2;
        private Label lblXY3;
        private Label lblXY4;
        private Label lblXY5;
        private Label lblXY6;
        private Label lblXY7;
        private Label lblXY8;
        private Label lblXY9;
        private Label lblXY10;
        private Label lblXY11;
        private Label lblXY12;
        private Label lblXY13;
        private Label lblXY14;
        private Label lblXY15;
        private Label lblCreateDate;
        private TextBox txtCreateDate;

        public RptKeijyouList()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 帳票開始時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RptKeijyouList_ReportStart(object sender, EventArgs e)
        {
            // DataSource must already hold a DataTable before the report starts, or this cast
            // throws.
            _dtKeijyou = (DataTable)this.DataSource;
            this.DataMember = "AM33KEIJ";
            _detailDataCount = _dtKeijyou.Rows.Count;
            // Rounds up to whole pages: 30 rows give 2 pages and so 50 records, and 0 rows give 0
            // pages, so FetchData ends at once.
            _pages = (int)Math.Ceiling((double)_detailDataCount / pageRows);
            this.txtCreateDate.Text = System.DateTime.Today.ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// データ取得時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eArgs"></param>
        private void RptKeijyouList_FetchData(object sender, FetchEventArgs eArgs)
        {
            try
            {
                //設定行数
                if (iCnt < pageRows * _pages)
                {
                    //ページ詰め
                    if (iCnt >= _detailDataCount)
                    {
                        // Padding record: iCnt still advances toward pageRows * _pages, but no
                        // table row is read. The text fields are blanked and every marker and the
                        // picture are hidden, so the cell prints empty.
                        iCnt++;
                        this.Fields["AM33001"].Value = "";
                        this.Fields["AM33002"].Value = "";
                        //座標ラベル非表示
                        for (int i = 1; i <= 15; i++)
                        {
                            string lblName = "lblXY" + i.ToString();
                            ((Label)this.Sections["detail"].Controls[lblName]).Visible = false;
                        }
                        //図形の非表示
                        this.picSharp.Image = null;                      
                    }
                    else
                    {
                        iCnt++;
                        // After the increment iCnt is 1-based, so the current row is iCnt - 1;
                        // detail_Format relies on the same value.
                        DataRow dtrow = _dtKeijyou.Rows[iCnt - 1];
                        // The picture path is the parent of the startup folder plus Bmp\Shape\ and
                        // the trimmed AM33012 value. Any failure to build or load it leaves the
                        // cell without a picture instead of stopping the report.
                        try
                        {
                            //図形の表示
                            this.picSharp.Image = new System.Drawing.Bitmap(_pFunc.GetImageFormFile(string.Format("{0}\\Bmp\\Shape\\{1}",
                                                                            new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath).Parent.FullName, _pFunc.ObjectToString(dtrow["AM33012"]).TrimEnd())));
                        }
                        catch
                        {
                            this.picSharp.Image = null;
                        }
                    }

                    eArgs.EOF = false;
                }
                else
                {
                    //終了
                    eArgs.EOF = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 明細表示時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detail_Format(object sender, EventArgs e)
        {
            try
            {
                // Skips padding records, whose iCnt exceeds the row count; FetchData has already
                // hidden their markers.
                if (iCnt <= _detailDataCount)
                {
                    DataRow dtrow = _dtKeijyou.Rows[iCnt - 1];
                    // iXYNo counts markers 1 to 15 while i steps 0, 4, ..., 56 through groups of
                    // four columns.
                    int iXYNo = 1;
                    //座標設定
                    for (int i = 0; i < 60; i += 4)
                    {
                        // For i = 0 the flag, X and Y columns are AM33013, AM33015 and AM33016;
                        // for i = 56 they are AM33069, AM33071 and AM33072.
                        string strTable = "AM330" + Convert.ToString(i + 13);
                        if (dtrow[strTable].ToString() == "1")
                        {
                            string strXPosi = "AM330" + Convert.ToString(i + 15);
                            string strYPosi = "AM330" + Convert.ToString(i + 16);
                            int iXPosi = _pFunc.ObjectToInt(dtrow[strXPosi]);
                            int iYPosi = _pFunc.ObjectToInt(dtrow[strYPosi]);
                            float fLabelTop;
                            float fLabelLeft;
                            // Source coordinates span 6210 units across and 3705 down the picture.
                            // For example, X = 3105 maps to 3105 * 2.0625 / 6210 = 1.03125 inches
                            // from picSharp.Left.
                            if (iXPosi > 3105)
                            {
                                fLabelLeft = iXPosi * this.picSharp.Width / 6210 + this.picSharp.Left;
                            }
                            else
                            {
                                fLabelLeft = iXPosi * this.picSharp.Width / 6210 + this.picSharp.Left;
                            }
                            if (iYPosi > 1850)
                            {
                                fLabelTop = iYPosi * this.picSharp.Height / 3705 + this.picSharp.Top;
                            }
                            else
                            {
                                // Markers with Y up to 1850 sit 0.05 higher: Y = 1850 gives 1850 *
                                // 1.125 / 3705 + 0.25 - 0.05 ≈ 0.76.
                                fLabelTop = iYPosi * this.picSharp.Height / 3705 + this.picSharp.Top - 0.05F;
                            }
                            //座標設定
                            string lblName = "lblXY" + iXYNo.ToString();
                            Label lblControl = (Label)this.Sections["detail"].Controls[lblName];
                            //フッター領域考慮
                            if (fLabelTop < this.picSharp.Top)
                            {
                                fLabelTop = this.picSharp.Top;
                            }
                            // Keeps the label inside the picture. Top is held between picSharp.Top
                            // and 0.125 above its bottom edge (1.25 with the designer sizes), and
                            // left is held between its left and right edges.
                            if (fLabelTop> this.picSharp.Height+this.picSharp.Top-0.125F)
                            {
                                fLabelTop = this.picSharp.Height + this.picSharp.Top- 0.125F;
                            }
                            if (fLabelLeft < this.picSharp.Left)
                            {
                                fLabelLeft = this.picSharp.Left;
                            }
                            if (fLabelLeft > this.picSharp.Left+this.picSharp.Width)
                            {
                                fLabelLeft = this.picSharp.Left + this.picSharp.Width;
                            }
                              
                             
                            lblControl.Left = fLabelLeft;
                            lblControl.Top = fLabelTop;
                            lblControl.Visible = true;
                        }
                        else
                        {
                            //在庫なしのラベルを非表示
                            string lblName = "lblXY" + iXYNo.ToString();
                            ((Label)this.Sections["detail"].Controls[lblName]).Visible = false;
                        }
                        iXYNo += 1;
                    }
                }
            }
            catch
            {
            }
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the detail section prints in five columns, filled down and then across.
        /// Each cell holds the code, the mark, the picture and fifteen markers in a default
        /// three-row grid, which detail_Format repositions when a marker is shown.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(RptKeijyouList));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.txtTitle = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblPage = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtPageNo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblCreateDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtCreateDate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.picSharp = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.txtKeijyouCD = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKeijyouMark = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblXY1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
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
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSharp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeijyouCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeijyouMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY4)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtTitle,
            this.lblPage,
            this.txtPageNo,
            this.line1,
            this.lblCreateDate,
            this.txtCreateDate});
            this.pageHeader.Height = 0.342F;
            this.pageHeader.Name = "pageHeader";
            // 
            // txtTitle
            // 
            this.txtTitle.Border.BottomColor = System.Drawing.Color.Black;
            this.txtTitle.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtTitle.Border.LeftColor = System.Drawing.Color.Black;
            this.txtTitle.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtTitle.Border.RightColor = System.Drawing.Color.Black;
            this.txtTitle.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtTitle.Border.TopColor = System.Drawing.Color.Black;
            this.txtTitle.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtTitle.CanGrow = false;
            this.txtTitle.Height = 0.25F;
            this.txtTitle.Left = 4.5625F;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Style = "font-size: 14.25pt; font-family: ＭＳ 明朝; ";
            this.txtTitle.Text = "形状図一覧表";
            this.txtTitle.Top = 0F;
            this.txtTitle.Width = 1.3125F;
            // 
            // lblPage
            // 
            this.lblPage.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPage.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPage.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPage.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPage.Border.RightColor = System.Drawing.Color.Black;
            this.lblPage.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPage.Border.TopColor = System.Drawing.Color.Black;
            this.lblPage.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPage.Height = 0.1875F;
            this.lblPage.HyperLink = null;
            this.lblPage.Left = 9.3125F;
            this.lblPage.Name = "lblPage";
            this.lblPage.Style = "text-align: right; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblPage.Text = "ページ：";
            this.lblPage.Top = 0.0625F;
            this.lblPage.Width = 0.5625F;
            // 
            // txtPageNo
            // 
            this.txtPageNo.Border.BottomColor = System.Drawing.Color.Black;
            this.txtPageNo.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtPageNo.Border.LeftColor = System.Drawing.Color.Black;
            this.txtPageNo.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtPageNo.Border.RightColor = System.Drawing.Color.Black;
            this.txtPageNo.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtPageNo.Border.TopColor = System.Drawing.Color.Black;
            this.txtPageNo.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtPageNo.CanGrow = false;
            this.txtPageNo.Height = 0.1875F;
            this.txtPageNo.Left = 9.875F;
            this.txtPageNo.Name = "txtPageNo";
            this.txtPageNo.Style = "font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.txtPageNo.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtPageNo.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.txtPageNo.Text = null;
            this.txtPageNo.Top = 0.0625F;
            this.txtPageNo.Width = 0.4375F;
            // 
            // line1
            // 
            this.line1.Border.BottomColor = System.Drawing.Color.Black;
            this.line1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.LeftColor = System.Drawing.Color.Black;
            this.line1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.RightColor = System.Drawing.Color.Black;
            this.line1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.TopColor = System.Drawing.Color.Black;
            this.line1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Height = 0F;
            this.line1.Left = 4.3125F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.25F;
            this.line1.Width = 1.6875F;
            this.line1.X1 = 4.3125F;
            this.line1.X2 = 6F;
            this.line1.Y1 = 0.25F;
            this.line1.Y2 = 0.25F;
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.Border.BottomColor = System.Drawing.Color.Black;
            this.lblCreateDate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCreateDate.Border.LeftColor = System.Drawing.Color.Black;
            this.lblCreateDate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCreateDate.Border.RightColor = System.Drawing.Color.Black;
            this.lblCreateDate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCreateDate.Border.TopColor = System.Drawing.Color.Black;
            this.lblCreateDate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCreateDate.Height = 0.1875F;
            this.lblCreateDate.HyperLink = null;
            this.lblCreateDate.Left = 0.125F;
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Style = "text-align: right; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblCreateDate.Text = "作成日付：";
            this.lblCreateDate.Top = 0.0625F;
            this.lblCreateDate.Width = 0.6875F;
            // 
            // txtCreateDate
            // 
            this.txtCreateDate.Border.BottomColor = System.Drawing.Color.Black;
            this.txtCreateDate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtCreateDate.Border.LeftColor = System.Drawing.Color.Black;
            this.txtCreateDate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtCreateDate.Border.RightColor = System.Drawing.Color.Black;
            this.txtCreateDate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtCreateDate.Border.TopColor = System.Drawing.Color.Black;
            this.txtCreateDate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtCreateDate.CanGrow = false;
            this.txtCreateDate.Height = 0.1875F;
            this.txtCreateDate.Left = 0.8125F;
            this.txtCreateDate.Name = "txtCreateDate";
            this.txtCreateDate.Style = "font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.txtCreateDate.Text = null;
            this.txtCreateDate.Top = 0.0625F;
            this.txtCreateDate.Width = 0.875F;
            // 
            // detail
            // 
            this.detail.CanGrow = false;
            this.detail.ColumnCount = 5;
            this.detail.ColumnDirection = GrapeCity.ActiveReports.SectionReportModel.ColumnDirection.DownAcross;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.line4,
            this.picSharp,
            this.txtKeijyouCD,
            this.txtKeijyouMark,
            this.lblXY1,
            this.lblXY2,
            this.lblXY3,
            this.lblXY4,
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
            this.line6,
            this.line3,
            this.line5,
            this.line2,
            this.line7});
            this.detail.Height = 1.385F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // line4
            // 
            this.line4.Border.BottomColor = System.Drawing.Color.Black;
            this.line4.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line4.Border.LeftColor = System.Drawing.Color.Black;
            this.line4.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line4.Border.RightColor = System.Drawing.Color.Black;
            this.line4.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line4.Border.TopColor = System.Drawing.Color.Black;
            this.line4.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line4.Height = 0F;
            this.line4.Left = 0F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0F;
            this.line4.Width = 2.0625F;
            this.line4.X1 = 0F;
            this.line4.X2 = 2.0625F;
            this.line4.Y1 = 0F;
            this.line4.Y2 = 0F;
            // 
            // picSharp
            // 
            this.picSharp.Border.BottomColor = System.Drawing.Color.Black;
            this.picSharp.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.picSharp.Border.LeftColor = System.Drawing.Color.Black;
            this.picSharp.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.picSharp.Border.RightColor = System.Drawing.Color.Black;
            this.picSharp.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.picSharp.Border.TopColor = System.Drawing.Color.Black;
            this.picSharp.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.picSharp.Height = 1.125F;
            this.picSharp.Image = null;
            this.picSharp.ImageData = null;
            this.picSharp.Left = 0F;
            this.picSharp.LineWeight = 0F;
            this.picSharp.Name = "picSharp";
            this.picSharp.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            this.picSharp.Top = 0.25F;
            this.picSharp.Width = 2.0625F;
            // 
            // txtKeijyouCD
            // 
            this.txtKeijyouCD.Border.BottomColor = System.Drawing.Color.Black;
            this.txtKeijyouCD.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtKeijyouCD.Border.LeftColor = System.Drawing.Color.Black;
            this.txtKeijyouCD.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtKeijyouCD.Border.RightColor = System.Drawing.Color.Black;
            this.txtKeijyouCD.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtKeijyouCD.Border.TopColor = System.Drawing.Color.Black;
            this.txtKeijyouCD.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtKeijyouCD.CanGrow = false;
            this.txtKeijyouCD.DataField = "AM33001";
            this.txtKeijyouCD.Height = 0.1875F;
            this.txtKeijyouCD.Left = 0.25F;
            this.txtKeijyouCD.Name = "txtKeijyouCD";
            this.txtKeijyouCD.Style = "font-size: 9.75pt; font-family: ＭＳ 明朝; ";
            this.txtKeijyouCD.Text = null;
            this.txtKeijyouCD.Top = 0.0625F;
            this.txtKeijyouCD.Width = 0.625F;
            // 
            // txtKeijyouMark
            // 
            this.txtKeijyouMark.Border.BottomColor = System.Drawing.Color.Black;
            this.txtKeijyouMark.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtKeijyouMark.Border.LeftColor = System.Drawing.Color.Black;
            this.txtKeijyouMark.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtKeijyouMark.Border.RightColor = System.Drawing.Color.Black;
            this.txtKeijyouMark.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtKeijyouMark.Border.TopColor = System.Drawing.Color.Black;
            this.txtKeijyouMark.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtKeijyouMark.CanGrow = false;
            this.txtKeijyouMark.DataField = "AM33002";
            this.txtKeijyouMark.Height = 0.1875F;
            this.txtKeijyouMark.Left = 1.3125F;
            this.txtKeijyouMark.Name = "txtKeijyouMark";
            this.txtKeijyouMark.Style = "font-size: 9.75pt; font-family: ＭＳ 明朝; ";
            this.txtKeijyouMark.Text = null;
            this.txtKeijyouMark.Top = 0.0625F;
            this.txtKeijyouMark.Width = 0.625F;
            // 
            // lblXY1
            // 
            this.lblXY1.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY1.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY1.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY1.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY1.Height = 0.1875F;
            this.lblXY1.HyperLink = null;
            this.lblXY1.Left = 0.0625F;
            this.lblXY1.Name = "lblXY1";
            this.lblXY1.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY1.Text = "①";
            this.lblXY1.Top = 0.3125F;
            this.lblXY1.Width = 0.3125F;
            // 
            // lblXY2
            // 
            this.lblXY2.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY2.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY2.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY2.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY2.Height = 0.1875F;
            this.lblXY2.HyperLink = null;
            this.lblXY2.Left = 0.4375F;
            this.lblXY2.Name = "lblXY2";
            this.lblXY2.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY2.Text = "②";
            this.lblXY2.Top = 0.3125F;
            this.lblXY2.Width = 0.3125F;
            // 
            // lblXY3
            // 
            this.lblXY3.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY3.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY3.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY3.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY3.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY3.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY3.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY3.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY3.Height = 0.1875F;
            this.lblXY3.HyperLink = null;
            this.lblXY3.Left = 0.8125F;
            this.lblXY3.Name = "lblXY3";
            this.lblXY3.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY3.Text = "③";
            this.lblXY3.Top = 0.3125F;
            this.lblXY3.Width = 0.3125F;
            // 
            // lblXY4
            // 
            this.lblXY4.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY4.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY4.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY4.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY4.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY4.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY4.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY4.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY4.Height = 0.1875F;
            this.lblXY4.HyperLink = null;
            this.lblXY4.Left = 1.1875F;
            this.lblXY4.Name = "lblXY4";
            this.lblXY4.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY4.Text = "④";
            this.lblXY4.Top = 0.3125F;
            this.lblXY4.Width = 0.3125F;
            // 
            // lblXY5
            // 
            this.lblXY5.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY5.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY5.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY5.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY5.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY5.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY5.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY5.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY5.Height = 0.1875F;
            this.lblXY5.HyperLink = null;
            this.lblXY5.Left = 1.5625F;
            this.lblXY5.Name = "lblXY5";
            this.lblXY5.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY5.Text = "⑤";
            this.lblXY5.Top = 0.3125F;
            this.lblXY5.Width = 0.3125F;
            // 
            // lblXY6
            // 
            this.lblXY6.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY6.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY6.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY6.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY6.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY6.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY6.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY6.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY6.Height = 0.1875F;
            this.lblXY6.HyperLink = null;
            this.lblXY6.Left = 0.0625F;
            this.lblXY6.Name = "lblXY6";
            this.lblXY6.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY6.Text = "⑥";
            this.lblXY6.Top = 0.5625F;
            this.lblXY6.Width = 0.3125F;
            // 
            // lblXY7
            // 
            this.lblXY7.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY7.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY7.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY7.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY7.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY7.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY7.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY7.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY7.Height = 0.1875F;
            this.lblXY7.HyperLink = null;
            this.lblXY7.Left = 0.4375F;
            this.lblXY7.Name = "lblXY7";
            this.lblXY7.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY7.Text = "⑦";
            this.lblXY7.Top = 0.5625F;
            this.lblXY7.Width = 0.3125F;
            // 
            // lblXY8
            // 
            this.lblXY8.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY8.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY8.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY8.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY8.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY8.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY8.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY8.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY8.Height = 0.1875F;
            this.lblXY8.HyperLink = null;
            this.lblXY8.Left = 0.8125F;
            this.lblXY8.Name = "lblXY8";
            this.lblXY8.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY8.Text = "⑧";
            this.lblXY8.Top = 0.5625F;
            this.lblXY8.Width = 0.3125F;
            // 
            // lblXY9
            // 
            this.lblXY9.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY9.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY9.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY9.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY9.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY9.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY9.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY9.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY9.Height = 0.1875F;
            this.lblXY9.HyperLink = null;
            this.lblXY9.Left = 1.1875F;
            this.lblXY9.Name = "lblXY9";
            this.lblXY9.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY9.Text = "⑨";
            this.lblXY9.Top = 0.5625F;
            this.lblXY9.Width = 0.3125F;
            // 
            // lblXY10
            // 
            this.lblXY10.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY10.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY10.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY10.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY10.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY10.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY10.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY10.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY10.Height = 0.1875F;
            this.lblXY10.HyperLink = null;
            this.lblXY10.Left = 1.5625F;
            this.lblXY10.Name = "lblXY10";
            this.lblXY10.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY10.Text = "⑩";
            this.lblXY10.Top = 0.5625F;
            this.lblXY10.Width = 0.3125F;
            // 
            // lblXY11
            // 
            this.lblXY11.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY11.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY11.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY11.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY11.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY11.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY11.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY11.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY11.Height = 0.1875F;
            this.lblXY11.HyperLink = null;
            this.lblXY11.Left = 0.0625F;
            this.lblXY11.Name = "lblXY11";
            this.lblXY11.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY11.Text = "⑪";
            this.lblXY11.Top = 0.8125F;
            this.lblXY11.Width = 0.3125F;
            // 
            // lblXY12
            // 
            this.lblXY12.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY12.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY12.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY12.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY12.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY12.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY12.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY12.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY12.Height = 0.1875F;
            this.lblXY12.HyperLink = null;
            this.lblXY12.Left = 0.4375F;
            this.lblXY12.Name = "lblXY12";
            this.lblXY12.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY12.Text = "⑫";
            this.lblXY12.Top = 0.8125F;
            this.lblXY12.Width = 0.3125F;
            // 
            // lblXY13
            // 
            this.lblXY13.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY13.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY13.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY13.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY13.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY13.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY13.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY13.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY13.Height = 0.1875F;
            this.lblXY13.HyperLink = null;
            this.lblXY13.Left = 0.8125F;
            this.lblXY13.Name = "lblXY13";
            this.lblXY13.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY13.Text = "⑬";
            this.lblXY13.Top = 0.8125F;
            this.lblXY13.Width = 0.3125F;
            // 
            // lblXY14
            // 
            this.lblXY14.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY14.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY14.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY14.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY14.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY14.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY14.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY14.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY14.Height = 0.1875F;
            this.lblXY14.HyperLink = null;
            this.lblXY14.Left = 1.1875F;
            this.lblXY14.Name = "lblXY14";
            this.lblXY14.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY14.Text = "⑭";
            this.lblXY14.Top = 0.8125F;
            this.lblXY14.Width = 0.3125F;
            // 
            // lblXY15
            // 
            this.lblXY15.Border.BottomColor = System.Drawing.Color.Black;
            this.lblXY15.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY15.Border.LeftColor = System.Drawing.Color.Black;
            this.lblXY15.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY15.Border.RightColor = System.Drawing.Color.Black;
            this.lblXY15.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY15.Border.TopColor = System.Drawing.Color.Black;
            this.lblXY15.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblXY15.Height = 0.1875F;
            this.lblXY15.HyperLink = null;
            this.lblXY15.Left = 1.5625F;
            this.lblXY15.Name = "lblXY15";
            this.lblXY15.Style = "text-align: center; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblXY15.Text = "⑮";
            this.lblXY15.Top = 0.8125F;
            this.lblXY15.Width = 0.3125F;
            // 
            // line6
            // 
            this.line6.Border.BottomColor = System.Drawing.Color.Black;
            this.line6.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line6.Border.LeftColor = System.Drawing.Color.Black;
            this.line6.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line6.Border.RightColor = System.Drawing.Color.Black;
            this.line6.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line6.Border.TopColor = System.Drawing.Color.Black;
            this.line6.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line6.Height = 0F;
            this.line6.Left = 0F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.25F;
            this.line6.Width = 2.0625F;
            this.line6.X1 = 0F;
            this.line6.X2 = 2.0625F;
            this.line6.Y1 = 0.25F;
            this.line6.Y2 = 0.25F;
            // 
            // line3
            // 
            this.line3.Border.BottomColor = System.Drawing.Color.Black;
            this.line3.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line3.Border.LeftColor = System.Drawing.Color.Black;
            this.line3.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line3.Border.RightColor = System.Drawing.Color.Black;
            this.line3.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line3.Border.TopColor = System.Drawing.Color.Black;
            this.line3.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line3.Height = 0F;
            this.line3.Left = 0F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 1.375F;
            this.line3.Width = 2.0625F;
            this.line3.X1 = 0F;
            this.line3.X2 = 2.0625F;
            this.line3.Y1 = 1.375F;
            this.line3.Y2 = 1.375F;
            // 
            // line5
            // 
            this.line5.Border.BottomColor = System.Drawing.Color.Black;
            this.line5.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line5.Border.LeftColor = System.Drawing.Color.Black;
            this.line5.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line5.Border.RightColor = System.Drawing.Color.Black;
            this.line5.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line5.Border.TopColor = System.Drawing.Color.Black;
            this.line5.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line5.Height = 1.375F;
            this.line5.Left = 0F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0F;
            this.line5.Width = 0F;
            this.line5.X1 = 0F;
            this.line5.X2 = 0F;
            this.line5.Y1 = 0F;
            this.line5.Y2 = 1.375F;
            // 
            // line2
            // 
            this.line2.Border.BottomColor = System.Drawing.Color.Black;
            this.line2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line2.Border.LeftColor = System.Drawing.Color.Black;
            this.line2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line2.Border.RightColor = System.Drawing.Color.Black;
            this.line2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line2.Border.TopColor = System.Drawing.Color.Black;
            this.line2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line2.Height = 1.375F;
            this.line2.Left = 2.0625F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 0F;
            this.line2.X1 = 2.0625F;
            this.line2.X2 = 2.0625F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 1.375F;
            // 
            // line7
            // 
            this.line7.Border.BottomColor = System.Drawing.Color.Black;
            this.line7.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line7.Border.LeftColor = System.Drawing.Color.Black;
            this.line7.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line7.Border.RightColor = System.Drawing.Color.Black;
            this.line7.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line7.Border.TopColor = System.Drawing.Color.Black;
            this.line7.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line7.Height = 0.25F;
            this.line7.Left = 1F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0F;
            this.line7.Width = 0F;
            this.line7.X1 = 1F;
            this.line7.X2 = 1F;
            this.line7.Y1 = 0F;
            this.line7.Y2 = 0.25F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // RptKeijyouList
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 10.4F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color" +
            ": Black; font-family: MS UI Gothic; ddo-char-set: 128; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(this.RptKeijyouList_FetchData);
            this.ReportStart += new System.EventHandler(this.RptKeijyouList_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSharp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeijyouCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeijyouMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY4)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
