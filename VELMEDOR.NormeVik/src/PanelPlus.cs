/*
 * Panel that paints through a double buffer and redraws on every resize, reducing flicker; its
 * components container is created in InitializeComponent and disposed with the panel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik {
    public class PanelPlus : Panel {
        #region 変数
        private IContainer components = null;
        #endregion

        #region コンストラクタ
        public PanelPlus(): base() {
            InitializeComponent();

            // DoubleBuffer takes effect only together with UserPaint and AllPaintingInWmPaint, so
            // all three are set.
            SetStyle(ControlStyles.UserPaint, true);

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }
        #endregion

        #region 解放
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
