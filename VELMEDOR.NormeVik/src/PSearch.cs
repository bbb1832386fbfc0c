/*
 * Modal search dialog that moves the selection of a caller-supplied C1FlexGrid to the next or
 * previous row whose cells contain a typed keyword. The table ID given to the constructor sets the
 * code-search keyword length on Load, and in Find it chooses which grid columns are searched in
 * code or name mode. The two radio buttons reconfigure the keyword box whenever they change. The
 * Previous and Next buttons both go through Find, which picks the columns and the start row and
 * hands the scan to FindRow. The scan wraps around the grid, so any non-fixed row can be reached
 * from any position.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;

using C1.Win.C1FlexGrid;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// PSearch の概要の説明です。
    /// </summary>
    public class PSearch : VELMEDOR.NormeVik.BaseForm
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Table ID passed by the caller; it is compared against ct_Table values and the literals
        /// 12, 133 and 134 to choose the key columns, the keyword length and the input settings.
        /// </summary>
        private int _nTableID;
        private TextBoxPlus txtKeyword;
        private RadioButton rbCode;
        private RadioButton rbName;
        private Button btnNext;
        private GroupBox gbxOption;
        private Button btnClose;
        private Button btnPrev;
        /// <summary>
        /// The caller's grid object itself: Find sets its Row property directly, so the found row
        /// is selected in the caller's grid.
        /// </summary>
        private C1FlexGrid _flexGrid;

        /// <summary>
        /// Keyword length used in code mode; the initial 1 is always replaced in PSearch_Load,
        /// because every branch of the switch there assigns it, including default.
        /// </summary>
        private int _nMaxLength = 1;

        # region コンストラクタ
        public PSearch(int nTableID, C1FlexGrid flexGrid)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            _nTableID = nTableID;
            _flexGrid = flexGrid;
        }
        #endregion コンストラクタ

        #region イベント

        /// <summary>
        /// Form_Load
        /// </summary>
        private void PSearch_Load(object sender, System.EventArgs e)
        {
            CenterToParent();

            // Starts in name mode to match rbName being checked by the designer: free text,
            // hiragana IME, no zero fill, up to 44 characters.
            txtKeyword.InputType = TextBoxPlus.E_InputType.Text;
            txtKeyword.ImeMode = ImeMode.Hiragana;
            txtKeyword.FillZero = false;
            txtKeyword.MaxLength = 44;

            // Example: for AM22 a code search accepts up to 6 characters, for AM33 and its
            // variants 4, and for AM04 and unlisted tables 3.
            switch (_nTableID)
            {
                case (int)ct_Table.AM04:                
                    _nMaxLength = 3;
                    break;
                case (int)ct_Table.AM22:
                    _nMaxLength = 6;
                    break;
                case (int)ct_Table.AM13:
                case (int)ct_Table.AM23:
                case 133:
                case 134:
                    _nMaxLength = 3;
                    break;
                // These tables search by code only; disabling rbName and checking rbCode here
                // raises the CheckedChanged handlers, so the keyword box switches to code mode
                // before the dialog is shown.
                case (int)ct_Table.AM33:
                case (int)ct_Table.AM331:
                case (int)ct_Table.AM332:
                    _nMaxLength = 4;        // コードのみ使用する画面はコードのみで検索する場合は全角2文字入力相当（セル転記情報の検索のあるため）
                    rbName.Enabled = false;
                    rbCode.Checked = true;
                    break;
                default:
                    _nMaxLength = 3;
                    break;          
            }
        }
        
        /// <summary>
        /// Runs on every Checked change of rbCode, including when it is unchecked, because it never
        /// reads rbCode.Checked. It clears the keyword and applies code mode: integer input except
        /// for table 12, which keeps text input but turns the IME off; zero fill except for AM801;
        /// length taken from _nMaxLength as set on Load.
        /// </summary>
        private void rbCode_CheckedChanged(object sender, System.EventArgs e)
        {
            txtKeyword.Text = "";
            if (_nTableID != 12)
            {
                txtKeyword.InputType = TextBoxPlus.E_InputType.Integer;
            }
            else
            {
                txtKeyword.ImeMode = ImeMode.Off;
            }

            if (_nTableID != (int)ct_Table.AM801)
            {
                txtKeyword.FillZero = true;
            }
            txtKeyword.MaxLength = _nMaxLength;
            txtKeyword.Focus();
        }

        /// <summary>
        /// Restores the name-mode settings applied on Load; like rbCode_CheckedChanged it also runs
        /// when its button is unchecked and always clears the typed keyword.
        /// </summary>
        private void rbName_CheckedChanged(object sender, System.EventArgs e)
        {
            txtKeyword.Text = "";
            txtKeyword.InputType = TextBoxPlus.E_InputType.Text;
            txtKeyword.FillZero = false;
            txtKeyword.ImeMode = ImeMode.Hiragana;
            txtKeyword.MaxLength = 44;
            txtKeyword.Focus();
        }

        private void txtKeyword_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter does not search by itself; it moves focus to the Next button, where a further
            // Enter presses it.
            if (e.KeyCode == Keys.Return)
            {
                btnNext.Focus();
            }
        }

        private void btnPrev_Click(object sender, System.EventArgs e)
        {
            Find(true);
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            Find(false);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion イベント

        #region メソッド

        /// <summary>
        /// 検索処理
        /// </summary>
        /// <param name="bForward">前を検索する：true</param> 
        private void Find(bool bForward)
        {
            // The wait cursor covers the whole search; the finally block restores it after the
            // early return and after a logged exception as well.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // 入力キーの取得
                string strKey = txtKeyword.Text;

                // コードか名称か
                bool bCode = rbCode.Checked;
                // An empty keyword or a missing grid makes the call do nothing, with no message.
                if (!PFunc.IsEmpty(strKey) && _flexGrid != null)
                {
                    int nKeyCol = 0;
                    // Table IDs not listed in the switch leave this one-element array holding 0,
                    // so their search runs on column 0.
                    int[] arrCol = new int[1];
                    switch (_nTableID)
                    {
                        case (int)ct_Table.AM04:
                            if (bCode)
                            {
                                nKeyCol = _flexGrid.Cols["AM04001"].Index;
                                arrCol = new int[]{nKeyCol};
                            } 
                            else
                            {
                                arrCol = new int[1];
                                nKeyCol = _flexGrid.Cols["AM04002"].Index;
                                arrCol[0] = nKeyCol;
                            }
                            break;
                        // Tables 133 and 134 are searched on the same AM13 columns.
                        case (int)ct_Table.AM13:
                        case 133:
                        case 134:
                            if (bCode)
                            {
                                nKeyCol = _flexGrid.Cols["AM13002"].Index;
                                arrCol = new int[]{nKeyCol};
                            }
                            else
                            {
                                arrCol = new int[1];
                                nKeyCol = _flexGrid.Cols["AM13003"].Index;
                                arrCol = new int[]{nKeyCol};
                            }
                            break;
                        // In name mode AM22 and AM23 search two columns each, and a row matches if
                        // either column contains the keyword.
                        case (int)ct_Table.AM22:
                            if (bCode)
                            {
                                nKeyCol = _flexGrid.Cols["AM22001"].Index;
                                arrCol = new int[]{nKeyCol};
                            }else
                            {
                                arrCol = new int[2];
                                nKeyCol = _flexGrid.Cols["AM22002"].Index;
                                arrCol[0] = nKeyCol;
                                nKeyCol = _flexGrid.Cols["AM22003"].Index;
                                arrCol[1] = nKeyCol;
                            }
                            break;
                        case (int)ct_Table.AM23:
                            if (bCode)
                            {
                                nKeyCol = _flexGrid.Cols["AM23002"].Index;
                                arrCol = new int[]{nKeyCol};
                            }else
                            {
                                arrCol = new int[2];
                                nKeyCol = _flexGrid.Cols["AM23003"].Index;
                                arrCol[0] = nKeyCol;
                                nKeyCol = _flexGrid.Cols["AM23004"].Index;
                                arrCol[1] = nKeyCol;
                            }
                            break;
                        // These tables ignore the mode and always search AM33001.
                        case (int)ct_Table.AM33:
                        case (int)ct_Table.AM331:
                        case (int)ct_Table.AM332:
                            nKeyCol = _flexGrid.Cols["AM33001"].Index;
                            arrCol = new int[] { nKeyCol };
                            break;
                    }

                    // Starting one row away skips the current row, so repeated clicks advance.
                    // Example: with Row 5, Previous scans 4 down to the first non-fixed row and
                    // then wraps from the last row down to 5. Next scans 6 to the end and then
                    // wraps from the first non-fixed row up to 5. In both directions the current
                    // row is tested last.
                    int nStartRow = _flexGrid.Row;
                    if (bForward)
                    {
                        nStartRow = nStartRow - 1;
                    }
                    else
                    {
                        nStartRow = nStartRow + 1;
                    }

                    // 検索を実行
                    int nFindRow = FindRow(_flexGrid, strKey, nStartRow, arrCol, bForward, true);
                    // FindRow returns -1 when nothing matches or its scan throws; in either case
                    // the user gets message CM00617 and focus returns to the keyword box.
                    if (nFindRow > 0)
                    {
                        _flexGrid.Row = nFindRow;
                    }
                    else
                    {
                        ErrMsg = new ErrorMessage("CM00617");
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        txtKeyword.Focus();

                        return;
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Failures here are written to the log only and are not shown to the user.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// グリッド内のセルを検索し、検索対象セルが含まれる行を取得する
        /// </summary>
        /// <param name="flexGrid">検索対象のグリッド</param>
        /// <param name="strValue">検索キー</param>
        /// <param name="nStartRow">検索開始行インデックス</param>
        /// <param name="nCols">検索対象列インデックス</param>
        /// <param name="bForward">前を検索する：true</param>
        /// <param name="bWarp">検索値が見つからない場合、指定行の前後から検索する true：する false：しない</param>
        /// <returns>見つかった行</returns>
        private int FindRow(C1FlexGrid flexGrid, string strValue, int nStartRow, int[] nCols, bool bForward, bool bWarp)
        {
            // Returns the first row, in scan order, in which any listed column's cell text
            // contains strValue as a substring (string.IndexOf, culture- and case-sensitive), or
            // -1 if there is none.
            int nFindRow = -1;

            try
            {
                int nRowCount = flexGrid.Rows.Count;

                // Backward: from nStartRow up to the first non-fixed row, then with bWarp from the
                // last row back down to nStartRow + 1, so the two passes together cover each
                // non-fixed row once.
                if (bForward)
                {                        
                    // 前を検索する
                    for (int i = nStartRow; i >= flexGrid.Rows.Fixed; i--)
                    {
                        foreach (int col in nCols)
                        {
                            // Cell values are turned into strings with PFunc.ObjectToString before
                            // matching; columns are tried in array order and the first hit ends
                            // that row.
                            if (PFunc.ObjectToString(flexGrid.GetData(i, col)).IndexOf(strValue) >= 0)
                            {
                                nFindRow = i;
                                break;
                            }
                        }
                        if (nFindRow > 0)
                        {
                            break;
                        }
                    }

                    // ワープ検索
                    if (bWarp && nFindRow < 0)
                    {
                        for (int i = nRowCount - 1; i > nStartRow; i--)
                        {
                            foreach (int col in nCols)
                            {
                                if (PFunc.ObjectToString(flexGrid.GetData(i, col)).IndexOf(strValue) >= 0)
                                {
                                    nFindRow = i;
                                    break;
                                }
                            }
                            if (nFindRow > 0)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // 次を検索する
                    for (int i = nStartRow; i < nRowCount; i++)
                    {
                        foreach (int col in nCols)
                        {
                            if (PFunc.ObjectToString(flexGrid.GetData(i, col)).IndexOf(strValue) >= 0)
                            {
                                nFindRow = i;
                                break;
                            }
                        }
                        if (nFindRow > 0)
                        {
                            break;
                        }
                    }

                    // ワープ検索
                    if (bWarp && nFindRow < 0)
                    {
                        // Forward wrap restarts at the first non-fixed row and stops just before
                        // nStartRow.
                        for (int i = flexGrid.Rows.Fixed; i < nStartRow; i++)
                        {
                            foreach (int col in nCols)
                            {
                                if (PFunc.ObjectToString(flexGrid.GetData(i, col)).IndexOf(strValue) >= 0)
                                {
                                    nFindRow = i;
                                    break;
                                }
                            }
                            if (nFindRow > 0)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and -1 is returned, since finding a row ends both passes
                // before any further cell is read.
                Log.WriteExceptionLog(ex);
            }

            return nFindRow;
        }
        #endregion メソッド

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
            this.txtKeyword = new VELMEDOR.NormeVik.TextBoxPlus();
            this.rbCode = new System.Windows.Forms.RadioButton();
            this.rbName = new System.Windows.Forms.RadioButton();
            this.btnNext = new System.Windows.Forms.Button();
            this.gbxOption = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.gbxOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(12, 64);
            this.txtKeyword.MaxLength = 44;
            this.txtKeyword.MaxValue = ((long)(9999999999));
            this.txtKeyword.MinValue = ((long)(0));
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(282, 19);
            this.txtKeyword.TabIndex = 20;
            this.txtKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyDown);
            // 
            // rbCode
            // 
            this.rbCode.AutoSize = true;
            this.rbCode.Location = new System.Drawing.Point(17, 18);
            this.rbCode.Name = "rbCode";
            this.rbCode.Size = new System.Drawing.Size(59, 16);
            this.rbCode.TabIndex = 10;
            this.rbCode.Text = "コード";
            this.rbCode.UseVisualStyleBackColor = true;
            this.rbCode.CheckedChanged += new System.EventHandler(this.rbCode_CheckedChanged);
            // 
            // rbName
            // 
            this.rbName.AutoSize = true;
            this.rbName.Checked = true;
            this.rbName.Location = new System.Drawing.Point(126, 18);
            this.rbName.Name = "rbName";
            this.rbName.Size = new System.Drawing.Size(47, 16);
            this.rbName.TabIndex = 20;
            this.rbName.TabStop = true;
            this.rbName.Text = "名称";
            this.rbName.UseVisualStyleBackColor = true;
            this.rbName.CheckedChanged += new System.EventHandler(this.rbName_CheckedChanged);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(127, 97);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 30;
            this.btnNext.Text = "次を検索(&N)";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // gbxOption
            // 
            this.gbxOption.Controls.Add(this.rbCode);
            this.gbxOption.Controls.Add(this.rbName);
            this.gbxOption.Location = new System.Drawing.Point(12, 16);
            this.gbxOption.Name = "gbxOption";
            this.gbxOption.Size = new System.Drawing.Size(231, 42);
            this.gbxOption.TabIndex = 50;
            this.gbxOption.TabStop = false;
            this.gbxOption.Text = "検索オプション";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(219, 97);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 40;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(39, 97);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(82, 23);
            this.btnPrev.TabIndex = 25;
            this.btnPrev.Text = "前を検索(&P)";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // PSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(306, 132);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbxOption);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtKeyword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "検索";
            this.Load += new System.EventHandler(this.PSearch_Load);
            this.gbxOption.ResumeLayout(false);
            this.gbxOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows フォーム デザイナで生成されたコード
    }
}
