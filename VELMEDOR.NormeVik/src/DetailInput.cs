/*
 * Hosts a scrolling grid of ProcessDetail row controls that edits a list of DetailRow entries kept
 * in _lstProcessDetail, with list index equal to RowNo - 1. Only RowCount controls exist, and
 * SetDetailData binds them to the slice of the list that starts at the scroll bar value.
 * UserControlDetail_SET must run first: it loads the master tables through ServiceApi, hands them
 * to every row control and fills the list. ProcessCmdKey, OnKeyDown, WndProc and OnMouseWheel
 * intercept keys, wheel and scroll messages so focus moves from row to row and the window scrolls
 * when the cursor leaves the top or bottom row; wheel and scroll-bar scrolling is refused while a
 * visible row is partly filled or fails validation. After edits, inserts and deletions,
 * GetTotalJyuuryou recomputes the weight totals into summary text boxes that the host form
 * supplies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VELMEDOR.NCFrameWork;
using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// The public Detail_* methods act either on the active row held in _beforeActiveUI or on the
    /// visible row controls. EditDetail relays row-level detail requests from any row control to
    /// the host.
    /// </summary>
    public class DetailInput : UserControl
    {
        #region コンポーネント変数
        /// <summary>
        /// When false, InitDetail seeds the list from LstProcessDetailDataOld and then sets this
        /// back to true. Each preload therefore needs IsNew set to false again before the call.
        /// </summary>
        private bool _bIsNew = true;
        private NCFrameWork.ErrorMessage _errMsg;
        private NCPublicFunction _pFunc = new NCPublicFunction();
        private NCLogger _logger = NCLogger.GetInstance();
        /// <summary>
        /// _bControl and _bShift hold the modifier state of the last key seen by ProcessCmdKey.
        /// UIDetail_UItxtValidated reads _bShift to tell a backward move (Shift+Enter or Up) from a
        /// forward one.
        /// </summary>
        private bool _bControl;
        private bool _bShift;
        private string _strErrorCaption = "加工帳入力システム";
        /// <summary>
        /// Full ordered list of DetailRow entries. It stays null until UserControlDetail_SET,
        /// InitDetail or Detail_AllClear creates it, and most methods index it directly, so one of
        /// those calls must come first.
        /// </summary>
        private ArrayList _lstProcessDetail;
        private Hashtable _htHinsyuMst;
        private Hashtable _htKeiMst;
        private Hashtable _htKyoudoMst;
        /// <summary>
        /// Raw table behind _htKeijyouMst. DoEnter filters it with DataTable.Select to build the
        /// group candidate list.
        /// </summary>
        private DataTable _dtKeijyouMst;
        private Hashtable _htKeijyouMst;
        private Hashtable _htKeijyouKigouMst;
        private Hashtable _htBikouMst;
        private Hashtable _htYotyouMst;
        private string _GenbaCD = "";
        private DataTable _dtGenbaKyoudoMst;
        private string _strDefaultHinsyuCD = "";
        private DataTable _dtTekizaiMst;
        private int _befScroll;
        /// <summary>
        /// Counts WM_VSCROLL messages in pairs. WndProc raises it to 1 on one message and to 2 on
        /// the next, and its finally block then resets it to 0, so the entry-row exemption there
        /// applies only on odd-numbered messages.
        /// </summary>
        private int _ncount;
        /// <summary>
        /// Number of row controls on screen, from 1 to 10. The constructor builds this many
        /// controls before the host can set RowCount.
        /// </summary>
        private int _nRowCount = 10;
        private Hashtable _htAM37KOPTMst;
        /// <summary>
        /// Row control that last received focus through UIDetail_Enter. It starts as a detached
        /// ProcessDetail that is never added to the panel; UserControlDetail_SET replaces it with
        /// the first visible row.
        /// </summary>
        private ProcessDetail _beforeActiveUI = new ProcessDetail();
        /// <summary>
        /// Set by DoEnter and by the arrow-key handlers, and cleared at the end of
        /// UIDetail_UItxtValidated. Scrolling on validation therefore happens only when keyboard
        /// navigation caused the validation.
        /// </summary>
        private bool _bKeyMove;
        private int _UnMatchRow;
        /// <summary>
        /// InitDetail fills this with the old rows. _lstProcessDetailDataOld below is the
        /// host-supplied list and is read only when IsNew is false.
        /// </summary>
        private ArrayList _lstProcessDetailData;
        private ArrayList _lstProcessDetailDataOld;
        private string _strDefCommentCD2 = "";
        private string _strDefComment2 = "";
        private string _strHinsyuCD = "";
        private List<DetailRow> _rows = new List<DetailRow>();
        private bool _bGroupShow = true;
        private bool _bInput = true;
        private TextBoxPlus txtTotalJyuuryou;
        private TextBoxPlus txtTotalSadamuShaku;
        private TextBoxPlus txtTotalJyuuryouLoss;
        private TextBoxPlus txtTotalSadamuShakuLoss;
        private TextBoxPlus txtCount;
        /// <summary>
        /// Nine-key map handed to every row control. UserControlDetail_SET fills it with "0" for
        /// each key when the host has not supplied one.
        /// </summary>
        private Hashtable _htFlg;
        private bool _bHatarakiJunFlg;
        private bool _bHantiNoFlg;
        private bool _bHonsuFlg;
        private string _strKakouHouhou = "";
        private bool _bCheckBoxFlg;
        private bool _bKyodoTab;
        private bool _bReadOnly;
        private int _digitnumber;
        /// <summary>
        /// Taken from BaseForm.ServiceApi when the control is constructed. Every master-data call
        /// in InitMasterDataList goes through it.
        /// </summary>
        private VELMEDOR.DINServerObject.WinServiceAPI ServiceApi = BaseForm.ServiceApi;

        /// <summary>
        /// Row controls named processDetail0 to processDetailN-1. SetDetailData and
        /// InitMasterDataList look them up by those names, so the naming in the constructor and in
        /// the RowCount setter must stay identical.
        /// </summary>
        private ProcessDetail[] _details;
        /// <summary>
        /// Raised by Detail_AllClear. The next UIDetail_Enter consumes it and forces focus onto the
        /// first row.
        /// </summary>
        private bool _bClearflag;
        private int _nStandardLengthOption;
        private int _nMinStandardLength;
        /// <summary>
        /// Upper bound on the list length. Every place that appends or inserts a blank entry checks
        /// it, and keyboard scrolling stops at _nMaxRowCnt - RowCount.
        /// </summary>
        private int _nMaxRowCnt = 9999;
        private bool _bWeightRound;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.VScrollBar vsbScroll;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlDetail;
        private ProcessHeader processHeader;
        #endregion

        #region イベント
        /// <summary>
        /// 行詳細情報イベント
        /// </summary>
        public delegate void EditDetailEventHandler(object sender, DetailEventArgs e);

        /// <summary>
        /// 行詳細情報イベント
        /// </summary>
        public event EditDetailEventHandler EditDetail;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DetailInput()
        {
            // InitializeComponent sets the scroll bar Maximum to 7. The next lines replace it with
            // the default row count of 10 and build that many row controls.
            InitializeComponent();
            // The header select-all checkbox drives chkAll_Click, which marks every list entry and
            // every row control.
            processHeader.chkAll.Click += new EventHandler(chkAll_Click);
            vsbScroll.Maximum = _nRowCount;

            // Each row control is 80 pixels tall and placed at y = 80 * i, so i = 2 sits at y =
            // 160. TabIndex steps by 10 (10, 20, 30 and so on) so tab order follows screen order.
            // RowNo starts as i + 1, and elsewhere RowNo - 1 is used as the list index.
            _details = new ProcessDetail[_nRowCount];
            // Layout is suspended while the panel is emptied and refilled, so all the controls are
            // placed in one pass.
            pnlDetail.SuspendLayout();
            pnlDetail.Controls.Clear();
            for (int i = 0; i < _nRowCount; i++)
            {
                _details[i] = new ProcessDetail();
                _details[i].Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                _details[i].Location = new System.Drawing.Point(1, 80 * i);
                _details[i].MaximumSize = new System.Drawing.Size(575, 80);
                _details[i].MinimumSize = new System.Drawing.Size(575, 80);
                _details[i].Name = string.Format("processDetail{0}", i);
                _details[i].Size = new System.Drawing.Size(575, 80);
                _details[i].TabIndex = (i + 1) * 10;
                _details[i].RowNo = i + 1;
                _details[i].Input = _bInput;
                _details[i].IsRowValidated = true;
                // Row events: EditDetail is relayed to the host, UIHantiControlNext moves focus on
                // from a button, Enter enforces the fill order of rows, and UItxtValidated writes
                // edits back and scrolls.
                _details[i].EditDetail += new ProcessDetail.EditDetailEventerHandler(DetailInput_EditDetail);
                _details[i].UIHantiControlNext += new ProcessDetail.EventHandlerNext(UIDetail_UIHantiControlNext);
                _details[i].Enter += new EventHandler(UIDetail_Enter);
                _details[i].UItxtValidated += new ProcessDetail.EventHandler(UIDetail_UItxtValidated);
                pnlDetail.Controls.Add(_details[i]);
            }
            pnlDetail.ResumeLayout(false);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 芸場毎の共度マスタ
        /// </summary>
        public DataTable DtGenbaKyoudoMst
        {
            // InitMasterDataList overwrites this with a freshly loaded table, so a value set
            // before that call does not survive it.
            get { return _dtGenbaKyoudoMst; }
            set { _dtGenbaKyoudoMst = value; }
        }
        /// <summary>
        /// 狭長尺基準オプション
        /// </summary>
        public int StandardLengthOption
        {
            // Read only by GetTekizai. A value above 0 switches on the minimum standard length
            // rule, but only together with a MinStandardLength that passes its range check.
            get { return _nStandardLengthOption; }
            set { _nStandardLengthOption = value; }
        }
        /// <summary>
        /// 最低基準長さ
        /// </summary>
        public int MinStandardLength
        {
            // GetTekizai accepts this only from 3500 to 13000 in steps of 500. Any other value
            // leaves the rule off without an error.
            get { return _nMinStandardLength; }
            set { _nMinStandardLength = value; }
        }
        /// <summary>
        /// 総重量桁数
        /// </summary>
        public int Digitnumber
        {
            // Passed to DigitMarume for each summary total and copied to every row control in
            // InitMasterDataList.
            get { return _digitnumber; }
            set { _digitnumber = value; }
        }
        /// <summary>
        /// 小数第１位表示
        /// </summary>
        public bool WeightRound
        {
            get { return _bWeightRound; }
            set { _bWeightRound = value; }
        }
        /// <summary>
        /// チェックボックスフラグ
        /// </summary>
        public bool CheckBoxFlg
        {
            // When true, SetDetailData does not append a trailing blank entry after a filled last
            // entry.
            set { _bCheckBoxFlg = value; }
            get { return _bCheckBoxFlg; }
        }
        /// <summary>
        /// プロパティ本数フラグ
        /// </summary>
        public bool HonsuFlg
        {
            // When true, Enter out of TXTHONSU on the bottom row also scrolls the grid down, just
            // as TXTCOMMENT2 does.
            set { _bHonsuFlg = value; }
            get { return _bHonsuFlg; }
        }
        /// <summary>
        /// 共度番号タブ移動
        /// </summary>
        public bool KyodoTab
        {
            // KyodoTab, HantiNoFlg and HatarakiJunFlg are copied to the row controls only in
            // InitMasterDataList. A change made afterwards reaches the rows only when the masters
            // are loaded again.
            set { _bKyodoTab = value; }
            get { return _bKyodoTab; }
        }
        /// <summary>
        /// 行のグループ制御
        /// </summary>
        public bool GroupShow
        {
            // Gates the candidate list dialog that DoEnter opens from txtKeijyouCD.
            set { _bGroupShow = value; }
            get { return _bGroupShow; }
        }

        /// <summary>
        /// ハンチ№表示制御
        /// </summary>
        public bool HantiNoFlg
        {
            set { _bHantiNoFlg = value; }
            get { return _bHantiNoFlg; }
        }

        /// <summary>
        /// 更新時の旧行詳細情報
        /// </summary>
        public ArrayList LstProcessDetailDataOld
        {
            // Read by InitDetail only when IsNew is false. It must hold DetailRow entries in that
            // case.
            set { _lstProcessDetailDataOld = value; }
            get { return _lstProcessDetailDataOld; }
        }

        /// <summary>
        /// 行詳細の新規描画制御
        /// </summary>
        public bool IsNew
        {
            set { _bIsNew = value; }
            get { return _bIsNew; }
        }

        /// <summary>
        /// 働き順画面表示制御
        /// </summary>
        public bool HatarakiJunFlg
        {
            get { return _bHatarakiJunFlg; }
            set { _bHatarakiJunFlg = value; }
        }

        /// <summary>
        ///共度Lossフラグ
        /// </summary>
        public Hashtable HtFlg
        {
            // Replaced with a default map by UserControlDetail_SET when it is null at that call.
            get { return _htFlg; }
            set { _htFlg = value; }
        }

        /// <summary>
        /// 総定寸の重量サマリー表示制御
        /// </summary>
        public TextBoxPlus TxtTotalSadamuShaku
        {
            // These summary text boxes belong to the host form. Any of them may be left null, and
            // GetTotalJyuuryou then skips it.
            get { return txtTotalSadamuShaku; }
            set { txtTotalSadamuShaku = value; }
        }

        /// <summary>
        /// 総定寸Lossの重量サマリー表示制御
        /// </summary>
        public TextBoxPlus TxtTotalSadamuShakuLoss
        {
            get { return txtTotalSadamuShakuLoss; }
            set { txtTotalSadamuShakuLoss = value; }
        }


        /// <summary>
        /// 件数の重量サマリー表示制御
        /// </summary>
        public TextBoxPlus TxtCount
        {
            get { return txtCount; }
            set { txtCount = value; }
        }

        /// <summary>
        /// 総重量の重量サマリー表示制御
        /// </summary>
        public TextBoxPlus TxtTotalJyuuryou
        {
            get { return txtTotalJyuuryou; }
            set { txtTotalJyuuryou = value; }
        }

        /// <summary>
        /// 総重量Lossの重量サマリー表示制御
        /// </summary>
        public TextBoxPlus TxtTotalJyuuryouLoss
        {
            get { return txtTotalJyuuryouLoss; }
            set { txtTotalJyuuryouLoss = value; }
        }


        /// <summary>
        /// 加工方法
        /// </summary>
        public string KakouHouhou
        {
            // Pushed into the row controls on focus, key and validation events. DoEnter also uses
            // it to narrow the candidate rows by its first character and the rest of the string.
            get { return _strKakouHouhou; }
            set { _strKakouHouhou = value; }
        }

        /// <summary>
        /// 品種CD
        /// </summary>
        public string HinsyuCD
        {
            // Used as the filter for the AM33KEIJ load in InitMasterDataList and by the DoEnter
            // and decimal-key pickers, so it must be set before UserControlDetail_SET.
            get { return _strHinsyuCD; }
            set { _strHinsyuCD = value; }
        }

        /// <summary>
        /// 現場CD
        /// </summary>
        public string GenbaCD
        {
            // Key for the AM43GKYO load. If that load returns no rows, InitMasterDataList shows
            // message CM00175 and fails.
            get { return _GenbaCD; }
            set { _GenbaCD = value; }
        }

        /// <summary>
        /// 行詳細のデフォルトマーキング備考CD
        /// </summary>
        public string DefCommentCD2
        {
            // DefCommentCD2 and DefComment2 are copied into the row controls again on most key,
            // focus and validation events. A change therefore takes effect without reloading the
            // masters.
            set { _strDefCommentCD2 = value; }
            get { return _strDefCommentCD2; }
        }

        /// <summary>
        /// 行詳細のデフォルトマーキング備考
        /// </summary>
        public string DefComment2
        {
            set { _strDefComment2 = value; }
            get { return _strDefComment2; }
        }

        /// <summary>
        /// UIの入力可能制御
        /// </summary>
        [DefaultValue(true)]
        public bool Input
        {
            get { return _bInput; }
            set
            {
                // The setter pushes the value to every current row control. The RowCount setter
                // also applies _bInput to the controls it creates.
                _bInput = value;
                foreach (ProcessDetail uiDetail in _details)
                {
                    uiDetail.Input = value;
                }
            }
        }

        /// <summary>
        /// UIの読み取り専用制御
        /// </summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            set
            {
                // Applied only to the current controls. The controls that the RowCount setter
                // creates are not given this value, so set ReadOnly after RowCount.
                _bReadOnly = value;
                foreach (ProcessDetail uiDetail in _details)
                {
                    uiDetail.ReadOnly = value;
                }
            }
            get
            {
                return _bReadOnly;
            }
        }

        /// <summary>
        /// 単画面表示行数
        /// </summary>
        [DefaultValue(10)]
        public int RowCount
        {
            set
            {
                // Accepts values from 1 to 10 only; anything else throws. The whole panel is
                // rebuilt with new controls, which hold no master data until InitMasterDataList
                // runs again.
                if (value >= 1 && value <= 10)
                {
                    _nRowCount = value;
                    // Maximum stays 0 until SetDetailData recalculates it through
                    // SetScrollBarProperty.
                    vsbScroll.Maximum = 0;

                    _details = new ProcessDetail[value];
                    pnlDetail.SuspendLayout();
                    // Only the EditDetail handler is detached from the outgoing controls before
                    // the panel is cleared.
                    foreach (Control c in pnlDetail.Controls)
                    {
                        if (c is ProcessDetail)
                        {
                            ((ProcessDetail)c).EditDetail -= new ProcessDetail.EditDetailEventerHandler(DetailInput_EditDetail);
                        }
                    }
                    pnlDetail.Controls.Clear();
                    for (int i = 0; i < value; i++)
                    {
                        _details[i] = new ProcessDetail();
                        _details[i].Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                        _details[i].Location = new System.Drawing.Point(1, 80 * i);
                        _details[i].MaximumSize = new System.Drawing.Size(575, 80);
                        _details[i].MinimumSize = new System.Drawing.Size(575, 80);
                        _details[i].Name = string.Format("processDetail{0}", i);
                        _details[i].Size = new System.Drawing.Size(575, 80);
                        _details[i].TabIndex = (i + 1) * 10;
                        _details[i].Input = _bInput;
                        _details[i].RowNo = i + 1;
                        _details[i].IsRowValidated = true;
                        _details[i].EditDetail += new ProcessDetail.EditDetailEventerHandler(DetailInput_EditDetail);
                        _details[i].UIHantiControlNext += new ProcessDetail.EventHandlerNext(UIDetail_UIHantiControlNext);
                        _details[i].UItxtValidated += new ProcessDetail.EventHandler(UIDetail_UItxtValidated);
                        _details[i].Enter += new EventHandler(UIDetail_Enter);
                        pnlDetail.Controls.Add(_details[i]);
                    }
                    pnlDetail.ResumeLayout(false);
                }
                else
                {
                    throw new Exception("無効の値。");
                }
            }
            get
            {
                return _nRowCount;
            }
        }

        /// <summary>
        /// 行詳細情報
        /// </summary>
        public List<DetailRow> Rows
        {
            set
            {
                // Stores the list and widens the scroll range when it holds more than a screen.
                // For example, 15 rows with 10 visible gives Maximum 5; a null or shorter list
                // leaves Maximum unchanged.
                _rows = value;
                if (_rows != null)
                {
                    if (_rows.Count > _nRowCount)
                    {
                        vsbScroll.Maximum = _rows.Count - _nRowCount;
                    }
                }
            }
            get
            {
                return _rows;
            }
        }
        #endregion

        #region パブリック メソッド

        /// <summary>
        /// 入力データを取得
        /// </summary>
        /// <returns></returns>
        public int GetMaxCount()
        {
            // Counts entries with a non-empty KeijyouCD regardless of their position. Detail_RowGo
            // and Detail_RowCellGo use it as the last row that scrolling should reach.
            int DetailCount = 0;

            for (int fi = 0; fi < _lstProcessDetail.Count; fi++)
            {
                if (!_pFunc.IsEmpty(((DetailRow)_lstProcessDetail[fi]).KeijyouCD))
                {
                    DetailCount++;
                }
            }

            return DetailCount;
        }

        /// <summary>
        /// 入力データを取得
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            // Stricter count: both KeijyouCD and KeiCD must be filled. It feeds DetailCount on
            // every entry and the threshold of 7 in OnMouseWheel.
            int DetailCount = 0;

            for (int fi = 0; fi < _lstProcessDetail.Count; fi++)
            {
                if (!_pFunc.IsEmpty(((DetailRow)_lstProcessDetail[fi]).KeijyouCD)
                        && !_pFunc.IsEmpty(((DetailRow)_lstProcessDetail[fi]).KeiCD))
                {
                    DetailCount++;
                }
            }

            return DetailCount;
        }

        /// <summary>
        /// 明細グリッドカーソル行取得
        /// </summary>
        /// <returns></returns>
        public int GetCurrentRowNo()
        {
            // RowNo of the row control that last received focus, which is not necessarily the
            // control that has focus now.
            return _beforeActiveUI.RowNo;
        }

        /// <summary>
        /// 行詳細情報
        /// </summary>
        /// <returns></returns>
        public ArrayList GetDetail()
        {
            // Returns the live list. Changes a caller makes to it bypass the totals and the
            // redraw.
            return _lstProcessDetail;
        }
        #endregion

        #region UI EventHandle
        /// <summary>
        /// 行詳細情報イベントの中継
        /// </summary>
        private void DetailInput_EditDetail(object sender, DetailEventArgs e)
        {
            // Forwards the row's request unchanged; OnEditDetail substitutes this control as the
            // sender.
            OnEditDetail(e);
        }

        /// <summary>
        /// 画面スクロール
        /// </summary>
        private void vsbScroll_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebinds the visible rows to the slice that starts at the new value. Focus then
                // moves to the first visible row that is not fully filled, so the cursor lands on
                // the entry point. Exceptions are logged and do not escape the scroll event.
                SetDetailData(vsbScroll.Value, 0);
                for (int i = 0; i < _details.Length; i++)
                {
                    if (!_details[i].IsRowAllData)
                    {
                        _details[i].Focus();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// ＵＩヘフォーカス移動時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UIDetail_Enter(object sender, EventArgs e)
        {
            try
            {
                // 完了行前チェック
                if (!this.Validate())
                {
                    // Validation failed on the row being left. Every other row is redrawn in check
                    // mode through Detail, Detail2(true) and BCheck, and the focus change is
                    // processed no further.
                    for (int j = 0; j < _nRowCount; j++)
                    {
                        if ((ProcessDetail)sender != _details[j])
                        {
                            _details[j].Detail();
                            _details[j].Detail2(true);
                            _details[j].BCheck = true;
                        }
                    }
                    return;
                }

                // Validation passed, so check mode is switched off on all rows before going on.
                for (int j = 0; j < _nRowCount; j++)
                {
                    _details[j].Detail2(false);
                    _details[j].BCheck = false;
                }

                if (_bClearflag) //クリア処理があった場合は、一行目へフォーカスをあてる
                {
                    // The flag is used once: it is cleared before the redirect so the next Enter
                    // event proceeds normally.
                    _bClearflag = false;
                    _details[0].Focus();
                    this.ActiveControl = _details[0];
                    return;
                }

                ProcessDetail uiDetail = (ProcessDetail)sender;
                // Enforces fill order. If any row above the entered one is not fully filled, focus
                // returns to the previously active row and a Tab is simulated; for example,
                // clicking row 5 while row 3 is incomplete sends the cursor back instead of
                // leaving it on row 5.
                for (int i = 0; i < _nRowCount; i++)
                {
                    if (uiDetail == _details[i])
                    {
                        for (int j = 0; j < i; j++)
                        {
                            if (!_details[j].IsRowAllData)
                            {
                                if (_beforeActiveUI.ActiveTextBox.Visible)
                                {
                                    this.ActiveControl = _beforeActiveUI;
                                    _beforeActiveUI.ActiveTextBox.Focus();
                                    _beforeActiveUI.ActiveTextBox.SelectAll();
                                    // SendKeys queues the Tab, which is processed after this
                                    // handler returns. It arrives through ProcessCmdKey, which
                                    // treats Tab like Enter and calls DoEnter.
                                    System.Windows.Forms.SendKeys.Send("{TAB}");
                                }
                                else
                                {
                                    this.ActiveControl = _beforeActiveUI;
                                    _beforeActiveUI.Focus();
                                    System.Windows.Forms.SendKeys.Send("{TAB}");
                                }
                                // An empty Name marks the placeholder text box that SetDetailData
                                // gives to a focused blank row, so the row control itself takes
                                // focus instead.
                                if (_pFunc.IsEmpty(_beforeActiveUI.ActiveTextBox.Name))
                                {
                                    _beforeActiveUI.Focus();
                                }
                                return;
                            }
                        }
                    }
                }
                // Before the list exists there is nothing to bind, and the active row is not
                // recorded.
                if (_lstProcessDetail == null)
                {
                    return;
                }
                _beforeActiveUI = uiDetail;
                _UnMatchRow = uiDetail.RowNo;

                // PreRow gives the row access to the entry above it; RowNo 3 reads index 1, which
                // is row 2. Row 1 has no predecessor.
                if (uiDetail.RowNo >= 2)
                {
                    uiDetail.PreRow = (DetailRow)_lstProcessDetail[uiDetail.RowNo - 2];
                }

                // Only when the whole list fits on one screen, every entry's DetailCount is
                // refreshed to GetCount(). PageRowEnd becomes one more than the number of entries
                // with all six core fields filled; for example, 3 complete entries give 4.
                if (_lstProcessDetail.Count <= _nRowCount)
                {
                    #region 画面表示数が未満の場合
                    int nRowend = 1;
                    for (int i = 0; i < _lstProcessDetail.Count; i++)
                    {
                        ((DetailRow)_lstProcessDetail[i]).DetailCount = GetCount();
                        DetailRow uiProcessData = (DetailRow)_lstProcessDetail[i];
                        if (!_pFunc.IsEmpty(uiProcessData.KeijyouCD) && !_pFunc.IsEmpty(uiProcessData.KeiCD) && !_pFunc.IsEmpty(uiProcessData.KyodoCD) && !_pFunc.IsEmpty(uiProcessData.LongLength) && !_pFunc.IsEmpty(uiProcessData.Honsu) && !_pFunc.IsEmpty(uiProcessData.Weight))
                        {
                            nRowend++;
                        }
                    }

                    for (int i = 0; i < _details.Length; i++)
                    {
                        _details[i].PageRowEnd = nRowend;
                        _details[i].DefComment2 = DefComment2;
                        _details[i].DefCommentCD2 = DefCommentCD2;
                        _details[i].KakouHouhou = KakouHouhou;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// コントロールハンチが期間を持ちました場合の制御
        /// </summary>
        private void UIDetail_UIHantiControlNext(object sender)
        {
            // With Ctrl not held and a Button as sender, focus moves from the button to the next
            // control inside the active row, or to the previous one when Shift was last seen,
            // wrapping inside the row.
            if (!_bControl)
            {
                if (sender != null)
                {
                    Control c = ((Control)sender);
                    if (c is Button)
                    {
                        _beforeActiveUI.SelectNextControl(c, !_bShift, true, true, true);
                    }
                }
            }
        }

        /// <summary>
        /// 計算
        /// </summary>
        private void UIDetail_UItxtValidated(object sender, object sender2, int rowNo)
        {
            try
            {
                // sender is the row control, sender2 is the field that was validated, and rowNo is
                // the 1-based list position. The arrow-key handlers also call this directly with a
                // throwaway TextBoxPlus whose Name selects the scroll branch.
                Control uiProcessDetailTemp = ((Control)sender);
                Control txtProcessDetailTemp = ((Control)sender2);
                if (uiProcessDetailTemp is ProcessDetail)
                {
                    #region 計算、加工帳明細画面上の表示制御処理
                    ProcessDetail uiProcessDetail = (ProcessDetail)uiProcessDetailTemp;
                    // Row controls that SetDetailData has not yet bound have no Row and are
                    // ignored.
                    if (uiProcessDetail.Row == null)
                    {
                        return;
                    }

                    uiProcessDetail.KakouHouhou = KakouHouhou;
                    uiProcessDetail.DefComment2 = DefComment2;
                    uiProcessDetail.DefCommentCD2 = DefCommentCD2;

                    // An empty list, as left by Detail_AllClear before SetDetailData pads it, has
                    // no slot to write back into.
                    if (_lstProcessDetail.Count == 0)
                    {
                        return;
                    }
                    // Writes the edited entry back at rowNo - 1, so the list stays the source for
                    // totals and redraws.
                    _lstProcessDetail[rowNo - 1] = uiProcessDetail.Row;
                    // ChargeFlg marks a changed value. The totals are recomputed once per change
                    // and the flag is then cleared.
                    if (uiProcessDetail.IsRowValidated && uiProcessDetail.ChargeFlg)
                    {
                        GetTotalJyuuryou();
                        uiProcessDetail.ChargeFlg = false;
                    }

                    if (txtProcessDetailTemp is TextBoxPlus)
                    {
                        #region 上移動制御
                        // Top visible row: a backward move from txtKeijyouCD on a valid row past
                        // row 1 scrolls up by one. For example, Value 4 becomes 3, and
                        // vsbScroll_ValueChanged rebinds list rows 4 to 13 when 10 rows are
                        // visible.
                        if (uiProcessDetail == _details[0])
                        {
                            TextBoxPlus txtProcessDetail = ((TextBoxPlus)txtProcessDetailTemp);
                            if (rowNo > 1 && _bKeyMove && _bShift && txtProcessDetail.Name.ToUpper() == "TXTKEIJYOUCD"
                                && uiProcessDetail.IsRowValidated)
                            {
                                vsbScroll.Value = vsbScroll.Value - 1;
                            }
                        }
                        #endregion

                        #region 下移動制御
                        else if (uiProcessDetail == _details[RowCount - 1])
                        {
                            TextBoxPlus txtProcessDetail = ((TextBoxPlus)txtProcessDetailTemp);
                            //入力データが無い場合
                            if (rowNo == _lstProcessDetail.Count)
                            {
                                // The bottom row shows the last list entry. Once that entry is
                                // fully filled, a blank entry is appended while the list is below
                                // _nMaxRowCnt, so there is always a row to move into.
                                if (uiProcessDetail.IsRowAllData)
                                {
                                    DetailRow uiProcessData = new DetailRow();
                                    if (_lstProcessDetail.Count < _nMaxRowCnt)
                                        _lstProcessDetail.Add(uiProcessData);

                                    // The scroll range is recalculated from the new list length
                                    // before the scroll step below.
                                    SetScrollBarProperty();
                                    // Scrolls one row only for a forward Enter out of the row's
                                    // last field (TXTCOMMENT2, or TXTHONSU when HonsuFlg is on) on
                                    // a valid row, and only while Value is below _nMaxRowCnt -
                                    // RowCount.
                                    if (_bKeyMove && !_bShift
                                            && (txtProcessDetail.Name.ToUpper() == "TXTCOMMENT2"
                                                || (_bHonsuFlg && txtProcessDetail.Name.ToUpper() == "TXTHONSU")
                                               )
                                            && uiProcessDetail.IsRowValidated           //自動改行時、エラーが消える不具合の対応
                                            && vsbScroll.Value < (_nMaxRowCnt - RowCount)
                                       )
                                    {
                                        vsbScroll.Value = vsbScroll.Value + 1;
                                    }
                                }
                            }
                            else
                            {
                                // Bottom row with more entries below it: a forward Enter out of
                                // TXTCOMMENT2, out of TXTCOMMENT when TXTCOMMENT2 is read-only, or
                                // out of TXTHONSU under HonsuFlg scrolls down by one, bringing the
                                // next entry into the bottom row.
                                if (_bKeyMove && !_bShift)
                                {
                                    if (txtProcessDetail.Name.ToUpper() == "TXTCOMMENT2"
                                        || (txtProcessDetail.Name.ToUpper() == "TXTCOMMENT"
                                            && ((TextBoxPlus)uiProcessDetail.Controls.Find("TXTCOMMENT2", true)[0]).ReadOnly)
                                        || (_bHonsuFlg && txtProcessDetail.Name.ToUpper() == "TXTHONSU")
                                       )
                                    {
                                        if (uiProcessDetail.IsRowValidated && !(vsbScroll.Value >= (_nMaxRowCnt - RowCount)))
                                        {
                                            vsbScroll.Value = vsbScroll.Value + 1;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                // Reached only when no early return or exception occurs. The flag is consumed
                // here, so a later validation caused by a mouse click does not scroll.
                _bKeyMove = false;

            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// エンター、上下キー押下時の制御
        /// </summary>
        private void DoEnter(KeyEventArgs e)
        {
            // Also called for Tab and Shift+Tab from ProcessCmdKey. Their KeyCode is Tab, so they
            // skip the group picker and only perform the focus move.
            try
            {
                if (this.ActiveControl is ProcessDetail)
                {
                    #region 形状グループ番号選択画面表示
                    ProcessDetail uiProcessDetail = ((ProcessDetail)(this.ActiveControl));


                    // The group picker opens only for Enter (not Tab) in txtKeijyouCD, when the
                    // typed code differs from KeijyouChange and the box is editable.
                    if (_bGroupShow && e.KeyCode == Keys.Return && uiProcessDetail.ActiveControl.Name == "txtKeijyouCD")
                    {
                        TextBoxPlus txt = (TextBoxPlus)uiProcessDetail.ActiveControl;
                        if (uiProcessDetail.KeijyouCD != uiProcessDetail.KeijyouChange && !txt.ReadOnly)
                        {
                            //スクリーンの高さを取得する
                            int iMaxScreenHeight = Screen.GetWorkingArea(this).Height;
                            // Screen-relative y is the sum of Location.Y over three parent levels,
                            // the row and the text box, plus 50 pixels to place the popup below
                            // the field.
                            int y = uiProcessDetail.Parent.Parent.Parent.Location.Y + uiProcessDetail.Parent.Parent.Location.Y +
                                     uiProcessDetail.Parent.Location.Y + uiProcessDetail.Location.Y + uiProcessDetail.ActiveControl.Location.Y + 50;

                            // If a 202-pixel popup would pass the bottom of the working area, the
                            // expression reduces to y - 221. For example, y = 700 with a height of
                            // 800 gives 479.
                            if (y + 202 > iMaxScreenHeight)
                            {
                                y = iMaxScreenHeight - 202 - 80 + (80 - iMaxScreenHeight + y) - 19;
                            }

                            Point pt = new System.Drawing.Point(uiProcessDetail.Parent.Parent.Parent.Location.X + uiProcessDetail.Parent.Parent.Location.X +
                                                                uiProcessDetail.Parent.Location.X + uiProcessDetail.Location.X + uiProcessDetail.ActiveControl.Location.X + 5, y);

                            DataRow drProcessData = null;
                            // Codes that are not in _htKeijyouMst skip the picker entirely.
                            drProcessData = (DataRow)_htKeijyouMst[uiProcessDetail.KeijyouCD];
                            if (drProcessData != null)
                            {
                                bool bFlg = false;
                                string strFilter = "";

                                //加工方法で絞り込み
                                string strKakouKigou = "";
                                // A KakouHouhou of two or more characters matches AM33005 against
                                // its first character or the rest; "ABC" allows 'A' or 'BC'. A
                                // shorter value must match as a whole. Rows whose AM33005 is null
                                // or blank pass either way.
                                if (_strKakouHouhou.Length > 1)
                                {
                                    strKakouKigou = "(AM33005 = '" + _strKakouHouhou.Substring(0, 1) + "' OR AM33005 = '" + _strKakouHouhou.Substring(1) + "' OR AM33005 IS NULL OR TRIM(AM33005) ='' ) ";
                                }
                                else
                                {
                                    strKakouKigou = "(AM33005 = '" + _strKakouHouhou + "' OR AM33005 IS NULL OR TRIM(AM33005) ='' ) ";
                                }

                                // Without an AM33091 value the entry belongs to no group, so no
                                // picker is shown.
                                if (_pFunc.IsEmpty(_pFunc.ObjectToString(drProcessData["AM33091"])))
                                {
                                    bFlg = true;
                                }
                                else
                                {
                                    strFilter = " = '" + _pFunc.ObjectToString(drProcessData["AM33091"]) + "'";
                                }
                                if (!bFlg)
                                {

                                    string sort = "AM33001";

                                    // Candidates share the AM33091 value, carry the current
                                    // HinsyuCD in AM33006, AM33089 or AM33090, and are sorted by
                                    // AM33001.
                                    string strFilter2 = string.Format("({0})  AND ( AM33006 = '{1}' OR AM33089 = '{2}' OR AM33090 = '{3}' ) AND AM33091 {4} ",
                                                                                                        strKakouKigou,
                                                                                                        _strHinsyuCD,
                                                                                                        _strHinsyuCD,
                                                                                                        _strHinsyuCD,
                                                                                                        strFilter);
                                    DataRow[] drProcessDatas = _dtKeijyouMst.Select(strFilter2, sort);
                                    // A choice is needed only with two or more candidates. OK
                                    // writes the chosen code back to the row; cancelling keeps the
                                    // typed code.
                                    if (drProcessDatas.Length > 1)
                                    {
                                        using (PShapeGroupList pGroupShapeList = new PShapeGroupList(uiProcessDetail.KeijyouCD, pt))
                                        {
                                            pGroupShapeList.KeijyouRow = drProcessDatas;
                                            if (DialogResult.OK == pGroupShapeList.ShowDialog(this))
                                            {
                                                uiProcessDetail.KeijyouCD = pGroupShapeList.KeijyouCD;
                                            }
                                            pGroupShapeList.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    // Marks the validation that the coming focus move triggers as keyboard-driven,
                    // for UIDetail_UItxtValidated.
                    _bKeyMove = true;
                    // With Ctrl held, no focus move happens.
                    if (!e.Control)
                    {
                        // A forward move out of a blank row is swallowed, so the cursor cannot run
                        // past the first empty row; Shift still allows moving back.
                        if (uiProcessDetail.IsRowBlank && !e.Shift)
                        {
                            return;
                        }

                        // The first row moving back and the last row moving forward wrap within
                        // their own fields instead of leaving the row.
                        if (uiProcessDetail.Name == _details[0].Name && e.Shift)
                        {
                            uiProcessDetail.SelectNextControl(uiProcessDetail.ActiveControl, !e.Shift, true, true, true);
                        }
                        // 下キー押した時
                        else if (uiProcessDetail.Name == _details[RowCount - 1].Name && !e.Shift)
                        {
                            uiProcessDetail.SelectNextControl(uiProcessDetail.ActiveControl, !e.Shift, true, true, true);
                        }
                        else if (!uiProcessDetail.SelectNextControl(uiProcessDetail.ActiveControl, !e.Shift, true, true, false))
                        {
                            this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
            }
        }
        #endregion

        #region プロテクト イベント
        /// <summary>
        /// 行詳細情報イベント発行
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnEditDetail(DetailEventArgs e)
        {
            #region
            // The sender becomes this control, so the host sees the grid rather than the
            // individual row.
            if (EditDetail != null)
                EditDetail(this, e);
            #endregion
        }

        /// <summary>
        /// キーボード入力制御
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Without Shift, the active row first receives the current DefComment2, DefCommentCD2
            // and KakouHouhou values.
            if (!e.Shift)
            {
                if (ActiveControl is ProcessDetail)
                {
                    ProcessDetail uiProcessDetail = ((ProcessDetail)(this.ActiveControl));
                    uiProcessDetail.DefComment2 = DefComment2;
                    uiProcessDetail.DefCommentCD2 = DefCommentCD2;
                    uiProcessDetail.KakouHouhou = KakouHouhou;
                }

                switch (e.KeyCode)
                {
                    case Keys.Up:
                        #region 上キー
                        //【アクティブ】
                        if (this.ActiveControl is ProcessDetail)
                        {
                            ProcessDetail uiProcessDetail = ((ProcessDetail)(this.ActiveControl));

                            //【形状】
                            if (uiProcessDetail.ActiveTextBox.Name.ToUpper() == "TXTKEIJYOUCD")
                            {
                                //第一行の場合
                                if (uiProcessDetail == _details[0])
                                {
                                    // Up from txtKeijyouCD on the top row: a temporary box named
                                    // txtKeijyouCD, together with _bKeyMove and _bShift,
                                    // reproduces the backward case in UIDetail_UItxtValidated,
                                    // which scrolls up by one when the row number is above 1.
                                    TextBoxPlus txtTemp = new TextBoxPlus();
                                    txtTemp.Name = "txtKeijyouCD";
                                    _bKeyMove = true;
                                    _bShift = true;
                                    UIDetail_UItxtValidated(uiProcessDetail, txtTemp, uiProcessDetail.Row.RowNo);
                                    uiProcessDetail.ActiveTextBox.SelectAll();
                                    e.Handled = true;
                                }
                                else
                                {
                                    // On any other row, focus goes to the control one slot above,
                                    // and UIDetail_Enter then records it as active.
                                    for (int i = 0; i < _details.Length; i++)
                                    {
                                        if (uiProcessDetail == _details[i])
                                        {
                                            _details[i - 1].Focus();
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Outside txtKeijyouCD, Up becomes Shift+Enter, which comes back
                                // through ProcessCmdKey as a backward move.
                                SendKeys.Send("+{ENTER}");
                            }
                        }
                        break;
                    #endregion
                    case Keys.Down:
                        #region 下キー
                        //【アクティブ】
                        if (this.ActiveControl is ProcessDetail)
                        {
                            ProcessDetail uiProcessDetail = ((ProcessDetail)(this.ActiveControl));
                            //【形状】
                            if (uiProcessDetail.ActiveTextBox.Name.ToUpper() == "TXTKEIJYOUCD")
                            {
                                //最終行の場合
                                if (uiProcessDetail == _details[RowCount - 1])
                                {
                                    // Down on the bottom row: the fake TXTCOMMENT2 name selects
                                    // the scroll-down branch. ProcessCmdKey has already set
                                    // _bShift to false for this key.
                                    TextBoxPlus txtTemp = new TextBoxPlus();
                                    txtTemp.Name = "TXTCOMMENT2";
                                    _bKeyMove = true;
                                    UIDetail_UItxtValidated(uiProcessDetail, txtTemp, uiProcessDetail.Row.RowNo);
                                    uiProcessDetail.ActiveTextBox.SelectAll();
                                    e.Handled = true;
                                }
                                else
                                {
                                    // On other rows, Down moves focus forward to the next row
                                    // control in this container.
                                    this.SelectNextControl(this.ActiveControl, true, true, true, false);
                                }
                            }
                            else
                            {
                                // Elsewhere Down becomes Enter, so it follows the same path as a
                                // forward move.
                                SendKeys.Send("{ENTER}");
                            }
                        }
                        break;
                    #endregion
                    case Keys.Enter:
                        #region エンター
                        DoEnter(e);
                        break;
                    #endregion
                    default:
                        #region デフォルト
                        base.OnKeyDown(e);
                        break;
                        #endregion
                }
            }
            else
            {
                // With Shift, leaving txtKei sets KyodoTabNG on the row, and Enter is the only key
                // treated as navigation here.
                if (this.ActiveControl is ProcessDetail)
                {
                    ProcessDetail uiProcessDetail = ((ProcessDetail)(this.ActiveControl));
                    if (uiProcessDetail.ActiveControl.Name == "txtKei")
                    {
                        uiProcessDetail.KyodoTabNG = true;
                    }
                }

                if (e.KeyCode == Keys.Enter)
                {
                    DoEnter(e);
                }
                else
                {
                    base.OnKeyDown(e);
                }
            }
        }

        /// <summary>
        /// キーボード入力制御
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Runs before the focused text box sees the key, so the keys handled here and answered
            // with true never reach that box.
            try
            {
                KeyEventArgs e = new KeyEventArgs(keyData);

                // Shift or Up while in txtKei flags KyodoTabNG on the row. Processing then
                // continues to the Tab, arrow and Enter handling below.
                if (e.Shift || e.KeyCode == Keys.Up)
                {
                    if (this.ActiveControl is ProcessDetail)
                    {
                        ProcessDetail uiProcessDetail = ((ProcessDetail)(this.ActiveControl));
                        if (uiProcessDetail.ActiveControl != null)
                        {
                            if (uiProcessDetail.ActiveControl.Name == "txtKei")
                            {
                                uiProcessDetail.KyodoTabNG = true;
                            }
                        }
                    }
                }

                else if (e.KeyCode == Keys.Decimal)
                {
                    // The keypad decimal key opens a picker instead of typing: the list picker for
                    // txtKeijyouCD and the comment picker for the comment fields. The key is
                    // consumed whichever field is active.
                    if (this.ActiveControl is ProcessDetail)
                    {
                        ProcessDetail uiProcessDetail = ((ProcessDetail)(this.ActiveControl));
                        TextBoxPlus txtProcessDetail;
                        if (uiProcessDetail.ActiveControl.Name == "txtKeijyouCD")
                        {
                            txtProcessDetail = ((TextBoxPlus)uiProcessDetail.ActiveControl);
                            if (!txtProcessDetail.ReadOnly)
                            {
                                // The picker starts from the typed text, the current HinsyuCD and
                                // KakouHouhou. After it closes, focus moves on to the next field
                                // whether or not OK was chosen.
                                using (PShapeList pShapeList = new PShapeList(txtProcessDetail.Text, _strHinsyuCD, _strKakouHouhou, "FDataInput"))
                                {
                                    if (DialogResult.OK == pShapeList.ShowDialog(this))
                                    {
                                        txtProcessDetail.Text = pShapeList.KeijyouCD;
                                    }
                                    pShapeList.Dispose();
                                    uiProcessDetail.SelectNextControl(uiProcessDetail.ActiveControl, true, true, true, false);
                                }
                            }
                        }
                        else if (uiProcessDetail.ActiveControl.Name == "txtCommentCD" ||
                            uiProcessDetail.ActiveControl.Name == "txtCommentCD2" ||
                            uiProcessDetail.ActiveControl.Name == "txtComment" ||
                            uiProcessDetail.ActiveControl.Name == "txtComment2")
                        {
                            int KubunCode = 0;
                            txtProcessDetail = ((TextBoxPlus)uiProcessDetail.ActiveControl);
                            if (!txtProcessDetail.ReadOnly)
                            {
                                // KubunCode 3 serves CommentCD and Comment, and 4 serves
                                // CommentCD2 and Comment2. The chosen pair is written to the
                                // matching row properties.
                                if (txtProcessDetail.Name == "txtCommentCD" || txtProcessDetail.Name == "txtComment")
                                {
                                    KubunCode = 3;
                                }
                                else
                                {
                                    KubunCode = 4;
                                }
                                using (PComment pComment = new PComment(KubunCode))
                                {
                                    if (DialogResult.OK == pComment.ShowDialog(this))
                                    {
                                        if (KubunCode == 3)
                                        {
                                            uiProcessDetail.CommentCD = pComment.CommentCD;
                                            uiProcessDetail.Comment = pComment.Comment;
                                        }
                                        else
                                        {
                                            uiProcessDetail.CommentCD2 = pComment.CommentCD;
                                            uiProcessDetail.Comment2 = pComment.Comment;
                                        }
                                    }
                                    pComment.Dispose();
                                }
                            }
                        }
                    }
                    return true;
                }

                // The modifier state is recorded for every key that gets past the decimal branch,
                // so the later handlers know the direction.
                _bShift = e.Shift;
                _bControl = e.Control;

                // Tab and Shift+Tab are redirected to DoEnter and consumed, so they follow the
                // same row-aware navigation as Enter.
                if (e.KeyCode == Keys.Tab)
                {
                    DoEnter(e);
                    return true;
                }

                // Arrow and Enter keys go to OnKeyDown directly and are consumed, bypassing the
                // text box's own handling.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
                {
                    OnKeyDown(e);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, and the key then falls through to default processing.
                _logger.WriteExceptionLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows メッセージ オーバーライド
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                // Only scroll-bar messages are guarded; the scroll goes ahead only when no visible
                // row is partly filled and the form validates.
                if (m.Msg == CmConst.WM_VSCROLL)
                {
                    bool flag = true;
                    _ncount = _ncount + 1;

                    // flag turns false if any visible row is neither blank nor fully filled, for
                    // example a row where only KeijyouCD has been typed.
                    for (int i = 0; i < _nRowCount; i++)
                    {
                        if (!_details[i].IsRowBlank && !_details[i].IsRowAllData)
                        {
                            flag = false;
                        }
                    }

                    if (this.ActiveControl is ProcessDetail)
                    {
                        ProcessDetail row = (ProcessDetail)(this.ActiveControl);
                        // Exemption for the entry row just past the counted entries (not row 1):
                        // on odd-numbered messages only that row's IsRowValidated2 decides.
                        if (row.RowNo == row.Row.DetailCount + 1 && row.RowNo > 1 && _ncount == 1)
                        {
                            if (!row.IsRowValidated2)
                            {
                                //防止闪烁
                                _beforeActiveUI.ActiveTextBox.Focus();
                                _beforeActiveUI.ActiveTextBox.SelectAll();
                                // Returning skips base.WndProc, so the scroll message is dropped
                                // and the grid does not move; focus has been put back in the field
                                // that was active.
                                return;
                            }
                        }
                        else
                        {
                            if (!flag || !this.Validate())
                            {
                                //防止闪烁
                                _beforeActiveUI.ActiveTextBox.Focus();
                                _beforeActiveUI.ActiveTextBox.SelectAll();
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (!flag || !this.Validate())
                        {
                            //防止闪烁
                            _beforeActiveUI.ActiveTextBox.Focus();
                            _beforeActiveUI.ActiveTextBox.SelectAll();
                            return;
                        }
                    }

                }
            }
            catch
            {

            }
            finally
            {
                // The finally block also runs on the early returns, so the counter cycles 0, 1,
                // then 2 and back to 0 whatever the outcome.
                if (_ncount >= 2)
                {
                    _ncount = 0;
                }
            }
            // Exceptions are discarded by the empty catch, and the message still reaches the base
            // handler.
            base.WndProc(ref m);
        }
        #endregion

        #region マウスホイールのコントロール
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            #region
            try
            {
                // Applies the same guard as WndProc before any wheel scrolling.
                bool flag = true;

                for (int i = 0; i < _nRowCount; i++)
                {
                    if (!_details[i].IsRowBlank && !_details[i].IsRowAllData)
                    {
                        flag = false;
                    }
                }

                if (this.ActiveControl is ProcessDetail)
                {
                    ProcessDetail row = (ProcessDetail)(this.ActiveControl);
                    // For the entry row, an upward wheel is judged only by IsRowValidated2. A
                    // downward wheel, or any other row, needs every visible row complete or blank
                    // and Validate to pass.
                    if (row.RowNo == row.Row.DetailCount + 1 && row.RowNo > 1 && e.Delta > 0)
                    {
                        if (!row.IsRowValidated2)
                        {
                            //防止闪烁
                            _beforeActiveUI.ActiveTextBox.Focus();
                            _beforeActiveUI.ActiveTextBox.SelectAll();
                            // An early return also skips base.OnMouseWheel.
                            return;
                        }
                    }
                    else
                    {
                        if (!flag || !this.Validate())
                        {
                            //防止闪烁
                            _beforeActiveUI.ActiveTextBox.Focus();
                            _beforeActiveUI.ActiveTextBox.SelectAll();
                            return;
                        }
                    }
                }
                else
                {
                    if (!flag || !this.Validate())
                    {
                        //防止闪烁
                        _beforeActiveUI.ActiveTextBox.Focus();
                        _beforeActiveUI.ActiveTextBox.SelectAll();
                        return;
                    }
                }


                // One row per wheel event, whatever the size of Delta.
                if (e.Delta > 0) //鼠标向上滚动
                {
                    if (vsbScroll.Value > 0)
                    {
                        vsbScroll.Value--;
                    }
                }
                else if (e.Delta < 0) //鼠标向下滚动
                {
                    // Downward steps need Value ≤ Maximum - LargeChange and at least 7 entries
                    // with both KeijyouCD and KeiCD. For example, 20 entries (Maximum 19) with 10
                    // visible rows allow steps while Value ≤ 9. Each step raises ValueChanged,
                    // which rebinds the rows.
                    if (vsbScroll.Value <= (vsbScroll.Maximum - vsbScroll.LargeChange) && GetCount()>= 7)
                    {
                        vsbScroll.Value++;
                    }
                }
            }
            catch
            {

            }
            base.OnMouseWheel(e);
            #endregion
        }
        #endregion

        #region 行詳細削除制御

        /// <summary>
        /// 行削除制御
        /// </summary>
        private void DeleteMRowData()
        {
            // Removes every checked entry and clears Check on all entries. j advances only past
            // kept entries, because a removal shifts the next entry into slot j.
            int j = 0;
            while (j < _lstProcessDetail.Count)
            {
                DetailRow item = (DetailRow)_lstProcessDetail[j];
                if (item.Check)
                {
                    item.Check = false;
                    _lstProcessDetail.Remove(item);
                }
                else
                {
                    item.Check = false;
                    j++;
                }
            }

            GetTotalJyuuryou();

            // If the window now starts past the last full screen (Count - RowCount), it is pulled
            // back. For example, Count 12, RowCount 10 and Value 4 fail both tests, so Value
            // becomes 2. Changing Value redraws through vsbScroll_ValueChanged; otherwise
            // SetDetailData redraws directly.
            if (vsbScroll.Value > 0)
            {
                if (vsbScroll.Value > _lstProcessDetail.Count - _nRowCount)
                {
                    if ((_lstProcessDetail.Count - _nRowCount) >= (vsbScroll.Value - 1))
                    {
                        vsbScroll.Value = vsbScroll.Value - 1;
                    }
                    else if ((_lstProcessDetail.Count - _nRowCount) <= 0)
                    {
                        vsbScroll.Value = 0;
                    }
                    else
                    {
                        vsbScroll.Value = _lstProcessDetail.Count - _nRowCount;
                    }
                }
                else
                {
                    SetDetailData(vsbScroll.Value, 0);
                }
            }
            else
            {
                SetDetailData(vsbScroll.Value, 0);
            }

            // Same PageRowEnd rule as in UIDetail_Enter: one more than the number of fully filled
            // entries, applied only when the list fits on one screen.
            if (_lstProcessDetail.Count <= _nRowCount)
            {
                #region 行詳細数＜＝画面表示数の場合
                int nRowend = 1;
                for (int i = 0; i < _lstProcessDetail.Count; i++)
                {
                    DetailRow uiProcessData = (DetailRow)_lstProcessDetail[i];
                    if (!_pFunc.IsEmpty(uiProcessData.KeijyouCD) && !_pFunc.IsEmpty(uiProcessData.KeiCD) && !_pFunc.IsEmpty(uiProcessData.KyodoCD) && !_pFunc.IsEmpty(uiProcessData.LongLength) && !_pFunc.IsEmpty(uiProcessData.Honsu) && !_pFunc.IsEmpty(uiProcessData.Weight))
                    {
                        nRowend++;
                    }
                }

                for (int i = 0; i < _details.Length; i++)
                {
                    _details[i].PageRowEnd = nRowend;
                    _details[i].DefComment2 = DefComment2;
                    _details[i].DefCommentCD2 = DefCommentCD2;
                    _details[i].KakouHouhou = KakouHouhou;
                }
                #endregion
            }

            // 品種の一番下を消した時抜けてしまうため
            if (_beforeActiveUI != null)
            {
                // If the active row now shows an empty entry, focus goes to the first visible row
                // that is neither valid nor blank, or else to the first visible row with a
                // KeijyouCD.
                if (_pFunc.IsEmpty(_beforeActiveUI.Row.KeijyouCD))
                {
                    for (int i = 0; i < _details.Length; i++)
                    {
                        if (!_details[i].IsRowValidated && !_details[i].IsRowBlank)
                        {
                            _beforeActiveUI = _details[i];
                            _details[i].Focus();
                            ((TextBoxPlus)_details[i].Controls.Find("txtKeijyouCD", true)[0]).Focus();
                            return;
                        }
                    }

                    for (int i = 0; i < _details.Length; i++)
                    {
                        if (!_pFunc.IsEmpty(_details[i].Row.KeijyouCD))
                        {
                            _beforeActiveUI = _details[i];
                            _details[i].Focus();
                            ((TextBoxPlus)_details[i].Controls.Find("txtKeijyouCD", true)[0]).Focus();
                            return;
                        }
                    }

                }
                else
                {

                    // Otherwise an invalid non-blank row still takes focus; if there is none,
                    // focus returns to the active row.
                    for (int i = 0; i < _details.Length; i++)
                    {
                        if (!_details[i].IsRowValidated && !_details[i].IsRowBlank)
                        {
                            _beforeActiveUI = _details[i];
                            _details[i].Focus();
                            ((TextBoxPlus)_details[i].Controls.Find("txtKeijyouCD", true)[0]).Focus();
                            return;
                        }
                    }

                    _beforeActiveUI.Focus();
                }
            }

        }

        /// <summary>
        /// 行削除制御
        /// </summary>
        /// <param name="uiDetailInput"></param>
        private void DeleteRowData(ProcessDetail uiDetailInput)
        {
            // rowNo is the list index that this control shows. The removal shifts later entries
            // up, so after the redraw the same control shows the following entry.
            int rowNo = uiDetailInput.RowNo - 1;
            if (rowNo >= 0)
            {
                _lstProcessDetail.RemoveAt(rowNo);
                GetTotalJyuuryou();

                if (vsbScroll.Value > 0)
                {
                    //入力状態に応じで、画面上の表示を設定する。
                    if (vsbScroll.Value > _lstProcessDetail.Count - RowCount)
                    {
                        // A window that now starts past the last full screen is pulled back one
                        // row, and the ValueChanged handler redraws it.
                        vsbScroll.Value = vsbScroll.Value - 1;
                    }
                    else
                    {
                        SetDetailData(vsbScroll.Value, 0);
                    }
                }
                else
                {
                    SetDetailData(vsbScroll.Value, 0);
                }
            }

            // Recomputes PageRowEnd and pushes the defaults, as DeleteMRowData does.
            if (_lstProcessDetail.Count <= _nRowCount)
            {
                #region 行詳細数＜＝画面表示数の場合
                int nRowend = 1;
                for (int i = 0; i < _lstProcessDetail.Count; i++)
                {
                    DetailRow uiProcessData = (DetailRow)_lstProcessDetail[i];
                    if (!_pFunc.IsEmpty(uiProcessData.KeijyouCD) && !_pFunc.IsEmpty(uiProcessData.KeiCD) && !_pFunc.IsEmpty(uiProcessData.KyodoCD) && !_pFunc.IsEmpty(uiProcessData.LongLength) && !_pFunc.IsEmpty(uiProcessData.Honsu) && !_pFunc.IsEmpty(uiProcessData.Weight))
                    {
                        nRowend++;
                    }
                }

                for (int i = 0; i < _details.Length; i++)
                {
                    _details[i].PageRowEnd = nRowend;
                    _details[i].DefComment2 = DefComment2;
                    _details[i].DefCommentCD2 = DefCommentCD2;
                    _details[i].KakouHouhou = KakouHouhou;
                }
                #endregion
            }
            ((TextBoxPlus)uiDetailInput.Controls.Find("txtKeijyouCD", true)[0]).Focus();
        }
        #endregion

        #region 画面表示数日に応じて表示制御

        /// <summary>
        /// 画面スクロール情報
        /// </summary>
        /// <param name="nOffset"></param>
        /// <param name="nUnMatchRow"></param>
        public void SetDetailData(int nOffset, int nUnMatchRow)
        {
            // nOffset is the list index shown in the top visible row.
            _befScroll = nOffset;
            //表示しない行詳細のデータ削除
            for (int i = 0; i < 1000; i++)
            {
                // Trims trailing blank entries while the list is longer than a screen: the last
                // entry is removed as long as it and the entry before it both lack a KeijyouCD,
                // which leaves at most one trailing blank. For example, 14 entries with 12 to 14
                // blank and 11 filled drop to 12. The loop is capped at 1000 passes.
                int iCnt = _lstProcessDetail.Count;
                if (iCnt > RowCount)
                {
                    DetailRow uiProcessData1 = (DetailRow)_lstProcessDetail[iCnt - 1];
                    DetailRow uiProcessData2 = (DetailRow)_lstProcessDetail[iCnt - 2];
                    if (!_pFunc.IsEmpty(uiProcessData1.KeijyouCD) || !_pFunc.IsEmpty(uiProcessData2.KeijyouCD))
                    {
                        break;
                    }
                    _lstProcessDetail.RemoveAt(iCnt - 1);
                }
            }

            //行詳細データを生成する
            for (int i = 0; i < RowCount; i++)
            {
                // Pads a short list with blank entries up to RowCount, so every visible row has an
                // entry to bind.
                DetailRow uiProcessData = new DetailRow();
                if (_lstProcessDetail.Count < RowCount)
                {
                    _lstProcessDetail.Add(uiProcessData);
                }
            }

            //最終行の行詳細にデータが入っているかどうか
            bool bFlg = false;
            // bFlg becomes true when entry RowCount - 1, the bottom of the first screen, has no
            // KeijyouCD. Otherwise that entry's HantiNo is left-padded to two characters with '0',
            // so "5" becomes "05".
            for (int i = 0; i < _lstProcessDetail.Count; i++)
            {
                DetailRow uiProcessData = (DetailRow)_lstProcessDetail[RowCount - 1];
                if (_pFunc.IsEmpty(uiProcessData.KeijyouCD))
                {
                    bFlg = true;
                    break;
                }
                uiProcessData.HantiNo = uiProcessData.HantiNo.PadLeft(2, '0');
            }

            //最終行の行詳細にデータが入っている場合
            if (!bFlg && _lstProcessDetail.Count < _nMaxRowCnt)
            {
                DetailRow uiProcessData = (DetailRow)_lstProcessDetail[_lstProcessDetail.Count - 1];
                //最終行の行詳細に形状があり、チェックボックスが非表示の場合
                if (!_pFunc.IsEmpty(uiProcessData.KeijyouCD) && !CheckBoxFlg)
                {
                    _lstProcessDetail.Add(new DetailRow());
                }
            }

            //画面スクロールバーのプロパティ設定
            SetScrollBarProperty();

            for (int i = 0; i < RowCount; i++)
            {
                DetailRow uiProcessData = new DetailRow();

                // no is the list index for visible slot i; an offset of 5 puts index 7, which is
                // row 8, in slot 2.
                int no = i + nOffset;

                // ValueChanged is detached while Value is set, because its handler calls this
                // method again and would recurse.
                vsbScroll.ValueChanged -= new EventHandler(vsbScroll_ValueChanged);
                vsbScroll.Value = nOffset;
                vsbScroll.ValueChanged += new EventHandler(vsbScroll_ValueChanged);

                if (no < _lstProcessDetail.Count)
                {
                    DetailRow uiTempProcessData;

                    uiProcessData = (DetailRow)_lstProcessDetail[no];
                    // RowNo on the entry is rewritten from its list position on every redraw, so
                    // it stays correct after inserts and deletions.
                    uiProcessData.RowNo = no + 1;

                    uiProcessData.DetailCount = GetCount();

                    // 計算、加工帳明細画面上の表示制御処理
                    if (no > 0)
                    {
                        uiTempProcessData = (DetailRow)_lstProcessDetail[no - 1];
                    }

                    string name = string.Format("processDetail{0}", i.ToString());
                    // Slot controls are found by the names given in the constructor or the
                    // RowCount setter, searching recursively in the panel.
                    ProcessDetail uiProcessDate = (ProcessDetail)pnlDetail.Controls.Find(name, true)[0];
                    uiProcessDate.DefComment2 = DefComment2;
                    uiProcessDate.DefCommentCD2 = DefCommentCD2;
                    uiProcessDate.KakouHouhou = KakouHouhou;
                    uiProcessDate.Row = uiProcessData;
                    if (uiProcessDate.RowNo >= 2)
                    {
                        uiProcessDate.PreRow = (DetailRow)_lstProcessDetail[uiProcessDate.RowNo - 2];
                    }

                    //全部表示制御する為には
                    if (this.ActiveControl == uiProcessDate && uiProcessDate.IsRowBlank)
                    {
                        uiProcessDate.ActiveTextBox = new TextBoxPlus();
                    }
                }
            }

            if (this.ActiveControl is ProcessDetail)
            {
                ProcessDetail row = (ProcessDetail)(this.ActiveControl);
            }
        }

        /// <summary>
        /// 切寸と穴明有無の検査
        /// </summary>
        /// <param name="oldProcessData"></param>
        /// <param name="screenProcessData"></param>
        /// <returns></returns>
        private bool CheckCutSize(DetailRow oldProcessData, ProcessDetail screenProcessData)
        {
            #region
            // Returns true only if the key fields and the first 15 UsingInfo cut sizes all match;
            // the first difference returns false. Both entries need at least 15 UsingInfo items.
            if (oldProcessData.KeijyouCD != screenProcessData.Row.KeijyouCD)
            {
                return false;
            }

            if (oldProcessData.HantiNo != screenProcessData.Row.HantiNo)
            {
                return false;
            }

            if (oldProcessData.KyodoCD != screenProcessData.Row.KyodoCD)
            {
                return false;
            }

            if (oldProcessData.KeiCD != screenProcessData.Row.KeiCD)
            {
                return false;
            }

            if (oldProcessData.LongLength != (screenProcessData.Row.LongLength))
            {
                return false;
            }

            if (oldProcessData.Honsu != (screenProcessData.Row.Honsu))
            {
                return false;
            }

            if (oldProcessData.CommentCD != screenProcessData.Row.CommentCD)
            {
                return false;
            }

            if (oldProcessData.CommentCD2 != screenProcessData.Row.CommentCD2)
            {
                return false;
            }

            for (int i = 0; i < 15; i++)
            {
                if (oldProcessData.UsingInfo[i].CutSize != screenProcessData.Row.UsingInfo[i].CutSize)
                {
                    return false;
                }
            }

            return true;
            #endregion
        }

        /// <summary>
        /// 画面スクロールバーのプロパティ設定
        /// </summary>
        private void SetScrollBarProperty()
        {
            // Maximum is the last list index, with a floor of 2; 25 entries give 24 and 3 entries
            // give 2. LargeChange is the page size, so with 10 rows the thumb reaches Value 15 (24
            // - 10 + 1), which shows rows 16 to 25.
            int procLastRow = _lstProcessDetail.Count - 1;
            if (procLastRow <= 2)
            {
                vsbScroll.Maximum = 2;
            }
            else
            {
                vsbScroll.Maximum = procLastRow;
            }

            vsbScroll.LargeChange = RowCount;
        }

        /// <summary>
        /// 総重量計算
        /// </summary>
        public void GetTotalJyuuryou()
        {
            // Walks every list entry, not only the visible ones. Weight, AD02035 and AD02036 are
            // summed, with unparsable or empty values counted as 0, and count is the number of
            // entries with a KeijyouCD.
            Decimal dTotalJyuuryou = 0;

            Decimal dTotalSadamuShakuJyuuryou = 0;
            Decimal dTotalJyuuryouLoss = 0;
            Decimal dTotalSadamuShakuJyuuryouLoss = 0;

            int count = 0;

            foreach (DetailRow uiDetail in _lstProcessDetail)
            {
                dTotalJyuuryou = dTotalJyuuryou + _pFunc.StringToDecimal(uiDetail.Weight, 0);
                dTotalJyuuryouLoss = dTotalJyuuryouLoss + _pFunc.StringToDecimal(uiDetail.AD02035, 0);
                dTotalSadamuShakuJyuuryouLoss = dTotalSadamuShakuJyuuryouLoss + _pFunc.StringToDecimal(uiDetail.AD02036, 0);

                if (!_pFunc.IsEmpty(uiDetail.KeijyouCD))
                {
                    count++;
                }

                #region 品名、定寸の総重量の計算
                // Entries with both LongLength and Honsu get a standard length and count from
                // GetTekizai, a weight from BaseForm.CalcJyuuryou using AM32005 of their KeiCD
                // row, and a CutBendkubun.
                if (!_pFunc.IsEmpty(uiDetail.LongLength) && !_pFunc.IsEmpty(uiDetail.Honsu))
                {
                    int nAM44002; //定尺長さ
                    int nAM44004; //定尺数量
                    // GetTekizai always returns true, so both fields are overwritten on each pass;
                    // with no matching standard length they become "0".
                    if (GetTekizai(_pFunc.StringToInt(uiDetail.LongLength, 0), _pFunc.StringToInt(uiDetail.Honsu, 0), out nAM44002, out nAM44004))
                    {
                        uiDetail.LongLengthSadamuShaku = nAM44002.ToString();
                        uiDetail.HonsuSadamuShaku = nAM44004.ToString();
                    }

                    if (!_pFunc.IsEmpty(uiDetail.KeiCD))
                    {
                        // KeiCD must exist in _htKeiMst here, because the returned row is indexed
                        // directly.
                        DataRow drProcessData = (DataRow)_htKeiMst[uiDetail.KeiCD];
                        uiDetail.WeightSadamuShaku = BaseForm.CalcJyuuryou(_pFunc.ObjectToDecimal(drProcessData["AM32005"]), uiDetail.LongLengthSadamuShaku, uiDetail.HonsuSadamuShaku).ToString();
                    }
                    dTotalSadamuShakuJyuuryou = dTotalSadamuShakuJyuuryou + _pFunc.StringToDecimal(uiDetail.WeightSadamuShaku, 0);

                    //曲げ区分の設定
                    object obj = _htKeijyouMst[uiDetail.KeijyouCD];
                    // An unknown KeijyouCD leaves CutBendkubun unchanged.
                    if (obj != null)
                    {
                        DataRow drProcessData = (DataRow)obj;
                        int nBendTimes = _pFunc.ObjectToInt(drProcessData["AM33009"]);

                        // 曲げ区分算出
                        uiDetail.CutBendkubun = CalCutBendkubun(uiDetail.LongLength, nBendTimes);
                    }

                }
                #endregion
            }

            #region 画面表示制御
            if (TxtCount != null)
            {
                // A total of zero blanks the box instead of showing 0. Update repaints at once, so
                // the new value shows before control returns to the message loop.
                if (count == 0)
                {
                    TxtCount.Text = "";
                }
                else
                {
                    // Thousands separators are added, so 1234 entries display as "1,234".
                    TxtCount.Text = count.ToString("#,##0");
                }
                TxtCount.Update();
            }

            if (txtTotalJyuuryou != null)
            {
                if (dTotalJyuuryou == 0)
                {
                    txtTotalJyuuryou.Text = "";
                }
                else
                {
                    // The weight totals are formatted by DigitMarume with the Digitnumber setting.
                    txtTotalJyuuryou.Text = _pFunc.DigitMarume("", dTotalJyuuryou, 1, _digitnumber);
                }
                txtTotalJyuuryou.Update();
            }
            if (txtTotalSadamuShaku != null)
            {
                if (dTotalSadamuShakuJyuuryou == 0)
                {
                    txtTotalSadamuShaku.Text = "";
                }
                else
                {
                    txtTotalSadamuShaku.Text = _pFunc.DigitMarume("", dTotalSadamuShakuJyuuryou, 1, _digitnumber);
                }
                txtTotalSadamuShaku.Update();
            }
            if (txtTotalJyuuryouLoss != null)
            {
                if (dTotalJyuuryouLoss == 0)
                {
                    txtTotalJyuuryouLoss.Text = "";
                }
                else
                {
                    txtTotalJyuuryouLoss.Text = _pFunc.DigitMarume("", dTotalJyuuryouLoss, 1, _digitnumber);
                }
                txtTotalJyuuryouLoss.Update();
            }
            if (txtTotalSadamuShakuLoss != null)
            {
                if (dTotalSadamuShakuJyuuryouLoss == 0)
                {
                    txtTotalSadamuShakuLoss.Text = "";
                }
                else
                {
                    txtTotalSadamuShakuLoss.Text = _pFunc.DigitMarume("", dTotalSadamuShakuJyuuryouLoss, 1, _digitnumber);
                }
                txtTotalSadamuShakuLoss.Update();
            }
            #endregion
        }

        // 曲げの場合、曲げ区分を加工帳に登録する
        private string CalCutBendkubun(string TotalSize, int nBendTimes)
        {
            // Returns code 1 or 2 for lengths of 3500 or more in exact 500 steps, and 3 or 4
            // otherwise; the even code marks nBendTimes > 0. For example, 4000 with no bends gives
            // "1" and 4200 with 2 bends gives "4". An unparsable length reads as 0 and gets 3 or
            // 4.
            string strbendkubun = "";
            int nTotalSize = _pFunc.StringToInt(TotalSize, 0);

            if (nTotalSize >= 3500 && (nTotalSize - 3500) % 500 == 0)
            {
                if (nBendTimes > 0)
                {
                    strbendkubun = "2";
                }
                else
                {
                    strbendkubun = "1";

                }
            }
            else
            {
                if (nBendTimes > 0)
                {
                    strbendkubun = "4";
                }
                else
                {
                    strbendkubun = "3";
                }
            }


            return strbendkubun;
        }

        /// <summary>
        /// Takes the shortest standard length (AM44003) not below nLength. nAM44002 is that row's
        /// AM44002, and nAM44004 is |nHonsu| divided by its AM44004, plus 0.99, floored, with
        /// nHonsu's sign. For example, 25 over 10 gives 3.49, so 3; 20 gives 2.99, so 2; -25 gives
        /// -3. Without a candidate both outputs stay 0, and the method returns true either way.
        /// </summary>
        public bool GetTekizai(int nLength, int nHonsu, out int nAM44002, out int nAM44004)
        {
            DataRow[] dtTekizai = new DataRow[0];
            nAM44002 = 0;
            nAM44004 = 0;

            //長さが指定値以上のものを取得
            String filter = string.Format("AM44003 >= '{0}' ", nLength);
            String sort = "AM44003 ";
            dtTekizai = _dtTekizaiMst.Select(filter, sort);

            if (dtTekizai.Length >= 1)
            {
                //定尺長さ
                nAM44002 = _pFunc.ObjectToInt(dtTekizai[0]["AM44002"]);
                //定尺数量
                nAM44004 = _pFunc.ObjectToInt((Math.Floor(Math.Abs(nHonsu) / _pFunc.ObjectToDecimal(dtTekizai[0]["AM44004"]) + _pFunc.ObjectToDecimal(0.99)) * Math.Sign(nHonsu)));
            }


            #region 狭長尺基準の制御
            //終業PTの狭長尺基準オプションの制御を追加
            if (_nStandardLengthOption > 0 && //狭長尺オプションが1か2の場合の判定
                _nMinStandardLength >= 3500 && _nMinStandardLength <= 13000 && _nMinStandardLength % 500 == 0 && //最低基準長さが3500～13000で500で割れる数字であること
                dtTekizai.Length >= 1 //候補が見つかった場合
               )
            {
                // Under the option, a small order is lifted to MinStandardLength when |nHonsu| is
                // below one AM44004 unit or |nHonsu × AM44003| is at most the minimum. The count
                // becomes ±1 when the product is within the minimum, otherwise ±2. For example,
                // min 6000, AM44003 5500 and nHonsu 1 give length 6000 and count 1.
                if ((Math.Floor(Math.Abs(nHonsu) / _pFunc.ObjectToDecimal(dtTekizai[0]["AM44004"])) == 0 //本数が定尺本数以下がの場合
                      || Math.Abs(nHonsu * _pFunc.ObjectToInt(dtTekizai[0]["AM44003"])) <= _nMinStandardLength)//定数長×本数が最小定尺以下
                    )
                {
                    nAM44002 = _nMinStandardLength;

                    if (Math.Abs(nHonsu * _pFunc.ObjectToInt(dtTekizai[0]["AM44003"])) <= _nMinStandardLength) //定数長×本数が最小定尺長さ以下
                    {
                        nAM44004 = Math.Sign(nHonsu); //本数を1にする(マイナスの場合は-1)
                    }
                    else if (Math.Floor(Math.Abs(nHonsu) / _pFunc.ObjectToDecimal(dtTekizai[0]["AM44004"])) == 0) //本数が定尺本数以下の場合
                    {
                        nAM44004 = 2 * Math.Sign(nHonsu); //本数を2にする
                    }
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 行追加用の空白行を取得
        /// </summary>
        /// <returns></returns>
        public bool Detailflag()
        {
            // Returns true as soon as one visible row control reports InputFlag false. Only the
            // RowCount controls are checked, not the whole list.
            for (int j = 0; j < _details.Length; j++)
            {
                if (!_details[j].InputFlag)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region パブリック メソッド

        /// <summary>
        /// アクティブなコントロールの取得
        /// </summary>
        public ProcessDetail GetActiveUI()
        {
            // Returns the last-entered row, which the Detail_* methods also treat as the active
            // row.
            return _beforeActiveUI;
        }

        /// <summary>
        /// 行詳細情報の取得
        /// </summary>
        public void UserControlDetail_SET()
        {
            // Entry point for a fresh grid. It must run before the methods that read the list,
            // because it creates _lstProcessDetail.
            _lstProcessDetail = new ArrayList();

            // 基本情報.共度Ｌｏｓｓの初期化
            if (HtFlg == null)
            {
                // Default flags: each of the nine labels maps to "0". A map supplied by the host
                // is kept as it is.
                string[] arrNyuryoku = new string[] { "形状", "ﾊﾝﾁNo", "働き", "径", "材質", "切寸", "本数", "備考", "マーキング備考" };
                //入力
                _htFlg = new Hashtable();
                for (int i = 0; i < arrNyuryoku.Length; i++)
                {
                    _htFlg.Add(arrNyuryoku[i], "0");
                }
            }

            // If a required master load fails, the list stays empty and the rows are not rebound;
            // the error message has already been shown.
            if (InitMasterDataList())
            {
                InitDetail();
            }
            // The first slot becomes the active row, so the Detail_* methods have a target before
            // any focus event.
            _beforeActiveUI = _details[0];
        }

        /// <summary>
        /// 行１行追加
        /// </summary>
        public void Detail_Add()
        {
            // Inserts a blank entry at the active row's index and pushes that entry and all below
            // it down one. For example, with row 4 active, a new blank row 4 appears and the old
            // row 4 becomes row 5. Nothing is inserted on a blank active row or at the _nMaxRowCnt
            // limit.
            int activeRowNo = _beforeActiveUI.RowNo - 1;

            if (activeRowNo >= 0)
            {
                DetailRow uiProcessData = (DetailRow)_lstProcessDetail[activeRowNo];

                //アクティブな行詳細内空白の場合、処理を行わず現在の行にフォーカスを移動する
                if (!_pFunc.IsEmpty(uiProcessData.KeijyouCD))
                {
                    if (_lstProcessDetail.Count < _nMaxRowCnt)
                    {
                        _lstProcessDetail[activeRowNo] = uiProcessData;
                        DetailRow uiProcessDataNew = new DetailRow();
                        _lstProcessDetail.Insert(activeRowNo, uiProcessDataNew);

                        for (int index = 0; index < _lstProcessDetail.Count; index++)
                        {
                            ((DetailRow)_lstProcessDetail[index]).Check = false;
                        }
                        // Maximum is raised by one before the redraw, and SetDetailData then
                        // recomputes it through SetScrollBarProperty.
                        vsbScroll.Maximum = vsbScroll.Maximum + 1;

                        SetDetailData(vsbScroll.Value, 0);
                    }
                }
            }
            // Focus returns to the active row control whether or not a row was inserted.
            _beforeActiveUI.Focus();
        }

        /// <summary>
        /// フォーカス移動
        /// </summary>
        public void Detail_Focous()
        {
            // Focuses the active row's current field. A placeholder field with an empty Name falls
            // back to the row control itself.
            if (_beforeActiveUI != null)
            {
                _beforeActiveUI.ActiveTextBox.Focus();
                if (_pFunc.IsEmpty(_beforeActiveUI.ActiveTextBox.Name))
                {
                    _beforeActiveUI.Focus();
                }
            }
        }

        /// <summary>
        /// 行削除禁止とする。チェックボックスにもチェックされたデータのみ削除する。
        /// </summary>
        public void Detail_MDel()
        {
            DeleteMRowData();
        }

        /// <summary>
        /// 行削除
        /// </summary>
        public void Detail_Del()
        {
            // A filled row is always deleted. A blank row is deleted only if a later entry has a
            // KeijyouCD, so a blank row between entries is removed while the trailing blank after
            // the last entry is kept and only refocused.
            if (!_beforeActiveUI.IsRowBlank)
            {
                DeleteRowData(_beforeActiveUI);
            }
            else
            {
                int rowNum = _beforeActiveUI.RowNo - 1;
                bool flag = false;
                if (_lstProcessDetail != null)
                {
                    for (int i = rowNum + 1; i < _lstProcessDetail.Count; i++)
                    {
                        DetailRow detailRow = (DetailRow)_lstProcessDetail[i];
                        if (!_pFunc.IsEmpty(detailRow.KeijyouCD))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag)
                {
                    DeleteRowData(_beforeActiveUI);
                }
                else
                {
                    _beforeActiveUI.Focus();
                }
            }

        }

        /// <summary>
        /// 行クリア
        /// </summary>
        public void Detail_Clear()
        {
            // Replaces the active entry with a new empty DetailRow in the same position, then
            // redraws and recomputes the totals.
            int activeRowNo = _beforeActiveUI.RowNo - 1;
            if (activeRowNo >= 0)
            {
                if (_lstProcessDetail != null)
                {
                    if (_lstProcessDetail.Count >= activeRowNo)
                    {
                        _lstProcessDetail[activeRowNo] = new DetailRow();
                        SetDetailData(vsbScroll.Value, 0);
                        GetTotalJyuuryou();
                    }
                }
            }

            // flag is raised on every row only for the duration of the Focus call below, and
            // lowered right after it.
            for (int i = 0; i < _details.Length; i++)
            {
                _details[i].flag = true;
            }
            _beforeActiveUI.Focus();
            for (int i = 0; i < _details.Length; i++)
            {
                _details[i].flag = false;
            }


        }

        /// <summary>
        /// 明細グリッド全行クリア
        /// </summary>
        public void Detail_AllClear()
        {
            // Discards all entries. _bClearflag makes the next UIDetail_Enter jump to row 1.
            _lstProcessDetail = new ArrayList();
            _bClearflag = true; //クリアボタン押下時のみtrue
            int activeRowNo = _beforeActiveUI.RowNo - 1;
            for (int i = 0; i < _details.Length; i++)
            {
                _details[i].flag = true;
            }
            _details[0].Focus();
            // クリアの場合は、一行目へフォーカスをあてる
            for (int i = 0; i < _details.Length; i++)
            {
                _details[i].flag = false;
            }
            // Setting Value to 0 when it is already 0 raises no ValueChanged, so the redraw is
            // called directly; otherwise the ValueChanged handler redraws and pads the empty list.
            if (vsbScroll.Value == 0)
            {
                SetDetailData(0, 0);
            }
            else
            {
                vsbScroll.Value = 0;
            }
            GetTotalJyuuryou();

            // クリアの場合は、一行目へフォーカスをあてる
            this.ActiveControl = _details[0];
            // The first row is recorded as active directly, so the Detail_* methods target it even
            // before an Enter event arrives.
            _beforeActiveUI = _details[0];
            _details[0].Focus();

        }

        /// <summary>
        /// 明細グリッドカーソル行移動
        /// </summary>
        /// <param name="nCurrentRow"></param>
        public void Detail_RowGo(int nCurrentRow)
        {
            if (_lstProcessDetail != null)
            {
                // Clamps the window so its top is at most one screen above the last counted entry:
                // nSetRow ≤ max(GetMaxCount, RowCount) - RowCount + 1. For example, 25 entries, 10
                // rows and target 22 give nSetRow 16 and Value 15, and row 22 sits in the seventh
                // slot and gets focus.
                int nDataAllRow = GetMaxCount();
                if (nDataAllRow < RowCount)
                {
                    nDataAllRow = RowCount;
                }

                int activeRowNo = _beforeActiveUI.RowNo;

                int nSetRow = nCurrentRow;
                if (nSetRow > nDataAllRow - (RowCount - 1))
                {
                    nSetRow = nDataAllRow - (RowCount - 1);
                }

                // Value is 0-based while rows are 1-based, hence the - 1. When Value actually
                // changes, the ValueChanged handler rebinds the rows before the focus search
                // below.
                vsbScroll.Value = nSetRow - 1;
                for (int i = 0; i < RowCount; i++)
                {
                    ProcessDetail processDetail = _details[i];
                    if (processDetail.RowNo == nCurrentRow)
                    {
                        processDetail.Focus();
                    }
                }
            }
            else
            {
                // Without a list, focus simply goes to the first row.
                _details[0].Focus();
            }
        }

        /// <summary>
        /// グリッドの特定行・セルへ移動
        /// </summary>
        /// <param name="nCurrentRow"></param>
        /// <param name="nCurrentCell"></param>
        public void Detail_RowCellGo(int nCurrentRow, string nCurrentCell)
        {
            // Same clamping as Detail_RowGo. nCurrentCell is the Name of a text box inside the
            // target row, found with a recursive search, and the list must already exist.
            int nDataAllRow = GetMaxCount();
            if (nDataAllRow < RowCount) { nDataAllRow = RowCount; }

            int activeRowNo = _beforeActiveUI.RowNo;

            int nSetRow = nCurrentRow;
            if (nSetRow > nDataAllRow - (RowCount - 1))
            {
                nSetRow = nDataAllRow - (RowCount - 1);
            }

            vsbScroll.Value = nSetRow - 1;
            for (int i = 0; i < RowCount; i++)
            {
                ProcessDetail processDetail = _details[i];
                if (processDetail.RowNo == nCurrentRow)
                {
                    ((TextBoxPlus)processDetail.Controls.Find(nCurrentCell, true)[0]).Focus();
                }
            }
        }

        /// <summary>
        /// 行フォーカス移動
        /// </summary>
        public void Detail_RowFocus()
        {
            // Selects the active row's current field without going through the fill-order checks
            // of UIDetail_Enter.
            _beforeActiveUI.ActiveTextBox.Select();
        }


        /// <summary>
        /// マーキング一括処理
        /// </summary>
        /// <param name="strComment"></param>
        /// <param name="strCommentCD"></param>
        /// <param name="flag"></param>
        public void Detail_MaringIkkatu(string strComment, string strCommentCD, bool flag)
        {
            // Writes CommentCD2 and Comment2 on the visible rows only. With flag true, only rows
            // whose chkRowNo is ticked are touched. Rows without a KeijyouCD, and read-only boxes,
            // keep their values, and every row that passes the flag check is unticked.
            for (int i = 0; i < RowCount; i++)
            {
                ProcessDetail processDetail = _details[i];

                //一列目がチェックされている場合
                CheckBox checkBox = ((CheckBox)processDetail.Controls.Find("chkRowNo", true)[0]);
                if (flag)
                {
                    if (!checkBox.Checked)
                    {
                        continue;
                    }
                }

                //行詳細内に形状がある場合
                if (!_pFunc.IsEmpty(processDetail.KeijyouCD))
                {
                    TextBoxPlus txtCommentCD2 = (TextBoxPlus)processDetail.Controls.Find("txtCommentCD2", true)[0];
                    if (!txtCommentCD2.ReadOnly)
                    {
                        txtCommentCD2.Text = strCommentCD;
                    }

                    TextBoxPlus txtComment2 = (TextBoxPlus)processDetail.Controls.Find("txtComment2", true)[0];
                    if (!txtComment2.ReadOnly)
                    {
                        txtComment2.Text = strComment;
                    }
                }
                checkBox.Checked = false;
            }
        }

        /// <summary>
        /// 備考一括処理
        /// </summary>
        /// <param name="strComment"></param>
        /// <param name="strCommentCD"></param>
        /// <param name="flag"></param>
        public void Detail_Bikou(string strComment, string strCommentCD, bool flag)
        {
            // Same pattern as Detail_MaringIkkatu, but it writes CommentCD and Comment.
            for (int i = 0; i < RowCount; i++)
            {
                ProcessDetail processDetail = _details[i];

                //一列目がチェックされている場合
                CheckBox checkBox = ((CheckBox)processDetail.Controls.Find("chkRowNo", true)[0]);
                if (flag)
                {
                    if (!checkBox.Checked)
                    {
                        continue;
                    }
                }

                //行詳細内に形状がある場合
                if (!_pFunc.IsEmpty(processDetail.KeijyouCD))
                {
                    TextBoxPlus txtCommentCD = (TextBoxPlus)processDetail.Controls.Find("txtCommentCD", true)[0];
                    if (!txtCommentCD.ReadOnly)
                    {
                        txtCommentCD.Text = strCommentCD;
                    }

                    TextBoxPlus txtComment = (TextBoxPlus)processDetail.Controls.Find("txtComment", true)[0];
                    if (!txtComment.ReadOnly)
                    {
                        txtComment.Text = strComment;
                    }
                }
                checkBox.Checked = false;
            }
        }

        /// <summary>
        /// 行チェック
        /// </summary>
        /// <param name="nRowFrom"></param>
        /// <param name="nRowTo"></param>
        /// <param name="flag"></param>
        public void Detail_Check(int nRowFrom, int nRowTo, bool flag)
        {
            // Ticks or unticks chkRowNo on the visible rows whose RowNo lies from nRowFrom to
            // nRowTo inclusive. Rows scrolled out of view are not affected.
            for (int i = 0; i < RowCount; i++)
            {
                ProcessDetail processDetail = _details[i];

                if (processDetail.RowNo <= nRowTo && processDetail.RowNo >= nRowFrom)
                {
                    //一列目がチェックされている場合
                    CheckBox checkBox = ((CheckBox)processDetail.Controls.Find("chkRowNo", true)[0]);
                    checkBox.Checked = flag;
                }
            }
        }

        /// <summary>
        /// ハンチ 一括処理
        /// </summary>
        /// <param name="strHanTi"></param>
        /// <param name="flag"></param>
        public void Detail_HanTi(string strHanTi, bool flag)
        {
            // Same pattern as Detail_MaringIkkatu, but it writes txtHantiNo; every row that passes
            // the flag check is unticked.
            for (int i = 0; i < RowCount; i++)
            {
                ProcessDetail processDetail = _details[i];

                //一列目がチェックされている場合
                CheckBox checkBox = ((CheckBox)processDetail.Controls.Find("chkRowNo", true)[0]);
                if (flag)
                {
                    if (!checkBox.Checked)
                    {
                        continue;
                    }
                }

                //行詳細内に形状がある場合
                if (!_pFunc.IsEmpty(processDetail.KeijyouCD))
                {
                    TextBoxPlus txtHantiNo = (TextBoxPlus)processDetail.Controls.Find("txtHantiNo", true)[0];
                    if (!txtHantiNo.ReadOnly)
                    {
                        txtHantiNo.Text = strHanTi;
                    }
                }
                checkBox.Checked = false;
            }
        }

        /// <summary>
        /// 行詳細データを初期化する
        /// </summary>
        public void InitDetail()
        {
            #region
            // Rebuilds the list. When IsNew is false the old rows are copied in first, and IsNew
            // is then reset so a later call starts empty.
            _lstProcessDetail = new ArrayList();
            _lstProcessDetailData = new ArrayList();

            if (!IsNew)
            {
                DetailRow[] befDetail = new DetailRow[_lstProcessDetailDataOld.Count];
                _lstProcessDetailDataOld.CopyTo(befDetail);
                _lstProcessDetailData.AddRange(befDetail);
                _lstProcessDetail.AddRange(befDetail);

                IsNew = true;
            }

            // Redraws from the top and recomputes the totals for the loaded rows.
            SetDetailData(0, 0);

            GetTotalJyuuryou();
            #endregion
        }

        /// <summary>
        /// マスタデータ取得
        /// </summary>
        /// <returns></returns>
        public bool InitMasterDataList()
        {
            // Loads each master table through ServiceApi into a lookup map, then hands the maps to
            // every row control. Hashtable.Add throws on a repeated key, so each map expects
            // unique keys.
            bool bResult = true;
            DataSet dsSet = null;
            string strKey = "";

            #region 品種マスタ
            _htHinsyuMst = new Hashtable();
            // A null or empty DataSet leaves this map empty without error; only the AM43GKYO and
            // TEKIZAI loads are mandatory.
            dsSet = ServiceApi.GetAM30HINSList(null);

            if (dsSet != null && dsSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dsSet.Tables["AM30HINS"].Rows)
                {
                    strKey = _pFunc.ObjectToString(dr["AM30001"]);
                    _htHinsyuMst.Add(strKey, dr);
                }
            }
            #endregion

            #region 径マスタ
            _htKeiMst = new Hashtable();
            dsSet = ServiceApi.GetAM32KEIMList(null);

            if (dsSet != null && dsSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dsSet.Tables["AM32KEIM"].Rows)
                {
                    strKey = _pFunc.ObjectToString(dr["AM32001"]);
                    _htKeiMst.Add(strKey, dr);
                }
            }
            #endregion

            #region 共度マスタ
            _htKyoudoMst = new Hashtable();
            dsSet = ServiceApi.GetAM31KYODList(null);

            if (dsSet != null && dsSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dsSet.Tables["AM31KYOD"].Rows)
                {
                    strKey = _pFunc.ObjectToString(dr["AM31001"]);
                    _htKyoudoMst.Add(strKey, dr);
                }
            }
            #endregion

            #region 形状マスタ
            _htKeijyouMst = new Hashtable();
            _htKeijyouKigouMst = new Hashtable();
            AM33KEIJDC am33keij = new AM33KEIJDC();
            // AM33KEIJ is loaded for the current HinsyuCD, so HinsyuCD must be set before this
            // runs.
            am33keij.HinsyuCD = _strHinsyuCD;
            dsSet = ServiceApi.GetAM33KEIJList(am33keij);
            if (dsSet != null && dsSet.Tables.Count > 0)
            {
                _dtKeijyouMst = dsSet.Tables["AM33KEIJ"];
                foreach (DataRow dr in dsSet.Tables["AM33KEIJ"].Rows)
                {
                    strKey = _pFunc.ObjectToString(dr["AM33001"]);
                    _htKeijyouMst.Add(strKey, dr);

                    // Secondary map keyed by the trimmed AM33002. Blank keys are skipped, and the
                    // first row wins when a key repeats.
                    var strSetKey = _pFunc.ObjectToString(dr["AM33002"]).TrimEnd();
                    if (!_pFunc.IsEmpty(strSetKey) && !_htKeijyouKigouMst.ContainsKey(strSetKey))
                        _htKeijyouKigouMst.Add(strSetKey, dr);
                }
            }
            #endregion

            #region 備考マスタ
            _htBikouMst = new Hashtable();
            AM13BIKODC am13bikoa = null;
            dsSet = ServiceApi.GetAM13BIKOList(am13bikoa);
            if (dsSet != null && dsSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dsSet.Tables["AM13BIKO"].Rows)
                {
                    // Key format "AM13001-AM13002", so values 3 and 12 give "3-12".
                    strKey = string.Format("{0}-{1}", _pFunc.ObjectToString(dr["AM13001"]), _pFunc.ObjectToString(dr["AM13002"]));
                    _htBikouMst.Add(strKey, dr);
                }
            }
            #endregion

            #region 用途マスタ
            _htYotyouMst = new Hashtable();
            AM34KYOCDC AM34KYOC = new AM34KYOCDC();
            dsSet = ServiceApi.GetAM34KYOCList(AM34KYOC);

            if (dsSet != null && dsSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dsSet.Tables["AM34KYOC"].Rows)
                {
                    // Three-part key in the order AM34001, AM34003, AM34002. The value stored is
                    // AM34004 as an int, not the row.
                    strKey = string.Format("{0}-{1}-{2}", _pFunc.ObjectToString(dr["AM34001"]), _pFunc.ObjectToString(dr["AM34003"]), _pFunc.ObjectToString(dr["AM34002"]));
                    _htYotyouMst.Add(strKey, _pFunc.ObjectToInt(dr["AM34004"]));
                }
            }
            #endregion

            #region 工程マスタ
            _htAM37KOPTMst = new Hashtable();
            AM37KOPTDC Koutei = new AM37KOPTDC();
            dsSet = ServiceApi.GetAM37KOPTList(Koutei);

            if (dsSet != null && dsSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dsSet.Tables["AM37KOPT"].Rows)
                {
                    strKey = string.Format("{0}-{1}", _pFunc.ObjectToString(dr["AM37001"]), _pFunc.ObjectToString(dr["AM37002"]));
                    _htAM37KOPTMst.Add(strKey, dr);
                }
            }
            #endregion

            #region 現場共度番号情報
            _dtGenbaKyoudoMst = new DataTable();

            AM43GKYODC dc = new AM43GKYODC();
            dc.AM43001 = _GenbaCD;
            dsSet = ServiceApi.GetAM43GKYOList(dc);

            // An empty AM43GKYO result aborts with message CM00175. The maps built above stay
            // assigned but are not handed to the rows.
            if (dsSet != null
                && dsSet.Tables.Count > 0
                && dsSet.Tables["AM43GKYO"].Rows.Count > 0
               )
            {
                _dtGenbaKyoudoMst = dsSet.Tables["AM43GKYO"];
                DataRow dr = dsSet.Tables["AM43GKYO"].Rows[0];
                // The first row's AM43002 becomes _strDefaultHinsyuCD.
                _strDefaultHinsyuCD = _pFunc.ObjectToString(dr["AM43002"]);
            }
            else
            {
                _errMsg = new ErrorMessage("CM00175");
                System.Windows.Forms.MessageBox.Show(_errMsg.ErrorMsg, _strErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            #endregion

            #region 定尺マスタ

            _dtTekizaiMst = new DataTable();
            dsSet = ServiceApi.GetTekizaiData();

            if (dsSet != null && dsSet.Tables.Count > 0)
            {
                _dtTekizaiMst = dsSet.Tables["TEKIZAI"];
            }
            else
            {
                // A missing TEKIZAI table aborts with message CM00178, and the row controls are
                // again left without the maps.
                _errMsg = new ErrorMessage("CM00178");
                System.Windows.Forms.MessageBox.Show(_errMsg.ErrorMsg, _strErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            #endregion


            // Every slot control receives the shared maps and the current option values. Controls
            // created later by the RowCount setter get none of this until this method runs again.
            for (int i = 0; i < _nRowCount; i++)
            {
                string name = string.Format("processDetail{0}", i.ToString());
                ProcessDetail processDetail = (ProcessDetail)pnlDetail.Controls.Find(name, true)[0];
                processDetail.HTKeijyouMst = _htKeijyouMst;
                processDetail.HTKeijyouKigouMst = _htKeijyouKigouMst;
                processDetail.HTHinsyuMst = _htHinsyuMst;
                processDetail.HTKeiMst = _htKeiMst;
                processDetail.HTKyoudoMst = _htKyoudoMst;
                processDetail.HTBikouMst = _htBikouMst;
                processDetail.HTYotyouMst = _htYotyouMst;
                processDetail.DTGenbaKyoudoMst = _dtGenbaKyoudoMst;
                processDetail.HtAM37KOPTMst = _htAM37KOPTMst;
                processDetail.PageRowCount = RowCount;
                processDetail.HinsyuCD = HinsyuCD;
                processDetail.ErrorCaption = _strErrorCaption;
                processDetail.DefCommentCD2 = DefCommentCD2;
                processDetail.DefComment2 = DefComment2;
                processDetail.HtFlg = HtFlg;
                processDetail.HatarakiJunFlg = HatarakiJunFlg;
                processDetail.HantiNoFlg = HantiNoFlg;
                processDetail.HonsuFlg = HonsuFlg;
                processDetail.KyodoTab = KyodoTab;
                processDetail.CheckBoxFlg = _bCheckBoxFlg;
                processDetail.DTTekizaiMst = _dtTekizaiMst;
                processDetail.Digitnumber = _digitnumber;
                processDetail.WeightRound = _bWeightRound;
                processDetail.KakouHouhou = KakouHouhou;
            }

            return bResult;
        }
        #endregion

        private void chkAll_Click(object sender, EventArgs e)
        {
            // Copies the header checkbox state into every list entry and every row control on the
            // panel, including entries scrolled out of view.
            foreach (DetailRow item in _lstProcessDetail)
            {
                item.Check = processHeader.chkAll.Checked;
            }
            foreach (ProcessDetail item in pnlDetail.Controls)
            {
                item.Check = processHeader.chkAll.Checked;
            }
        }

        #region コンポーネント デザイナ
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container; the row controls are children of
            // pnlDetail.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The constructor replaces the scroll Maximum of 7, and
        /// SetScrollBarProperty later replaces the LargeChange of 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.vsbScroll = new System.Windows.Forms.VScrollBar();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.processHeader = new ProcessHeader();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // vsbScroll
            // 
            this.vsbScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.vsbScroll.LargeChange = 7;
            this.vsbScroll.Location = new System.Drawing.Point(576, 0);
            this.vsbScroll.Maximum = 7;
            this.vsbScroll.Name = "vsbScroll";
            this.vsbScroll.Size = new System.Drawing.Size(17, 621);
            this.vsbScroll.TabIndex = 30;
            this.vsbScroll.ValueChanged += new System.EventHandler(this.vsbScroll_ValueChanged);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.processHeader);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(576, 38);
            this.pnlHeader.TabIndex = 10;
            // 
            // pnlDetail
            // 
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetail.Location = new System.Drawing.Point(0, 38);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(576, 583);
            this.pnlDetail.TabIndex = 20;
            // 
            // processHeader
            // 
            this.processHeader.Location = new System.Drawing.Point(1, 1);
            this.processHeader.MaximumSize = new System.Drawing.Size(575, 36);
            this.processHeader.MinimumSize = new System.Drawing.Size(575, 36);
            this.processHeader.Name = "processHeader";
            this.processHeader.Size = new System.Drawing.Size(575, 36);
            this.processHeader.TabIndex = 0;
            this.processHeader.TabStop = false;
            // 
            // DetailInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.pnlDetail);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.vsbScroll);
            this.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximumSize = new System.Drawing.Size(597, 1010);
            this.MinimumSize = new System.Drawing.Size(597, 192);
            this.Name = "DetailInput";
            this.Size = new System.Drawing.Size(593, 621);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
