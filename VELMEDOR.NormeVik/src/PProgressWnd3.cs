using System;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 進捗画面(メッセージ2行)：渡された処理を別スレッドで実行し、終わるまで待たせる。
    /// 処理の戻り値は Result に入る。
    /// </summary>
    public partial class PProgressWnd3 : PProgressWnd
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="doWork">実行する処理</param>
        /// <param name="obj">処理に渡す引数</param>
        public PProgressWnd3(DoWorkDelegate3 doWork, object[] obj)
            : base(doWork == null ? null : new DoWorkDelegate(args => doWork(args)), obj)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 1行目のメッセージ
        /// </summary>
        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        /// <summary>
        /// 2行目のメッセージ
        /// </summary>
        public string Message2
        {
            get { return lblMessage2.Text; }
            set { lblMessage2.Text = value; }
        }
    }
}
