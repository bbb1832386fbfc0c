/*
 * Appends log entries to a per-day file in the application's Log folder through a single
 * process-wide instance. A static setting chooses between XML fragments and plain text lines, and
 * each later write follows it. One lock guards both instance creation and each write, so entries
 * from concurrent threads are written whole and one after another. Any failure while writing is
 * swallowed, so logging never raises an error into callers.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// ログの出力形式
    /// </summary>
    public enum LogTypeManager
    {
        /// <summary>XMLログファイル(1件1要素)</summary>
        File,
        /// <summary>テキストログファイル(1件1行)</summary>
        StringValue
    }

    /// <summary>
    /// ログ出力(アプリケーションフォルダの Log\yyyyMMdd.xml または Log\yyyyMMdd.log に追記する)
    /// </summary>
    public class NCLogger
    {
        #region メンバ変数
        /// <summary>
        /// Shared by GetInstance and Write, so writing and instance creation never run at the same
        /// time.
        /// </summary>
        private static readonly object s_lock = new object();
        private static NCLogger s_instance = null;
        /// <summary>
        /// Read on every Write rather than cached, so changing it switches the format and file
        /// extension from the next entry on.
        /// </summary>
        private static LogTypeManager s_logType = LogTypeManager.File;
        #endregion

        #region インスタンス
        private NCLogger()
        {
        }

        /// <summary>
        /// ロガーの取得(プロセスで1つ)
        /// </summary>
        public static NCLogger GetInstance()
        {
            lock (s_lock)
            {
                if (s_instance == null)
                {
                    s_instance = new NCLogger();
                }
                return s_instance;
            }
        }

        /// <summary>
        /// ログの出力形式を設定する
        /// </summary>
        public static void SetLogType(LogTypeManager logType)
        {
            s_logType = logType;
        }
        #endregion

        #region ログ出力
        /// <summary>例外ログ</summary>
        public void WriteExceptionLog(Exception ex)
        {
            Write("Exception", ex == null ? "" : ex.ToString());
        }

        /// <summary>エラーログ</summary>
        public void WriteErrorLog(string message)
        {
            Write("Error", message);
        }

        /// <summary>情報ログ</summary>
        public void WriteInfoLog(string message)
        {
            Write("Info", message);
        }

        /// <summary>
        /// ログファイルに1件追記する。ログが書けなくても処理は止めない。
        /// </summary>
        private void Write(string level, string message)
        {
            lock (s_lock)
            {
                try
                {
                    string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                    Directory.CreateDirectory(dir);
                    DateTime now = DateTime.Now;
                    bool xml = s_logType == LogTypeManager.File;
                    // The file name comes from the local time of each entry, so output moves to a
                    // new file after midnight with no reset needed.
                    string file = Path.Combine(dir, now.ToString("yyyyMMdd") + (xml ? ".xml" : ".log"));
                    // Opened in append mode with UTF-8 without a byte order mark, so repeated
                    // appends never put a BOM in the middle of the file.
                    using (StreamWriter sw = new StreamWriter(file, true, new UTF8Encoding(false)))
                    {
                        if (xml)
                        {
                            XmlWriterSettings settings = new XmlWriterSettings();
                            // Fragment conformance lets each call write a lone Log element with no
                            // XML declaration, so the file becomes a sequence of root-level
                            // elements rather than one document.
                            settings.ConformanceLevel = ConformanceLevel.Fragment;
                            using (XmlWriter xw = XmlWriter.Create(sw, settings))
                            {
                                xw.WriteStartElement("Log");
                                xw.WriteAttributeString("Date", now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                                xw.WriteAttributeString("Level", level);
                                // WriteString escapes markup characters in the message, such as <
                                // and &.
                                xw.WriteString(message ?? "");
                                xw.WriteEndElement();
                            }
                            // XmlWriter leaves the StreamWriter open when it is disposed, because
                            // CloseOutput defaults to false, so this newline can still put each
                            // entry on its own line.
                            sw.WriteLine();
                        }
                        else
                        {
                            sw.WriteLine("{0} [{1}] {2}", now.ToString("yyyy/MM/dd HH:mm:ss.fff"), level, message);
                        }
                    }
                }
                catch (Exception)
                {
                    // ログ出力の失敗は無視する
                }
            }
        }
        #endregion
    }
}
