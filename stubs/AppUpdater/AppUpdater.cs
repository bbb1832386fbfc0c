// Microsoft.Samples.AppUpdater (AppUpdater, UpdateCompleteEventArgs) の代替。
// 更新サーバーは無いので、新しいバージョンは見つからない: OnUpdateDetected は起きず、
// DownloadUpdate で取り込むものも無い。
using System;
using System.ComponentModel;

namespace Microsoft.Samples.AppUpdater
{
    public delegate void UpdateCompleteEventHandler(object sender, UpdateCompleteEventArgs e);

    /// <summary>
    /// アプリケーションの自動更新
    /// </summary>
    public class AppUpdater : Component
    {
        /// <summary>
        /// 新しいバージョンが見つかったとき
        /// </summary>
        public event EventHandler OnUpdateDetected;

        /// <summary>
        /// 更新を取り込み終えたとき
        /// </summary>
        public event UpdateCompleteEventHandler OnUpdateComplete;

        /// <summary>
        /// 見つかった更新を取り込む。見つかった更新が無いので何もしない。
        /// </summary>
        public void DownloadUpdate()
        {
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
