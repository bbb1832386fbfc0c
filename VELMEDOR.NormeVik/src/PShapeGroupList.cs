/*
 * Shows a borderless pop-up grid of shape rows at a caller-chosen point and returns the row the
 * user picks. The caller supplies the rows through KeijyouRow and the code to preselect through
 * the constructor. On Load the grid gets one row per DataRow, with its code, scaled image and
 * name, and the row matching the passed code is selected. Enter or a double-click stores the
 * selected row's code in KeijyouCD and closes with OK. Escape closes with Cancel and leaves
 * KeijyouCD as it was.
 */
namespace VELMEDOR.NormeVik
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using VELMEDOR.DINServerObject;
    using System.IO;

    public class PShapeGroupList : BaseForm
    {

        #region - 宣言 -

        /// <summary>
        /// 開始座標
        /// </summary>
        private Point _point;


        /// <summary>
        /// 形状グループ一覧用データ
        /// </summary>
        private DataRow[] _htKeijyouRow;

        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.C1FlexGrid fgdShape;

        // パブリック変数
        public string KeijyouCD
        {
            get
            {
                return this._keijyouCD;
            }
            set
            {
                this._keijyouCD = value;
            }
        }

        public DataRow[] KeijyouRow
        {
            get
            {
                return _htKeijyouRow;
            }
            set
            {
                _htKeijyouRow = value;
            }
        }

        // プライベート変数
        private string _keijyouCD = "";

        #endregion

        #region - 初期処理／終了処理 -

        /// <summary>
        /// 起動
        /// </summary>
        /// <param name="strKeijyouCD"></param>
        /// <param name="startPosition"></param>
        public PShapeGroupList(string strKeijyouCD, System.Drawing.Point startPosition)
        {
            InitializeComponent();

            this._keijyouCD = strKeijyouCD;

            _point = startPosition;
            Location = startPosition;

        }

        #endregion

        #region - イベント -

        private void PShapeGroupList_Load(object sender, EventArgs e)
        {
            //起動 StartPosition で変更されるので再設定
            this.Location = _point;

            try
            {
                // Redraw is off while rows are filled, and the finally block turns it back on even
                // if filling throws.
                fgdShape.Redraw = false;

                fgdShape.Rows.DefaultSize = 40;
                // The grid has no fixed rows, so grid row i matches KeijyouRow[i] and holds the
                // image at 40 pixels high.
                fgdShape.Rows.Count = KeijyouRow.Length;

                int i = 0;

                foreach (DataRow row in KeijyouRow)
                {
                    fgdShape.SetData(i, 0, row["AM33001"]);                                 // 形状CD

                    // 形状画像
                    string sImgPath = string.Format("{0}\\Bmp\\Shape\\{1}", new DirectoryInfo(Application.StartupPath).Parent.FullName, row["AM33012"]);
                    if (File.Exists(sImgPath))
                    {
                        // The image is scaled to 120 by 40 to fit column 1's width and the row
                        // height; a missing file leaves the cell without an image.
                        fgdShape.SetCellImage(i, 1, new Bitmap(Image.FromFile(sImgPath), 120, 40));
                    }

                    fgdShape.SetData(i, 2, row["AM33003"]);                                 // 形状名

                    i = i + 1;
                }

                // Searches column 0 from row 0 for the passed code; a negative result means no
                // match, and the grid's default selection stays.
                i = fgdShape.FindRow(_keijyouCD, 0, 0, true);

                if (i >= 0)
                {
                    fgdShape.Row = i;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the list can open partly filled.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                fgdShape.Redraw = true;
            }
        }

        /// <summary>
        /// EnterKeyDown
        /// </summary>
        protected override void DoEnter(KeyEventArgs e)
        {
            base.DoEnter(e);

            // Enter on the grid goes through the double-click handler, so both gestures give the
            // same result.
            if (this.ActiveControl == fgdShape)
            {
                c1FlexGrid1_DoubleClick(fgdShape, new EventArgs());
            }
        }

        /// <summary>
        /// 一覧ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1FlexGrid1_DoubleClick(object sender, System.EventArgs e)
        {

            if (fgdShape.Row >= 0)
            {
                // Column 0 holds the AM33001 code written during Load.
                _keijyouCD = fgdShape.GetData(fgdShape.Row, 0).ToString();
                DialogResult = DialogResult.OK;

            }
        }

        /// <summary>
        /// Escキーで画面を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PShapeGroupList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Escape converts to character 27, the character KeyPress reports for the Escape
            // key.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        #endregion

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが Dispose されている場合 true、Dispose されていない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PShapeGroupList));
            this.fgdShape = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.fgdShape)).BeginInit();
            this.SuspendLayout();
            // 
            // fgdShape
            // 
            this.fgdShape.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdShape.AllowEditing = false;
            this.fgdShape.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgdShape.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdShape.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgdShape.ColumnInfo = "3,0,0,0,0,80,Columns:0{Width:40;Name:\"KEIJYOUCD\";}\t1{Width:120;Name:\"KEIJYOU\";}" +
    "\t2{Width:80;Name:\"KEIJYOUNAME\";}\t";
            this.fgdShape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgdShape.ExtendLastCol = true;
            this.fgdShape.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdShape.Location = new System.Drawing.Point(0, 0);
            this.fgdShape.Name = "fgdShape";
            this.fgdShape.Rows.DefaultSize = 16;
            this.fgdShape.Rows.Fixed = 0;
            this.fgdShape.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.fgdShape.Size = new System.Drawing.Size(280, 202);
            this.fgdShape.StyleInfo = resources.GetString("fgdShape.StyleInfo");
            this.fgdShape.TabIndex = 0;
            this.fgdShape.DoubleClick += new System.EventHandler(this.c1FlexGrid1_DoubleClick);
            // 
            // PShapeGroupList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 202);
            this.ControlBox = false;
            this.Controls.Add(this.fgdShape);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PShapeGroupList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.PShapeGroupList_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PShapeGroupList_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.fgdShape)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
