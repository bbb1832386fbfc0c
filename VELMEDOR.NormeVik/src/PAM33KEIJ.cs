/*
 * Implements the entry dialog for one shape master record held in an AM33KEIJDC data component,
 * which the caller must assign through AM33DC before the form loads. Load builds the allowance
 * grid with two header rows, fills the processing-method combo and two lookup tables between
 * method name and method code, then either shows the existing record or prepares a blank new one.
 * The Add button rebuilds the grid's data rows from a diameter option dialog, merging the returned
 * lengths with those already entered. Reference loads a shape image, Preview opens or refreshes a
 * single modeless preview window, and Execute runs validation, then the image save, then the data
 * save, stopping at the first step that fails.
 */
namespace VELMEDOR.NormeVik
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// 形状マスタ入力画面
    /// </summary>
    public partial class PAM33KEIJ : BaseForm
    {
        /// <summary>
        /// 形状マスタデータコンポーネント
        /// </summary>
        private VELMEDOR.DINServerObject.AM33KEIJDC _am33DC;

        /// <summary>
        /// ドラッグ開始X座標
        /// </summary>
        private int _nStartX;

        /// <summary>
        /// ドラッグ開始Y座標
        /// </summary>
        private int _nStartY;

        /// <summary>
        /// ドラッグ開始フラグ
        /// </summary>
        private bool _bBeginDrag;

        /// <summary>
        /// Shiftキー押下フラグ
        /// </summary>
        private bool _bShift;

        /// <summary>
        /// 形状画像変更フラグ
        /// </summary>
        private bool _bImageIsChanged;
        
        /// <summary>
        /// 形状マスタデータコンポーネント
        /// </summary>
        public VELMEDOR.DINServerObject.AM33KEIJDC AM33DC
        {
            // Load reads IsNew from this component straight away, so it must be set before the
            // form is shown; if it is still null, Load throws and the exception is only logged.
            get { return _am33DC; }
            // Stores the reference as given; the form then reads and updates that same component
            // instance.
            set { _am33DC = value; }
        }

        /// <summary>
        /// 形状CD一覧
        /// </summary>
        public SortedList<string, string> KeijyouCDList
        {
            // Returns the list instance itself, so callers that change it change the form's list.
            get
            {
                return this._lstKeijyouCD;
            }

            // Replaces the list with the caller's instance; assigning a reference type does not
            // copy it.
            set
            {
                this._lstKeijyouCD = value;
            }
        }

        /// <summary>
        /// 項目チェックフラグ
        /// </summary>
        private bool _bIsValidated = true;

        /// <summary>
        /// ○数字の配列
        /// </summary>
        private string[] _strCalCount = { "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };

        /// <summary>
        /// 寸法名称表示用配列
        /// </summary>
        private string[] _strSunpouName = { "", "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };
        
        /// <summary>
        /// 余長リスト初期状態用TRUE
        /// </summary>
        private bool _bFirstSelected = true;

        /// <summary>
        /// ファイルパス(パスだけ所得)
        /// </summary>
        private string _strLocalFilePath = string.Empty;
        /// <summary>
        /// 拡張子
        /// </summary>
        private string _strFileExtension = string.Empty;
        /// <summary>
        /// オプションチェック保管用
        /// </summary>
        private Hashtable _hsKeiJOption = new Hashtable();
        /// <summary>
        /// 形状CD
        /// </summary>
        private SortedList<string, string> _lstKeijyouCD = new SortedList<string, string>();
        /// <summary>
        /// FORMが開いた最初のフラグ
        /// </summary>
        private bool _fristflag = true;

        /// <summary>
        /// 加工方法 連動
        /// </summary>
        private Hashtable _hsAM35009 = new Hashtable();

        /// <summary>
        /// 加工方法 連動
        /// </summary>
        private Hashtable _hsAM35009_2 = new Hashtable();

        /// <summary>
        /// プレビュー画面
        /// </summary>
        private PKeiJPreview _pKeiJPreview;

        #region グリッド記号定義

        /// <summary>
        /// 余長データグリッドの表示項目名配列
        /// </summary>
        private string[] _strCols = { "", "径", "", "余長", "", "" };

        /// <summary>
        /// 余長データグリッドのマッピング名配列
        /// </summary>
        private string[] _strNames = { "ROWNO", "KEICD", "KEI", "LENGTH1", "LENGTH2", "LENGTH3" };

        /// <summary>
        /// 余長データグリッドの幅配列
        /// </summary>
        private Int32[] _nWidths = { 30, 50, 50, 80, 80, 80 };

        /// <summary>
        /// 余長データグリッドの各セルの寄せ方配列
        /// </summary>
        private C1.Win.C1FlexGrid.TextAlignEnum[] _alignCols =
        {
            C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter,
            C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,
            C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,
            C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter,
            C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter,
            C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter
        };

        #endregion

        #region メンバ定義

        /// <summary>
        /// Container that the designer-generated InitializeComponent uses for components that need
        /// disposing with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PAM33KEIJ()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// フォーム Load 処理
        /// </summary>
        /// <param name="sender">送信モジュール</param>
        /// <param name="e">処理したイベント</param>
        private void PAM33KEIJ_Load(object sender, System.EventArgs e)
        {
            // Any exception in this sequence is logged and ends the rest of Load, so later steps
            // such as DoInit do not run.
            try
            {
                // Shows the initial guidance message for this screen in the info label.
                ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00614");
                this.lblInfoMsg.Text = ErrMsg.ErrorMsg;

                // Fills the default lists before the grid and the combo are built.
                SetControlDefaultList();

                //余長データグリッド初期化
                InitDataGrid(this.fgdRemnant, this._strCols, this._strNames, this._nWidths, this._alignCols);

                // OwnerDraw makes the grid raise its owner-draw cell event so a handler can paint
                // cells itself.
                this.fgdRemnant.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;

                //余長データグリッドセル個別設定
                this.fgdRemnant.Cols["LENGTH1"].Format = "#,##0";
                // With "#,##0" a stored 1234 shows as 1,234, with no decimal places.
                this.fgdRemnant.Cols["LENGTH2"].Format = "#,##0";
                this.fgdRemnant.Cols["LENGTH3"].Format = "#,##0";
                // The row number, diameter code and diameter name columns are read-only; rows are
                // only written through btnAdd_Click.
                this.fgdRemnant.Cols["ROWNO"].AllowEditing = false;
                this.fgdRemnant.Cols["KEICD"].AllowEditing = false;
                this.fgdRemnant.Cols["KEI"].AllowEditing = false;

                // Rows 0 and 1 are both header rows; this merges them in column 0 so the
                // row-number header spans both.
                C1.Win.C1FlexGrid.CellRange cellRange = fgdRemnant.GetCellRange(0, 0, 1, 0);
                //セル結合
                this.fgdRemnant.MergedRanges.Add(cellRange);
                // Merges columns 1 and 2 over both header rows so the diameter heading from
                // _strCols covers the code and name columns together.
                cellRange = fgdRemnant.GetCellRange(0, 1, 1, 2);
                //セル結合
                this.fgdRemnant.MergedRanges.Add(cellRange);

                // Merges only row 0 over columns 3 to 5, so the allowance heading spans the three
                // length columns while row 1 keeps a separate label for each.
                cellRange = fgdRemnant.GetCellRange(0, 3, 0, 5);
                //セル結合
                this.fgdRemnant.MergedRanges.Add(cellRange);

                // Row 1 labels the length columns by material type: LENGTH1, LENGTH2 and LENGTH3
                // in that order, matching the checks used in btnAdd_Click.
                this.fgdRemnant.SetData(1, 3, "在来");
                this.fgdRemnant.SetData(1, 4, "ネジ");
                this.fgdRemnant.SetData(1, 5, "高強度");

                #region プルダウン検索

                // Fetches the processing-method list; when the result is null or has no tables,
                // the combo and both lookup tables stay empty.
                DataSet dsDataSet = ServiceApi.GetAM35KAKOList(null);
                string strData = string.Empty;
                if (dsDataSet != null &&
                    dsDataSet.Tables.Count > 0)
                {
                    // Adds a "no selection" first entry whose code is a single space, registered
                    // in both directions like the real methods.
                    strData = string.Format("{0}", "指定なし");
                    this._hsAM35009.Add(strData, " ");
                    this._hsAM35009_2.Add(" ", strData);
                    this.cboKakouMethod.Items.Add(strData);

                    // Hashtable.Add throws on a key already present, so a repeated method name or
                    // code here ends Load through the catch below.
                    foreach (DataRow dr in dsDataSet.Tables["AM35KAKO"].Rows)
                    {
                        // Methods whose code is "ZS" are left out of the combo and both lookup
                        // tables.
                        if (PFunc.ObjectToString(dr["AM35003"]).Trim() != "ZS")
                        {
                            strData = string.Format("{0}", PFunc.ObjectToString(dr["AM35002"]).Trim());
                            // _hsAM35009 maps the displayed method name to its code and
                            // _hsAM35009_2 maps the code back to the name, so a combo choice and a
                            // stored code can be converted either way.
                            this._hsAM35009.Add(PFunc.ObjectToString(dr["AM35002"]).Trim(), PFunc.ObjectToString(dr["AM35003"]).Trim());
                            this._hsAM35009_2.Add(PFunc.ObjectToString(dr["AM35003"]).Trim(), PFunc.ObjectToString(dr["AM35002"]).Trim());
                            // The combo item is the trimmed method name alone, which is the key of
                            // _hsAM35009.
                            this.cboKakouMethod.Items.Add(strData);
                        }
                    }
                }

                #endregion

                // DoInit runs after the grid and combo are ready and before the record is shown or
                // the new-record defaults are set.
                DoInit();
                // An existing record is displayed and its code box disabled so the code cannot be
                // edited; a new record gets no Previous/Next navigation.
                if (this._am33DC.IsNew == false)
                {
                    this.DisplayKeiJyouData();
                    this.txtKeiJyouCD.Enabled = false;
                }
                else
                {
                    this.btnPrev.Enabled = false;
                    this.btnNext.Enabled = false;

                    // For a new record the image counts as changed from the start, the same state
                    // that choosing a file sets in btnReference_Click.
                    DisplayRemnant();
                    //形状画像変更フラグon
                    this._bImageIsChanged = true;
                }
            }
            catch (Exception exc)
            {
                Log.WriteExceptionLog(exc);
            }
        }

        /// <summary>
        /// 参照ボタンクリック処理
        /// </summary>
        /// <param name="sender">送信モジュール</param>
        /// <param name="e">処理したイベント</param>
        private void btnReference_Click(object sender, System.EventArgs e)
        {
            // The wait cursor is restored in finally whether the dialog is cancelled, succeeds or
            // throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // ファイル選択ダイアログ起動
                using (OpenFileDialog ofdFind = new OpenFileDialog())
                {
                    ofdFind.Filter = "イメージファイル(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.JPEG;*.GIF;*.PNG";
                    // The dialog opens in the process's current working directory.
                    ofdFind.InitialDirectory = Directory.GetCurrentDirectory();
                    if (DialogResult.OK == ofdFind.ShowDialog(this))
                    {
                        // Clears the old image and marks it changed before the new file is read,
                        // so the flag is already set if loading the image then throws.
                        this.picImage.Image = null;
                        this._bImageIsChanged = true;
                        // The full path is kept in _strLocalFilePath while the text box shows only
                        // what GetFileName returns for it.
                        this._strLocalFilePath = ofdFind.FileName;
                        this.txtFilePath.Text = GetFileName(ofdFind.FileName);

                        this.picImage.Image = PFunc.GetImageFormFile(ofdFind.FileName);

                        // An open preview window gets fresh data built from the form's current
                        // state so it follows the new image; a closed or never-opened preview is
                        // left alone.
                        if (this._pKeiJPreview != null &&
                            this._pKeiJPreview.IsDisposed == false)
                        {
                            DINServerObject.AM33KEIJDC am33Dc = GetPreviewInfo();
                            this._pKeiJPreview.AM33DC = am33Dc;
                        }
                    }

                    ofdFind.Dispose();
                }
            }
            catch (Exception exc)
            {
                // システムログにログを残す
                Log.WriteExceptionLog(exc);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 追加ボタンクリック処理
        /// </summary>
        /// <param name="sender">送信モジュール</param>
        /// <param name="e">処理したイベント</param>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Cursor and grid redraw are both restored in finally, covering cancel, success and
            // exceptions.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bool isZai = false;
                bool isNeji = false;
                bool isKyoudo = false;
                ArrayList arlSelect = new ArrayList();

                // Reads which of the three material types are checked; items with any other text
                // are ignored.
                for (int i = 0; i < clbHinsyu.Items.Count; i++)
                {
                    if (clbHinsyu.GetItemChecked(i) && clbHinsyu.Items[i].ToString() == "在来")
                    {
                        isZai = true;
                    }
                    else if (clbHinsyu.GetItemChecked(i) && clbHinsyu.Items[i].ToString() == "ネジ")
                    {
                        isNeji = true;
                    }
                    else if (clbHinsyu.GetItemChecked(i) && clbHinsyu.Items[i].ToString() == "高強度")
                    {
                        isKyoudo = true;
                    }
                }

                // With no type checked, the option dialog is not opened and message CM00623 is
                // shown instead.
                if (isZai || isNeji || isKyoudo)
                {
                    using (PKeiCDOption keiCDOption = new PKeiCDOption())
                    {
                        ItemStruct Selected;
                        // Data rows start at index 2 below the two header rows; each is copied so
                        // its lengths can be matched by diameter code after the grid is rebuilt.
                        for (int i = 2; i < this.fgdRemnant.Rows.Count; i++)
                        {
                            Selected = new ItemStruct();

                            Selected.Code = PFunc.ObjectToString(this.fgdRemnant.GetData(i, "KEICD"));
                            Selected.Name = PFunc.ObjectToString(this.fgdRemnant.GetData(i, "KEI"));
                            Selected.Length1 = PFunc.ObjectToInt(this.fgdRemnant.GetData(i, "LENGTH1"));
                            Selected.Length2 = PFunc.ObjectToInt(this.fgdRemnant.GetData(i, "LENGTH2"));
                            Selected.Length3 = PFunc.ObjectToInt(this.fgdRemnant.GetData(i, "LENGTH3"));

                            arlSelect.Add(Selected);
                        }

                        // The dialog starts with the form's checked types and may change them; its
                        // values are used only when it returns OK.
                        keiCDOption.Zairai = isZai;
                        keiCDOption.Neji = isNeji;
                        keiCDOption.Koukyoudo = isKyoudo;

                        if (DialogResult.OK == keiCDOption.ShowDialog(this))
                        {
                            isZai = keiCDOption.Zairai;
                            isNeji = keiCDOption.Neji;
                            isKyoudo = keiCDOption.Koukyoudo;
                            ItemStruct Option;
                            int nRowNo = 2;
                            // 行追加
                            this.fgdRemnant.Redraw = false;
                            // Cutting to the two header rows first drops every old data row, so
                            // enlarging again yields empty rows instead of keeping old cell values
                            // in place.
                            this.fgdRemnant.Rows.Count = 2;
                            // One data row per diameter the dialog returned; with three diameters
                            // the grid ends with 5 rows, indexes 2 to 4.
                            this.fgdRemnant.Rows.Count = keiCDOption.OutKei.Count + 2;

                            // Focus moves to the Add button while the grid is rebuilt.
                            this.ActiveControl = btnAdd;

                            for (int i = 0; i < keiCDOption.OutKei.Count; i++)
                            {
                                Option = new ItemStruct();
                                // Each OutKei entry is unboxed from the dialog's list as an
                                // ItemStruct.
                                Option = (ItemStruct)keiCDOption.OutKei[i];

                                ItemStruct selList = new ItemStruct();
                                // arlSelect was filled from the grid's data rows before the dialog
                                // opened. The entry with the same diameter code is used; a
                                // diameter that the grid did not hold keeps empty lengths.
                                foreach (ItemStruct prevItem in arlSelect)
                                {
                                    if (PFunc.ObjectToString(prevItem.Code) == PFunc.ObjectToString(Option.Code))
                                    {
                                        selList = prevItem;
                                        break;
                                    }
                                }
                                // １素材取得キー設定
                                this.fgdRemnant.SetData(nRowNo, "ROWNO", nRowNo);
                                this.fgdRemnant.SetData(nRowNo, "KEICD", Option.Code);
                                this.fgdRemnant.SetData(nRowNo, "KEI", Option.Name);

                                // A checked material type takes the length the dialog returned. An
                                // unchecked type keeps the length it had for the same diameter
                                // before the dialog, so entries are matched by diameter code, not
                                // by position.
                                if (isZai)
                                {
                                    this.fgdRemnant.SetData(nRowNo, "LENGTH1", Option.Length1);
                                }
                                else
                                {
                                    this.fgdRemnant.SetData(nRowNo, "LENGTH1", selList.Length1);
                                }

                                if (isNeji)
                                {
                                    this.fgdRemnant.SetData(nRowNo, "LENGTH2", Option.Length2);
                                }
                                else
                                {
                                    this.fgdRemnant.SetData(nRowNo, "LENGTH2", selList.Length2);
                                }

                                if (isKyoudo)
                                {
                                    this.fgdRemnant.SetData(nRowNo, "LENGTH3", Option.Length3);
                                }
                                else
                                {
                                    this.fgdRemnant.SetData(nRowNo, "LENGTH3", selList.Length3);
                                }

                                nRowNo++;
                            }

                            // Sets the first-selection flag back to its starting value true after
                            // the grid has been refilled.
                            this._bFirstSelected = true;
                            this.ActiveControl = btnAdd;
                        }

                        keiCDOption.Dispose();
                    }
                }
                else
                {
                    // エラー一覧 CM00623
                    ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00623");
                    // The list of material types gets focus so the user can tick one.
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    clbHinsyu.Focus();
                }
            }
            catch (Exception exc)
            {
                Log.WriteExceptionLog(exc);
            }
            finally
            {
                // Redraw is turned back on even when the dialog was cancelled or an exception
                // occurred during the refill.
                fgdRemnant.Redraw = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// プレビューボタンクリック処理
        /// </summary>
        /// <param name="sender">送信モジュール</param>
        /// <param name="e">処理したイベント</param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A preview is created only if none exists yet or the previous one was closed and
                // disposed; otherwise the same window is reused, so at most one preview exists per
                // form.
                if (this._pKeiJPreview == null ||
                    this._pKeiJPreview.IsDisposed == true)
                {
                    DINServerObject.AM33KEIJDC am33Dc = GetPreviewInfo();
                    this._pKeiJPreview = new PKeiJPreview(am33Dc);
                }

                // Show(this) opens it modeless and owned by this form; a preview that is already
                // visible is not shown again, so repeated clicks do nothing.
                if (this._pKeiJPreview.Visible == false)
                {
                    this._pKeiJPreview.Show(this);
                }
            }
            catch (Exception exc)
            {
                Log.WriteExceptionLog(exc);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 実行ボタンクリック処理
        /// </summary>
        /// <param name="sender">送信モジュール</param>
        /// <param name="e">処理したイベント</param>
        private void btnDo_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // When DoChk returns false nothing is saved and no message is shown here.
                if (DoChk() == true)
                {
                    // 形状マスタ画像更新
                    if (SaveKeiJyouImage() == true)
                    {
                        // 形状マスタデータ更新
                        if (this.SaveData())
                        {
                            //更新成功Message
                            if (_am33DC.IsNew)
                            {
                                // 追加正常終了
                                ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00602");
                            }
                            else
                            {
                                // 更新正常終了
                                ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00604");
                            }

                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Only a new record closes the dialog with OK after success; an edited
                            // record stays open.
                            if (_am33DC.IsNew)
                            {
                                DialogResult = DialogResult.OK;
                            }
                        }
                        else
                        {
                            //更新失敗Message
                            if (_am33DC.IsNew)
                            {
                                // 追加異常終了
                                ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00603");
                            }
                            else
                            {
                                // 更新異常終了
                                ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00605");
                            }

                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // After a failed save focus goes to the code box for a new record,
                            // where it is still enabled, or to the sign box when the code is
                            // locked.
                            if (this.txtKeiJyouCD.Enabled)
                            {
                                this.txtKeiJyouCD.Focus();
                                this.txtKeiJyouCD.SelectAll();
                            }
                            else
                            {
                                this.txtKeiJyouSign.Focus();
                                this.txtKeiJyouSign.SelectAll();
                            }
                        }
                    }
                    else
                    {
                        // Message CM00633 reports that the image save failed; focus then moves the
                        // same way as after a failed data save.
                        ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00633");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (this.txtKeiJyouCD.Enabled)
                        {
                            this.txtKeiJyouCD.Focus();
                            this.txtKeiJyouCD.SelectAll();
                        }
                        else
                        {
                            this.txtKeiJyouSign.Focus();
                            this.txtKeiJyouSign.SelectAll();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // A failure here is only logged; the user gets no message from this handler.
                Log.WriteExceptionLog(exc);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// 寸法 ダブルクリック処理
        /// </summary>
        /// <param name="sender">sennda</param>
        /// <param name="e">e</param>
        private void lblXY1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Hidden dimension labels ignore double-clicks; a visible one passes its length and
            // angle radio buttons, the label and its 1-based index 1 to SetKeiJOption.
            if (lblXY1.Visible)
            {
                SetKeiJOption(this.rdoLen1, this.rdoAngle1, this.lblXY1, 1);
            }
        }

        /// <summary>
        /// 寸法 ダブルクリック処理
        /// </summary>
        /// <param name="sender">sennda</param>
        /// <param name="e">e</param>
        private void lblXY2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same as the first label, with the second radio pair and index 2.
            if (lblXY2.Visible)
            {
                SetKeiJOption(this.rdoLen2, this.rdoAngle2, this.lblXY2, 2);
            }
        }

        /// <summary>
        /// 寸法 ダブルクリック処理
        /// </summary>
        /// <param name="sender">sennda</param>
        /// <param name="e">e</param>
        private void lblXY3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same as the first label, with the third radio pair and index 3.
            if (lblXY3.Visible)
            {
                SetKeiJOption(this.rdoLen3, this.rdoAngle3, this.lblXY3, 3);
            }
        }

        /// <summary>
        /// 寸法 ダブルクリック処理
        /// </summary>
        /// <param name="sender">sennda</param>
        /// <param name="e">e</param>
        private void lblXY4_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same as the first label, with the fourth radio pair and index 4.
            if (lblXY4.Visible)
            {
                SetKeiJOption(this.rdoLen4, this.rdoAngle4, this.lblXY4, 4);
            }
        }

        /// <summary>
        /// 寸法 ダブルクリック処理
        /// </summary>
        /// <param name="sender">sennda</param>
        /// <param name="e">e</param>
        private void lblXY5_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same as the first label, with the fifth radio pair and index 5.
            if (lblXY5.Visible)
            {
                SetKeiJOption(this.rdoLen5, this.rdoAngle5, this.lblXY5, 5);
            }
        }

        /// <summary>
        /// 寸法 ダブルクリック処理
        /// </summary>
        /// <param name="sender">sennda</param>
        /// <param name="e">e</param>
        private void lblXY6_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same as the first label, with the sixth radio pair and index 6.
            if (lblXY6.Visible)
            {
                SetKeiJOption(this.rdoLen6, this.rdoAngle6, this.lblXY6, 6);
            }
        }

        /// <summary>
        /// 寸法 ダブルクリック処理
        /// </summary>
        /// <param name="sender">sennda</param>
        /// <param name="e">e</param>
        private void lblXY7_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same as the first label, with the seventh radio pair and index 7.
            if (lblXY7.Visible)
            {
                SetKeiJOption(this.rdoLen7, this.rdoAngle7, this.lblXY7, 7);
            }
        }
    }
}
