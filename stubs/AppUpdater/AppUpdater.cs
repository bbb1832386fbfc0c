// Microsoft.Samples.AppUpdater (AppUpdater, UpdateCompleteEventArgs) の代替。
// 更新サーバーの代わりに、このマシンのフォルダ(UpdateUrl)から更新する。OnUpdateDetected を受ける画面(メイン画面)が
// 表示されたら(Load とその中の確認を終えて Shown が起きた後の、UIスレッドのメッセージで)、
// フォルダにあるプログラムのファイル(この部品を作ったアセンブリと同じ名前)のアセンブリバージョンが、起動した
// プログラム(取り込んだ更新があればそれ)より新しければ OnUpdateDetected を起こす。DownloadUpdate はフォルダの
// ファイルをプログラムのフォルダへ写し(次の起動から使われる)、OnUpdateComplete で結果を知らせる。
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Microsoft.Samples.AppUpdater
{
    public delegate void UpdateCompleteEventHandler(object sender, UpdateCompleteEventArgs e);

    /// <summary>
    /// アプリケーションの自動更新
    /// </summary>
    public class AppUpdater : Component
    {
        /// <summary>起動したプログラムのファイル</summary>
        private readonly string _program;

        /// <summary>プログラムのバージョン(起動したもの、または取り込んだ更新)</summary>
        private static Version _installed;

        /// <summary>見つかった新しいバージョンとそのファイル</summary>
        private Version _newVersion;
        private string[] _files;

        /// <summary>
        /// 作ったアセンブリをプログラムとする
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppUpdater()
        {
            Assembly program = Assembly.GetCallingAssembly();
            _program = program.Location;
            _installed = _installed ?? program.GetName().Version;
        }

        /// <summary>
        /// 更新を置くフォルダ(空なら更新を探さない)
        /// </summary>
        public string UpdateUrl { get; set; }

        private EventHandler _onUpdateDetected;

        /// <summary>
        /// 新しいバージョンが見つかったとき。受ける画面が表示された(Shown)後のメッセージで更新を探す
        /// </summary>
        public event EventHandler OnUpdateDetected
        {
            add
            {
                _onUpdateDetected += value;
                Form form = value.Target as Form;
                if (form != null)
                {
                    form.Shown += (sender, e) => form.BeginInvoke((MethodInvoker)CheckForUpdate);
                }
            }
            remove { _onUpdateDetected -= value; }
        }

        /// <summary>
        /// 更新を取り込み終えたとき
        /// </summary>
        public event UpdateCompleteEventHandler OnUpdateComplete;

        /// <summary>
        /// フォルダのプログラムがいまのバージョン(_installed)より新しければ OnUpdateDetected を起こす
        /// </summary>
        private void CheckForUpdate()
        {
            if (string.IsNullOrEmpty(UpdateUrl))
            {
                return;
            }
            string file = Path.Combine(UpdateUrl, Path.GetFileName(_program));
            try
            {
                _newVersion = File.Exists(file) ? AssemblyName.GetAssemblyName(file).Version : null;
                if (_newVersion == null || _newVersion <= _installed)
                {
                    return;
                }
                _files = Directory.GetFiles(UpdateUrl);
            }
            catch (Exception)
            {
                // 読めないプログラムは更新にしない
                return;
            }
            if (_onUpdateDetected != null)
            {
                _onUpdateDetected(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 見つかった更新を取り込む: ファイルをすべて写してから、プログラムのフォルダのファイルと置き換える
        /// (実行中のファイルも、名前を付け替えるので書き換えない)
        /// </summary>
        public void DownloadUpdate()
        {
            UpdateCompleteEventArgs result;
            try
            {
                string folder = Path.GetDirectoryName(_program);
                foreach (string file in _files)
                {
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file) + ".new"), true);
                }
                foreach (string file in _files)
                {
                    string target = Path.Combine(folder, Path.GetFileName(file));
                    File.Delete(target);
                    File.Move(target + ".new", target);
                }
                _installed = _newVersion;
                result = new UpdateCompleteEventArgs(true, _newVersion, null, null);
            }
            catch (Exception ex)
            {
                result = new UpdateCompleteEventArgs(false, _newVersion, ex.Message, ex);
            }
            if (OnUpdateComplete != null)
            {
                OnUpdateComplete(this, result);
            }
        }
    }

    /// <summary>
    /// 更新の結果
    /// </summary>
    public class UpdateCompleteEventArgs : EventArgs
    {
        public UpdateCompleteEventArgs(bool updateSucceeded, Version newVersion, string errorMessage, Exception failureException)
        {
            UpdateSucceeded = updateSucceeded;
            NewVersion = newVersion;
            ErrorMessage = errorMessage;
            FailureException = failureException;
        }

        public bool UpdateSucceeded { get; private set; }

        public Version NewVersion { get; private set; }

        public string ErrorMessage { get; private set; }

        public Exception FailureException { get; private set; }
    }
}
