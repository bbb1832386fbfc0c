/*
 * Runs the processing-data entry form for one site record, which the caller passes in through
 * AM05DC before the form loads. The constructor reads a license object through CheckEUsb and
 * enables or locks feature buttons from its bit mask and date windows. Load copies app settings
 * into the detailInput editor and fills lookup tables and combo boxes from BaseForm.ServiceApi. It
 * then continues only if the site supply master has rows, and starts new or edit mode from IsNew,
 * IsCopy and IsMerge. The button handlers read rows through detailInput.GetDetail, change them,
 * and hand the result back through detailInput's Detail_ methods.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ionic.Zip;
using VELMEDOR.NCFrameWork;

using C1.Win.C1FlexGrid;
using C1.C1Excel;
using System.Reflection;
using Ionic.Zlib;
using System.Linq;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 加工データ入力画面のクラスです。
    /// </summary>
    public partial class FDataInput : BaseForm
    {
        #region <<定数>>
        /// <summary>
        /// 加工
        /// </summary>
        private string[] _strCalCount = new string[] { "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };
        #endregion

        #region <<定数>>
        /// <summary>
        /// SE_PRIVILEGE_ENABLED
        /// </summary>
        private const int SE_PRIVILEGE_ENABLED = 0x02;
        /// <summary>
        /// TOKEN_QUERY
        /// </summary>
        private const int TOKEN_QUERY = 0x08;
        /// <summary>
        /// TOKEN_ADJUST_PRIVILEGES
        /// </summary>
        private const int TOKEN_ADJUST_PRIVILEGES = 0x20;
        /// <summary>
        /// SE_SHUTDOWN_NAME
        /// </summary>
        private const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
        /// <summary>
        /// EWX_LOGOFF
        /// </summary>
        private const int EWX_LOGOFF = 0x00;
        /// <summary>
        /// EWX_SHUTDOWN
        /// </summary>
        private const int EWX_SHUTDOWN = 0x01;
        /// <summary>
        /// EWX_REBOOT
        /// </summary>
        private const int EWX_REBOOT = 0x02;
        /// <summary>
        /// EWX_FORCE
        /// </summary>
        private const int EWX_FORCE = 0x04;
        /// <summary>
        /// EWX_POWEROFF
        /// </summary>
        private const int EWX_POWEROFF = 0x08;
        /// <summary>
        /// EWX_FORCEIFHUNG
        /// </summary>
        private const int EWX_FORCEIFHUNG = 0x10;
        #endregion
        #region <<DLL Import>>
        /// <summary>
        /// GetCurrentProcess
        /// </summary>
        /// <returns></returns>
        [DllImport("kernel32.dll", ExactSpelling = true)]
        static extern IntPtr GetCurrentProcess();

        /// <summary>
        /// OpenProcessToken
        /// </summary>
        /// <param name="h"></param>
        /// <param name="acc"></param>
        /// <param name="phtok"></param>
        /// <returns></returns>
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);

        /// <summary>
        /// LookupPrivilegeValue
        /// </summary>
        /// <param name="host"></param>
        /// <param name="name"></param>
        /// <param name="pluid"></param>
        /// <returns></returns>
        [DllImport("advapi32.dll", SetLastError = true)]
        static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);

        /// <summary>
        /// AdjustTokenPrivileges
        /// </summary>
        /// <param name="htok"></param>
        /// <param name="disall"></param>
        /// <param name="newst"></param>
        /// <param name="len"></param>
        /// <param name="prev"></param>
        /// <param name="relen"></param>
        /// <returns></returns>
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);

        /// <summary>
        /// ExitWindowsEx
        /// </summary>
        /// <param name="flg"></param>
        /// <param name="rea"></param>
        /// <returns></returns>
        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        static extern bool ExitWindowsEx(int flg, int rea);
        #endregion

        #region <<コントロール>>
        /// <summary>
        /// These control fields are read right after InitializeComponent in the constructor, so
        /// they must exist by the time it returns.
        /// </summary>
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAllClear;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRowGo;
        private System.Windows.Forms.Button btnHanNyuuryoku;
        private System.Windows.Forms.Button btnTokushuKeisan;
        private System.Windows.Forms.Button btnGetD;
        private System.Windows.Forms.Label lblTol;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblGenba;
        /// <summary>
        /// Load hands this box to detailInput as TxtTotalJyuuryou, so the detail editor, not this
        /// form, writes the total weight into it.
        /// </summary>
        private TextBoxPlus txtTol;
        /// <summary>
        /// The detail row editor that holds the real data. Load sets its option flags, and the
        /// handlers read its rows as DetailRow items through GetDetail and then call its Detail_
        /// methods.
        /// </summary>
        private DetailInput detailInput;
        /// <summary>
        /// Handed to detailInput as TxtCount, so the editor fills in the row total.
        /// </summary>
        private TextBoxPlus txtCount;
        private TextBoxPlus txtGenba;
        private System.Windows.Forms.Label lblTou;
        private TextBoxPlus txtTou;
        private System.Windows.Forms.Label lblKouku;
        private TextBoxPlus txtKouku;
        private System.Windows.Forms.Label lblKai;
        private TextBoxPlus txtBuiShou;
        private ComboBoxPlus cboKai;
        private ComboBoxPlus cboBuiDai;
        private System.Windows.Forms.Label lblBui;
        /// <summary>
        /// Enabled together with txtToki and txtBun, and only while chkHannyuuBi is checked.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpHannyuuBi;
        private TextBoxPlus txtToki;
        private TextBoxPlus txtBun;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblComment;
        private TextBoxPlus txtComment;
        /// <summary>
        /// Load cuts this grid down to its single header row and turns on free merging and owner
        /// drawing.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgdKyodoList;
        /// <summary>
        /// Enabled only when license bit 1 is set and today lies inside the license date window,
        /// with both ends included.
        /// </summary>
        private System.Windows.Forms.Button btnCAD;
        private System.Windows.Forms.Button btnSum;
        private System.Windows.Forms.Button btnSadamuShakuSum;
        private System.Windows.Forms.Button btnKakouButuSum;
        private System.Windows.Forms.Button btnMail;
        private System.Windows.Forms.Button btnFileOut;
        private System.Windows.Forms.Button btnKakouDetail;
        /// <summary>
        /// The three QR buttons share license bit 4, so they are always enabled or locked together.
        /// </summary>
        private System.Windows.Forms.Button btnDocomoQR;
        private System.Windows.Forms.Button btnAuQR;
        private System.Windows.Forms.Button btnSoftBankQR;
        private System.Windows.Forms.Label lblKakoumethod;
        private System.Windows.Forms.Label lblTantousha;
        private TextBoxPlus txtTantoushaTel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblTotalSadamuShaku;
        /// <summary>
        /// Handed to detailInput as TxtTotalSadamuShaku, so the editor writes the total length into
        /// it.
        /// </summary>
        private TextBoxPlus txtTotalSadamuShaku;
        private TextBoxPlus txtCommentCD;
        private System.Windows.Forms.TabControl tabButton;
        private System.Windows.Forms.TabPage tapZairai;
        /// <summary>
        /// Its state is copied into detailInput.GroupShow on every change. Load checks it when
        /// either the KejyouGroup or the ShowGroupList setting is "1".
        /// </summary>
        private System.Windows.Forms.CheckBox chkKejyou;
        private System.Windows.Forms.Button btnAmountDetail;
        private System.Windows.Forms.CheckBox chkCheck;
        /// <summary>
        /// Checked at load when HeaderClear is "1". It is shown only in new-entry mode.
        /// </summary>
        private System.Windows.Forms.CheckBox chkKei;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnIkkatu;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Controls whether the arrival date and time inputs can be edited. It is checked at load
        /// only for a plain edit that is not a copy.
        /// </summary>
        private System.Windows.Forms.CheckBox chkHannyuuBi;
        private System.Windows.Forms.Button btnKeiJReplace;
        private System.Windows.Forms.Button btnPaint;
        private System.Windows.Forms.Button btnRowCopy;
        private System.Windows.Forms.Button btnRowSelect;
        /// <summary>
        /// Items are the trimmed AM35002 values. The matching AM35003 code is found through
        /// _hsAM35009, and the reverse lookup goes through _hsAM35009_2.
        /// </summary>
        private ComboBoxPlus cboKakouMethod;
        /// <summary>
        /// Items are the trimmed AM10003 values of this site. _hsAM10GBTT maps each one to its
        /// AM10004 value.
        /// </summary>
        private ComboBoxPlus cboAM10GBTT;
        /// <summary>
        /// Handed to detailInput as the loss weight total. txtAD01037 is handed over as the loss
        /// length total.
        /// </summary>
        private TextBoxPlus txtAD01036;
        private TextBoxPlus txtAD01037;
        private System.Windows.Forms.Button btnRowCopyToEnd;
        private System.Windows.Forms.Label lblTantousha2;
        private System.Windows.Forms.Label lblTantousha3;
        private System.Windows.Forms.Label lblKai2;
        private System.Windows.Forms.Label lblKai3;
        private System.Windows.Forms.Label lblBui2;
        private System.Windows.Forms.Label lblBui3;
        private System.Windows.Forms.Label lblHannyuuBi2;
        private System.Windows.Forms.Label lblHannyuuBi3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Needs license bit 128 and a separate set of three dates. When it is locked, its text is
        /// also cleared.
        /// </summary>
        private System.Windows.Forms.Button btnEFU;
        private System.Windows.Forms.Panel pnlHanti;
        private System.Windows.Forms.RadioButton rbAD01040_2;
        private System.Windows.Forms.RadioButton rbAD01040_1;
        /// <summary>
        /// Load unchecks it in new-entry mode and in merge edits. A plain edit or copy keeps
        /// whatever state InitHenkou leaves.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAD01040;
        private System.Windows.Forms.Label label5;
        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// 採寸入力用コンストラクタです。
        /// </summary>
        public FDataInput()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // When CheckEUsb returns false, none of the buttons below is touched, so each keeps
            // the state the designer gave it and _nDINsubcon stays 0.
            EUsb eUsb;
            if (CheckEUsb(out eUsb))
            {
                // One lock image is shared by every locked button. It stays null if the resource
                // is missing or the lookup throws; the locked buttons are then still disabled,
                // just without an image.
                Image btnLockImage = null;
                try
                {
                    // Looks up the "UsbLock" entry in this assembly's Properties resources.
                    // GetObject returns null when no such entry exists, and the type check below
                    // then keeps the image null.
                    object bm = new System.Resources.ResourceManager(
                        "VELMEDOR.NormeVik.Properties.Resources",
                        this.GetType().Assembly).GetObject("UsbLock");
                    if (bm != null && bm is Bitmap)
                    {
                        btnLockImage = (Bitmap)bm;
                    }
                }
                catch { }

                // Kept for btnCAD_Click: a value of 1 refuses CAD import whenever the site record
                // has an empty AM05002.
                _nDINsubcon = eUsb.DINsubcon;

                // Functions is a bit mask, and each feature tests only its own bit. For example,
                // Functions = 5 passes the bit 1 and bit 4 tests and fails the 2, 8, 16 and 128
                // tests. CAD also needs LastUseDate <= today <= EndDate.
                if ((eUsb.Functions & 1) > 0 && (eUsb.LastUseDate <= DateTime.Today && DateTime.Today <= eUsb.EndDate))
                {
                    btnCAD.Enabled = true;
                }
                else
                {
                    btnCAD.Enabled = false;
                    btnCAD.BackgroundImage = btnLockImage;
                }
                // Bit 2 alone decides the amount detail button; no date is checked.
                if ((eUsb.Functions & 2) > 0)
                {
                    btnAmountDetail.Enabled = true;
                }
                else
                {
                    btnAmountDetail.Enabled = false;
                    btnAmountDetail.BackgroundImage = btnLockImage;
                }
                // Bit 4 enables or locks all three QR buttons at once.
                if ((eUsb.Functions & 4) > 0)
                {
                    btnSoftBankQR.Enabled = true;
                    btnAuQR.Enabled = true;
                    btnDocomoQR.Enabled = true;
                }
                else
                {
                    btnSoftBankQR.Enabled = false;
                    btnAuQR.Enabled = false;
                    btnDocomoQR.Enabled = false;

                    btnSoftBankQR.BackgroundImage = btnLockImage;
                    btnAuQR.BackgroundImage = btnLockImage;
                    btnDocomoQR.BackgroundImage = btnLockImage;
                }
                // Bit 8 decides the special calculation button, with no date check.
                if ((eUsb.Functions & 8) > 0)
                {
                    btnTokushuKeisan.Enabled = true;
                }
                else
                {
                    btnTokushuKeisan.Enabled = false;
                    btnTokushuKeisan.BackgroundImage = btnLockImage;
                }
                // Bit 16 decides btnHanNyuuryoku, with no date check. Bits 32 and 64 are not
                // tested anywhere in this constructor.
                if ((eUsb.Functions & 16) > 0)
                {
                    btnHanNyuuryoku.Enabled = true;
                }
                else
                {
                    btnHanNyuuryoku.Enabled = false;
                    btnHanNyuuryoku.BackgroundImage = btnLockImage;
                }
                // Needs bit 128, and today must be no earlier than both StartDatePic and
                // LastUseDatePic and no later than EndDatePic. Failing any one of these four
                // checks locks the button.
                if ((eUsb.Functions & 128) > 0 && (eUsb.StartDatePic <= DateTime.Today && eUsb.LastUseDatePic <= DateTime.Today && DateTime.Today <= eUsb.EndDatePic))
                {
                    btnEFU.Enabled = true;
                }
                else
                {
                    btnEFU.Enabled = false;
                    // Only this locked button gets Zoom layout and empty text, so the lock image
                    // is scaled to fit and no label is drawn over it. The other locked buttons
                    // keep their layout and text.
                    btnEFU.BackgroundImageLayout = ImageLayout.Zoom;
                    btnEFU.BackgroundImage = btnLockImage;
                    btnEFU.Text = "";
                }
            }
        }

        #endregion

        #region "処理Function"
        private string _strMail = "";

        #region <<フィールド>>
        /// <summary>
        /// 加工工区Ｎｏ
        /// </summary>
        private int _nKakouNo;
        /// <summary>
        /// 加工工区Ｎｏ（コピー／集計前）
        /// </summary>
        private int _nKakouNoBeforSum;
        /// <summary>
        /// 経費マスター
        /// </summary>
        private System.Collections.Hashtable _htKeiMst;
        /// <summary>
        /// 品種マスター
        /// </summary>
        private System.Collections.Hashtable _htHinsyuMst;

        /// <summary>
        /// 備考マスター
        /// </summary>
        private System.Collections.Hashtable _htBikouMst = new System.Collections.Hashtable();

        /// <summary>
        /// コピー／集計かどうか
        /// </summary>
        private bool _bIsCopy;
        /// <summary>
        /// 集計かどうか
        /// </summary>
        private bool _bIsMerge;
        /// <summary>
        /// 加工方法
        /// </summary>
        private int _nKakouMethod;

        /// <summary>
        /// 加工情報
        /// </summary>
        private VELMEDOR.DINServerObject.AM05GENBDC _am05DC;

        /// <summary>
        /// 工区一覧表[非表示]
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgdKyodoListTemp = new C1.Win.C1FlexGrid.C1FlexGrid();

        /// <summary>
        /// 形鋼マスター
        /// </summary>
        private System.Collections.Hashtable _htKeijyouMst;

        /// <summary>
        /// 予備マスター
        /// </summary>
        private System.Collections.Hashtable _htYotyouMst;

        /// <summary>
        /// テキストボックスで入っているか
        /// </summary>
        private bool _bSelected;
        /// <summary>
        /// クリアの状態か
        /// </summary>
        private bool _bClear;
        /// <summary>
        /// 土日も含むか
        /// </summary>
        private bool _bIncludeWeekend;

        /// <summary>
        /// リスト[(番手)A/B.....]
        /// </summary>
        private ArrayList _arrKakouNo = new ArrayList();
        /// <summary>
        /// リスト(検索した番手)
        /// </summary>
        private ArrayList _arrSearchKakouNo = new ArrayList();

        /// <summary>
        /// エラーチェック
        /// </summary>
        private bool _bMError;

        /// <summary>
        /// 現場供給マスター
        /// </summary>
        private System.Data.DataTable _dtGenbaKyoudoMst;

        /// <summary>
        /// Set in Load from AM05001. It is the site key for the AM43 and AM10 queries, for
        /// detailInput.GenbaCD, and for each CAD dialog.
        /// </summary>
        private string _strGenbaCD = "";
        private string _strHinsyuCD = "001";
        /// <summary>
        /// 新規登録かどうか
        /// </summary>
        private bool _bIsNew = true;
        /// <summary>
        /// 集計かどうか
        /// </summary>
        private bool _bSum;
        /// <summary>
        /// 集計 時の工事番号取込用
        /// </summary>
        private bool _bSumNewAdd;
        /// <summary>
        /// Copied from the license in the constructor. It stays 0 when CheckEUsb fails, so the CAD
        /// site restriction then never applies.
        /// </summary>
        private int _nDINsubcon;
        #region add ver4.0.921.19
        /// <summary>
        /// おまかせ材工構成削除フラグ
        /// </summary>
        private bool _bSumDel;
        #endregion
        /// <summary>
        /// 工事物件数量情報集計 その他特記事項
        /// </summary>
        private string _strCommentCD = "";
        /// <summary>
        /// 適用情報取得内部処理エラーチェック用
        /// </summary>
        private bool _bIsValidated = true;
        /// <summary>
        /// 各マスタ取得時に確認メッセージを出力するか否か
        /// </summary>
        private bool _bIsMasage = true;

        /// <summary>
        ///適用情報
        /// </summary>
        private System.Collections.Hashtable _htAM37KOPTMst;

        private bool isAddTotal;

        /// <summary>
        /// 加工方法
        /// </summary>
        private string _strKakouMethodCD = "";
        #endregion

        /// <summary>
        /// コントロール初期化の識別
        /// </summary>
        private bool _bFirstSelected = true;

        /// <summary>
        /// 一括入力のバックアップ
        /// </summary>
        private ArrayList _backlstProcessDetail = new ArrayList();

        /// <summary>
        /// 初期入荷日に自動セットする日数（入力日からX日後の入荷日がシステム日付より前の場合は、自動セットしない）
        /// </summary>
        private int _nHannyubiAddDays = 4;

        /// <summary>
        /// クリップボードコピー時上限
        /// </summary>
        private int _nMaxRowCnt = 9999;

        /// <summary>
        /// 加工情報リスト(複数CADデータ取込以外選択時に除外)
        /// </summary>
        private ArrayList _lstProcessDetailCopy = new ArrayList();

        /// <summary>
        /// 元採寸番号取得用
        /// </summary>
        private Hashtable _hsAM35009 = new Hashtable();

        /// <summary>
        /// コードで使用
        /// </summary>
        private Hashtable _hsAM35009_2 = new Hashtable();

        /// <summary>
        /// 支給条件
        /// </summary>
        private Hashtable _hsAM10GBTT = new Hashtable();

        /// <summary>
        /// 加工情報リストプロパティ(複数CADデータ取込以外選択時に除外)
        /// </summary>
        public ArrayList LstProcessDetailCopy
        {
            // Returns the list object itself, so a caller that adds to it changes this form's
            // list.
            get { return _lstProcessDetailCopy; }
            set { _lstProcessDetailCopy = value; }
        }

        /// <summary>
        /// 加工工区Ｎｏプロパティ
        /// </summary>
        public int KakouNo
        {
            get
            {
                // Load sets this to 0 for copies and merges after all its init calls, so a number
                // set before showing the form survives only in new or plain-edit mode.
                return this._nKakouNo;
            }
            set
            {
                this._nKakouNo = value;
            }
        }

        /// <summary>
        /// 加工工区Ｎｏプロパティ(集計用)
        /// </summary>
        public ArrayList KakouNoMerge
        {
            get
            {
                // Returns the form's own list, not a snapshot.
                return this._arrKakouNo;
            }
            set
            {
                this._arrKakouNo = value;
            }
        }

        /// <summary>
        /// 画面検索で選択した加工工区Ｎｏプロパティ(集計用)
        /// </summary>
        public ArrayList KakouNoSearch
        {
            get
            {
                return this._arrSearchKakouNo;
            }
            set
            {
                this._arrSearchKakouNo = value;
            }
        }

        /// <summary>
        /// 加工情報プロパティ
        /// </summary>
        public VELMEDOR.DINServerObject.AM05GENBDC AM05DC
        {
            get
            {
                // Must be set before the form loads: Load reads AM05001, AM05003 and AM05004, and
                // btnCAD_Click reads AM05002. If it is null, Load fails into its catch and closes
                // the form.
                return this._am05DC;
            }
            set
            {
                this._am05DC = value;
            }
        }

        /// <summary>
        /// 新規登録かどうかをプロパティ
        /// </summary>
        public bool IsNew
        {
            set
            {
                // Defaults to true. Load uses it to choose between new-entry setup and edit setup,
                // and btnCAD_Click uses it to choose between CadNewAdd and the overwrite
                // confirmation.
                this._bIsNew = value;
            }
            get
            {
                return this._bIsNew;
            }
        }

        /// <summary>
        /// コピー／集計かどうかをプロパティ
        /// </summary>
        public bool IsCopy
        {
            set
            {
                // In edit mode, false means a plain edit, which checks chkHannyuuBi. True makes
                // Load reset KakouNo to 0 at the end.
                this._bIsCopy = value;
            }
            get
            {
                return this._bIsCopy;
            }
        }

        /// <summary>
        /// 集計かどうかをプロパティ
        /// </summary>
        public bool IsMerge
        {
            set
            {
                // Backs _bIsMerge, not _bSum. In edit mode it unchecks chkAD01040, and it also
                // makes Load reset KakouNo to 0.
                this._bIsMerge = value;
            }
            get
            {
                return this._bIsMerge;
            }
        }

        /// <summary>
        /// 加工方法プロパティ
        /// </summary>
        public string KakouMethodCD
        {
            set
            {
                // In new-entry mode Load overwrites any value set here with "ZS".
                this._strKakouMethodCD = value;
            }
            get
            {
                return this._strKakouMethodCD;
            }
        }

        /// <summary>
        /// 絵符の並び順プロパティ(並べる項目の番号を順に並べた文字列)
        /// </summary>
        public string Jun { get; set; } = "";

        /// <summary>
        /// 絵符の並び順の降順指定プロパティ(Jun の桁ごとに 1:降順)
        /// </summary>
        public string Junban { get; set; } = "";
        #endregion

        /// <summary>
        /// 初期入力処理
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">イベント情報</param>
        private void FDatInput_Load(object sender, System.EventArgs e)
        {
            // Any exception below is logged, shown as CM99004, and followed by closing the form.
            // This covers a null AM05DC, a duplicate key in the lookup tables, or a missing table
            // name.
            try
            {
                #region <<外部ファイルより設定値を取得>>
                #region 初期入荷日に自動セットする日数
                //初期入荷日に自動セットする日数
                string strHannyubiAddDays = BaseForm.PFunc.GetSettingValue(Config.AppSettings.Settings, "HannyubiAddDays", "5");

                //初期入荷日に自動セットする日数
                this._nHannyubiAddDays = BaseForm.PFunc.StringToInt(strHannyubiAddDays, 4);
                // Keeps the day count at least 1. For example, a setting of 0 or -3 becomes 1,
                // while 7 stays 7.
                if (this._nHannyubiAddDays < 1)
                {
                    this._nHannyubiAddDays = 1;
                }
                #endregion

                #region 土日も含む
                //土日も含む
                string strIncludeWeekend = BaseForm.PFunc.GetSettingValue(Config.AppSettings.Settings, "IncludeWeekend");
                // Only the exact text "1" turns this on; "true" or " 1" leave it off.
                this._bIncludeWeekend = strIncludeWeekend == "1";

                #endregion
                #endregion

                #region<<fgdKyodoList(コンボボックス使用含む)の初期状態を作る>>

                // Leaves only row 0, which the next lines mark as mergeable, so no data rows
                // remain from the designer.
                this.fgdKyodoList.Rows.Count = 1;

                //結合フラグON
                this.fgdKyodoList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
                this.fgdKyodoList.Rows[0].AllowMerging = true;
                // OwnerDraw makes the grid raise its OwnerDrawCell event for each cell it paints.
                this.fgdKyodoList.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
                this.fgdKyodoList.Rows.DefaultSize = 20;

                // Each label's position picks its setting name. For example, "本数" sits at index 6,
                // so its value comes from ValueCopy6. The label-keyed table then goes to
                // detailInput.HtFlg.
                string[] strValueCopy = new string[] { "形状", "ﾊﾝﾁNo", "働き", "径", "材質", "切寸", "本数", "備考", "マーキング備考" };
                Hashtable htValueCopy = new Hashtable();

                // This setting and ShowGroupList below can only check chkKejyou, never uncheck it,
                // so either one set to "1" is enough.
                if (PFunc.GetSettingValue(Config.AppSettings.Settings, "KejyouGroup") == "1")
                {
                    this.chkKejyou.Checked = true;
                }
                if (PFunc.GetSettingValue(Config.AppSettings.Settings, "HatarakiJun") == "1")
                {
                    this.detailInput.HatarakiJunFlg = true;
                }
                if (PFunc.GetSettingValue(Config.AppSettings.Settings, "HanchiNoTabStop") == "1")
                {
                    this.detailInput.HantiNoFlg = true;
                }
                if (PFunc.GetSettingValue(Config.AppSettings.Settings, "BikouNoTabStop") == "1")
                {
                    this.detailInput.HonsuFlg = true;
                }
                if (PFunc.GetSettingValue(Config.AppSettings.Settings, "KyodoTabStop") == "1")
                {
                    this.detailInput.KyodoTab = true;
                }
                // Both length options go through ObjectToInt, so they arrive as integers whatever
                // the text holds.
                this.detailInput.StandardLengthOption = PFunc.ObjectToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "StandardLengthOption"));
                this.detailInput.MinStandardLength = PFunc.ObjectToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "MinStandardLength"));

                //情報表示
                if (PFunc.GetSettingValue(Config.AppSettings.Settings, "ShowGroupList") == "1")
                {
                    this.chkKejyou.Checked = true;
                }

                //ヘッダー保持
                if (PFunc.GetSettingValue(Config.AppSettings.Settings, "HeaderClear") == "1")
                {
                    this.chkKei.Checked = true;
                }

                for (int j = 0; j < strValueCopy.Length; j++)
                {
                    htValueCopy.Add(strValueCopy[j], PFunc.GetSettingValue(Config.AppSettings.Settings, "ValueCopy" + j.ToString()));
                }


                #region ver4.0.21.3
                detailInput.HtFlg = htValueCopy;
                #endregion

                // The total boxes are handed over here so detailInput can keep them up to date as
                // rows change.
                this.detailInput.TxtTotalJyuuryou = this.txtTol;
                #region 総数
                this.detailInput.TxtCount = this.txtCount;
                #endregion
                this.detailInput.TxtTotalSadamuShaku = this.txtTotalSadamuShaku;

                #region add ver4.0.21.9
                //借入材重量　数値
                this.detailInput.TxtTotalJyuuryouLoss = this.txtAD01036;
                //借入材長さ　数値
                this.detailInput.TxtTotalSadamuShakuLoss = this.txtAD01037;
                #endregion
                //重量計算時の桁数
                this.detailInput.Digitnumber = PFunc.ObjectToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "WeightPrecision"));

                //重量計算時の切り捨て切り上げ
                if (PFunc.GetSettingValue(Config.AppSettings.Settings, "WeightRound", "1") == "1")
                {
                    this.detailInput.WeightRound = true;
                }
                #region 工事情報
                // The site code is read first because every master query below is keyed by it.
                this._strGenbaCD = this._am05DC.AM05001.ToString();
                #endregion
                #region コードマスター作成
                #region <<現場供給マスター取得>>
                //現場供給マスター取得
                VELMEDOR.DINServerObject.AM43GKYODC am43File = new VELMEDOR.DINServerObject.AM43GKYODC();
                am43File.AM43001 = this._strGenbaCD;
                // The site supply master is fetched here, but it is checked only after the other
                // lookups are loaded. A site with no supply rows still pays for those queries
                // before the form closes.
                DataSet dsKyoudoMst = BaseForm.ServiceApi.GetAM43GKYOList(am43File);
                #endregion
                #region add ver4.0.21.9
                //加工方法
                DataSet dsKAKO = BaseForm.ServiceApi.GetAM35KAKOList(null);
                string cd = "";
                if (dsKAKO != null && dsKAKO.Tables.Count > 0)
                {
                    // If the DataSet has tables but none named AM35KAKO, the indexer returns null
                    // and reading Rows throws, which ends in the outer catch.
                    foreach (DataRow dr in dsKAKO.Tables["AM35KAKO"].Rows)
                    {
                        // Formatting with "{0}" only copies the trimmed AM35002 text into cd.
                        cd = string.Format("{0}", PFunc.ObjectToString(dr["AM35002"]).Trim());
                        // Fills lookups in both directions, AM35002 to AM35003 and back.
                        // Hashtable.Add throws on a duplicate key, so two rows sharing either
                        // value stop Load with CM99004.
                        _hsAM35009.Add(PFunc.ObjectToString(dr["AM35002"]).Trim(), PFunc.ObjectToString(dr["AM35003"]).Trim());
                        _hsAM35009_2.Add(PFunc.ObjectToString(dr["AM35003"]).Trim(), PFunc.ObjectToString(dr["AM35002"]).Trim());
                        // The combo shows AM35002 text. New-entry mode later finds its item
                        // through the reverse table.
                        this.cboKakouMethod.Items.Add(cd);
                    }
                }

                //支給条件
                VELMEDOR.DINServerObject.AM10GBTTDC am10File = new VELMEDOR.DINServerObject.AM10GBTTDC();
                // Supply conditions are fetched for this site only. A repeated AM10003 value
                // throws on Add, just as above.
                am10File.AM10001 = _strGenbaCD;
                dsKAKO = BaseForm.ServiceApi.GetAM10List(am10File);
                // Resets the shared temporary before it is reused for the next table.
                cd = "";
                if (dsKAKO != null && dsKAKO.Tables.Count > 0)
                {
                    foreach (DataRow dr in dsKAKO.Tables["AM10GBTT"].Rows)
                    {
                        cd = string.Format("{0}", PFunc.ObjectToString(dr["AM10003"]).Trim());
                        _hsAM10GBTT.Add(PFunc.ObjectToString(dr["AM10003"]).Trim(), PFunc.ObjectToString(dr["AM10004"]).Trim());
                        this.cboAM10GBTT.Items.Add(cd);
                    }
                }

                // A fresh table on each load. Keys join AM37001 and AM37002 with a hyphen,
                // untrimmed: for example, "A1" and "3" give "A1-3". Each value is the whole
                // DataRow.
                _htAM37KOPTMst = new System.Collections.Hashtable();
                //適用情報
                VELMEDOR.DINServerObject.AM37KOPTDC am37File = new VELMEDOR.DINServerObject.AM37KOPTDC();
                dsKAKO = BaseForm.ServiceApi.GetAM37KOPTList(am37File);
                if (dsKAKO != null && dsKAKO.Tables.Count > 0)
                {
                    foreach (DataRow dr in dsKAKO.Tables["AM37KOPT"].Rows)
                    {
                        cd = string.Format("{0}-{1}", PFunc.ObjectToString(dr["AM37001"]), PFunc.ObjectToString(dr["AM37002"]));
                        _htAM37KOPTMst.Add(cd, dr);
                    }
                }

                #endregion
                #endregion
                #endregion
                // The form goes on only if the AM43GKYO table exists and has at least one row.
                // Otherwise it sets _bMError, shows CM00175 and closes.
                if (dsKyoudoMst != null && dsKyoudoMst.Tables.Count > 0 && dsKyoudoMst.Tables["AM43GKYO"].Rows.Count > 0)
                {
                    this._dtGenbaKyoudoMst = dsKyoudoMst.Tables["AM43GKYO"];

                    #region<<情報設定>>

                    // Init runs before the site and building names and detailInput.GenbaCD are
                    // set, and GetGenbaInfo runs after them.
                    this.Init();
                    this.txtGenba.Text = this._am05DC.AM05003;
                    this.txtTou.Text = this._am05DC.AM05004;
                    this.detailInput.GenbaCD = this._strGenbaCD;
                    this.detailInput.GroupShow = this.chkKejyou.Checked;

                    #endregion

                    this.GetGenbaInfo();

                    // Edit mode relabels the clear button, turns off CausesValidation so clicking
                    // it does not validate the focused control first, and hides chkKei.
                    if (!this.IsNew)//編集
                    {
                        this.btnAllClear.Text = "クリア";
                        this.btnAllClear.CausesValidation = false;
                        this.chkKei.Visible = false;

                        // Only a plain edit checks the arrival-date box. A copy keeps it as it
                        // was, so its date inputs stay in whatever state the lines at the end of
                        // the load give.
                        if (!this.IsCopy)//通常編集
                        {
                            this.chkHannyuuBi.Checked = true;
                        }
                        this.InitHenkou();

                        // Runs after InitHenkou, so a merge always ends with chkAD01040 unchecked,
                        // whatever InitHenkou set.
                        if (this._bIsMerge)
                        {
                            this.chkAD01040.Checked = false;
                        }
                    }
                    else
                    {
                        // New-entry mode shows chkKei and keeps validation on the clear button.
                        this.btnAllClear.Text = "新規入力";
                        this.chkKei.Visible = true;
                        this.btnAllClear.CausesValidation = true;
                        this.InitGenbaKyodo();

                        // Looks up the AM35002 text whose AM35003 code is "ZS" and selects the
                        // first combo item starting with it. If no item matches, FindString gives
                        // -1 and the combo is left with no selection.
                        int nIndex = cboKakouMethod.FindString(PFunc.ObjectToString(_hsAM35009_2["ZS"]));
                        cboKakouMethod.SelectedIndex = nIndex;
                        _strKakouMethodCD = "ZS";
                        // The code "ZS" is stored and passed to detailInput even if no combo item
                        // was found.
                        detailInput.KakouHouhou = _strKakouMethodCD;

                        this.InitNewHenkou();
                        this.chkAD01040.Checked = false;
                    }
                    // Focus moves to the detail editor, which then goes to row 1, so typing starts
                    // in the first row.
                    this.ActiveControl = detailInput;
                    detailInput.Focus();
                    detailInput.Detail_RowGo(1);

                    CopyBackupFile(false);

                    // The reset comes after InitHenkou and the other init calls, so they still see
                    // the number that was passed in.
                    if (this.IsCopy || this.IsMerge)
                    {
                        this._nKakouNo = 0;
                    }
                    // Setting Checked above raises CheckedChanged only when the value actually
                    // changes. These lines make sure the date inputs match the box even when it
                    // stays unchecked.
                    this.dtpHannyuuBi.Enabled = chkHannyuuBi.Checked;
                    this.txtToki.Enabled = chkHannyuuBi.Checked;
                    this.txtBun.Enabled = chkHannyuuBi.Checked;
                }
                else
                {
                    // Marks the load as failed before the message and Close.
                    this._bMError = true;
                    this.ErrMsg = new ErrorMessage("CM00175");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Every failure goes to the exception log before the generic message is shown.
                BaseForm.Log.WriteExceptionLog(ex);
                this.ErrMsg = new ErrorMessage("CM99004");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Enter処理
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void DoEnter(System.Windows.Forms.KeyEventArgs e)
        {
            // Exceptions in Enter handling are only logged; the user sees nothing.
            try
            {
                // While the detail editor has focus, the form-level Enter handling in base.DoEnter
                // is skipped and the key is left to that editor.
                if (this.ActiveControl is DetailInput)
                {
                    return;
                }

                base.DoEnter(e);
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 情報表示にチェックが入った時
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">イベント情報</param>
        private void chkKejyou_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the editor's group display in step with the checkbox on every toggle,
            // including the ones Load makes.
            this.detailInput.GroupShow = this.chkKejyou.Checked;

        }

        /// <summary>
        /// 入荷日指定チェックが変更された時
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">イベント情報</param>
        private void chkHannyuuBi_CheckedChanged(object sender, EventArgs e)
        {
            // The date picker and both time boxes can be edited only while the box is checked.
            this.dtpHannyuuBi.Enabled = chkHannyuuBi.Checked;
            this.txtToki.Enabled = chkHannyuuBi.Checked;
            this.txtBun.Enabled = chkHannyuuBi.Checked;
        }

        #region buttonClick

        /// <summary>
        /// 一括入力
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">イベント情報</param>
        private void btnIkkatu_Click(object sender, System.EventArgs e)
        {
            // The finally block restores the cursor on every path, including exceptions.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The dialog gets the remark and shape masters and the current rows, so it can
                // offer choices based on them.
                using (PBatchInput pBatchInput = new PBatchInput())
                {
                    pBatchInput.HtBikouMst = this._htBikouMst;
                    pBatchInput.HtKeijyouMst = this._htKeijyouMst;
                    pBatchInput.InputArrayList = detailInput.GetDetail();
                    // Rows change only when the dialog returns OK; any other result leaves them as
                    // they are.
                    if (pBatchInput.ShowDialog(this) == DialogResult.OK)
                    {
                        System.Windows.Forms.Application.DoEvents();

                        // When Checkflag is true, only rows whose Check is set are changed. When
                        // it is false, every row with a shape code is changed.
                        bool Checkflag = pBatchInput.Checkflag;
                        // 1 selects pitch numbers, 3 selects marking remarks, and any other value
                        // takes the plain remark branch for each row. Only 1, 2 and 3 are followed
                        // by a Detail_ call.
                        int SelectKind = pBatchInput.SelectKind;

                        string HanchiNo = pBatchInput.Hant;
                        string Bikou = pBatchInput.Comment;
                        string MaringBikou = pBatchInput.Comment2;
                        string BikouCD = pBatchInput.CommentCD;
                        string MaringBikouCD = pBatchInput.CommentCD2;

                        ArrayList lstProcessDetail = detailInput.GetDetail();
                        for (int i = 0; i < lstProcessDetail.Count; i++)
                        {
                            DetailRow drPB = (DetailRow)lstProcessDetail[i];
                            // Rows with no shape code are skipped, but their Check flag is still
                            // cleared below.
                            if (!PFunc.IsEmpty(drPB.KeijyouCD))
                            {
                                object obj = new object();
                                if (Checkflag)
                                {
                                    if (drPB.Check)
                                    {
                                        if (SelectKind == 1 || SelectKind == 3)
                                        {
                                            // A shape code missing from _htKeijyouMst returns
                                            // null, so that row is left unchanged.
                                            obj = this._htKeijyouMst[drPB.KeijyouCD];
                                            if (obj != null)
                                            {
                                                DataRow row = (DataRow)obj;
                                                // AM33007 equal to 1 allows a pitch number, and
                                                // AM33098 equal to 1 allows a marking remark. For
                                                // example, a shape with AM33007 = 0 keeps its old
                                                // pitch number even when SelectKind is 1.
                                                int nKeisyu = PFunc.ObjectToInt(row["AM33098"]);
                                                int nChiNo = PFunc.ObjectToInt(row["AM33007"]);
                                                if (SelectKind == 1)
                                                {
                                                    if (nChiNo == 1) { drPB.HantiNo = HanchiNo; }
                                                }
                                                else if (SelectKind == 3)
                                                {
                                                    if (nKeisyu == 1)
                                                    {
                                                        drPB.CommentCD2 = MaringBikouCD;
                                                        drPB.Comment2 = MaringBikou;
                                                    }
                                                }
                                            }

                                        }
                                        else
                                        {
                                            drPB.CommentCD = BikouCD;
                                            drPB.Comment = Bikou;
                                        }
                                    }
                                }
                                else
                                {

                                    // The same shape-master rules as the checked branch, applied
                                    // without the Check filter.
                                    if (SelectKind == 1 || SelectKind == 3)
                                    {
                                        obj = this._htKeijyouMst[drPB.KeijyouCD];
                                        if (obj != null)
                                        {
                                            DataRow row = (DataRow)obj;
                                            int nKeisyu = PFunc.ObjectToInt(row["AM33098"]);
                                            int nChiNo = PFunc.ObjectToInt(row["AM33007"]);
                                            if (SelectKind == 1)
                                            {
                                                if (nChiNo == 1) { drPB.HantiNo = HanchiNo; }
                                            }
                                            else if (SelectKind == 3)
                                            {
                                                if (nKeisyu == 1)
                                                {
                                                    drPB.CommentCD2 = MaringBikouCD;
                                                    drPB.Comment2 = MaringBikou;
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        drPB.CommentCD = BikouCD;
                                        drPB.Comment = Bikou;
                                    }
                                }
                            }
                            // Every row's Check is cleared after this pass, whether or not it was
                            // changed.
                            drPB.Check = false;
                        }
                        // The chosen value, its code and Checkflag are then passed to the matching
                        // detailInput method.
                        if (SelectKind == 1)
                            detailInput.Detail_HanTi(HanchiNo, Checkflag);
                        else if (SelectKind == 2)
                            detailInput.Detail_Bikou(Bikou, BikouCD, Checkflag);
                        else if (SelectKind == 3)
                            detailInput.Detail_MaringIkkatu(MaringBikou, MaringBikouCD, Checkflag);
                    }
                    pBatchInput.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, with no message, and the cursor is still restored.
                BaseForm.Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// CADデータ取込
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">イベント情報</param>
        private void btnCAD_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;	//カーソルを待機に変更
            try
            {
                // With a DINsubcon license value of 1, a site with an empty AM05002 is refused.
                // The return still runs the finally block, so the cursor comes back.
                if (_nDINsubcon == 1 && PFunc.IsEmpty(_am05DC.AM05002))
                {
                    MessageBox.Show("このライセンスは、サンプル工業サブコン用に発行されています。CAD取込機能は、INIファイルから登録された現場のみ実行できます。手入力による現場登録では、使用できません。", MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                System.Collections.ArrayList lstProcessDetail = detailInput.GetDetail();
                int nCount = lstProcessDetail.Count;
                bool checkFlg = false;
                int checkmode = 0;

                // Stops at the first row with a shape code; one such row is enough to treat the
                // detail as non-empty.
                for (int i = 0; i < nCount; i++)
                {
                    DetailRow drPB = (DetailRow)lstProcessDetail[i];
                    if (!PFunc.IsEmpty(drPB.KeijyouCD))
                    {
                        checkFlg = true;
                        break;
                    }
                }
                // In new-entry mode CadNewAdd decides, and can set checkmode through ref; false
                // stops the import. In edit mode, existing rows trigger a Yes/No question with No
                // as the default.
                if (IsNew)
                {
                    if (!CadNewAdd(ref checkmode)) { return; }
                }
                else
                {
                    if (checkFlg)
                    {
                        this.ErrMsg = new ErrorMessage("CM00250");
                        if (DialogResult.Yes == MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            // checkmode 1 means all existing rows are cleared, but only after the
                            // preview dialog returns OK.
                            checkmode = 1;
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                // The import always reads this one fixed file path. Its full path names one file
                // for every call under Mono's MONO_IOMAP (<working folder>/C:/Temp/test.txt).
                string FullPath = Path.GetFullPath("C:\\Temp\\test.txt");
                // A missing file shows CM00003 and falls through to the focus reset at the end.
                if (File.Exists(FullPath))
                {
                    // The file is opened only to check its length, and the using block closes it
                    // before the checker and dialogs read it. An empty file shows CM00051 and
                    // stops.
                    using (FileStream f = new FileStream(FullPath, FileMode.Open, FileAccess.Read))
                    {
                        if (f.Length <= 0)
                        {
                            this.ErrMsg = new ErrorMessage("CM00051");
                            MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    // CaseSensitive makes string comparisons in the shape table tell case apart,
                    // so "ab" and "AB" no longer match. If no table comes back, the DataSet is
                    // passed on unchanged.
                    DataSet dsKeiT = BaseForm.ServiceApi.GetAM33KEIJList(null);
                    if (dsKeiT != null && dsKeiT.Tables.Count > 0)
                    {
                        dsKeiT.Tables["AM33KEIJ"].CaseSensitive = true;

                    }
                    var cCADData = new CheckCADData
                    {
                        AM33KEIJ = dsKeiT,
                        FullPath = FullPath,
                        GenbaCD = _strGenbaCD
                    };

                    // A non-empty ErrMsg from the checker is treated as a message code and shown
                    // through ErrorMessage, and the import stops.
                    cCADData.CheckCADDataLoad();

                    if (!PFunc.IsEmpty(cCADData.ErrMsg))
                    {
                        this.ErrMsg = new ErrorMessage(cCADData.ErrMsg);
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // With no error rows the preview opens directly. Otherwise the error list is
                    // shown first, and the preview opens only if the user confirms it with OK.
                    if (cCADData.RetErrDt.Rows.Count <= 0)
                    {
                        using (var pLoadCADData = new PLoadCADData())
                        {
                            pLoadCADData.AM33KEIJ = dsKeiT;
                            pLoadCADData.FullPath = FullPath;
                            pLoadCADData.GenbaCD = _strGenbaCD;
                            if (DialogResult.OK == pLoadCADData.ShowDialog(this))
                            {
                                System.Windows.Forms.Application.DoEvents();
                                // The clear happens only after the preview is accepted, so
                                // cancelling leaves the existing rows untouched.
                                if (checkmode == 1)
                                {
                                    detailInput.Detail_AllClear();
                                }
                                SetCADData(pLoadCADData);
                            }
                            pLoadCADData.Dispose();
                        }
                    }
                    else
                    {
                        DataTable dt = cCADData.RetErrDt;
                        using (var pErrorData = new PErrorData())
                        {
                            pErrorData.AM33KEIJ = dsKeiT;
                            pErrorData.FullPath = FullPath;
                            pErrorData.DtError = dt;
                            pErrorData.GenbaCD = _strGenbaCD;
                            if (DialogResult.OK == pErrorData.ShowDialog(this))
                            {
                                System.Windows.Forms.Application.DoEvents();
                                using (var pLoadCADData = new PLoadCADData())
                                {
                                    pLoadCADData.AM33KEIJ = dsKeiT;
                                    pLoadCADData.FullPath = FullPath;
                                    pLoadCADData.GenbaCD = _strGenbaCD;
                                    if (DialogResult.OK == pLoadCADData.ShowDialog(this))
                                    {
                                        System.Windows.Forms.Application.DoEvents();
                                        if (checkmode == 1)
                                        {
                                            detailInput.Detail_AllClear();
                                        }
                                        SetCADData(pLoadCADData);
                                    }
                                    pLoadCADData.Dispose();
                                }
                            }
                            pErrorData.Dispose();
                        }
                    }
                }
                else
                {
                    this.ErrMsg = new ErrorMessage("CM00003");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Runs after every path that does not return early, including the missing-file
                // message, and puts focus back on row 1.
                detailInput.Focus();
                detailInput.Detail_RowGo(1);
            }
            catch (Exception ex)
            {
                // Failures are logged without a message, and the finally block restores the
                // cursor.
                BaseForm.Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;	//カーソルを戻す
            }
        }
        #endregion
    }
}
