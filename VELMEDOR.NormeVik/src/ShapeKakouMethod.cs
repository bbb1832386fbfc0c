/*
 * Lets the user assign a processing-method code to one shape and carries that choice into the host
 * screen's data. The host sets ShapeNo, AM33KEIJ and FgdErrData. Load then fills the combo box
 * from the AM35KAKO list and keeps _lstKakouCD in step with the combo items, so a selected index
 * maps to its code. On each selection the code is written to AM33005 of this shape's master rows.
 * The Shape cells of the matching grid rows are then restyled ERROR or NOERROR.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 加工方法未指定の形状に加工方法を指定するコントロール(CAD取込のエラーデータ画面で使う)。
    /// 加工方法を選ぶと、形状マスタ(AM33KEIJ)の加工方法(AM33005)にその記号を入れ、
    /// エラーデータ一覧でこの形状の行の形状コードのエラーを解除する。
    /// </summary>
    public partial class ShapeKakouMethod : UserControl
    {
        #region 変数
        /// <summary>形状コード</summary>
        private string _strShapeNo = "";
        /// <summary>形状マスタ</summary>
        private DataSet _dsAM33KEIJ;
        /// <summary>エラーデータ一覧</summary>
        private C1FlexGrid _fgdErrData;
        /// <summary>寸法オプションマスタ</summary>
        private Hashtable _htAM37KOPTMst;
        /// <summary>余長マスタ</summary>
        private Hashtable _htYotyouMst;
        /// <summary>加工方法の記号(一覧の並び順)</summary>
        private ArrayList _lstKakouCD = new ArrayList();
        /// <summary>エラーデータ一覧の形状コード列</summary>
        private const string COL_SHAPE = "Shape";
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShapeKakouMethod()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 形状コード(4桁)
        /// </summary>
        public string ShapeNo
        {
            get { return _strShapeNo; }
            set
            {
                // Null becomes an empty string, so the row filter and the grid comparison never
                // see null. The group box caption shows the code.
                _strShapeNo = value == null ? "" : value;
                this.grpShape.Text = string.Format("形状：{0}", _strShapeNo);
            }
        }

        /// <summary>
        /// 形状マスタ(AM33KEIJ テーブル)
        /// </summary>
        public DataSet AM33KEIJ
        {
            get { return _dsAM33KEIJ; }
            set { _dsAM33KEIJ = value; }
        }

        /// <summary>
        /// エラーデータ一覧
        /// </summary>
        public C1FlexGrid FgdErrData
        {
            get { return _fgdErrData; }
            set { _fgdErrData = value; }
        }

        /// <summary>
        /// 寸法オプションマスタ(形状コード+寸法番号 → AM37KOPT の行)
        /// </summary>
        public Hashtable HTAM37KOPTMst
        {
            get { return _htAM37KOPTMst; }
            set { _htAM37KOPTMst = value; }
        }

        /// <summary>
        /// 余長マスタ(形状コード-径コード-品種コード → 余長)
        /// </summary>
        public Hashtable HTYotyouMst
        {
            get { return _htYotyouMst; }
            set { _htYotyouMst = value; }
        }

        /// <summary>
        /// 指定した加工方法の記号(AM35003。未指定は空文字)
        /// </summary>
        public string KakouMethod
        {
            get
            {
                int nIndex = this.cboKakouMethod.SelectedIndex;
                // This relies on _lstKakouCD and the combo items being filled in the same order in
                // ShapeKakouMethod_Load. An index of -1 (nothing selected) yields an empty string.
                return nIndex < 0 ? "" : (string)_lstKakouCD[nIndex];
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード(加工方法の一覧を作る)
        /// </summary>
        private void ShapeKakouMethod_Load(object sender, EventArgs e)
        {
            try
            {
                // In the designer, or without a service connection, the list stays empty and
                // KakouMethod always returns an empty string.
                if (this.DesignMode || BaseForm.ServiceApi == null)
                {
                    return;
                }
                // Both lists are cleared together so their indices stay aligned if Load runs
                // again.
                this.cboKakouMethod.Items.Clear();
                _lstKakouCD.Clear();
                DataSet ds = BaseForm.ServiceApi.GetAM35KAKOList(null);
                if (ds != null && ds.Tables.Contains("AM35KAKO"))
                {
                    foreach (DataRow dr in ds.Tables["AM35KAKO"].Rows)
                    {
                        string strCD = BaseForm.PFunc.ObjectToString(dr["AM35003"]).Trim();
                        // 在来精密(ZS)は在来(Z)と精密(S)を合わせたもので、形状には指定しない
                        if (strCD == "ZS" || BaseForm.PFunc.IsEmpty(strCD))
                        {
                            // A skipped row is left out of both lists, so the indices still line
                            // up.
                            continue;
                        }
                        _lstKakouCD.Add(strCD);
                        // The combo shows the name from AM35002, while _lstKakouCD keeps the code
                        // from AM35003 at the same index.
                        this.cboKakouMethod.Items.Add(BaseForm.PFunc.ObjectToString(dr["AM35002"]).Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the control still loads with whatever items
                // were added before the failure.
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 加工方法を選んだ場合
        /// </summary>
        private void cboKakouMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strCD = this.KakouMethod;
                // 形状マスタの加工方法を入れる(以後、この形状は加工方法の指定済みとして扱う)
                if (_dsAM33KEIJ != null && _dsAM33KEIJ.Tables.Contains("AM33KEIJ"))
                {
                    // Every master row whose AM33001 exactly equals ShapeNo is updated. That match
                    // uses ShapeNo as stored, with no padding, unlike the grid comparison below.
                    foreach (DataRow dr in _dsAM33KEIJ.Tables["AM33KEIJ"].Select(string.Format("AM33001 = '{0}'", _strShapeNo)))
                    {
                        dr["AM33005"] = strCD;
                    }
                }
                // エラーデータ一覧の、この形状の行の形状コードのエラーを解除する
                if (_fgdErrData != null && _fgdErrData.Cols.Contains(COL_SHAPE))
                {
                    int nCol = _fgdErrData.Cols[COL_SHAPE].Index;
                    // Starting at Rows.Fixed skips the header rows.
                    for (int nRow = _fgdErrData.Rows.Fixed; nRow < _fgdErrData.Rows.Count; nRow++)
                    {
                        string strShape = BaseForm.PFunc.ObjectToString(_fgdErrData.GetData(nRow, nCol)).Trim();
                        // Grid values are left-padded with zeros to four characters before
                        // comparing, so a cell holding 12 matches ShapeNo 0012.
                        if (!BaseForm.PFunc.IsEmpty(strShape) && strShape.PadLeft(4, '0') == _strShapeNo)
                        {
                            // If the selection becomes -1, the code is empty. That writes an empty
                            // AM33005 and marks the cells ERROR again, so the change can be
                            // undone.
                            _fgdErrData.SetCellStyle(nRow, nCol, BaseForm.PFunc.IsEmpty(strCD) ? "ERROR" : "NOERROR");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }
        #endregion
    }
}
