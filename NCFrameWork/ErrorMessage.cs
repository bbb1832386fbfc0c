/*
 * Resolves message codes to text from a catalog that is loaded once from an embedded resource into
 * a static dictionary shared by all instances. Each constructor looks up the trimmed code, fills
 * numbered placeholders from the arguments and stores the result for ErrorMsg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// メッセージ
    /// メッセージカタログ(埋め込みリソース Messages.txt、1行に「コード=文言」)からコードの文言を取得する。
    /// 文言の {0}, {1} ... は引数で置き換える。文言中の "\n" は改行。
    /// カタログにないコードはコードをそのまま返す。
    /// </summary>
    public class ErrorMessage
    {
        #region メンバ変数
        private static readonly object s_lock = new object();
        private static Dictionary<string, string> s_messages = null;
        private string _errorMsg;
        #endregion

        #region コンストラクタ
        public ErrorMessage(string code)
            : this(code, (string[])null)
        {
        }

        public ErrorMessage(string code, string arg)
            : this(code, new string[] { arg })
        {
        }

        public ErrorMessage(string code, string[] args)
        {
            string text;
            if (code != null && GetMessages().TryGetValue(code.Trim(), out text))
            {
                // With no arguments the text skips string.Format, so braces in it stay literal.
                // With arguments, malformed placeholders make string.Format throw.
                _errorMsg = (args == null || args.Length == 0) ? text : string.Format(text, args);
            }
            else
            {
                _errorMsg = code ?? "";
            }
        }
        #endregion

        #region プロパティ
        /// <summary>メッセージ文言</summary>
        public string ErrorMsg
        {
            get { return _errorMsg; }
        }
        #endregion

        #region カタログ読込
        private static Dictionary<string, string> GetMessages()
        {
            // The lock makes concurrent first calls load the catalog only once; later calls return
            // the cached dictionary.
            lock (s_lock)
            {
                if (s_messages == null)
                {
                    Dictionary<string, string> messages = new Dictionary<string, string>();
                    using (Stream stream = typeof(ErrorMessage).Assembly.GetManifestResourceStream("VELMEDOR.NCFrameWork.Messages.txt"))
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            int pos = line.IndexOf('=');
                            if (line.StartsWith("#") || pos <= 0)
                            {
                                continue;
                            }
                            // Example: "A01 = {0} done" gives key "A01" and value " {0} done",
                            // since only the key is trimmed. A repeated key keeps the text of its
                            // last line.
                            messages[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Replace("\\n", "\n");
                        }
                    }
                    s_messages = messages;
                }
                return s_messages;
            }
        }
        #endregion
    }
}
