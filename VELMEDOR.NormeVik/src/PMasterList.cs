/*
 * Maintains several master tables in one dialog: each tree node carries an integer tag naming a
 * table, and selecting a node rebuilds the C1FlexGrid from the matching ServiceApi query. The
 * insert, update, delete, import, export and search handlers each read that tag again from the
 * selected node and switch on it, so a new table needs a case in each of those switches. Edits run
 * per-table dialogs and reload the grid afterwards, and deletes ask for confirmation and run a
 * usage check first. Most tables import and export as tab-separated Shift_JIS text, while the
 * shape tables (tags 33, 331, 332) use a zip holding that text plus JPEG drawings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// ErrMsg, MSG_CAPTION, WorkDir, AlternateBackColor and AlternateForeColor are used without
    /// qualification and are not declared in this non-partial class, so they are inherited from
    /// BaseForm. WorkDir is read as the starting folder of every open and save dialog here, and is
    /// written back after a successful choice.
    /// </summary>
    public class PMasterList : BaseForm
    {
        /// <summary>
        /// Holds the modeless search window opened by btnSearch_Click, which refuses to open a
        /// second one while this one exists and is not disposed. Every insert, update, delete,
        /// import and export handler disposes it and sets it to null before touching the grid, so
        /// no search window stays open over rows that are about to be replaced.
        /// </summary>
        private PSearch _pSearch;

        /// <summary>
        /// タブ区切り
        /// </summary>
        private const char TAB = '\t';

        /// <summary>
        /// Display texts for the AM33007 column, indexed by the stored value. SetAM33KEIJData uses
        /// an element only when the value is 0 or 1 and leaves the cell empty for any other value,
        /// so the index never goes past these two elements.
        /// </summary>
        private string[] _strHantis = new string[] { "入力不可", "入力可" };
        /// <summary>
        /// 必要な変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region コントロール

        /// <summary>
        /// Each node's Tag is the integer table number that every handler converts with
        /// PFunc.ObjectToInt and then switches on. The numbers themselves are assigned in
        /// MasterListViewInit.
        /// </summary>
        private System.Windows.Forms.TreeView trvMaster;
        /// <summary>
        /// The single grid reused for every table. Row 0 is the caption row, so data rows start at
        /// 1 everywhere. Each Set…Data method clears the grid, re-creates its columns and refills
        /// it.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgdMasterList;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDel;
        /// <summary>
        /// Import button, enabled for every table by trvMaster_AfterSelect. btnInPut_Click picks a
        /// zip or a text file depending on the selected tag.
        /// </summary>
        private System.Windows.Forms.Button btnInPut;
        /// <summary>
        /// Export button, enabled for every table. For shape tables it exports only the rows
        /// checked in column 0, and for the others the whole table.
        /// </summary>
        private System.Windows.Forms.Button btnOutPut;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Select-all checkbox. PMasterList_Load moves it into the grid's own controls,
        /// SetAM33KEIJData places it over the caption of the SELECTED column, and
        /// SetDetailTitleFormat hides it again for every other table.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSelect;
        /// <summary>
        /// btnEditLabel, btnExportFile and btn_OpenDataSelector are shape actions. SetBtnEnable
        /// shows them only for the parent 形状 node (tag 33) and hides them for every other tag,
        /// including 331 and 332.
        /// </summary>
        private System.Windows.Forms.Button btnEditLabel;
        private Button btnExportFile;
        private Button btn_OpenDataSelector;

        #endregion

        public PMasterList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose (disposing is true) and only if
            // it was created. InitializeComponent never assigns it, so it stays null in the shown
            // code and only the base disposal does any work.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Designer layout. It creates the tree, grid and buttons, and wires the Load, AfterSelect,
        /// OwnerDrawCell, DoubleClick and Click handlers. The grid starts read-only, with whole-row
        /// selection and sorting off; trvMaster_AfterSelect changes sorting and row height per
        /// table later. chkSelect, btnEditLabel and btnExportFile start hidden, while
        /// btn_OpenDataSelector starts visible until SetBtnEnable hides it. CellChecked is not
        /// wired here, because SetAM22KAIMData attaches it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMasterList));
            this.trvMaster = new System.Windows.Forms.TreeView();
            this.fgdMasterList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnInPut = new System.Windows.Forms.Button();
            this.btnOutPut = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.btnEditLabel = new System.Windows.Forms.Button();
            this.btnExportFile = new System.Windows.Forms.Button();
            this.btn_OpenDataSelector = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgdMasterList)).BeginInit();
            this.SuspendLayout();
            // 
            // trvMaster
            // 
            this.trvMaster.HideSelection = false;
            this.trvMaster.Location = new System.Drawing.Point(12, 12);
            this.trvMaster.Name = "trvMaster";
            this.trvMaster.Size = new System.Drawing.Size(180, 624);
            this.trvMaster.TabIndex = 0;
            this.trvMaster.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvMaster_AfterSelect);
            // 
            // fgdMasterList
            // 
            this.fgdMasterList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdMasterList.AllowEditing = false;
            this.fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdMasterList.ColumnInfo = resources.GetString("fgdMasterList.ColumnInfo");
            this.fgdMasterList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdMasterList.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdMasterList.Location = new System.Drawing.Point(198, 12);
            this.fgdMasterList.Name = "fgdMasterList";
            this.fgdMasterList.Rows.Count = 3;
            this.fgdMasterList.Rows.DefaultSize = 18;
            this.fgdMasterList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgdMasterList.Size = new System.Drawing.Size(900, 624);
            this.fgdMasterList.StyleInfo = resources.GetString("fgdMasterList.StyleInfo");
            this.fgdMasterList.TabIndex = 1;
            this.fgdMasterList.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fgdMasterList_OwnerDrawCell);
            this.fgdMasterList.DoubleClick += new System.EventHandler(this.fgdMasterList_DoubleClick);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(12, 658);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 2;
            this.btnInsert.Text = "新規(&A)";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(90, 658);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "変更(&M)";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(168, 658);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "削除(&D)";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnInPut
            // 
            this.btnInPut.Location = new System.Drawing.Point(246, 658);
            this.btnInPut.Name = "btnInPut";
            this.btnInPut.Size = new System.Drawing.Size(98, 23);
            this.btnInPut.TabIndex = 5;
            this.btnInPut.Text = "インポート(&I)";
            this.btnInPut.UseVisualStyleBackColor = true;
            this.btnInPut.Click += new System.EventHandler(this.btnInPut_Click);
            // 
            // btnOutPut
            // 
            this.btnOutPut.Location = new System.Drawing.Point(347, 658);
            this.btnOutPut.Name = "btnOutPut";
            this.btnOutPut.Size = new System.Drawing.Size(108, 23);
            this.btnOutPut.TabIndex = 70;
            this.btnOutPut.Text = "エクスポート(&E)";
            this.btnOutPut.UseVisualStyleBackColor = true;
            this.btnOutPut.Click += new System.EventHandler(this.btnOutPut_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(458, 658);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 80;
            this.btnSearch.Text = "検索(&F)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1016, 658);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 90;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkSelect
            // 
            this.chkSelect.AutoSize = true;
            this.chkSelect.Location = new System.Drawing.Point(544, 212);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(15, 14);
            this.chkSelect.TabIndex = 10;
            this.chkSelect.UseVisualStyleBackColor = true;
            this.chkSelect.Visible = false;
            this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // btnEditLabel
            // 
            this.btnEditLabel.Location = new System.Drawing.Point(536, 658);
            this.btnEditLabel.Name = "btnEditLabel";
            this.btnEditLabel.Size = new System.Drawing.Size(110, 23);
            this.btnEditLabel.TabIndex = 85;
            this.btnEditLabel.Text = "ラベルの編集(&L)";
            this.btnEditLabel.UseVisualStyleBackColor = true;
            this.btnEditLabel.Visible = false;
            this.btnEditLabel.Click += new System.EventHandler(this.btnEditLabel_Click);
            // 
            // btnExportFile
            // 
            this.btnExportFile.Location = new System.Drawing.Point(649, 658);
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Size = new System.Drawing.Size(129, 23);
            this.btnExportFile.TabIndex = 91;
            this.btnExportFile.Text = "CADファイル出力(&O)";
            this.btnExportFile.UseVisualStyleBackColor = true;
            this.btnExportFile.Visible = false;
            this.btnExportFile.Click += new System.EventHandler(this.btnExportFile_Click);
            // 
            // btn_OpenDataSelector
            // 
            this.btn_OpenDataSelector.Location = new System.Drawing.Point(781, 658);
            this.btn_OpenDataSelector.Name = "btn_OpenDataSelector";
            this.btn_OpenDataSelector.Size = new System.Drawing.Size(125, 23);
            this.btn_OpenDataSelector.TabIndex = 91;
            this.btn_OpenDataSelector.Text = "CADファイル取込(&P)";
            this.btn_OpenDataSelector.UseVisualStyleBackColor = true;
            this.btn_OpenDataSelector.Click += new System.EventHandler(this.btn_OpenDataSelector_Click);
            // 
            // PMasterList
            // 
            this.ClientSize = new System.Drawing.Size(1103, 694);
            this.Controls.Add(this.btn_OpenDataSelector);
            this.Controls.Add(this.btnExportFile);
            this.Controls.Add(this.btnEditLabel);
            this.Controls.Add(this.chkSelect);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnOutPut);
            this.Controls.Add(this.btnInPut);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.fgdMasterList);
            this.Controls.Add(this.trvMaster);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PMasterList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "マスタ登録";
            this.Load += new System.EventHandler(this.PMasterList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdMasterList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region フォームイベント

        //-------------------------------------------------------------------------------
        // Form_Load
        //-------------------------------------------------------------------------------
        private void PMasterList_Load(object sender, System.EventArgs e)
        {
            // CheckForIllegalCrossThreadCalls is a static property, so setting it to false turns
            // off the Windows Forms cross-thread access check for every control in the process,
            // not only for this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Builds the tree first. MasterListViewInit ends by selecting the 階 node (tag 22), and
            // MasterDetailViewInit then loads the 階 rows, so the grid matches that selection.
            MasterListViewInit();
            MasterDetailViewInit();

            // Parenting the checkbox to the grid makes the Location set in SetAM33KEIJData, (13,
            // 2), count from the grid's top-left corner. That puts the box in the caption cell of
            // column 0 and lets it move with the grid.
            fgdMasterList.Controls.Add(this.chkSelect);
            
        }

        //-------------------------------------------------------------------------------
        // trvMaster_AfterSelect
        //-------------------------------------------------------------------------------
        private void trvMaster_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Loads the grid for the selected node's table number and then sets row height, column
            // stretching, sorting and button state for that table. A tag with no case leaves the
            // previous grid and buttons as they were; only import and export are re-enabled.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (e.Node != null)
                {
                    // The Tag is the boxed int that MasterListViewInit stored on the node.
                    int nTableNo = PFunc.ObjectToInt(e.Node.Tag);

                    // Import and export are enabled for every table. The four standard buttons are
                    // then set per case through SetBtnEnable, whose flags are insert, update,
                    // delete and search, in that order.
                    btnInPut.Enabled = true;
                    btnOutPut.Enabled = true;
                    switch (nTableNo)
                    {
                        // Tags 4, 22, 23, 13, 133 and 134 share one layout: 20-pixel rows, no
                        // stretched last column, single-column sorting and all four buttons
                        // enabled.
                        case 4:
                            SetAM04MAKRData();
                            fgdMasterList.Rows.DefaultSize = 20;
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, true, true, true, true); 
                            break;
                        case 22:
                            SetAM22KAIMData();
                            fgdMasterList.Rows.DefaultSize = 20;
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, true, true, true, true); 
                            break;
                        case 23:
                            SetAM23BUIMData();
                            fgdMasterList.Rows.DefaultSize = 20;
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, true, true, true, true); 
                            break;
                        case 13:
                            SetAM13BIKOData();
                            fgdMasterList.Rows.DefaultSize = 20;
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, true, true, true, true); 
                            break;
                        case 133:
                            // The 加工 child of 備考 shows only 備考 rows of kind 3. The マーキング child
                            // (tag 134) below passes 4 for kind 4.
                            SetAM130BIKOData(3);
                            fgdMasterList.Rows.DefaultSize = 20;
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, true, true, true, true);
                            break;
                        case 134:
                            SetAM130BIKOData(4);
                            fgdMasterList.Rows.DefaultSize = 20;
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, true, true, true, true);
                            break;
                        // 適材 (tag 44) is edited as a whole in PAM44TEKI. Only the first button
                        // stays enabled, and SetBtnEnable relabels it 編集. Sorting stays off, so
                        // rows keep the order in which SetAM44TEKIData derived each KISNFROM from
                        // the row above it.
                        case 44:
                            SetAM44TEKIData();
                            fgdMasterList.Rows.DefaultSize = 20; 
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
                            SetBtnEnable(nTableNo, true, false, false, false); 
                            break;
                        // Tags 30, 31, 32 and 35 are view-only in this form: all four standard
                        // buttons are disabled, although import and export stay enabled from
                        // above.
                        case 30:
                            SetAM30HINSData();
                            fgdMasterList.Rows.DefaultSize = 20;
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, false, false, false, false); 
                            break;
                        case 31:
                            SetAM31KYODData();
                            fgdMasterList.Rows.DefaultSize = 20;
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, false, false, false, false); 
                            break;
                        case 32:
                            SetAM32KEIMData();
                            fgdMasterList.Rows.DefaultSize = 20;
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, false, false, false, false); 
                            break;
                        // Shape views use 40-pixel data rows so the stretched drawing in the
                        // AM33012 column has height to fill, and the caption row is set back to 20
                        // pixels. On the parent 形状 node only insert is disabled.
                        case 33:
                            SetAM33KEIJData();
                            fgdMasterList.Rows.DefaultSize = 40; 
                            fgdMasterList.Rows[0].Height = 20;
                            // 最後の列を拡張する
                            fgdMasterList.ExtendLastCol = true;
                            //ソートを可にする
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, false, true, true, true); 
                            break;
                        case 331:
                            SetAM33KEIJData();
                            fgdMasterList.Rows.DefaultSize = 40;
                            fgdMasterList.Rows[0].Height = 20;
                            // 最後の列を拡張する
                            fgdMasterList.ExtendLastCol = true;
                            //ソートを可にする
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            // Insert on the 共通 node (331) depends on the CommShape application
                            // setting. Only the exact string "1" enables it; any other returned
                            // value leaves insert disabled while update, delete and search stay
                            // on.
                            string val = PFunc.GetSettingValue(Config.AppSettings.Settings, "CommShape");
                            if ("1" == val)
                            {
                                SetBtnEnable(nTableNo, true, true, true, true);
                            }
                            else
                            {
                                SetBtnEnable(nTableNo, false, true, true, true);
                            }
                            break;
                        // The 自由追加枠 node (332) always allows insert.
                        case 332:
                            SetAM33KEIJData();
                            fgdMasterList.Rows.DefaultSize = 40;
                            fgdMasterList.Rows[0].Height = 20;
                            // 最後の列を拡張する
                            fgdMasterList.ExtendLastCol = true;
                            //ソートを可にする
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, true, true, true, true);
                            break;
                        case 35:
                            SetAM35KAKOData();
                            fgdMasterList.Rows.DefaultSize = 20;
                            fgdMasterList.ExtendLastCol = false;
                            fgdMasterList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                            SetBtnEnable(nTableNo, false, false, false, false); 
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while a table loads is logged and swallowed, and the finally block
                // restores the cursor either way. Most handlers below follow this same
                // catch-and-log pattern.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the select-all state to the column 0 checkbox of every data row. Column 0 is
        /// SELECTED only in the shape views, which are also the only views in which chkSelect is
        /// visible.
        /// </summary>
        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // i takes Rows.Count once, before the first pass. For example, with Rows.Count 5,
                // rows 1 to 4 are set and the caption row 0 is left alone.
                for (int i = fgdMasterList.Rows.Count, fgItem = 1; fgItem < i; fgItem++)
                {
                    if (chkSelect.Checked)
                    {
                        fgdMasterList.SetCellCheck(fgItem, 0, C1.Win.C1FlexGrid.CheckEnum.Checked);
                    }
                    else
                    {
                        fgdMasterList.SetCellCheck(fgItem, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                    }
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
        }

        //-------------------------------------------------------------------------------
        // 新規
        //-------------------------------------------------------------------------------
        private void btnInsert_Click(object sender, System.EventArgs e)
        {
            // Opens the selected table's edit dialog in new-record mode. SetMasterDetaiData skips
            // the current-row check when isNew is true, so this works even on an empty grid.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Closes any open search window before the dialog's reload replaces the grid rows
                // it was showing.
                if (_pSearch != null)
                {
                    _pSearch.Dispose();
                    _pSearch = null;
                }

                TreeNode trNode = this.trvMaster.SelectedNode;
                if (trNode != null)
                {
                    int nTableNo = PFunc.ObjectToInt(trNode.Tag);
                    SetMasterDetaiData(nTableNo, true);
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
        }

        //-------------------------------------------------------------------------------
        // 変更
        //-------------------------------------------------------------------------------
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // Opens the edit dialog for the current row of the selected table.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (_pSearch != null)
                {
                    _pSearch.Dispose();
                    _pSearch = null;
                }

                TreeNode trNode = this.trvMaster.SelectedNode;
                if (trNode != null)
                {
                    int nTableNo = PFunc.ObjectToInt(trNode.Tag);
                    // Row is the grid's current row: 0 is the caption and -1 means no row, so any
                    // value below 1 shows CM00615 instead of opening the editor.
                    if (fgdMasterList.Row > 0)
                    {
                        SetMasterDetaiData(nTableNo, false);
                    }
                    else
                    {
                        ErrMsg = new ErrorMessage("CM00615");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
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
        }

        //-------------------------------------------------------------------------------
        // 削除
        //-------------------------------------------------------------------------------
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            // Deletes from the selected table after the same current-row check as update.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (_pSearch != null)
                {
                    _pSearch.Dispose();
                    _pSearch = null;
                }

                TreeNode trNode = this.trvMaster.SelectedNode;
                if (trNode != null)
                {
                    int nTableNo = PFunc.ObjectToInt(trNode.Tag);
                    // Shape deletes work on the checked rows rather than on the current row, but
                    // this guard still needs some data row to be current before
                    // DeleteMasterDetaiData runs.
                    if (fgdMasterList.Row > 0)
                    {
                        DeleteMasterDetaiData(nTableNo);
                    }
                    else
                    {
                        ErrMsg = new ErrorMessage("CM00615");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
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
        }

        //-------------------------------------------------------------------------------
        // インポート
        //-------------------------------------------------------------------------------
        private void btnAddInPut_Click(object sender, System.EventArgs e)
        {
            // Imports a shape zip the same way as the shape branch of btnInPut_Click, but without
            // the overwrite question. It always passes table number 333 and delete flag true to
            // UpdKeijyouTable, and it shows no message for the update's result.
            this.Cursor = Cursors.WaitCursor;
            // Working folder beside the application folder: for a StartupPath of C:\App\Bin it is
            // C:\App\Temp. Extraction writes here, so the text file lands in Temp\Temp and the
            // drawings in Temp\Bmp\Shape, which are the archive folders SaveAM33AsZip uses.
            string strTempPath = string.Format("{0}\\Temp", Directory.GetParent(Application.StartupPath).FullName);
            try
            {
                if (_pSearch != null)
                {
                    _pSearch.Dispose();
                    _pSearch = null;
                }

                TreeNode trNode = this.trvMaster.SelectedNode;
                if (trNode != null)
                {
                    int nTableNo = PFunc.ObjectToInt(trNode.Tag);

                    using (OpenFileDialog ofDlg = new OpenFileDialog())
                    {
                        ofDlg.InitialDirectory = WorkDir;
                        ofDlg.Filter = "Zip File(*.zip)|*.zip";
                        ofDlg.DefaultExt = "zip";

                        if (ofDlg.ShowDialog(this) == DialogResult.OK)
                        {
                            FileInfo finfo = new FileInfo(ofDlg.FileName);
                            WorkDir = finfo.DirectoryName;

                            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(ofDlg.FileName, new Ionic.Zip.ReadOptions { Encoding = System.Text.Encoding.GetEncoding("Shift_JIS") }))
                            {
                                // intflg records what the zip holds: bit 0x1 for an entry whose
                                // name contains .jpg and bit 0x2 for an entry containing
                                // 形状マスタ.csv. The test is IndexOf > 0, so a match at position 0
                                // does not count, while an entry named Temp/形状マスタ.csv matches at
                                // index 5. Because of the else-if, one entry sets at most one bit.
                                int intflg = 0;
                                zip.UseUnicodeAsNecessary = true;
                                foreach (Ionic.Zip.ZipEntry e2 in zip)
                                {
                                    if (e2.FileName.IndexOf(".jpg") > 0)
                                    {
                                        intflg = intflg | 0x1;
                                    }
                                    else if (e2.FileName.IndexOf("形状マスタ.csv") > 0)
                                    {
                                        intflg = intflg | 0x2;
                                    }
                                }

                                // Only 3, meaning both bits, passes. A value of 1 (drawings only),
                                // 2 (text file only) or 0 stops with CM00271 before anything is
                                // checked or extracted.
                                if (intflg < 3)
                                {
                                    ErrMsg = new ErrorMessage("CM00271");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                                // Every entry name must resolve inside strTempPath before anything
                                // is written. A single entry outside it stops the whole import
                                // with CM00621, and nothing is extracted.
                                foreach (Ionic.Zip.ZipEntry e3 in zip)
                                {
                                    if (!IsEntryInsideFolder(strTempPath, e3.FileName))
                                    {
                                        ErrMsg = new ErrorMessage("CM00621");
                                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }

                                // 一時フォルダを削除
                                DeleteFolder(string.Format("{0}\\Temp", strTempPath));
                                // Output of an earlier import is removed before extracting, so
                                // only this zip's files are found under Bmp\Shape and Temp
                                // afterwards.
                                DeleteFolder(string.Format("{0}\\Bmp", strTempPath));
                                // Live drawing folder. SetAM33KEIJData loads each row's image from
                                // this same Bmp\Shape path.
                                string shapeFullPath = string.Format("{0}\\Bmp\\Shape\\", Directory.GetParent(Application.StartupPath).FullName);
                                // 一時フォルダを作成
                                zip.ExtractAll(strTempPath, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);

                                //jpgファイルをBmp\Shapeに上書き
                                string[] arrJpgFN = Directory.GetFileSystemEntries(string.Format("{0}\\Bmp\\Shape", strTempPath));
                                // Copies every extracted drawing over the live folder, overwriting
                                // files of the same name. This happens before the text file is
                                // parsed, so the drawings stay in place even if the parse below
                                // fails.
                                foreach (string fileName in arrJpgFN)
                                {
                                    FileInfo finfo2 = new FileInfo(fileName);
                                    if (finfo2.Exists)
                                    {
                                        File.Copy(fileName, shapeFullPath + finfo2.Name, true);
                                    }
                                }

                                DataSet dsTemp = null;
                                // A null result or an empty DataSet means the text file is missing
                                // or failed FileInPutAM33's name, caption or field-count checks.
                                dsTemp = FileInPutAM33(nTableNo, string.Format("{0}\\Temp\\形状マスタ.csv", strTempPath));
                                if (dsTemp == null || dsTemp.Tables.Count == 0)
                                {
                                    ErrMsg = new ErrorMessage("CM00621");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // PProgressWnd receives the update callback and its argument
                                    // array. UpdKeijyouTable unpacks that array by position as
                                    // table number, DataSet and delete flag. The grid is reloaded
                                    // after the progress dialog closes.
                                    using (PProgressWnd coProgress = new PProgressWnd(this.UpdKeijyouTable, new object[] { 333, dsTemp, true }))
                                    {
                                        coProgress.ShowDialog(this);
                                        SetAM33KEIJData();
                                    }
                                }
                            }
                        }
                        ofDlg.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from reading the zip or extracting it, shows
                // CM00621 and is logged.
                ErrMsg = new ErrorMessage("CM00621");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                // Runs on every exit, including the early returns inside try, so the extracted
                // Temp and Bmp subfolders are removed after each attempt.
                DeleteFolder(string.Format("{0}\\Temp", strTempPath));
                DeleteFolder(string.Format("{0}\\Bmp", strTempPath));
                this.Cursor = Cursors.Default;
            }
        }
        //-------------------------------------------------------------------------------
        // 検索
        //-------------------------------------------------------------------------------
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // Opens a modeless PSearch for the selected table. There is no catch block here, so an
            // exception from creating or showing PSearch propagates once the finally has restored
            // the cursor.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (_pSearch != null && !_pSearch.IsDisposed)
                {
                    return;
                }

                TreeNode trNode = this.trvMaster.SelectedNode;
                if (trNode != null)
                {
                    int nTableNo = PFunc.ObjectToInt(trNode.Tag);

                    // PSearch receives the grid object itself, so it works on whatever rows the
                    // grid shows at that moment.
                    _pSearch = new PSearch(nTableNo, fgdMasterList);
                    _pSearch.Show(this);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Double-click edits. On 適材 (tag 44) it presses the insert button, which SetBtnEnable
        /// labels 編集 there. Elsewhere it presses update only when that button is enabled, so
        /// view-only tables ignore the double-click.
        /// </summary>
        private void fgdMasterList_DoubleClick(object sender, System.EventArgs e)
        {
            TreeNode trNode = this.trvMaster.SelectedNode;
            if (trNode != null)
            {
                if (PFunc.ObjectToInt(trNode.Tag) == 44)
                {
                    this.btnInsert.PerformClick();
                }
                else if (this.btnUpdate.Enabled)
                {
                    this.btnUpdate.PerformClick();
                }
            }
        }
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        //-------------------------------------------------------------------------------
        // エクスポート
        //-------------------------------------------------------------------------------
        private void btnOutPut_Click(object sender, System.EventArgs e)
        {
            // Shape views export their checked rows as a zip. Every other table goes through
            // FileOutPut, which writes all rows returned by the service.
            this.Cursor = Cursors.WaitCursor;
            
            try
            {
                if (_pSearch != null)
                {
                    _pSearch.Dispose();
                    _pSearch = null;
                }

                TreeNode trNode = this.trvMaster.SelectedNode;
                if (trNode != null)
                {
                    int nTableNo = PFunc.ObjectToInt(trNode.Tag);
                    switch (nTableNo)
                    {
                        case 33:
                        case 331:
                        case 332:
                            // Collects AM33001 from each row whose column 0 checkbox is checked.
                            // For example, with rows 2 and 5 checked, two codes go to
                            // FileOutPutAM33. With no row checked, CM00408 is shown instead.
                            int nRowCount = fgdMasterList.Rows.Count;
                            ArrayList arrKeyList = new ArrayList();
                            for (int fgItem = 1; fgItem < nRowCount; fgItem++)
                            {
                                if (this.fgdMasterList.GetCellCheck(fgItem, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                                {
                                    arrKeyList.Add(PFunc.ObjectToString(this.fgdMasterList.GetData(fgItem, "AM33001")));
                                }
                            }
                            if (arrKeyList.Count > 0)
                            { FileOutPutAM33((string[])arrKeyList.ToArray(typeof(string))); }
                            else
                            { ErrMsg = new ErrorMessage("CM00408"); MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                            break;
                        default:
                            // Row > 0 only requires that the grid has a current data row; which
                            // row is current does not change the exported content.
                            if (this.fgdMasterList.Row > 0)
                            {
                                FileOutPut(nTableNo);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00051");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                    }                    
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
        }

        //-------------------------------------------------------------------------------
        // インポート
        //-------------------------------------------------------------------------------
        private void btnInPut_Click(object sender, System.EventArgs e)
        {
            // Imports into the selected table. Shape tables take a zip whose text file and
            // drawings are checked, extracted and handed to UpdKeijyouTable. Other tables take a
            // .csv or .txt file read by FileInPut and handed to UpdTable. Both run under
            // PProgressWnd.
            this.Cursor = Cursors.WaitCursor;

            string strTempPath = string.Format("{0}\\Temp", Directory.GetParent(Application.StartupPath).FullName);
            try
            {
                if (_pSearch != null)
                {
                    _pSearch.Dispose();
                    _pSearch = null;
                }

                TreeNode trNode = this.trvMaster.SelectedNode;
                if (trNode != null)
                {
                    int nTableNo = PFunc.ObjectToInt(trNode.Tag);
                    // IsDel becomes the third element of the callback's argument array and reaches
                    // ServiceApi.UpdateMasterTables as its delete flag. It stays false for shape
                    // tables and for any table whose grid has no data rows.
                    bool IsDel = false;
                    // Rows.Count > 1 means at least one data row below the caption, so an empty
                    // grid skips the question entirely.
                    if (this.fgdMasterList.Rows.Count > 1)
                    {
                        switch (nTableNo)
                        {
                            case 33:
                            case 331:
                            case 332:
                                // Shape tables get a Yes/No question with No as the default. No
                                // cancels the import, and Yes continues with IsDel still false.
                                ErrMsg = new ErrorMessage("CM00684");
                                if (MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    return;
                                }
                                break;
                            default:
                                // Other tables get Yes/No/Cancel with No as the default. Yes sets
                                // IsDel, No imports with IsDel false, and Cancel stops.
                                ErrMsg = new ErrorMessage("CM00631");
                                DialogResult result = MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (result == DialogResult.Cancel)
                                {
                                    return;
                                }
                                else if (result == DialogResult.Yes)
                                {
                                    IsDel = true;
                                }
                                break;
                        }
                    }

                    using (OpenFileDialog ofDlg = new OpenFileDialog())
                    {
                        ofDlg.InitialDirectory = WorkDir;
                        // The file filter follows the table kind: zip for shape tables, and .csv
                        // or .txt otherwise. Both text types are parsed the same way, as
                        // tab-separated fields.
                        switch (nTableNo)
                        {
                            case 33:
                            case 331:
                            case 332:
                                ofDlg.Filter = "Zip File(*.zip)|*.zip";
                                ofDlg.DefaultExt = "zip";
                                break;
                            default:
                                ofDlg.Filter = "Csv File(*.csv)|*.csv|Txt File(*.txt)|*.txt";
                                ofDlg.DefaultExt = "csv";
                                break;
                        }

                        if (ofDlg.ShowDialog(this) == DialogResult.OK)
                        {
                            FileInfo finfo = new FileInfo(ofDlg.FileName);
                            // The chosen folder becomes WorkDir, so the next open or save dialog
                            // starts there.
                            WorkDir = finfo.DirectoryName;
 
                            switch (nTableNo)
                            {
                                case 33:
                                case 331:
                                case 332:
                                    using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(ofDlg.FileName, new Ionic.Zip.ReadOptions { Encoding = System.Text.Encoding.GetEncoding("Shift_JIS") }))
                                    {
                                        int intflg = 0;
                                        zip.UseUnicodeAsNecessary = true;
                                        foreach (Ionic.Zip.ZipEntry e2 in zip)
                                        {
                                            if (e2.FileName.IndexOf(".jpg") > 0)
                                            {
                                                intflg = intflg | 0x1;
                                            }
                                            else if (e2.FileName.IndexOf("形状マスタ.csv") > 0)
                                            {
                                                intflg = intflg | 0x2;
                                            }
                                        }

                                        if (intflg < 3)
                                        {
                                            ErrMsg = new ErrorMessage("CM00271");
                                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }

                                        foreach (Ionic.Zip.ZipEntry e3 in zip)
                                        {
                                            if (!IsEntryInsideFolder(strTempPath, e3.FileName))
                                            {
                                                ErrMsg = new ErrorMessage("CM00621");
                                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return;
                                            }
                                        }

                                        // 一時フォルダを削除
                                        DeleteFolder(string.Format("{0}\\Temp", strTempPath));
                                        DeleteFolder(string.Format("{0}\\Bmp", strTempPath));
                                        string shapeFullPath = string.Format("{0}\\Bmp\\Shape\\", Directory.GetParent(Application.StartupPath).FullName);
                                        // 一時フォルダを作成
                                        zip.ExtractAll(strTempPath, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);

                                        //jpgファイルをBmp\Shapeに上書き
                                        string[] arrJpgFN = Directory.GetFileSystemEntries(string.Format("{0}\\Bmp\\Shape", strTempPath));
                                        foreach (string fileName in arrJpgFN)
                                        {
                                            FileInfo finfo2 = new FileInfo(fileName);
                                            if (finfo2.Exists)
                                            {
                                                File.Copy(fileName, shapeFullPath + finfo2.Name, true);
                                            }
                                        }

                                        DataSet dsTemp = null;
                                        // This is the same file as strTempPath\Temp\形状マスタ.csv,
                                        // because the parent of StartupPath plus Temp is exactly
                                        // strTempPath.
                                        dsTemp = FileInPutAM33(nTableNo, new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName + "\\Temp\\Temp\\形状マスタ.csv");
                                        if (dsTemp == null || dsTemp.Tables.Count == 0)
                                        {
                                            ErrMsg = new ErrorMessage("CM00621");
                                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else
                                        {
                                            // Unlike btnAddInPut_Click, this passes the real table
                                            // number and the user's IsDel choice. It then reads
                                            // the callback's boxed result from coProgress.Result:
                                            // true shows CM00673, and false or any non-bool shows
                                            // CM00621.
                                            using (PProgressWnd coProgress = new PProgressWnd(this.UpdKeijyouTable, new object[] { nTableNo, dsTemp, IsDel }))
                                            {
                                                coProgress.ShowDialog(this);
                                                SetAM33KEIJData();
                                                if (coProgress.Result is bool && (bool)coProgress.Result)
                                                {
                                                    ErrMsg = new ErrorMessage("CM00673");
                                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                                else
                                                {
                                                    ErrMsg = new ErrorMessage("CM00621");
                                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    // FileInPut returns null for a missing file, a caption line
                                    // with the wrong field count, or a row whose field count
                                    // differs. A caption-only file gives an empty table. Both
                                    // outcomes show CM00621.
                                    DataTable dtTemp = FileInPut(nTableNo, ofDlg.FileName);
                                    if (dtTemp == null || dtTemp.Rows.Count == 0)
                                    {
                                        ErrMsg = new ErrorMessage("CM00621");
                                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        // UpdTable reloads the grid itself after the service call,
                                        // so nothing is reloaded here, and its result is not
                                        // reported to the user.
                                        using (PProgressWnd coProgress = new PProgressWnd(this.UpdTable, new object[] { nTableNo, dtTemp, IsDel }))
                                        {
                                            coProgress.ShowDialog(this);
                                        }
                                    }
                                    break;
                            }

                        }
                        ofDlg.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = new ErrorMessage("CM00621");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                // The temp cleanup also runs after text imports; DeleteFolder skips folders that
                // do not exist.
                DeleteFolder(string.Format("{0}\\Temp", strTempPath));
                DeleteFolder(string.Format("{0}\\Bmp", strTempPath));
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens PShapeList in label-editing mode with four empty string arguments. The grid is not
        /// reloaded afterwards.
        /// </summary>
        private void btnEditLabel_Click(object sender, EventArgs e)
        {
            try
            {
                using (PShapeList pShapeList = new PShapeList("", "", "", ""))
                {
                    pShapeList.EditLabel = true;
                    pShapeList.ShowDialog(this);
                    pShapeList.Dispose();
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
        }
        #endregion
        #region イベント処理
        /// <summary>
        /// This fires only while DrawMode is OwnerDraw, which only SetAM33KEIJData turns on. That
        /// method gives frozen cells the normal background, so frozen columns would not alternate;
        /// here odd data rows in frozen columns get AlternateFrozen, except the current row. For
        /// example, with Frozen 1, cell (3, 0) gets AlternateFrozen and (2, 0) keeps the frozen
        /// style.
        /// </summary>
        private void fgdMasterList_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            try
            {
                // Frozen(固定列)部分の描画
                if (e.Row >= fgdMasterList.Rows.Fixed && e.Col < fgdMasterList.Cols.Frozen)
                {
                    if (e.Row % 2 == 1 && e.Row != fgdMasterList.Row)
                        e.Style = fgdMasterList.Styles["AlternateFrozen"];
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Writes one 表示 checkbox change straight to the service, without reloading. Checked is
        /// stored as AM22004 = 0 and unchecked as -1, matching SetAM22KAIMData, which checks the
        /// box when the stored value reads "False". The handler stays attached after the user
        /// switches tables, so the tag test limits it to 階, and e.Col &gt; 0 excludes column 0.
        /// </summary>
        private void fgdMasterList_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if (PFunc.ObjectToInt(trvMaster.SelectedNode.Tag) == 22 && e.Row > 0 && e.Col > 0)
                {
                    AM22KAIMDC pAM22KAIMDC = new AM22KAIMDC();
                    // The DC is created fresh with only Code and AM22004 set; every other field
                    // keeps its default.
                    pAM22KAIMDC.Code = PFunc.ObjectToString(fgdMasterList.GetData(e.Row, "AM22001"));
                    if (fgdMasterList.GetCellCheck(e.Row, e.Col) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        pAM22KAIMDC.AM22004 = 0;
                    }
                    else
                    {
                        pAM22KAIMDC.AM22004 = -1;
                    }

                    ServiceApi.UpdateAM22KAIM(pAM22KAIMDC);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        #endregion

        #region プライベート・メソッド
        /// <summary>
        /// 機能：TreeViewの初期化
        /// </summary>
        private void MasterListViewInit()
        {
            // Builds the fixed tree of tables: 22 階, 23 部位, 13 備考 with children 133 加工 and 134
            // マーキング, 44 適材, 30 品種, 31 材質, 32 径, 33 形状 with children 331 共通 and 332 自由追加枠, 35 加工方法,
            // and 4 メーカー. A child tag is its parent's tag times 10 plus a digit (13 gives 133, 33
            // gives 331), and every handler switches on these exact values.
            try
            {
                // BeginUpdate suppresses repainting while nodes are added, and the finally's
                // EndUpdate repaints even if adding throws.
                trvMaster.BeginUpdate();

                trvMaster.Nodes.Clear();

                TreeNode newNode = new TreeNode("階");
                newNode.Tag = 22;
                this.trvMaster.Nodes.Add(newNode);

                newNode = new TreeNode("部位");
                newNode.Tag = 23;
                this.trvMaster.Nodes.Add(newNode);

                newNode = new TreeNode("備考");
                newNode.Tag = 13;
                TreeNode subNewNode = new TreeNode("加工");
                subNewNode.Tag = 133;
                newNode.Nodes.Add(subNewNode);

                subNewNode = new TreeNode("マーキング");
                subNewNode.Tag = 134;
                newNode.Nodes.Add(subNewNode);
                this.trvMaster.Nodes.Add(newNode);

                newNode = new TreeNode("適材");
                newNode.Tag = 44;
                this.trvMaster.Nodes.Add(newNode);

                newNode = new TreeNode("品種");
                newNode.Tag = 30;
                this.trvMaster.Nodes.Add(newNode);

                newNode = new TreeNode("材質");
                newNode.Tag = 31;
                this.trvMaster.Nodes.Add(newNode);

                newNode = new TreeNode("径");
                newNode.Tag = 32;
                this.trvMaster.Nodes.Add(newNode);

                newNode = new TreeNode("形状");
                newNode.Tag = 33;
                // 形状 is added to the tree before its children, while 備考 gets its children first.
                // Both orders give the same tree.
                this.trvMaster.Nodes.Add(newNode);
                TreeNode sunNode = new TreeNode("共通");
                sunNode.Tag = 331;
                newNode.Nodes.Add(sunNode);

                sunNode = new TreeNode("自由追加枠");
                sunNode.Tag = 332;
                newNode.Nodes.Add(sunNode);

                newNode = new TreeNode("加工方法");
                newNode.Tag = 35;
                this.trvMaster.Nodes.Add(newNode);

                newNode = new TreeNode("メーカー");
                newNode.Tag = 4;
                this.trvMaster.Nodes.Add(newNode);

                // Expands every node so the child tables are visible from the start, then selects
                // the first root, 階.
                trvMaster.ExpandAll();

                trvMaster.SelectedNode = this.trvMaster.Nodes[0];

            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                trvMaster.EndUpdate();
            }
        }

        /// <summary>
        /// Loads the 階 data to match the node MasterListViewInit selects. It sets only the row
        /// height and leaves button state to SetBtnEnable.
        /// </summary>
        private void MasterDetailViewInit()
        {
            SetAM22KAIMData();
            fgdMasterList.Rows.DefaultSize = 20;
        }

        /// <summary>
        /// 機能：階明細表示
        /// </summary>
        private void SetAM22KAIMData()
        {
            // Shows the 階 table with a 表示 checkbox column that can be toggled in place. Every
            // Set…Data method follows the same steps: stop redrawing, clear everything, keep only
            // the caption row, define columns through SetDetailTitleFormat, query the service,
            // size the grid to table rows + 1, and fill from row 1. Redraw is turned back on in
            // finally.
            try
            {
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                // Keeping only the caption row means that when the service returns nothing, the
                // grid shows no data rows rather than the previous table's rows.
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "階コード", "階名", "階名略称", "表示" };
                string[] strNames = new string[] { "AM22001", "AM22002", "AM22003", "AM22004" };
                int[] nWidths = new int[] { 80, 120, 100, 40 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter };

                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                //意味不明のおまじない
                this.fgdMasterList.AllowEditing = true;
                // The bool DataType makes the column render as checkboxes. Editing is turned on
                // for the grid and then off for every column except AM22004, so that checkbox is
                // the only editable cell.
                this.fgdMasterList.Cols["AM22004"].DataType = typeof(bool);
                foreach (string strColName in strNames)
                {
                    if (strColName == "AM22004")
                    {
                        this.fgdMasterList.Cols[strColName].AllowEditing = true;
                    }
                    else
                    {
                        this.fgdMasterList.Cols[strColName].AllowEditing = false;
                    }
                }
                this.fgdMasterList.Cols["AM22004"].AllowResizing = false;
                //意味不明のおまじない

                this.fgdMasterList.Cols["AM22004"].AllowSorting = false;
                // Set explicitly because the 適材 view sets Cols.Fixed to 1.
                this.fgdMasterList.Cols.Fixed = 0;

                // The handler is detached before filling and reattached afterwards. The -= and +=
                // pair keeps at most one subscription across reloads, and any CellChecked raised
                // while SetCellCheck fills the column does not reach the service.
                this.fgdMasterList.CellChecked -= new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdMasterList_CellChecked);

                DataSet dsTemp = ServiceApi.GetAM22KAIMList(null);
                if (dsTemp != null && dsTemp.Tables.Count > 0)
                {
                    // Reads the table named AM22KAIM; + 1 leaves room for the caption row. For
                    // example, 12 service rows give Rows.Count 13, and fgItem runs from 1 to 12.
                    this.fgdMasterList.Rows.Count = dsTemp.Tables["AM22KAIM"].Rows.Count + 1;
                    int fgItem = 0;

                    foreach (DataRow dr in dsTemp.Tables["AM22KAIM"].Rows)
                    {
                        fgItem++;
                        this.fgdMasterList.SetData(fgItem, "AM22001", PFunc.ObjectToString(dr["AM22001"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM22002", PFunc.ObjectToString(dr["AM22002"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM22003", PFunc.ObjectToString(dr["AM22003"]).TrimEnd());

                        // Looks up the column index by name because SetCellCheck takes a column
                        // number.
                        int curroll = this.fgdMasterList.Cols["AM22004"].Index;
                        // Compares against the string "False": a stored false shows as checked,
                        // and true, null or anything else shows as unchecked.
                        if (PFunc.ObjectToString(dr["AM22004"]) == "False")
                        {
                            this.fgdMasterList.SetCellCheck(fgItem, curroll, C1.Win.C1FlexGrid.CheckEnum.Checked);
                        }
                        else
                        {
                            this.fgdMasterList.SetCellCheck(fgItem, curroll, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                        }

                    }
                }

                // Reattached only after every row is filled. If an exception skips this line, the
                // handler stays detached until the next successful reload.
                this.fgdMasterList.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdMasterList_CellChecked);

            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }

        /// <summary>
        /// 機能：部位明細表示
        /// </summary>
        private void SetAM23BUIMData()
        {
            // Shows 部位 code, name and short name from AM23BUIM. The export and import of this
            // table carry one more leading field, 大分類, that the grid does not show.
            try
            {
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "部位コード", "部位名", "部位略称" };
                string[] strNames = new string[] { "AM23002", "AM23003", "AM23004" };
                int[] nWidths = new int[] { 80, 120, 100 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom };
                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                this.fgdMasterList.Cols.Fixed = 0;
                DataSet dsTemp = ServiceApi.GetAM23BUIMList(null);
                if (dsTemp != null && dsTemp.Tables.Count > 0)
                {
                    this.fgdMasterList.Rows.Count = dsTemp.Tables["AM23BUIM"].Rows.Count + 1;
                    int fgItem = 0;

                    foreach (DataRow dr in dsTemp.Tables["AM23BUIM"].Rows)
                    {
                        fgItem++;
                        this.fgdMasterList.SetData(fgItem, "AM23002", PFunc.ObjectToString(dr["AM23002"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM23003", PFunc.ObjectToString(dr["AM23003"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM23004", PFunc.ObjectToString(dr["AM23004"]).TrimEnd());
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }

        /// <summary>
        /// 機能：備考明細表示
        /// </summary>
        private void SetAM13BIKOData()
        {
            // Shows 備考 rows of both kinds and turns the stored kind into display text through
            // SetBikoName. SetMasterDetaiData and DelAM13BIKOMaster read that text back to recover
            // the kind, so both sides must use the same labels.
            try
            {
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "備考区分", "備考コード", "備考名" };
                string[] strNames = new string[] { "AM13001", "AM13002", "AM13003" };
                int[] nWidths = new int[] { 80, 80, 200 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom };
                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                this.fgdMasterList.Cols.Fixed = 0;
                DataSet dsTemp = ServiceApi.GetAM13BIKOList();
                if (dsTemp != null && dsTemp.Tables.Count > 0)
                {
                    this.fgdMasterList.Rows.Count = dsTemp.Tables["AM13BIKO"].Rows.Count + 1;
                    int fgItem = 0;

                    foreach (DataRow dr in dsTemp.Tables["AM13BIKO"].Rows)
                    {
                        fgItem++;
                        this.fgdMasterList.SetData(fgItem, "AM13001", this.SetBikoName(PFunc.ObjectToString(dr["AM13001"]).TrimEnd()));
                        this.fgdMasterList.SetData(fgItem, "AM13002", PFunc.ObjectToString(dr["AM13002"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM13003", PFunc.ObjectToString(dr["AM13003"]).TrimEnd());
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }

        /// <summary>
        /// 機能：備考明細表示
        /// </summary>
        private void SetAM130BIKOData(int key)
        {
            // Shows 備考 rows of a single kind, 3 for 加工 (tag 133) or 4 for マーキング (tag 134), without
            // a kind column. Three alignments are passed for two columns, and SetDetailTitleFormat
            // reads only as many as there are captions.
            try
            {
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "備考コード", "備考名" };
                string[] strNames = new string[] { "AM13002", "AM13003" };
                int[] nWidths = new int[] { 80, 200 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom };
                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                this.fgdMasterList.Cols.Fixed = 0;
                DataSet dsTemp = ServiceApi.GetAM130BIKOList(key);
                if (dsTemp != null && dsTemp.Tables.Count > 0)
                {
                    this.fgdMasterList.Rows.Count = dsTemp.Tables["AM13BIKO"].Rows.Count + 1;
                    int fgItem = 0;

                    foreach (DataRow dr in dsTemp.Tables["AM13BIKO"].Rows)
                    {
                        fgItem++;
                        this.fgdMasterList.SetData(fgItem, "AM13002", PFunc.ObjectToString(dr["AM13002"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM13003", PFunc.ObjectToString(dr["AM13003"]).TrimEnd());
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }

        /// <summary>
        /// 機能：適材明細表示
        /// </summary>
        private void SetAM44TEKIData()
        {
            // Shows 適材 as consecutive length ranges. KISNFROM is not stored: each row starts one
            // above the previous row's KISNTO (AM44003), and the first row starts at 1. For
            // example, AM44003 values 500, 1000 and 1500 give 1–500, 501–1000 and 1001–1500, so
            // the ranges depend on the order in which the service returns rows. NO holds the row
            // number in the single fixed column.
            try
            {
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "", "切寸From", "切寸To", "定尺長", "取り数" };
                string[] strNames = new string[] { "NO", "KISNFROM", "KISNTO", "TEIJYAKU", "HONSU" };
                int[] nWidths = new int[] { 40, 60, 60, 60, 60 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.RightCenter, C1.Win.C1FlexGrid.TextAlignEnum.RightCenter, C1.Win.C1FlexGrid.TextAlignEnum.RightCenter, C1.Win.C1FlexGrid.TextAlignEnum.RightCenter, C1.Win.C1FlexGrid.TextAlignEnum.RightCenter };
                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                this.fgdMasterList.Cols.Fixed = 1;
                this.fgdMasterList.Rows.DefaultSize = 20;

                // #,##0 adds group separators and drops decimals, so 1500 is shown as 1,500.
                this.fgdMasterList.Cols["KISNFROM"].Format = "#,##0";
                this.fgdMasterList.Cols["KISNTO"].Format = "#,##0";
                this.fgdMasterList.Cols["TEIJYAKU"].Format = "#,##0";
                this.fgdMasterList.Cols["HONSU"].Format = "#,##0";

                DataSet dsTemp = ServiceApi.GetAM44TEKIList();
                if (dsTemp != null && dsTemp.Tables.Count > 0)
                {
                    this.fgdMasterList.Rows.Count = dsTemp.Tables["AM44TEKI"].Rows.Count + 1;
                    int fgItem = 0;
                    int intStart = 1;

                    foreach (DataRow dr in dsTemp.Tables["AM44TEKI"].Rows)
                    {
                        fgItem++;
                        this.fgdMasterList.SetData(fgItem, "NO", fgItem);
                        this.fgdMasterList.SetData(fgItem, "KISNFROM", intStart);
                        // intStart is updated from this row's upper bound before the cell is
                        // written, and the + 1 at the end of the pass turns it into the next row's
                        // lower bound.
                        intStart = PFunc.ObjectToInt(dr["AM44003"]);
                        this.fgdMasterList.SetData(fgItem, "KISNTO", PFunc.ObjectToInt(dr["AM44003"]));
                        this.fgdMasterList.SetData(fgItem, "TEIJYAKU", PFunc.ObjectToInt(dr["AM44002"]));
                        this.fgdMasterList.SetData(fgItem, "HONSU", PFunc.ObjectToInt(dr["AM44004"]));
                        intStart += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }

        /// <summary>
        /// 機能：品種明細表示
        /// </summary>
        private void SetAM30HINSData()
        {
            // For 品種, the colour column shows a ■ whose text colour is the stored AM30003 integer,
            // applied per cell by SetCellStyle. AM30004 codes 0 to 3 become 対象外, Ｄバー, コイル and ネジ,
            // and any other code leaves the cell empty.
            try
            {
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "品種コード", "品種名", "絵符表示色", "品種区分", "絵符表示用名称" };
                string[] strNames = new string[] { "AM30001", "AM30002", "AM30003", "AM30004", "AM30005" };
                int[] nWidths = new int[] { 70, 150, 80, 100, 90 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter,C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter};
                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                this.fgdMasterList.Cols.Fixed = 0;
                DataSet dsTemp = ServiceApi.GetAM30HINSList();
                if (dsTemp != null && dsTemp.Tables.Count > 0)
                {
                    this.fgdMasterList.Rows.Count = dsTemp.Tables["AM30HINS"].Rows.Count + 1;
                    int fgItem = 0;
                    // The column index is read once, after the columns exist, because every row
                    // uses the same colour column.
                    int curroll = this.fgdMasterList.Cols["AM30003"].Index;

                    foreach (DataRow dr in dsTemp.Tables["AM30HINS"].Rows)
                    {
                        fgItem++;
                        this.fgdMasterList.SetData(fgItem, "AM30001", PFunc.ObjectToString(dr["AM30001"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM30002", PFunc.ObjectToString(dr["AM30002"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM30003", "■");
                        string val = PFunc.ObjectToString(dr["AM30004"]).TrimEnd();
                        if (val == "0")
                        {
                            this.fgdMasterList.SetData(fgItem, "AM30004", "対象外");
                        }
                        else if (val == "1")
                        {
                            this.fgdMasterList.SetData(fgItem, "AM30004", "Ｄバー");
                        }
                        else if (val == "2")
                        {
                            this.fgdMasterList.SetData(fgItem, "AM30004", "コイル");
                        }
                        else if (val == "3")
                        {
                            this.fgdMasterList.SetData(fgItem, "AM30004", "ネジ");
                        }
                        this.fgdMasterList.SetData(fgItem, "AM30005", PFunc.ObjectToString(dr["AM30005"]).TrimEnd());
                        SetCellStyle(this.fgdMasterList, PFunc.ObjectToInt(dr["AM30003"]), fgItem, curroll);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }
        
        /// <summary>
        /// 機能：材質明細表示
        /// </summary>
        private void SetAM31KYODData()
        {
            // 材質 shows two ■ cells per row, coloured by AM31003 and AM31004, each through its own
            // per-cell style from SetCellStyle.
            try
            {
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "材質コード", "材質名", "絵符表示色", "絵符出力背景色" };
                string[] strNames = new string[] { "AM31001", "AM31002", "AM31003", "AM31004" };
                int[] nWidths = new int[] {  70, 110, 80, 90 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter  };
                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                this.fgdMasterList.Cols.Fixed = 0;
                DataSet dsTemp = ServiceApi.GetAM31KYODList();
                if (dsTemp != null && dsTemp.Tables.Count > 0)
                {
                    this.fgdMasterList.Rows.Count = dsTemp.Tables["AM31KYOD"].Rows.Count + 1;
                    int fgItem = 0;
                    int curroll = this.fgdMasterList.Cols["AM31003"].Index;
                    int curroll1 = this.fgdMasterList.Cols["AM31004"].Index;
                    foreach (DataRow dr in dsTemp.Tables["AM31KYOD"].Rows)
                    {
                        fgItem++;
                        this.fgdMasterList.SetData(fgItem, "AM31001", PFunc.ObjectToString(dr["AM31001"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM31002", PFunc.ObjectToString(dr["AM31002"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM31003", "■");
                        this.fgdMasterList.SetData(fgItem, "AM31004", "■");
                        SetCellStyle(this.fgdMasterList, PFunc.ObjectToInt(dr["AM31003"]), fgItem, curroll);
                        SetCellStyle(this.fgdMasterList, PFunc.ObjectToInt(dr["AM31004"]), fgItem, curroll1);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }

        /// <summary>
        /// 機能：径明細表示
        /// </summary>
        private void SetAM32KEIMData()
        {
            // 径 works like 材質, with unit weight AM32005 and 働き AM32006 shown as trimmed text and
            // right-aligned; the colours come from AM32004 and AM32010. The 単位重量 caption begins
            // with a full-width space.
            try
            {
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "径コード", "径名", "絵符表示色", "　単位重量", "働き", "絵符出力背景色" };
                string[] strNames = new string[] { "AM32001", "AM32002", "AM32004", "AM32005", "AM32006", "AM32010" };
                int[] nWidths = new int[] { 60, 100, 80, 80,  80, 100 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, C1.Win.C1FlexGrid.TextAlignEnum.RightCenter, C1.Win.C1FlexGrid.TextAlignEnum.RightCenter, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter };
                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                this.fgdMasterList.Cols.Fixed = 0;
                DataSet dsTemp = ServiceApi.GetAM32KEIMList();
                if (dsTemp != null && dsTemp.Tables.Count > 0)
                {
                    this.fgdMasterList.Rows.Count = dsTemp.Tables["AM32KEIM"].Rows.Count + 1;
                    int fgItem = 0;
                    int curroll = this.fgdMasterList.Cols["AM32004"].Index;
                    int curroll1 = this.fgdMasterList.Cols["AM32010"].Index;
                    foreach (DataRow dr in dsTemp.Tables["AM32KEIM"].Rows)
                    {
                        fgItem++;
                        this.fgdMasterList.SetData(fgItem, "AM32001", PFunc.ObjectToString(dr["AM32001"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM32002", PFunc.ObjectToString(dr["AM32002"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM32004", "■");
                        this.fgdMasterList.SetData(fgItem, "AM32005", PFunc.ObjectToString(dr["AM32005"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM32006", PFunc.ObjectToString(dr["AM32006"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM32010", "■");
                        SetCellStyle(this.fgdMasterList, PFunc.ObjectToInt(dr["AM32004"]), fgItem, curroll);
                        SetCellStyle(this.fgdMasterList, PFunc.ObjectToInt(dr["AM32010"]), fgItem, curroll1);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }

        /// <summary>
        /// 機能：形状明細表示
        /// </summary>
        private void SetAM33KEIJData()
        {
            // Shows shapes for the selected node: 33 lists every row, 331 only codes outside
            // 2600–2999, and 332 only codes inside that range. It adds a frozen SELECTED checkbox
            // column, a Free marker, a drawing per row and decoded method, 品種 and ハンチ texts. It
            // also turns on owner drawing so frozen cells alternate colours.
            try
            {
                // Reads the tag itself rather than taking it as a parameter, so callers such as
                // import, delete and the edit dialogs get the view of whichever node is selected
                // when they finish.
                TreeNode trNode = this.trvMaster.SelectedNode;
                int nTableNo = PFunc.ObjectToInt(trNode.Tag);
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "", "分類", "形状コード", "記号", "形状図", "加工方法", "品種", "ハンチ入力", "グループコード", "計算式" };
                string[] strNames = new string[] { "SELECTED", "Category", "AM33001", "AM33002", "AM33012", "AM33005", "AM33006", "AM33007", "AM33091", "AM33011" };
                int[] nWidths = new int[] { 40, 50, 65, 40, 140, 60, 150, 70, 85, 132 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter };
                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                this.fgdMasterList.Cols.Fixed = 0;
                // Freezing the SELECTED column keeps the checkboxes in view while the wide column
                // set scrolls sideways.
                this.fgdMasterList.Cols.Frozen = 1;
                this.fgdMasterList.Rows[0].Height = 20;

                //意味不明のおまじない
                this.fgdMasterList.AllowEditing = true;
                this.fgdMasterList.Cols["SELECTED"].DataType = typeof(bool);
                this.fgdMasterList.Cols["AM33012"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.Stretch;
                // Frozen cells normally have a background of their own. Copying the normal colour
                // makes them match data cells, and fgdMasterList_OwnerDrawCell then applies
                // AlternateFrozen so the alternating rows continue into them.
                this.fgdMasterList.Styles.Frozen.BackColor = this.fgdMasterList.Styles.Normal.BackColor;
                fgdMasterList.Styles.Add("AlternateFrozen");
                fgdMasterList.Styles["AlternateFrozen"].BackColor = fgdMasterList.Styles.Alternate.BackColor;
                fgdMasterList.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
                foreach (string strColName in strNames)
                {
                    if (strColName == "SELECTED")
                    {
                        this.fgdMasterList.Cols[strColName].AllowEditing = true;
                    }
                    else
                    {
                        this.fgdMasterList.Cols[strColName].AllowEditing = false;
                    }
                }
                this.fgdMasterList.Cols["SELECTED"].AllowResizing = false;
                this.fgdMasterList.Cols["SELECTED"].AllowSorting = false;
                // Unchecking before showing the box raises CheckedChanged only if it was checked,
                // and that clears column 0 of rows that are about to be replaced anyway.
                chkSelect.Checked = false;                
                chkSelect.Visible = true;
                // (13, 2) is measured inside the grid and sits over the caption cell of the
                // 40-pixel SELECTED column.
                this.chkSelect.Location = new System.Drawing.Point(13, 2);

                DataSet dsTemp = ServiceApi.GetAM33KEIJList(null);
                DataSet dsTemp01 = null;
                if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables["AM33KEIJ"] != null)
                {
                    dsTemp01 = new DataSet();
                    // 33 copies the whole AM33KEIJ table. The filtered cases add a table only when
                    // at least one row matches, because CopyToDataTable throws on an empty
                    // sequence; with no match, dsTemp01 stays empty and the grid keeps only its
                    // caption row.
                    if (nTableNo == 33)
                    {
                        dsTemp01.Tables.Add(dsTemp.Tables["AM33KEIJ"].Copy());
                    }
                    else if (nTableNo == 331)
                    {
                        var rows = dsTemp.Tables["AM33KEIJ"].AsEnumerable().Where(row =>
                            { int temp; 
                                // Codes that fail int.TryParse appear under neither 331 nor 332,
                                // only under 33. For example, 2599 and 3000 go to 331, while 2600
                                // and 2999 go to 332.
                                return int.TryParse(row.Field<string>("AM33001"), out temp) && (temp < 2600 || (temp > 2999)); 
                            });
                        if (rows.Any())
                        {
                            DataTable newTable = rows.CopyToDataTable();
                            newTable.TableName = "AM33KEIJ";
                            dsTemp01.Tables.Add(newTable.Copy());
                        }
                    }
                    else if (nTableNo == 332)
                    {
                        var rows = dsTemp.Tables["AM33KEIJ"].AsEnumerable().Where(row => { int temp; return int.TryParse(row.Field<string>("AM33001"), out temp) && temp >= 2600 && !(temp > 2999); });
                        if (rows.Any())
                        {
                            DataTable newTable = rows.CopyToDataTable();
                            newTable.TableName = "AM33KEIJ";
                            dsTemp01.Tables.Add(newTable.Copy());
                        }
                    }
                }

                if (dsTemp01 != null && dsTemp01.Tables.Count > 0)
                {
                    // Rows.Count uses the filtered table, so fgItem counts only the rows that
                    // passed the node's range test.
                    this.fgdMasterList.Rows.Count = dsTemp01.Tables["AM33KEIJ"].Rows.Count + 1;
                    int fgItem = 0;
                    int temp = 0;
                    string Hantifalg = "";
                    string strTemp = "";
                    foreach (DataRow dr in dsTemp01.Tables["AM33KEIJ"].Rows)
                    {
                        fgItem++;
                        Hantifalg = "";
                        strTemp = "";
                        // Category repeats the same range test: codes 2600 to 2999, the range tag
                        // 332 lists, are shown as Free.
                        int num = PFunc.ObjectToInt(dr["AM33001"].ToString());
                        if (num >= 2600 && num <= 2999)
                        { this.fgdMasterList.SetData(fgItem, "Category", "Free"); }
                        else
                        { this.fgdMasterList.SetData(fgItem, "Category", ""); }                        
                        this.fgdMasterList.SetData(fgItem, "AM33001", PFunc.ObjectToString(dr["AM33001"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM33002", PFunc.ObjectToString(dr["AM33002"]).TrimEnd());

                        // The drawing path is Bmp\Shape beside the application folder plus the
                        // stored AM33012 file name. Column 4 is AM33012 in the strNames order
                        // above.
                        string strFile = string.Format("{0}\\Bmp\\Shape\\{1}", Directory.GetParent(Application.StartupPath).FullName, PFunc.ObjectToString(dr["AM33012"]));
                        // 図形のイメージをセットします。
                        this.fgdMasterList.SetCellImage(fgItem, 4, PFunc.GetImageFormFile(strFile));

                        // AM33005 processing-method codes map to fixed labels, the same set
                        // SetAM35KAKOData uses for AM35003. Unknown codes leave the cell empty.
                        if (PFunc.ObjectToString(dr["AM33005"]).TrimEnd() == "Z")
                        {
                            Hantifalg = "在来";
                        }
                        else if (PFunc.ObjectToString(dr["AM33005"]).TrimEnd() == "S")
                        {
                            Hantifalg = "精密";
                        }
                        else if (PFunc.ObjectToString(dr["AM33005"]).TrimEnd() == "Y")
                        {
                            Hantifalg = "溶接";
                        }
                        else if (PFunc.ObjectToString(dr["AM33005"]).TrimEnd() == "T")
                        {
                            Hantifalg = "Tヘッド";
                        }
                        else if (PFunc.ObjectToString(dr["AM33005"]).TrimEnd() == "ZS")
                        {
                            Hantifalg = "在来・精密";
                        }
                        else if (PFunc.ObjectToString(dr["AM33005"]).TrimEnd() == "D")
                        {
                            Hantifalg = "DBヘッド";
                        }
                        else if (PFunc.ObjectToString(dr["AM33005"]).TrimEnd() == "E")
                        {
                            Hantifalg = "EG定着板";
                        }
                        else if (PFunc.ObjectToString(dr["AM33005"]).TrimEnd() == "F")
                        {
                            Hantifalg = "FRIP";
                        }
                        else
                        {
                            Hantifalg = "";
                        }

                        this.fgdMasterList.SetData(fgItem, "AM33005", Hantifalg);
                        // AM33006 joins whichever of AM330060002, AM330890002 and AM330900002 are
                        // non-empty, in that order, with 、 between them. For example, A, empty and
                        // C give A、C; all empty leaves the cell empty.
                        if (!PFunc.IsEmpty(PFunc.ObjectToString(dr["AM330060002"]).TrimEnd()))
                        {
                            strTemp = PFunc.ObjectToString(dr["AM330060002"]).TrimEnd();
                            if (!PFunc.IsEmpty(PFunc.ObjectToString(dr["AM330890002"]).TrimEnd()))
                            {
                                strTemp += "、" + PFunc.ObjectToString(dr["AM330890002"]).TrimEnd();
                                if (!PFunc.IsEmpty(PFunc.ObjectToString(dr["AM330900002"]).TrimEnd()))
                                {
                                    strTemp += "、" + PFunc.ObjectToString(dr["AM330900002"]).TrimEnd();
                                }
                            }
                            else if (!PFunc.IsEmpty(PFunc.ObjectToString(dr["AM330900002"]).TrimEnd()))
                            {
                                strTemp += "、" + PFunc.ObjectToString(dr["AM330900002"]).TrimEnd();
                            }
                        }
                        else if (!PFunc.IsEmpty(PFunc.ObjectToString(dr["AM330890002"]).TrimEnd()))
                        {
                            strTemp = PFunc.ObjectToString(dr["AM330890002"]).TrimEnd();
                            if (!PFunc.IsEmpty(PFunc.ObjectToString(dr["AM330900002"]).TrimEnd()))
                            {
                                strTemp += "、" + PFunc.ObjectToString(dr["AM330900002"]).TrimEnd();
                            }
                        }
                        else if (!PFunc.IsEmpty(PFunc.ObjectToString(dr["AM330900002"]).TrimEnd()))
                        {
                            strTemp = PFunc.ObjectToString(dr["AM330900002"]).TrimEnd();
                        }
                        this.fgdMasterList.SetData(fgItem, "AM33006", strTemp);
                        temp = PFunc.ObjectToInt(dr["AM33007"]);
                        // Only 0 and 1 index _strHantis; any other value leaves the ハンチ入力 cell
                        // empty.
                        if (temp >= 0 && temp <= 1)
                        {
                            this.fgdMasterList.SetData(fgItem, "AM33007", this._strHantis[temp]);
                        }
                        this.fgdMasterList.SetData(fgItem, "AM33091", PFunc.ObjectToString(dr["AM33091"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM33011", PFunc.ObjectToString(dr["AM33011"]).TrimEnd());
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }

        /// <summary>
        /// 機能：メーカー明細表示
        /// </summary>
        private void SetAM04MAKRData()
        {
            // Shows メーカー code and name from AM04MAKR.
            try
            {
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "メーカーコード", "メーカー名" };
                string[] strNames = new string[] { "AM04001", "AM04002" };
                int[] nWidths = new int[] { 120, 200 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter };
                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                this.fgdMasterList.Cols.Fixed = 0;
                DataSet dsTemp = ServiceApi.GetAM04MAKRList(null);
                if (dsTemp != null && dsTemp.Tables.Count > 0)
                {
                    this.fgdMasterList.Rows.Count = dsTemp.Tables["AM04MAKR"].Rows.Count + 1;
                    int fgItem = 0;

                    foreach (DataRow dr in dsTemp.Tables["AM04MAKR"].Rows)
                    {
                        fgItem++;
                        this.fgdMasterList.SetData(fgItem, "AM04001", PFunc.ObjectToString(dr["AM04001"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM04002", PFunc.ObjectToString(dr["AM04002"]).TrimEnd());
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }

        /// <summary>
        /// 機能：検索明細の見出しをセット
        /// </summary>
        /// <param name="strCols"></param>
        /// <param name="strNames"></param>
        /// <param name="nWidths"></param>
        /// <param name="alignCols"></param>
        /// <param name="fg"></param>
        private void SetDetailTitleFormat(string[] strCols, string[] strNames, int[] nWidths, C1.Win.C1FlexGrid.TextAlignEnum[] alignCols, C1.Win.C1FlexGrid.C1FlexGrid fg)
        {
            //見出し設定時にチェックボックスを一応非表示に。
            chkSelect.Visible = false;
            //drawmodeを初期化。
            fgdMasterList.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.Normal;

            //描画処理
            fg.AllowEditing = false;
            // Defines the grid's columns by position from four parallel arrays; strNames, nWidths
            // and alignCols must each have at least as many elements as strCols. The two lines
            // above reset state used only by the shape view: the select-all box is hidden and
            // owner drawing is turned off. SetAM33KEIJData therefore turns those back on after
            // calling this.
            fg.Styles.Alternate.BackColor = AlternateBackColor;
            fg.Styles.Alternate.ForeColor = AlternateForeColor;
            
            // The column count equals the number of captions, so extra columns left by a wider
            // previous table are dropped.
            fg.Cols.Count = strCols.Length;
            // Resets freezing for every table; SetAM33KEIJData sets Frozen to 1 after this call.
            fg.Cols.Frozen = 0;

            for (int intI = 0; intI < strCols.Length; intI++)
            {
                fg.Cols[intI].Name = strNames[intI];
                fg.Cols[intI].Width = nWidths[intI];
                // A width of 0 hides the column, although none of the width arrays in this form
                // contains 0.
                if (nWidths[intI] == 0)
                {
                    fg.Cols[intI].Visible = false;
                }
                else
                {
                    fg.Cols[intI].Visible = true;
                }

                fg.Cols[intI].Caption = strCols[intI];
                fg.Cols[intI].TextAlign = alignCols[intI];
                fg.Cols[intI].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            }
        }

        /// <summary>
        /// 機能：図形の表示を設定
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="nWidth"></param>
        /// <param name="nHeight"></param>
        /// <returns></returns>
        private System.Drawing.Bitmap GetImageFormFile(string strFileName, int nWidth, int nHeight)
        {
            // Loads an image through PFunc.GetImageFormFile and returns a new Bitmap scaled to
            // nWidth × nHeight; the loaded image is disposed by the using block. A null image, or
            // an exception (which is logged), returns null.
            System.Drawing.Bitmap tempBitmap = null;
            try
            {
                using (System.Drawing.Image img = PFunc.GetImageFormFile(strFileName))
                {
                    if (img != null)
                    {
                        tempBitmap = new System.Drawing.Bitmap(img, nWidth, nHeight);
                        img.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

            return tempBitmap;
        }

        /// <summary>
        /// Turns a stored 備考 kind into display text: "3" gives 加工, "4" gives マーキング, and anything
        /// else an empty string. The edit and delete code maps 加工 back to 3 and every other text to
        /// 4, so an empty label is treated as kind 4 there.
        /// </summary>
        private string SetBikoName(string strFlg)
        {
            switch (strFlg)
            {
                case "3":
                    return "加工";
                case "4":
                    return "マーキング";
                default :
                    return "";
            }
        }

        /// <summary>
        /// 機能：ボタンの可否の設定
        /// </summary>
        /// <param name="nTableNo"></param>
        /// <param name="insertFlg"></param>
        /// <param name="updateFlg"></param>
        /// <param name="delFlg"></param>
        /// <param name="searchFlg"></param>
        private void SetBtnEnable(int nTableNo, bool insertFlg, bool updateFlg, bool delFlg, bool searchFlg)
        {
            // Applies the four flags to the standard buttons and then adjusts the table-specific
            // extras. On 44, the insert button reads 編集(&H), because SetMasterDetaiData opens
            // PAM44TEKI for the whole table. The three shape-file buttons appear only on the
            // parent 形状 node, 33.
            this.btnInsert.Enabled = insertFlg;
            this.btnUpdate.Enabled = updateFlg;
            this.btnDel.Enabled = delFlg;
            this.btnSearch.Enabled = searchFlg;
            if(nTableNo == 44)
            {
                this.btnInsert.Text = "編集(&H)";
            }
            else
            {
                this.btnInsert.Text = "新規(&A)";
            }

            if (nTableNo == 33)
            {
                this.btnEditLabel.Visible = true;
                this.btnExportFile.Visible = true;
                this.btn_OpenDataSelector.Visible = true;
            }else
            {
                this.btnEditLabel.Visible = false;
                this.btnExportFile.Visible = false;
                this.btn_OpenDataSelector.Visible = false;
            }
        }

        /// <summary>
        /// 機能：セルのフォアカラーＲＧＢを設定する
        /// <param name="fg"></param>
        /// <param name="nColor"></param>
        /// <param name="nRow"></param>
        /// <param name="nCol"></param>
        /// </summary>
        private void SetCellStyle(C1.Win.C1FlexGrid.C1FlexGrid fg, int nColor, int nRow, int nCol)
        {
            // Gives one cell its own style named after its position, for example forecolorR3C2 for
            // row 3, column 2, with ForeColor from PFunc.IntToColor(nColor). A style per cell lets
            // rows in the same column carry different colours. Failures are logged and the cell
            // keeps its current style.
            try
            {
                string styleName = string.Format("forecolorR{0}C{1}", nRow, nCol);
                fg.Styles.Add(styleName).ForeColor = PFunc.IntToColor(nColor);
                fg.SetCellStyle(nRow, nCol, fg.Styles[styleName]);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 機能：マスターテーブルデータの挿入/更新
        /// </summary>
        /// <param name="masterFlg">区分</param>
        /// <param name="isNew">新規true/更新false</param>
        private void SetMasterDetaiData(int masterFlg, bool isNew)
        {
            // Opens the edit dialog for the table number with a DC marked new, or, for an update,
            // carrying the key read from the current row. It reloads the grid when the dialog
            // returns OK. Updates need a current data row, while inserts do not. Tags 30, 31 and
            // 32 have no case, so nothing opens for them.
            if (fgdMasterList.Row < 1 && !isNew)
            {
                return;
            }

            switch (masterFlg)
            {
                case 4:
                    using (PAM04MAKR coSubForm = new PAM04MAKR())
                    {
                        AM04MAKRDC am04MAKRDC = new AM04MAKRDC();
                        am04MAKRDC.IsNew = isNew;
                        if (!am04MAKRDC.IsNew)
                        {
                            am04MAKRDC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM04001"));
                        }

                        coSubForm.AM04DC = am04MAKRDC;
                        if (DialogResult.OK == coSubForm.ShowDialog(this))
                        {
                            // DoEvents lets pending window messages, such as repainting the area
                            // the dialog covered, run before the grid reload starts.
                            System.Windows.Forms.Application.DoEvents();
                            SetAM04MAKRData();
                        }
                        coSubForm.Dispose();
                    }
                    break;
                case 22:
                    using (PAM22KAIM coSubForm = new PAM22KAIM())
                    {
                        AM22KAIMDC am22KAIMDC = new AM22KAIMDC();
                        am22KAIMDC.IsNew = isNew;
                        if (!am22KAIMDC.IsNew)
                        {
                            am22KAIMDC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM22001"));
                        }

                        coSubForm.AM22DC = am22KAIMDC;
                        if (DialogResult.OK == coSubForm.ShowDialog(this))
                        {
                            System.Windows.Forms.Application.DoEvents();
                            SetAM22KAIMData();
                        }
                        coSubForm.Dispose();
                    }
                    break;
                case 23:
                    using (PAM23BUIM coSubForm = new PAM23BUIM())
                    {
                        AM23BUIMDC am23BUIMDC = new AM23BUIMDC();
                        am23BUIMDC.IsNew = isNew;
                        if (!am23BUIMDC.IsNew)
                        {
                            am23BUIMDC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM23002"));
                        }

                        coSubForm.AM23DC = am23BUIMDC;
                        if (DialogResult.OK == coSubForm.ShowDialog(this))
                        {
                            System.Windows.Forms.Application.DoEvents();
                            SetAM23BUIMData();
                        }
                        coSubForm.Dispose();
                    }

                    break;
                case 13:
                    using (PAM13BIKO coSubForm = new PAM13BIKO())
                    {
                        AM13BIKODC am13BIKODC = new AM13BIKODC();
                        am13BIKODC.IsNew = isNew;
                        if (!am13BIKODC.IsNew)
                        {
                            // The kind is recovered from the 備考区分 text that SetBikoName wrote: 加工
                            // gives 3, and any other text gives 4. A new record from the mixed 備考
                            // view starts as kind 3.
                            if (PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM13001")) == "加工") 
                            {
                                am13BIKODC.Kind = 3;
                            }
                            else
                            {
                                am13BIKODC.Kind = 4;
                            }
                            am13BIKODC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM13002"));
                        }
                        else
                        {
                            am13BIKODC.Kind = 3;
                        }
                        coSubForm.AM13DC = am13BIKODC;
                        if (DialogResult.OK == coSubForm.ShowDialog(this))
                        {
                            System.Windows.Forms.Application.DoEvents();
                            SetAM13BIKOData();
                        }
                        coSubForm.Dispose();
                    }

                    break;
                case 133:
                    using (PAM13BIKO coSubForm = new PAM13BIKO())
                    {
                        AM13BIKODC am13BIKODC = new AM13BIKODC();
                        am13BIKODC.IsNew = isNew;
                        // Under the 加工 node the kind is fixed to 3 for both new and existing
                        // records, and the reload shows only kind 3.
                        am13BIKODC.Kind = 3;
                        if (!am13BIKODC.IsNew)
                        {
                            am13BIKODC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM13002"));
                        }
                        coSubForm.AM13DC = am13BIKODC;
                        if (DialogResult.OK == coSubForm.ShowDialog(this))
                        {

                            System.Windows.Forms.Application.DoEvents();
                            SetAM130BIKOData(3);
                        }
                        coSubForm.Dispose();
                    }
                    break;
                case 134:
                    using (PAM13BIKO coSubForm = new PAM13BIKO())
                    {
                        AM13BIKODC am13BIKODC = new AM13BIKODC();
                        am13BIKODC.IsNew = isNew;
                        am13BIKODC.Kind = 4;
                        if (!am13BIKODC.IsNew)
                        {
                            am13BIKODC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM13002"));
                        }
                        coSubForm.AM13DC = am13BIKODC;
                        if (DialogResult.OK == coSubForm.ShowDialog(this))
                        {
                            System.Windows.Forms.Application.DoEvents();
                            SetAM130BIKOData(4);
                        }
                        coSubForm.Dispose();
                    }
                    break;
                case 33:
                case 331:
                case 332:
                    // Shape edits reload the grid however the dialog closes, because its result is
                    // not checked. KeijyouCDList receives every code shown in the grid as both key
                    // and value. Type is 1 for 331 and 2 for 332, and it is left unset for 33.
                    using (PAM33KEIJ_New coSubForm = new PAM33KEIJ_New())
                    {
                        AM33KEIJDC am33KEIJDC = new AM33KEIJDC();
                        am33KEIJDC.IsNew = isNew;
                        if (!am33KEIJDC.IsNew)
                        {
                            am33KEIJDC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM33001"));
                        }

                        coSubForm.AM33DC = am33KEIJDC;
                        string masterC = "";
                        coSubForm.KeijyouCDList.Clear();
                        for (int i=1; i < this.fgdMasterList.Rows.Count; i++)
                        {
                            masterC = PFunc.ObjectToString(fgdMasterList.GetData(i, "AM33001"));
                            coSubForm.KeijyouCDList.Add(masterC, masterC);
                        }
                        if (masterFlg == 332)
                        {coSubForm.Type = 2;}
                        else if (masterFlg == 331)
                        {coSubForm.Type = 1;}
                        coSubForm.ShowDialog(this);
                        System.Windows.Forms.Application.DoEvents();
                        SetAM33KEIJData();
                        coSubForm.Dispose();
                    }

                    break;
                case 35:
                    using (PAM35KAKO coSubForm = new PAM35KAKO())
                    {
                        AM35KAKODC am35KAKODC = new AM35KAKODC();
                        am35KAKODC.IsNew = isNew;
                        if (!am35KAKODC.IsNew)
                        {
                            am35KAKODC.AM35001 = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM35001"));
                        }

                        coSubForm.AM35DC = am35KAKODC;
                        if (DialogResult.OK == coSubForm.ShowDialog(this))
                        {
                            SetAM35KAKOData();
                        }
                        coSubForm.Dispose();
                    }
                    break;
                // 適材 is edited as a whole, so PAM44TEKI receives no DC and no row key.
                case 44:
                    using (PAM44TEKI coSubForm = new PAM44TEKI())
                    {
                        if (DialogResult.OK == coSubForm.ShowDialog(this))
                        {
                            System.Windows.Forms.Application.DoEvents();
                            SetAM44TEKIData();
                        }
                        coSubForm.Dispose();
                    }

                    break;
            }
        }

        /// <summary>
        /// 機能：マスタデータ削除
        /// </summary>
        /// <param name="masterFlg">区分</param>
        private void DeleteMasterDetaiData(int masterFlg)
        {
            // Dispatches the delete by table number. Tags 30, 31, 32 and 44 have no case, matching
            // trvMaster_AfterSelect, which disables the delete button for them.
            switch (masterFlg)
            {
                case 4:
                    this.DelAM04MAKRMaster();
                    break;
                case 22:
                    this.DelAM22KAIMMaster();
                    break;
                case 23:
                    this.DelAM23BUIMMaster();
                    break;
                case 13:
                    this.DelAM13BIKOMaster();
                    break;
                case 33:
                case 331:
                case 332:
                    this.DelAM33KEIJMMaster();
                    break;
                case 35:
                    this.DelAM35KAKOMaster();
                    break;
                case 133:
                    this.DelAM130BIKOMaster(3);
                    break;
                case 134:
                    this.DelAM130BIKOMaster(4);
                    break;
            }
        }

        /// <summary>
        /// 機能：メーカーマスタ削除
        /// </summary>
        private void DelAM04MAKRMaster()
        {

            // Single-row delete flow, shared by the methods below: confirm with CM00606 naming the
            // item, with No as the default; read the key from the current row; run the table's
            // check; call DeleteMasterTable; then show CM00607 and reload, or CM00608 on failure.
            ErrMsg = new ErrorMessage("CM00606", new string[] { "選択したメーカー" });
            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                AM04MAKRDC pAM04MAKRDC = new AM04MAKRDC();
                if (fgdMasterList.Row > 0)
                {
                    pAM04MAKRDC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM04001"));

                    if (DelAM04MAKRChk(pAM04MAKRDC.Code))
                    {
                        if (ServiceApi.DeleteMasterTable(pAM04MAKRDC))
                        {
                            SetMessage("CM00607", MSG_CAPTION, null, null, "Information");
                            SetAM04MAKRData();
                        }
                        else
                        {
                            SetMessage("CM00608", MSG_CAPTION, null, null, "Error");
                        }
                    }
                }
            }

        }

        /// <summary>
        /// メーカーマスタ削除チェック
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private bool DelAM04MAKRChk(string p)
        {
            // Always allows deletion; no usage check is made for メーカー.
            bool blnFlg = true;

            return blnFlg;
        }

        /// <summary>
        /// 機能：加工マスタ削除
        /// </summary>
        private void DelAM35KAKOMaster()
        {

            // Same flow as DelAM04MAKRMaster, keyed on the AM35001 column.
            ErrMsg = new ErrorMessage("CM00606", new string[] { "選択した加工方法" });
            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                AM35KAKODC pAM35KAKODC = new AM35KAKODC();
                if (fgdMasterList.Row > 0)
                {
                    pAM35KAKODC.AM35001 = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM35001"));

                    if (DelAM35KAKOChk(pAM35KAKODC.AM35001))
                    {
                        if (ServiceApi.DeleteMasterTable(pAM35KAKODC))
                        {
                            SetMessage("CM00607", MSG_CAPTION, null, null, "Information");
                            SetAM35KAKOData();
                        }
                        else
                        {
                            SetMessage("CM00608", MSG_CAPTION, null, null, "Error");
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 加工マスタ削除チェック
        /// </summary>
        /// <param name="kakouCode"></param>
        /// <returns></returns>
        private bool DelAM35KAKOChk(string kakouCode)
        {
            // Always allows deletion of a processing method.
            bool blnFlg = true;

            return blnFlg;
        }

        /// <summary>
        /// 機能：形状マスタ削除
        /// </summary>
        private void DelAM33KEIJMMaster()
        {

            // Deletes every checked shape rather than the current row, as one DeleteMasterTable
            // call with a list of DCs. If any checked code is still in use, the whole batch is
            // refused. After a successful delete, each code's drawing Bmp\Shape\{code}.jpg is
            // removed if it exists. With nothing checked, nothing happens after the confirmation,
            // and no message appears.
            ErrMsg = new ErrorMessage("CM00606", new string[] { "選択した形状" });
            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                int nRowCount = fgdMasterList.Rows.Count;
                ArrayList arrKeyList = new ArrayList();
                for (int fgItem = 1; fgItem < nRowCount; fgItem++)
                {
                    if (this.fgdMasterList.GetCellCheck(fgItem, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        AM33KEIJDC pAM33KEIJDC = new AM33KEIJDC();
                        pAM33KEIJDC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgItem, "AM33001"));
                        arrKeyList.Add(pAM33KEIJDC);
                    }
                }
                if ((arrKeyList.Count > 0 && DelAM33KEIJMChk(arrKeyList)))
                {
                    if (ServiceApi.DeleteMasterTable(arrKeyList))
                    {
                        for (int i = 0; i < arrKeyList.Count; i++)
                        {
                            AM33KEIJDC pAM33KEIJDC = (AM33KEIJDC)arrKeyList[i];
                            // The drawing name is rebuilt as the code plus .jpg, the same rule
                            // SaveAM33AsZip uses to find drawings.
                            string strImageFile = string.Format("{0}\\Bmp\\Shape\\{1}", new System.IO.DirectoryInfo(Application.StartupPath).Parent.FullName, pAM33KEIJDC.Code + ".jpg");
                            if (System.IO.File.Exists(strImageFile))
                            {
                                System.IO.File.Delete(strImageFile);
                            }
                        }
                        SetMessage("CM00607", MSG_CAPTION, null, null, "Information");
                        SetAM33KEIJData();
                    }
                    else
                    {
                        SetMessage("CM00608", MSG_CAPTION, null, null, "Error");
                    }
                }
            }
        }

        /// <summary>
        /// 形状マスタ削除時入力チェック
        /// </summary>
        /// <param name="kaiCD"></param>
        /// <returns></returns>
        private bool DelAM33KEIJMChk(string kaiCD)
        {
            // Refuses when SelDataInAD02KAKMIsExist reports a count above 0 for the code in
            // AD02004, and shows CM00610 naming the detail table. A null result counts as unused.
            bool blnFlg = true;

            AD02KAKMDC am02KAKMDC = new AD02KAKMDC();
            am02KAKMDC.AD02004 = kaiCD;
            object ret = ServiceApi.SelDataInAD02KAKMIsExist(am02KAKMDC);
            if (ret != null && PFunc.ObjectToInt(ret) > 0)
            {
                string[] tableName = new string[] { "加工帳明細テーブル" };
                SetMessage("CM00610", MSG_CAPTION, tableName, null, "Information");
                return false;
            }

            return blnFlg;
        }

        /// <summary>
        /// 形状マスタ削除時入力チェック
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        private bool DelAM33KEIJMChk(ArrayList arr)
        {
            // Checks each code in turn with one reused AD02KAKMDC, overwriting AD02004 each time.
            // It stops at the first code in use, so the message appears once and no code of the
            // batch is deleted.
            bool blnFlg = true;
            AD02KAKMDC am02KAKMDC = new AD02KAKMDC();
            for (int i = 0; i < arr.Count; i++)
            {
                AM33KEIJDC pAM33KEIJDC = (AM33KEIJDC)arr[i];

                am02KAKMDC.AD02004 = pAM33KEIJDC.Code;
                object ret = ServiceApi.SelDataInAD02KAKMIsExist(am02KAKMDC);
                if (ret != null && PFunc.ObjectToInt(ret) > 0)
                {
                    string[] tableName = new string[] { "加工帳明細テーブル" };
                    SetMessage("CM00610", MSG_CAPTION, tableName, null, "Information");
                    return false;
                }
            }

            return blnFlg;
        }

        /// <summary>
        /// 機能：階マスタ削除
        /// </summary>
        private void DelAM22KAIMMaster()
        {

            // Same flow as DelAM04MAKRMaster, keyed on AM22001, with the usage check in
            // DelAM22KAIMChk.
            ErrMsg = new ErrorMessage("CM00606", new string[] { "選択した階" });
            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                AM22KAIMDC pAM22KAIMDC = new AM22KAIMDC();
                if (fgdMasterList.Row > 0)
                {
                    pAM22KAIMDC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM22001"));

                    if (DelAM22KAIMChk(pAM22KAIMDC.Code))
                    {
                        if (ServiceApi.DeleteMasterTable(pAM22KAIMDC))
                        {
                            SetMessage("CM00607", MSG_CAPTION, null, null, "Information");
                            SetAM22KAIMData();
                        }
                        else
                        {
                            SetMessage("CM00608", MSG_CAPTION, null, null, "Error");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 階マスタ削除時入力チェック
        /// </summary>
        /// <param name="kaiCD"></param>
        /// <returns></returns>
        private bool DelAM22KAIMChk(string kaiCD)
        {
            // A 階 code is in use when the AD01KAKH count for that code in AD01007 is above 0.
            // CM00610 then names the header table.
            bool blnFlg = true;

            AD01KAKHDC am01KAKHDC = new AD01KAKHDC();
            am01KAKHDC.AD01007 = kaiCD;
            object ret = ServiceApi.SelDataInAD01KAKHIsExist(am01KAKHDC);
            if (ret != null && PFunc.ObjectToInt(ret) > 0)
            {
                string[] tableName = new string[] { "加工帳ヘッダテーブル" };
                SetMessage("CM00610",MSG_CAPTION, tableName, null, "Information");
                blnFlg = false;
            }

            return blnFlg;
        }

        /// <summary>
        /// 機能：部位マスタ削除
        /// </summary>
        private void DelAM23BUIMMaster()
        {

            // Same flow, keyed on the 部位 code column AM23002.
            ErrMsg = new ErrorMessage("CM00606", new string[] { "選択した部位" });
            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                AM23BUIMDC pAM23BUIMDC = new AM23BUIMDC();
                if (fgdMasterList.Row > 0)
                {
                    pAM23BUIMDC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM23002"));

                    if (DelAM23BUIMChk(pAM23BUIMDC.Code))
                    {
                        if (ServiceApi.DeleteMasterTable(pAM23BUIMDC))
                        {
                            SetMessage("CM00607", MSG_CAPTION, null, null, "Information");
                            SetAM23BUIMData();
                        }
                        else
                        {
                            SetMessage("CM00608", MSG_CAPTION, null, null, "Error");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 部位マスタ削除時入力チェック
        /// </summary>
        /// <param name="kaiCD"></param>
        /// <returns></returns>
        private bool DelAM23BUIMChk(string kaiCD)
        {
            // A 部位 code is in use when the AD01KAKH count for it in AD01008 is above 0.
            bool blnFlg = true;

            AD01KAKHDC am01KAKHDC = new AD01KAKHDC();
            am01KAKHDC.AD01008 = kaiCD;
            object ret = ServiceApi.SelDataInAD01KAKHIsExist(am01KAKHDC);
            if (ret != null && PFunc.ObjectToInt(ret) > 0)
            {
                string[] tableName = new string[] { "加工帳ヘッダテーブル" };
                SetMessage("CM00610", MSG_CAPTION, tableName, null, "Information");
                blnFlg = false;
            }

            return blnFlg;
        }

        /// <summary>
        /// 機能：備考マスタ削除
        /// </summary>
        private void DelAM13BIKOMaster()
        {

            // In the mixed 備考 view, the kind comes from the displayed text (加工 gives 3, anything
            // else 4) and the key from AM13002. Both are set on the DC and passed to the check.
            ErrMsg = new ErrorMessage("CM00606", new string[] { "選択した備考" });
            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                AM13BIKODC pAM13BIKODC = new AM13BIKODC();
                if (fgdMasterList.Row > 0)
                {
                    if (PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM13001")) == "加工")
                    {
                        pAM13BIKODC.Kind = 3;
                    }
                    else 
                    {
                        pAM13BIKODC.Kind = 4;
                    }
                    pAM13BIKODC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM13002"));

                    if (DelAM13BIKOChk(pAM13BIKODC.Code, pAM13BIKODC.Kind))
                    {
                        if (ServiceApi.DeleteMasterTable(pAM13BIKODC))
                        {
                            SetMessage("CM00607", MSG_CAPTION, null, null, "Information");
                            SetAM13BIKOData();
                        }
                        else
                        {
                            SetMessage("CM00608", MSG_CAPTION, null, null, "Error");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 機能：備考マスタ削除
        /// </summary>
        private void DelAM130BIKOMaster(int kind)
        {

            // In the 133 or 134 view, the caller supplies the kind instead of it being read from
            // the grid, and that same kind selects which view reloads after a successful delete.
            ErrMsg = new ErrorMessage("CM00606", new string[] { "選択した備考" });
            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                AM13BIKODC pAM13BIKODC = new AM13BIKODC();
                if (fgdMasterList.Row > 0)
                {
                    pAM13BIKODC.Kind = kind;
                    pAM13BIKODC.Code = PFunc.ObjectToString(fgdMasterList.GetData(fgdMasterList.Row, "AM13002"));

                    if (DelAM13BIKOChk(pAM13BIKODC.Code, pAM13BIKODC.Kind))
                    {
                        if (ServiceApi.DeleteMasterTable(pAM13BIKODC))
                        {
                            SetMessage("CM00607", MSG_CAPTION, null, null, "Information");
                            SetAM130BIKOData(pAM13BIKODC.Kind);
                        }
                        else
                        {
                            SetMessage("CM00608", MSG_CAPTION, null, null, "Error");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 備考マスタ削除時入力チェック
        /// </summary>
        /// <param name="kaiCD"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        private bool DelAM13BIKOChk(string kaiCD, int kind)
        {
            // Kind 3 (加工) is checked against AD01018 in the header and AD02025 in the detail. Any
            // other kind is checked only against AD02027 in the detail. The first table that
            // reports a count above 0 shows CM00610 with that table's name and refuses the delete.
            bool blnFlg = true;
            if (kind == 3)
            {
                AD01KAKHDC am01KAKHDC = new AD01KAKHDC();
                am01KAKHDC.AD01018 = kaiCD;
                object ret = ServiceApi.SelDataInAD01KAKHIsExist(am01KAKHDC);
                if (ret != null && PFunc.ObjectToInt(ret) > 0)
                {
                    string[] tableName = new string[] { "加工帳ヘッダテーブル" };
                    SetMessage("CM00610", MSG_CAPTION, tableName, null, "Information");
                    return false;
                }
                AD02KAKMDC am02KAKMDC = new AD02KAKMDC();
                am02KAKMDC.AD02025 = kaiCD;
                object ret2 = ServiceApi.SelDataInAD02KAKMIsExist(am02KAKMDC);
                if (ret2 != null && PFunc.ObjectToInt(ret2) > 0)
                {
                    string[] tableName = new string[] { "加工帳明細テーブル" };
                    SetMessage("CM00610", MSG_CAPTION, tableName, null, "Information");
                    return false;
                }
            }
            else
            {
                AD02KAKMDC am02KAKMDC = new AD02KAKMDC();
                am02KAKMDC.AD02027 = kaiCD;
                object ret3 = ServiceApi.SelDataInAD02KAKMIsExist(am02KAKMDC);
                if (ret3 != null && PFunc.ObjectToInt(ret3) > 0)
                {
                    string[] tableName = new string[] { "加工帳明細テーブル" };
                    SetMessage("CM00610", MSG_CAPTION, tableName, null, "Information");
                    return false;
                }
            }

            return blnFlg;
        }

        /// <summary>
        /// Shows message msgId, passing msgIndex as arguments when given, with the Error icon for
        /// "Error" and the Information icon for anything else. When controlName is given, it
        /// focuses the first control of that name anywhere in the form and selects its text if it
        /// is a TextBoxPlus or ComboBoxPlus. Exceptions are logged, and every path returns false.
        /// </summary>
        private bool SetMessage(string msgId, string caption, string[] msgIndex, string controlName, string msgType)
        {
            try
            {
                if (msgIndex == null)
                {
                    ErrMsg = new ErrorMessage(msgId);
                }
                else
                {
                    ErrMsg = new ErrorMessage(msgId, msgIndex);
                }

                switch (msgType)
                {
                    case "Error":
                        MessageBox.Show(ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
  
                    case "Information":
                        MessageBox.Show(ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    default:
                        MessageBox.Show(ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }


                if (controlName != null)
                {
                    Control[] ctls = this.Controls.Find(controlName, true);
                    if (ctls != null)
                    {
                        if (ctls.Length > 0)
                        {
                            Control ctl = (Control)ctls[0];
                            ctl.Focus();
                            if (ctl is TextBoxPlus)
                            {
                                ((TextBoxPlus)ctl).SelectAll();
                            }
                            else if (ctl is ComboBoxPlus)
                            {
                                ((ComboBoxPlus)ctl).SelectAll();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

            return false;
        }

        /// <summary>
        /// ファイル出力処理
        /// </summary>
        private void FileOutPutAM33(string[] strKeijyous)
        {

            // Fetches full records for the given shape codes and saves them as a zip through
            // SaveAM33AsZip. When the service returns no AM33KEIJ rows, nothing happens and no
            // message is shown.
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Zip File(*.zip)|*.zip";
            saveDialog.DefaultExt = "zip";
            saveDialog.InitialDirectory = WorkDir;
            DataSet dsParam = ServiceApi.GetSelectedAM33KEIJList(strKeijyous);
            if (dsParam != null && dsParam.Tables.Count > 0 && dsParam.Tables["AM33KEIJ"].Rows.Count > 0)
            {
                // The suggested file name is fixed and ignores which codes were selected.
                saveDialog.FileName = "形状マスタ.zip";
                if (saveDialog.ShowDialog(this) == DialogResult.OK)
                {
                    FileInfo finfo = new FileInfo(saveDialog.FileName);
                    WorkDir = finfo.DirectoryName;
                    if (!SaveAM33AsZip(dsParam, saveDialog.FileName))
                    {
                        ErrMsg = new ErrorMessage("CM00619");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        ErrMsg = new ErrorMessage("CM00618");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                saveDialog.Dispose();
            }           
        }

        /// <summary>
        /// ファイル出力処理
        /// </summary>
        private bool SaveAM33AsZip(DataSet ds, string strFileName)
        {
            // Writes the shape export as one text file. For each table of ds it writes a line with
            // the table name, a line of tab-separated captions and one tab-separated line per row,
            // and stores the file as Temp\形状マスタ.csv in the zip. The drawing of each AM33KEIJ row
            // goes in under Bmp\Shape. FileInPutAM33 reads this layout back. Any exception is
            // logged and gives false, and the staging folders are removed in finally.
            bool blnFlg = false;
            // Staging paths: tempPath is Temp beside the application folder, and drawings and the
            // text file are staged in its Bmp\Shape and Temp subfolders, the same folders the
            // import extracts to.
            string tempPath = string.Format("{0}\\Temp", Directory.GetParent(Application.StartupPath).FullName);
            string shapeFullPath = string.Format("{0}\\Bmp\\Shape", Directory.GetParent(Application.StartupPath).FullName);
            string strImageFilePath = string.Format("{0}\\Bmp\\Shape", tempPath);
            string strTempPath = string.Format("{0}\\Temp", tempPath);
            try
            {
                //ディレクトリ作成
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
                if (!Directory.Exists(strImageFilePath))
                {
                    Directory.CreateDirectory(strImageFilePath);
                }
                if (!Directory.Exists(strTempPath))
                {
                    Directory.CreateDirectory(strTempPath);
                }
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                if (ds != null && ds.Tables.Count > 0)
                {
                    // An existing file of the same name is deleted first so the archive starts
                    // empty.
                    if (File.Exists(strFileName))
                    {
                        File.Delete(strFileName);
                    }
                    using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(strFileName, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        zip.UseUnicodeAsNecessary = true;
                        foreach (DataTable dt in ds.Tables)
                        {
                            string strtitle = dt.TableName;
                            sb.AppendLine(strtitle);
                            if (dt.TableName == "AM33KEIJ")
                            {
                                // Caption line for AM33KEIJ: 12 leading fields, 4 per point for 15
                                // points, 働き入力要, 15 per-point 働き flags and 4 trailing fields make
                                // 92, the count FileInPutAM33 requires. Data lines come from the
                                // table's own columns in their order, so they line up with these
                                // captions only when the service returns the columns in this
                                // order.
                                strtitle = "形状コード\t形状記号\t形状名\t形状種類\t加工方法コード\t品種コード\tハンチ指定\tバンド区分\t曲げ回数\t自動手動区分\t切寸計算式\t図形ファイル\t使用区分1\t長さ角度区分1\t配置X1\t配置Y1\t使用区分2\t長さ角度区分2\t配置X2\t配置Y2\t使用区分3\t長さ角度区分3\t配置X3\t配置Y3\t使用区分4\t長さ角度区分4\t配置X4\t配置Y4\t使用区分5\t長さ角度区分5\t配置X5\t配置Y5\t使用区分6\t長さ角度区分6\t配置X6\t配置Y6\t使用区分7\t長さ角度区分7\t配置X7\t配置Y7\t使用区分8\t長さ角度区分8\t配置X8\t配置Y8\t使用区分9\t長さ角度区分9\t配置X9\t配置Y9\t使用区分10\t長さ角度区分10\t配置X10\t配置Y10\t使用区分11\t長さ角度区分11\t配置X11\t配置Y11\t使用区分12\t長さ角度区分12\t配置X12\t配置Y12\t使用区分13\t長さ角度区分13\t配置X13\t配置Y13\t使用区分14\t長さ角度区分14\t配置X14\t配置Y14\t使用区分15\t長さ角度区分15\t配置X15\t配置Y15\t働き入力要\t働き1入力要\t働き2入力要\t働き3入力要\t働き4入力要\t働き5入力要\t働き6入力要\t働き7入力要\t働き8入力要\t働き9入力要\t働き10入力要\t働き11入力要\t働き12入力要\t働き13入力要\t働き14入力要\t働き15入力要\t品種コード2\t品種コード3\t形状グループコード\tマーキング";
                            }
                            else if (dt.TableName == "AM34KYOC")
                            {
                                strtitle = "形状コード\t品種コード\t径コード\t余長";
                            }
                            else if (dt.TableName == "AM36KLBL")
                            {
                                strtitle = "形状コード\t形状ラベル";
                            }
                            else if (dt.TableName == "AM37KOPT")
                            {
                                strtitle = "形状コード\t寸法\t寸法値\t既定値";
                            }

                            // A table with any other name keeps its own name as the caption line.
                            sb.AppendLine(strtitle);

                            string strLine = "";
                            bool flag = true;
                            foreach (DataRow dr in dt.Rows)
                            {
                                if(dt.TableName == "AM33KEIJ")
                                {
                                    // Each shape's drawing is copied from the live Bmp\Shape
                                    // folder as {code}.jpg. A missing drawing makes File.Copy
                                    // throw, which makes the whole export return false.
                                    var key = PFunc.ObjectToString(dr["AM33001"]);
                                    string imagefilename = string.Format(@"{0}\{1}.jpg", shapeFullPath, key);
                                    string outimageFile = string.Format(@"{0}\{1}.jpg", strImageFilePath, key);
                                    File.Copy(imagefilename, outimageFile, true);
                                    zip.AddFile(outimageFile, "Bmp\\Shape");
                                }
                                strLine = "";
                                flag = true;
                                // Joins every column with tabs after trimming trailing spaces. For
                                // example, the values "1001 " and "L" become 1001, a tab, then L.
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    if (flag)
                                    {
                                        strLine = PFunc.ObjectToString(dr[i]).TrimEnd();
                                        flag = false;
                                    }
                                    else
                                    {
                                        strLine = strLine + TAB + PFunc.ObjectToString(dr[i]).TrimEnd();
                                    }
                                }
                                sb.AppendLine(strLine);
                            }
                        }

                        string strTempFile = string.Format("{0}\\形状マスタ.csv", strTempPath);
                        if (File.Exists(strTempFile))
                        {
                            File.Delete(strTempFile);
                        }
                        string strText = sb.ToString();
                        // The file is created fresh, after any old copy was deleted, and written
                        // in Shift_JIS, the encoding FileInPutAM33 reads with.
                        using (System.IO.FileStream fs = new System.IO.FileStream(strTempFile, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write))
                        {
                            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding("Shift_JIS"));
                            sw.Flush();
                            sw.Write(strText);
                            sw.Flush();
                            sw.Close();
                        }
                        // Stored under Temp in the archive, so extracting into the import folder
                        // gives Temp\Temp\形状マスタ.csv.
                        zip.AddFile(strTempFile, "Temp");
                        zip.Save();
                    }

                    blnFlg = true;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                blnFlg = false;
            }
            finally
            {
                DeleteFolder(strImageFilePath);
                DeleteFolder(strTempPath);
            }

            return blnFlg;
        }

        /// <summary>
        /// ファイル出力処理
        /// </summary>
        private void FileOutPut(int masterFlg)
        {

            // Exports one whole non-shape table as tab-separated Shift_JIS text. Each case chooses
            // the service query, a default file name, a caption line and how many leading columns
            // to write. The captions are the column names UpdTable looks up on import, so a file
            // written here can be imported unchanged. No dialog appears when the service returns
            // nothing.
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Csv File(*.csv)|*.csv|Txt File(*.txt)|*.txt";
            saveDialog.DefaultExt = "csv";
            saveDialog.InitialDirectory = WorkDir;
            switch (masterFlg)
            {
                case 4:
                    DataSet dsAM04 = ServiceApi.GetAM04MAKRList(null);
                    if (dsAM04 != null && dsAM04.Tables.Count > 0)
                    {
                        saveDialog.FileName = "メーカーマスタ.csv";
                        string strHeard04 = "メーカーコード\tメーカー名";
                        if (saveDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            FileInfo finfo = new FileInfo(saveDialog.FileName);
                            WorkDir = finfo.DirectoryName;
                            if (!SaveAsCSV(dsAM04, saveDialog.FileName, strHeard04, 2, "AM04MAKR"))
                            {
                                ErrMsg = new ErrorMessage("CM00619");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00618");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        saveDialog.Dispose();
                    }
                    break;
                case 22:
                    DataSet dsAM22 = ServiceApi.GetAM22KAIMList(null);
                    if (dsAM22 != null && dsAM22.Tables.Count > 0)
                    {
                        saveDialog.FileName = "階マスタ.csv";
                        string strHeard22 = "階コード\t階名\t階名略称";
                        if (saveDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            FileInfo finfo = new FileInfo(saveDialog.FileName);
                            WorkDir = finfo.DirectoryName;
                            if (!SaveAsCSV(dsAM22, saveDialog.FileName, strHeard22, 3, "AM22KAIM"))
                            {
                                ErrMsg = new ErrorMessage("CM00619");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00618");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        saveDialog.Dispose();
                    }
                    break;
                case 23:
                    DataSet dsAM23 = ServiceApi.GetAM23BUIMList(null);
                    if (dsAM23 != null && dsAM23.Tables.Count > 0)
                    {
                        saveDialog.FileName = "部位マスタ.csv";
                        // The 部位 export writes four columns starting with 大分類, one more than the
                        // grid shows.
                        string strHeard23 = "大分類\t部位コード\t部位名\t部位略称";
                        if (saveDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            if (!SaveAsCSV(dsAM23, saveDialog.FileName, strHeard23, 4, "AM23BUIM"))
                            {
                                ErrMsg = new ErrorMessage("CM00619");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00618");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        saveDialog.Dispose();
                    }
                    break;
                case 13:
                    DataSet dsAM13 = ServiceApi.GetAM13BIKOList();
                    if (dsAM13 != null && dsAM13.Tables.Count > 0)
                    {
                        saveDialog.FileName = "備考マスタ.csv";
                        string strHeard13 = "備考区分\t備考コード\t備考名";
                        if (saveDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            if (!SaveAsCSV(dsAM13, saveDialog.FileName, strHeard13, 3, "AM13BIKO"))
                            {
                                ErrMsg = new ErrorMessage("CM00619");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00618");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        saveDialog.Dispose();
                    }

                    break;
                case 133:
                    DataSet dsAM130 = ServiceApi.GetAM130BIKOList(3);
                    if (dsAM130 != null && dsAM130.Tables.Count > 0)
                    {
                        saveDialog.FileName = "備考マスタ_加工.csv";
                        // Both 備考 sub-tables also write the kind column. A file written here can
                        // therefore be read back by the 13, 133 or 134 import, and UpdTable
                        // filters the 133 and 134 imports by that column.
                        string strHeard130 = "備考区分\t備考コード\t備考名";
                        if (saveDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            if (!SaveAsCSV(dsAM130, saveDialog.FileName, strHeard130, 3, "AM13BIKO"))
                            {
                                ErrMsg = new ErrorMessage("CM00619");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00618");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        saveDialog.Dispose();
                    }
                    break;
                case 134:
                    DataSet dsAM134 = ServiceApi.GetAM130BIKOList(4);
                    if (dsAM134 != null && dsAM134.Tables.Count > 0)
                    {
                        saveDialog.FileName = "備考マスタ_マーキング.csv";
                        string strHeard134 = "備考区分\t備考コード\t備考名";
                        if (saveDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            if (!SaveAsCSV(dsAM134, saveDialog.FileName, strHeard134, 3, "AM13BIKO"))
                            {
                                ErrMsg = new ErrorMessage("CM00619");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00618");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        saveDialog.Dispose();
                    }
                    break;
                case 44:
                    DataSet dsAM44 = ServiceApi.GetAM44TEKIList();
                    if (dsAM44 != null && dsAM44.Tables.Count > 0)
                    {
                        saveDialog.FileName = "適材マスタ.csv";
                        // 適材 writes 3 leading columns under the captions 標準切寸, 定尺長さ and 割り本数.
                        // UpdTable maps these to AM44002, AM44003 and AM44004 in that order.
                        string strHeard44 = "標準切寸\t定尺長さ\t割り本数";
                        if (saveDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            if (!SaveAsCSV(dsAM44, saveDialog.FileName, strHeard44, 3, "AM44TEKI"))
                            {
                                ErrMsg = new ErrorMessage("CM00619");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00618");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        saveDialog.Dispose();
                    }
                    break;
                case 30:
                    DataSet dsAM30 = ServiceApi.GetAM30HINSList();
                    if (dsAM30 != null && dsAM30.Tables.Count > 0)
                    {
                        saveDialog.FileName = "品種マスタ.csv";
                        string strHeard30 = "品種コード\t品種名\t絵符表示色\t品種区分\t絵符表示用名称";
                        if (saveDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            if (!SaveAsCSV(dsAM30, saveDialog.FileName, strHeard30, 5, "AM30HINS"))
                            {
                                ErrMsg = new ErrorMessage("CM00619");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00618");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        saveDialog.Dispose();
                    }
                    break;
                case 31:
                    DataSet dsAM31 = ServiceApi.GetAM31KYODList();
                    if (dsAM31 != null && dsAM31.Tables.Count > 0)
                    {
                        saveDialog.FileName = "材質マスタ.csv";
                        string strHeard31 = "材質コード\t材質名\t絵符表示色\t絵符出力背景色";
                        if (saveDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            if (!SaveAsCSV(dsAM31, saveDialog.FileName, strHeard31, 4, "AM31KYOD"))
                            {
                                ErrMsg = new ErrorMessage("CM00619");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00618");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        saveDialog.Dispose();
                    }
                    break;
                case 32:
                    DataSet dsAM32 = ServiceApi.GetAM32KEIMList();
                    if (dsAM32 != null && dsAM32.Tables.Count > 0)
                    {
                        saveDialog.FileName = "径マスタ.csv";
                        string strHeard32 = "径コード\t径名\t絵符表示色\t単位重量\t働き\t絵符出力背景色";
                        if (saveDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            if (!SaveAsCSV(dsAM32, saveDialog.FileName, strHeard32, 6, "AM32KEIM"))
                            {
                                ErrMsg = new ErrorMessage("CM00619");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ErrMsg = new ErrorMessage("CM00618");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        saveDialog.Dispose();
                    }
                    break;
            }
        }

        /// <summary>
        /// ファイル出力処理
        /// </summary>
        private bool SaveAsCSV(DataSet ds, string strPath, string strHeard, int nColumn, string dtName)
        {
            // Writes the caption line and then the first nColumn columns of each row of table
            // dtName, by position, tab-joined and trimmed at the end, replacing any existing file.
            // A missing table or any other exception returns false without logging. It also sets
            // the grid's row count to the exported row count + 1.
            bool blnFlg = false;
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendLine(strHeard);

                if (ds != null && ds.Tables.Count > 0)
                {
                    fgdMasterList.Rows.Count = ds.Tables[dtName].Rows.Count + 1;
                    string strLine = "";
                    bool flag = true;
                    foreach (DataRow dr in ds.Tables[dtName].Rows)
                    {
                        strLine = "";
                        flag = true;
                        // For example, with nColumn 3 and a row holding "01", "1F  " and "B1", the
                        // line is those three values joined by tabs, with the trailing spaces
                        // after 1F removed.
                        for (int i = 0; i < nColumn; i++)
                        {
                            if (flag)
                            {
                                strLine = PFunc.ObjectToString(dr[i]).TrimEnd();
                                flag = false;
                            }
                            else
                            {
                                strLine = strLine + TAB + PFunc.ObjectToString(dr[i]).TrimEnd();
                            }
                        }
                        sb.AppendLine(strLine);
                    }
                }
                string strText = sb.ToString();
                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }

                using (System.IO.FileStream fs = new System.IO.FileStream(strPath, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write))
                {
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding("Shift_JIS"));
                    sw.Flush();
                    sw.Write(strText);
                    sw.Flush();
                    sw.Close();
                }

                blnFlg = true;
            }
            catch
            {
                blnFlg = false;
            }

            return blnFlg;
        }
        
        /// <summary>
        /// ファイル取込み
        /// </summary>
        private DataSet FileInPutAM33(int nTableNo, string strPath)
        {
            // Parses the multi-table shape text back into a DataSet. A line without a tab names
            // the next table, and the line after it is that table's caption row. The caption row
            // must have 92, 4, 2 or 4 fields for AM33KEIJ, AM34KYOC, AM36KLBL or AM37KOPT, and
            // every later line must have exactly as many. A missing file, an unknown table name or
            // a field-count mismatch returns null.
            DataSet dsReturn = new DataSet();
            FileInfo finfo = new FileInfo(strPath);
            if (finfo == null || !finfo.Exists)
            {
                return null;
            }

            System.IO.StreamReader sr = new System.IO.StreamReader(strPath, System.Text.Encoding.GetEncoding("Shift_JIS"));
            string strLine = "";
            int nLineCount = 0;
            string strRun = "";
            try
            {
                DataTable dtTemp = null;
                while ((strLine = sr.ReadLine()) != null)
                {
                    // A single-field line resets nLineCount so the next line is read as captions.
                    // For example, AM36KLBL, then 形状コード, a tab and 形状ラベル, then 1001, a tab and X
                    // builds a two-column table with one row.
                    if (strLine.Split(FormatSplit).Length == 1)
                    {
                        strRun = strLine.Split(FormatSplit)[0];
                        nLineCount = 0;
                        continue;
                    }
                    if (nLineCount == 0)
                    {
                        dtTemp = this.CreateDataTable(strLine);
                        // Caption lines that come before any name line get a table name matching
                        // none of the four, so nCol stays 0 and the method returns null.
                        dtTemp.TableName = strRun;
                        dsReturn.Tables.Add(dtTemp);
                        int nCol = 0;
                        if (dtTemp.TableName == "AM33KEIJ")
                        {
                            nCol = 92;
                        }
                        else if (dtTemp.TableName == "AM34KYOC")
                        {
                            nCol = 4;
                        }
                        else if (dtTemp.TableName == "AM36KLBL")
                        {
                            nCol = 2;
                        }
                        else if (dtTemp.TableName == "AM37KOPT")
                        {
                            nCol = 4;
                        }

                        if (nCol == 0 || dtTemp.Columns.Count != nCol)
                        {
                            return null;
                        }
                    }
                    else
                    {
                        if (!this.CreateDataRow(ref dtTemp, strLine))
                        {
                            return null;
                        }
                    }
                    nLineCount = nLineCount + 1;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged, and the tables read so far are returned instead of null.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                sr.Close();
            }

            return dsReturn;
        }

        /// <summary>
        /// ファイル取込み
        /// </summary>
        private DataTable FileInPut(int masterFlg, string strPath)
        {
            // Reads a single tab-separated table. The first line gives the column names, and their
            // count must match the table: 2 for 4; 3 for 13, 22, 44, 133 and 134; 4 for 23 and 31;
            // 5 for 30; 6 for 32. Every later line must have the same count. These counts match
            // the columns FileOutPut writes.
            FileInfo finfo = new FileInfo(strPath);
            if (finfo == null || !finfo.Exists)
            {
                return null;
            }
            System.IO.StreamReader sr = new System.IO.StreamReader(strPath, System.Text.Encoding.GetEncoding("Shift_JIS"));
            DataTable dtReturn = new DataTable();
            string strLine = "";
            int nLineCount = 0;
            try
            {
                while ((strLine = sr.ReadLine()) != null)
                {
                    if (nLineCount == 0)
                    {
                        dtReturn = this.CreateDataTable(strLine);
                        if (dtReturn.Columns.Count == 0)
                        {
                            return null;
                        }

                        int nCol = 0;
                        switch (masterFlg)
                        {
                            case 4:
                                nCol = 2;
                                break;
                            case 13:
                            case 22:
                            case 44:
                            case 133:
                            case 134:
                                nCol = 3;
                                break;
                            case 23:
                            case 31:
                                nCol = 4;
                                break;
                            case 30:
                                nCol = 5;
                                break;
                            case 32:
                                nCol = 6;
                                break;
                        }
                        if (nCol == 0 || dtReturn.Columns.Count != nCol)
                        {
                            return null;
                        }
                    }
                    else
                    {
                        if (!this.CreateDataRow(ref dtReturn, strLine))
                        {
                            return null;
                        }
                    }
                    nLineCount = nLineCount + 1;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged, and the rows read so far are returned.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                sr.Close();
            }

            return dtReturn;
        }

        /// <summary>
        /// Adds one string column per tab-separated field, named by the field text. Two identical
        /// captions make Columns.Add throw, and the callers' catch blocks log that.
        /// </summary>
        private DataTable CreateDataTable(string line)
        {
            DataTable dt = new DataTable();
            string[] parts = line.Split(FormatSplit);

            foreach (string part in parts)
            {
                dt.Columns.Add(part);
            }
            return dt;
        }

        /// <summary>
        /// Adds the row only when the line has exactly as many tab-separated fields as the table
        /// has columns. For example, a 3-column table rejects a line holding only A, a tab and B.
        /// </summary>
        private bool CreateDataRow(ref DataTable dt, string line)
        {
            DataRow dr = dt.NewRow();
            string[] parts = line.Split(FormatSplit);
            if (parts.Length == 0 || parts.Length != dt.Columns.Count)
            {
                return false;
            }
            for (int index = 0; index < parts.Length; index++)
            {
                dr[index] = parts[index];
            }

            dt.Rows.Add(dr);
            return true;
        }

        /// <summary>
        /// Separator used by every Split here: each access returns a new one-element array holding
        /// TAB.
        /// </summary>
        private char[] FormatSplit
        {
            get { return new char[] { TAB }; }
        }

        /// <summary>
        /// マスター取込み
        /// </summary>
        /// <returns></returns>
        private object UpdKeijyouTable(object[] args)
        {
            // PProgressWnd callback for shape imports; args must be an int table number, a DataSet
            // and a bool delete flag. Each row of the four known tables becomes a DC marked IsNew,
            // read by its Japanese caption names, and all DCs go to one UpdateMasterTables call.
            // Tables with other names are skipped. A bad cast or a missing column is logged, and
            // the method returns false as a boxed bool.
            bool blnRet = false;
            try
            {
                int nTableFlg = (int)args[0];
                DataSet dsParam = (DataSet)args[1];
                bool delFlg = (bool)args[2];
                ArrayList arrCD = new ArrayList();
                foreach (DataTable dt in dsParam.Tables)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dt.TableName == "AM33KEIJ")
                        {
                            AM33KEIJDC am33KeiDC = new AM33KEIJDC();
                            am33KeiDC.IsNew = true;
                            am33KeiDC.Code = PFunc.ObjectToString(dr["形状コード"]);
                            am33KeiDC.Mark = PFunc.ObjectToString(dr["形状記号"]);
                            am33KeiDC.Name = PFunc.ObjectToString(dr["形状名"]);
                            am33KeiDC.Kind = PFunc.ObjectToInt(dr["形状種類"]);
                            am33KeiDC.ProcessMethod = PFunc.ObjectToString(dr["加工方法コード"]);
                            am33KeiDC.HinsyuCD = PFunc.ObjectToString(dr["品種コード"]);
                            am33KeiDC.Hanti = PFunc.ObjectToInt(dr["ハンチ指定"]);
                            am33KeiDC.AM33089 = PFunc.ObjectToString(dr["品種コード2"]);
                            am33KeiDC.AM33090 = PFunc.ObjectToString(dr["品種コード3"]);
                            am33KeiDC.BandKbn = PFunc.ObjectToInt(dr["バンド区分"]);
                            am33KeiDC.BendTimes = PFunc.ObjectToInt(dr["曲げ回数"]);
                            am33KeiDC.AutoKbn = PFunc.ObjectToInt(dr["自動手動区分"]);
                            am33KeiDC.AM33098 = PFunc.ObjectToInt(dr["マーキング"]);
                            am33KeiDC.AM33091 = PFunc.ObjectToString(dr["形状グループコード"]);
                            am33KeiDC.KisnCalculation = PFunc.ObjectToString(dr["切寸計算式"]);
                            am33KeiDC.ImageFile = PFunc.ObjectToString(dr["図形ファイル"]);
                            am33KeiDC.HisuNyuryoku = PFunc.ObjectToInt(dr["働き入力要"]);

                            // Points 1 to 15 are read through captions built from the index. For
                            // example, i = 0 reads 使用区分1, 長さ角度区分1, 働き1入力要, 配置X1 and 配置Y1.
                            am33KeiDC.Coordinates = new KEIJCoordinates[15];
                            for (int i = 0; i < 15; i++)
                            {
                                string colName = "使用区分" + (i + 1).ToString();
                                am33KeiDC.Coordinates[i].UsingKbn = PFunc.ObjectToInt(dr[colName]);

                                colName = "長さ角度区分" + (i + 1).ToString();
                                am33KeiDC.Coordinates[i].LensAngleKbn = PFunc.ObjectToInt(dr[colName]);

                                colName = "働き" + (i + 1).ToString() + "入力要";
                                am33KeiDC.Coordinates[i].Required = PFunc.ObjectToInt(dr[colName]);

                                colName = "配置X" + (i + 1).ToString();
                                am33KeiDC.Coordinates[i].CoordinatesX = PFunc.ObjectToInt(dr[colName]);

                                colName = "配置Y" + (i + 1).ToString();
                                am33KeiDC.Coordinates[i].CoordinatesY = PFunc.ObjectToInt(dr[colName]);
                            }
                            arrCD.Add(am33KeiDC);
                        }
                        else if (dt.TableName == "AM34KYOC")
                        {
                            AM34KYOCDC am34KYOCDC = new AM34KYOCDC();
                            am34KYOCDC.IsNew = true;
                            am34KYOCDC.AM34001 = PFunc.ObjectToString(dr["形状コード"]);
                            am34KYOCDC.AM34002 = PFunc.ObjectToString(dr["品種コード"]);
                            am34KYOCDC.AM34003 = PFunc.ObjectToString(dr["径コード"]);
                            am34KYOCDC.AM34004 = PFunc.ObjectToInt(dr["余長"]);
                            arrCD.Add(am34KYOCDC);
                        }
                        else if (dt.TableName == "AM36KLBL")
                        {
                            AM36KLBLDC am36KLBLDC = new AM36KLBLDC();
                            am36KLBLDC.IsNew = true;
                            am36KLBLDC.AM36001 = PFunc.ObjectToString(dr["形状コード"]);
                            am36KLBLDC.AM36002 = PFunc.ObjectToString(dr["形状ラベル"]);
                            arrCD.Add(am36KLBLDC);
                        }
                        else if (dt.TableName == "AM37KOPT")
                        {
                            AM37KOPTDC am37KOPTDC = new AM37KOPTDC();
                            am37KOPTDC.IsNew = true;
                            am37KOPTDC.AM37001 = PFunc.ObjectToString(dr["形状コード"]);
                            am37KOPTDC.AM37002 = PFunc.ObjectToInt(dr["寸法"]);
                            am37KOPTDC.AM37003 = PFunc.ObjectToInt(dr["寸法値"]);
                            am37KOPTDC.AM37004 = PFunc.ObjectToInt(dr["既定値"]);
                            arrCD.Add(am37KOPTDC);
                        }
                    }
                }

                // One call for the whole import; arrCD can mix AM33, AM34, AM36 and AM37 DCs, in
                // the order the tables appeared in the file.
                blnRet = ServiceApi.UpdateMasterTables(arrCD, nTableFlg, delFlg);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return blnRet;
        }

        /// <summary>
        /// マスター取込み
        /// </summary>
        /// <returns></returns>
        private object UpdTable(object[] args)
        {
            // PProgressWnd callback for text imports; args are an int table number, a DataTable
            // and a bool delete flag. Rows become typed DCs read by caption name, one array per
            // table is sent to UpdateMasterTables, and the grid is reloaded from the service
            // whatever the result. Table numbers without a case return false.
            bool blnRet = false;
            try
            {
                int nTableFlg = (int)args[0];
                DataTable dtParam = (DataTable)args[1];
                bool delFlg = (bool)args[2];
                switch (nTableFlg)
                {
                    case 4:
                        AM04MAKRDC[] am04MAKRDCs = new AM04MAKRDC[dtParam.Rows.Count];
                        for (int i = 0; i < dtParam.Rows.Count; i++)
                        {
                            am04MAKRDCs[i] = new AM04MAKRDC();
                            am04MAKRDCs[i].Code = PFunc.ObjectToString(dtParam.Rows[i]["メーカーコード"]);
                            am04MAKRDCs[i].Name = PFunc.ObjectToString(dtParam.Rows[i]["メーカー名"]);
                        }
                        blnRet = ServiceApi.UpdateMasterTables(am04MAKRDCs, nTableFlg, delFlg);
                        SetAM04MAKRData();
                        break;
                    case 22:
                        AM22KAIMDC[] am22KAIMDCs = new AM22KAIMDC[dtParam.Rows.Count];
                        for (int i = 0; i < dtParam.Rows.Count; i++)
                        {
                            am22KAIMDCs[i] = new AM22KAIMDC();
                            am22KAIMDCs[i].Code = PFunc.ObjectToString(dtParam.Rows[i]["階コード"]);
                            am22KAIMDCs[i].Name = PFunc.ObjectToString(dtParam.Rows[i]["階名"]);
                            am22KAIMDCs[i].ShortName = PFunc.ObjectToString(dtParam.Rows[i]["階名略称"]);

                        }
                        blnRet = ServiceApi.UpdateMasterTables(am22KAIMDCs, nTableFlg, delFlg);
                        SetAM22KAIMData();
                        break;
                    case 23:
                        AM23BUIMDC[] am23bnDCs = new AM23BUIMDC[dtParam.Rows.Count];
                        for (int i = 0; i < dtParam.Rows.Count; i++)
                        {
                            am23bnDCs[i] = new AM23BUIMDC();
                            am23bnDCs[i].Kind = PFunc.ObjectToInt(dtParam.Rows[i]["大分類"]);
                            am23bnDCs[i].Code = PFunc.ObjectToString(dtParam.Rows[i]["部位コード"]);
                            am23bnDCs[i].Name = PFunc.ObjectToString(dtParam.Rows[i]["部位名"]);
                            am23bnDCs[i].ShortName = PFunc.ObjectToString(dtParam.Rows[i]["部位略称"]);
                        }
                        blnRet = ServiceApi.UpdateMasterTables(am23bnDCs, nTableFlg, delFlg);
                        SetAM23BUIMData();
                        break;
                    case 13:
                        AM13BIKODC[] am13KAIMDCs = new AM13BIKODC[dtParam.Rows.Count];
                        for (int i = 0; i < dtParam.Rows.Count; i++)
                        {
                            am13KAIMDCs[i] = new AM13BIKODC();
                            am13KAIMDCs[i].Kind = PFunc.ObjectToInt(dtParam.Rows[i]["備考区分"]);
                            am13KAIMDCs[i].Code = PFunc.ObjectToString(dtParam.Rows[i]["備考コード"]);
                            am13KAIMDCs[i].Name = PFunc.ObjectToString(dtParam.Rows[i]["備考名"]);
                        }
                        blnRet = ServiceApi.UpdateMasterTables(am13KAIMDCs, nTableFlg, delFlg);
                        SetAM13BIKOData();
                        break;
                    case 133:
                        // 133 and 134 keep only rows whose 備考区分 matches their kind, so a full 備考
                        // export can be imported into either sub-table. When no row matches, the
                        // service is still called with an empty array.
                        DataRow[] dr3 = dtParam.Select("備考区分 = 3");
                        AM13BIKODC[] am13KAIMDCs3 = new AM13BIKODC[dr3.Length];
                        for (int i = 0; i < dr3.Length; i++)
                        {
                            am13KAIMDCs3[i] = new AM13BIKODC();
                            am13KAIMDCs3[i].Kind = PFunc.ObjectToInt(dr3[i]["備考区分"]);
                            am13KAIMDCs3[i].Code = PFunc.ObjectToString(dr3[i]["備考コード"]);
                            am13KAIMDCs3[i].Name = PFunc.ObjectToString(dr3[i]["備考名"]);
                        }
                        blnRet = ServiceApi.UpdateMasterTables(am13KAIMDCs3, nTableFlg, delFlg);
                        SetAM130BIKOData(3);
                        break;
                    case 134:
                        DataRow[] dr4 = dtParam.Select("備考区分 = 4");
                        AM13BIKODC[] am13KAIMDCs4 = new AM13BIKODC[dr4.Length];
                        for (int i = 0; i < dr4.Length; i++)
                        {
                            am13KAIMDCs4[i] = new AM13BIKODC();
                            am13KAIMDCs4[i].Kind = PFunc.ObjectToInt(dr4[i]["備考区分"]);
                            am13KAIMDCs4[i].Code = PFunc.ObjectToString(dr4[i]["備考コード"]);
                            am13KAIMDCs4[i].Name = PFunc.ObjectToString(dr4[i]["備考名"]);
                        }
                        blnRet = ServiceApi.UpdateMasterTables(am13KAIMDCs4, nTableFlg, delFlg);
                        SetAM130BIKOData(4);
                        break;
                    case 44:
                        AM44TEKIDC[] am44TEKIDCs = new AM44TEKIDC[dtParam.Rows.Count];
                        for (int i = 0; i < dtParam.Rows.Count; i++)
                        {
                            am44TEKIDCs[i] = new AM44TEKIDC();
                            am44TEKIDCs[i].AM44002 = PFunc.ObjectToInt(dtParam.Rows[i]["標準切寸"]);
                            am44TEKIDCs[i].AM44003 = PFunc.ObjectToInt(dtParam.Rows[i]["定尺長さ"]);
                            am44TEKIDCs[i].AM44004 = PFunc.ObjectToInt(dtParam.Rows[i]["割り本数"]);
                        }
                        blnRet = ServiceApi.UpdateMasterTables(am44TEKIDCs, nTableFlg, delFlg);
                        SetAM44TEKIData();
                        break;
                    case 30:
                        AM30HINSDC[] am30HINSDCs = new AM30HINSDC[dtParam.Rows.Count];
                        for (int i = 0; i < dtParam.Rows.Count; i++)
                        {
                            am30HINSDCs[i] = new AM30HINSDC();
                            am30HINSDCs[i].Code = PFunc.ObjectToString(dtParam.Rows[i]["品種コード"]);
                            am30HINSDCs[i].Name = PFunc.ObjectToString(dtParam.Rows[i]["品種名"]);
                            am30HINSDCs[i].Color = PFunc.ObjectToInt(dtParam.Rows[i]["絵符表示色"]);
                            am30HINSDCs[i].Flg = PFunc.ObjectToInt(dtParam.Rows[i]["品種区分"]);
                            am30HINSDCs[i].ShowName = PFunc.ObjectToString(dtParam.Rows[i]["絵符表示用名称"]);

                        }
                        blnRet = ServiceApi.UpdateMasterTables(am30HINSDCs, nTableFlg, delFlg);
                        SetAM30HINSData();
                        break;
                    case 31:
                        AM31KYODDC[] am31KYODDCs = new AM31KYODDC[dtParam.Rows.Count];
                        for (int i = 0; i < dtParam.Rows.Count; i++)
                        {
                            am31KYODDCs[i] = new AM31KYODDC();
                            am31KYODDCs[i].Code = PFunc.ObjectToString(dtParam.Rows[i]["材質コード"]);
                            am31KYODDCs[i].Name = PFunc.ObjectToString(dtParam.Rows[i]["材質名"]);
                            am31KYODDCs[i].Color = PFunc.ObjectToInt(dtParam.Rows[i]["絵符表示色"]);
                            am31KYODDCs[i].BackColor = PFunc.ObjectToInt(dtParam.Rows[i]["絵符出力背景色"]);
                        }
                        blnRet = ServiceApi.UpdateMasterTables(am31KYODDCs, nTableFlg, delFlg);
                        SetAM31KYODData();
                        break;
                    case 32:
                        AM32KEIMDC[] am32KEIMDCs = new AM32KEIMDC[dtParam.Rows.Count];
                        for (int i = 0; i < dtParam.Rows.Count; i++)
                        {
                            am32KEIMDCs[i] = new AM32KEIMDC();
                            am32KEIMDCs[i].Code = PFunc.ObjectToString(dtParam.Rows[i]["径コード"]);
                            am32KEIMDCs[i].Name = PFunc.ObjectToString(dtParam.Rows[i]["径名"]);
                            am32KEIMDCs[i].Color = PFunc.ObjectToInt(dtParam.Rows[i]["絵符表示色"]);
                            // 単位重量 is converted as a decimal; every other numeric field in this
                            // method goes through ObjectToInt.
                            am32KEIMDCs[i].Weight = PFunc.ObjectToDecimal(dtParam.Rows[i]["単位重量"]);
                            am32KEIMDCs[i].Work = PFunc.ObjectToInt(dtParam.Rows[i]["働き"]);
                            am32KEIMDCs[i].BackColor = PFunc.ObjectToInt(dtParam.Rows[i]["絵符出力背景色"]);
                        }
                        blnRet = ServiceApi.UpdateMasterTables(am32KEIMDCs, nTableFlg, delFlg);
                        SetAM32KEIMData();
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return blnRet;
        }
        /// <summary>
        /// Resolves the entry name against baseDir and checks, ignoring case, that the full path
        /// starts with baseDir plus a trailing separator. For example, base C:\App\Temp with entry
        /// Temp/a.csv gives C:\App\Temp\Temp\a.csv, which is inside, while ..\a.csv gives
        /// C:\App\a.csv, which is outside. The added separator keeps a sibling folder such as
        /// C:\App\Temp2 from matching.
        /// </summary>
        private static bool IsEntryInsideFolder(string baseDir, string entryName)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(Path.Combine(baseDir, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Recursively deletes the folder if it exists. Errors are logged and swallowed, so cleanup
        /// never throws into the caller.
        /// </summary>
        private void DeleteFolder(string strDir)
        {
            try
            {
                if (Directory.Exists(strDir))
                {
                    Directory.Delete(strDir, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 機能：加工マスタ表示
        /// </summary>
        private void SetAM35KAKOData()
        {
            // Shows 加工方法 code and name, plus the kind AM35003 decoded to the same labels
            // SetAM33KEIJData uses for AM33005. Unknown codes show a single space.
            try
            {
                this.fgdMasterList.Redraw = false;
                this.fgdMasterList.Clear(C1.Win.C1FlexGrid.ClearFlags.All);
                this.fgdMasterList.Rows.Count = 1;

                string[] strCols = new string[] { "加工方法コード", "加工方法名", "加工種別" };
                string[] strNames = new string[] { "AM35001", "AM35002", "AM35003" };
                int[] nWidths = new int[] { 100, 140, 100 };
                C1.Win.C1FlexGrid.TextAlignEnum[] alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] { C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter };
                SetDetailTitleFormat(strCols, strNames, nWidths, alignCols, fgdMasterList);

                DataSet dsTemp = ServiceApi.GetAM35KAKOList(null);
                if (dsTemp != null && dsTemp.Tables.Count > 0)
                {
                    this.fgdMasterList.Rows.Count = dsTemp.Tables["AM35KAKO"].Rows.Count + 1;
                    int fgItem = 0;

                    foreach (DataRow dr in dsTemp.Tables["AM35KAKO"].Rows)
                    {
                        fgItem++;
                        this.fgdMasterList.SetData(fgItem, "AM35001", PFunc.ObjectToString(dr["AM35001"]).TrimEnd());
                        this.fgdMasterList.SetData(fgItem, "AM35002", PFunc.ObjectToString(dr["AM35002"]).TrimEnd());
                        string val = PFunc.ObjectToString(dr["AM35003"]).TrimEnd();
                        string strTemp = " ";
                        switch (val)
                        {
                            case "Z":
                                strTemp = "在来";
                                break;
                            case "S":
                                strTemp = "精密";
                                break;
                            case "Y":
                                strTemp = "溶接";
                                break;
                            case "T":
                                strTemp = "Tヘッド";
                                break;
                            case "ZS":
                                strTemp = "在来・精密";
                                break;
                            case "D":
                                strTemp = "DBヘッド";
                                break;
                            case "E":
                                strTemp = "EG定着板";
                                break;
                            case "F":
                                strTemp = "FRIP";
                                break;
                            default:
                                strTemp = " ";
                                break;
                        }
                        this.fgdMasterList.SetData(fgItem, "AM35003", strTemp);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.fgdMasterList.Redraw = true;
            }
        }

        /// <summary>
        /// Writes the calculation file for all shapes. The 径 codes give the column order of every
        /// allowance list, and GetDataForCalculation supplies the shape, allowance and option
        /// tables. The outcome is reported in a plain message box.
        /// </summary>
        private void btnExportFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog diag = new SaveFileDialog()
            {
                Title = "名前を付けて保存",
                FileName = "Calculation",
                Filter = "iniファイル|*.ini|txtファイル|*.txt",
            };

            List<string> am32001List = new List<string>();

            if (diag.ShowDialog() == DialogResult.OK)
            {
                // Takes Tables[0] of the 径 list and collects the trimmed AM32001 codes in service
                // order. That order fixes each value's position in the D, N and S lines.
                DataTable AM32KEIMDCs = ServiceApi.GetAM32KEIMList(null).Tables[0];
                DataSet ds = ServiceApi.GetDataForCalculation();
                if (AM32KEIMDCs != null && AM32KEIMDCs.Rows.Count > 0)
                {
                    for (var i = 0; i < AM32KEIMDCs.Rows.Count; i++)
                    {
                        am32001List.Add(AM32KEIMDCs.Rows[i]["AM32001"].ToString().Trim());
                    }
                }
                if (ExportFile(diag.FileName, ds, am32001List))
                {
                    MessageBox.Show("ファイル生成に成功しました。");
                }
                else
                {
                    MessageBox.Show("ファイル生成に失敗しました。");
                }
            }
        }

        /// <summary>
        /// Writes one INI-style section per AM33KEIJ row: a [code] line, then EXPR= followed by the
        /// formula in AM33011, then up to three allowance lines and one line per AM37KOPT option.
        /// It overwrites FileName in Shift_JIS. Any exception is logged and gives false, and the
        /// writer is closed either way.
        /// </summary>
        private bool ExportFile(string FileName, DataSet ds, List<string> am32001List)
        {
            bool retResult = true;
            var enc = System.Text.Encoding.GetEncoding("shift_jis");
            System.IO.StreamWriter sw = null;
            sw = new System.IO.StreamWriter(FileName, false, enc);
            try
            {
                for (var i = 0; i < ds.Tables["AM33KEIJ"].Rows.Count; i++)
                {
                    var row1 = ds.Tables["AM33KEIJ"].Rows[i];
                    string SetLabel = "[" + PFunc.ObjectToString(row1["AM33001"]).TrimEnd() + "]" + "\r\n";
                    string strREXC = "EXPR=" + PFunc.ObjectToString(row1["AM33011"]).Trim() + "\r\n";
                    sw.Write(SetLabel);
                    sw.Write(strREXC);
                    // D, N and S come from this shape's AM34KYOC rows whose AM34002 is 001, 002
                    // and 011 respectively. Each line is written only when such rows exist.
                    if (ds.Tables["AM34KYOC"].Select("  AM34001='" + PFunc.ObjectToString(row1["AM33001"]).TrimEnd() + "' ").Count()!=0)
                    {
                        //[形状コード,品種コード,余長]←径毎に
                        var childRow = ds.Tables["AM34KYOC"].Select("  AM34001='" + PFunc.ObjectToString(row1["AM33001"]).TrimEnd() + "' AND AM34002='001' ");
                        if (childRow.Count() != 0)
                        {
                            string strD = "";
                            Dictionary<string, string> amDic = new Dictionary<string, string>();
                            foreach (var childr in childRow)
                            {
                                // Maps each 径 code in AM34003 to its allowance in AM34004, then
                                // lists one value per code in am32001List, with 0 where the shape
                                // has none. For example, the list 10, 13, 16 with only 13 mapped
                                // to 5 gives D=0,5,0.
                                amDic.Add(childr["AM34003"].ToString().Trim(), childr["AM34004"].ToString().Trim());
                            }
                            foreach (var child in am32001List)
                            {
                                if (amDic.ContainsKey(child))
                                {
                                    strD = strD + amDic[child] + ",";
                                }
                                else
                                {
                                    strD = strD + "0" + ",";
                                }

                            }
                            // Substring drops the trailing comma left by the loop.
                            sw.Write("D=" + strD.Substring(0, strD.Length - 1) + "\r\n");
                        }
                        //[形状コード,品種コード2,余長]
                        var childRow1 = ds.Tables["AM34KYOC"].Select("  AM34001='" + PFunc.ObjectToString(row1["AM33001"]).TrimEnd() + "' AND AM34002='002' ");
                        if (childRow1.Count() != 0)
                        {
                            string strN = "";
                            Dictionary<string, string> amDic = new Dictionary<string, string>();
                            foreach (var childr in childRow1)
                            {
                                amDic.Add(childr["AM34003"].ToString().Trim(), childr["AM34004"].ToString().Trim());
                            }
                            foreach (var child in am32001List)
                            {
                                if (amDic.ContainsKey(child))
                                {
                                    strN = strN + amDic[child] + ",";
                                }
                                else
                                {
                                    strN = strN + "0" + ",";
                                }

                            }
                            sw.Write("N=" + strN.Substring(0, strN.Length - 1) + "\r\n");
                        }
                        //[形状コード,品種コード3,余長]
                        var childRow2 = ds.Tables["AM34KYOC"].Select("  AM34001='" + PFunc.ObjectToString(row1["AM33001"]).TrimEnd() + "' AND AM34002='011' ");
                        if (childRow2.Count() != 0)
                        {
                            string strS = "";
                            Dictionary<string, string> amDic = new Dictionary<string, string>();
                            foreach (var childr in childRow2)
                            {
                                amDic.Add(childr["AM34003"].ToString().Trim(), childr["AM34004"].ToString().Trim());
                            }
                            foreach (var child in am32001List)
                            {
                                if (amDic.ContainsKey(child))
                                {
                                    strS = strS + amDic[child] + ",";
                                }
                                else
                                {
                                    strS = strS + "0" + ",";
                                }

                            }
                            sw.Write("S=" + strS.Substring(0, strS.Length - 1) + "\r\n");
                        }
                    }
                    //[形状コード,寸法,寸法値,既定値]
                    foreach (var childr in ds.Tables["AM37KOPT"].Select("  AM37001='" + PFunc.ObjectToString(row1["AM33001"]).TrimEnd() + "' "))
                    {
                        int input = PFunc.ObjectToInt(childr["AM37003"]);
                        int number = PFunc.ObjectToInt(childr["AM37002"]);
                        int defaultValue = PFunc.ObjectToInt(childr["AM37004"]);
                        string strNo = "";
                        switch (number)
                        {
                            case 1:
                                strNo = "①";
                                break;
                            case 2:
                                strNo = "②";
                                break;
                            case 3:
                                strNo = "③";
                                break;
                            case 4:
                                strNo = "④";
                                break;
                            case 5:
                                strNo = "⑤";
                                break;
                            case 6:
                                strNo = "⑥";
                                break;
                            case 7:
                                strNo = "⑦";
                                break;
                            case 8:
                                strNo = "⑧";
                                break;
                            case 9:
                                strNo = "⑨";
                                break;
                            case 10:
                                strNo = "⑩";
                                break;
                            case 11:
                                strNo = "⑪";
                                break;
                            case 12:
                                strNo = "⑫";
                                break;
                            case 13:
                                strNo = "⑬";
                                break;
                            case 14:
                                strNo = "⑭";
                                break;
                            case 15:
                                strNo = "⑮";
                                break;
                        }
                        // When AM37003 is 0, the default AM37004 is also written in circled form;
                        // otherwise it is written as a plain number. For example, number 2 with
                        // input 0 and default 1 gives ②=①, and number 2 with input 1 and default
                        // 120 gives ②=120.
                        if (input == 0)
                        {
                            string strLen = "";
                            switch (defaultValue)
                            {
                                case 1:
                                    strLen = "①";
                                    break;
                                case 2:
                                    strLen = "②";
                                    break;
                                case 3:
                                    strLen = "③";
                                    break;
                                case 4:
                                    strLen = "④";
                                    break;
                                case 5:
                                    strLen = "⑤";
                                    break;
                                case 6:
                                    strLen = "⑥";
                                    break;
                                case 7:
                                    strLen = "⑦";
                                    break;
                                case 8:
                                    strLen = "⑧";
                                    break;
                                case 9:
                                    strLen = "⑨";
                                    break;
                                case 10:
                                    strLen = "⑩";
                                    break;
                                case 11:
                                    strLen = "⑪";
                                    break;
                                case 12:
                                    strLen = "⑫";
                                    break;
                                case 13:
                                    strLen = "⑬";
                                    break;
                                case 14:
                                    strLen = "⑭";
                                    break;
                                case 15:
                                    strLen = "⑮";
                                    break;
                            }
                            sw.Write(strNo + "=" + strLen + "\r\n");
                        }
                        else
                        {
                            sw.Write(strNo + "=" + defaultValue + "\r\n");
                        }                        
                    }                    
                }
                sw.Flush();
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                retResult = false;
            }
            sw.Close();
            sw.Dispose();
            return retResult;
        }

        /// <summary>
        /// Runs two dialogs for the button labelled CADファイル取込. PSelectReadFile produces
        /// CalculationItems, which are passed to PShapeSelection. The grid reloads only when that
        /// second dialog returns OK and reports IsSaveData.
        /// </summary>
        private void btn_OpenDataSelector_Click(object sender, EventArgs e)
        {
            using (PSelectReadFile coSubForm = new PSelectReadFile())
            {
                if (DialogResult.OK == coSubForm.ShowDialog())
                {
                    using (var Selection = new PShapeSelection(coSubForm.CalculationItems))
                    {
                        if (Selection.ShowDialog() == DialogResult.OK && Selection.IsSaveData)
                        {
                            SetAM33KEIJData();
                        }
                    }
                }
            }
        }

        #endregion
    }
}
