/*
 * Shows a dialog that lists the displayed items of a caller-supplied calculation list as shape
 * codes with check boxes, then sends the checked ones to the server. On load, InitGridData fetches
 * a master DataSet into dsAM32 and fills the grid from Calculations. The header check box and row
 * edits keep each item's Checked flag in step with the grid. On OK, SetSaveData builds one payload
 * for ServiceApi.SaveCADFileData: a code dictionary and three record lists. AddAM34 reads dsAM32
 * while doing this, so the load step must succeed before OK can build valid records.
 */
#region Using Directives

using System;
using C1.Win.C1FlexGrid;
using System.Data;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using VELMEDOR.DINServerObject;
#endregion Using Directives

namespace VELMEDOR.NormeVik
{
    public class PShapeSelection : BaseForm
    {
        #region フィールド

        /// <summary>
        /// 登録したかどうか
        /// </summary>
        public bool IsSaveData { get; set; }
        /// <summary>
        /// Replaced by the constructor's list, so the Checked flags set here are written onto the
        /// same item objects the caller holds.
        /// </summary>
        public List<AMCalculationItem> Calculations = new List<AMCalculationItem>();
        /// <summary>
        /// Master rows loaded in InitGridData; AddAM34 maps a length's position to the row at the
        /// same index in its first table.
        /// </summary>
        DataSet dsAM32;
        #endregion フィールド
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.C1FlexGrid fgdMasterList;
        private CheckBox chkSelect;
        private Button btn_Close;
        private Button btn_OK;


        #region コンストラクタ

        public PShapeSelection(List<AMCalculationItem> list)
        {
            InitializeComponent();

            Calculations = list;
        }

        #endregion コンストラクタ
        #region イベント
        private void PShapeSelection_Load(object sender, EventArgs e)
        {
            // Hosting the check box inside the grid makes its Location relative to the grid, so
            // (13, 2) set later puts it over column 0's header.
            this.fgdMasterList.Controls.Add(this.chkSelect);
            InitGridData();

            // 行デフォルトの高さを変更
            fgdMasterList.Rows.DefaultSize = 40;
            // 明細グリッドの幅を変更
            fgdMasterList.Width = 142;

            // 最終列をグリッドの幅に合わせる
            fgdMasterList.ExtendLastCol = true;

            // 単一列ソート
            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;

        }
        #endregion

