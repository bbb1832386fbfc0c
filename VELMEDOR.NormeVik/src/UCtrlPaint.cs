using System;
using System.ComponentModel;
using System.Windows.Forms;

using DrawKit;

namespace VELMEDOR.Paint
{
    /// <summary>
    /// 別図を1枚描くコントロール(見出し・道具・キャンバス)。
    /// 別図編集画面(PPaint)が別図の数だけ並べ、FromFile で読み SaveAs で保存する。
    /// </summary>
    public partial class UCtrlPaint : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCtrlPaint()
        {
            InitializeComponent();
            // 別図の白紙は、表示欄と同じ縦横比で2倍の細かさにする
            this.cvsPaint.CanvasSize = new System.Drawing.Size(this.cvsPaint.Width * 2, this.cvsPaint.Height * 2);
            this.cvsPaint.SelectTool(this.tsbPen, DrawTool.Pen);
        }

        #region プロパティ
        /// <summary>
        /// 見出し(「別図１：パレットコード」)
        /// </summary>
        [Browsable(true)]
        public string Caption
        {
            get { return this.lblCaption.Text; }
            set { this.lblCaption.Text = value; }
        }

        /// <summary>
        /// 何も描かれていないか
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get { return this.cvsPaint.IsEmpty; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ファイルの別図を読む(ファイルがなければ白紙)
        /// </summary>
        public void FromFile(string filePath)
        {
            this.cvsPaint.LoadFile(filePath);
        }

        /// <summary>
        /// 別図をファイルに保存する(JPEG)
        /// </summary>
        public void SaveAs(string filePath)
        {
            this.cvsPaint.SaveAs(filePath);
        }
        #endregion

        #region イベント
        private void tsbPen_Click(object sender, EventArgs e)
        {
            this.cvsPaint.SelectTool(this.tsbPen, DrawTool.Pen);
        }

        private void tsbLine_Click(object sender, EventArgs e)
        {
            this.cvsPaint.SelectTool(this.tsbLine, DrawTool.Line);
        }

        private void tsbRectangle_Click(object sender, EventArgs e)
        {
            this.cvsPaint.SelectTool(this.tsbRectangle, DrawTool.Rectangle);
        }

        private void tsbText_Click(object sender, EventArgs e)
        {
            this.cvsPaint.SelectTool(this.tsbText, DrawTool.Text);
        }

        private void tsbEraser_Click(object sender, EventArgs e)
        {
            this.cvsPaint.SelectTool(this.tsbEraser, DrawTool.Eraser);
        }

        private void tsbUndo_Click(object sender, EventArgs e)
        {
            this.cvsPaint.Undo();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            this.cvsPaint.Clear();
        }
        #endregion
    }
}
