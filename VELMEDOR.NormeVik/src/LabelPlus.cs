/*
 * Extends Label with control styles that let it take a transparent back color and paint through an
 * off-screen buffer, and owns a component container that it disposes along with itself.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik {
    /// <summary>
    /// 形状図の上に置く寸法ラベル。背景を透過でき、二重バッファで描画するので
    /// 形状図(背景画像)の上で移動・反転しても、ちらつかない。
    /// </summary>
    public class LabelPlus : Label {
        #region 変数
        private IContainer components = null;
        #endregion

        #region コンストラクタ
        public LabelPlus(): base() {
            InitializeComponent();

            // Without this style, setting a transparent BackColor on the control throws.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Together with double buffering, doing all painting in WM_PAINT skips the separate
            // background erase, which cuts flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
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