        /// <summary>
        /// 形状一覧グリッド初期化
        /// </summary>
        private void InitGridData()
        {
            try
            {

                DataSet ds = (DataSet)ServiceApi.GetAM32KEIMList(null);
                dsAM32 = ds;
                // Painting stays off while the grid is rebuilt; the finally block turns it back on
                // even if loading throws.
                fgdMasterList.Redraw = false;

                fgdMasterList.Clear(ClearFlags.All);
                // One row is just the header; data rows are added only when Calculations has
                // items.
                fgdMasterList.Rows.Count = 1;

                // The captions, names, widths and alignments are parallel arrays indexed by
                // column: column 0 is the check box "SELECTED" and column 1 is the code "AM33001".
                string[] strHeads = { "", "形状コード" };
                string[] bodyData = { "SELECTED", "AM33001" };
                int[] bodyWidth = { 40, 80 };

                TextAlignEnum[] bodyStyle = {
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter,  // SELECTED
                    C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter     // AM33001

                };

                // Also hides chkSelect and sets the draw mode to Normal, so the settings below
                // must come after this call to take effect.
                SetDetailTitleFormat(strHeads, bodyData, bodyWidth, bodyStyle, this.fgdMasterList);

                // ===============================================
                // 見出し列の列幅を決定するため、列スクロール可能
                // かどうかを設定
                // ===============================================
                fgdMasterList.Cols.Fixed = 0;                 // 見出し列＝０
                fgdMasterList.Cols.Frozen = 1;                // ボディ列＝１


                // ===============================================
                // 見出し行の高さを設定
                // ===============================================
                fgdMasterList.Rows[0].Height = 20;
                // グリッドを編集可にする
                fgdMasterList.AllowEditing = true;
                //セルのデータタイプをBooleanにしてチェックボックスとして表示させるようにする
                fgdMasterList.Cols["SELECTED"].DataType = typeof(bool);


                //見出し列の灰色（ForzenのBackColor変更）
                fgdMasterList.Styles.Frozen.BackColor = fgdMasterList.Styles.Normal.BackColor;

                // スタイルを定義 偶数行用
                fgdMasterList.Styles.Add("AlternateFrozen");
                // OwnerDrawCell applies this style to odd data rows of the frozen column.
                fgdMasterList.Styles["AlternateFrozen"].BackColor = fgdMasterList.Styles.Alternate.BackColor;

                //カレントセルを表示しない
                fgdMasterList.DrawMode = DrawModeEnum.OwnerDraw;

                // =============================================
                // 編集可能はチェックボックスのみ、
                // 他は編集不可に設定
                // =============================================
                foreach (string str in bodyData)
                {
                    // Only the check box column stays editable; the code column is read-only.
                    if (str == "SELECTED")
                    {
                        fgdMasterList.Cols[str].AllowEditing = true;
                    }
                    else
                    {
                        fgdMasterList.Cols[str].AllowEditing = false;
                    }
                }
                fgdMasterList.Cols["SELECTED"].AllowResizing = false; //列幅変更を不可にする
                // ソート禁止
                fgdMasterList.Cols["SELECTED"].AllowSorting = false;
                // Selectedチェックボックスを表示
                chkSelect.CheckedChanged -= new System.EventHandler(chkSelect_CheckedChanged);
                // The handler is detached while the initial state is set, so checking the header
                // does not loop over the rows before they exist.
                chkSelect.Checked = true;
                chkSelect.CheckedChanged += new System.EventHandler(chkSelect_CheckedChanged);
                chkSelect.Visible = true;
                chkSelect.Location = new System.Drawing.Point(13, 2);

                // With an empty list the grid keeps only its header row.
                if (Calculations.Count > 0)
                {
                    // One extra row for the header, e.g. 3 displayed items give Rows.Count = 4
                    // with data in rows 1 to 3.
                    fgdMasterList.Rows.Count = Calculations.Where(x => x.Display).ToList().Count + 1;
                    int iCnt = 0;
                    Calculations.Where(x => x.Display).ToList().ForEach(
                        pW =>
                        {
                            iCnt++;

                            // iCnt is incremented before use, so the first item lands in row 1,
                            // just under the header.
                            fgdMasterList.SetData(iCnt, "AM33001", PFunc.ObjectToString(pW.Code));
                            // Every row starts checked, matching the header check box set above.
                            fgdMasterList.SetCellCheck(iCnt, 0, CheckEnum.Checked);
                        }
                     );

                }

            }
            catch (Exception ex)
            {
                // Failures are only logged, so the dialog still opens with whatever rows were
                // built, and dsAM32 may be unset if the fetch failed.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                fgdMasterList.Redraw = true;
            }

        }
        private void SetDetailTitleFormat(string[] strCols, string[] strNames, int[] nWidths, C1.Win.C1FlexGrid.TextAlignEnum[] alignCols, C1.Win.C1FlexGrid.C1FlexGrid fg)
        {
            chkSelect.Visible = false;
            // ============ カレントセルを表示しない ============
            this.fgdMasterList.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.Normal;

            fg.AllowEditing = false;
            // 奇数行の背景色を変更した行
            fg.Styles.Alternate.BackColor = AlternateBackColor;
            fg.Styles.Alternate.ForeColor = AlternateForeColor;

            // The grid gets exactly one column per caption, so all four arrays must be at least as
            // long as strCols.
            fg.Cols.Count = strCols.Length;
            fg.Cols.Frozen = 0;

            for (int i = 0; i < strCols.Length; i++)
            {
                fg.Cols[i].Name = strNames[i];
                fg.Cols[i].Width = nWidths[i];

               
                    // A width of 0 hides the column instead of showing it zero-wide.
                    if (nWidths[i] == 0)
                    {
                        fg.Cols[i].Visible = false;
                    }
                    else
                    {
                        fg.Cols[i].Visible = true;
                    }
               

                fg.Cols[i].Caption = strCols[i];
                fg.Cols[i].TextAlign = alignCols[i];
                fg.Cols[i].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            }
        }
        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Row 0 is the header, so data rows start at 1.
                for (int i = 1; i < fgdMasterList.Rows.Count; i++)
                {
                    if (chkSelect.Checked == true)
                    {
                        fgdMasterList.SetCellCheck(i, 0, CheckEnum.Checked);
                    }
                    else
                    {
                        fgdMasterList.SetCellCheck(i, 0, CheckEnum.Unchecked);
                    }
                }

