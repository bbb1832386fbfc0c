/*
 * Shows a maximized preview of one of several ActiveReports section reports, chosen by ReportCD
 * and filled from DataSource and DataSourceHis, then prints it page by page through a standard
 * print dialog. Callers set the public properties before showing the form. On Load the viewer
 * toolbar is rebuilt and disabled, and a worker thread marshals CreateReport back onto the UI
 * thread to build the document. CreateReport's finally block re-enables the toolbar and clears
 * _bLoading; until then FormClosing refuses every close. Detail reports that span several AD01001
 * values are built one value at a time by CreateKakouDetails and KakouPart, and their pages are
 * joined into one document.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using GrapeCity.ActiveReports.Document.Section;
using System.Runtime.Remoting.Messaging;

namespace VELMEDOR.NormeVik
{
    #region 使用クスト
    /// <summary>
    /// プレビュー画面
    /// </summary>
    public class PPreview : BaseForm
    {
        #region フィールド
        /// <summary>
        /// 読み込み中か
        /// </summary>
        private bool _bLoading = true;
        /// <summary>
        /// フラグ
        /// </summary>
        private bool _bflag = true;
        /// <summary>
        /// メールフラグ
        /// </summary>
        private bool _bMailflag = false;
        /// <summary>
        /// 金額
        /// </summary>
        private decimal _iAmount = 0;
        /// <summary>
        /// 雑鉄金額
        /// </summary>
        private decimal _iZituAmount = 0;
        /// <summary>
        /// 帳票区分
        /// </summary>
        private ReportCode _nReportCD = ReportCode.KakouDetail;
        /// <summary>
        /// 帳票DataSet
        /// </summary>
        private DataSet _dsSource;
        /// <summary>
        /// 明細別図DataSet
        /// </summary>
        private DataSet _dsSourceHis;
        /// <summary>
        /// 明細_重量合計
        /// </summary>
        private int _nPrintJyuuryou = 0;
        /// <summary>
        /// Weight setting for the cut-detail reports. CreateReport picks RptKakouCutDetail or
        /// RptKakouCutDetail_Loss while this is zero or more, so with its default of 0 the cut
        /// reports are used unless a caller sets a negative value. The value itself is then handed
        /// to those reports as PrintJyuuryou.
        /// </summary>
        private int _nPrintCutJyuuryou = 0;
        /// <summary>
        /// 明細：燃りしろ印刷区分
        /// </summary>
        private int _nPrintLoss = 0;
        /// <summary>
        /// 西暦
        /// </summary>
        private int _nYear = DateTime.Today.Year;
        /// <summary>
        /// 月
        /// </summary>
        private int _nMonth = DateTime.Today.Month;
        /// <summary>
        /// 基準日
        /// </summary>
        private DateTime _dtStandardDay = new DateTime(1980, 01, 01);
        /// <summary>
        /// フォント名
        /// </summary>
        private string _strFontName = "";
        /// <summary>
        /// フォントサイズ
        /// </summary>
        private int _nFontSize = 9;
        /// <summary>
        /// Passed unchanged to RptProgressList and RptProgressList_old as their AM05DC before they
        /// run; no other report reads it.
        /// </summary>
        private VELMEDOR.DINServerObject.AM05GENBDC _am05DC = null;
        /// <summary> 小数点表示区分 </summary>
        private int _digitnumber = 1;
        #endregion

        #region プロパティ
        /// <summary>
        /// Becomes true only after a KakouDetail report has printed and the print job has signalled
        /// its end, just before the form closes, so it can be read after the form is gone.
        /// </summary>
        public bool Mailflag
        {
            get
            {
                return _bMailflag;
            }
            set
            {
                _bMailflag = value;
            }
        }

        /// <summary>
        /// 金額プロパティ
        /// </summary>
        public decimal Amount
        {
            get
            {
                return _iAmount;
            }
            set
            {
                _iAmount = value;
            }
        }

        /// <summary>
        /// 雑鉄金額プロパティ
        /// </summary>
        public decimal ZituAmount
        {
            get
            {
                return _iZituAmount;
            }
            set
            {
                _iZituAmount = value;
            }
        }

        /// <summary>
        /// フラグプロパティ
        /// </summary>
        public bool Flag
        {
            get
            {
                return _bflag;
            }
            set
            {
                _bflag = value;
            }
        }

        /// <summary>
        /// Exposes the object handed to the progress-list reports; it stays null unless the caller
        /// sets it.
        /// </summary>
        public VELMEDOR.DINServerObject.AM05GENBDC AM05DC
        {
            get { return _am05DC; }
            set { _am05DC = value; }
        }

        /// <summary>
        /// 帳票区分プロパティ
        /// </summary>
        public ReportCode ReportCD
        {
            get
            {
                return _nReportCD;
            }
            set
            {
                _nReportCD = value;
            }
        }
        /// <summary>
        /// DataSetプロパティ
        /// </summary>
        public DataSet DataSource
        {
            get
            {
                return _dsSource;
            }
            set
            {
                _dsSource = value;
            }
        }
        /// <summary>
        /// DataSetプロパティ
        /// </summary>    
        public DataSet DataSourceHis
        {
            get
            {
                return _dsSourceHis;
            }
            set
            {
                _dsSourceHis = value;
            }
        }

        /// <summary>
        /// 明細_重量合計プロパティ
        /// </summary>    
        public int PrintJyuuryou
        {
            get { return _nPrintJyuuryou; }
            set { _nPrintJyuuryou = value; }
        }
        /// <summary>
        /// Accessor for _nPrintCutJyuuryou; a negative value switches KakouDetail output from the
        /// cut report classes to the plain ones.
        /// </summary>
        public int PrintCutJyuuryou
        {
            get { return _nPrintCutJyuuryou; }
            set { _nPrintCutJyuuryou = value; }
        }
        /// <summary>
        /// 明細：燃りしろ印刷区分プロパティ
        /// </summary>
        public int PrintLoss
        {
            get { return _nPrintLoss; }
            set { _nPrintLoss = value; }
        }

        /// <summary>
        /// 年プロパティ
        /// </summary>
        public int Year
        {
            get
            {
                return _nYear;
            }
            set
            {
                _nYear = value;
            }
        }
        /// <summary>
        /// 月プロハ゜ティ
        /// </summary>
        public int Month
        {
            get
            {
                return _nMonth;
            }
            set
            {
                _nMonth = value;
            }
        }

        /// <summary>
        /// 基準日プロハ゜ティ
        /// </summary>
        public DateTime StandardDay
        {
            get
            {
                return _dtStandardDay;
            }
            set
            {
                _dtStandardDay = value;
            }
        }

        /// <summary>
        /// 工程Noプロパティ
        /// </summary>
        public int KakouNo
        {
            // CreateKakouDetails overwrites this with each AD01001 value while it builds a report
            // for several books, and KakouPart filters rows by it. The separate-figure report
            // receives it as KakouNo.
            get { return _nKakouNo; }
            set { _nKakouNo = value; }
        }

        /// <summary>
        /// 印刷成功フラグプロハ゜ティ
        /// </summary>
        public bool PrintF
        {
            // True after the 印刷... button has printed an EFuList report whose DataSource holds an
            // EFULIST table, whether or not the status update that follows succeeded.
            get { return _bPrint; }
            set { _bPrint = value; }
        }

        /// <summary>
        /// Integer colour converted with PFunc.IntToColor and given to RptEFuList.EFUColor for both
        /// label layouts.
        /// </summary>
        public int EFUColor
        {
            get { return _efuColor; }
            set { _efuColor = value; }
        }
        /// <summary>
        /// Handed to every detail and separate-figure report as Digitnumber; it defaults to 1.
        /// </summary>
        public int Digitnumber
        {
            get { return _digitnumber; }
            set { _digitnumber = value; }
        }
        /// <summary>
        /// For EFuList, a value of exactly 5 selects the Template\DataLabel.rpx layout and its
        /// script. Any other value, including the default 0, selects Template\DataLabel_10.rpx.
        /// </summary>
        public int PageCount
        {
            get { return _pageCount; }
            set { _pageCount = value; }
        }
        #endregion
        /// <summary>
        /// Book number used by the separate-figure report and by KakouPart's row filter.
        /// </summary>
        private int _nKakouNo;
        private int _pageCount;
        /// <summary>
        /// Backs PrintF; only the EFuList print path sets it.
        /// </summary>
        private bool _bPrint = false;
        /// <summary>
        /// NETPrint clears this before showing the dialog and PrintDocument_EndPrint sets it. After
        /// PrintDocument.Print returns, it shows whether the job reached its end.
        /// </summary>
        private bool _bEndPrint;
        /// <summary>
        /// Zero-based index of the next page PrintDocument_PrintPage draws; NETPrint seeds it with
        /// the dialog's FromPage minus one.
        /// </summary>
        private int _nPage = 0;
        /// <summary>
        /// One-based last page of the range; printing stops once _nPage reaches it.
        /// </summary>
        private int _nPageTo = 0;
        private int _efuColor = 0;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PPreview()
        {
            // Creates the viewer, the print document and the print dialog and wires their events;
            // the report itself is built only after Load starts the worker thread.
            InitializeComponent();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PPreview_Load(object sender, EventArgs e)
        {
            // Any exception while rebuilding the toolbar or starting the thread is only logged,
            // and the form stays open.
            try
            {
                // KeyPreview lets the form receive key events before the focused viewer control
                // does.
                this.KeyPreview = true;

                //プリンターアイコン挿入
                rptViewer.Toolbar.ToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(rptViewer_ToolClick);
                // Replaces the toolbar's image list with an empty one, so image indexes count only
                // the icons this method adds.
                rptViewer.Toolbar.ToolStrip.ImageList = new ImageList();

                //フォント名取得
                _strFontName = PFunc.GetSettingValue(Config.AppSettings.Settings, "Font");
                //フォントサイズ取得
                _nFontSize = PFunc.StringToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "FontSize"), 9);

                //アクティブレポートの印刷ボタンを消します。
                rptViewer.Toolbar.ToolStrip.Items.RemoveAt(2);

                // Replacement print button. Its Text must stay "印刷..." because rptViewer_ToolClick
                // recognises clicks by the item's text, not by reference.
                ToolStripButton btnGo2 = new ToolStripButton();
                btnGo2.Text = "印刷...";
                btnGo2.ToolTipText = "印刷";

                btnGo2.ImageIndex = 1;
                btnGo2.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                // Inserted at index 2, the slot RemoveAt(2) just emptied, so it takes the place of
                // the viewer's built-in print item.
                rptViewer.Toolbar.ToolStrip.Items.Insert(2, btnGo2);

                // Looks up the "Go" object in the assembly's Properties.Resources; the cast below
                // expects it to be an Icon.
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VELMEDOR.NormeVik.Properties.Resources", this.GetType().Assembly);
                ToolStripButton btnGo = new ToolStripButton();
                object c1 = rm.GetObject("Go");
                // Without the resource the jump button shows text only. With it, the icon goes to
                // the end of the image list and its index is Count - 1, so the first icon added
                // gets index 0.
                if (c1 != null)
                {
                    Icon icon1 = (Icon)c1;
                    rptViewer.Toolbar.ToolStrip.ImageList.Images.Add(icon1);
                    int j1 = rptViewer.Toolbar.ToolStrip.ImageList.Images.Count;
                    btnGo.ImageIndex = j1 - 1;
                    btnGo.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
                else
                {
                    btnGo.DisplayStyle = ToolStripItemDisplayStyle.Text;
                }
                // Same text rule as the print button: rptViewer_ToolClick opens the page dialog
                // only when the clicked item's text is "ジャンプ".
                btnGo.Text = "ジャンプ";
                btnGo.ToolTipText = "ページへ移動";
                // Insert needs the toolbar to hold at least 18 items at this point; otherwise it
                // throws and the catch below only logs it.
                rptViewer.Toolbar.ToolStrip.Items.Insert(18, btnGo);

                //作成中は操作不能
                rptViewer.Toolbar.ToolStrip.Enabled = false;
                rptViewer.ReportViewer.RepositionPage = true;

                // Load returns at once while this STA thread runs RunReport. RunReport hands
                // CreateReport back to the UI thread with Invoke and waits for its result, so the
                // thread itself does no report work.
                Thread lt1 = new Thread(new ThreadStart(RunReport));
                lt1.SetApartmentState(ApartmentState.STA);
                lt1.Start();
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }


        /// <summary>
        /// 帳票作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bkgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Calls CreateReport and drops its bool result, so a failed build does not close the
            // form through this path.
            CreateReport();
        }

        /// <summary>
        /// 帳票作成完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bkgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //作成完了で操作可能
            rptViewer.Toolbar.ToolStrip.Enabled = true;
            // Leaves the same end state as CreateReport's finally block: toolbar usable and
            // closing allowed.
            this._bLoading = false;
        }

        /// <summary>
        /// プリンターアイコンが押されたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptViewer_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked item's text. Clicks on any other toolbar item match
            // neither test and are left to the viewer.
            try
            {
                //印刷処理
                if (e.ClickedItem.Text == "印刷...")
                {
                    // The report kind decides what happens after a successful print. A cancelled
                    // dialog or a failed print keeps the form open in every case.
                    switch (_nReportCD)
                    {
                        case ReportCode.KakouDetail:
                            // Mailflag is raised only when NETPrint returns true, that is, when
                            // the dialog was confirmed and the job ended.
                            if (NETPrint())
                            {
                                _bMailflag = true;
                                this.Close();
                            }
                            break;

                        // After the labels print, the distinct AD01001 values found in EFULIST are
                        // sent to ServiceApi.UpdateEFuStatus to update their label print status.
                        case ReportCode.EFuList:
                            if (NETPrint())
                            {
                                //絵符印刷一覧
                                if (_dsSource != null)
                                {
                                    if (_dsSource.Tables.Contains("EFULIST"))
                                    {
                                        //工程管理Noのみのリストを作成 あえてList
                                        ArrayList list = new ArrayList();

                                        // ArrayList.Contains drops repeats and keeps first-seen
                                        // order: rows 12, 12, 15 give a list of 12 and 15.
                                        foreach (DataRow d in _dsSource.Tables["EFULIST"].Rows)
                                        {
                                            int num = PFunc.ObjectToInt(d["AD01001"]);
                                            if (!list.Contains(num))
                                                list.Add(num);
                                        }

                                        string KNOList = "";
                                        int KNo = 0;
                                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                        // Several numbers are sent as a comma list in Comment1
                                        // with AD01001 set to 0; a single number goes in AD01001
                                        // with an empty list. List 12, 15 gives KNo 0 and "12,15";
                                        // list 12 gives KNo 12 and "". An empty table leaves 0 and
                                        // "".
                                        if (list.Count > 1)
                                        {
                                            for (int i = 0; i < list.Count; i++)
                                            {
                                                KNo = PFunc.ObjectToInt(list[i]);
                                                sb.AppendFormat("{0},", KNo);
                                            }

                                            KNo = 0;

                                            // TrimEnd removes the trailing comma left by the
                                            // "{0}," format, turning "12,15," into "12,15".
                                            KNOList = sb.ToString().TrimEnd(',');
                                        }
                                        else if (list.Count == 1)
                                        {
                                            KNo = PFunc.ObjectToInt(list[0]);
                                            KNOList = "";
                                        }
                                        //更新する
                                        VELMEDOR.DINServerObject.AD01KAKHDC a01DC = new DINServerObject.AD01KAKHDC();
                                        a01DC.AD01001 = KNo;
                                        a01DC.Comment1 = KNOList;

                                        //絵符印刷区分更新
                                        if (ServiceApi.UpdateEFuStatus(a01DC, true))
                                        {
                                            // DialogResult becomes OK only when the update call
                                            // reports success; otherwise the Close below leaves
                                            // DialogResult as it was.
                                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                                        }

                                        // Set even when the update fails, so PrintF reflects the
                                        // printing and not the status update.
                                        _bPrint = true;
                                    }
                                }
                                //絵符印刷一覧ここまで

                                this.Close();
                            }
                            break;

                        // Every other report kind simply closes after a successful print.
                        default:
                            if (NETPrint())
                            {
                                this.Close();
                            }
                            break;
                    }
                }
                else if (e.ClickedItem.Text == "ジャンプ")
                {
                    // The go-to-page dialog is seeded with the page count and the current page,
                    // and the viewer moves only when the dialog returns OK.
                    using (PGotoPage pGp = new PGotoPage(rptViewer.Document.Pages.Count,
                        rptViewer.ReportViewer.CurrentPage))
                    {
                        if (System.Windows.Forms.DialogResult.OK == pGp.ShowDialog(this))
                        {
                            rptViewer.ReportViewer.CurrentPage = pGp.CurrentPage;
                        }

                        pGp.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 画面閉じるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            //帳票作成中の操作禁止
            if (_bLoading)
            {
                // Until CreateReport reaches its finally block, every close request is cancelled,
                // including the user's. RunReport's close after a failed build happens after that
                // finally block, so it is not blocked.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 印刷処理
        /// </summary>
        /// <returns></returns>
        private bool NETPrint()
        {
            // Returns true only when the dialog is confirmed and PrintDocument_EndPrint fired
            // during Print. A cancelled dialog or any caught exception returns false.
            bool bRtn = true;
            try
            {
                int rs = 0;

                // Orientation is copied from the ActiveReports document's printer settings into
                // the print document.
                bool pl = this.rptViewer.Document.Printer.Landscape;
                if (rs == 0)
                {
                    this.PrintDocument.DefaultPageSettings.Landscape = pl;
                    // Reset before the dialog so that a value left over from an earlier print is
                    // not mistaken for this job's end.
                    _bEndPrint = false;

                    // The dialog offers a page range, preset to the whole document: 1 to the
                    // viewer's page count.
                    this.dlgPrint.AllowSomePages = true;
                    this.PrintDocument.PrinterSettings.FromPage = 1;
                    this.PrintDocument.PrinterSettings.ToPage = rptViewer.Document.Pages.Count;

                    this.dlgPrint.AllowSelection = true;
                    // The graphics origin is placed at the margins, and the margins are all set to
                    // 0 just below.
                    this.PrintDocument.OriginAtMargins = true;
                    //用紙サイズ
                    PrintDocument.DefaultPageSettings.PaperSize = this.rptViewer.Document.Printer.PaperSize;

                    //余白0
                    PrintDocument.DefaultPageSettings.Margins.Left = 0;
                    PrintDocument.DefaultPageSettings.Margins.Right = 0;
                    PrintDocument.DefaultPageSettings.Margins.Top = 0;
                    PrintDocument.DefaultPageSettings.Margins.Bottom = 0;

                    //ActiveReportで取得したプリンターを設定
                    string prn = this.rptViewer.Document.Printer.PrinterName;
                    // Preselects the printer that CreateReport assigned to the document,
                    // NormalPrinter or ColorPrinter when either is configured, as the dialog's
                    // starting printer.
                    this.PrintDocument.PrinterSettings.PrinterName = prn;

                    if (DialogResult.OK == dlgPrint.ShowDialog(this))
                    {

                        // FromPage is one-based and _nPage is a zero-based index. A range of 2 to
                        // 4 gives _nPage 1 and _nPageTo 4, so the pages at indexes 1, 2 and 3
                        // print.
                        _nPage = this.dlgPrint.PrinterSettings.FromPage - 1;
                        _nPageTo = this.dlgPrint.PrinterSettings.ToPage;

                        // The duplex mode, paper source and paper size chosen in the dialog
                        // override the defaults set above.
                        this.PrintDocument.PrinterSettings.Duplex = this.dlgPrint.PrinterSettings.Duplex;
                        this.PrintDocument.DefaultPageSettings.PaperSource = this.dlgPrint.PrinterSettings.DefaultPageSettings.PaperSource;
                        this.PrintDocument.DefaultPageSettings.PaperSize = this.dlgPrint.PrinterSettings.DefaultPageSettings.PaperSize;
                        // Print raises PrintDocument_PrintPage once per page and
                        // PrintDocument_EndPrint at the end before it returns, so _bEndPrint can
                        // be read right after.
                        this.PrintDocument.Print();
                        bRtn = _bEndPrint;
                    }
                    else
                    {
                        bRtn = false;
                    }
                }
                else
                {
                    bRtn = this.rptViewer.Print(true, true, false);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                bRtn = false;
            }

            return bRtn;
        }

        /// <summary>
        /// プレビュー
        /// </summary>
        private void RunReport()
        {
            // Invoke runs CreateReport on the thread that owns rptViewer and blocks this thread
            // until it finishes; the boxed bool comes back as result1.
            object result1 = rptViewer.Invoke(new CreateReportDelegate(CreateReport));
            // Only an explicit false counts as failure. The form then gives DialogResult.No to its
            // caller and closes, again through Invoke because this code runs on the worker thread.
            if (result1 != null && result1 is bool && ((bool)result1) == false)
            {
                //プレビュー作成に失敗したことを返す
                this.Invoke(new MethodInvoker(delegate
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                    this.Close();
                }));
            }
        }

        /// <summary>
        /// 帳票作成
        /// </summary>
        private bool CreateReport()
        {
            // Builds the report for _nReportCD and hands its document to rptViewer. It runs on the
            // UI thread through RunReport's Invoke, so it can touch the viewer and show message
            // boxes directly. Any caught exception makes it return false. A ReportCode with no
            // case below leaves the viewer empty and still returns true.
            bool bRtn = true;

            try
            {
                switch (_nReportCD)
                {
                    // Landscape A4 usage statement. Flag, Amount and ZituAmount come straight from
                    // the public properties, and the rows come from the USEAMOUNTDETAIL table.
                    case ReportCode.UseAmountDetail:
                        {
                            RptUseAmountDetail rpt = new RptUseAmountDetail();
                            lock (rpt)
                            {
                                //メソッドを呼んだとき
                                rpt.PageSettings.Orientation = PageOrientation.Landscape;        // 横向き
                                rpt.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                rpt.PageSettings.Margins.Left = (float)0.55;         // インチ
                                rpt.PageSettings.Margins.Right = (float)0.2;        // インチ
                                rpt.PageSettings.Margins.Top = (float)0.7;         // インチ
                                rpt.PageSettings.Margins.Bottom = (float)0.4;        // インチ
                                rpt.Flag = this._bflag;
                                rpt.Amount = this._iAmount;
                                rpt.ZituAmount = this._iZituAmount;
                                rpt.DataSource = _dsSource.Tables["USEAMOUNTDETAIL"];

                                //プレビュー画面に表示
                                rptViewer.Document = rpt.Document;
                                // The viewer takes rpt.Document before Run. Company, Home and TEL
                                // are read from the app settings after that but still before Run,
                                // and each defaults to an empty string.
                                rptViewer.Document.Name = "鉄筋使用数量明細書";
                                rpt.Company = PFunc.GetSettingValue(Config.AppSettings.Settings, "Company", "");
                                rpt.Home = PFunc.GetSettingValue(Config.AppSettings.Settings, "Home", "");
                                rpt.Tel = PFunc.GetSettingValue(Config.AppSettings.Settings, "TEL", "");

                                //モノクロプリンターに切り替え
                                if (!PFunc.IsEmpty(NormalPrinter))
                                {
                                    // Used only when NormalPrinter is not empty; otherwise the
                                    // document's printer name is left as it was.
                                    rptViewer.Document.Printer.PrinterName = NormalPrinter;
                                }

                                rpt.Run(true);
                            }
                        }
                        break;

                    // dtKakou holds one row per distinct AD01001 value in KAKOUDETAIL, in
                    // first-appearance order. It is null when the table has no such column.
                    case ReportCode.KakouDetail: //100
                        // 複数の加工帳(加工帳一覧で選んだもの)は加工帳ごとに作ってつなげる
                        DataTable dtKakou = _dsSource.Tables["KAKOUDETAIL"].Columns.Contains("AD01001")
                            ? _dsSource.Tables["KAKOUDETAIL"].DefaultView.ToTable(true, "AD01001") : null;
                        // Two or more books go to CreateKakouDetails, which calls back into this
                        // method once per book with a one-book slice. Rows for 101, 101 and 102
                        // give two rows here. One book, or no AD01001 column, falls through to the
                        // single-report path.
                        if (dtKakou != null && dtKakou.Rows.Count > 1)
                        {
                            return CreateKakouDetails(dtKakou);
                        }
                        // Four report variants follow. A weight of zero or more picks the cut
                        // reports and a negative one the plain reports, and within each pair
                        // PrintLoss 1 picks the _Loss class. The cut reports receive
                        // _nPrintCutJyuuryou as PrintJyuuryou; the plain reports and every
                        // separate-figure report receive _nPrintJyuuryou.
                        if (this._nPrintCutJyuuryou >= 0)
                        {
                            //明細：燃りしろ印刷区分
                            if (this._nPrintLoss == 1)
                            {
                                // Built with the font name and size that Load read from the
                                // settings.
                                RptKakouCutDetail_Loss rpt1 = new RptKakouCutDetail_Loss(this._strFontName, this._nFontSize);

                                //九ポイント
                                rpt1.PageSettings.Orientation = PageOrientation.Portrait;        // 縦方向
                                rpt1.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                rpt1.PageSettings.Margins.Left = (float)0.2;          // インチ⇒0.3
                                rpt1.PageSettings.Margins.Right = (float)0.2;         // インチ⇒0.3                           
                                rpt1.PageSettings.Margins.Top = (float)0.4;           // インチ⇒0.4
                                rpt1.PageSettings.Margins.Bottom = (float)0.05;        // インチ

                                //バージョン番号(寸法改正対応)
                                rpt1.Ver = GetAssemblyVersion();
                                // The cut weight, not _nPrintJyuuryou, goes to this report.
                                rpt1.PrintJyuuryou = this._nPrintCutJyuuryou;
                                rpt1.DataSource = _dsSource.Tables["KAKOUDETAIL"];
                                // The report gets the KAKOUDETAIL table as its rows and also the
                                // whole DataSet, so the other tables stay reachable. In a run for
                                // several books this DataSet is KakouPart's one-table slice.
                                rpt1.ProcessDataSet = this._dsSource;
                                rpt1.Digitnumber = this._digitnumber;
                                // Fonts are reread from the settings on each call through
                                // GetRptDetailFont.
                                rpt1.RptFont = GetRptDetailFont();

                                // When separate-figure data is present, the detail report receives
                                // the KAKOUBETUZU row count as Pages2 before it runs. That table
                                // must exist in DataSourceHis, or the lookup throws and the
                                // generic catch reports the error.
                                if (this._dsSourceHis != null)
                                {
                                    rpt1.Pages2 = this._dsSourceHis.Tables["KAKOUBETUZU"].Rows.Count;
                                }

                                // Run(false) completes here, before the page count is read below.
                                rpt1.Run(false);

                                if (this._dsSourceHis != null)
                                {
                                    // The separate-figure report is a second, independent report;
                                    // its pages are appended to the detail document afterwards.
                                    RptKakouDetailBetuzu rpt2 = new RptKakouDetailBetuzu(this._strFontName);
                                    rpt2.KakouNo = this._nKakouNo;
                                    rpt2.PageSettings.Orientation = PageOrientation.Portrait;        // 縦方向
                                    rpt2.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                    rpt2.PageSettings.Margins.Left = (float)0.2;          // インチ⇒0.3
                                    rpt2.PageSettings.Margins.Right = (float)0.2;         // インチ⇒0.3                           
                                    rpt2.PageSettings.Margins.Top = (float)0.4;           // インチ⇒0.4
                                    rpt2.PageSettings.Margins.Bottom = (float)0.4;        // インチ

                                    //バージョン番号(寸法改正対応)
                                    rpt2.Ver = GetAssemblyVersion();
                                    rpt2.PrintJyuuryou = this._nPrintJyuuryou;
                                    rpt2.KakouDetailBetuzuDataSet = this._dsSourceHis;
                                    // rpt2.Pages receives the page count of the finished detail
                                    // report, for example 3.
                                    rpt2.Pages = rpt1.Document.Pages.Count;
                                    rpt2.Digitnumber = this._digitnumber;
                                    rpt2.Run(false);

                                    // Each figure page is appended in order, so 3 detail pages and
                                    // 2 figure pages become one 5-page document.
                                    int aa = rpt2.Document.Pages.Count;
                                    for (int i = 0; i < aa; i++)
                                    {
                                        rpt1.Document.Pages.Add(rpt2.Document.Pages[i]);
                                    }
                                }

                                //プレビュー画面に表示
                                rptViewer.Document = rpt1.Document;
                                // The viewer shows the merged document under the name "加工明細書".
                                rptViewer.Document.Name = "加工明細書";

                                //モノクロプリンターに切り替え
                                if (!PFunc.IsEmpty(NormalPrinter))
                                {
                                    rptViewer.Document.Printer.PrinterName = NormalPrinter;
                                }
                            }
                            else
                            {
                                // Same as the _Loss branch above but with RptKakouCutDetail; the
                                // cut weight is still passed as PrintJyuuryou.
                                RptKakouCutDetail rpt1 = new RptKakouCutDetail(this._strFontName, this._nFontSize);

                                //九ポイント
                                rpt1.PageSettings.Orientation = PageOrientation.Portrait;        // 縦方向
                                rpt1.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                rpt1.PageSettings.Margins.Left = (float)0.2;          // インチ⇒0.3
                                rpt1.PageSettings.Margins.Right = (float)0.2;         // インチ⇒0.3                           
                                rpt1.PageSettings.Margins.Top = (float)0.4;           // インチ⇒0.4
                                rpt1.PageSettings.Margins.Bottom = (float)0.05;        // インチ

                                //バージョン番号(寸法改正対応)
                                rpt1.Ver = GetAssemblyVersion();
                                rpt1.PrintJyuuryou = this._nPrintCutJyuuryou;
                                rpt1.DataSource = _dsSource.Tables["KAKOUDETAIL"];
                                rpt1.ProcessDataSet = this._dsSource;
                                rpt1.Digitnumber = this._digitnumber;
                                rpt1.RptFont = GetRptDetailFont();

                                if (this._dsSourceHis != null)
                                {
                                    rpt1.Pages2 = this._dsSourceHis.Tables["KAKOUBETUZU"].Rows.Count;
                                }

                                rpt1.Run(false);

                                // Same separate-figure build and page append as in the branch
                                // above.
                                if (this._dsSourceHis != null)
                                {
                                    RptKakouDetailBetuzu rpt2 = new RptKakouDetailBetuzu(this._strFontName);
                                    rpt2.KakouNo = this._nKakouNo;
                                    rpt2.PageSettings.Orientation = PageOrientation.Portrait;        // 縦方向
                                    rpt2.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                    rpt2.PageSettings.Margins.Left = (float)0.2;          // インチ⇒0.3
                                    rpt2.PageSettings.Margins.Right = (float)0.2;         // インチ⇒0.3                           
                                    rpt2.PageSettings.Margins.Top = (float)0.4;           // インチ⇒0.4
                                    rpt2.PageSettings.Margins.Bottom = (float)0.4;        // インチ

                                    //バージョン番号(寸法改正対応)
                                    rpt2.Ver = GetAssemblyVersion();
                                    rpt2.PrintJyuuryou = this._nPrintJyuuryou;
                                    rpt2.KakouDetailBetuzuDataSet = this._dsSourceHis;
                                    rpt2.Pages = rpt1.Document.Pages.Count;
                                    rpt2.Digitnumber = this._digitnumber;
                                    rpt2.Run(false);

                                    int aa = rpt2.Document.Pages.Count;
                                    for (int i = 0; i < aa; i++)
                                    {
                                        rpt1.Document.Pages.Add(rpt2.Document.Pages[i]);
                                    }
                                }

                                //プレビュー画面に表示
                                rptViewer.Document = rpt1.Document;
                                rptViewer.Document.Name = "加工明細書";

                                //モノクロプリンターに切り替え
                                if (!PFunc.IsEmpty(NormalPrinter))
                                {
                                    rptViewer.Document.Printer.PrinterName = NormalPrinter;
                                }
                            }
                        }
                        else if (this._nPrintLoss == 1)
                        {
                            // Negative cut weight with PrintLoss 1: RptKakouDetail_Loss receives
                            // _nPrintJyuuryou instead of the cut weight.
                            RptKakouDetail_Loss rpt1 = new RptKakouDetail_Loss(this._strFontName, this._nFontSize);

                            //九ポイント
                            rpt1.PageSettings.Orientation = PageOrientation.Portrait;        // 縦方向
                            rpt1.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                            rpt1.PageSettings.Margins.Left = (float)0.2;          // インチ⇒0.3
                            rpt1.PageSettings.Margins.Right = (float)0.2;         // インチ⇒0.3                           
                            rpt1.PageSettings.Margins.Top = (float)0.4;           // インチ⇒0.4
                            rpt1.PageSettings.Margins.Bottom = (float)0.05;        // インチ

                            //バージョン番号(寸法改正対応)
                            rpt1.Ver = GetAssemblyVersion();
                            rpt1.PrintJyuuryou = this._nPrintJyuuryou;
                            rpt1.DataSource = _dsSource.Tables["KAKOUDETAIL"];
                            rpt1.ProcessDataSet = this._dsSource;
                            rpt1.Digitnumber = this._digitnumber;
                            rpt1.RptFont = GetRptDetailFont();

                            if (this._dsSourceHis != null)
                            {
                                rpt1.Pages2 = this._dsSourceHis.Tables["KAKOUBETUZU"].Rows.Count;
                            }

                            rpt1.Run(false);

                            if (this._dsSourceHis != null)
                            {
                                RptKakouDetailBetuzu rpt2 = new RptKakouDetailBetuzu(this._strFontName);
                                rpt2.KakouNo = this._nKakouNo;
                                rpt2.PageSettings.Orientation = PageOrientation.Portrait;        // 縦方向
                                rpt2.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                rpt2.PageSettings.Margins.Left = (float)0.2;          // インチ⇒0.3
                                rpt2.PageSettings.Margins.Right = (float)0.2;         // インチ⇒0.3                           
                                rpt2.PageSettings.Margins.Top = (float)0.4;           // インチ⇒0.4
                                rpt2.PageSettings.Margins.Bottom = (float)0.4;        // インチ

                                //バージョン番号(寸法改正対応)
                                rpt2.Ver = GetAssemblyVersion();
                                rpt2.PrintJyuuryou = this._nPrintJyuuryou;
                                rpt2.KakouDetailBetuzuDataSet = this._dsSourceHis;
                                rpt2.Pages = rpt1.Document.Pages.Count;
                                rpt2.Digitnumber = this._digitnumber;
                                rpt2.Run(false);

                                int aa = rpt2.Document.Pages.Count;
                                for (int i = 0; i < aa; i++)
                                {
                                    rpt1.Document.Pages.Add(rpt2.Document.Pages[i]);
                                }
                            }

                            //プレビュー画面に表示
                            rptViewer.Document = rpt1.Document;
                            rptViewer.Document.Name = "加工明細書";

                            //モノクロプリンターに切り替え
                            if (!PFunc.IsEmpty(NormalPrinter))
                            {
                                rptViewer.Document.Printer.PrinterName = NormalPrinter;
                            }
                        }
                        else
                        {
                            // Negative cut weight and any PrintLoss other than 1. Otherwise this
                            // is the same build as the _Loss branch.
                            RptKakouDetail rpt1 = new RptKakouDetail(this._strFontName, this._nFontSize);

                            //九ポイント
                            rpt1.PageSettings.Orientation = PageOrientation.Portrait;        // 縦方向
                            rpt1.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                            rpt1.PageSettings.Margins.Left = (float)0.2;          // インチ⇒0.3
                            rpt1.PageSettings.Margins.Right = (float)0.2;         // インチ⇒0.3                           
                            rpt1.PageSettings.Margins.Top = (float)0.4;           // インチ⇒0.4
                            rpt1.PageSettings.Margins.Bottom = (float)0.05;        // インチ

                            //バージョン番号(寸法改正対応)
                            rpt1.Ver = GetAssemblyVersion();
                            rpt1.PrintJyuuryou = this._nPrintJyuuryou;
                            rpt1.DataSource = _dsSource.Tables["KAKOUDETAIL"];
                            rpt1.ProcessDataSet = this._dsSource;
                            rpt1.Digitnumber = this._digitnumber;
                            rpt1.RptFont = GetRptDetailFont();

                            if (this._dsSourceHis != null)
                            {
                                rpt1.Pages2 = this._dsSourceHis.Tables["KAKOUBETUZU"].Rows.Count;
                            }

                            rpt1.Run(false);

                            if (this._dsSourceHis != null)
                            {
                                RptKakouDetailBetuzu rpt2 = new RptKakouDetailBetuzu(this._strFontName);
                                rpt2.KakouNo = this._nKakouNo;
                                rpt2.PageSettings.Orientation = PageOrientation.Portrait;        // 縦方向
                                rpt2.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                rpt2.PageSettings.Margins.Left = (float)0.2;          // インチ⇒0.3
                                rpt2.PageSettings.Margins.Right = (float)0.2;         // インチ⇒0.3                           
                                rpt2.PageSettings.Margins.Top = (float)0.4;           // インチ⇒0.4
                                rpt2.PageSettings.Margins.Bottom = (float)0.4;        // インチ

                                //バージョン番号(寸法改正対応)
                                rpt2.Ver = GetAssemblyVersion();
                                rpt2.PrintJyuuryou = this._nPrintJyuuryou;
                                rpt2.KakouDetailBetuzuDataSet = this._dsSourceHis;
                                rpt2.Pages = rpt1.Document.Pages.Count;
                                rpt2.Digitnumber = this._digitnumber;
                                rpt2.Run(false);

                                int aa = rpt2.Document.Pages.Count;
                                for (int i = 0; i < aa; i++)
                                {
                                    rpt1.Document.Pages.Add(rpt2.Document.Pages[i]);
                                }
                            }

                            //プレビュー画面に表示
                            rptViewer.Document = rpt1.Document;
                            rptViewer.Document.Name = "加工明細書";

                            //モノクロプリンターに切り替え
                            if (!PFunc.IsEmpty(NormalPrinter))
                            {
                                rptViewer.Document.Printer.PrinterName = NormalPrinter;
                            }
                        }
                        break;

                    // Landscape A4 shape list. Its rows come from the AM33KEIJ table, and
                    // ColorPrinter replaces the printer when it is configured.
                    case ReportCode.KeijyouList: //155
                        {
                            RptKeijyouList rpt = new RptKeijyouList();
                            lock (rpt)
                            {
                                //メソッドを呼んだとき
                                rpt.PageSettings.Orientation = PageOrientation.Landscape;        // 横向き
                                rpt.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                rpt.PageSettings.Margins.Left = (float)0.7;         // インチ
                                rpt.PageSettings.Margins.Right = (float)0.4;        // インチ
                                rpt.PageSettings.Margins.Top = (float)0.5;         // インチ
                                rpt.PageSettings.Margins.Bottom = (float)0.5;        // インチ

                                rpt.DataSource = _dsSource.Tables["AM33KEIJ"];

                                //プレビュー画面に表示
                                rptViewer.Document = rpt.Document;
                                rptViewer.Document.Name = "形状図一覧表";

                                //カラープリンターに切り替え
                                if (!PFunc.IsEmpty(ColorPrinter))
                                {
                                    rptViewer.Document.Printer.PrinterName = ColorPrinter;
                                }

                                rpt.Run(true);
                            }
                        }
                        break;

                    // The progress list gets the whole DataSet and AM05DC instead of a DataSource
                    // table; both are set before Run.
                    case ReportCode.ProgressList: //160
                        {
                            RptProgressList rpt = new RptProgressList();
                            lock (rpt)
                            {
                                //メソッドを呼んだとき
                                rpt.PageSettings.Orientation = PageOrientation.Landscape;        // 横向き
                                rpt.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                rpt.PageSettings.Margins.Left = (float)0.3;          // インチ⇒0.3
                                rpt.PageSettings.Margins.Right = (float)0.3;         // インチ⇒0.3
                                rpt.PageSettings.Margins.Top = (float)0.4;         // インチ⇒0.4
                                rpt.PageSettings.Margins.Bottom = (float)0.4;        // インチ

                                //プレビュー画面に表示
                                rptViewer.Document = rpt.Document;
                                rptViewer.Document.Name = "加工帳一覧表";

                                rpt.ProcessDataSet = this._dsSource;
                                rpt.AM05DC = this._am05DC;

                                //カラープリンターに切り替え
                                if (!PFunc.IsEmpty(ColorPrinter))
                                {
                                    rptViewer.Document.Printer.PrinterName = ColorPrinter;
                                }

                                rpt.Run(true);
                            }
                        }
                        break;

                    // The _old variant is configured exactly like the one above, using its own
                    // report class.
                    case ReportCode.ProgressList_old: //160
                        {
                            RptProgressList_old rpt = new RptProgressList_old();
                            lock (rpt)
                            {
                                //メソッドを呼んだとき
                                rpt.PageSettings.Orientation = PageOrientation.Landscape;        // 横向き
                                rpt.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                rpt.PageSettings.Margins.Left = (float)0.3;          // インチ⇒0.3
                                rpt.PageSettings.Margins.Right = (float)0.3;         // インチ⇒0.3
                                rpt.PageSettings.Margins.Top = (float)0.4;         // インチ⇒0.4
                                rpt.PageSettings.Margins.Bottom = (float)0.4;        // インチ

                                //プレビュー画面に表示
                                rptViewer.Document = rpt.Document;
                                rptViewer.Document.Name = "加工帳一覧表";

                                rpt.ProcessDataSet = this._dsSource;
                                rpt.AM05DC = this._am05DC;

                                //カラープリンターに切り替え
                                if (!PFunc.IsEmpty(ColorPrinter))
                                {
                                    rptViewer.Document.Printer.PrinterName = ColorPrinter;
                                }

                                rpt.Run(true);
                            }
                        }
                        break;

                    // Label output. PageCount 5 loads DataLabel.rpx with left, right, top and
                    // bottom margins of 0.3, 0.3, 0.1 and 0. Any other value loads
                    // DataLabel_10.rpx with 0.425, 0, 0.07 and 0. Both attach a script and use the
                    // colour printer.
                    case ReportCode.EFuList: //EFU
                        {
                            RptEFuList rpt = new RptEFuList();
                            lock (rpt)
                            {
                                //プレビュー画面に表示
                                if (this.PageCount == 5)
                                {
                                    //XMLレイアウトファイルを読み込む
                                    string xmlPath = string.Format("{0}\\{1}", Application.StartupPath, "Template\\DataLabel.rpx");
                                    // The reader is created before the existence check. When the
                                    // file is missing, LoadLayout is skipped and rpt keeps its own
                                    // class's layout.
                                    System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(xmlPath);
                                    // DTD processing is prohibited, so a layout file that contains
                                    // a DTD makes reading throw, and the generic catch reports it.
                                    xmlReader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                                    //XMLでレイアウトファイルを読み込む
                                    if (System.IO.File.Exists(xmlPath))
                                    {
                                        rpt.LoadLayout(xmlReader);
                                    }
                                    //メソッドを呼んだとき
                                    rpt.PageSettings.Orientation = PageOrientation.Portrait;        // 縦方向
                                    rpt.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                    rpt.PageSettings.Margins.Left = (float)(0.3);         // インチ
                                    rpt.PageSettings.Margins.Right = (float)(0.3);        // インチ
                                    rpt.PageSettings.Margins.Top = (float)(0.1);         // インチ
                                    rpt.PageSettings.Margins.Bottom = (float)(0);        // インチ

                                    //画面レイアウト色情報
                                    rpt.EFUColor = PFunc.IntToColor(this._efuColor);

                                    // The label report gets the whole DataSet as EFuDataSet,
                                    // alongside the colour converted just above.
                                    rpt.EFuDataSet = this._dsSource;

                                    //プレビュー画面に表示
                                    //XML型だから頑張ってactivereports.loadlayoutにする
                                    rptViewer.Document = rpt.Document;
                                    rptViewer.Document.Name = "絵符出力";

                                    //カラープリンターに切り替え
                                    if (!PFunc.IsEmpty(ColorPrinter))
                                    {
                                        rptViewer.Document.Printer.PrinterName = ColorPrinter;
                                    }


                                    // Assembles C# source text that ActiveReports compiles as the
                                    // report script. It declares fields, four integer constants
                                    // and a detail_Format method. Mistakes in this text appear
                                    // only when the report runs, not at build time.
                                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                    sb.AppendLine(" private int _rowCount;");
                                    sb.AppendLine(" private int _detailCount;");
                                    sb.AppendLine(" private DataSet _efuDataSet = null;");
                                    sb.AppendLine(" ");
                                    // standardX and standardY divide the raw coordinates, and the
                                    // two Half values choose which offset applies; see the traces
                                    // at the X and Y steps.
                                    sb.AppendLine(" private const int standardX = 6210;");
                                    sb.AppendLine(" private const int standardY = 3705;");
                                    sb.AppendLine(" private const int standardXHalf = 3105;");
                                    sb.AppendLine(" private const int standardYHalf = 1850;");
                                    sb.AppendLine(" ");
                                    // The script creates its own NCPublicFunction instance and
                                    // uses it for ObjectToInt and GetImageFormFile.
                                    sb.AppendLine(" private VELMEDOR.NCFrameWork.NCPublicFunction _pFunc = new  VELMEDOR.NCFrameWork.NCPublicFunction();");
                                    sb.AppendLine(" ");
                                    sb.AppendLine(" ");
                                    sb.AppendLine(" public void detail_Format()");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" try");
                                    sb.AppendLine(" {");

                                    //ラベル背景色
                                    sb.AppendLine("Shape spLeft = (Shape)rpt.Sections[\"detail\"].Controls[\"spLeft\"];");
                                    sb.AppendLine("Shape spRight = (Shape)rpt.Sections[\"detail\"].Controls[\"spRight\"];");
                                    sb.AppendLine("Shape spBottom = (Shape)rpt.Sections[\"detail\"].Controls[\"spBottom\"];");
                                    // The three background shapes take both their fill and their
                                    // line colour from the EFUCOLOR field; the cast requires that
                                    // field to hold a Color.
                                    sb.AppendLine(" spLeft.BackColor = (Color)rpt.Fields[\"EFUCOLOR\"].Value;");
                                    sb.AppendLine(" spRight.BackColor = (Color)rpt.Fields[\"EFUCOLOR\"].Value;");
                                    sb.AppendLine(" spBottom.BackColor = (Color)rpt.Fields[\"EFUCOLOR\"].Value;");
                                    sb.AppendLine(" spLeft.LineColor = (Color)rpt.Fields[\"EFUCOLOR\"].Value;");
                                    sb.AppendLine(" spRight.LineColor = (Color)rpt.Fields[\"EFUCOLOR\"].Value;");
                                    sb.AppendLine(" spBottom.LineColor = (Color)rpt.Fields[\"EFUCOLOR\"].Value;");

                                    sb.AppendLine("Label lblKei = (Label)rpt.Sections[\"detail\"].Controls[\"lblKei\"];");
                                    sb.AppendLine("Label lblMake = (Label)rpt.Sections[\"detail\"].Controls[\"lblMake\"];");
                                    sb.AppendLine("Label lblHanti = (Label)rpt.Sections[\"detail\"].Controls[\"lblHanti\"];");
                                    sb.AppendLine("TextBox txtKyoudo = (TextBox)rpt.Sections[\"detail\"].Controls[\"txtKyoudo\"];");
                                    sb.AppendLine("TextBox txtHanti = (TextBox)rpt.Sections[\"detail\"].Controls[\"txtHanti\"];");
                                    sb.AppendLine(" Picture picSharp = (Picture)rpt.Sections[\"detail\"].Controls[\"picSharp\"];");
                                    sb.AppendLine(" ");

                                    //反転の有無によって表示するか消すか情報
                                    sb.AppendLine("if (rpt.Fields[\"HANTI\"].Value.ToString() != \"\")");
                                    sb.AppendLine("{");
                                    sb.AppendLine("lblHanti.Visible = true;");
                                    sb.AppendLine("}");
                                    sb.AppendLine("else");
                                    sb.AppendLine("{");
                                    sb.AppendLine("lblHanti.Visible = false;");
                                    sb.AppendLine("}");
                                    // The HANTI label just above is shown only when the HANTI
                                    // field's text is non-empty. The colour fields used here must
                                    // hold Color values, or the cast throws.
                                    sb.AppendLine("lblKei.ForeColor = (Color)rpt.Fields[\"AM32004\"].Value;");
                                    sb.AppendLine("lblKei.BackColor = (Color)rpt.Fields[\"AM32010\"].Value;");
                                    // lblMake turns gray when MAKER is non-empty; otherwise its
                                    // colour is left unchanged.
                                    sb.AppendLine(" if (rpt.Fields[\"MAKER\"].Value.ToString() != \"\")");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("lblMake.ForeColor = Color.Gray;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine("txtKyoudo.ForeColor = (Color)rpt.Fields[\"AM31003\"].Value;");
                                    sb.AppendLine("txtKyoudo.BackColor = (Color)rpt.Fields[\"AM31004\"].Value;");

                                    // If the shape image for AM33012's value cannot be loaded, the
                                    // picture is cleared instead of failing the row.
                                    sb.AppendLine(" try");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("picSharp.Image = new Bitmap(_pFunc.GetImageFormFile(rpt.Fields[\"AM33012\"].Value.ToString()));");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" catch");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("picSharp.Image = null;");
                                    sb.AppendLine(" }");
                                    // Fifteen passes, i = 0, 4, ..., 56, each reading a group of
                                    // four fields: flag AM330(i+13), colour i+14, X i+15 and Y
                                    // i+16. i = 0 reads AM33013 to AM33016 and i = 56 reads
                                    // AM33069 to AM33072, while j numbers the labels lblXY1 to
                                    // lblXY15.
                                    sb.AppendLine(" int j = 1;");
                                    sb.AppendLine(" for (int i = 0; i < 60; i += 4)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" string number = \"AM330\" + Convert.ToString(i + 13);");
                                    // Only a flag whose text is exactly "1" places and shows label
                                    // j; any other value hides that label in the else branch.
                                    sb.AppendLine(" if (rpt.Fields[number].Value.ToString() == \"1\")");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" string tempStrC = \"AM330\" + Convert.ToString(i + 14);");
                                    sb.AppendLine(" string tempStrX = \"AM330\" + Convert.ToString(i + 15);");
                                    sb.AppendLine(" string tempStrY = \"AM330\" + Convert.ToString(i + 16);");
                                    sb.AppendLine(" int tempIntC = _pFunc.ObjectToInt(rpt.Fields[tempStrC].Value);");
                                    // The X value is shifted by 630 before scaling. With
                                    // picSharp.Width 2.0 and Left 1.0, a field of 2475 becomes
                                    // 3105, which is not above standardXHalf, so realX = 3105 *
                                    // 2.0 / 6210 + 1.0 - 0.36 = 1.64.
                                    sb.AppendLine(" int tempIntX = _pFunc.ObjectToInt(rpt.Fields[tempStrX].Value) + 630;");
                                    sb.AppendLine(" int tempIntY = _pFunc.ObjectToInt(rpt.Fields[tempStrY].Value);");
                                    sb.AppendLine(" float realX;");
                                    sb.AppendLine(" if (tempIntX > standardXHalf)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("     realX = tempIntX * picSharp.Width / standardX + picSharp.Left - 0.28F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("     realX = tempIntX * picSharp.Width / standardX + picSharp.Left - 0.36F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" float realY;");
                                    // Y scales by standardY with an offset of 0.04 or 0.09. With
                                    // Height 1.2 and Top 0.5, a field of 3705 is above
                                    // standardYHalf, so realY = 1.2 + 0.5 - 0.04 = 1.66, and the
                                    // clamp below lowers it to 1.64.
                                    sb.AppendLine(" if (tempIntY > standardYHalf)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("     realY = tempIntY * picSharp.Height / standardY + picSharp.Top - 0.04F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("     realY = tempIntY * picSharp.Height / standardY + picSharp.Top - 0.09F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" string tempLblName = \"lblXY\" + j.ToString();");
                                    sb.AppendLine(" GrapeCity.ActiveReports.SectionReportModel.Label lbl = ((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.Sections[\"detail\"].Controls[tempLblName]);");
                                    // The clamps keep the label over the picture: Y stays between
                                    // Top and Top + Height - 0.06, and X between Left - 0.04 and
                                    // Left + Width - 0.44.
                                    sb.AppendLine(" if (realY < picSharp.Top)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("     realY = picSharp.Top;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" if (realY > picSharp.Height + picSharp.Top - 0.06F)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" realY = picSharp.Height + picSharp.Top - 0.06F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" if (realX < picSharp.Left - 0.04F)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" realX = picSharp.Left - 0.04F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" if (realX > picSharp.Left + picSharp.Width - 0.44F)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" realX = picSharp.Left + picSharp.Width - 0.44F;");
                                    sb.AppendLine(" }");

                                    // Colour codes 1, 2 and 3 give black, red and blue; any other
                                    // code leaves the label's colour unchanged.
                                    sb.AppendLine(" if (tempIntC == 1)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" lbl.ForeColor = Color.Black;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else if (tempIntC == 2)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" lbl.ForeColor = Color.Red;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else if (tempIntC == 3)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" lbl.ForeColor = Color.Blue;");
                                    sb.AppendLine(" }");

                                    sb.AppendLine(" lbl.Left = realX;");
                                    sb.AppendLine(" lbl.Top = realY;");
                                    sb.AppendLine(" lbl.Visible = true;");
                                    // Label j shows field AD020 followed by (j+4) in two digits,
                                    // from AD02005 for j = 1 up to AD02019 for j = 15. A value of
                                    // exactly "0" prints as blank.
                                    sb.AppendLine(" string tempValue = \"AD020\" + (j + 4).ToString(\"00\");");
                                    sb.AppendLine(" if (rpt.Fields[tempValue].Value.ToString() == \"0\")");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" lbl.Text = \"\";");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" lbl.Text = rpt.Fields[tempValue].Value.ToString();");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" string tempLblName = \"lblXY\" + j.ToString();");
                                    sb.AppendLine(" GrapeCity.ActiveReports.SectionReportModel.Label lbl = ((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.Sections[\"detail\"].Controls[tempLblName]);");
                                    sb.AppendLine(" lbl.Visible = false;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" j++;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" }");
                                    // The empty catch swallows any error, such as a missing field
                                    // or control name, and silently leaves the rest of that
                                    // record's formatting undone.
                                    sb.AppendLine(" catch");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" }");
                                    //レイアウトのコード部分に外づけ
                                    rpt.Script = sb.ToString();

                                    // The script is attached before this Run so that it takes part
                                    // in formatting the pages.
                                    rpt.Run(true);
                                }
                                else
                                {
                                    //XMLレイアウトファイルを読み込む
                                    string xmlPath = string.Format("{0}\\{1}", Application.StartupPath, "Template\\DataLabel_10.rpx");
                                    // Alternate layout. Its script matches the one above except
                                    // that it colours only spRight and has no HANTI handling.
                                    System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(xmlPath);
                                    xmlReader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                                    //XMLでレイアウトファイルを読み込む
                                    if (System.IO.File.Exists(xmlPath))
                                    {
                                        rpt.LoadLayout(xmlReader);
                                    }
                                    //メソッドを呼んだとき
                                    rpt.PageSettings.Orientation = PageOrientation.Portrait;        // 縦方向
                                    rpt.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;     // A4サイズ
                                    rpt.PageSettings.Margins.Left = (float)(0.425);         // インチ
                                    rpt.PageSettings.Margins.Right = (float)(0);        // インチ
                                    rpt.PageSettings.Margins.Top = (float)(0.07);         // インチ
                                    rpt.PageSettings.Margins.Bottom = (float)(0);        // インチ

                                    //画面レイアウト色情報
                                    rpt.EFUColor = PFunc.IntToColor(this._efuColor);

                                    rpt.EFuDataSet = this._dsSource;

                                    //プレビュー画面に表示
                                    //XML型だから頑張ってactivereports.loadlayoutにする
                                    rptViewer.Document = rpt.Document;
                                    rptViewer.Document.Name = "絵符出力";

                                    //カラープリンターに切り替え
                                    if (!PFunc.IsEmpty(ColorPrinter))
                                    {
                                        rptViewer.Document.Printer.PrinterName = ColorPrinter;
                                    }


                                    // Same script text as above without spLeft, spBottom, lblHanti
                                    // and txtHanti. A change to the shared placement logic has to
                                    // be made in both copies.
                                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                    sb.AppendLine(" private int _rowCount;");
                                    sb.AppendLine(" private int _detailCount;");
                                    sb.AppendLine(" private DataSet _efuDataSet = null;");
                                    sb.AppendLine(" ");
                                    sb.AppendLine(" private const int standardX = 6210;");
                                    sb.AppendLine(" private const int standardY = 3705;");
                                    sb.AppendLine(" private const int standardXHalf = 3105;");
                                    sb.AppendLine(" private const int standardYHalf = 1850;");
                                    sb.AppendLine(" ");
                                    sb.AppendLine(" private VELMEDOR.NCFrameWork.NCPublicFunction _pFunc = new  VELMEDOR.NCFrameWork.NCPublicFunction();");
                                    sb.AppendLine(" ");
                                    sb.AppendLine(" ");
                                    sb.AppendLine(" public void detail_Format()");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" try");
                                    sb.AppendLine(" {");

                                    //ラベル背景色
                                    sb.AppendLine("Shape spRight = (Shape)rpt.Sections[\"detail\"].Controls[\"spRight\"];");
                                    sb.AppendLine(" spRight.BackColor = (Color)rpt.Fields[\"EFUCOLOR\"].Value;");
                                    sb.AppendLine(" spRight.LineColor = (Color)rpt.Fields[\"EFUCOLOR\"].Value;");

                                    sb.AppendLine("Label lblKei = (Label)rpt.Sections[\"detail\"].Controls[\"lblKei\"];");
                                    sb.AppendLine("Label lblMake = (Label)rpt.Sections[\"detail\"].Controls[\"lblMake\"];");
                                    sb.AppendLine("TextBox txtKyoudo = (TextBox)rpt.Sections[\"detail\"].Controls[\"txtKyoudo\"];");
                                    sb.AppendLine(" Picture picSharp = (Picture)rpt.Sections[\"detail\"].Controls[\"picSharp\"];");
                                    sb.AppendLine(" ");

                                    sb.AppendLine("lblKei.ForeColor = (Color)rpt.Fields[\"AM32004\"].Value;");
                                    sb.AppendLine("lblKei.BackColor = (Color)rpt.Fields[\"AM32010\"].Value;");
                                    sb.AppendLine(" if (rpt.Fields[\"MAKER\"].Value.ToString() != \"\")");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("lblMake.ForeColor = Color.Gray;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine("txtKyoudo.ForeColor = (Color)rpt.Fields[\"AM31003\"].Value;");
                                    sb.AppendLine("txtKyoudo.BackColor = (Color)rpt.Fields[\"AM31004\"].Value;");

                                    sb.AppendLine(" try");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("picSharp.Image = new Bitmap(_pFunc.GetImageFormFile(rpt.Fields[\"AM33012\"].Value.ToString()));");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" catch");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("picSharp.Image = null;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" int j = 1;");
                                    sb.AppendLine(" for (int i = 0; i < 60; i += 4)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" string number = \"AM330\" + Convert.ToString(i + 13);");
                                    sb.AppendLine(" if (rpt.Fields[number].Value.ToString() == \"1\")");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" string tempStrC = \"AM330\" + Convert.ToString(i + 14);");
                                    sb.AppendLine(" string tempStrX = \"AM330\" + Convert.ToString(i + 15);");
                                    sb.AppendLine(" string tempStrY = \"AM330\" + Convert.ToString(i + 16);");
                                    sb.AppendLine(" int tempIntC = _pFunc.ObjectToInt(rpt.Fields[tempStrC].Value);");
                                    sb.AppendLine(" int tempIntX = _pFunc.ObjectToInt(rpt.Fields[tempStrX].Value) + 630;");
                                    sb.AppendLine(" int tempIntY = _pFunc.ObjectToInt(rpt.Fields[tempStrY].Value);");
                                    sb.AppendLine(" float realX;");
                                    sb.AppendLine(" if (tempIntX > standardXHalf)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("     realX = tempIntX * picSharp.Width / standardX + picSharp.Left - 0.28F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("     realX = tempIntX * picSharp.Width / standardX + picSharp.Left - 0.36F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" float realY;");
                                    sb.AppendLine(" if (tempIntY > standardYHalf)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("     realY = tempIntY * picSharp.Height / standardY + picSharp.Top - 0.04F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("     realY = tempIntY * picSharp.Height / standardY + picSharp.Top - 0.09F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" string tempLblName = \"lblXY\" + j.ToString();");
                                    sb.AppendLine(" GrapeCity.ActiveReports.SectionReportModel.Label lbl = ((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.Sections[\"detail\"].Controls[tempLblName]);");
                                    sb.AppendLine(" if (realY < picSharp.Top)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine("     realY = picSharp.Top;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" if (realY > picSharp.Height + picSharp.Top - 0.06F)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" realY = picSharp.Height + picSharp.Top - 0.06F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" if (realX < picSharp.Left - 0.04F)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" realX = picSharp.Left - 0.04F;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" if (realX > picSharp.Left + picSharp.Width - 0.44F)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" realX = picSharp.Left + picSharp.Width - 0.44F;");
                                    sb.AppendLine(" }");

                                    sb.AppendLine(" if (tempIntC == 1)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" lbl.ForeColor = Color.Black;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else if (tempIntC == 2)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" lbl.ForeColor = Color.Red;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else if (tempIntC == 3)");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" lbl.ForeColor = Color.Blue;");
                                    sb.AppendLine(" }");

                                    sb.AppendLine(" lbl.Left = realX;");
                                    sb.AppendLine(" lbl.Top = realY;");
                                    sb.AppendLine(" lbl.Visible = true;");
                                    sb.AppendLine(" string tempValue = \"AD020\" + (j + 4).ToString(\"00\");");
                                    sb.AppendLine(" if (rpt.Fields[tempValue].Value.ToString() == \"0\")");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" lbl.Text = \"\";");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" lbl.Text = rpt.Fields[tempValue].Value.ToString();");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" else");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" string tempLblName = \"lblXY\" + j.ToString();");
                                    sb.AppendLine(" GrapeCity.ActiveReports.SectionReportModel.Label lbl = ((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.Sections[\"detail\"].Controls[tempLblName]);");
                                    sb.AppendLine(" lbl.Visible = false;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" j++;");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" catch");
                                    sb.AppendLine(" {");
                                    sb.AppendLine(" }");
                                    sb.AppendLine(" }");
                                    //レイアウトのコード部分に外づけ
                                    rpt.Script = sb.ToString();

                                    rpt.Run(true);
                                }
                            }
                        }
                        break;
                }
            }
            catch (GrapeCity.ActiveReports.ReportException re)
            {
                // ActiveReports errors, out-of-memory errors and all other exceptions each log the
                // exception and show their own message code. Only the out-of-memory case uses the
                // information icon.
                bRtn = false;

                //ログ出力
                Log.WriteExceptionLog(re);

                //システムエラーメッセージ表示
                ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM90006");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (OutOfMemoryException oe)
            {
                bRtn = false;

                //ログ出力
                Log.WriteExceptionLog(oe);

                //システムエラーメッセージ表示
                ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00677");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                bRtn = false;

                //ログ出力
                Log.WriteExceptionLog(ex);

                //システムエラーメッセージ表示
                ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99004");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on failure, so the toolbar is re-enabled and closing is
                // unblocked either way. In a run for several books this happens after each book.
                rptViewer.Toolbar.ToolStrip.Enabled = true;
                this._bLoading = false;
            }

            return bRtn;
        }

        /// <summary>
        /// 複数の加工帳の加工明細書: 加工帳(AD01001)ごとに明細書と別図を作り(ページ番号も加工帳ごと)、
        /// ページを明細の順(dtKakou: 加工帳の一覧)に1つの文書につなげる
        /// </summary>
        private bool CreateKakouDetails(DataTable dtKakou)
        {
            // The full DataSets are saved so that each pass can narrow _dsSource and _dsSourceHis
            // to one book, and the finally block can put them back.
            DataSet dsAll = _dsSource;
            DataSet dsHisAll = _dsSourceHis;
            SectionDocument doc = null;
            try
            {
                // Books are processed in dtKakou order, which is the order in which they first
                // appear in KAKOUDETAIL.
                foreach (DataRow drKakou in dtKakou.Rows)
                {
                    // _nKakouNo must be set before KakouPart, which filters on it; it also reaches
                    // the separate-figure report as KakouNo.
                    _nKakouNo = PFunc.ObjectToInt(drKakou["AD01001"]);
                    _dsSource = KakouPart(dsAll, "KAKOUDETAIL");
                    // A book with no KAKOUBETUZU rows gets a null slice, so its pass adds no
                    // separate-figure pages.
                    _dsSourceHis = KakouPart(dsHisAll, "KAKOUBETUZU");
                    // Each slice holds a single AD01001 value, so CreateReport takes its
                    // single-report path instead of coming back here. A failure stops the loop and
                    // returns false, after CreateReport has already shown its message.
                    if (!CreateReport())
                    {
                        return false;
                    }
                    if (doc == null)
                    {
                        // The first book's document becomes the target, and later books' pages are
                        // appended to it. For example, 3 pages for book 101 and then 2 for book
                        // 102 give 5 pages.
                        doc = rptViewer.Document;
                    }
                    else
                    {
                        for (int i = 0; i < rptViewer.Document.Pages.Count; i++)
                        {
                            doc.Pages.Add(rptViewer.Document.Pages[i]);
                        }
                    }
                }
            }
            finally
            {
                // Restored on success, on an early return and on an exception, so a later
                // CreateReport call sees the full data again.
                _dsSource = dsAll;
                _dsSourceHis = dsHisAll;
            }
            // CreateReport left the last book's document in the viewer; this puts the combined
            // document back.
            rptViewer.Document = doc;
            return true;
        }

        /// <summary>
        /// DataSet の表 strTable のうち加工帳 _nKakouNo の行だけの DataSet(行が無ければ null)
        /// </summary>
        private DataSet KakouPart(DataSet ds, string strTable)
        {
            // A null source DataSet, such as an unset DataSourceHis, yields null.
            if (ds == null)
            {
                return null;
            }
            // Clone copies the table's columns but none of its rows; the matching rows are
            // imported below. The named table must exist in ds.
            DataTable dt = ds.Tables[strTable].Clone();
            // The filter is "AD01001 = " followed by _nKakouNo, for example "AD01001 = 101".
            foreach (DataRow dr in ds.Tables[strTable].Select("AD01001 = " + _nKakouNo))
            {
                dt.ImportRow(dr);
            }
            // No matching rows gives null rather than an empty DataSet.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            // The result holds only this one table; the other tables of ds are not carried over.
            DataSet dsPart = new DataSet();
            dsPart.Tables.Add(dt);
            return dsPart;
        }

        /// <summary>
        /// アセンブリバージョン取得
        /// </summary>
        private string GetAssemblyVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// 印刷終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Raised when the print job finishes; NETPrint reads the flag right after Print
            // returns.
            _bEndPrint = true;
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Page pg;

            System.Drawing.RectangleF PgRect = System.Drawing.RectangleF.Empty;
            System.Drawing.RectangleF BodyRect = System.Drawing.RectangleF.Empty;

            // Further pages are assumed until the end of the range is reached below.
            e.HasMorePages = true;
            // Draws the page at index _nPage at its own width and height, starting from the
            // graphics origin.
            pg = rptViewer.Document.Pages[_nPage];
            BodyRect.Width = 0;
            BodyRect.Height = 0;
            PgRect.Width = pg.Width;
            PgRect.Height = pg.Height;

            pg.Draw(e.Graphics, PgRect);

            // Moves to the next page and ends the job when _nPage reaches _nPageTo. With a range
            // of 2 to 4, the third call draws index 3, sets _nPage to 4 and stops.
            _nPage++;
            if (_nPage == _nPageTo)
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// 帳票フォント取得
        /// </summary>
        /// <returns></returns>
        private RptDetailFont GetRptDetailFont()
        {
            // Reads six settings, and each empty value falls back to a default.
            RptDetailFont RptFont = new RptDetailFont();

            string strFontBold = PFunc.GetSettingValue(Config.AppSettings.Settings, "Bold");
            // Bold is off when the setting is empty or "0" and on for any other text, such as "1".
            RptFont.Bold = (string.IsNullOrEmpty(strFontBold) || strFontBold == "0") ? FontStyle.Regular : FontStyle.Bold;

            string strDetailFontBold = PFunc.GetSettingValue(Config.AppSettings.Settings, "detail_Bold");
            RptFont.Detail_Bold = (string.IsNullOrEmpty(strDetailFontBold) || strDetailFontBold == "0") ? FontStyle.Regular : FontStyle.Bold;

            string strFontName = PFunc.GetSettingValue(Config.AppSettings.Settings, "Font");
            // An empty Font or detail_Font setting falls back to "ＭＳ 明朝".
            RptFont.FontName = string.IsNullOrEmpty(strFontName) ? "ＭＳ 明朝" : strFontName;

            string strDetailFontName = PFunc.GetSettingValue(Config.AppSettings.Settings, "detail_Font");
            RptFont.Detail_FontName = string.IsNullOrEmpty(strDetailFontName) ? "ＭＳ 明朝" : strDetailFontName;

            string FontSize = PFunc.GetSettingValue(Config.AppSettings.Settings, "FontSize");
            // Empty or "0" font sizes fall back to 9 for the main font and 11 for the detail font;
            // any other text goes through PFunc.ObjectToInt.
            RptFont.FontSize = (string.IsNullOrEmpty(FontSize) || FontSize == "0") ? 9 : PFunc.ObjectToInt(FontSize);

            string DetailFontSize = PFunc.GetSettingValue(Config.AppSettings.Settings, "detail_FontSize");
            RptFont.Detail_FontSize = (string.IsNullOrEmpty(DetailFontSize) || DetailFontSize == "0") ? 11 : PFunc.ObjectToInt(DetailFontSize);

            return RptFont;
        }
        #endregion

        #region デザイナー
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Viewer whose document every report build replaces and whose toolbar Load rebuilds.
        /// </summary>
        private GrapeCity.ActiveReports.Viewer.Win.Viewer rptViewer;
        /// <summary>
        /// Bound to dlgPrint in InitializeComponent; its PrintPage and EndPrint handlers do the
        /// actual printing.
        /// </summary>
        private System.Drawing.Printing.PrintDocument PrintDocument;
        /// <summary>
        /// Print dialog whose Document is PrintDocument; NETPrint sets its page-range options each
        /// time it runs.
        /// </summary>
        private System.Windows.Forms.PrintDialog dlgPrint;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.rptViewer = new GrapeCity.ActiveReports.Viewer.Win.Viewer();
            this.PrintDocument = new System.Drawing.Printing.PrintDocument();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            // 
            // rptViewer
            // 
            this.rptViewer.BackColor = System.Drawing.SystemColors.Control;
            this.rptViewer.CurrentPage = 0;
            this.rptViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptViewer.Location = new System.Drawing.Point(0, 0);
            this.rptViewer.Name = "rptViewer";
            this.rptViewer.PreviewPages = 0;
            this.rptViewer.Sidebar.ParametersPanel.ContextMenu = null;
            this.rptViewer.Sidebar.ParametersPanel.Width = 200;
            this.rptViewer.Sidebar.SearchPanel.ContextMenu = null;
            this.rptViewer.Sidebar.SearchPanel.Width = 200;
            this.rptViewer.Sidebar.ThumbnailsPanel.ContextMenu = null;
            this.rptViewer.Sidebar.ThumbnailsPanel.Width = 200;
            this.rptViewer.Sidebar.TocPanel.ContextMenu = null;
            this.rptViewer.Sidebar.TocPanel.Width = 200;
            this.rptViewer.Sidebar.Width = 200;
            this.rptViewer.Size = new System.Drawing.Size(761, 539);
            this.rptViewer.TabIndex = 0;
            // 
            // PrintDocument
            // 
            this.PrintDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.PrintDocument_EndPrint);
            this.PrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
            // 
            // dlgPrint
            // 
            this.dlgPrint.Document = this.PrintDocument;
            // 
            // PPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(761, 539);
            this.Controls.Add(this.rptViewer);
            this.Name = "PPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "プレビュー";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PPreview_FormClosing);
            this.Load += new System.EventHandler(this.PPreview_Load);
            this.ResumeLayout(false);
        }
        #endregion

        #region デリゲート
        /// <summary>
        /// Matches CreateReport's signature so that Invoke can return its bool to RunReport.
        /// </summary>
        private delegate bool CreateReportDelegate();
        #endregion
    }
    #endregion
}
