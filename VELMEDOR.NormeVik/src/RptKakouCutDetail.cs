/*
 * Fills a fixed-layout section report from the KAKOUDETAIL table of a supplied DataSet, ten detail
 * rows per page, padding the last page with blank rows. The caller builds it with a font, then
 * sets ProcessDataSet (which fixes the page count), RptFont and the print options before running
 * it. ReportStart binds the data and applies fonts, visibility and number formats. FetchData
 * advances the shared row counter iCnt and prepares group-header fields, the shape picture and the
 * circle marks for that row. detail_Format reads the same row through iCnt to place up to fifteen
 * value labels over the shape, which InversionImage then mirrors. detail_BeforePrint and
 * pageFooter_Format share SectionHeightTotal so the footer is stretched to the bottom of each
 * page.
 */
using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 加工明細書_切板
    /// </summary>
    public partial class RptKakouCutDetail : SectionReport
    {
        /// <summary>
        /// ページくくり
        /// </summary>
        private const int pageRows = 10;

        /// <summary>
        /// 出力する総ページ数
        /// </summary>
        private int _nPages2 = 0;

        /// <summary>
        /// 2ページ目から表示する材量のページ数
        /// </summary>
        private int _pages = 0;

        /// <summary>
        /// Printed in the page footer as "Ver:" followed by this value.
        /// </summary>
        private string _strVer = "";
        /// <summary>
        /// One-based index of the last row handed out by FetchData; detail_Format reads Rows[iCnt -
        /// 1], so it must run after the matching fetch. Nothing resets it, so an instance walks its
        /// rows only once.
        /// </summary>
        private int iCnt = 0;

        /// <summary>
        /// Sum of detail section heights printed on the current page, cleared by pageFooter_Format.
        /// </summary>
        private float SectionHeightTotal = 0.0f;

        /// <summary>
        /// File name looked up in the Bmp\Shape folder beside the startup folder's parent; an empty
        /// name skips the logo.
        /// </summary>
        private string _strLogoFile = "logo.jpg";

        private NCPublicFunction _pFunc = new NCPublicFunction();

        /// <summary>
        /// Always non-empty after construction, so the font loops in ReportStart always run.
        /// </summary>
        private string _strFontName = "";
        private int _nFontSize = 9;
        private System.Data.DataSet _dsProcessData = null;
        /// <summary>
        /// Real row count; fetches beyond it produce blank padding rows.
        /// </summary>
        private int _detailDataCount = 0;
        /// <summary>
        /// 1 or 3 hides the weight columns and labels; 2 or more adds Pages2 to the printed page
        /// total.
        /// </summary>
        private int _nPrintJyuuryou = 0;
        /// <summary>
        /// Number of decimal places used by the weight output formats.
        /// </summary>
        private int _digitnumber = 1;
        /// <summary>
        /// Must be set before the report runs, because ReportStart reads its fonts for every detail
        /// label and text box.
        /// </summary>
        private RptDetailFont _rptFont = null;

        public RptKakouCutDetail(string strFontName, int nFontSize)
        {
            InitializeComponent();
            _strFontName = strFontName;
            // An empty font name falls back to ＭＳ 明朝, the same face the designer uses.
            if (_pFunc.IsEmpty(_strFontName))
            {
                _strFontName = "ＭＳ 明朝";
            }
            _nFontSize = nFontSize;
        }

        public string LogoFile
        {
            get { return _strLogoFile; }
            set { this._strLogoFile = value; }
        }

        public string Ver
        {
            get { return _strVer; }
            set { _strVer = value; }
        }

        public int PrintJyuuryou
        {
            get { return _nPrintJyuuryou; }
            set { _nPrintJyuuryou = value; }
        }
        public int Pages2
        {
            get { return _nPages2; }
            set { _nPages2 = value; }
        }

        /// <summary>
        /// 帳票に印刷するデータ
        /// </summary>
        public System.Data.DataSet ProcessDataSet
        {
            // Setting this also fixes _pages, so the DataSet must already hold a KAKOUDETAIL
            // table; a missing table or a null value fails here.
            set
            {
                _dsProcessData = value;
                _detailDataCount = _dsProcessData.Tables["KAKOUDETAIL"].Rows.Count;
                _pages = 1;
                // Pages are the row count divided by ten, rounded up, with a minimum of one: 23
                // rows give 2 plus 1 for the remainder, so 3 pages; 0 or 10 rows give 1.
                if (_detailDataCount > pageRows)
                {
                    _pages = _detailDataCount / pageRows;
                    if (_detailDataCount % pageRows != 0) _pages++;
                }
            }
            get { return _dsProcessData; }
        }

        public int Digitnumber
        {
            set { _digitnumber = value; }
            get { return _digitnumber; }
        }

        public RptDetailFont RptFont
        {
            set { _rptFont = value; }
            get { return _rptFont; }
        }

        /// <summary>
        /// Handles one fetch per detail row. It keeps reporting more data until pageRows × _pages
        /// rows have been fetched, so every page is completely filled.
        /// </summary>
        private void RptKakouDetail_FetchData(object sender, FetchEventArgs eArgs)
        {
            try
            {
                // With 23 rows and 3 pages, fetches 1 to 23 use real rows, 24 to 30 are blank, and
                // the 31st reports end of data.
                if (iCnt < pageRows * _pages)
                {
                    // Padding row: every bound detail value is blanked, the fifteen value labels
                    // are hidden and the shape picture is removed.
                    if (iCnt >= _detailDataCount)
                    {
                        iCnt++;
                        this.Fields["AD02002"].Value = "";
                        this.Fields["AM31002"].Value = "";      //材質
                        this.Fields["AM32002"].Value = "";
                        this.Fields["AD02022"].Value = "";
                        this.Fields["AD02023"].Value = "";      //本数
                        this.Fields["AD02003"].Value = "";
                        this.Fields["AD02024"].Value = "";
                        this.Fields["AD02026"].Value = "";
                        this.Fields["AD02028"].Value = "";
                        this.Fields["AD02029"].Value = "";
                        this.Fields["AD02030"].Value = "";
                        this.Fields["AD02031"].Value = "";

                        for (int i = 1; i <= 15; i++)
                        {
                            string strLblName = "lblXY" + i.ToString();
                            ((Label)Detail.Controls[strLblName]).Visible = false;
                        }

                        picSharp.Image = null;      //形状は無し
                    }
                    else
                    {
                        iCnt++;
                        // iCnt was just incremented, so this is the row whose number matches the
                        // fetch count.
                        System.Data.DataRow dr = _dsProcessData.Tables["KAKOUDETAIL"].Rows[iCnt - 1];
                        string strKakouNo = dr["AD01020"].ToString();
                        // A row with no processing code returns here. It skips the date and the
                        // zero-blanking; the method label, circle marks and shape image are
                        // cleared.
                        if (strKakouNo == "")
                        {
                            picSharp.Image = null;
                            txtKAKOU.Text = "";
                            shape1.Visible = false;
                            shape2.Visible = false;
                            return;
                        }
                        string kakou = "";
                        // Single- or two-letter codes map to a method name shown in the group
                        // header; any other code leaves the name blank.
                        if (strKakouNo == "Z")
                        {
                            kakou = "在来";
                        }
                        else if (strKakouNo == "S")
                        {
                            kakou = "精密";
                        }
                        else if (strKakouNo == "Y")
                        {
                            kakou = "溶接";
                        }
                        else if (strKakouNo == "T")
                        {
                            kakou = "Tヘッド";
                        }
                        else if (strKakouNo == "ZS")
                        {
                            kakou = "在来・精密";
                        }
                        else if (strKakouNo == "D")
                        {
                            kakou = "DBヘッド";
                        }
                        else if (strKakouNo == "E")
                        {
                            kakou = "EG定着板";
                        }
                        else if (strKakouNo == "F")
                        {
                            kakou = "FRIP";
                        }
                        txtKAKOU.Text = kakou;

                        // The delivery date field is replaced by a formatted string such as
                        // 2024年05月07日 before the header prints.
                        this.Fields["AD01003"].Value = _pFunc.ObjectToDateTime(dr["AD01003"]).ToString("yyyy年MM月dd日");

                        // A value of "0" is printed as blank rather than as zero.
                        if (_pFunc.ObjectToString(dr["AD02003"]) == "0") { this.Fields["AD02003"].Value = ""; }

                        //操作形状を表示
                        try
                        {
                            picSharp.Image = null;      //新たに画面ロードする前にイメージをクリア。（キャッシュにイメージが残るので）
                            // The image file name comes from AM33012 with trailing spaces removed
                            // and is looked up under Bmp\Shape in the parent of the startup
                            // folder; any load failure leaves the picture empty.
                            picSharp.Image = new System.Drawing.Bitmap(_pFunc.GetImageFormFile(string.Format(@"{0}\Bmp\Shape\{1}", new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath).Parent.FullName, dr["AM33012"].ToString().TrimEnd())));      //DB上スペースが残るのでトリムをかける
                        }
                        catch
                        {
                            picSharp.Image = null;
                        }
                        // Zero weights print blank; nonzero values keep the number formats set in
                        // ReportStart.
                        if (_pFunc.ObjectToDecimal(dr["AD01014"]) == 0) { this.Fields["AD01014"].Value = ""; }
                        if (_pFunc.ObjectToDecimal(dr["AD01015"]) == 0) { this.Fields["AD01015"].Value = ""; }
                        if (_pFunc.ObjectToDecimal(dr["AD02024"]) == 0) { this.Fields["AD02024"].Value = ""; }
                        if (_pFunc.ObjectToDecimal(dr["AD02031"]) == 0) { this.Fields["AD02031"].Value = ""; }

                        // 0 hides both circles, 1 circles the 無 mark and 2 circles the 有 mark; any
                        // other value leaves the previous row's circles unchanged.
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
                    // Real and padding rows both continue the fetch loop.
                    eArgs.EOF = false;
                }
                else
                {
                    // Reached once the page-filling count is used up, which ends the report.
                    eArgs.EOF = true;
                }
            }
            catch
            {
                // Any failure above only clears the shape picture; the end-of-data flag is not
                // touched on this path.
                picSharp.Image = null;
            }
        }

        /// <summary>
        /// ReportStartイベント
        /// </summary>
        void RptKakouDetail_ReportStart(object sender, System.EventArgs e)
        {
            // Binding happens here, so ProcessDataSet must be assigned before the report starts.
            this.DataSource = _dsProcessData;
            this.DataMember = "KAKOUDETAIL";

            // For a print mode of 2 or more the printed total is this report's pages plus Pages2,
            // for example 3 + 2 prints 5.
            if (_nPrintJyuuryou >= 2)
            {
                
                this.txtPageAll.Text = (this._pages + this._nPages2).ToString();
            }
            else
            {
                
                this.txtPageAll.Text = this._pages.ToString();
            }

            txtVar.Text = "Ver:" + _strVer ;

            //フォント変更
            foreach (ARControl ctl in pageHeader.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (ctl is Label)
                    {
                        Label lbl = (Label)ctl;
                        lbl.Font = new System.Drawing.Font(_strFontName, lbl.Font.Size, lbl.Font.Style);
                    }
                    else if (ctl is TextBox)
                    {
                        TextBox txt = (TextBox)ctl;
                        txt.Font = new System.Drawing.Font(_strFontName, txt.Font.Size, txt.Font.Style);
                    }
                }
            }
            foreach (ARControl ctl in grpKakouNoHeader.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                    {
                        if (ctl is Label)
                        {
                            Label lbl = (Label)ctl;
                            lbl.Font = new System.Drawing.Font(_strFontName, lbl.Font.Size, lbl.Font.Style);
                        }
                        else if (ctl is TextBox)
                        {
                            TextBox txt = (TextBox)ctl;
                            txt.Font = new System.Drawing.Font(_strFontName, txt.Font.Size, txt.Font.Style);
                        }
                    }
            }
            // Detail controls take their fonts from RptFont rather than from the constructor font,
            // except txtRowNo.
            foreach (ARControl ctl in Detail.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
{

                        if (ctl is Label)
                        {
                            Label lbl = (Label)ctl;
                            // The fifteen value labels use RptFont's name, size and bold setting,
                            // replacing their designer size.
                            if (lbl.Name.StartsWith("lblXY")) 
                            {
                                lbl.Font = new System.Drawing.Font(_rptFont.FontName, _rptFont.FontSize, _rptFont.Bold); 
                            }
                            else
                            {
                                lbl.Font = new System.Drawing.Font(_strFontName, lbl.Font.Size, lbl.Font.Style);
                            }
                        }
                        else if (ctl is TextBox)
                        {
                            TextBox txt = (TextBox)ctl;
                            // Every detail text box except the row number uses RptFont's detail
                            // font; the row number keeps its designer size and style with the
                            // constructor font.
                            if (txt.Name != "txtRowNo")
                            {
                                txt.Font = new System.Drawing.Font(_rptFont.Detail_FontName, _rptFont.Detail_FontSize, _rptFont.Detail_Bold);    //設定されたフォントを使用
                            }
                            else
                            {
                                txt.Font = new System.Drawing.Font(_strFontName, txt.Font.Size, txt.Font.Style);    //従来
                            }
                        }
                    }
                }
                foreach (ARControl ctl in pageFooter.Controls)
                {
                    if (!_pFunc.IsEmpty(_strFontName))
                    {
                        if (ctl is Label)
                        {
                            Label lbl = (Label)ctl;
                            lbl.Font = new System.Drawing.Font(_strFontName, lbl.Font.Size, lbl.Font.Style);
                        }
                        else if (ctl is TextBox)
                        {
                            TextBox txt = (TextBox)ctl;
                            txt.Font = new System.Drawing.Font(_strFontName, txt.Font.Size, txt.Font.Style);
                        }
                    }
                }
            
            // Modes 1 and 3 hide the weight captions and totals in the group header; detail_Format
            // hides the matching detail text boxes for each row.
            if (_nPrintJyuuryou == 1 || _nPrintJyuuryou == 3)
            {
                this.lblWeightOff.Visible = false;
                this.txtKeiJyuuryou.Visible = false;
                this.lblTeiJyuuryou.Visible = false;
                this.txtTeiJyuuryou.Visible = false;
                this.lblWeight.Visible = false;
                this.lblDcz.Visible = false;
            }

            #region
            // The logo is optional; a missing or unreadable file simply prints no picture.
            if (!_pFunc.IsEmpty(_strLogoFile))
            {
                try
                {
                    picLogo.Image = new System.Drawing.Bitmap(_pFunc.GetImageFormFile(string.Format(@"{0}\Bmp\Shape\{1}", new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath).Parent.FullName, _strLogoFile)));
                }
                catch
                {
                    picLogo.Image = null;
                }
            }
            #endregion

            //はじめに小数部桁数の指定を読みこんでおいて
            string strReadOpt = "#,##0.";
            // Builds the decimal part one zero per digit: Digitnumber 2 gives "#,##0.00", and
            // "#,##0.00kg" for the header totals.
            for (int i = 1; i <= _digitnumber; i++) { strReadOpt = strReadOpt + "0"; }

            //数値フィールドにセット
            txtTeiJyuuryou.OutputFormat = strReadOpt + "kg";         //定尺重量（規定値）小数部桁数
            txtKeiJyuuryou.OutputFormat = strReadOpt + "kg";         //計重量（規定値）小数部桁数
            txtWeight.OutputFormat = strReadOpt;                     //重量（規定値）小数部桁数
            txtDcz.OutputFormat = strReadOpt;                        //定尺重量（規定値）小数部桁数
        }

        /// <summary>
        /// Positions the value labels for the row fetched last, using the shape coordinates stored
        /// in that row.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            try
            {
                // Padding rows have an iCnt past the real row count, so they skip label placement
                // entirely.
                if (_dsProcessData.Tables["KAKOUDETAIL"].Rows.Count < iCnt) { return; }
                System.Data.DataRow dr = _dsProcessData.Tables["KAKOUDETAIL"].Rows[iCnt - 1];

                // 計算式
                // 作図領域の幅(mm) * AD?0026 / 作図領域の幅 + 作図領域の左位置
                // 作図領域の高さ(mm) * AD?0027 / 作図領域の高さ
                
                int i = 1;

                // Fifteen steps, one per value label: step j reads the flag in AM330(j+13) and X
                // and Y in AM330(j+15) and AM330(j+16), from AM33013/15/16 for label 1 up to
                // AM33069/71/72 for label 15.
                for (int j = 0; j < 60; j += 4)
                {
                    string strKosuFunCName = "AM330" + Convert.ToString(j + 13);
                    if (dr[strKosuFunCName].ToString() == "1")
                    {
                        string strPointX = "AM330" + Convert.ToString(j + 15);
                        string strPointY = "AM330" + Convert.ToString(j + 16);

                        // X is shifted by 630 and scaled from a 6210-unit width to the picture
                        // width in inches. Raw X 0 gives 630 × 2.0625 / 6210 + 0.4375 − 0.34 ≈
                        // 0.307, which the clamp below raises to 0.3975.
                        int ix = _pFunc.ObjectToInt(dr[strPointX]) + 630;
                        int iy = _pFunc.ObjectToInt(dr[strPointY]);

                        float movePtX = 0.0F;
                        float movePtY = 0.0F;

                        if (ix > 3105)
                        {
                            movePtX = ix * picSharp.Width / 6210f + picSharp.Left - 0.28f;
                        }
                        else
                        {
                            movePtX = ix * picSharp.Width / 6210f + picSharp.Left - 0.34f;
                        }


                        // Y is scaled from a 3705-unit height to the picture height; points in the
                        // upper half move up a further 0.06 inch.
                        if (iy > 1850)
                        {
                            movePtY = iy * picSharp.Height / 3705f;
                        }
                        else
                        {
                            movePtY = iy * picSharp.Height / 3705f - 0.06f;                    //位置を調整するためにマイナス値を追加
                        }
                        

                        string lblName = "lblXY" + i.ToString();
                        Label lbl = (Label)Detail.Controls[lblName];
                        lbl.Alignment = TextAlignment.Center;
                        lbl.VerticalAlignment = VerticalTextAlignment.Top;

                        #region
                        // The clamps keep each label inside the picture area: Y between 0 and
                        // Height − 0.06, X between Left − 0.04 and Left + Width − 0.34, about
                        // 0.3975 to 2.16 with the designer sizes.
                        if (movePtY < 0)        //Y位置がマイナスの場合、０にする
                        {
                            movePtY = 0;
                        }
                        if (movePtY > picSharp.Height - 0.06f)
                        {
                            movePtY = picSharp.Height - 0.06f;
                        }
                        if (movePtX < picSharp.Left - 0.04f)
                        {
                            movePtX = picSharp.Left - 0.04f;
                        }
                        if (movePtX > picSharp.Left + picSharp.Width - 0.34f)
                        {
                            movePtX = picSharp.Left + picSharp.Width - 0.34f;
                        }
                        #endregion

                        lbl.Left = movePtX;
                        lbl.Top = movePtY;
                        lbl.Visible = true;

                        // Label i shows column AD020(i+4), from AD02005 for label 1 to AD02019 for
                        // label 15; a value of 0 or 00 is shown blank.
                        string strHoleRadiusName = "AD020" + (i + 4).ToString("00");
                        if (dr[strHoleRadiusName].ToString() == "00" || dr[strHoleRadiusName].ToString() == "0")
                        {
                            lbl.Text = "";
                        }
                        else
                        {
                            lbl.Text = dr[strHoleRadiusName].ToString();
                        }
                    }
                    else
                    {
                        // An unflagged point hides its label, so labels left visible by the
                        // previous row do not carry over.
                        string lblName = "lblXY" + i.ToString();
                        ((Label)Detail.Controls[lblName]).Visible = false;    // コントロールを見えなくする
                    }
                    i++;
                }

                // Repeated for every row, because these text boxes belong to the detail section.
                if (_nPrintJyuuryou == 1 || _nPrintJyuuryou == 3)
                {
                    this.txtWeight.Visible = false;
                    this.txtDcz.Visible = false;
                }

                // Must come after the labels are placed, since mirroring works from their current
                // positions.
                InversionImage(_pFunc.ObjectToInt(dr["AD02033"]));    // 0 ：変更なし1：左右指定2：上下指定
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region ReportFooter
        /// <summary>
        /// Adds each printed detail row to the running height used to size the page footer.
        /// </summary>
        private void detail_BeforePrint(object sender, EventArgs e)
        {
            SectionHeightTotal = SectionHeightTotal + this.Detail.Height;
        }
        /// <summary>
        /// Stretches the footer so it reaches the bottom of the paper, then starts a new total for
        /// the next page.
        /// </summary>
        private void pageFooter_Format(object sender, EventArgs e)
        {
            // The footer height is the paper height minus the top and bottom margins, the
            // 2.009-inch group header and the detail heights: ten rows add about 7.95 inches.
            this.pageFooter.Height = this.PageSettings.PaperHeight - (this.PageSettings.Margins.Top + this.PageSettings.Margins.Bottom + this.grpKakouNoHeader.Height + SectionHeightTotal);
            SectionHeightTotal = 0.0f;
        }
        #endregion

        /// <summary>
        /// Mirrors the shape picture and the value labels according to bit flags in tag; both flags
        /// may be set, in which case both mirrors apply. Nothing happens without a picture.
        /// </summary>
        private void InversionImage(int tag)
        {
            // Horizontal mirror: the image is flipped in place, and each value label, hidden or
            // not, is mirrored about the picture's width.
            if ((tag & (int)EnmHendoShiji.LeftRight) > 0 && picSharp.Image != null) 
            {
                float dw2 = picSharp.Width;
                float dw = picSharp.Height;
                picSharp.Image.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
                foreach (ARControl ctl in Detail.Controls)
                {
                    if (ctl is Label )
                    {
                        Label lbl = (Label)ctl;
                        if (lbl.Name.StartsWith("lblXY"))
                        {
                            float pt1 = 0.0F;
                            float pt2 = 0.0F;
                            float pt3 = 0.0F;
                            pt1 = lbl.Location.X;
                            pt2 = lbl.Location.Y;
                            // The new X is Left + Width − old X: 0.6 becomes 0.4375 + 2.0625 − 0.6
                            // = 1.9; the checks below pull the label back when it would cross the
                            // picture's right or left edge.
                            pt3 = dw2 - pt1;
                            pt3 = picSharp.Left + pt3;
                            if (pt3 + lbl.Width >= picSharp.Left + dw2)
                            {
                                pt3 = pt3 - ((pt3 + lbl.Width) - picSharp.Left - dw2);
                            }
                            else if (pt3 <= picSharp.Left)
                            {
                                pt3 = pt3 + (picSharp.Left - pt3);
                            }
                            lbl.Location = new System.Drawing.PointF(pt3, pt2);
                            lbl.Alignment = TextAlignment.Left;
                        }
                    }
                }
            }


            // Vertical mirror of the picture and of the value labels.
            if ((tag & (int)EnmHendoShiji.UpDown) > 0 && picSharp.Image != null) 
            {
                float dw2 = picSharp.Width;
                float dw = picSharp.Height;
                // Rotate180FlipX equals RotateNoneFlipY, so the image is flipped top to bottom.
                picSharp.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);

                foreach (ARControl ctl in Detail.Controls)
                {
                    if (ctl is Label)
                    {
                        Label lbl = (Label)ctl;
                        if (lbl.Name.StartsWith("lblXY"))
                        {
                            
                            float pt1 = 0.0F;
                            float pt2 = 0.0F;
                            float pt3 = 0.0F;
                            pt1 = lbl.Location.X;
                            pt2 = lbl.Location.Y;
                            // The new Y is Height − (old Y + label height): 0.1 becomes 0.75 −
                            // 0.2875 = 0.4625; results at or below zero become 0.03.
                            pt3 = (dw - (pt2 + lbl.Height));
                            if (pt3 + lbl.Height >= dw)
                                pt3 = pt3 - ((pt3 + lbl.Height) - dw);
                            else if (pt3 <= ((float)0))
                            {
                                pt3 = (float)0.03;
                            }
                            lbl.Location = new System.Drawing.PointF(pt1, pt3);
                            lbl.VerticalAlignment = VerticalTextAlignment.Bottom;
                        }
                    }
                }

            }

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