                if (chkSelect.Checked)
                {
                    // Every item in Calculations is set, including those with Display off that
                    // have no grid row.
                    Calculations.ForEach(x=> { x.Checked = true; });

                }
                else
                {
                    Calculations.ForEach(x => { x.Checked = false; });
                }
             }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Runs after the cursor is restored, so the header state and OK button match the rows
            // just changed.
            this.CheckCheckBox();
        }

        /// <summary>
        /// グリッド明細部の背景色を変更
        /// (表示だけ、編集不可時の背景色）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fgdMasterList_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            try
            {
                // Only data rows in the frozen column (column 0, since Cols.Frozen is 1) get the
                // alternate style.
                if (e.Row >= this.fgdMasterList.Rows.Fixed && e.Col < this.fgdMasterList.Cols.Frozen)
                {
                    if (e.Row % 2 == 1)
                    {
                        // The current row is left out so its own highlight style is kept.
                        if (e.Row != this.fgdMasterList.Row)
                        {
                            e.Style = this.fgdMasterList.Styles["AlternateFrozen"]; // 背景色を変更
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        private void fgdMasterList_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Column 0 holds the check state and column 1 the shape code used to find the matching
            // item.
            var cheched = fgdMasterList.GetCellCheck(e.Row, 0);
            var code = fgdMasterList.GetData(e.Row, 1).ToString();
            // Updates the first item whose Code equals the row's code.
            Calculations.First(x=> x.Code == code).Checked = cheched == CheckEnum.Checked ? true : false ;
            // Recounts the rows so the header box and OK button follow the edit.
            CheckCheckBox();
        }


        private void btn_OK_Click(object sender, EventArgs e)
        {

            // 登録フラグをクリア
            IsSaveData = false;

         try
            {
            if (Calculations.Count > 0)
            {
              // Only items that are both displayed and checked are sent; if none are, nothing is
              // saved and no message appears.
              if (Calculations.Where(x=>x.Display && x.Checked ).Count() > 0)
              {
                   var sl =    SetSaveData(Calculations.Where(x => x.Display && x.Checked).ToList());

                    // The server call reports success as a bool; a false result shows the failure
                    // message and leaves IsSaveData false.
                    if (!ServiceApi.SaveCADFileData(sl))
                    {
                            // CM91510=取込データ処理に失敗しました。
                            ErrMsg = new ErrorMessage("CM91510");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);


                    }
                    else
                    {
                            // CM91509=取込データの処理が完了しました。
                            ErrMsg = new ErrorMessage("CM91509");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            IsSaveData = true;
                    }

                }


            }
            }
            catch (Exception ex)
            {
                // Any exception while building or sending, such as a parse error in SetSaveData,
                // is logged and shown as the same failure message.
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM91510");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // The dialog always closes with OK, whether or not the save succeeded, so
                // IsSaveData is the only sign of the outcome.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The parameter hides the Calculations field, so only the filtered items passed in by
        /// btn_OK are turned into records.
        /// </summary>
        private ArrayList SetSaveData(List<AMCalculationItem> Calculations)
        {
            ArrayList arrList = new ArrayList();
            List<AM33KEIJDC> am33List = new List<AM33KEIJDC>();
            List<AM34KYOCDC> am34List = new List<AM34KYOCDC>();
            List<AM37KOPTDC> am37List = new List<AM37KOPTDC>();

            // Maps each shape code to the member-name codes of its D, N and S lengths;
            // Dictionary.Add throws ArgumentException if two items share a code.
            Dictionary<string, List<string>> am33001Codes =  new Dictionary<string, List<string>>() ;

            // Circled numerals whose position gives an order number: "①" is 1 and "⑮" is 15.
            string[] _strCalCount = new string[] { "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };

            Calculations.ForEach(obj => 
            {
                List<string> am34Codes = new List<string>();

                // A placeholder entry that is replaced at the end of this item's pass once its
                // member codes are known.
                am33001Codes.Add(obj.Code, null);

                AM33KEIJDC am33 = new AM33KEIJDC();
                am33.Code = obj.Code;   //  AM33001 形状コード
                am33.KisnCalculation = obj.Expr;    //  AM33002 基本計算式　← 式（ラベル）→式作成にて追加した計算式

                am33List.Add(am33);


                // A member-name code is recorded only when its length array is present, e.g. D and
                // S present but N null gives [Dcode, Scode].
                if (obj.D != null)
                {
                    am34List.AddRange(AddAM34(obj.D, obj.Code, obj.Dcode));
                    am34Codes.Add(obj.Dcode);
                }
                if (obj.N != null)
                {
                    am34List.AddRange(AddAM34(obj.N, obj.Code, obj.Ncode));
                    am34Codes.Add(obj.Ncode);
                }
                if (obj.S != null)
                {
                    am34List.AddRange(AddAM34(obj.S, obj.Code, obj.Scode));
                    am34Codes.Add(obj.Scode);
                }

                am33001Codes[obj.Code] = am34Codes;

                if (obj.calDic.Count > 0)
                {
                    foreach (KeyValuePair<string, string> ent in obj.calDic)
                    {
                        AM37KOPTDC am37 = new AM37KOPTDC();
                        am37.AM37001 = obj.Code;   //  AM37001=KTP（形状コード）
                        // A key of "③" is at index 2, so the order stored is 3.
                        am37.AM37002 = _strCalCount.ToList().IndexOf(ent.Key) + 1;  //  AM37002=順番（①～⑮）
                        // A circled-numeral value points to another item's value (flag 0, e.g. "⑤"
                        // gives 5); any other value is a constant parsed as an int (flag 1, e.g.
                        // "12" gives 12).
                        if (_strCalCount.Contains(ent.Value))
                        {
                            am37.AM37003 = 0;    //　AM37003（フラグ）　←　0は該当項目の値　1は定数
                            am37.AM37004 = _strCalCount.ToList().IndexOf(ent.Value) + 1;    //  AM37004（該当項目順番（①～⑮））
                        }
                        else
                        {
                            am37.AM37003 = 1;    //　AM37003（フラグ）　←　0は該当項目の値　1は定数
                            // int.Parse throws on a value that is not an integer, and btn_OK's
                            // catch then reports it as a failure.
                            am37.AM37004 = int.Parse(ent.Value);    //  AM37004（順番→定数）
                        }
                        am37List.Add(am37);
                    }
                }
            }
            );


            // The four parts are added in this fixed order: code dictionary, AM33 list, AM34 list,
            // then AM37 list.
            arrList.Add(am33001Codes);
            arrList.Add(am33List);
            arrList.Add(am34List);
            arrList.Add(am37List);
            return arrList;
        }

        private List<AM34KYOCDC> AddAM34(string[] lengths, string AM34001, string AM34002)
        {
            List<AM34KYOCDC> am34List = new List<AM34KYOCDC>();
            // index follows the position in lengths and advances even for skipped entries, so each
            // length stays paired with its dsAM32 row.
            int index = 0;
            lengths.ToList().ForEach(obj =>
            {
                // A length of "0" gives no record; e.g. {"10","0","25"} yields two records that
                // use dsAM32 rows 0 and 2.
                if (obj != "0")
                {

                    AM34KYOCDC am34 = new AM34KYOCDC();
                    am34.AM34001 = AM34001;   //  AM34001=KTP（形状コード）
                    am34.AM34002 = AM34002;  //  AM34002=部材名コード
                    // Requires dsAM32 to have at least as many rows as the lengths array has
                    // entries.
                    am34.AM34003 = dsAM32.Tables[0].Rows[index]["AM32001"].ToString();  //  AM34003=寸法分類
                    // Non-zero entries must be integer strings, or int.Parse throws.
                    am34.AM34004 = int.Parse(obj);   //  AM34004=初期値

                    am34List.Add(am34);

                }
                index++;
            });

            return am34List;
        }

        #region btn_Close_Click
        /// <summary>
        /// [閉じる]ボタンクリック
        /// </summary>
        /// <paratm name="sender"></param>
        /// <paratm name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            //画面を閉じる
            this.Close();
        }
        #endregion btn_Close_Click



        /// <summary>
        /// ヘッダーのチェックボックス状態
        /// </summary>
        private void CheckCheckBox()
        {
            int iSelect = 0;
            for (int i = 1; i < fgdMasterList.Rows.Count; i++)
            {

                // Column 0 holds the boolean set up in InitGridData.
                if ((bool)fgdMasterList[i, 0])
                {
                    iSelect++;
                }
            }


            // Detached so that setting Checked here does not rewrite every row through
            // chkSelect_CheckedChanged.
            chkSelect.CheckedChanged -= new System.EventHandler(chkSelect_CheckedChanged);
            // With 0 checked rows the header clears and OK is disabled; if all are checked, e.g. 3
            // of 3, it is checked; a partial count clears the header but keeps OK enabled.
            if (iSelect == 0)
            {
                chkSelect.Checked = false;
                this.btn_OK.Enabled = false;
            }
            else if (iSelect == fgdMasterList.Rows.Count - 1)
            {
                chkSelect.Checked = true;
                this.btn_OK.Enabled = true;
            }
            else
            {
                chkSelect.Checked = false;
                this.btn_OK.Enabled = true;
            }
            chkSelect.CheckedChanged += new System.EventHandler(chkSelect_CheckedChanged);
        }




        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the controls are disposed
            // through the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PShapeSelection));
            this.fgdMasterList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgdMasterList)).BeginInit();
            this.SuspendLayout();
            // 
            // fgdMasterList
            // 
            this.fgdMasterList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdMasterList.AllowEditing = false;
            this.fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdMasterList.ColumnInfo = resources.GetString("fgdMasterList.ColumnInfo");
            this.fgdMasterList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdMasterList.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdMasterList.Location = new System.Drawing.Point(10, 0);
            this.fgdMasterList.Name = "fgdMasterList";
            this.fgdMasterList.Rows.Count = 3;
            this.fgdMasterList.Rows.DefaultSize = 18;
            this.fgdMasterList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgdMasterList.Size = new System.Drawing.Size(105, 470);
            this.fgdMasterList.StyleInfo = resources.GetString("fgdMasterList.StyleInfo");
            this.fgdMasterList.TabIndex = 1;
            this.fgdMasterList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdMasterList_AfterEdit);
            this.fgdMasterList.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fgdMasterList_OwnerDrawCell);
            // 
            // chkSelect
            // 
            this.chkSelect.AutoSize = true;
            this.chkSelect.Location = new System.Drawing.Point(353, 193);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(15, 14);
            this.chkSelect.TabIndex = 10;
            this.chkSelect.UseVisualStyleBackColor = true;
            this.chkSelect.Visible = false;
            this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(293, 470);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 82;
            this.btn_Close.Text = "閉じる(&C)";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(212, 470);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 81;
            this.btn_OK.Text = "登録(&O)";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // PShapeSelection
            // 
            this.ClientSize = new System.Drawing.Size(382, 505);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.chkSelect);
            this.Controls.Add(this.fgdMasterList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PShapeSelection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "取込の形状の選択";
            this.Load += new System.EventHandler(this.PShapeSelection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdMasterList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

         #endregion

    }
}
