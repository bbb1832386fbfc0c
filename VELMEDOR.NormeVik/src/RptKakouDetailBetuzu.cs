/*
 * Prints one processing-detail sheet per row of the KAKOUBETUZU table, with up to five sorted JPEG
 * drawings on each sheet. ReportStart runs first: it swaps fonts, binds the DataSet, fills the
 * total page count and version, and sets weight formats and the logo. FetchData then runs once per
 * row, using iCnt as a shared cursor that drives both the page number and the row read. The
 * DataSet, Pages, Ver, LogoFile, PrintJyuuryou and Digitnumber must be set before the report runs,
 * because ReportStart reads them.
 */
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 加工別明細
    /// </summary>
    public partial class RptKakouDetailBetuzu : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Pages printed before this report; it offsets both the page number and the page total.
        /// For example, with 3 and two rows, the sheets print 4 and 5 of 5.
        /// </summary>
        private int _nPages = 0;
        /// <summary>
        /// Must hold a KAKOUBETUZU table before the report runs, because ReportStart dereferences
        /// it outside any try block.
        /// </summary>
        private System.Data.DataSet _dsKakouDetailBetuzuData = null;
        /// <summary>
        /// Only 3 changes the layout: it hides both weight labels and both weight boxes. Any other
        /// value leaves them visible.
        /// </summary>
        private int _nPrintJyuuryou = 0;

        //画像表示用
        private string[] _files;
        /// <summary>
        /// Can be set by the caller, but FetchData overwrites it from AD01001 on each row whenever
        /// that column exists.
        /// </summary>
        private int _nKakouNo = 0;
        /// <summary>
        /// Zero-based index of the next row FetchData reads. It also feeds the page number, so it
        /// must start at 0 for each run.
        /// </summary>
        private int iCnt = 0;//本数カウント用

        /// <summary>
        /// 加工方法
        /// </summary>
        public int KakouNo
        {
            get
            {
                return _nKakouNo;
            }
            set
            {
                _nKakouNo = value;
            }
        }

        private string _strVer = "";

        private string _strLogoFile = "logo.jpg";


        /// <summary>
        /// Helper from the shared framework. It is used for empty checks, object-to-number and
        /// object-to-date conversion, and image loading.
        /// </summary>
        private NCPublicFunction _pFunc = new NCPublicFunction();

        private string _strFontName = "";

        public RptKakouDetailBetuzu( string strFontName ) : base()
        {
            //
            //    Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // An empty name falls back to ＭＳ 明朝, so ReportStart always has a font name to apply.
            _strFontName = strFontName;

            if (_pFunc.IsEmpty(_strFontName))
            {
                _strFontName = "ＭＳ 明朝";
            }
        }

        /// <summary>
        /// ロゴ画像名　[会社名.拡張子(bmp,jpg,gif)]
        /// </summary>
        public string LogoFile
        {
            get
            {
                return _strLogoFile;
            }
            set
            {
                _strLogoFile = value;
            }
        }

        /// <summary>
        /// プロンプトの Ver　ﾌﾟﾛﾝﾌﾟﾄのｱｯﾌﾟﾃﾞｰﾄ時のﾊﾞｰｼﾞｮﾝ
        /// </summary>
        public string Ver
        {
            get
            {
                return _strVer;
            }
            set
            {
                _strVer = value;
            }
        }

        /// <summary>
        /// 印字する重量
        /// 0…両方
        /// 1…定尺重
        /// 2…計算重
        /// 3…なし
        /// </summary>
        public int PrintJyuuryou
        {
            get
            {
                return _nPrintJyuuryou;
            }
            set
            {
                _nPrintJyuuryou = value;
            }
        }

        /// <summary>
        /// 前ページまでの印刷総ページ数
        /// </summary>
        public int Pages
        {
            get
            {
                return _nPages;
            }
            set
            {
                _nPages = value;
            }
        }

        /// <summary>
        /// 印刷するデータセット
        /// </summary>
        public System.Data.DataSet KakouDetailBetuzuDataSet
        {
            get
            {
                return _dsKakouDetailBetuzuData;
            }
            set
            {
                _dsKakouDetailBetuzuData = value;
            }
        }

        /// <summary>
        /// Number of decimal places in the weight formats built at the end of ReportStart.
        /// </summary>
        private int _digitnumber = 1;

        /// <summary>
        /// 桁数
        /// </summary>
        public int Digitnumber
        {
            get { return _digitnumber; }
            set { _digitnumber = value; }
        }

        #region ｲﾍﾞﾝﾄ

        private void RptKakouDetailBetuzu_FetchData( object sender, GrapeCity.ActiveReports.SectionReport.FetchEventArgs eArgs )
        {
            try
            {
                // Computed before iCnt is incremented, so the first row shows Pages + 1.
                txtPageCount.Text = (_nPages + this.iCnt + 1).ToString();

                // If iCnt runs past the last row, this throws. The empty catch below then swallows
                // it, and the controls keep their earlier values.
                System.Data.DataRow pDataRow = _dsKakouDetailBetuzuData.Tables["KAKOUBETUZU"].Rows[iCnt];

                this.iCnt += 1;

                // AD01020 holds the processing-method code that selects the text shown in
                // txtKAKOU.
                string strKakouCode = pDataRow["AD01020"].ToString();

                // The column check lets tables without AD01001 keep the KakouNo set by the caller.
                // That value then chooses the drawing folder.
                if (_dsKakouDetailBetuzuData.Tables["KAKOUBETUZU"].Columns.Contains("AD01001"))
                {
                    _nKakouNo = _pFunc.ObjectToInt(pDataRow["AD01001"]);
                }

                string strKakou = "";

                // Codes are matched exactly and are case-sensitive. Any other code, including an
                // empty one, leaves strKakou empty, so the method box prints blank.
                if (strKakouCode == "Z")
                {
                    strKakou = "在来";
                }
                else if (strKakouCode == "S")
                {
                    strKakou = "精密";
                }
                else if (strKakouCode == "Y")
                {
                    strKakou = "溶接";
                }
                else if (strKakouCode == "T")
                {
                    strKakou = "Tヘッド";
                }
                else if (strKakouCode == "ZS")
                {
                    strKakou = "在来・精密";
                }
                else if (strKakouCode == "D")
                {
                    strKakou = "DBヘッド";
                }
                else if (strKakouCode == "E")
                {
                    strKakou = "EG定着板";
                }
                else if (strKakouCode == "F")
                {
                    strKakou = "FRIP";
                }

                //加工方法
                this.txtKAKOU.Text = strKakou;

                //搬入ﾀｲﾑ
                this.Fields["AD01003"].Value = _pFunc.ObjectToDateTime(pDataRow["AD01003"]).ToString("yyyy年MM月dd日");

                string strKakouDetailFilePath = "";

                if (this._nKakouNo > 0)
                {
                    // A positive number picks that number's subfolder under Bmp\CustomShape, one
                    // level above the startup folder. For example, 12 resolves to
                    // <parent>\Bmp\CustomShape\12\.
                    strKakouDetailFilePath = string.Format("{0}\\Bmp\\CustomShape\\{1}\\", new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath).Parent.FullName, this._nKakouNo);
                }
                else
                {
                    // Zero or a negative number falls back to the shared Bmp\Temp folder.
                    strKakouDetailFilePath = string.Format("{0}\\Bmp\\Temp\\", new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath).Parent.FullName);
                }

                // Only files ending in .jpg are matched; other image types in the folder are
                // ignored.
                string strKakouDetailFileName = "*.jpg";

                //とりあえず中を見る
                for (int i = 0; i < 5; i++)
                {
                    //字名変数
                    string pictureName = "picShape" + (i + 1);

                    //被せる
                    ((GrapeCity.ActiveReports.SectionReportModel.Picture)this.Sections["groupKakouNoHeader"].Controls[pictureName]).Image = null;
                }

                //存在すれば
                if (System.IO.Directory.Exists(strKakouDetailFilePath))
                {
                    //元ファイル
                    _files = System.IO.Directory.GetFiles(strKakouDetailFilePath, strKakouDetailFileName);
                    // Copying the listing into an ArrayList allows a sort by path string. The file
                    // order then decides which picture slot each drawing fills.
                    System.Collections.ArrayList ary = new System.Collections.ArrayList();
                    ary.AddRange(_files);
                    //ソート
                    ary.Sort();

                    // At most five files are placed, into picShape1 to picShape5 in sorted order.
                    // Extra files are skipped, and slots past the file count stay blank from the
                    // clearing loop above.
                    for (int i = 0; i < ary.Count && i < 5; i++)
                    {
                        // A file that fails to load blanks only its own slot; the loop carries on
                        // with the next file.
                        try
                        {
                            //字名変数
                            string pictureName = "picShape" + (i + 1);

                            //被せる
                            ((GrapeCity.ActiveReports.SectionReportModel.Picture)this.Sections["groupKakouNoHeader"].Controls[pictureName]).Image = new System.Drawing.Bitmap(_pFunc.GetImageFormFile((string)ary[i]));
                        }
                        catch
                        {
                            //字名変数
                            string pictureName = "picShape" + (i + 1);

                            //被せる
                            ((GrapeCity.ActiveReports.SectionReportModel.Picture)this.Sections["groupKakouNoHeader"].Controls[pictureName]).Image = null;
                        }
                    }

                }

                //片端重が0なら消す
                if (_pFunc.ObjectToDecimal(pDataRow["AD01014"]) == 0)
                {
                    // Replaces a zero cut weight with empty text, so nothing is printed instead of
                    // a formatted 0kg.
                    this.Fields["AD01014"].Value = "";
                }

                //売上重量単位が0なら消す
                if (_pFunc.ObjectToDecimal(pDataRow["AD01015"]) == 0)
                {
                    // Same rule for the unit-length weight shown in txtTeiJyuuryou.
                    this.Fields["AD01015"].Value = "";
                }

                //ユニック指定
                if (_pFunc.ObjectToInt(pDataRow["AD01040"]) == 0 )
                {
                    // Value 0 circles neither choice.
                    this.shape1.Visible = false;
                    this.shape2.Visible = false;
                }
                else if (_pFunc.ObjectToInt(pDataRow["AD01040"]) == 1)
                {
                    // Value 1 shows the ellipse drawn over the 無 label.
                    this.shape1.Visible = true;
                    this.shape2.Visible = false;
                }
                else if (_pFunc.ObjectToInt(pDataRow["AD01040"]) == 2)
                {
                    // Value 2 shows the ellipse drawn over the 有 label. Any other value leaves the
                    // visibility set by the previous row.
                    this.shape1.Visible = false;
                    this.shape2.Visible = true;
                }

            }
            catch
            {

            }
        }

        private void RptKakouDetailBetuzu_ReportStart(object sender, System.EventArgs e)
        {
            #region 使用するフォント名指定

            // Each of the four loops rebuilds the font of every Label and TextBox in one section.
            // It keeps the size and style and changes only the family. Lines, shapes and pictures
            // are not touched. The page header and Detail sections hold no controls, so their
            // loops do nothing.
            foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl itemPageHeader in this.pageHeader.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (itemPageHeader is GrapeCity.ActiveReports.SectionReportModel.Label)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.Label lblTemporaryForChange = (GrapeCity.ActiveReports.SectionReportModel.Label)itemPageHeader;
                        lblTemporaryForChange.Font = new System.Drawing.Font(_strFontName, lblTemporaryForChange.Font.Size, lblTemporaryForChange.Font.Style);
                    }
                    else if (itemPageHeader is GrapeCity.ActiveReports.SectionReportModel.TextBox)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.TextBox txtTemporaryForChange = (GrapeCity.ActiveReports.SectionReportModel.TextBox)itemPageHeader;
                        txtTemporaryForChange.Font = new System.Drawing.Font(_strFontName, txtTemporaryForChange.Font.Size, txtTemporaryForChange.Font.Style);
                    }
                }
            }

            foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl itemGroupKakouNoHeader in this.groupKakouNoHeader.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (itemGroupKakouNoHeader is GrapeCity.ActiveReports.SectionReportModel.Label)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.Label lblTemporaryForChange = (GrapeCity.ActiveReports.SectionReportModel.Label)itemGroupKakouNoHeader;
                        lblTemporaryForChange.Font = new System.Drawing.Font(_strFontName, lblTemporaryForChange.Font.Size, lblTemporaryForChange.Font.Style);
                    }
                    else if (itemGroupKakouNoHeader is GrapeCity.ActiveReports.SectionReportModel.TextBox)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.TextBox txtTemporaryForChange = (GrapeCity.ActiveReports.SectionReportModel.TextBox)itemGroupKakouNoHeader;
                        txtTemporaryForChange.Font = new System.Drawing.Font(_strFontName, txtTemporaryForChange.Font.Size, txtTemporaryForChange.Font.Style);
                    }
                }
            }

            foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl itemDetail in this.Detail.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (itemDetail is GrapeCity.ActiveReports.SectionReportModel.Label)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.Label lblTemporaryForChange = (GrapeCity.ActiveReports.SectionReportModel.Label)itemDetail;
                        lblTemporaryForChange.Font = new System.Drawing.Font(_strFontName, lblTemporaryForChange.Font.Size, lblTemporaryForChange.Font.Style);
                    }
                    else if (itemDetail is GrapeCity.ActiveReports.SectionReportModel.TextBox)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.TextBox txtTemporaryForChange = (GrapeCity.ActiveReports.SectionReportModel.TextBox)itemDetail;
                        txtTemporaryForChange.Font = new System.Drawing.Font(_strFontName, txtTemporaryForChange.Font.Size, txtTemporaryForChange.Font.Style);
                    }
                }
            }

            foreach (GrapeCity.ActiveReports.SectionReportModel.ARControl itePageFooter in this.pageFooter.Controls)
            {
                if (!_pFunc.IsEmpty(_strFontName))
                {
                    if (itePageFooter is GrapeCity.ActiveReports.SectionReportModel.Label)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.Label lblTemporaryForChange = (GrapeCity.ActiveReports.SectionReportModel.Label)itePageFooter;
                        lblTemporaryForChange.Font = new System.Drawing.Font(_strFontName, lblTemporaryForChange.Font.Size, lblTemporaryForChange.Font.Style);
                    }
                    else if (itePageFooter is GrapeCity.ActiveReports.SectionReportModel.TextBox)
                    {
                        GrapeCity.ActiveReports.SectionReportModel.TextBox txtTemporaryForChange = (GrapeCity.ActiveReports.SectionReportModel.TextBox)itePageFooter;
                        txtTemporaryForChange.Font = new System.Drawing.Font(_strFontName, txtTemporaryForChange.Font.Size, txtTemporaryForChange.Font.Style);
                    }
                }
            }

            #endregion 使用するフォント名指定


            //このデータをデータソースにする
            this.DataSource = _dsKakouDetailBetuzuData;
            // The group header is grouped on AD01001 and starts a new page before each group. That
            // is why each row's data appears on its own sheet.
            this.DataMember = "KAKOUBETUZU";

            //総ページ数
            txtPageAll.Text = (_nPages + _dsKakouDetailBetuzuData.Tables["KAKOUBETUZU"].Rows.Count).ToString();

            //Ver
            txtVar.Text = "Ver:" + _strVer;

            if (_nPrintJyuuryou == 3)
            {
                lblWeightOff.Visible = false;
                txtKeiJyuuryou.Visible = false;
                lblTeiJyuuryou.Visible = false;
                txtTeiJyuuryou.Visible = false;
            }


            // The logo is read from Bmp\Shape, one level above the startup folder. If the file is
            // missing or unreadable, the logo area is left empty.
            if (!_pFunc.IsEmpty(_strLogoFile))
            {
                try
                {
                    picLogo.Image = new System.Drawing.Bitmap(_pFunc.GetImageFormFile(string.Format("{0}\\Bmp\\Shape\\{1}",new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath).Parent.FullName, _strLogoFile) ));
                }
                catch
                {
                    picLogo.Image = null;
                }
            }

            // Digits after the point come from the loop below, one 0 per digit. For example, 2
            // gives "#,##0.00", so 1234.5 prints as 1,234.50kg. A value of 0 adds no zeros.
            string strOutputFormat = "#,##0.";

            //桁数
            for (int i = 1; i <= _digitnumber; i++)
            {
                strOutputFormat = strOutputFormat + "0";
            }

            // Both weight boxes share the same format, with kg added after the digits.
            txtTeiJyuuryou.OutputFormat = strOutputFormat + "kg";
            txtKeiJyuuryou.OutputFormat = strOutputFormat + "kg";
        }
        #endregion
    }
}
