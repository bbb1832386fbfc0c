/*
 * Dialog that lists the codes in CodeList, one per grid row, and lets the user type a building
 * name beside each. CodeList must be set before the form loads, because Load builds the two
 * columns and fills the code column from it. The code column is read-only, and name cells are cut
 * to 24 bytes as the user types. On OK, each row with a non-blank code is copied into a new
 * DicBuildName dictionary keyed by code, and the dialog returns OK. Close returns Cancel and
 * leaves DicBuildName untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;

using C1.Win.C1FlexGrid;

namespace VELMEDOR.NormeVik
{
    public class PSelectBuild : VELMEDOR.NormeVik.BaseForm
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private C1FlexGrid fgdGenbaList;
        private Button btnClose;
        private Button btnOK;
        private TextBoxPlus txtEdit1;

        // グリッド初期化用情報
        string[] _strCols = new string[]{"Sub", "棟"};
        /// <summary>
        /// Parallel per-column arrays with one entry per grid column; the names code and buildName
        /// are the keys that SetData and GetData use later, and a width of 0 or less hides that
        /// column.
        /// </summary>
        string[] _strNames = new string[]{"code", "buildName"};
        int[] _nWidths = new int[]{30, 220};
        TextAlignEnum[] _alignCols = new TextAlignEnum[]{TextAlignEnum.LeftCenter, TextAlignEnum.LeftCenter};

        #region プロパティ

        /// <summary>
        /// getし 現場一覧
        /// </summary>
        public List<string> CodeList { get; set; }

        /// <summary>
        /// getし 棟名辞書
        /// </summary>
        public Dictionary<string, string> DicBuildName { get; set; }

        #endregion プロパティ

        # region コンストラクタ
        public PSelectBuild()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        #endregion コンストラクタ

        #region イベント
        /// <summary>
        /// Form_Load
        /// </summary>
        private void PSelectGenecon_Load(object sender, System.EventArgs e)
        {
            // グリッド初期化
            InitDataGrid(fgdGenbaList, _strCols, _strNames, _nWidths, _alignCols);

            // 現場一覧
            DisplayGenbaList();

            // カレントセル位置設定
            fgdGenbaList.Select(1, 1);
        }

        /// <summary>
        /// グリッドを初期化する
        /// </summary>
        /// <param name="flexGrid">対象のＣ１グリッド</param>
        /// <param name="strCols">列ラベル</param>
        /// <param name="strNames">列名称</param>
        /// <param name="nWidths">列幅</param>
        /// <param name="alignCols">ラベルの整列位置</param>
        private void InitDataGrid(C1FlexGrid flexGrid, string[] strCols, string[] strNames, int[] nWidths, TextAlignEnum[] alignCols)
        {
            // Expects each array to have at least strCols.Length entries; a shorter one throws
            // inside the loop, and the exception is logged and reported as CM00051.
            try
            {
                this.fgdGenbaList.EditOptions = EditFlags.None; // 編集不可
                this.fgdGenbaList.AllowSorting = AllowSortingEnum.None;

                // Tab moves down the current column rather than across to the next cell.
                flexGrid.KeyActionTab = KeyActionEnum.MoveDown;

                // Redraw stays off while rows and columns are rebuilt; the finally block turns it
                // back on even after an error.
                flexGrid.Redraw = false;

                // Keeps only row 0, the header row that shows the captions.
                flexGrid.Rows.Count = 1;                                                  // 行数クリア
                flexGrid.Rows.DefaultSize = 20;                 // 行の高さ


                // No fixed columns, so column 0 is the code column itself, not a row header.
                flexGrid.Cols.Fixed = 0;                                                     // 固定列数
                int nCount = strCols.Length;
                flexGrid.Cols.Count = nCount;                                               // 列数

                for (int col = 0; col < nCount; col++)
                {
                    // Column 0 (code) is read-only; later columns (building name) can be edited.
                    if (col == 0)
                    {
                        flexGrid.Cols[col].AllowEditing = false;
                    }
                    else
                    {
                        flexGrid.Cols[col].AllowEditing = true;
                    }
                    flexGrid.Cols[col].Width = nWidths[col];
                    if (nWidths[col] <= 0)
                    {
                        flexGrid.Cols[col].Visible = false;
                    }
                    flexGrid.Cols[col].Caption = strCols[col];
                    flexGrid.Cols[col].Name = strNames[col];
                    flexGrid.Cols[col].TextAlign = alignCols[col];
                    flexGrid.Cols[col].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00051");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                flexGrid.Redraw = true;
            }
        }

        /// <summary>
        /// 現場指定の為、現場一覧を表示する
        /// </summary>
        /// <returns>true:現場一覧を表示できた、false:現場一覧を表示できなかった</returns>
        private bool DisplayGenbaList()
        {
            // Returns true only when every code was written; a null CodeList makes Count() throw,
            // which is logged, reported as CM00051 and leaves the result false.
            bool bRtn = false;

            try
            {
                fgdGenbaList.Redraw = false;

                //行数設定
                fgdGenbaList.Rows.Count = 1;
                // Resetting to 1 first discards the old data rows; the count is then the number of
                // codes plus the header. For example, 3 codes give rows 0 to 3, with data in rows
                // 1 to 3.
                fgdGenbaList.Rows.Count = CodeList.Count() + 1;

                int rowIndex = 1;
                // Only the code column is filled; name cells start empty.
                foreach (string code in CodeList)
                {
                    fgdGenbaList.SetData(rowIndex, "code", PFunc.ObjectToString(code));
                    rowIndex++;
                }

                bRtn = true;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00051");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                fgdGenbaList.Redraw = true;
            }

            return bRtn;
        }
        #endregion イベント

        private void btnOK_Click(object sender, System.EventArgs e)
        {

            string strBuildCode = "";
            string strBuildName = "";
            // A fresh dictionary is built on each OK, so results from an earlier OK are dropped.
            DicBuildName = new Dictionary<string, string>();

            // 行数分ループ
            for (int i = 1; i < fgdGenbaList.Rows.Count; i++)
            {
                strBuildCode = fgdGenbaList.GetData(i, "code").ToString();
                strBuildName = PFunc.ObjectToString(fgdGenbaList.GetData(i, "buildName"));
                // Rows with blank codes are skipped; a duplicate code makes Dictionary.Add throw.
                if (strBuildCode.Trim() != "")
                {
                    // 現場一覧に追加
                    DicBuildName.Add(strBuildCode, strBuildName);
                }
            }

            

            // 追加
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // 閉じる
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnAddGenecon_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Attaches the byte limit to the grid's TextBox editor when a cell edit starts.
        /// </summary>
        private void fgdGenbaList_SetupEditor(object sender, RowColEventArgs e)
        {
            // ２バイトのコードを受け入れる為、テキストの最大文字数を制限する
            ((TextBox)fgdGenbaList.Editor).TextChanged += new EventHandler(TextBox_TextChanged);
        }

        /// <summary>
        /// テキストが変更された時の処理。制限文字数を超えている場合は切り除く。
        /// </summary>
        private void TextBox_TextChanged(Object sender, EventArgs e)
        {
            // When GetByteCount reports more than 24 bytes, the text is cut to 24 with
            // BaseForm.ByteSubString. The caret is then moved to the end, because assigning Text
            // would otherwise leave it at the start.
            TextBox teBox = sender as TextBox;
            // 制限文字数
            int nMaxLength = 24;
            // TextBoxで入力された値
            string limString = teBox.Text;
            // 入力された文字数をバイト数で取得
            if (GetByteCount(limString) > nMaxLength)
            {
                limString = BaseForm.ByteSubString(limString, nMaxLength, 0);
                teBox.Text = limString;
                teBox.SelectionStart = limString.Length;
            }
        }

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose; BaseForm.Dispose runs
            // in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSelectBuild));
            this.fgdGenbaList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtEdit1 = new VELMEDOR.NormeVik.TextBoxPlus();
            ((System.ComponentModel.ISupportInitialize)(this.fgdGenbaList)).BeginInit();
            this.SuspendLayout();
            // 
            // fgdGenbaList
            // 
            this.fgdGenbaList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdGenbaList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.fgdGenbaList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgdGenbaList.ColumnInfo = "1,1,0,0,0,90,Columns:";
            this.fgdGenbaList.ExtendLastCol = true;
            this.fgdGenbaList.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdGenbaList.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgdGenbaList.Location = new System.Drawing.Point(12, 10);
            this.fgdGenbaList.Name = "fgdGenbaList";
            this.fgdGenbaList.Rows.Count = 3;
            this.fgdGenbaList.Rows.DefaultSize = 18;
            this.fgdGenbaList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.fgdGenbaList.ShowCellLabels = true;
            this.fgdGenbaList.Size = new System.Drawing.Size(279, 270);
            this.fgdGenbaList.StyleInfo = resources.GetString("fgdGenbaList.StyleInfo");
            this.fgdGenbaList.TabIndex = 40;
            this.fgdGenbaList.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdGenbaList_SetupEditor);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(215, 308);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 204;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(134, 308);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 203;
            this.btnOK.Text = "確定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtEdit1
            // 
            this.txtEdit1.AcceptsReturn = true;
            this.txtEdit1.AcceptsTab = true;
            this.txtEdit1.Location = new System.Drawing.Point(12, 308);
            this.txtEdit1.MaxLength = 24;
            this.txtEdit1.MaxValue = ((long)(99999));
            this.txtEdit1.MinValue = ((long)(-99999));
            this.txtEdit1.Name = "txtEdit1";
            this.txtEdit1.Size = new System.Drawing.Size(95, 19);
            this.txtEdit1.TabIndex = 59;
            this.txtEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEdit1.Visible = false;
            // 
            // PSelectBuild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(302, 343);
            this.Controls.Add(this.txtEdit1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.fgdGenbaList);
            this.MaximizeBox = false;
            this.Name = "PSelectBuild";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "棟の確認";
            this.Load += new System.EventHandler(this.PSelectGenecon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdGenbaList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows フォーム デザイナで生成されたコード
    }
}
