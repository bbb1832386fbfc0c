/*
 * Lets the user pick a Genecon name from the list in GeneconNameList or type one in the text box,
 * and hands the result back through GeneconName. Load copies the incoming GeneconName into the
 * text box, sets up a one-column grid and fills it from the AM05005 column. The confirm button
 * returns the selected grid row's name with DialogResult.OK. The new-registration button returns
 * the text box contents, also with OK, and the close button returns the text box contents with
 * Cancel. GeneconName and GeneconNameList must be set before the form is shown.
 */
using C1.Win.C1FlexGrid;
using VELMEDOR.NCFrameWork;
using System;
using System.Data;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// ゼネコン呼び出し子画面
    /// </summary>
    public partial class PSelectGenecon : BaseForm
    {
        #region 表示プロパティ

        /// <summary>
        /// ゼネコン名
        /// </summary>
        public string GeneconName { get; set; }

        /// <summary>
        /// ゼネコンリスト
        /// </summary>
        public DataTable GeneconNameList { get; set; }

        #endregion 表示プロパティ

        #region プライベート変数

        /// <summary>
        /// 画面 ヘッダ部表示名配列
        /// </summary>
        private readonly string[] _strCols = { "ゼネコン名" };

        /// <summary>
        /// 画面 ヘッダ部項目名配列
        /// </summary>
        private readonly string[] _strNames = { "GeneconName" };

        /// <summary>
        /// 画面 ヘッダ部項目幅配列
        /// </summary>
        private readonly int[] _nWidths = { 260 };

        /// <summary>
        /// 画面 ヘッダ部表示配置配列
        /// </summary>
        private TextAlignEnum[] _alignCols = 
        { 
            TextAlignEnum.LeftCenter
        };

        #endregion プライベート変数

        #region コンストラクタ

        /// <summary>
        /// 画面クラスの新しいインスタンスを生成します
        /// </summary>
        public PSelectGenecon()
        {
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region 画面制御

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void PSelectGenecon_Load(object sender, EventArgs e)
        {
            // 初期値埋め込み
            this.txtGeneconName.Text = GeneconName;

            // データグリッドを初期化
            this.InitDataGrid(this.fgdGenbaList, this._strCols, this._strNames, this._nWidths, this._alignCols);

            // ゼネコンリスト表示
            this.DisplayGenbaList();
        }

        #endregion

        #region メソッド

        #region データグリッド初期化

        /// <summary>
        /// フレックスグリッドを初期化する
        /// </summary>
        /// <param name="flexGrid">フレックスグリッド</param>
        /// <param name="strCols">フィールド配列</param>
        /// <param name="strNames">フィールド名称配列</param>
        /// <param name="nWidths">フィールド幅</param>
        /// <param name="alignCols">配置</param>
        private void InitDataGrid(C1FlexGrid flexGrid, string[] strCols, string[] strNames, int[] nWidths, TextAlignEnum[] alignCols)
        {
            try
            {
                // Redraw is off during setup and is restored in finally, even after a failure.
                flexGrid.Redraw = false;

                // AlternateBackColor and AlternateForeColor give every other row its own colours.
                flexGrid.Styles.Alternate.BackColor = AlternateBackColor;
                flexGrid.Styles.Alternate.ForeColor = AlternateForeColor;

                // Keeping only the header row clears the designer's default rows.
                flexGrid.Rows.Count = 1;

                // 行数の設定
                flexGrid.Rows.DefaultSize = 20;

                // 固定列の設定
                flexGrid.Cols.Fixed = 0;

                // With Cols.Fixed at 0 there is no row-header column, so the arrays map one to one
                // onto the grid's columns.
                int colCount = strCols.Length;
                flexGrid.Cols.Count = colCount;
                for (int i = 0; i < colCount; i++)
                {
                    flexGrid.Cols[i].Width = nWidths[i];
                    // A width of zero or less hides the column instead of showing it at zero
                    // width; the single column here is 260 wide, so it stays visible.
                    if (nWidths[i] <= 0)
                    {
                        flexGrid.Cols[i].Visible = false;
                    }
                    flexGrid.Cols[i].Caption = strCols[i];
                    flexGrid.Cols[i].Name = strNames[i];
                    flexGrid.Cols[i].TextAlign = alignCols[i];
                    flexGrid.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and reported with CM00051, and the grid may be left partly
                // set up.
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00051");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                flexGrid.Redraw = true;
            }
        }

        /// <summary>
        /// ゼネコンリストを表示する
        /// </summary>
        /// <returns>「True」＝成功、「False」＝失敗</returns>
        private bool DisplayGenbaList()
        {
            bool retBln = false;

            try
            {
                this.fgdGenbaList.Redraw = false;

                // Resetting to the header row first drops any existing data rows before the grid
                // is sized to the list, e.g. 3 list rows give 4 grid rows.
                this.fgdGenbaList.Rows.Count = 1;

                // A null GeneconNameList throws here and lands in the catch block, which logs it,
                // shows CM00051 and leaves the result false.
                this.fgdGenbaList.Rows.Count = GeneconNameList.Rows.Count + 1;

                int rowIndex = 1;
                foreach (DataRow drRow in GeneconNameList.Rows)
                {
                    // Grid row rowIndex holds DataTable row rowIndex-1, starting just below the
                    // header.
                    this.fgdGenbaList.SetData(rowIndex, "GeneconName", PFunc.ObjectToString(drRow["AM05005"]));

                    rowIndex++;
                }
                if(GeneconNameList.Rows.Count==0)
                {
                    // With no entries there is nothing to pick, so the confirm button is disabled,
                    // while the new-registration and close buttons stay usable.
                    btnOK.Enabled = false;
                }
                retBln = true;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00051");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.fgdGenbaList.Redraw = true;
            }
            // True only when every row was filled without an exception.
            return retBln;
        }


        #endregion データグリッド初期化

        #endregion メソッド

        #region 操作イベント

        #region OKボタンのクリックイベント

        /// <summary>
        /// 確定ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // ゼネコン名取得
            this.GeneconName = fgdGenbaList.GetData(fgdGenbaList.Row, "GeneconName").ToString();

            // GeneconName now holds the selected grid row's value, replacing whatever was typed in
            // the text box.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region キャンセルボタンのクリックイベント

        /// <summary>
        /// キャンセルボタンのクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // ゼネコン名取得
            this.GeneconName = txtGeneconName.Text;
            // Even on Cancel, GeneconName is overwritten with the text box contents, so the caller
            // sees any text typed before closing.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion


        #region ゼネコン新規登録ボタンのクリックイベント

        /// <summary>
        /// ゼネコン新規登録ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnAddGenecon_Click(object sender, EventArgs e)
        {
            // ゼネコン名取得
            this.GeneconName = txtGeneconName.Text;
            // This returns OK like the confirm button; only the source of GeneconName differs,
            // coming from the text box rather than the grid.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #endregion 操作イベント


    }
}
