/*
 * Turns presses on a symbol-entry pad into events: symbol buttons send their own caption text, AC,
 * BS and Del raise events with no argument, and the close button closes the form. The form keeps
 * no state, so all editing of the formula text happens in the subscribers.
 */
using System;
using System.Windows.Forms;

namespace DrawKitAPI
{
    /// <summary>
    /// 計算式の記号入力パッド(寸法記号①～⑮、数字、演算子、括弧)。
    /// 押したボタンを呼出し側の計算式欄に送る(モードレスで開き、閉じるまで使える)。
    /// </summary>
    public partial class FComputationalSymbol : Form
    {
        /// <summary>記号のボタンを押したとき(引数は記号)</summary>
        public event Action<string> OnAddSymbol;
        /// <summary>AC(全消去)を押したとき</summary>
        public event Action OnAC;
        /// <summary>BS(前の1文字を削除)を押したとき</summary>
        public event Action OnBS;
        /// <summary>Del(後ろの1文字を削除)を押したとき</summary>
        public event Action OnDel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FComputationalSymbol()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 記号のボタン(ボタンの文字をそのまま送る)
        /// </summary>
        private void btnSymbol_Click(object sender, EventArgs e)
        {
            // Raising an event that has no subscribers would throw, hence the null check in every
            // handler.
            if (OnAddSymbol != null)
            {
                // The sender must be a Button, and its caption goes out unchanged, so a "+" button
                // sends "+".
                OnAddSymbol(((Button)sender).Text);
            }
        }

        private void btnAC_Click(object sender, EventArgs e)
        {
            if (OnAC != null)
            {
                OnAC();
            }
        }

        private void btnBS_Click(object sender, EventArgs e)
        {
            if (OnBS != null)
            {
                OnBS();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (OnDel != null)
            {
                OnDel();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
