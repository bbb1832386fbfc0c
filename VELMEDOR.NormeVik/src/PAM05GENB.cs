/*
 * Edits one 現場マスタ record in a dialog: its header fields, its list of 担当者, and which 材質 are chosen
 * for each 棋 under each product. Load builds one tab per product from the AM30 list, a sub-tab per
 * 材質 from AM31 and a checklist of 棋 names from AM32. For an existing record or an imported INI
 * file, InitHenkou then fills every grid, either from the service or from the in-memory _iniData
 * table. Ticking a 棋 runs ckbList_ItemCheck, which calls AddFdgDetail or DelFdgDetail so that each
 * product grid and the 材質 summary grid fgdZaishitu stay in step, while fgdZenpan_BeforeEdit keeps
 * one check per grid row. btnAdd_Click reads every check cell back into AM43GKYODC objects, adds
 * the 担当者 list and sends it all to ServiceApi.UpdateMasterTable, and btnImport_Click decrypts an
 * INI file to a temporary copy, builds _iniData from it and switches the form into read-only INI
 * mode.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik {
    /// <summary>
    /// ﾌﾟﾛｸﾞﾗﾑ名　：　現場マスタ
    /// クラス名　　：　PAM05GENB
    /// </summary>
    public class PAM05GENB : BaseForm {
        #region フィールド部

        /// <summary>
        /// Holds the numeric record id (AM05001) as text, not the visible site code. It keys the
        /// AM43 and AM10 lookups, and the import sets it from GetAM05GENBDCId, where "0" means no
        /// record was found.
        /// </summary>
        private string _strGenbaCD = "";
        /// <summary>
        /// Stays true until the import finds an existing id. AddFdgDetail and DelFdgDetail
        /// recompute a 棋 row's base check only while this is true, and btnImport_Click asks before
        /// overwriting only while it is true.
        /// </summary>
        private bool _bIsNew = true;
        private string _strZenekon = "";                   // ゼネコン
        /// <summary>
        /// When true, InitHenkou reads _iniData instead of the service, the form becomes read-only
        /// and the MAKE column of fgdZaishitu is hidden. InitHenkou also sets it when the stored
        /// record has a site code or user id.
        /// </summary>
        private bool _bIsINIFile = false;                  // 現場情報INIファイルIsNew
        /// <summary>
        /// One-shot flag set by AddFdgDetail and DelFdgDetail after they rewrite a row's checks.
        /// The next fgdZenpan_BeforeEdit call only clears it and leaves that edit uncancelled.
        /// </summary>
        private bool _bAddFlag;                            // 材質追加・削除直後の編集抑止フラグ
        // 棟名を初回登録時から変更しない対応
        private string _strAM05013 = "";                   // 登録時の棟名
        /// <summary>
        /// Sent as AM05014 on save instead of the box text whenever txtTou is read-only. InitHenkou
        /// falls back to the 棟 text when the stored value is empty.
        /// </summary>
        private string _strAM05014 = "";                   // 棟名
        /// <summary>
        /// Loaded from AM05016; when it is not empty, btnAdd_Click accepts an empty 担当者 box.
        /// </summary>
        private string _strAM05016 = "";                   // ユーザ側ID
        /// <summary>
        /// Set by InitHenkou when the stored site code is blank and the box shows AM05016 instead,
        /// so btnAdd_Click then sends an empty AM05002 rather than the user id.
        /// </summary>
        private bool _bGenbaCDIsUserID = false;            // 現場コード欄にユーザ側IDを表示中
        /// <summary>
        /// These captions and the names, widths and alignments below are parallel arrays read by
        /// index in InitDataGrid, so all four must keep the same length and order.
        /// </summary>
        private string[] _strCols = { "担当者コード", "担当者名", "連絡電話番号" };
        /// <summary>
        /// The column names let SetData address the 担当者 grid by the AM10 field names.
        /// </summary>
        private string[] _strNames = { "AM10002", "AM10003", "AM10004" };
        /// <summary>
        /// A width of 0 hides the 担当者コード column, which still holds AM10002.
        /// </summary>
        private int[] _nWidths = { 0, 95, 80 };
        private TextAlignEnum[] _alignCols = { TextAlignEnum.LeftCenter, TextAlignEnum.LeftCenter, TextAlignEnum.LeftCenter };

        /// <summary>
        /// Built by btnImport_Click with the columns AM30001, AM30002, AM31002, AM32002 and AM43002
        /// to AM43005. InitHenkou copies all of it for fgdZaishitu and filters it per product for
        /// the product grids.
        /// </summary>
        DataTable _iniData = new DataTable();              // 現場情報INIファイルデータ
        /// <summary>Hashtable(棋コード , 棋コード名)</summary>
        Hashtable _kei = new Hashtable();                  // 棋
        // 現場情報INIファイル読込対応
        Hashtable _hin = new Hashtable();                  // 製品
        /// <summary>Hashtable (製品コード , 棋選択個数)</summary>
        Hashtable _hinCount = new Hashtable();             // 棋カウント
        /// <summary>
        /// Maps maker code to Marke and starts with an empty-code entry; a repeated code from the
        /// service is skipped here.
        /// </summary>
        Hashtable _hsMarke = new Hashtable();              // メーカー情報
        /// <summary>
        /// Maps a trimmed 担当者 name (AM10003) to its AM10GBTTDC, so each name appears once.
        /// btnAdd_Click sends it as GBTTData, and in INI mode the 担当者 grid is filled from it.
        /// </summary>
        private Hashtable _hsAM10List = new Hashtable();   // 担当者一覧

        #endregion

        #region コンストラクタ

        public PAM05GENB() {
            InitializeComponent();
        }

        #endregion

        #region プロパティ部

        /// <summary>外部キー: 現場コード</summary>
        public string GenbaCD {
            get { return this._strGenbaCD; }
            set { this._strGenbaCD = value; }
        }
        /// <summary>ゼネコン登録用</summary>
        public string Zenekon {
            get { return this._strZenekon; }
            set { this._strZenekon = value; }
        }
        /// <summary>新規モード判断フラグ</summary>
        public bool IsNew {
            get { return this._bIsNew; }
            set { this._bIsNew = value; }
        }
        /// <summary>現場情報INIファイル読込判断フラグ</summary>
        public bool IsINIFile {
            get { return this._bIsINIFile; }
            set { this._bIsINIFile = value; }
        }
        /// <summary>現場マスタINIファイルデータ</summary>
        public AM05GENBDC IniFileData { get; set; }
        /// <summary>現場情報INIファイルデータ</summary>
        public DataTable IniData {
            // Returns the live table that InitHenkou reads in INI mode, so assigning a new one
            // changes what the grids show on the next InitHenkou.
            get { return this._iniData; }
            set { this._iniData = value; }
        }
        /// <summary>製品と選択個数</summary>
        public Hashtable HinCount {
            // InitHenkou reads this by product code to size each product grid; btnImport_Click
            // clears and refills this same instance.
            get { return this._hinCount; }
            set { this._hinCount = value; }
        }
        /// <summary>担当者リスト</summary>
        public Hashtable AM10List {
            // ClearContol replaces the table with a new instance, so a reference taken earlier no
            // longer tracks the form's list.
            get { return this._hsAM10List; }
            set { this._hsAM10List = value; }
        }
        #endregion

        #region ユーザー定義構造体
        /// <summary>
        /// Pairs a maker code with its name; instances are stored as the values of _hsMarke.
        /// </summary>
        struct Marke {
            public string MarkName;
            public string MarkCD;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 処理概要／[現場マスタ]画面（Form）のロードイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントクラスのインスタンス</param>
        private void PAM05GENB_Load(object sender, EventArgs e) {
            // Builds the product and 材質 tabs, the maker list and, when editing or importing, the
            // grid contents. Any exception is logged and the steps after it are skipped.
            try {
                // データグリッド生成
                this.InitDataGrid(this.fgdAM10GBTT, this._strCols, this._strNames, this._nWidths, this._alignCols);

                // 行の高さ設定
                this.fgdZaishitu.Rows.DefaultSize = 20;

                // 材質データグリッドの設定
                this.fgdZenpan.AllowMerging = AllowMergingEnum.Free;
                // With Free merging, only rows whose AllowMerging is true are merged; here that is
                // the header row only.
                this.fgdZenpan.Rows[0].AllowMerging = true;
                this.fgdZenpan.Rows.DefaultSize = 20;

                // 製品確認
                AM30HINSDC dc30 = new AM30HINSDC();
                // An empty AM30HINSDC is passed as the filter, and every row returned becomes one
                // product tab.
                DataSet ds30 = ServiceApi.GetAM30HINSList(dc30);

                if (ds30 != null && ds30.Tables.Count > 0) {
                    // Counts products from 1. The first product reuses the designer page at index
                    // 1 and its tabZenpan control; every later product gets a new page built with
                    // the same layout.
                    int nPage = 1;

                    TabControl tab = null;
                    String sFind = "";

                    foreach (DataRow dr30 in ds30.Tables["AM30HINS"].Rows) {
                        // Hashtable.Add throws on a repeated product code, which ends Load through
                        // the catch below.
                        this._hin.Add(PFunc.ObjectToString(dr30["AM30001"]), PFunc.ObjectToString(dr30["AM30002"]).Trim());

                        if (nPage == 1) {
                            // Index 0 is the 材質 summary page, so the first product takes index 1.
                            // The page Name becomes the product code, which btnAdd_Click sends as
                            // AM43002 and InitHenkou uses as its filter.
                            this.tabControl.TabPages[1].Name = PFunc.ObjectToString(dr30["AM30001"]).Trim();
                            this.tabControl.TabPages[1].Text = PFunc.ObjectToString(dr30["AM30002"]).Trim();

                            sFind = "tabZenpan";
                            // Find searches all children, and indexing [0] throws when nothing
                            // matches, so the designer control must still carry the name tabZenpan
                            // at this point.
                            tab = (TabControl)this.tabControl.TabPages[1].Controls.Find(sFind, true)[0];
                            // Renaming to code + "TabControl" lets every later lookup find the
                            // inner TabControl the same way for the first product as for the
                            // cloned ones.
                            tab.Name = PFunc.ObjectToString(dr30["AM30001"]) + "TabControl";
                        } else {
                            // Each later product gets a new page whose inner TabControl starts
                            // with one copy of the 全般 sub-tab; the 材質 sub-tabs are added in the
                            // inner loop below.
                            TabPage tabPage = new TabPage();
                            tabPage.Name = PFunc.ObjectToString(dr30["AM30001"]).Trim();
                            tabPage.Text = PFunc.ObjectToString(dr30["AM30002"]).Trim();
                            tabPage.UseVisualStyleBackColor = true;

                            TabControl tabControl30 = new TabControl();
                            tabControl30.Width = this.tabZenpan.Width;
                            tabControl30.Height = this.tabZenpan.Height;
                            tabControl30.Location = this.tabZenpan.Location;
                            tabControl30.Name = PFunc.ObjectToString(dr30["AM30001"]) + "TabControl";
                            tabControl30.Multiline = true;
                            // Only the first sub-tab of tabZenpan is copied, so the new grid sits
                            // on TabPages[0], just as fgdZenpan does.
                            tabControl30.TabPages.Add(this.tabZenpan.TabPages[0].Name, this.tabZenpan.TabPages[0].Text);
                            tabControl30.TabPages[0].Width = this.tabZenpan.TabPages[0].Width;
                            tabControl30.TabPages[0].Height = this.tabZenpan.TabPages[0].Height;
                            tabControl30.TabPages[0].UseVisualStyleBackColor = true;

                            // The cloned grid uses the same three-column layout as fgdZenpan:
                            // column 0 holds the 棋 name, column 1 the check cell and column 2 the
                            // 材質 name. SetFdgDetail and AddFdgDetail append further check/材質
                            // pairs.
                            C1FlexGrid fgd30 = new C1FlexGrid();
                            fgd30.AllowDragging = AllowDraggingEnum.None;
                            fgd30.AllowResizing = AllowResizingEnum.None;
                            fgd30.AllowSorting = AllowSortingEnum.None;
                            // Sharing fgdZenpan's BeforeEdit handler applies the one-check-per-row
                            // rule to every product grid.
                            fgd30.BeforeEdit += new RowColEventHandler(this.fgdZenpan_BeforeEdit);
                            fgd30.Cols[0].Caption = this.fgdZenpan.Cols[0].Caption;
                            fgd30.Cols[1].Caption = this.fgdZenpan.Cols[1].Caption;
                            fgd30.Cols[2].Caption = this.fgdZenpan.Cols[2].Caption;
                            fgd30.Cols[0].TextAlign = this.fgdZenpan.Cols[0].TextAlign;
                            fgd30.Cols[1].TextAlign = this.fgdZenpan.Cols[1].TextAlign;
                            fgd30.Cols[2].TextAlign = this.fgdZenpan.Cols[2].TextAlign;
                            fgd30.Cols[0].TextAlignFixed = this.fgdZenpan.Cols[0].TextAlignFixed;
                            fgd30.Cols[1].TextAlignFixed = this.fgdZenpan.Cols[1].TextAlignFixed;
                            fgd30.Cols[2].TextAlignFixed = this.fgdZenpan.Cols[2].TextAlignFixed;
                            fgd30.Cols[1].ImageAlign = this.fgdZenpan.Cols[1].ImageAlign;
                            fgd30.Cols[1].ImageAlignFixed = this.fgdZenpan.Cols[1].ImageAlignFixed;
                            fgd30.AllowMerging = AllowMergingEnum.Free;
                            fgd30.Rows[0].AllowMerging = true;
                            fgd30.Width = this.fgdZenpan.Width;
                            fgd30.Height = this.fgdZenpan.Height;
                            fgd30.Location = this.fgdZenpan.Location;
                            fgd30.Cols.Fixed = 0;
                            fgd30.HighLight = HighLightEnum.Never;
                            // Only the header row exists until SetFdgDetail or AddFdgDetail adds 棋
                            // rows.
                            fgd30.Rows.Count = 1;
                            fgd30.Cols.Count = 3;
                            fgd30.Cols[0].Width = 40;
                            fgd30.Cols[1].Width = 20;
                            fgd30.Cols[2].Width = 75;

                            tabControl30.TabPages[0].Controls.Add(fgd30);

                            tabPage.Controls.Add(tabControl30);
                            this.tabControl.TabPages.Add(tabPage);

                            fgd30.Rows.DefaultSize = 20;
                        }

                        // Looks up the page and its inner TabControl by name, which works the same
                        // for the reused designer page and for a new one.
                        sFind = PFunc.ObjectToString(dr30["AM30001"]);
                        TabPage tabMain = (TabPage)this.tabControl.Controls.Find(sFind, true)[0];

                        sFind = PFunc.ObjectToString(dr30["AM30001"]) + "TabControl";
                        tab = (TabControl)tabMain.Controls.Find(sFind, true)[0];

                        // 棋抽出
                        AM31KYODDC dc31 = new AM31KYODDC();
                        // The 材質 list is fetched again for each product, and each product gets the
                        // same set of 材質 sub-tabs.
                        DataSet ds31 = ServiceApi.GetAM31KYODList(dc31);

                        // nTab counts 材質 within the product. The inner TabControl already holds
                        // the 全般 sub-tab at index 0, so 材質 pages start at index 1.
                        int nTab = 1;
                        if (ds31 != null && ds31.Tables.Count > 0) {
                            foreach (DataRow dr31 in ds31.Tables["AM31KYOD"].Rows) {
                                // Only the first 材質 of the first product reuses the designer
                                // sub-tab tab2 and its ckbList. This is also the only pass that
                                // loads the 棋 list, so ckbList and _kei are filled once.
                                if (nTab == 1 && nPage == 1) {
                                    AM32KEIMDC dc32 = new AM32KEIMDC();
                                    DataSet ds32 = ServiceApi.GetAM32KEIMList(dc32);

                                    if (ds32 != null && ds32.Tables.Count > 0) {
                                        foreach (DataRow dr32 in ds32.Tables["AM32KEIM"].Rows) {
                                            // ckbList holds the 棋 names as items, and every other
                                            // checklist is copied from it, so item order is the
                                            // same in all lists.
                                            this.ckbList.Items.Add(PFunc.ObjectToString(dr32["AM32002"]).Trim());
                                            // A repeated 棋 code makes Hashtable.Add throw, which
                                            // ends Load through the catch.
                                            this._kei.Add(PFunc.ObjectToString(dr32["AM32001"]).Trim(), PFunc.ObjectToString(dr32["AM32002"]).Trim());
                                        }
                                    }

                                    // The sub-tab Name is the 材質 code and its Text the trimmed 材質
                                    // name. ckbList_ItemCheck passes the Text on as the 材質, and
                                    // btnAdd_Click and InitHenkou derive the 材質 code from the
                                    // digits in it.
                                    tab.TabPages[1].Name = PFunc.ObjectToString(dr31["AM31001"]);
                                    tab.TabPages[1].Text = PFunc.ObjectToString(dr31["AM31002"]).Trim();
                                } else {
                                    // Every other 材質 gets a new page holding a CheckedListBox with
                                    // the same size, position and items as ckbList.
                                    TabPage page = new TabPage();
                                    page.UseVisualStyleBackColor = true;

                                    CheckedListBox ckbList = new CheckedListBox();
                                    ckbList.Name = PFunc.ObjectToString(dr31["AM31001"]) + "List";
                                    ckbList.Width = this.ckbList.Width;
                                    ckbList.Height = this.ckbList.Height;
                                    ckbList.Location = this.ckbList.Location;
                                    // CheckOnClick matches ckbList, so one click changes the check
                                    // and raises ItemCheck.
                                    ckbList.CheckOnClick = true;

                                    // Copies the items of the template list, which by now holds
                                    // the 棋 names loaded in the first pass.
                                    for (int i = 0; i < this.ckbList.Items.Count; i++) {
                                        Object o = new object();
                                        o = this.ckbList.Items[i];
                                        ckbList.Items.Add(o);
                                    }

                                    // Hooks the same handler as ckbList; that handler finds its
                                    // target grid through the selected tabs, not through the
                                    // sender's position.
                                    ckbList.ItemCheck += new ItemCheckEventHandler(this.ckbList_ItemCheck);
                                    page.Controls.Add(ckbList);
                                    page.Name = PFunc.ObjectToString(dr31["AM31001"]);
                                    page.Text = PFunc.ObjectToString(dr31["AM31002"]).Trim();
                                    tab.TabPages.Add(page);
                                }

                                nTab++;
                            }
                        }

                        nPage++;
                    }
                }

                // ゼネコン情報確認
                this.InitZenekon();

                // 固定列なし
                this.fgdZenpan.Cols.Fixed = 0;

                // メーカーリストを作成
                ListDictionary dic = new ListDictionary();
                // An empty maker entry is added first so that a Make cell can show no maker.
                Marke MakerT = new Marke();
                MakerT.MarkName = "";
                MakerT.MarkCD = "";
                this._hsMarke.Add("", MakerT);
                dic.Add("", "");
                // データベースからメーカー情報を取得
                String sMakeCD = "";
                String sMakeName = "";
                // Passes null as the filter; each returned row adds a code-to-name pair to the
                // drop-down map.
                DataSet ds = ServiceApi.GetAM04MAKRList(null);
                if (ds != null && ds.Tables.Count > 0) {
                    foreach (DataRow dr in ds.Tables["AM04MAKR"].Rows) {
                        sMakeCD = PFunc.ObjectToString(dr["AM04001"]);
                        sMakeName = PFunc.ObjectToString(dr["AM04002"]);

                        // メーカー情報格納
                        MakerT = new Marke();
                        MakerT.MarkName = sMakeName;
                        MakerT.MarkCD = sMakeCD;

                        // _hsMarke skips repeated codes, but dic.Add below throws on a repeated
                        // code, which ends Load through the catch.
                        if (!this._hsMarke.Contains(sMakeCD)) {
                            this._hsMarke.Add(sMakeCD, MakerT);
                        }
                        dic.Add(sMakeCD, sMakeName);
                    }
                }
                // The named style Make carries the drop-down map, so a cell stores the maker code
                // while showing its name. InitHenkou and ckbList_ItemCheck apply this style to
                // each new Make cell.
                this.fgdZaishitu.Styles.Add("Make").DataMap = dic;

                // 材質データの作成
                if (!this.IsNew || this._bIsINIFile) {
                    //材質を編集不可能にする。
                    if (this._bIsINIFile) {
                        //メーカーカラムを表示させない
                        this.fgdZaishitu.Cols["MAKE"].Visible = false;

                        // Editing stays on for the grid, but columns 1 through Cols.Count - 2 are
                        // locked, leaving column 0 and the last column with their own settings.
                        this.fgdZaishitu.AllowEditing = true;
                        for (int i = 1; i < fgdZaishitu.Cols.Count - 1; i++) {
                            this.fgdZaishitu.Cols[i].AllowEditing = false;
                        }
                    }
                    // Runs only for an existing record or after an INI import; a new record starts
                    // with empty grids.
                    this.InitHenkou();
                }
            } catch (Exception ex) {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 処理概要／ゼネコン初期化処理
        /// </summary>
        private void InitZenekon() {
            // Fills the ゼネコン combo with every AM05005 value from the GETZENEKONLIST table. The
            // combo keeps its default editable style, so a value not in the list can still be
            // typed.
            try {
                AM05GENBDC dc = new AM05GENBDC();
                DataSet ds = ServiceApi.GetZenekonList(dc);

                if (ds != null && ds.Tables.Count > 0) {
                    foreach (DataRow dr in ds.Tables["GETZENEKONLIST"].Rows) {
                        String sZenekon = PFunc.ObjectToString(dr["AM05005"]);
                        // Values are added as returned, with no trimming and no removal of
                        // repeats.
                        this.cboZenekon.Items.Add(sZenekon);
                    }
                }
            } catch (Exception ex) {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary> データグリッドの表示項目を解析、表示データのセット</summary>
        /// <param name="flexGrid    C1FlexGrid      ：data grid"></param>
        /// <param name="strCols     String[]        : カラム名"></param>
        /// <param name="strNames    String[]        : カラム論理名"></param>
        /// <param name="nWidths     int[]           : 列幅"></param>
        /// <param name="alignCols   TextAlignEnum[] : DataGridのアライメント"></param>
        private void InitDataGrid(C1FlexGrid flexGrid, String[] strCols, String[] strNames, int[] nWidths, TextAlignEnum[] alignCols) {
            try {
                // Redraw stays off while the columns are rebuilt; the finally block turns it back
                // on, even after the early return or an exception.
                flexGrid.Redraw = false;

                // 奇数行の色
                flexGrid.Styles.Alternate.BackColor = AlternateBackColor;
                flexGrid.Styles.Alternate.ForeColor = AlternateForeColor;

                // Keeps only the header row and drops any data rows from earlier use.
                flexGrid.Rows.Count = 1;
                flexGrid.Rows.DefaultSize = 20;
                flexGrid.Cols.Fixed = 0;

                // グリッドの表示項目(列数)を取得
                int colCount = strCols.Length;
                // The column count comes from strCols alone, so strNames, nWidths and alignCols
                // need at least as many entries, or the indexing below throws and the exception is
                // logged.
                flexGrid.Cols.Count = colCount;

                for (int i = 0; i < colCount; i++) {
                    flexGrid.Cols[i].Width = nWidths[i];

                    // A width of 0 or less hides the column, but the column still exists and can
                    // hold data by name.
                    if (nWidths[i] <= 0) {
                        flexGrid.Cols[i].Visible = false;
                    }
                    flexGrid.Cols[i].Caption = strCols[i];
                    // SetData(row, name) uses this name to address the column.
                    flexGrid.Cols[i].Name = strNames[i];
                    flexGrid.Cols[i].TextAlign = alignCols[i];
                    flexGrid.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
                return;

            } catch (Exception ex) {
                Log.WriteExceptionLog(ex);
            } finally {
                flexGrid.Redraw = true;
            }
        }

        /// <summary>
        /// 処理概要／取込ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントクラスのインスタンス</param>
        private void btnImport_Click(object sender, EventArgs e) {
            // Reads an encrypted site INI file into the form. Every early return still runs the
            // finally blocks, which delete the temporary copy and restore the cursor.
            this.Cursor = Cursors.WaitCursor;

            try {
                using (OpenFileDialog dlg = new OpenFileDialog()) {
                    dlg.InitialDirectory = WorkDir;
                    dlg.Filter = "ini File(*.ini)|*.ini";

                    if (dlg.ShowDialog(this) == DialogResult.OK) {
                        System.IO.FileInfo fi = new System.IO.FileInfo(dlg.FileName);
                        // Remembers the folder so the next dialog opens there.
                        WorkDir = fi.DirectoryName;

                        String iniTempFileName = "";

                        try {
                            // The temporary folder sits beside the startup folder: a startup path
                            // of X\bin gives X\Temp.
                            String tempBaseFolderName = string.Format(@"{0}\Temp", new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName);
                            // テンポラリディレクトリが無ければ作成する
                            if (!System.IO.Directory.Exists(tempBaseFolderName))
                            {
                                System.IO.Directory.CreateDirectory(tempBaseFolderName);
                            }
                            // The decrypted copy always uses this one file name and is deleted in
                            // the finally block below.
                            iniTempFileName = string.Format(@"{0}\GenbaInfo.ini", tempBaseFolderName);

                            // A false result from DecryptFile shows CM00613 and skips the import.
                            if (Encryption.DecryptFile(dlg.FileName, iniTempFileName))
                            {
                                // 現場情報INIファイルから値を取得
                                AM05GENBDC dc = new AM05GENBDC();
                                VELMEDOR.NCFrameWork.NCIniFile ini = new NCIniFile(iniTempFileName);
                                dc.AM05002 = ini.IniReadValue("GENBA", "GENBACD", "");
                                // In the 棟 name used for the checks below, [ and ] become { and }.
                                // The raw value is what later goes into AM05014 and the 棟 box.
                                dc.AM05004 = ini.IniReadValue("GENBA", "TOHNAME", "").Replace('[', '{').Replace(']', '}');      // 棟
                                dc.AM05012 = ini.IniReadValue("GENBA", "PROCESSCOMPANY", "");           // 加工会社

                                // 初回INIファイル読み込みのみ行う。
                                dc.AM05013 = ini.IniReadValue("GENBA", "TANTOUCD", "");
                                dc.AM05014 = ini.IniReadValue("GENBA", "TOHNAME", "");
                                // Collects the new 担当者 list under trimmed-name keys; once filled,
                                // it replaces _hsAM10List.
                                Hashtable hashTantou = new Hashtable();

                                // An empty GENBACD rejects the file with CM00135.
                                if (!PFunc.IsEmpty(dc.AM05002))
                                {
                                    // For a new record, an existing match on code and 棟 asks
                                    // before overwriting. The default button is No, and No ends
                                    // the import.
                                    if (_bIsNew)
                                    {
                                        //現場CD、棟をチェック
                                        if (ServiceApi.MasterIsExists(dc))
                                        {
                                            //このデータは既に登録してあります。上書きしてもよろしいですか。
                                            this.ErrMsg = new ErrorMessage("CM00134");
                                            if (DialogResult.No == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                                            {
                                                return;
                                            }
                                        }
                                    }
                                    // 現場新規登録後の現場情報INIファイル読込時に、
                                    // 現場CD、棟名の変更を不可と表示する。
                                    else if (dc.AM05002.Trim() != this.txtGenbaCD.Text.Trim()
                                          || dc.AM05004.Trim() != this.txtTou.Text.Trim()
                                          || dc.AM05012.Trim() != this.txtProcessCompany.Text.Trim())
                                    {
                                        // For an existing record, a file whose code, converted 棟
                                        // or 加工会社 differs from the boxes is rejected with CM00141,
                                        // so an import cannot move the form to another site.
                                        this.ErrMsg = new ErrorMessage("CM00141");
                                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        return;
                                    }
                                }
                                // 現場情報INIファイルの読込には現場CD、棟名は必須入力と表示する。
                                else
                                {
                                    this.ErrMsg = new ErrorMessage("CM00135");
                                    MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);

                                    return;
                                }

                                // Looks up the record id from the INI values. Any id other than 0
                                // switches the form to update mode, and a form already in update
                                // mode stays there.
                                int nId = ServiceApi.GetAM05GENBDCId(dc);
                                this._strGenbaCD = nId.ToString();
                                if (this._strGenbaCD != "0")
                                {
                                    this._bIsNew = false;
                                }

                                // 現場CD、棟名が同じ場合、現在の担当者を引き継ぐ
                                if (dc.AM05002.Trim() == this.txtGenbaCD.Text.Trim()
                                    && dc.AM05004.Trim() == this.txtTou.Text.Trim()
                                    && !hashTantou.Contains(this.txtTantou.Text))
                                {
                                    // 現場登録者格納
                                    AM10GBTTDC dcAM10 = new AM10GBTTDC();
                                    // This runs before ClearContol empties the boxes, so the
                                    // current 担当者 and phone are kept under the stored AM05013
                                    // code. hashTantou is still empty here, so the Contains test
                                    // always passes.
                                    dcAM10.AM10002 = this._strAM05013;
                                    dcAM10.AM10003 = this.txtTantou.Text;
                                    dcAM10.AM10004 = this.txtTantouTel.Text;
                                    hashTantou.Add(dcAM10.AM10003, dcAM10);
                                }

                                // テキストボックス初期化
                                this.ClearContol();

                                // 担当者リスト
                                AM10GBTTDC dcAM10List = new AM10GBTTDC();
                                // ClearContol has just reset _hsAM10List and every grid. The
                                // stored 担当者 of the found id are merged in next, and the first
                                // entry for a name wins.
                                dcAM10List.AM10001 = this._strGenbaCD;
                                DataSet dsAM10List = ServiceApi.GetAM10List(dcAM10List);
                                if (dsAM10List != null && dsAM10List.Tables.Count > 0) {
                                    foreach (DataRow drAM10List in dsAM10List.Tables["AM10GBTT"].Rows) {
                                        AM10GBTTDC dc10 = new AM10GBTTDC();
                                        dc10.AM10002 = PFunc.ObjectToString(drAM10List["AM10002"]).Trim();
                                        dc10.AM10003 = PFunc.ObjectToString(drAM10List["AM10003"]).Trim();
                                        dc10.AM10004 = PFunc.ObjectToString(drAM10List["AM10004"]).Trim();

                                        // Names already in the list keep their earlier entry.
                                        if (!hashTantou.Contains(dc10.AM10003)) {
                                            hashTantou.Add(dc10.AM10003, dc10);
                                        }
                                    }
                                }

                                // The boxes are now filled from the INI file, so the code box
                                // shows the real GENBACD and not a user id.
                                this.txtGenbaCD.Text = ini.IniReadValue("GENBA", "GENBACD", "");
                                this._bGenbaCDIsUserID = false;
                                this.txtGenba.Text = ini.IniReadValue("GENBA", "GENBA", "");
                                this.txtTou.Text = ini.IniReadValue("GENBA", "TOHNAME", "");

                                // ゼネコン情報確認
                                string sZene = ini.IniReadValue("GENBA", "ZENE", "");
                                // FindString returns the first item that starts with the text, or
                                // -1. An index of 0 or -1 takes the else branch, which sets the
                                // text directly.
                                Int32 nIdx = this.cboZenekon.FindString(sZene);
                                if (nIdx > 0)
                                {
                                    this.cboZenekon.SelectedIndex = nIdx;
                                }
                                else
                                {
                                    this.cboZenekon.Text = sZene;
                                }

                                this.txtTantou.Text = ini.IniReadValue("GENBA", "TANTOU", "");
                                this.txtTantouTel.Text = ini.IniReadValue("GENBA", "TEL", "");
                                this.txtMail.Text = ini.IniReadValue("GENBA", "MAILTO", "");
                                this.txtQR.Text = ini.IniReadValue("GENBA", "QRSENDTO", "");
                                this.txtProcessCompany.Text = ini.IniReadValue("GENBA", "PROCESSCOMPANY", "");

                                // Kept so that btnAdd_Click sends them as AM05013 and, while the 棟
                                // box is read-only, as AM05014.
                                _strAM05013 = dc.AM05013;
                                _strAM05014 = dc.AM05014;

                                // Adds the 担当者 named in the file unless an entry with that name
                                // already exists.
                                if (!hashTantou.Contains(this.txtTantou.Text))
                                {
                                    // 現場登録者格納
                                    AM10GBTTDC dcAM10 = new AM10GBTTDC();
                                    dcAM10.AM10002 = dc.AM05013;
                                    dcAM10.AM10003 = this.txtTantou.Text;
                                    dcAM10.AM10004 = this.txtTantouTel.Text;
                                    hashTantou.Add(dcAM10.AM10003, dcAM10);
                                }

                                // 現場グリッド取得
                                if (this._strGenbaCD != "0")
                                {
                                    AM05GENBDC dcGenba = new AM05GENBDC();
                                    dcGenba.AM05001 = PFunc.ObjectToInt(this._strGenbaCD);
                                    dsAM10List = ServiceApi.GetAM05GENBDCList(dcGenba);
                                    if (dsAM10List != null && dsAM10List.Tables.Count > 0 && dsAM10List.Tables["GETAM05GENBDCLIST"].Rows.Count > 0)
                                    {
                                        DataRow dr = dsAM10List.Tables["GETAM05GENBDCLIST"].Rows[0];
                                        // 現場登録者
                                        String strAM10003 = PFunc.ObjectToString(dr["AM05007"]).Trim();
                                        if (!hashTantou.Contains(strAM10003))
                                        {
                                            AM10GBTTDC dc10 = new AM10GBTTDC();
                                            dc10.AM10002 = PFunc.ObjectToString(dr["AM05013"]).Trim();
                                            dc10.AM10003 = strAM10003;
                                            dc10.AM10004 = PFunc.ObjectToString(dr["AM05008"]).Trim();
                                            hashTantou.Add(dc10.AM10003, dc10);
                                        }
                                    }
                                }

                                // In INI mode, InitHenkou fills the 担当者 grid from this list.
                                this._hsAM10List = hashTantou;

                                // データテーブル作成
                                DataTable dataTable = new DataTable("AM43GKYO");
                                dataTable.Columns.Add("AM30001");
                                dataTable.Columns.Add("AM30002");
                                dataTable.Columns.Add("AM31002");
                                dataTable.Columns.Add("AM32002");
                                dataTable.Columns.Add("AM43002");
                                dataTable.Columns.Add("AM43003");
                                dataTable.Columns.Add("AM43004");
                                dataTable.Columns.Add("AM43005");

                                // 正規分析式オブジェクト生成
                                Regex regex = new Regex("[^0-9-]");

                                // 情報の表示
                                this._hinCount.Clear();
                                // Hashtable order is unspecified, so rows are not grouped here;
                                // InitHenkou sorts each product's rows by AM43003 and AM43004
                                // before use.
                                foreach (DictionaryEntry dicHin in this._hin) {
                                    int nMaxCount = 0;
                                    int nCount = 0;

                                    foreach (DictionaryEntry dicKei in this._kei) {
                                        // 棋毎の材質取得
                                        nCount = 0;
                                        // The section is the product code, the key is the 棋 code
                                        // and the value is a comma list of 材質 names. Empty entries
                                        // are dropped, and a missing key gives no rows.
                                        String[] zaishitsu = ini.IniReadValue(PFunc.ObjectToString(dicHin.Key),
                                            PFunc.ObjectToString(dicKei.Key), "").Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                                        // ソート
                                        SortedList sl = new SortedList();
                                        // 材質の数値部分でソート
                                        foreach (String sZai in zaishitsu) {
                                            // Keys are the digit part padded to five characters,
                                            // so string order equals numeric order: "AB12" gives
                                            // "00012" and sorts before "AB300" ("00300"). Two
                                            // names with the same digit part make SortedList.Add
                                            // throw, which ends the import with CM00613.
                                            sl.Add(regex.Replace(PFunc.ObjectToString(sZai), "").PadLeft(5, '0'), sZai);
                                        }

                                        foreach (string sZai in sl.Values) {
                                            DataRow drKyoData = dataTable.NewRow();

                                            drKyoData["AM30001"] = PFunc.ObjectToString(dicHin.Key);            // 商品区分
                                            drKyoData["AM30002"] = PFunc.ObjectToString(dicHin.Value);          // 商品区分名称
                                            drKyoData["AM31002"] = sZai;                                        // 材質
                                            drKyoData["AM32002"] = PFunc.ObjectToString(dicKei.Value);          // 棋
                                            drKyoData["AM43002"] = PFunc.ObjectToString(dicHin.Key);            // 商品区分
                                            drKyoData["AM43003"] = PFunc.ObjectToString(dicKei.Key);            // 棋
                                            // AM43004 holds the padded digit part, the same form
                                            // that btnAdd_Click and the checklist matching derive
                                            // from a 材質 name.
                                            drKyoData["AM43004"] = regex.Replace(PFunc.ObjectToString(sZai), "").PadLeft(5, '0');    // 材質
                                            // 棋毎の最初の材質を１に設定する。
                                            if (nCount == 0) {
                                                // The lowest 材質 of each 棋 is the base one (AM43005 =
                                                // 1), which SetFdgDetail shows as the checked cell.
                                                drKyoData["AM43005"] = 1;
                                            } else {
                                                drKyoData["AM43005"] = 0;
                                            }
                                            dataTable.Rows.Add(drKyoData);
                                            nCount++;
                                        }

                                        // nMaxCount ends as the largest 材質 count under any 棋 of
                                        // the product. 棋 A with 3 and 棋 B with 1 gives 3, and
                                        // SetFdgDetail widens that product grid to 3 check/材質
                                        // pairs.
                                        if (nCount > nMaxCount) {
                                            nMaxCount = nCount;
                                        }
                                    }
                                    // Keyed by product code so that InitHenkou can pass the count
                                    // to SetFdgDetail.
                                    this._hinCount.Add(PFunc.ObjectToString(dicHin.Key), nMaxCount);
                                }
                                // Clearing IniFileData stops InitHenkou from overwriting the boxes
                                // just filled from the file.
                                IniFileData = null;
                                //現場マスタINIファイルデータ
                                this._iniData = dataTable;
                                // From here on, InitHenkou reads _iniData and the form becomes
                                // read-only.
                                this._bIsINIFile = true;

                                //材質を編集不可能にする。
                                if (this.fgdZaishitu.Cols.Contains("MAKE"))
                                {
                                    //メーカーカラムを表示させない
                                    this.fgdZaishitu.Cols["MAKE"].Visible = false;
                                }

                                // Same lock as in Load: editing stays on, but columns 1 through
                                // Cols.Count - 2 refuse edits.
                                this.fgdZaishitu.AllowEditing = true;
                                for (int i = 1; i < fgdZaishitu.Cols.Count - 1; i++)
                                {
                                    this.fgdZaishitu.Cols[i].AllowEditing = false;
                                }
                                // Rebuilds fgdZaishitu, the product grids and the 担当者 grid from
                                // _iniData and _hsAM10List.
                                this.InitHenkou();
                                // No 担当者 may be added while imported data is shown.
                                this.btnAddAM10.Enabled = false;
                            }
                            else
                            {
                                //CM00613=登録に失敗しました。
                                this.ErrMsg = new ErrorMessage("CM00613");
                                System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure after the file was chosen, including a repeated 材質 digit
                            // key, ends here with CM00613.
                            Log.WriteExceptionLog(ex);
                            //CM00613=登録に失敗しました。
                            this.ErrMsg = new ErrorMessage("CM00613");
                            MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, 
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        finally
                        {
                            // Removes the decrypted copy on success, on failure and after the
                            // early returns above.
                            if (System.IO.File.Exists(iniTempFileName))
                            {
                                System.IO.File.Delete(iniTempFileName);
                            }
                        }
                    }
                    dlg.Dispose();
                }
            } catch (Exception ex) {
                Log.WriteExceptionLog(ex);

                // CM00613=登録に失敗しました。
                this.ErrMsg = new ErrorMessage("CM00613");
                MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK,  MessageBoxIcon.Hand);
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 処理概要／タブチェンジイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントクラスのインスタンス</param>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 1 is the first product tab. When it has at least one 棋 row, its grid selects
            // row 1, column 0; other product tabs are left as they are.
            if (this.tabControl.SelectedIndex == 1) {
                if (this.fgdZenpan.Rows.Count > 1) {
                    this.fgdZenpan.Select(1, 0);
                }
            }
        }

        /// <summary>
        /// 処理概要／クリアボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントクラスのインスタンス</param>
        private void btnClear_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;

            try {
                // Asks CM00117 with No as the default. ClearContol empties the fields, lists and
                // grids but leaves the code box, txt_AM05018, the record id and the mode flags as
                // they are.
                this.ErrMsg = new ErrorMessage("CM00117");
                if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) {
                    this.ClearContol();
                }
            } catch (Exception ex) {
                Log.WriteExceptionLog(ex);
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 【材質タブ】 処理概要／追加ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントクラスのインスタンス</param>
        private void btnAdd_Click(object sender, EventArgs e) {
            try {
                // Checks run in the order 現場名, ゼネコン, 担当者, 棟. The first failure focuses that field,
                // shows its message and stops the save.
                if (PFunc.IsEmpty(this.txtGenba.Text)) {
                    this.txtGenba.Focus();
                    this.txtGenba.Select();
                    //CM00136=現場名は必須入力です。
                    this.ErrMsg = new ErrorMessage("CM00136");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (PFunc.IsEmpty(this.cboZenekon.Text)) {
                    this.cboZenekon.Focus();
                    this.cboZenekon.Select();
                    //CM00137=ゼネコンは必須入力です。
                    this.ErrMsg = new ErrorMessage("CM00137");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // An empty 担当者 is accepted when the record carries a user id (AM05016).
                if (PFunc.IsEmpty(this.txtTantou.Text) && PFunc.IsEmpty(this._strAM05016)) {
                    this.txtTantou.Focus();
                    this.txtTantou.Select();
                    //CM00138=担当者は必須入力です。
                    this.ErrMsg = new ErrorMessage("CM00138");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Square brackets are refused in the 棟 name.
                if (this.txtTou.Text.IndexOf('[') >= 0 || this.txtTou.Text.IndexOf(']') >= 0) {
                    this.txtTou.Focus();
                    this.txtTou.Select();
                    //CM00206=棟名には []は使用できません。
                    this.ErrMsg = new ErrorMessage("CM00206");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                #region Unicode檢查
                // A false result from CheckUnicode stops the save.
                if (!CheckUnicode(this))
                {
                    return;
                }
                #endregion

                // 現場マスタ格納
                AM05GENBDC dc = new AM05GENBDC();
                // AM05001 is the record id held in _strGenbaCD, not the text in the code box.
                dc.AM05001 = PFunc.ObjectToInt(this._strGenbaCD);
                // When the code box shows the user id, an empty site code is sent so that the id
                // is not stored as AM05002.
                dc.AM05002 = this._bGenbaCDIsUserID ? "" : this.txtGenbaCD.Text;
                dc.AM05003 = this.txtGenba.Text;
                dc.AM05004 = this.txtTou.Text;
                dc.AM05005 = this.cboZenekon.Text;
                dc.AM05006 = this.txtTokuisaki.Text;
                dc.AM05007 = this.txtTantou.Text;
                dc.AM05008 = this.txtTantouTel.Text;
                dc.AM05009 = this.txtMail.Text;
                dc.AM05010 = this.txtQR.Text;
                dc.AM05012 = this.txtProcessCompany.Text;
                dc.IsNew = this.IsNew;
                dc.Comment1 = "AD01005";

                dc.AM05013 = this._strAM05013;

                // A read-only 棟 box (set by SetContolEnable in INI or locked mode) keeps the
                // stored AM05014; otherwise the current 棟 text is used.
                if (txtTou.ReadOnly)
                {
                    dc.AM05014 = this._strAM05014;
                }
                else
                {
                    dc.AM05014 = dc.AM05004;
                }


                // An empty box leaves AM05018 unset on the record object.
                if (!string.IsNullOrEmpty(txt_AM05018.Text))
                {
                    dc.AM05018 = PFunc.ObjectToInt(txt_AM05018.Text);
                }


                //------材質分格納

                // 材質情報格納
                ArrayList arrDc = new ArrayList();

                // 数字とハイフン以外の文字を除去する。
                Regex regex = new Regex("[^0-9-]");

                // タブ繰り返し
                for (int j = 1; j < this.tabControl.TabCount; j++)
                {
                    string sZaishitsu;
                    string sKei;

                    // 各タブ取得
                    TabPage TabCtl = this.tabControl.TabPages[j];
                    // Tab 0 is the 材質 summary, so product tabs start at 1. Each product grid sits
                    // on page 0 of the inner TabControl named code + "TabControl".
                    TabPage page = (TabPage)((TabControl)TabCtl.Controls.Find(TabCtl.Name + "TabControl", true)[0]).TabPages[0];

                    // コントロール繰り返し
                    sZaishitsu = "";
                    sKei = "";
                    foreach (Control cl in page.Controls)
                    {
                        if (cl is C1FlexGrid)
                        {
                            // Rows start at 1 to skip the header. Columns go in steps of 2 from 1,
                            // so k is a check cell and k + 1 is its 材質.
                            C1FlexGrid fgd = (C1FlexGrid)cl;

                            // 行（行番号0はヘッダのため除外）
                            for (int i = 1; i < fgd.Rows.Count; i++)
                            {
                                // 列（チェック欄と材質欄の組のため、２飛ばしでループする。）
                                for (int k = 1; k < fgd.Cols.Count; k += 2)
                                {
                                    // Builds one AM43GKYODC per filled check cell. AM43002 is the
                                    // product code, and AM43003 is the digits of the 棋 name padded
                                    // to three, so "X13" gives "013"; AM43005 is 1 for the checked
                                    // base 材質 and 0 otherwise.
                                    AM43GKYODC subDc = new AM43GKYODC();
                                    subDc.AM43001 = this._strGenbaCD;
                                    subDc.AM43002 = TabCtl.Name;
                                    subDc.AM43003 = regex.Replace(PFunc.ObjectToString(fgd.GetData(i, 0)), "").PadLeft(3, '0');

                                    // チェック欄がある場合のみ登録する。
                                    if (fgd.GetCellCheck(i, k) == CheckEnum.Checked)
                                    {
                                        // 第一レベル
                                        subDc.AM43005 = 1;
                                    }
                                    else if (fgd.GetCellCheck(i, k) == CheckEnum.Unchecked)
                                    {
                                        subDc.AM43005 = 0;
                                    }
                                    else
                                    {
                                        // A cell with no check state is an empty pair, so nothing
                                        // is sent for it.
                                        continue;
                                    }

                                    // AM43004 is the digit part of the 材質 name padded to five; for
                                    // example, "AB295" gives "00295".
                                    subDc.AM43004 = regex.Replace(PFunc.ObjectToString(fgd.GetData(i, k + 1)), "").PadLeft(5, '0');

                                    //材質グリッドからメーカーコードを取得
                                    for (int s = 1; s < fgdZaishitu.Rows.Count; s++)
                                    {
                                        // Matches the summary row with the same product code,
                                        // padded 材質 and padded 棋 to take its maker code. With no
                                        // match, AM43006 is left unset.
                                        string sZCD = PFunc.ObjectToString(fgdZaishitu.GetData(s, "Code"));
                                        sZaishitsu = regex.Replace(PFunc.ObjectToString(fgdZaishitu.GetData(s, "ZAISHITU")), "").PadLeft(5, '0');
                                        sKei = regex.Replace(PFunc.ObjectToString(fgdZaishitu.GetData(s, "KEI")), "").PadLeft(3, '0');

                                        if (sZCD == subDc.AM43002 && sZaishitsu == subDc.AM43004 && subDc.AM43003 == sKei)
                                        {
                                            if (fgdZaishitu.Cols.Contains("MAKE"))
                                            {
                                                subDc.AM43006 = PFunc.ObjectToString(fgdZaishitu.GetData(s, "MAKE"));
                                                break;

                                            }
                                            else
                                            {
                                                // Without a MAKE column, the maker code is sent as
                                                // empty.
                                                subDc.AM43006 = "";
                                                break;
                                            }
                                        }
                                    }
                                    // 材質情報を格納
                                    arrDc.Add(subDc);
                                }
                            }
                        }
                    }
                }
                // 現場ファイル設定
                dc.GKyoData = arrDc;

                //-------担当者リスト登録処理

                if (!this._hsAM10List.Contains(this.txtTantou.Text.Trim()))
                {
                    // 現場登録者格納
                    AM10GBTTDC dcAM10 = new AM10GBTTDC();
                    // Adds the 担当者 in the box under its trimmed name, with no code, unless the
                    // list already holds that name. The entry stays in the list whether or not the
                    // update below succeeds.
                    dcAM10.AM10003 = this.txtTantou.Text.Trim();
                    dcAM10.AM10004 = this.txtTantouTel.Text.Trim();
                    this._hsAM10List.Add(dcAM10.AM10003, dcAM10);
                }

                // 担当者ファイル設定
                dc.GBTTData = this._hsAM10List;

                //現場登録
                if (ServiceApi.UpdateMasterTable(dc)) {
                    // 画面上で入力しているゼネコンを持ち回る
                    this.Zenekon = this.cboZenekon.Text;
                    // CM00602=登録が正常に終了しました。
                    this.ErrMsg = new ErrorMessage("CM00602");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Setting DialogResult on a form shown with ShowDialog closes it and returns
                    // OK; the caller can then read the Zenekon property set above.
                    this.DialogResult = DialogResult.OK;

                }
                else {
                    // CM00603=登録に失敗しました。
                    this.ErrMsg = new ErrorMessage("CM00603");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } catch (Exception ex) {
                // CM00603=登録に失敗しました。
                this.ErrMsg = new ErrorMessage("CM00603");
                // Any exception shows the same failure message as a false result and is logged.
                MessageBox.Show(this.ErrMsg.ErrorMsg, this.MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.WriteExceptionLog(ex);
            } finally {
                this.Cursor = Cursors.Default;
            }


        }

        /// <summary>
        /// 処理概要／閉じるボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントクラスのインスタンス</param>
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// 処理概要／棋チェック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントクラスのインスタンス</param>
        private void ckbList_ItemCheck(object sender, ItemCheckEventArgs e) {
            // The selected product tab gives the product code (its Name) and the product name (its
            // Text) for the summary row.
            String sCd = this.tabControl.SelectedTab.Name;
            TabPage TabCtl = this.tabControl.SelectedTab;
            Control[] controls = TabCtl.Controls.Find(TabCtl.Name + "TabControl", true);
            // Programmatic SetItemChecked calls, as in InitHenkou and ClearContol, also raise
            // ItemCheck. When the selected main tab has no inner TabControl, as with the 材質
            // summary tab, nothing is changed.
            if (controls.Length == 0) {
                return;
            }

            TabControl TabSub = (TabControl)controls[0];
            // The selected sub-tab is the 材質 whose checklist raised the event, and its Text is the
            // 材質 name.
            TabPage SubPage = TabSub.SelectedTab;

            foreach (Control cl in SubPage.Controls) {
                if (cl is CheckedListBox) {
                    CheckedListBox clb = (CheckedListBox)cl;
                    // Uses the selected item and index rather than the event's index; with
                    // CheckOnClick, the clicked item is also the selected one.
                    Object o = clb.SelectedItem;

                    // チェック・非チェック取得
                    bool bChk = !clb.GetItemChecked(clb.SelectedIndex);

                    // The product grid is the C1FlexGrid on page 0 of the same inner TabControl.
                    foreach (Control fgd in TabSub.TabPages[0].Controls) {
                        if (fgd is C1FlexGrid) {
                            if (bChk == true) {
                                // 棋追加
                                this.AddFdgDetail((C1FlexGrid)fgd, SubPage.Text, PFunc.ObjectToString(o));
                                // 材質を一覧に追加する。
                                // 既に一覧に登録されている場合は追加しない。
                                bool bResult = false;
                                // After the 材質 is added to the grid row of this 棋, the summary
                                // grid gets a row for this product, 材質 and 棋 unless one already
                                // exists.
                                for (int i = 1; i < this.fgdZaishitu.Rows.Count; i++) {
                                    if (PFunc.ObjectToString(this.fgdZaishitu.GetData(i, "Code")) == sCd
                                            && PFunc.ObjectToString(this.fgdZaishitu.GetData(i, "ZAISHITU")).Trim() == SubPage.Text.Trim()
                                            && PFunc.ObjectToString(this.fgdZaishitu.GetData(i, "KEI")).Trim() == PFunc.ObjectToString(o).Trim()) {
                                        bResult = true;
                                        break;
                                    }
                                }
                                // 材質に追加していない場合、追加する。
                                if (!bResult) {
                                    // The new row takes the product code, product name, 材質 name
                                    // and 棋 name, and its Make cell gets the drop-down style.
                                    this.fgdZaishitu.Redraw = false;

                                    this.fgdZaishitu.Rows.Count = this.fgdZaishitu.Rows.Count + 1;
                                    this.fgdZaishitu.SetData(this.fgdZaishitu.Rows.Count - 1, "Code", sCd);
                                    this.fgdZaishitu.SetData(this.fgdZaishitu.Rows.Count - 1, "HINSHU", TabCtl.Text);
                                    this.fgdZaishitu.SetData(this.fgdZaishitu.Rows.Count - 1, "ZAISHITU", SubPage.Text);
                                    this.fgdZaishitu.SetData(this.fgdZaishitu.Rows.Count - 1, "KEI", PFunc.ObjectToString(o));
                                    CellStyle style = this.fgdZaishitu.Styles["Make"];
                                    int i = this.fgdZaishitu.Cols["Make"].Index;
                                    this.fgdZaishitu.SetCellStyle(this.fgdZaishitu.Rows.Count - 1, i, style);

                                    this.fgdZaishitu.Redraw = true;
                                }
                            } else {
                                // 棋削除
                                this.DelFdgDetail((C1FlexGrid)fgd, SubPage.Text, PFunc.ObjectToString(o));

                                // 材質を一覧から削除する。
                                for (int i = 1; i < this.fgdZaishitu.Rows.Count; i++) {
                                    // After DelFdgDetail removes the 材質 from the 棋 row, only the
                                    // first matching summary row is removed.
                                    if (PFunc.ObjectToString(this.fgdZaishitu.GetData(i, "Code")) == sCd
                                            && PFunc.ObjectToString(this.fgdZaishitu.GetData(i, "ZAISHITU")).Trim() == SubPage.Text.Trim()
                                            && PFunc.ObjectToString(this.fgdZaishitu.GetData(i, "KEI")).Trim() == PFunc.ObjectToString(o).Trim()) {
                                        this.fgdZaishitu.Redraw = false;

                                        this.fgdZaishitu.Rows.Remove(i);

                                        this.fgdZaishitu.Redraw = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 処理概要／材質変更イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントクラスのインスタンス</param>
        private void fgdZenpan_BeforeEdit(object sender, RowColEventArgs e) {
            // While _bAddFlag is set, the check logic below is skipped once and the edit is not
            // cancelled; the else branch clears the flag.
            if (!this._bAddFlag) {
                C1FlexGrid fgd = (C1FlexGrid)(Control)sender;

                // The header row is left alone and its edit is not cancelled.
                if (e.Row >= fgd.Rows.Fixed) {
                    // Only odd columns (the check cells) can be clicked. Clicking a check cell
                    // checks it and unchecks the other checks in that row, so exactly one check
                    // per row stays on. Cells with CheckEnum.None, and all other columns, cancel
                    // the edit.
                    if (e.Col > 0 && e.Col % 2 == 1) {
                        if (fgd.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked || fgd.GetCellCheck(e.Row, e.Col) == CheckEnum.Unchecked) {
                            for (int i = 1; i < fgd.Cols.Count; i++) {
                                if (i % 2 == 1 && i != e.Col && fgd.GetCellCheck(e.Row, i) == CheckEnum.Checked) {
                                    fgd.SetCellCheck(e.Row, i, CheckEnum.Unchecked);
                                }
                            }
                            fgd.SetCellCheck(e.Row, e.Col, CheckEnum.Checked);
                            // Cancelling stops the grid's own toggle after the check was set by
                            // hand, so clicking the checked cell leaves it checked.
                            e.Cancel = true;
                        } else { e.Cancel = true; }
                    } else { e.Cancel = true; }
                }
            } else {
                this._bAddFlag = false;
            }
        }

        /// <summary>担当者追加ボタンクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddAM10_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;

            try {
                // Names are compared trimmed. A name already in the list is ignored, and an empty
                // box adds one entry with an empty name.
                if (!this._hsAM10List.Contains(this.txtTantou.Text.Trim())) {
                    // 現場登録者格納
                    AM10GBTTDC dcAM10 = new AM10GBTTDC();
                    dcAM10.AM10003 = this.txtTantou.Text.Trim();
                    dcAM10.AM10004 = this.txtTantouTel.Text.Trim();
                    this._hsAM10List.Add(dcAM10.AM10003, dcAM10);

                    // データグリッド設定
                    RowCollection r = this.fgdAM10GBTT.Rows;
                    Int32 nRowCount = r.Count;
                    // The new row goes at the end, and its code cell stays empty because AM10002
                    // is not set.
                    r.Count = nRowCount + 1;
                    this.fgdAM10GBTT.SetData(this.fgdAM10GBTT.Rows.Count - 1, "AM10002", dcAM10.AM10002);
                    this.fgdAM10GBTT.SetData(this.fgdAM10GBTT.Rows.Count - 1, "AM10003", dcAM10.AM10003);
                    this.fgdAM10GBTT.SetData(this.fgdAM10GBTT.Rows.Count - 1, "AM10004", dcAM10.AM10004);
                }
            } catch (Exception ex) {
                Log.WriteExceptionLog(ex);
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>担当者削除ボタンクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;

            try {
                Int32 nRow = this.fgdAM10GBTT.Row;
                // Row is -1 when nothing is selected and 0 for the header, so only a data row is
                // removed.
                if (nRow > 0) {
                    //グリッド上の選択行のデータを取得
                    String transKey = PFunc.ObjectToString(this.fgdAM10GBTT.GetData(nRow, "AM10003"));
                    // The grid row is removed only when its name is a key of _hsAM10List, which
                    // keeps the grid and the list in step.
                    if (_hsAM10List.Contains(transKey))
                    {
                        _hsAM10List.Remove(transKey);
                        // グリッドから存在を削除
                        this.fgdAM10GBTT.Rows.Remove(nRow);
                    }
                }

            } catch (Exception ex) {
                Log.WriteExceptionLog(ex);
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>ゼネコンコンボボックスリーブイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboZenekon_Leave(object sender, EventArgs e) {
            // Trims the text on leaving so that btnAdd_Click saves the ゼネコン without surrounding
            // spaces.
            this.cboZenekon.Text = this.cboZenekon.Text.Trim();
        }

        /// <summary>
        /// 材質タブの初期化
        /// </summary>
        private void InitHenkou() {
            // Fills the 材質 summary grid, the 担当者 grid, the header fields and every product grid.
            // It reads from the service for the id in _strGenbaCD or, in INI mode, from _iniData,
            // _hsAM10List and IniFileData, and then decides whether the 材質 are locked.
            try {
                // 材質データ抽出
                AM43GKYODC dcKyo = new AM43GKYODC();
                dcKyo.AM43001 = this._strGenbaCD;

                DataSet dsKyodo = new DataSet();
                // INI mode copies _iniData row by row. Clone keeps the table name AM43GKYO that
                // btnImport_Click gave it, and the lookup below relies on that name.
                if (this.IsINIFile) {
                    DataTable keyoData = new DataTable("AM43GKYO");
                    keyoData = this._iniData.Clone();
                    for (int i = 0; i < this._iniData.Rows.Count; i++) {
                        DataRow row = keyoData.NewRow();
                        row.ItemArray = this._iniData.Rows[i].ItemArray;
                        keyoData.Rows.Add(row);
                    }

                    dsKyodo.Tables.Add(keyoData);
                } else {
                    // Otherwise the service returns the 材質 rows stored for this id.
                    dsKyodo = ServiceApi.GetAM43GKYOList(dcKyo);
                }

                // Each row is appended to fgdZaishitu as given. Rows that repeat a product or 材質
                // are merged visually further down, but only in INI or locked mode.
                if (dsKyodo != null && dsKyodo.Tables.Count > 0 && dsKyodo.Tables["AM43GKYO"].Rows.Count > 0) {
                    CellStyle style = this.fgdZaishitu.Styles["Make"];

                    // 材質一覧に追加する。
                    foreach (DataRow drKyo in dsKyodo.Tables["AM43GKYO"].Rows) {
                        this.fgdZaishitu.Rows.Count = this.fgdZaishitu.Rows.Count + 1;
                        this.fgdZaishitu.SetData(this.fgdZaishitu.Rows.Count - 1, "Code", drKyo["AM30001"]);
                        this.fgdZaishitu.SetData(this.fgdZaishitu.Rows.Count - 1, "HINSHU", drKyo["AM30002"]);
                        this.fgdZaishitu.SetData(this.fgdZaishitu.Rows.Count - 1, "ZAISHITU", drKyo["AM31002"]);
                        this.fgdZaishitu.SetData(this.fgdZaishitu.Rows.Count - 1, "KEI", drKyo["AM32002"]);

                        // The maker code exists only in service data; the import table has no
                        // AM43006, so in INI mode the Make cells stay empty.
                        if (dsKyodo.Tables["AM43GKYO"].Columns.Contains("AM43006")) {
                            this.fgdZaishitu.SetData(this.fgdZaishitu.Rows.Count - 1, "MAKE", drKyo["AM43006"]);
                            int i = this.fgdZaishitu.Cols["Make"].Index;
                            this.fgdZaishitu.SetCellStyle(this.fgdZaishitu.Rows.Count - 1, i, style);
                        }
                    }
                }

                // 担当者リスト
                if (this.IsINIFile) {
                    // INI mode lists the 担当者 collected during the import, in Hashtable order.
                    foreach (DictionaryEntry item in this._hsAM10List) {
                        // データグリッド設定
                        RowCollection r = this.fgdAM10GBTT.Rows;
                        Int32 nRowCount = r.Count;
                        r.Count = nRowCount + 1;
                        AM10GBTTDC dcAM10 = (AM10GBTTDC)item.Value;
                        this.fgdAM10GBTT.SetData(this.fgdAM10GBTT.Rows.Count - 1, "AM10002", dcAM10.AM10002);
                        this.fgdAM10GBTT.SetData(this.fgdAM10GBTT.Rows.Count - 1, "AM10003", dcAM10.AM10003);
                        this.fgdAM10GBTT.SetData(this.fgdAM10GBTT.Rows.Count - 1, "AM10004", dcAM10.AM10004);
                    }
                } else {
                    // Otherwise the 担当者 come from the service and are also added to _hsAM10List. A
                    // name already in the list makes Add throw, which ends InitHenkou through the
                    // catch.
                    AM10GBTTDC dc = new AM10GBTTDC();
                    dc.AM10001 = this._strGenbaCD;
                    dsKyodo = ServiceApi.GetAM10List(dc);
                    if (dsKyodo != null && dsKyodo.Tables.Count > 0) {
                        foreach (DataRow drKyo in dsKyodo.Tables["AM10GBTT"].Rows) {
                            AM10GBTTDC dc10 = new AM10GBTTDC();

                            // データグリッド設定
                            RowCollection r = this.fgdAM10GBTT.Rows;
                            Int32 nRowCount = r.Count;
                            r.Count = nRowCount + 1;
                            this.fgdAM10GBTT.SetData(this.fgdAM10GBTT.Rows.Count - 1, "AM10002", drKyo["AM10002"]);
                            this.fgdAM10GBTT.SetData(this.fgdAM10GBTT.Rows.Count - 1, "AM10003", PFunc.ObjectToString(drKyo["AM10003"]).Trim());
                            this.fgdAM10GBTT.SetData(this.fgdAM10GBTT.Rows.Count - 1, "AM10004", PFunc.ObjectToString(drKyo["AM10004"]).Trim());
                            dc10.AM10002 = PFunc.ObjectToString(drKyo["AM10002"]).Trim();
                            dc10.AM10003 = PFunc.ObjectToString(drKyo["AM10003"]).Trim();
                            dc10.AM10004 = PFunc.ObjectToString(drKyo["AM10004"]).Trim();
                            this._hsAM10List.Add(dc10.AM10003, dc10);
                        }
                    }
                }

                // 材質フラグ
                Boolean bIsMaterial = false;

                // 現場基本ファイルデータ
                if (!this.IsINIFile) {
                    // Loads the master row for the id to fill the header fields.
                    AM05GENBDC dcGenba = new AM05GENBDC();
                    dcGenba.AM05001 = PFunc.ObjectToInt(this._strGenbaCD);
                    dsKyodo = ServiceApi.GetAM05GENBDCList(dcGenba);
                    if (dsKyodo != null && dsKyodo.Tables.Count > 0 && dsKyodo.Tables["GETAM05GENBDCLIST"].Rows.Count > 0) {
                        DataRow dr = dsKyodo.Tables["GETAM05GENBDCLIST"].Rows[0];

                        // 現場コードが空の場合はユーザ側IDを表示する
                        this.txtGenbaCD.Text = PFunc.ObjectToString(dr["AM05002"]).Trim() == "" ? PFunc.ObjectToString(dr["AM05016"]).Trim() : PFunc.ObjectToString(dr["AM05002"]);
                        this._strAM05016 = PFunc.ObjectToString(dr["AM05016"]).Trim();
                        this._bGenbaCDIsUserID = PFunc.ObjectToString(dr["AM05002"]).Trim() == "";

                        this.txtGenba.Text = PFunc.ObjectToString(dr["AM05003"]);
                        this.txtTou.Text = PFunc.ObjectToString(dr["AM05004"]);
                        String sZenekon = PFunc.ObjectToString(dr["AM05005"]);
                        Int32 nIdx = this.cboZenekon.FindString(sZenekon);
                        if (nIdx > 0) {
                            this.cboZenekon.SelectedIndex = nIdx;
                        } else {
                            this.cboZenekon.Text = sZenekon;
                        }
                        this.txtTokuisaki.Text = PFunc.ObjectToString(dr["AM05006"]);
                        this.txtTantou.Text = PFunc.ObjectToString(dr["AM05007"]);
                        this.txtTantouTel.Text = PFunc.ObjectToString(dr["AM05008"]);
                        this.txtMail.Text = PFunc.ObjectToString(dr["AM05009"]);
                        this.txtQR.Text = PFunc.ObjectToString(dr["AM05010"]);
                        this.txtProcessCompany.Text = PFunc.ObjectToString(dr["AM05012"]);
                        // Zero or empty shows as blank; any other value is padded to six digits,
                        // so 42 shows as 000042.
                        this.txt_AM05018.Text = (PFunc.ObjectToString(dr["AM05018"]) == "" || PFunc.ObjectToString(dr["AM05018"]) == "0") ? "" : PFunc.ObjectToString(dr["AM05018"]).ToString().PadLeft(6, '0');
                        // 登録時の棟名を設定
                        this._strAM05013 = PFunc.ObjectToString(dr["AM05013"]);
                        // 棟名を設定
                        this._strAM05014 = PFunc.ObjectToString(dr["AM05014"]);
                        // An empty stored AM05014 falls back to the 棟 just shown.
                        if (PFunc.IsEmpty(this._strAM05014)) {
                            this._strAM05014 = this.txtTou.Text;
                        }

                        // 現場コードまたはユーザ側IDがある場合、材質は変更不可
                        if (!PFunc.IsEmpty(PFunc.ObjectToString(dr["AM05002"])) || !PFunc.IsEmpty(PFunc.ObjectToString(dr["AM05016"])))
                        {
                            // A stored site code or user id locks the 材質 the same way INI mode
                            // does.
                            bIsMaterial = true;
                        }                        
                    }
                } else {
                    // IniFileData is null unless a caller set it. btnImport_Click sets it to null,
                    // so the values it put in the boxes stay.
                    if (this.IniFileData != null) {
                        // 現場情報INIファイルの場合
                        this.txtGenbaCD.Text = this.IniFileData.AM05002;
                        this.txtGenba.Text = this.IniFileData.AM05003;
                        this.txtTou.Text = this.IniFileData.AM05004;

                        // ゼネコン
                        String sZenekon = this.IniFileData.AM05005;
                        Int32 nIdx = this.cboZenekon.FindString(sZenekon);
                        if (nIdx > 0) {
                            this.cboZenekon.SelectedIndex = nIdx;
                        } else {
                            this.cboZenekon.Text = sZenekon;
                        }
                        this.txtTokuisaki.Text = this.IniFileData.AM05006;
                        this.txtTantou.Text = this.IniFileData.AM05007;
                        this.txtTantouTel.Text = this.IniFileData.AM05008;
                        this.txtMail.Text = this.IniFileData.AM05009;
                        this.txtQR.Text = this.IniFileData.AM05010;
                        this.txtProcessCompany.Text = this.IniFileData.AM05012;
                        this._strAM05013 = this.IniFileData.AM05013;
                        this._strAM05014 = this.IniFileData.AM05014;
                    }
                }

                // 先頭の材質タブを除く
                for (int t = 1; t < this.tabControl.TabCount; t++) {
                    // Tab 0 is the summary, so each later tab is one product, whose grid is found
                    // on page 0 of its inner TabControl.
                    TabPage tabItem = this.tabControl.TabPages[t];
                    TabControl tabItemControl = (TabControl)tabItem.Controls.Find(tabItem.Name + "TabControl", true)[0];
                    foreach (Control fgdControl in tabItemControl.TabPages[0].Controls) {
                        if (fgdControl is C1FlexGrid) {
                            C1FlexGrid fgd = (C1FlexGrid)fgdControl;

                            if (!this.IsINIFile) {
                                dcKyo = new AM43GKYODC();
                                dcKyo.AM43001 = this._strGenbaCD;
                                dcKyo.AM43002 = tabItem.Name;
                                // The service returns the rows for this product only. SetFdgDetail
                                // also reads an AM43COUNT table from this data set.
                                dsKyodo = ServiceApi.GetAM43GKYOList(dcKyo);
                            } else {
                                dsKyodo = new DataSet();

                                // In INI mode, the product's rows are sorted by 棋 code and then 材質
                                // code. SetFdgDetail starts a new grid row each time the product
                                // and 棋 pair changes, so each 棋's rows must be together and in
                                // order.
                                string sFilter = string.Format("AM43002 = '{0}'", tabItem.Name);
                                string sSortKey = "AM43003,AM43004 ";
                                DataRow[] drs = this._iniData.Select(sFilter, sSortKey);
                                DataTable keyoData = new DataTable("AM43GKYO");
                                keyoData = this._iniData.Clone();
                                DataRow row = null;
                                for (int i = 0; i < drs.Length; i++) {
                                    row = keyoData.NewRow();
                                    row.ItemArray = drs[i].ItemArray;
                                    keyoData.Rows.Add(row);
                                }
                                dsKyodo.Tables.Add(keyoData);

                                // The AM43COUNT table carries this product's widest 棋 count from
                                // _hinCount. SetFdgDetail reads it whenever AM43GKYO has rows, so
                                // every data set passed in must contain it.
                                DataTable countTable = new DataTable("AM43COUNT");
                                countTable.Columns.Add("AM43001COUNT");
                                row = countTable.NewRow();
                                row[0] = this._hinCount[tabItem.Name];
                                countTable.Rows.Add(row);
                                dsKyodo.Tables.Add(countTable);
                            }
                            // 棋の取得の際に、詳細情報も取り込む。
                            this.SetFdgDetail(fgd, dsKyodo);

                            // Ticks each checklist item whose 棋 digits (padded to three) and this
                            // sub-tab's 材質 digits (padded to five) appear together in the data.
                            // For example, item "X13" on sub-tab "AB295" matches AM43003 = "013"
                            // and AM43004 = "00295".
                            for (int i = 1; i < tabItemControl.TabPages.Count; i++) {
                                TabPage tabItem2 = tabItemControl.TabPages[i];

                                foreach (Control item in tabItem2.Controls) {
                                    if (item is CheckedListBox) {
                                        CheckedListBox clb = (CheckedListBox)item;

                                        for (int j = 0; j < clb.Items.Count; j++) {
                                            Regex regex = new Regex("[^0-9-]");
                                            String sKeiCD = regex.Replace(PFunc.ObjectToString(clb.Items[j]), "").PadLeft(3, '0');
                                            String sZaishitsu = regex.Replace(tabItem2.Text, "").PadLeft(5, '0');
                                            String sSelect = string.Format("AM43003 = '{0}' And AM43004 = '{1}'", sKeiCD, sZaishitsu);
                                            if (dsKyodo.Tables["AM43GKYO"].Select(sSelect).Length != 0) {
                                                // SetItemChecked raises ItemCheck, which
                                                // ckbList_ItemCheck handles.
                                                clb.SetItemChecked(j, true);
                                            }
                                        }
                                        // The non-short-circuit | gives the same result as ||
                                        // here. INI or locked mode disables the list, so the 材質
                                        // cannot change.
                                        if (this.IsINIFile | bIsMaterial) {
                                            clb.Enabled = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // 重複した材質を消す
                if (this.IsINIFile || bIsMaterial) {
                    // Sorts the summary grid and merges equal runs in columns 1, 2 and 3. It
                    // records each product, product+材質 and product+材質+棋 key when first seen, and a
                    // new key closes the previous run at the row before it.
                    string strHinCD = "";
                    string strHinHinCD = "";
                    string strHinHinZaiCD = "";
                    int nMergedFrom = 1;
                    int nMergedFrom2 = 1;
                    int nMergedFrom3 = 1;
                    this.fgdZaishitu.Redraw = false;
                    this.fgdZaishitu.HighLight = HighLightEnum.Never;

                    // 重複セルを結合する。
                    fgdZaishitu.AllowMerging = AllowMergingEnum.Custom;   // カスタム
                    this.fgdZaishitu.DrawMode = DrawModeEnum.OwnerDraw;
                    // Sorts the rows ascending over columns 0 through 3 so that equal values are
                    // adjacent before runs are measured.
                    this.fgdZaishitu.Sort(SortFlags.Ascending, 0, 3);
                    Hashtable hsCount = new Hashtable();
                    int Endrow = this.fgdZaishitu.Rows.Count - 1;
                    for (int rowcnt = 1; rowcnt <= Endrow; rowcnt++) {
                        strHinCD = PFunc.ObjectToString(this.fgdZaishitu.GetData(rowcnt, "HINSHU"));
                        strHinHinCD = PFunc.ObjectToString(this.fgdZaishitu.GetData(rowcnt, "HINSHU")) + PFunc.ObjectToString(this.fgdZaishitu.GetData(rowcnt, "ZAISHITU"));
                        strHinHinZaiCD = PFunc.ObjectToString(this.fgdZaishitu.GetData(rowcnt, "HINSHU")) + PFunc.ObjectToString(this.fgdZaishitu.GetData(rowcnt, "ZAISHITU")) + PFunc.ObjectToString(this.fgdZaishitu.GetData(rowcnt, "KEI"));
                        if (!hsCount.Contains(strHinCD)) {
                            // nMergedFrom starts at 1 and is only ever set to a later row, so this
                            // condition holds for every row after the first. For example, product
                            // A in rows 1 to 3 and B in rows 4 and 5 adds the range 1-3 at row 4,
                            // and the range 4-5 after the loop.
                            if (rowcnt > 1 && nMergedFrom > 0) {
                                CellRange range = this.fgdZaishitu.GetCellRange(nMergedFrom, 1, rowcnt - 1, 1);
                                this.fgdZaishitu.MergedRanges.Add(range);
                                nMergedFrom = rowcnt;
                            }
                            hsCount.Add(strHinCD, "");
                        }

                        if (!hsCount.Contains(strHinHinCD)) {
                            if (rowcnt > 1 && nMergedFrom2 > 0) {
                                CellRange range = this.fgdZaishitu.GetCellRange(nMergedFrom2, 2, rowcnt - 1, 2);
                                this.fgdZaishitu.MergedRanges.Add(range);
                                nMergedFrom2 = rowcnt;
                            }
                            hsCount.Add(strHinHinCD, "");
                        }

                        if (!hsCount.Contains(strHinHinZaiCD)) {
                            if (rowcnt > 1 && nMergedFrom3 > 0) {
                                CellRange range = this.fgdZaishitu.GetCellRange(nMergedFrom3, 3, rowcnt - 1, 3);
                                this.fgdZaishitu.MergedRanges.Add(range);
                                nMergedFrom3 = rowcnt;
                            }
                            hsCount.Add(strHinHinZaiCD, "");
                        }
                    }

                    // Closes the last run of each column. With a single data row (Endrow 1), no
                    // range is added.
                    if (Endrow > 1 && nMergedFrom > 0) {
                        CellRange range = this.fgdZaishitu.GetCellRange(nMergedFrom, 1, Endrow, 1);
                        this.fgdZaishitu.MergedRanges.Add(range);
                    }
                    if (Endrow > 1 && nMergedFrom2 > 0) {
                        CellRange range = this.fgdZaishitu.GetCellRange(nMergedFrom2, 2, Endrow, 2);
                        this.fgdZaishitu.MergedRanges.Add(range);
                    }
                    if (Endrow > 1 && nMergedFrom3 > 0) {
                        CellRange range = this.fgdZaishitu.GetCellRange(nMergedFrom3, 3, Endrow, 3);
                        this.fgdZaishitu.MergedRanges.Add(range);
                    }

                    this.fgdZaishitu.Redraw = true;
                }

                if (bIsMaterial)
                {
                    // From here on, a locked record is handled as INI mode. This also hides the
                    // MAKE column and makes ClearContol use four summary columns.
                    this.IsINIFile = bIsMaterial;
                }

                //材質を編集不可能にする。
                if (_bIsINIFile)
                {
                    //メーカーカラムを表示させない
                    this.fgdZaishitu.Cols["MAKE"].Visible = false;

                    // Column 0 and the last column keep their own edit setting; the columns in
                    // between are locked.
                    this.fgdZaishitu.AllowEditing = true;
                    for (int i = 1; i < this.fgdZaishitu.Cols.Count - 1; i++)
                    {
                        this.fgdZaishitu.Cols[i].AllowEditing = false;
                    }
                }
                // In INI or locked mode, this makes the text fields read-only and hides the 担当者
                // add and delete buttons.
                this.SetContolEnable(this.IsINIFile);
                this.btnAddAM10.Enabled = !this.IsINIFile;
            } catch (Exception ex) {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 材質の詳細部分を棋の下に設定する
        /// </summary>
        /// <param name="fgd"></param>
        /// <param name="dataSet"></param>
        void SetFdgDetail(C1FlexGrid fgd, DataSet dataSet) {
            // 材質情報があった場合
            if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables["AM43GKYO"].Rows.Count > 0) {
                // 一旦、行数を１に戻す。
                fgd.Rows.Count = 1;

                // 現場情報INIファイルから読み込んだ場合、カウントの取得開始
                if (dataSet.Tables["AM43COUNT"].Rows.Count > 0) {
                    // Fills a product grid from rows grouped by product and 棋. When rows exist, it
                    // resets the grid to the header, widens it to AM43COUNT check/材質 pairs, and
                    // then writes one grid row per 棋.
                    fgd.Redraw = false;

                    // 列数とデータ個数の増分 
                    int nAppendCnt = (fgd.Cols.Count - 1);     // 現在の列組数
                    nAppendCnt = nAppendCnt / 2;
                    int nDataCount = PFunc.ObjectToInt(dataSet.Tables["AM43COUNT"].Rows[0]["AM43001COUNT"]);

                    // データの個数が用意されている列組数を超える場合
                    if (nAppendCnt < nDataCount) {
                        // Adds the missing pairs: 3 columns with a count of 3 become 3 + (3 - 1) *
                        // 2 = 7 columns.
                        fgd.Cols.Count = fgd.Cols.Count + ((nDataCount - nAppendCnt) * 2);       // 不足分の列を追加
                        // Copies the formats of columns 1 and 2 to each pair, counted from the
                        // right. With 7 columns and a count of 3, i = 1 sets columns 5 and 6, i =
                        // 3 sets columns 3 and 4, i = 5 sets columns 1 and 2 from themselves, and
                        // i = 7 stops because ceil(7 / 2) = 4 exceeds 3.
                        for (int i = 1; Math.Ceiling(PFunc.ObjectToDecimal(i) / 2) <= PFunc.ObjectToDecimal(nDataCount); i += 2) {
                            fgd.Cols[fgd.Cols.Count - (i + 1)].Caption = fgd.Cols[1].Caption;
                            fgd.Cols[fgd.Cols.Count - (i + 1)].Name = fgd.Cols[1].Name;
                            fgd.Cols[fgd.Cols.Count - (i + 1)].TextAlign = fgd.Cols[1].TextAlign;
                            fgd.Cols[fgd.Cols.Count - (i + 1)].TextAlignFixed = fgd.Cols[1].TextAlignFixed;
                            fgd.Cols[fgd.Cols.Count - (i + 1)].Width = fgd.Cols[1].Width;
                            fgd.Cols[fgd.Cols.Count - (i + 1)].AllowEditing = fgd.Cols[1].AllowEditing;

                            fgd.Cols[fgd.Cols.Count - (i + 1)].ImageAlign = fgd.Cols[1].ImageAlign;
                            fgd.Cols[fgd.Cols.Count - (i + 1)].ImageAlignFixed = fgd.Cols[1].ImageAlignFixed;

                            fgd.Cols[fgd.Cols.Count - i].Caption = fgd.Cols[2].Caption;
                            fgd.Cols[fgd.Cols.Count - i].Name = fgd.Cols[2].Name;
                            fgd.Cols[fgd.Cols.Count - i].TextAlign = fgd.Cols[2].TextAlign;
                            fgd.Cols[fgd.Cols.Count - i].TextAlignFixed = fgd.Cols[2].TextAlignFixed;
                            fgd.Cols[fgd.Cols.Count - i].Width = fgd.Cols[2].Width;
                            fgd.Cols[fgd.Cols.Count - i].AllowEditing = fgd.Cols[2].AllowEditing;
                        }
                    }

                    // 列を非表示にする。
                    for (int i = 1; i < fgd.Cols.Count; i++) {
                        // Hides every data column first, so a grid wider than needed shows only
                        // the pairs in use.
                        fgd.Cols[i].Visible = false;
                    }

                    // 列を表示する。
                    for (int i = 0; i <= nDataCount * 2; i++) {
                        // Shows columns 0 through 2 × count; a count of 2 shows columns 0 to 4.
                        fgd.Cols[i].Visible = true;
                    }
                }

                // Holds the product code + 棋 code of the previous row; a change starts a new grid
                // row.
                string sKeiGaisyaCD = "";
                int rowCount = 0;   // 行カウント
                int colCount = 1;   // 列カウント
                foreach (DataRow dr in dataSet.Tables["AM43GKYO"].Rows) {

                    //商品(AM43002)、棋(AM43003)が変わった場合
                    if (sKeiGaisyaCD != (PFunc.ObjectToString(dr["AM43002"]) + PFunc.ObjectToString(dr["AM43003"]))) {
                        // Each new group adds one row. The 棋 name (AM32002) goes in column 0, and
                        // the group's first 材質 goes in the check cell in column 1 and the name
                        // cell in column 2.
                        rowCount++;

                        //行数を増やす
                        fgd.Rows.Count = fgd.Rows.Count + 1;

                        //棋コードを設定
                        colCount = 0;
                        fgd.SetData(rowCount, colCount, PFunc.ObjectToString(dr["AM32002"]));

                        //材質を設定
                        colCount = 1;

                        // AM43005 = 1 marks the base 材質 and becomes a checked cell. Any other
                        // value becomes an unchecked cell, which btnAdd_Click sends back as 0.
                        if (PFunc.ObjectToString(dr["AM43005"]) == "1") {
                            fgd.SetCellCheck(rowCount, colCount, CheckEnum.Checked);
                        } else {
                            fgd.SetCellCheck(rowCount, colCount, CheckEnum.Unchecked);
                        }

                        colCount = 2;
                        fgd.SetData(rowCount, colCount, PFunc.ObjectToString(dr["AM31002"]));

                        //棋コードが変わっていない場合
                    } else {
                        // Each further 材質 of the same 棋 takes the next pair, so the grid needs 2 ×
                        // (largest group) + 1 columns, which the AM43COUNT step provides.
                        colCount++;

                        if (PFunc.ObjectToString(dr["AM43005"]) == "1") {
                            fgd.SetCellCheck(rowCount, colCount, CheckEnum.Checked);
                        } else {
                            fgd.SetCellCheck(rowCount, colCount, CheckEnum.Unchecked);
                        }

                        colCount++;
                        fgd.SetData(rowCount, colCount, PFunc.ObjectToString(dr["AM31002"]));
                    }
                    //商品、棋を設定
                    sKeiGaisyaCD = (PFunc.ObjectToString(dr["AM43002"]) + PFunc.ObjectToString(dr["AM43003"]));
                }
            }

            // 再描画
            fgd.Redraw = true;
        }

        /// <summary>
        /// 材質の詳細部分を一件削除する
        /// </summary>
        /// <param name="fgd"></param>
        /// <param name="strZaishitu"></param>
        /// <param name="strKei"></param>
        void DelFdgDetail(C1FlexGrid fgd, string strZaishitu, string strKei) {
            // Removes one 材質 from the grid row of a 棋. Rows use column 0 for the 棋 name and pairs
            // of check and 材質 columns after it, and the method stops at the first row whose 棋
            // matches.
            fgd.Redraw = false;

            // 該当するものがなければ処理しない
            bool bRowRemove = true;   // 他の行で最終列を使用していないか
            // bRowRemove stays true unless another row uses the last column. bReformRow records
            // that the whole 棋 row was removed.
            bool bReformRow = false;// 材質の行番号を詰める
            for (int i = 1; i < fgd.Rows.Count; i++) {
                // 棋コードが一致する場合
                if (PFunc.ObjectToString(fgd.GetData(i, 0)).Trim() == strKei.Trim()) {
                    // 削除する材質がなければスキップ
                    bool bSkip = true;
                    // Only even columns hold 材質 names. When the first matching 棋 row lacks the
                    // name, nothing changes.
                    for (int j = 1; j < fgd.Cols.Count; j++) {
                        if (j % 2 == 0) {
                            if (fgd.GetData(i, j) != null && PFunc.ObjectToString(fgd.GetData(i, j)).Trim() == strZaishitu.Trim()) {
                                bSkip = false;
                                break;
                            }
                        }
                    }

                    // 該当材質がなければスキップ
                    if (bSkip) {
                        fgd.Redraw = true;
                        return;
                    }

                    //棋の行の最終列に値があり、列数が3より多い場合
                    if ((fgd.GetData(i, fgd.Cols.Count - 1)) != null && fgd.Cols.Count > 3) {
                        // 他の行で最終列を使用しているか
                        for (int j = 1; j < fgd.Rows.Count; j++) {
                            // This branch runs when the row fills the last column of a grid wider
                            // than one pair. Another row with a value in the last column keeps the
                            // column count unchanged.
                            if (fgd.GetData(j, fgd.Cols.Count - 1) != null && j != i) {
                                bRowRemove = false;
                                break;
                            }
                        }

                        // 材質を一件削除
                        for (int j = 1; j < fgd.Cols.Count; j++) {
                            // Shifts everything to the right of the removed 材質 two columns left
                            // and empties the last pair. With 7 columns and the 材質 in column 4,
                            // columns 3 and 4 take the values of columns 5 and 6.
                            if (j % 2 == 0 && PFunc.ObjectToString(fgd.GetData(i, j)).Trim() == strZaishitu.Trim()) {
                                // 削除場所①から行数-2まで
                                for (int k = j - 1; k < fgd.Cols.Count - 2; k++) {
                                    fgd.SetData(i, k, fgd.GetData(i, k + 2));
                                }
                                fgd.SetCellCheck(i, fgd.Cols.Count - 2, CheckEnum.None);
                                fgd.SetData(i, fgd.Cols.Count - 1, null);

                                break;
                            }
                        }

                        // 他の行で最終列を使用していなければ、２列削除
                        if (bRowRemove) {
                            // Drops the last pair when no other row uses it.
                            fgd.Cols.Count = fgd.Cols.Count - 2;
                        }
                        //それ以外の場合
                    } else {
                        // 材質を一件削除
                        for (int j = 1; j < fgd.Cols.Count; j++) {
                            // With the last column free or only one pair, removing the 材質 in
                            // column 2 deletes the whole 棋 row, including any later 材質 in it.
                            // Removing a later 材質 shifts the rest left as above.
                            if (j % 2 == 0 && PFunc.ObjectToString(fgd.GetData(i, j)).Trim() == strZaishitu.Trim()) {
                                // 該当棋の先頭の材質の場合、棋の行を削除する。
                                if (j == 2) {
                                    fgd.Rows.Remove(i);
                                    bReformRow = true;
                                    break;
                                    // 削除場所①から行数-2まで
                                } else {
                                    for (int k = j - 1; k < fgd.Cols.Count - 2; k++) {
                                        fgd.SetData(i, k, fgd.GetData(i, k + 2));
                                    }
                                    fgd.SetCellCheck(i, fgd.Cols.Count - 2, CheckEnum.None);
                                    fgd.SetData(i, fgd.Cols.Count - 1, null);
                                }
                                // 材質のないチェック欄を消す
                                for (int k = j - 1; k < fgd.Cols.Count - 2; k++) {
                                    if (fgd.GetCellCheck(i, k) == CheckEnum.Checked || fgd.GetCellCheck(i, k) == CheckEnum.Unchecked) {
                                        if (fgd.GetData(i, k + 1) == null) {
                                            fgd.SetCellCheck(i, k, CheckEnum.None);
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }

                    // 新規でない場合、または行を削除した場合は
                    // 基礎材質の再設定をしない。
                    if (!this._bIsNew || bReformRow) {
                        // Only a new record whose row still exists gets its base 材質 recomputed.
                        break;
                    }

                    // 基礎材質の再設定
                    // 最も小さい値を探す。
                    // 正規分析式オブジェクト生成
                    Regex regex = new Regex("[^0-9-]");
                    // Starts from the removed 材質's padded code and keeps the last column whose
                    // code is less than or equal to the smallest so far; when none is smaller, nNo
                    // stays 1. Example: removing 00300 with 00100 and 00200 left in columns 2 and
                    // 4 picks check column 1.
                    string sZaishitsu = regex.Replace(strZaishitu, "").PadLeft(5, '0').Trim();
                    int nNo = 1;
                    for (int j = 1; j < fgd.Cols.Count; j++) {
                        if (j % 2 == 0 && fgd.GetData(i, j) != null) {
                            string sZai = regex.Replace(PFunc.ObjectToString(fgd.GetData(i, j)), "").PadLeft(5, '0');
                            if (sZai.CompareTo(sZaishitsu) <= 0) {
                                sZaishitsu = sZai;
                                nNo = j - 1;
                            }
                        }
                    }

                    // 基礎チェック再作成
                    for (int j = 1; j < fgd.Cols.Count; j++) {
                        if (j % 2 == 1) {
                            if (nNo == j) {
                                fgd.SetCellCheck(i, j, CheckEnum.Checked);
                            } else if (fgd.GetCellCheck(i, j) == CheckEnum.Checked) {
                                fgd.SetCellCheck(i, j, CheckEnum.Unchecked);
                            }
                        }
                    }
                    // Lets the next fgdZenpan_BeforeEdit call pass through once.
                    this._bAddFlag = true;

                    break;
                }
            }
            fgd.Redraw = true;
        }

        /// <summary>
        /// 棋の詳細部分に一件追加する
        /// </summary>
        /// <param name="fgd"></param>
        /// <param name="strZaishitu"></param>
        /// <param name="strKei"></param>
        void AddFdgDetail(C1FlexGrid fgd, string strZaishitu, string strKei) {
            // bAddFlag records whether an existing 棋 row took the 材質. When no row matches, a new
            // row is added at the end.
            bool bAddFlag = false;      // 追加したかのフラグ

            fgd.Redraw = false;

            Regex regex = new Regex("[^0-9-]");         // 正規表現オブジェクト生成

            // 該当する棋があるかチェックする。
            Boolean bExistOperation = false;
            // Finds the first row whose column 0 equals the 棋 name.
            for (int i = 1; i < fgd.Rows.Count; i++) {
                if (PFunc.ObjectToString(fgd.GetData(i, 0)).Trim() == strKei.Trim()) {

                    int nCount;

                    // 材質の存在の場合、処理は何もせず抜ける
                    for (int j = 1; j < fgd.Cols.Count; j++) {
                        // A 材質 already in the row leaves the grid unchanged.
                        if (j % 2 == 0 && PFunc.ObjectToString(fgd.GetData(i, j)).Trim() == strZaishitu.Trim()) {
                            bExistOperation = true;
                            break;
                        }

                    }
                    if (bExistOperation) {
                        fgd.Redraw = true;
                        return; //1個でも重複したら終了
                    }

                    // 追加位置
                    nCount = 0;
                    // 最終列が埋まっている場合、列を追加する。
                    if (fgd.GetData(i, fgd.Cols.Count - 1) != null) {
                        // When the row's last column is filled, a new pair is appended with the
                        // formats of columns 1 and 2, and nCount points past it. For example, 5
                        // columns become 7, and the 材質 goes to column 6 with its check in column
                        // 5.
                        fgd.Cols.Count = fgd.Cols.Count + 2;    // 2列分の列数
                        fgd.Cols[fgd.Cols.Count - 2].Caption = fgd.Cols[1].Caption;
                        fgd.Cols[fgd.Cols.Count - 2].Name = fgd.Cols[1].Name;
                        fgd.Cols[fgd.Cols.Count - 2].TextAlign = fgd.Cols[1].TextAlign;
                        fgd.Cols[fgd.Cols.Count - 2].TextAlignFixed = fgd.Cols[1].TextAlignFixed;
                        fgd.Cols[fgd.Cols.Count - 2].Width = fgd.Cols[1].Width;
                        fgd.Cols[fgd.Cols.Count - 2].AllowEditing = fgd.Cols[1].AllowEditing;

                        fgd.Cols[fgd.Cols.Count - 2].ImageAlign = fgd.Cols[1].ImageAlign;
                        fgd.Cols[fgd.Cols.Count - 2].ImageAlignFixed = fgd.Cols[1].ImageAlignFixed;

                        fgd.Cols[fgd.Cols.Count - 1].Caption = fgd.Cols[2].Caption;
                        fgd.Cols[fgd.Cols.Count - 1].Name = fgd.Cols[2].Name;
                        fgd.Cols[fgd.Cols.Count - 1].TextAlign = fgd.Cols[2].TextAlign;
                        fgd.Cols[fgd.Cols.Count - 1].TextAlignFixed = fgd.Cols[2].TextAlignFixed;
                        fgd.Cols[fgd.Cols.Count - 1].Width = fgd.Cols[2].Width;
                        fgd.Cols[fgd.Cols.Count - 1].AllowEditing = fgd.Cols[2].AllowEditing;

                        nCount = fgd.Cols.Count;
                    } else {
                        // Otherwise nCount is one past the first empty even column. With the 材質
                        // only in column 2 of 7 columns, column 4 is empty, nCount is 5, and the
                        // append below uses columns 4 and 3.
                        for (int j = 0; j < fgd.Cols.Count; j++) {
                            if (j % 2 == 0 && fgd.GetData(i, j) == null) {
                                nCount = j + 1;
                                break;
                            }
                        }
                    }


                    bool bAdd = false;      // 既存の材質にあわせて挿入したか
                    // 要素を比較し、挿入する位置を探す。
                    for (int j = 1; j < fgd.Cols.Count; j++) {
                        // Finds the first 材質 whose padded code is greater than the new one and
                        // inserts before it, keeping the row in code order.
                        string sZaiCD = regex.Replace(strZaishitu, "").PadLeft(5, '0').Trim();
                        if (j % 2 == 0 && fgd.GetData(i, j) != null && regex.Replace(PFunc.ObjectToString(fgd.GetData(i, j)), "").PadLeft(5, '0').CompareTo(sZaiCD) > 0) {
                            // 右から材質を位置を変更する。

                            for (int k = fgd.Cols.Count - 4; k >= j - 1; k -= 2) {
                                // Moves each pair two columns right, starting from the right end.
                                // With 7 columns and insertion at column 2, k = 3 moves column 4
                                // to 6 and k = 1 moves column 2 to 4; a check moves only when a 材質
                                // is beside it.
                                if (fgd.GetData(i, k + 1) != null) {
                                    fgd.SetCellCheck(i, k + 2, fgd.GetCellCheck(i, k));
                                }
                                fgd.SetData(i, k + 3, fgd.GetData(i, k + 1));
                            }

                            // 該当の箇所にデータを挿入する。
                            fgd.SetData(i, j, strZaishitu);
                            // The inserted 材質 starts unchecked; for a new record, the base check
                            // is recomputed below.
                            fgd.SetCellCheck(i, j - 1, CheckEnum.Unchecked);

                            bAdd = true;
                            break;
                        }
                    }

                    // 該当しなかったら、最後に追加する。
                    if (!bAdd) {
                        // No larger code was found, so the 材質 goes into the free slot found above.
                        fgd.SetData(i, nCount - 1, strZaishitu);
                        fgd.SetCellCheck(i, nCount - 2, CheckEnum.Unchecked);
                    }
                    bAddFlag = true;

                    // 新規でない場合、基礎材質の再設定はしない。
                    if (!this._bIsNew) {
                        // For an existing record, the checks stay as they were.
                        break;
                    }

                    // 基礎材質の再設定
                    // 最も小さい値を探す。
                    string sZaishitsu = regex.Replace(strZaishitu, "").PadLeft(5, '0').Trim();
                    // Picks the smallest padded code, starting from the added one. Adding 00100
                    // before 00200 moves 00200 to column 4, leaves nNo = 1, checks column 1 and
                    // unchecks column 3.
                    int nNo = 1;
                    for (int j = 1; j < fgd.Cols.Count; j++) {
                        if (j % 2 == 0 && fgd.GetData(i, j) != null) {
                            string sZai = regex.Replace(PFunc.ObjectToString(fgd.GetData(i, j)), "").PadLeft(5, '0');
                            if (sZai.CompareTo(sZaishitsu) <= 0) {
                                sZaishitsu = sZai;
                                nNo = j - 1;
                            }
                        }
                    }

                    // 基礎チェック再作成
                    for (int j = 1; j < fgd.Cols.Count; j++) {
                        if (j % 2 == 1) {
                            if (nNo == j) {
                                fgd.SetCellCheck(i, j, CheckEnum.Checked);
                            } else if (fgd.GetCellCheck(i, j) == CheckEnum.Checked) {
                                fgd.SetCellCheck(i, j, CheckEnum.Unchecked);
                            }
                        }
                    }
                    // Lets the next fgdZenpan_BeforeEdit call pass through once.
                    this._bAddFlag = true;
                    break;
                }
            }

            // 該当する棋がない場合
            if (!bAddFlag) {
                // A 棋 not yet in the grid gets a new row with the 材質 in column 2, checked as its
                // only and base entry. This path leaves _bAddFlag unchanged.
                fgd.Rows.Count = fgd.Rows.Count + 1;

                fgd.SetData(fgd.Rows.Count - 1, 0, strKei);
                fgd.SetData(fgd.Rows.Count - 1, 2, strZaishitu);
                fgd.SetCellCheck(fgd.Rows.Count - 1, 1, CheckEnum.Checked);
            }

            fgd.Redraw = true;
        }

        /// <summary>
        /// 処理概要／コントロール使用制御処理
        /// </summary>
        /// <param name="bFlag">使用の可・否の判断</param>
        private void SetContolEnable(Boolean bFlag) {
            // true makes the entry fields read-only and hides the 担当者 add and delete buttons. The
            // ゼネコン combo, the code box and txt_AM05018 are not changed, and btnAdd_Click checks
            // txtTou.ReadOnly to choose AM05014.
            this.txtGenba.ReadOnly = bFlag;
            this.txtTou.ReadOnly = bFlag;
            this.txtTokuisaki.ReadOnly = bFlag;
            this.txtTantou.ReadOnly = bFlag;
            this.txtTantouTel.ReadOnly = bFlag;
            this.txtMail.ReadOnly = bFlag;
            this.txtQR.ReadOnly = bFlag;
            this.txtProcessCompany.ReadOnly = bFlag;
            this.btnAddAM10.Visible = !bFlag;
            this.btnDel.Visible = !bFlag;
        }

        /// <summary>
        /// 処理概要／テキストボックス初期化処理
        /// </summary>
        private void ClearContol() {
            // Empties the entry fields, the 担当者 list and grid, every product grid and every
            // checklist, while the code box, txt_AM05018 and the mode flags are kept.
            this.txtGenba.Text = "";
            this.txtTou.Text = "";
            this.cboZenekon.Text = "";
            this.txtTokuisaki.Text = "";
            this.txtTantou.Text = "";
            this.txtTantouTel.Text = "";
            this.txtMail.Text = "";
            this.txtQR.Text = "";
            this.txtProcessCompany.Text = "";

            // A new table replaces the old one, so references taken earlier still see the old
            // entries.
            this._hsAM10List = new Hashtable();
            this.fgdAM10GBTT.Rows.Count = 1;

            // Walks each main tab. An inner TabControl means a product, whose grid goes back to
            // one row and three columns and whose checklists are cleared; a grid placed directly
            // on a tab is the 材質 summary.
            for (int i = 0; i < tabControl.TabCount; i++) {
                foreach (Control fgdControl in tabControl.TabPages[i].Controls) {
                    if (fgdControl is TabControl) {
                        TabControl tabItemControl = (TabControl)fgdControl;
                        for (int j = 0; j < tabItemControl.TabCount; j++) {
                            foreach (Control item in tabItemControl.TabPages[j].Controls) {
                                if (item is C1FlexGrid) {
                                    C1FlexGrid fgd = (C1FlexGrid)item;
                                    fgd.Redraw = false;
                                    fgd.Rows.Count = 1;
                                    fgd.Cols.Count = 3;
                                    fgd.Redraw = true;
                                }
                                if (item is CheckedListBox) {
                                    CheckedListBox chkList = (CheckedListBox)item;
                                    for (int k = 0; k < chkList.Items.Count; k++) {
                                        // Each uncheck raises ItemCheck, which ckbList_ItemCheck
                                        // handles.
                                        chkList.SetItemChecked(k, false);
                                    }
                                }
                            }
                        }
                    } else if (fgdControl is C1FlexGrid) {
                        C1FlexGrid fgd = (C1FlexGrid)fgdControl;
                        fgd.Redraw = false;
                        fgd.Rows.Count = 1;
                        // The summary keeps four columns in INI mode and five otherwise.
                        if (this._bIsINIFile) {
                            fgd.Cols.Count = 4;
                        } else {
                            fgd.Cols.Count = 5;
                        }
                        fgd.Redraw = true;
                    }
                }
            }
        }

        private void txt_AM05018_KeyPress(object sender, KeyPressEventArgs e) {

            // Backspace (char 8) passes, and every other non-digit key is dropped, so with the
            // six-character limit the box holds up to six digits.
            if (e.KeyChar == (char)8) {
                return;
            }

            if (Char.IsDigit(e.KeyChar) == false) {
                e.Handled = true;
            }
        }

        private void txt_AM05018_KeyDown(object sender, KeyEventArgs e) {
            // ctrl + Vは抑止
            if (e.Control && e.KeyCode == Keys.V) {
                // Blocks Ctrl+V so that pasted text does not get past the digit filter.
                e.SuppressKeyPress = true;
            }
        }

        private void txt_AM05018_MouseDown(object sender, MouseEventArgs e) {
            // A right click replaces the box's context menu with an empty one, so no paste item is
            // offered.
            if ((e.Button == MouseButtons.Right) == true) {
                ((TextBox)sender).ContextMenu = new ContextMenu();
            }
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls. tabControl holds the 材質 summary page (tabPage15, index 0) and one
        /// product page (tabPage1, index 1) containing tabZenpan, whose tab1 holds fgdZenpan and
        /// whose tab2 holds ckbList; Load renames and reuses these for the first product and the
        /// first 材質. btnImport starts hidden, and txtQR and lblQR are hidden at the same position
        /// as the 加工会社 box.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAM05GENB));
            this.txtGenbaCD = new TextBoxPlus();
            this.label1 = new System.Windows.Forms.Label();
            this.lblGenba = new System.Windows.Forms.Label();
            this.txtGenba = new TextBoxPlus();
            this.lblTou = new System.Windows.Forms.Label();
            this.txtTou = new TextBoxPlus();
            this.lblZenekon = new System.Windows.Forms.Label();
            this.lblTokuisaki = new System.Windows.Forms.Label();
            this.txtTokuisaki = new TextBoxPlus();
            this.lblTantouTel = new System.Windows.Forms.Label();
            this.txtTantouTel = new TextBoxPlus();
            this.lblTantou = new System.Windows.Forms.Label();
            this.txtTantou = new TextBoxPlus();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.fgdZaishitu = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabZenpan = new System.Windows.Forms.TabControl();
            this.tab1 = new System.Windows.Forms.TabPage();
            this.fgdZenpan = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tab2 = new System.Windows.Forms.TabPage();
            this.ckbList = new System.Windows.Forms.CheckedListBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnAddAM10 = new System.Windows.Forms.Button();
            this.lblMail = new System.Windows.Forms.Label();
            this.txtMail = new TextBoxPlus();
            this.lblQR = new System.Windows.Forms.Label();
            this.txtQR = new TextBoxPlus();
            this.cboZenekon = new System.Windows.Forms.ComboBox();
            this.txtProcessCompany = new TextBoxPlus();
            this.lblProcessCompany = new System.Windows.Forms.Label();
            this.fgdAM10GBTT = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnDel = new System.Windows.Forms.Button();
            this.lblGenba2 = new System.Windows.Forms.Label();
            this.lblGenba3 = new System.Windows.Forms.Label();
            this.lblTantou2 = new System.Windows.Forms.Label();
            this.lblTantou3 = new System.Windows.Forms.Label();
            this.lblZenekon2 = new System.Windows.Forms.Label();
            this.lblZenekon3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_AM05018 = new TextBoxPlus();
            this.tabControl.SuspendLayout();
            this.tabPage15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgdZaishitu)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabZenpan.SuspendLayout();
            this.tab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgdZenpan)).BeginInit();
            this.tab2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgdAM10GBTT)).BeginInit();
            this.SuspendLayout();
            // 
            // txtGenbaCD
            // 
            this.txtGenbaCD.CausesValidation = false;
            this.txtGenbaCD.Location = new System.Drawing.Point(95, 12);
            this.txtGenbaCD.MaxValue = 999999999L;
            this.txtGenbaCD.MinValue = 0L;
            this.txtGenbaCD.Name = "txtGenbaCD";
            this.txtGenbaCD.ReadOnly = true;
            this.txtGenbaCD.Size = new System.Drawing.Size(72, 19);
            this.txtGenbaCD.TabIndex = 0;
            this.txtGenbaCD.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "現場コード:";
            // 
            // lblGenba
            // 
            this.lblGenba.AutoSize = true;
            this.lblGenba.Location = new System.Drawing.Point(28, 40);
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Size = new System.Drawing.Size(41, 12);
            this.lblGenba.TabIndex = 3;
            this.lblGenba.Text = "現場名";
            // 
            // txtGenba
            // 
            this.txtGenba.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtGenba.Location = new System.Drawing.Point(95, 37);
            this.txtGenba.MaxLength = 40;
            this.txtGenba.MaxValue = 999999999L;
            this.txtGenba.MinValue = 0L;
            this.txtGenba.Name = "txtGenba";
            this.txtGenba.Size = new System.Drawing.Size(252, 19);
            this.txtGenba.TabIndex = 2;
            // 
            // lblTou
            // 
            this.lblTou.AutoSize = true;
            this.lblTou.Location = new System.Drawing.Point(66, 115);
            this.lblTou.Name = "lblTou";
            this.lblTou.Size = new System.Drawing.Size(23, 12);
            this.lblTou.TabIndex = 5;
            this.lblTou.Text = "棟:";
            // 
            // txtTou
            // 
            this.txtTou.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtTou.Location = new System.Drawing.Point(95, 112);
            this.txtTou.MaxLength = 24;
            this.txtTou.MaxValue = 999999999L;
            this.txtTou.MinValue = 0L;
            this.txtTou.Name = "txtTou";
            this.txtTou.Size = new System.Drawing.Size(152, 19);
            this.txtTou.TabIndex = 24;
            // 
            // lblZenekon
            // 
            this.lblZenekon.AutoSize = true;
            this.lblZenekon.Location = new System.Drawing.Point(17, 140);
            this.lblZenekon.Name = "lblZenekon";
            this.lblZenekon.Size = new System.Drawing.Size(53, 12);
            this.lblZenekon.TabIndex = 7;
            this.lblZenekon.Text = "ゼネコン";
            // 
            // lblTokuisaki
            // 
            this.lblTokuisaki.AutoSize = true;
            this.lblTokuisaki.Location = new System.Drawing.Point(42, 165);
            this.lblTokuisaki.Name = "lblTokuisaki";
            this.lblTokuisaki.Size = new System.Drawing.Size(47, 12);
            this.lblTokuisaki.TabIndex = 9;
            this.lblTokuisaki.Text = "得意先:";
            // 
            // txtTokuisaki
            // 
            this.txtTokuisaki.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtTokuisaki.Location = new System.Drawing.Point(95, 162);
            this.txtTokuisaki.MaxLength = 20;
            this.txtTokuisaki.MaxValue = 999999999L;
            this.txtTokuisaki.MinValue = 0L;
            this.txtTokuisaki.Name = "txtTokuisaki";
            this.txtTokuisaki.Size = new System.Drawing.Size(128, 19);
            this.txtTokuisaki.TabIndex = 28;
            // 
            // lblTantouTel
            // 
            this.lblTantouTel.AutoSize = true;
            this.lblTantouTel.Location = new System.Drawing.Point(30, 90);
            this.lblTantouTel.Name = "lblTantouTel";
            this.lblTantouTel.Size = new System.Drawing.Size(59, 12);
            this.lblTantouTel.TabIndex = 13;
            this.lblTantouTel.Text = "連絡電話:";
            // 
            // txtTantouTel
            // 
            this.txtTantouTel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTantouTel.Location = new System.Drawing.Point(95, 87);
            this.txtTantouTel.MaxLength = 13;
            this.txtTantouTel.MaxValue = 999999999L;
            this.txtTantouTel.MinValue = 0L;
            this.txtTantouTel.Name = "txtTantouTel";
            this.txtTantouTel.Size = new System.Drawing.Size(88, 19);
            this.txtTantouTel.TabIndex = 15;
            this.txtTantouTel.Tag = "";
            // 
            // lblTantou
            // 
            this.lblTantou.AutoSize = true;
            this.lblTantou.Location = new System.Drawing.Point(28, 65);
            this.lblTantou.Name = "lblTantou";
            this.lblTantou.Size = new System.Drawing.Size(41, 12);
            this.lblTantou.TabIndex = 11;
            this.lblTantou.Text = "担当者";
            // 
            // txtTantou
            // 
            this.txtTantou.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtTantou.Location = new System.Drawing.Point(95, 62);
            this.txtTantou.MaxLength = 20;
            this.txtTantou.MaxValue = 999999999L;
            this.txtTantou.MinValue = 0L;
            this.txtTantou.Name = "txtTantou";
            this.txtTantou.Size = new System.Drawing.Size(128, 19);
            this.txtTantou.TabIndex = 10;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(342, 623);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 70;
            this.btnAdd.Text = "登録(&O)";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(423, 623);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 80;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage15);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Location = new System.Drawing.Point(11, 268);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(487, 348);
            this.tabControl.TabIndex = 40;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.fgdZaishitu);
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(479, 322);
            this.tabPage15.TabIndex = 3;
            this.tabPage15.Text = "材質";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // fgdZaishitu
            // 
            this.fgdZaishitu.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdZaishitu.ColumnInfo = resources.GetString("fgdZaishitu.ColumnInfo");
            this.fgdZaishitu.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdZaishitu.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdZaishitu.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgdZaishitu.Location = new System.Drawing.Point(7, 6);
            this.fgdZaishitu.Name = "fgdZaishitu";
            this.fgdZaishitu.Rows.Count = 1;
            this.fgdZaishitu.Rows.DefaultSize = 18;
            this.fgdZaishitu.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgdZaishitu.Size = new System.Drawing.Size(466, 311);
            this.fgdZaishitu.StyleInfo = resources.GetString("fgdZaishitu.StyleInfo");
            this.fgdZaishitu.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabZenpan);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(479, 322);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "在来";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabZenpan
            // 
            this.tabZenpan.Controls.Add(this.tab1);
            this.tabZenpan.Controls.Add(this.tab2);
            this.tabZenpan.Location = new System.Drawing.Point(6, 2);
            this.tabZenpan.Multiline = true;
            this.tabZenpan.Name = "tabZenpan";
            this.tabZenpan.SelectedIndex = 0;
            this.tabZenpan.Size = new System.Drawing.Size(467, 318);
            this.tabZenpan.TabIndex = 0;
            // 
            // tab1
            // 
            this.tab1.Controls.Add(this.fgdZenpan);
            this.tab1.Location = new System.Drawing.Point(4, 22);
            this.tab1.Name = "tab1";
            this.tab1.Padding = new System.Windows.Forms.Padding(3);
            this.tab1.Size = new System.Drawing.Size(459, 292);
            this.tab1.TabIndex = 11;
            this.tab1.Text = "全般";
            this.tab1.UseVisualStyleBackColor = true;
            // 
            // fgdZenpan
            // 
            this.fgdZenpan.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdZenpan.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgdZenpan.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdZenpan.ColumnInfo = resources.GetString("fgdZenpan.ColumnInfo");
            this.fgdZenpan.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdZenpan.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdZenpan.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgdZenpan.Location = new System.Drawing.Point(6, 6);
            this.fgdZenpan.Name = "fgdZenpan";
            this.fgdZenpan.Rows.Count = 1;
            this.fgdZenpan.Rows.DefaultSize = 18;
            this.fgdZenpan.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.fgdZenpan.Size = new System.Drawing.Size(443, 264);
            this.fgdZenpan.StyleInfo = resources.GetString("fgdZenpan.StyleInfo");
            this.fgdZenpan.TabIndex = 1;
            this.fgdZenpan.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdZenpan_BeforeEdit);
            // 
            // tab2
            // 
            this.tab2.Controls.Add(this.ckbList);
            this.tab2.Location = new System.Drawing.Point(4, 22);
            this.tab2.Name = "tab2";
            this.tab2.Padding = new System.Windows.Forms.Padding(3);
            this.tab2.Size = new System.Drawing.Size(459, 292);
            this.tab2.TabIndex = 0;
            this.tab2.Text = "SD295A";
            this.tab2.UseVisualStyleBackColor = true;
            // 
            // ckbList
            // 
            this.ckbList.CheckOnClick = true;
            this.ckbList.FormattingEnabled = true;
            this.ckbList.Location = new System.Drawing.Point(6, 6);
            this.ckbList.MultiColumn = true;
            this.ckbList.Name = "ckbList";
            this.ckbList.Size = new System.Drawing.Size(443, 256);
            this.ckbList.TabIndex = 0;
            this.ckbList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckbList_ItemCheck);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(11, 623);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 60;
            this.btnImport.Text = "取込(&I)";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Visible = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnAddAM10
            // 
            this.btnAddAM10.Location = new System.Drawing.Point(244, 60);
            this.btnAddAM10.Name = "btnAddAM10";
            this.btnAddAM10.Size = new System.Drawing.Size(55, 23);
            this.btnAddAM10.TabIndex = 50;
            this.btnAddAM10.Text = "追加";
            this.btnAddAM10.UseVisualStyleBackColor = true;
            this.btnAddAM10.Click += new System.EventHandler(this.btnAddAM10_Click);
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Location = new System.Drawing.Point(6, 190);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(83, 12);
            this.lblMail.TabIndex = 23;
            this.lblMail.Text = "メール送信先:";
            // 
            // txtMail
            // 
            this.txtMail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMail.Location = new System.Drawing.Point(95, 187);
            this.txtMail.MaxLength = 64;
            this.txtMail.MaxValue = 999999999L;
            this.txtMail.MinValue = 0L;
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(200, 19);
            this.txtMail.TabIndex = 32;
            this.txtMail.Tag = "";
            // 
            // lblQR
            // 
            this.lblQR.AutoSize = true;
            this.lblQR.Location = new System.Drawing.Point(30, 215);
            this.lblQR.Name = "lblQR";
            this.lblQR.Size = new System.Drawing.Size(59, 12);
            this.lblQR.TabIndex = 25;
            this.lblQR.Text = "QR送信先:";
            this.lblQR.Visible = false;
            // 
            // txtQR
            // 
            this.txtQR.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtQR.Location = new System.Drawing.Point(95, 212);
            this.txtQR.MaxLength = 64;
            this.txtQR.MaxValue = 999999999L;
            this.txtQR.MinValue = 0L;
            this.txtQR.Name = "txtQR";
            this.txtQR.Size = new System.Drawing.Size(200, 19);
            this.txtQR.TabIndex = 34;
            this.txtQR.Tag = "";
            this.txtQR.Visible = false;
            // 
            // cboZenekon
            // 
            this.cboZenekon.CausesValidation = false;
            this.cboZenekon.FormattingEnabled = true;
            this.cboZenekon.Location = new System.Drawing.Point(95, 136);
            this.cboZenekon.Name = "cboZenekon";
            this.cboZenekon.Size = new System.Drawing.Size(152, 20);
            this.cboZenekon.TabIndex = 26;
            this.cboZenekon.Leave += new System.EventHandler(this.cboZenekon_Leave);
            // 
            // txtProcessCompany
            // 
            this.txtProcessCompany.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtProcessCompany.Location = new System.Drawing.Point(95, 212);
            this.txtProcessCompany.MaxLength = 32;
            this.txtProcessCompany.MaxValue = 999999999L;
            this.txtProcessCompany.MinValue = 0L;
            this.txtProcessCompany.Name = "txtProcessCompany";
            this.txtProcessCompany.Size = new System.Drawing.Size(200, 19);
            this.txtProcessCompany.TabIndex = 38;
            this.txtProcessCompany.Tag = "";
            // 
            // lblProcessCompany
            // 
            this.lblProcessCompany.AutoSize = true;
            this.lblProcessCompany.Location = new System.Drawing.Point(30, 215);
            this.lblProcessCompany.Name = "lblProcessCompany";
            this.lblProcessCompany.Size = new System.Drawing.Size(59, 12);
            this.lblProcessCompany.TabIndex = 25;
            this.lblProcessCompany.Text = "加工会社:";
            // 
            // fgdAM10GBTT
            // 
            this.fgdAM10GBTT.AllowEditing = false;
            this.fgdAM10GBTT.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.fgdAM10GBTT.ExtendLastCol = true;
            this.fgdAM10GBTT.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdAM10GBTT.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdAM10GBTT.Location = new System.Drawing.Point(303, 60);
            this.fgdAM10GBTT.Name = "fgdAM10GBTT";
            this.fgdAM10GBTT.Rows.DefaultSize = 18;
            this.fgdAM10GBTT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgdAM10GBTT.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgdAM10GBTT.ShowCellLabels = true;
            this.fgdAM10GBTT.Size = new System.Drawing.Size(202, 204);
            this.fgdAM10GBTT.StyleInfo = resources.GetString("fgdAM10GBTT.StyleInfo");
            this.fgdAM10GBTT.TabIndex = 58;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(244, 85);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(55, 23);
            this.btnDel.TabIndex = 55;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // lblGenba2
            // 
            this.lblGenba2.AutoSize = true;
            this.lblGenba2.ForeColor = System.Drawing.Color.Red;
            this.lblGenba2.Location = new System.Drawing.Point(65, 40);
            this.lblGenba2.Name = "lblGenba2";
            this.lblGenba2.Size = new System.Drawing.Size(17, 12);
            this.lblGenba2.TabIndex = 81;
            this.lblGenba2.Text = "※";
            // 
            // lblGenba3
            // 
            this.lblGenba3.AutoSize = true;
            this.lblGenba3.Location = new System.Drawing.Point(78, 40);
            this.lblGenba3.Name = "lblGenba3";
            this.lblGenba3.Size = new System.Drawing.Size(11, 12);
            this.lblGenba3.TabIndex = 82;
            this.lblGenba3.Text = ":";
            // 
            // lblTantou2
            // 
            this.lblTantou2.AutoSize = true;
            this.lblTantou2.ForeColor = System.Drawing.Color.Red;
            this.lblTantou2.Location = new System.Drawing.Point(65, 65);
            this.lblTantou2.Name = "lblTantou2";
            this.lblTantou2.Size = new System.Drawing.Size(17, 12);
            this.lblTantou2.TabIndex = 83;
            this.lblTantou2.Text = "※";
            // 
            // lblTantou3
            // 
            this.lblTantou3.AutoSize = true;
            this.lblTantou3.Location = new System.Drawing.Point(78, 65);
            this.lblTantou3.Name = "lblTantou3";
            this.lblTantou3.Size = new System.Drawing.Size(11, 12);
            this.lblTantou3.TabIndex = 84;
            this.lblTantou3.Text = ":";
            // 
            // lblZenekon2
            // 
            this.lblZenekon2.AutoSize = true;
            this.lblZenekon2.ForeColor = System.Drawing.Color.Red;
            this.lblZenekon2.Location = new System.Drawing.Point(65, 140);
            this.lblZenekon2.Name = "lblZenekon2";
            this.lblZenekon2.Size = new System.Drawing.Size(17, 12);
            this.lblZenekon2.TabIndex = 85;
            this.lblZenekon2.Text = "※";
            // 
            // lblZenekon3
            // 
            this.lblZenekon3.AutoSize = true;
            this.lblZenekon3.Location = new System.Drawing.Point(78, 140);
            this.lblZenekon3.Name = "lblZenekon3";
            this.lblZenekon3.Size = new System.Drawing.Size(11, 12);
            this.lblZenekon3.TabIndex = 86;
            this.lblZenekon3.Text = ":";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(198, 249);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 87;
            this.label2.Text = "は必須入力です。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(183, 249);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 88;
            this.label3.Text = "※";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(242, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "ユーザ管理コード:";
            // 
            // txt_AM05018
            // 
            this.txt_AM05018.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_AM05018.Location = new System.Drawing.Point(355, 12);
            this.txt_AM05018.MaxLength = 6;
            this.txt_AM05018.MaxValue = 999999L;
            this.txt_AM05018.MinValue = 0L;
            this.txt_AM05018.Name = "txt_AM05018";
            this.txt_AM05018.Size = new System.Drawing.Size(50, 19);
            this.txt_AM05018.TabIndex = 89;
            this.txt_AM05018.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_AM05018.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_AM05018_KeyDown);
            this.txt_AM05018.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_AM05018_KeyPress);
            this.txt_AM05018.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_AM05018_MouseDown);
            // 
            // PAM05GENB
            // 
            this.ClientSize = new System.Drawing.Size(510, 658);
            this.Controls.Add(this.txt_AM05018);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblZenekon3);
            this.Controls.Add(this.lblZenekon2);
            this.Controls.Add(this.lblTantou3);
            this.Controls.Add(this.lblTantou2);
            this.Controls.Add(this.lblGenba3);
            this.Controls.Add(this.lblGenba2);
            this.Controls.Add(this.fgdAM10GBTT);
            this.Controls.Add(this.cboZenekon);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.lblProcessCompany);
            this.Controls.Add(this.txtProcessCompany);
            this.Controls.Add(this.lblQR);
            this.Controls.Add(this.txtQR);
            this.Controls.Add(this.lblMail);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAddAM10);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblTantouTel);
            this.Controls.Add(this.txtTantouTel);
            this.Controls.Add(this.lblTantou);
            this.Controls.Add(this.txtTantou);
            this.Controls.Add(this.lblTokuisaki);
            this.Controls.Add(this.txtTokuisaki);
            this.Controls.Add(this.lblZenekon);
            this.Controls.Add(this.lblTou);
            this.Controls.Add(this.txtTou);
            this.Controls.Add(this.lblGenba);
            this.Controls.Add(this.txtGenba);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtGenbaCD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PAM05GENB";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "現場マスタ";
            this.Load += new System.EventHandler(this.PAM05GENB_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgdZaishitu)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabZenpan.ResumeLayout(false);
            this.tab1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgdZenpan)).EndInit();
            this.tab2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgdAM10GBTT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows the site code or, when that is blank, the user id; the designer makes it
        /// read-only.
        /// </summary>
        private TextBoxPlus txtGenbaCD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblGenba;
        private TextBoxPlus txtGenba;
        private System.Windows.Forms.Label lblTou;
        private TextBoxPlus txtTou;
        private System.Windows.Forms.Label lblZenekon;
        private System.Windows.Forms.Label lblTokuisaki;
        private TextBoxPlus txtTokuisaki;
        private System.Windows.Forms.Label lblTantouTel;
        private TextBoxPlus txtTantouTel;
        private System.Windows.Forms.Label lblTantou;
        private TextBoxPlus txtTantou;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Page 0 is the 材質 summary, and each later page is one product named by its code.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Load renames this control to the first product code + "TabControl", and this field still
        /// refers to it afterwards.
        /// </summary>
        private System.Windows.Forms.TabControl tabZenpan;
        private System.Windows.Forms.TabPage tab2;
        /// <summary>
        /// Template checklist of 棋 names; every other 材質 sub-tab copies its items.
        /// </summary>
        private System.Windows.Forms.CheckedListBox ckbList;
        private System.Windows.Forms.Button btnImport;
        /// <summary>
        /// Grid of the first product; later products use the clones built in Load.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgdZenpan;
        private System.Windows.Forms.Button btnAddAM10;
        private System.Windows.Forms.Label lblMail;
        private TextBoxPlus txtMail;
        private System.Windows.Forms.Label lblQR;
        private TextBoxPlus txtQR;
        private System.Windows.Forms.TabPage tabPage15;
        /// <summary>
        /// Summary of the chosen product, 材質 and 棋 rows with their maker, addressed by the column
        /// names Code, HINSHU, ZAISHITU, KEI and MAKE.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgdZaishitu;
        private System.Windows.Forms.TabPage tab1;
        private System.Windows.Forms.ComboBox cboZenekon;
        private TextBoxPlus txtProcessCompany;
        private System.Windows.Forms.Label lblProcessCompany;
        /// <summary>
        /// Lists the 担当者 in _hsAM10List; the add and delete buttons keep its rows and the list's
        /// keys in step.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgdAM10GBTT;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label lblGenba2;
        private System.Windows.Forms.Label lblGenba3;
        private System.Windows.Forms.Label lblTantou2;
        private System.Windows.Forms.Label lblTantou3;
        private System.Windows.Forms.Label lblZenekon2;
        private System.Windows.Forms.Label lblZenekon3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// User management code box. Only digits can be typed in it, and btnAdd_Click saves it as
        /// AM05018 when it is not empty.
        /// </summary>
        private TextBoxPlus txt_AM05018;

        #endregion
    }
}
