/*
 * Provides the base form for the screens. Static fields hold state shared by every screen: the
 * logger, helper functions, service API, config, operator, E-USB key and server settings,
 * printers, FTP target and grid colours. Per-screen behaviour goes through virtual hooks:
 * ProcessCmdKey sends F1, F2, F3, F11 and Enter to overridable methods, and OnLoad calls
 * SetPowerLevel. Static helpers compute weights through the service using config values and
 * convert between full-width and half-width characters. FTP helpers build a new transport on each
 * call. The E-USB region records the inserted key's ID, then downloads and can delete a
 * certificate named after that ID on a WebDAV server.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using VELMEDOR.NetTransport;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 全画面の基底フォーム
    /// 起動時に設定する共有の状態(ログ、共通関数、サービス、設定、ログイン中のオペレータ)と、
    /// Fキー・Enterキーの処理、E-USBキー、画面間で共通の処理を持つ。
    /// </summary>
    public class BaseForm : Form
    {
        #region 共有の状態(起動時に設定する)

        /// <summary>ログ</summary>
        public static NCLogger Log = NCLogger.GetInstance();

        /// <summary>共通関数</summary>
        public static NCPublicFunction PFunc = new NCPublicFunction();

        /// <summary>サービス(DBアクセス)</summary>
        public static WinServiceAPI ServiceApi;

        /// <summary>アプリケーションの設定(exe.config)</summary>
        public static Configuration Config;

        /// <summary>ログイン中のオペレータ</summary>
        public static OperatorStruct Operator;

        /// <summary>読み込んだE-USBキーのID</summary>
        public static string EUSBKeyID = "";

        /// <summary>E-USB証明書サーバ(WebDAV)のURL</summary>
        public static string UsbKeyServerUrl = "";

        /// <summary>E-USB証明書サーバのユーザーID</summary>
        public static string UsbKeyServerUserId = "";

        /// <summary>E-USB証明書サーバのパスワード</summary>
        public static string UsbKeyServerPassword = "";

        /// <summary>権限確認画面：キーの確認に失敗したら閉じる</summary>
        public static bool ACCESS = false;

        /// <summary>帳票を印刷するプリンタ(モノクロ・カラー)。空なら通常使うプリンタ</summary>
        public static string NormalPrinter = "";
        /// <summary>
        /// Colour counterpart of NormalPrinter, with the same rule that an empty string means the
        /// default printer.
        /// </summary>
        public static string ColorPrinter = "";

        /// <summary>画像(ロゴ等)を置くFTPサーバ</summary>
        public static FTPServerInfo FTPServer = new FTPServerInfo();

        /// <summary>グリッドの交互行の色</summary>
        public static Color AlternateBackColor = Color.FromArgb(235, 245, 255);
        public static Color AlternateForeColor = Color.Black;

        /// <summary>グリッドの総計行・小計行の色</summary>
        public static Color GrandTotalBackColor = Color.FromArgb(255, 220, 160);
        public static Color GrandTotalForeColor = Color.Black;
        /// <summary>
        /// Subtotal levels 0 to 3 each have their own back colour, while every fore colour in this
        /// group is black.
        /// </summary>
        public static Color SubTotal0BackColor = Color.FromArgb(255, 255, 200);
        public static Color SubTotal0ForeColor = Color.Black;
        public static Color SubTotal1BackColor = Color.FromArgb(220, 255, 220);
        public static Color SubTotal1ForeColor = Color.Black;
        public static Color SubTotal2BackColor = Color.FromArgb(220, 235, 255);
        public static Color SubTotal2ForeColor = Color.Black;
        public static Color SubTotal3BackColor = Color.FromArgb(240, 225, 255);
        public static Color SubTotal3ForeColor = Color.Black;

        /// <summary>最後に使ったフォルダ(ファイルダイアログで画面間共有)</summary>
        private static string s_workDir = "";

        /// <summary>アプリケーションフォルダの親(Temp、Bmp、Xml を置く)</summary>
        public static string CurrentDir
        {
            // Parent of the startup folder: an exe started from C:\App\Bin gives C:\App.
            get { return Directory.GetParent(Application.StartupPath).FullName; }
        }

        /// <summary>絵符の出力フォルダ</summary>
        public static string EFUDir
        {
            // Nested Path.Combine builds CurrentDir\Temp\EFU; nothing here creates the folder.
            get { return Path.Combine(Path.Combine(CurrentDir, "Temp"), "EFU"); }
        }

        #endregion

        #region 画面ごとの状態

        /// <summary>表示するメッセージ</summary>
        protected ErrorMessage ErrMsg;

        /// <summary>メッセージボックスのタイトル</summary>
        protected string MSG_CAPTION
        {
            get { return "加工帳入力システム"; }
        }

        /// <summary>最後に使ったフォルダ</summary>
        protected string WorkDir
        {
            // The property reads and writes the static s_workDir, so a folder picked in one
            // screen's dialog becomes the starting folder in the next screen.
            get { return s_workDir; }
            set { s_workDir = value; }
        }

        #endregion

        #region キー処理

        /// <summary>
        /// 画面表示時に権限を設定する
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, so SetPowerLevel runs after the screen's
            // Load handlers and its permission settings win over what they set up.
            base.OnLoad(e);
            SetPowerLevel();
        }

        /// <summary>
        /// F1・F2・F3・F11 と Enter を各画面の処理に渡す
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes the key so it never reaches the focused control; every other
            // key falls through to the base handling.
            switch (keyData)
            {
                case Keys.F1:
                    DoActionF1();
                    return true;
                case Keys.F2:
                    DoActionF2();
                    return true;
                case Keys.F3:
                    DoActionF3();
                    return true;
                case Keys.F11:
                    DoActionF11();
                    return true;
                case Keys.Enter:
                case Keys.Enter | Keys.Shift:
                    // ボタンは Enter で押す
                    if (this.ActiveControl is ButtonBase)
                    {
                        // Falling through to base.ProcessCmdKey leaves the button's own Enter
                        // behaviour untouched.
                        break;
                    }
                    // 画面が処理しなかった Enter(グリッドの編集中など)はコントロールに渡す
                    KeyEventArgs e = new KeyEventArgs(keyData);
                    // The Shift modifier travels inside the KeyEventArgs, which is how DoEnter
                    // knows to move backwards.
                    DoEnter(e);
                    if (e.Handled)
                    {
                        return true;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>ヘルプ(F1)</summary>
        protected virtual void DoActionF1()
        {
        }

        /// <summary>F2(各画面で一覧の表示など)</summary>
        protected virtual void DoActionF2()
        {
        }

        /// <summary>F3(各画面で実装)</summary>
        protected virtual void DoActionF3()
        {
        }

        /// <summary>
        /// 画面クリア(F11)：入力欄を空にする
        /// </summary>
        protected virtual void DoActionF11()
        {
            // ClearInput walks the whole control tree, not just the form's direct children.
            ClearInput(this);
        }

        /// <summary>
        /// Recursive: clears TextBoxBase controls at any depth inside panels and group boxes; combo
        /// boxes, check boxes and all other controls keep their values.
        /// </summary>
        private static void ClearInput(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TextBoxBase)
                {
                    c.Text = "";
                }
                ClearInput(c);
            }
        }

        /// <summary>
        /// Enter：次のコントロールへ移動する(Shift+Enter は前へ)
        /// </summary>
        protected virtual void DoEnter(KeyEventArgs e)
        {
            // tabStopOnly, nested and wrap are all true, so Enter on the last tab stop wraps to
            // the first; forward is !e.Shift, so Shift+Enter reverses the direction.
            this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            // Setting Handled makes ProcessCmdKey consume Enter; an override that wants the
            // control to receive Enter must leave it false.
            e.Handled = true;
        }

        /// <summary>
        /// 権限による画面の制御(各画面で実装)
        /// </summary>
        protected virtual void SetPowerLevel()
        {
        }

        #endregion

        #region 共通処理

        /// <summary>
        /// コントロール配下のコントロールを再帰的に走査し、サロゲートペアを含む文字列があったらエラーとする
        /// </summary>
        protected bool CheckUnicode(Control parent)
        {
            // Depth-first: each control is checked before its children, and the first hit stops
            // the whole scan.
            foreach (Control c in parent.Controls)
            {
                if (c is TextBoxBase || c is ComboBox)
                {
                    // char.IsSurrogate matches both the high and the low half, so text "A😀B"
                    // yields the two halves of the emoji as surrogates, and all ordinary
                    // characters are dropped.
                    string surrogates = new string(c.Text.Where(char.IsSurrogate).ToArray());
                    if (surrogates.Length > 0)
                    {
                        // The screen's ErrMsg is replaced by the message for this code, with the
                        // offending characters passed as its argument.
                        ErrMsg = new ErrorMessage("CM00288", new string[] { surrogates });
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        c.Focus();
                        return false;
                    }
                }
                // Recursion also enters the children of text boxes and combo boxes, and a false
                // from any depth returns at once without checking the later siblings.
                if (!CheckUnicode(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 重量計算(単位重量×長さ(mm)/1000×本数)。桁数と丸めは設定 WeightPrecision / WeightRound による。
        /// </summary>
        public static decimal CalcJyuuryou(decimal dUnitJyuuryou, string strTotalSize, string strHonsu)
        {
            // Config may still be null before startup sets it; in that case a null collection is
            // passed on to GetSettingValue.
            KeyValueConfigurationCollection settings = Config == null ? null : Config.AppSettings.Settings;
            int digitnumber = PFunc.ObjectToInt(PFunc.GetSettingValue(settings, "WeightPrecision"));
            // WeightRound defaults to "1", so rounding stays on unless the setting holds some
            // other value.
            bool weightRound = PFunc.GetSettingValue(settings, "WeightRound", "1") == "1";
            // ServiceApi must be assigned before this call; while it is null, this line throws
            // NullReferenceException.
            return ServiceApi.CalcJyuuryou(dUnitJyuuryou, strTotalSize, strHonsu, digitnumber, weightRound);
        }

        /// <summary>
        /// 文字列を取得位置から、バイト文字列切り取り取得
        /// </summary>
        public static string ByteSubString(string text, int byteLength, int startByteIndex = 0, Encoding encode = null)
        {
            // Delegates to TextBoxPlus so that cutting text uses the same byte counting as the
            // text boxes.
            return TextBoxPlus.ByteSubString(text, byteLength, startByteIndex, encode);
        }

        /// <summary>
        /// 半角換算（全角2、半角1）
        /// </summary>
        public static int GetByteCount(string text)
        {
            return TextBoxPlus.GetByteCount(text);
        }

        /// <summary>
        /// 全角英数記号・空白を半角にする
        /// </summary>
        public static string ToDBC(string input)
        {
            // Characters U+FF01 to U+FF5E drop by 0xFEE0 to U+0021 to U+007E, so 'Ａ' (U+FF21)
            // becomes 'A' (U+0041), and U+3000 becomes a space. Kana and every other character
            // pass through unchanged, and a null input throws.
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == '\u3000')
                {
                    c[i] = ' ';
                }
                else if (c[i] > '\uFF00' && c[i] < '\uFF5F')
                {
                    c[i] = (char)(c[i] - 0xFEE0);
                }
            }
            return new string(c);
        }

        /// <summary>
        /// 半角英数記号・空白を全角にする
        /// </summary>
        public static string ToSBC(string input)
        {
            // This is the inverse of ToDBC: characters U+0021 to U+007E rise by 0xFEE0, so '1'
            // (U+0031) becomes '１' (U+FF11). A space becomes U+3000, while control characters and
            // DEL are left as they are.
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == ' ')
                {
                    c[i] = '\u3000';
                }
                else if (c[i] > ' ' && c[i] < '\u007F')
                {
                    c[i] = (char)(c[i] + 0xFEE0);
                }
            }
            return new string(c);
        }

        #endregion

        #region FTP

        /// <summary>
        /// Every helper builds its own transport from its parameters; none of them read the static
        /// FTPServer.
        /// </summary>
        private static FtpTransport CreateFtp(string server, string userID, string password)
        {
            FtpTransport ftp = new FtpTransport();
            ftp.Server = server;
            ftp.Username = userID;
            ftp.Password = password;
            return ftp;
        }

        /// <summary>FTPサーバのフォルダにファイルがあるか</summary>
        protected bool FindFile(string server, string dir, string userID, string password, string fileName)
        {
            // The remote path is dir + "/" + fileName, so dir "img" and name "logo.bmp" give
            // "img/logo.bmp", and a dir ending in a slash would double it.
            return CreateFtp(server, userID, password).FileIsExists(dir + "/" + fileName);
        }

        /// <summary>FTPサーバのフォルダにファイルを送る(上書き)</summary>
        protected void UploadFile(string server, string dir, string userID, string password, string fileName, string localFileName)
        {
            // The final true is the overwrite flag, matching the summary.
            CreateFtp(server, userID, password).UploadFile(localFileName, dir + "/" + fileName, true);
        }

        /// <summary>FTPサーバのフォルダからファイルを取得する</summary>
        protected bool DownloadFile(string server, string dir, string userID, string password, string fileName, string localFileName)
        {
            return CreateFtp(server, userID, password).DownloadFile(dir + "/" + fileName, localFileName);
        }

        #endregion

        #region E-USBキー

        /// <summary>
        /// E-USBキーのライセンス情報を読む
        /// </summary>
        /// <param name="eusb">読んだ情報。失敗したときは ErrorCode にメッセージコード</param>
        /// <returns>true:読めた</returns>
        protected bool CheckEUsb(out EUsb eusb)
        {
            // eusb is assigned first so the out parameter is set on every path, including the
            // catch.
            eusb = new EUsb();
            try
            {
                string keyID = NCSecurity.GetEUsbID();
                // When no key is present, EUSBKeyID keeps the value from any earlier read and is
                // not cleared.
                if (PFunc.IsEmpty(keyID))
                {
                    //CM99999 USBキーが挿入されていません。
                    eusb.ErrorCode = "CM99999";
                    return false;
                }
                eusb.KeyID = keyID;
                // Storing the ID statically lets UpdateUsbKeyCertFromServer and
                // DeleteUsbKeyCertOnWebDavServer work on the last key read, from any screen.
                EUSBKeyID = keyID;

                // ライセンス情報はキーのドライバでしか読めない
                eusb.ErrorCode = "CM99930";
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported through ErrorCode instead of propagating.
                Log.WriteExceptionLog(ex);
                eusb.ErrorCode = "CM99930";
            }
            return false;
        }

        /// <summary>
        /// 証明書ファイルからライセンス情報を読む
        /// </summary>
        /// <param name="certPath">証明書ファイル</param>
        /// <param name="keyID">証明書を適用するキーのID</param>
        /// <param name="failedReason">失敗したときのメッセージコード</param>
        /// <param name="eusb">読んだ情報</param>
        protected bool GetEUsbFromCert(string certPath, string keyID, out string failedReason, out EUsb eusb)
        {
            // Like CheckEUsb, eusb is assigned up front so every path leaves it non-null.
            eusb = new EUsb();
            string insertedID = NCSecurity.GetEUsbID();
            if (PFunc.IsEmpty(insertedID))
            {
                failedReason = "CM99999";
            }
            else if (insertedID != keyID)
            {
                // A key is inserted, but it is not the key the certificate was issued for.
                failedReason = "CM99998";
            }
            else
            {
                // 証明書は挿入されたキーで復号する
                failedReason = "CM99933";
            }
            return false;
        }

        /// <summary>
        /// ライセンス情報をE-USBキーに書き込む
        /// </summary>
        protected bool WriteDataToEUsb(EUsb eusb)
        {
            string insertedID = NCSecurity.GetEUsbID();
            if (PFunc.IsEmpty(insertedID) || insertedID != eusb.KeyID)
            {
                // With no key, the no-key code is chosen; with a different key, the mismatch code
                // is chosen.
                eusb.ErrorCode = PFunc.IsEmpty(insertedID) ? "CM99999" : "CM99998";
                return false;
            }
            // 書き込みはキーのドライバで行う
            eusb.ErrorCode = "CM99937";
            return false;
        }

        /// <summary>
        /// 証明書サーバから読み込んだキーの新しい証明書を取得し、キーを更新する
        /// </summary>
        /// <returns>1:更新した、0:更新なし、-1:エラー</returns>
        protected int UpdateUsbKeyCertFromServer()
        {
            // キーを読んでいなければ更新するものがない
            if (PFunc.IsEmpty(EUSBKeyID) || PFunc.IsEmpty(UsbKeyServerUrl))
            {
                // Zero means there is nothing to update, either because no key has been read yet
                // or because no server URL is configured.
                return 0;
            }
            try
            {
                // Certificates are kept under the startup folder, not CurrentDir; CreateDirectory
                // does nothing if the folder already exists.
                string certDir = Path.Combine(Application.StartupPath, "DataInputCert");
                Directory.CreateDirectory(certDir);
                // The local file is named after the key ID, so a download replaces an earlier
                // certificate file for the same key.
                string certPath = Path.Combine(certDir, EUSBKeyID + ".cert");
                using (WebClient wc = new WebClient())
                {
                    wc.Credentials = new NetworkCredential(UsbKeyServerUserId, UsbKeyServerPassword);
                    try
                    {
                        // The URL is plain concatenation, so UsbKeyServerUrl must end with '/': a
                        // base ending in "/certs/" and key "K1" request "/certs/K1.cert".
                        wc.DownloadFile(UsbKeyServerUrl + EUSBKeyID + ".cert", certPath);
                    }
                    catch (WebException ex)
                    {
                        // Only HTTP 404 counts as "no new certificate" and returns 0; any other
                        // web error is rethrown to the outer catch, which logs it and returns -1.
                        HttpWebResponse res = ex.Response as HttpWebResponse;
                        if (res != null && res.StatusCode == HttpStatusCode.NotFound)
                        {
                            // 新しい証明書はない
                            return 0;
                        }
                        // A bare throw keeps the original stack trace for the log.
                        throw;
                    }
                }

                string failedReason;
                EUsb eusb;
                // Because && short-circuits, the write to the key is attempted only after the
                // certificate has been read successfully.
                if (GetEUsbFromCert(certPath, EUSBKeyID, out failedReason, out eusb) && WriteDataToEUsb(eusb))
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return -1;
        }

        /// <summary>
        /// 適用済みの証明書を証明書サーバから削除する
        /// </summary>
        protected bool DeleteUsbKeyCertOnWebDavServer()
        {
            // The same guard as the update, but here the result is false rather than a count.
            if (PFunc.IsEmpty(EUSBKeyID) || PFunc.IsEmpty(UsbKeyServerUrl))
            {
                return false;
            }
            try
            {
                // Builds the same URL as the download, so this removes the file that
                // UpdateUsbKeyCertFromServer fetched.
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(UsbKeyServerUrl + EUSBKeyID + ".cert");
                req.Method = "DELETE";
                req.Credentials = new NetworkCredential(UsbKeyServerUserId, UsbKeyServerPassword);
                // GetResponse throws WebException for error statuses such as 404, so reaching true
                // means the server accepted the DELETE; the using disposes the response.
                using (req.GetResponse())
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// FTPサーバの接続先
    /// </summary>
    public class FTPServerInfo
    {
        /// <summary>サーバ(ホスト[:ポート])</summary>
        public string Server { get; set; } = "";
        /// <summary>画像フォルダ</summary>
        public string ImageDir { get; set; } = "";
        /// <summary>
        /// Login for Server; like the other properties it defaults to an empty string, so callers
        /// need no null check.
        /// </summary>
        public string UserID { get; set; } = "";
        public string Password { get; set; } = "";
    }
}
