/*
 * Runs one delegate on a BackgroundWorker while this dialog stays open, then closes with OK and
 * the delegate's return value in Result, or with Abort after logging the exception. The worker
 * thread reads the stored delegate and arguments, the completion handler writes _result before
 * closing, and the closing handler refuses any close while the worker is busy.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 進捗画面：渡された処理を別スレッドで実行し、終わるまで待たせる。
    /// 処理の戻り値は Result に入る。正常に終わったら DialogResult.OK、例外なら DialogResult.Abort で閉じる。
    /// </summary>
    public partial class PProgressWnd : BaseForm
    {
        /// <summary>実行する処理</summary>
        private DoWorkDelegate _doWork;

        /// <summary>処理に渡す引数</summary>
        private object[] _args;

        /// <summary>処理の戻り値</summary>
        private object _result = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="doWork">実行する処理</param>
        /// <param name="args">処理に渡す引数</param>
        public PProgressWnd(DoWorkDelegate doWork, params object[] args)
        {
            InitializeComponent();
            _doWork = doWork;
            _args = args;
        }

        /// <summary>
        /// 処理の戻り値(処理が例外で終わったときは null)
        /// </summary>
        public object Result
        {
            get { return _result; }
        }

        /// <summary>
        /// 画面表示後に処理を開始する
        /// </summary>
        private void PProgressWnd_Shown(object sender, EventArgs e)
        {
            bgwWork.RunWorkerAsync();
        }

        /// <summary>
        /// 処理の実行(別スレッド)
        /// </summary>
        private void bgwWork_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, so the delegate must not touch controls; an exception it
            // throws is caught by BackgroundWorker and arrives as e.Error. A null delegate
            // finishes with a null result and OK.
            e.Result = _doWork == null ? null : _doWork(_args);
        }

        /// <summary>
        /// 処理の終了：戻り値を受け取って画面を閉じる
        /// </summary>
        private void bgwWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading e.Result while Error is set throws instead of
            // returning a value.
            if (e.Error != null)
            {
                //xmlログに書き込みます
                Log.WriteExceptionLog(e.Error);
                _result = null;
                this.DialogResult = DialogResult.Abort;
            }
            else
            {
                _result = e.Result;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 処理中は閉じない
        /// </summary>
        private void PProgressWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsBusy is already false inside RunWorkerCompleted, so only closes tried while the
            // delegate still runs are cancelled.
            if (bgwWork.IsBusy)
            {
                e.Cancel = true;
            }
        }
    }
}
