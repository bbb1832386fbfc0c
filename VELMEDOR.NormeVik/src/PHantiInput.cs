/*
 * Splits one DetailRow into rows in which one chosen dimension steps evenly from a start value to
 * an end value. The caller sets DetailRow, which Load reads, and the other properties before
 * showing the form. Load fills the info label, fetches the shape's formula into _strCalculation
 * and lists the usable dimensions, with _lstSunpou mapping each combo position to a UsingInfo
 * slot. Calc builds rows for preview only; OK builds them again, stores them in InputArrayList and
 * closes. Each row's LongLength comes from that formula, or from the source length when there is
 * no formula.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;
using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// ハンチ入力画面。1行の寸法の1か所を始めから終わりまで段数で等分に変え、
    /// 段ごとの行(同じハンチ番号、切寸は形状の計算式＋余長)に分ける。
    /// </summary>
    public partial class PHantiInput : BaseForm
    {
        #region 変数
        /// <summary>寸法記号</summary>
        private static readonly string[] CAL_COUNT = { "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };
        /// <summary>分ける行</summary>
        private DetailRow _detailRow;
        /// <summary>形状</summary>
        private AM33KEIJDC _am33DC;
        /// <summary>形状の計算式(AM33011)</summary>
        private string _strCalculation = "";
        /// <summary>変化させる寸法の番号(0から。コンボの並び順)</summary>
        private ArrayList _lstSunpou = new ArrayList();
        /// <summary>分けた行</summary>
        private ArrayList _lstInput = new ArrayList();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PHantiInput()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>分ける行</summary>
        public DetailRow DetailRow
        {
            get { return _detailRow; }
            set { _detailRow = value; }
        }

        /// <summary>形状(形状コード)</summary>
        public AM33KEIJDC AM33DC
        {
            get { return _am33DC; }
            set { _am33DC = value; }
        }

        /// <summary>備考マスタ(区分-コード → AM13BIKO の行)</summary>
        public Hashtable HTBikouMst { get; set; }

        /// <summary>余長マスタ(形状-径-品種 → 余長)</summary>
        public Hashtable HTYotyouMst { get; set; }

        /// <summary>品種マスタ(品種コード → AM30HINS の行)</summary>
        public Hashtable HTHinsyuMst { get; set; }

        /// <summary>径マスタ(径コード → AM32KEIM の行)</summary>
        public Hashtable HTKeiMst { get; set; }

        /// <summary>加工帳の今の行数</summary>
        public int RowCount { get; set; }

        /// <summary>加工帳で使っている最大のハンチ番号(分けた行は次の番号になる)</summary>
        public int HantiNo { get; set; }

        /// <summary>現場コード</summary>
        public string GenbaCD { get; set; }

        /// <summary>品種コード</summary>
        public string HinsyuCD { get; set; }

        /// <summary>分けた行(DetailRow。OK で閉じたとき)</summary>
        public ArrayList InputArrayList
        {
            // Stays the empty list made at construction unless OK succeeds, when it is replaced by
            // the rows built.
            get { return _lstInput; }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード(行の内容と、変えられる寸法を表示する)
        /// </summary>
        private void PHantiInput_Load(object sender, EventArgs e)
        {
            try
            {
                // Shows the AM32002 column of the matching HTKeiMst row, or the raw KeiCD when the
                // table or entry is missing. The HinsyuCD lookup below works the same way, but it
                // keys on the form's HinsyuCD property, not on the row's HinshuCD.
                string strKei = _detailRow.KeiCD;
                if (HTKeiMst != null && HTKeiMst[_detailRow.KeiCD] != null)
                {
                    strKei = PFunc.ObjectToString(((DataRow)HTKeiMst[_detailRow.KeiCD])["AM32002"]).Trim();
                }
                string strHinsyu = HinsyuCD;
                if (HTHinsyuMst != null && HinsyuCD != null && HTHinsyuMst[HinsyuCD] != null)
                {
                    strHinsyu = PFunc.ObjectToString(((DataRow)HTHinsyuMst[HinsyuCD])["AM30002"]).Trim();
                }
                this.lblRowInfo.Text = string.Format("行：{0}　形状：{1}　品種：{2}　径：{3}　長さ：{4}　本数：{5}",
                    _detailRow.RowNo, _detailRow.KeijyouCD, strHinsyu, strKei, _detailRow.LongLength, _detailRow.Honsu);

                // 形状の計算式
                if (_am33DC != null && ServiceApi != null)
                {
                    // Only the first AM33KEIJ row's AM33011 is used; with no result
                    // _strCalculation stays empty and CalcLength takes its fallback.
                    DataSet ds = ServiceApi.GetAM33KEIJList(_am33DC);
                    if (ds != null && ds.Tables.Contains("AM33KEIJ") && ds.Tables["AM33KEIJ"].Rows.Count > 0)
                    {
                        _strCalculation = PFunc.ObjectToString(ds.Tables["AM33KEIJ"].Rows[0]["AM33011"]).Trim();
                    }
                }

                // 使っている長さの寸法だけを変えられる
                this.cboSunpou.Items.Clear();
                _lstSunpou.Clear();
                // Scans the 15 slots matching CAL_COUNT, so UsingInfo needs at least 15 entries.
                // Only slots with UsingKbn above 0 and LengthAngleKbn other than 2 or 3 are
                // offered. If only slots 0 and 3 qualify, combo item 1 reads "④" with that slot's
                // CutSize, and _lstSunpou[1] is 3.
                for (int i = 0; i < 15 && _detailRow.UsingInfo != null; i++)
                {
                    USINGINFO info = _detailRow.UsingInfo[i];
                    if (info.UsingKbn > 0 && info.LengthAngleKbn != 2 && info.LengthAngleKbn != 3)
                    {
                        _lstSunpou.Add(i);
                        this.cboSunpou.Items.Add(string.Format("{0}　({1})", CAL_COUNT[i], info.CutSize));
                    }
                }
                if (this.cboSunpou.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which fills start and end;
                    // with no items they stay blank and CreateRows rejects the input.
                    this.cboSunpou.SelectedIndex = 0;
                }
                this.txtDansu.Text = "2";
                this.txtHonsu.Text = _detailRow.Honsu;
            }
            catch (Exception ex)
            {
                // Any exception is only logged, and the dialog stays open with whatever was filled
                // before it.
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 寸法を選んだ場合(始め・終わりを今の寸法にする)
        /// </summary>
        private void cboSunpou_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboSunpou.SelectedIndex >= 0)
            {
                // Both boxes get the current size, so calculating without edits yields rows whose
                // dimension equals the original.
                int nIndex = (int)_lstSunpou[this.cboSunpou.SelectedIndex];
                this.txtStart.Text = _detailRow.UsingInfo[nIndex].CutSize.ToString();
                this.txtEnd.Text = _detailRow.UsingInfo[nIndex].CutSize.ToString();
            }
        }

        /// <summary>
        /// 計算ボタン(分けた行を一覧に表示する)
        /// </summary>
        private void btnCalc_Click(object sender, EventArgs e)
        {
            // On invalid input CreateRows returns null, and DisplayRows then just clears the grid.
            DisplayRows(CreateRows());
        }

        /// <summary>
        /// 確定ボタン
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Rebuilds from the current inputs instead of reusing the preview, so edits made after
            // Calc are honoured; on error the dialog stays open.
            ArrayList lst = CreateRows();
            if (lst == null)
            {
                return;
            }
            DisplayRows(lst);
            _lstInput = lst;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 戻るボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 入力から分けた行を作る(入力に誤りがあればメッセージを出して null)
        /// </summary>
        private ArrayList CreateRows()
        {
            // The second argument is the fallback, and a 0 from any box fails the checks below.
            int nStart = PFunc.StringToInt(this.txtStart.Text, 0);
            int nEnd = PFunc.StringToInt(this.txtEnd.Text, 0);
            int nDansu = PFunc.StringToInt(this.txtDansu.Text, 0);
            int nHonsu = PFunc.StringToInt(this.txtHonsu.Text, 0);
            // Dansu must be at least 2 because CreateRows divides by nDansu - 1.
            if (this.cboSunpou.SelectedIndex < 0 || nStart <= 0 || nEnd <= 0 || nDansu < 2 || nHonsu <= 0)
            {
                ErrMsg = new ErrorMessage("CM90003");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            // 元の行は分けた行に置き換わるので、増えるのは段数-1行
            if (RowCount + nDansu - 1 > 9999)
            {
                ErrMsg = new ErrorMessage("CM00180");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            int nIndex = (int)_lstSunpou[this.cboSunpou.SelectedIndex];
            // All new rows take the next HantiNo after the largest one in use.
            return CreateRows(_detailRow, nIndex, nStart, nEnd, nDansu, nHonsu, HantiNo + 1);
        }

        /// <summary>
        /// 行の寸法 nIndex を nStart から nEnd まで nDansu 段に等分して、段ごとの行を作る
        /// </summary>
        internal ArrayList CreateRows(DetailRow source, int nIndex, int nStart, int nEnd, int nDansu, int nHonsu, int nHantiNo)
        {
            ArrayList lst = new ArrayList();
            for (int i = 0; i < nDansu; i++)
            {
                DetailRow row = new DetailRow();
                // Rows get consecutive RowNo values starting at the source's; rows after the
                // source are not renumbered here.
                row.RowNo = source.RowNo + i;
                row.KeijyouCD = source.KeijyouCD;
                row.KeijyouImage = source.KeijyouImage;
                // Pads to at least two digits: 5 becomes "05", while 123 stays "123".
                row.HantiNo = nHantiNo.ToString().PadLeft(2, '0');
                row.HinshuCD = source.HinshuCD;
                row.DefaultHinsyuCD = source.DefaultHinsyuCD;
                row.KeiCD = source.KeiCD;
                row.KyodoCD = source.KyodoCD;
                row.CommentCD = source.CommentCD;
                row.Comment = source.Comment;
                row.CommentCD2 = source.CommentCD2;
                row.Comment2 = source.Comment2;
                row.InversionKbn = source.InversionKbn;
                row.Honsu = nHonsu.ToString();
                row.UsingInfo = (USINGINFO[])source.UsingInfo.Clone();
                // 段の寸法(端数は四捨五入)
                int nSize = (int)Math.Round(nStart + (decimal)(nEnd - nStart) * i / (nDansu - 1), MidpointRounding.AwayFromZero);
                row.UsingInfo[nIndex].CutSize = nSize;
                row.LongLength = CalcLength(source, row, nIndex).ToString();
                lst.Add(row);
            }
            return lst;
        }

        /// <summary>
        /// 切寸:形状の計算式に寸法を入れて計算し、余長を足す。計算式がなければ元の長さに寸法の差を足す。
        /// </summary>
        private int CalcLength(DetailRow source, DetailRow row, int nIndex)
        {
            if (PFunc.IsEmpty(_strCalculation))
            {
                // Without a formula the length moves by the size change only, with no allowance
                // added: source length 1500 with a size change from 300 to 350 gives 1550.
                return PFunc.StringToInt(source.LongLength, 0) + row.UsingInfo[nIndex].CutSize - source.UsingInfo[nIndex].CutSize;
            }
            string strExpress = _strCalculation;
            for (int i = 0; i < 15; i++)
            {
                // Each circled symbol is replaced by the row's size in that slot, so "①+②" with
                // sizes 300 and 200 becomes "300+200" before evaluation.
                strExpress = strExpress.Replace(CAL_COUNT[i], row.UsingInfo[i].CutSize.ToString());
            }
            int nLength = (int)new CalculateExpression().evaluate(strExpress);
            if (HTYotyouMst != null)
            {
                // The allowance is looked up by shape, KeiCD and the form's HinsyuCD, then by
                // "000" in place of HinsyuCD. When HTYotyouMst is null, nothing is added.
                object obj = HTYotyouMst[string.Format("{0}-{1}-{2}", row.KeijyouCD, row.KeiCD, HinsyuCD)];
                if (obj == null)
                {
                    obj = HTYotyouMst[string.Format("{0}-{1}-{2}", row.KeijyouCD, row.KeiCD, "000")];
                }
                nLength += PFunc.ObjectToInt(obj);
            }
            return nLength;
        }

        /// <summary>
        /// 分けた行を一覧に表示する
        /// </summary>
        private void DisplayRows(ArrayList lst)
        {
            // Count 1 keeps only the caption row, so each call starts from an empty list.
            this.fgdHanti.Rows.Count = 1;
            if (lst == null)
            {
                return;
            }
            int nIndex = (int)_lstSunpou[this.cboSunpou.SelectedIndex];
            foreach (DetailRow row in lst)
            {
                int nRow = this.fgdHanti.Rows.Count;
                this.fgdHanti.Rows.Count = nRow + 1;
                // Column 0 shows the grid row number, which equals the 1-based step because the
                // caption row is row 0.
                this.fgdHanti.SetData(nRow, 0, nRow.ToString());
                this.fgdHanti.SetData(nRow, 1, row.UsingInfo[nIndex].CutSize.ToString("#,##0"));
                this.fgdHanti.SetData(nRow, 2, PFunc.StringToInt(row.LongLength, 0).ToString("#,##0"));
                this.fgdHanti.SetData(nRow, 3, row.Honsu);
            }
        }
        #endregion
    }
}
