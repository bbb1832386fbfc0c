/*
 * Builds outgoing e-mail and sends it by one of three routes. The first is plain SMTP through the
 * mail library's Smtp session. The second is the Gmail API with a Google OAuth token. The third is
 * MailKit SMTP with a Microsoft OAuth token. The public Send(string...) picks the route from
 * UseOAuth and the EmailType, calls the matching builder (CreateMessage, CreateGmailMessage or
 * CreateMimeMessage), then the matching sender. Every builder and sender writes shared fields:
 * attachment names go into _AD01034, the send date and time into _AD01032/_AD01033, and the last
 * error text into _strSendMailError. A TLS validation callback decides whether to accept server
 * certificates, either through a dialog or through the Ignore flags.
 */
using System;
using System.Windows.Forms;
using System.Net.Security;
using System.Collections.Specialized;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Briderix.Mail;
using VELMEDOR.NCFrameWork;
using System.IO;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.Util.Store;
using MailMessage = Briderix.Mail.MailMessage;
using Attachment = Briderix.Mail.Attachment;
using MailAddress = System.Net.Mail.MailAddress;
using MailAddressCollection = System.Net.Mail.MailAddressCollection;

namespace VELMEDOR.NetTransport
{
    /// <summary>
    ///		MailSend の概要の説明です。
    /// </summary>
    public class MailSend
    {
        /// <summary>
        /// Helper used here for string-to-int conversion of the send date and time and for the
        /// empty-string checks that decide success.
        /// </summary>
        private NCPublicFunction _pFunc = new NCPublicFunction();

        private bool _bShowDetail;					//セキュリティのエラーを表示するかどうか
        private Smtp _smtp;

        private Briderix.Mail.MailMessage _complexParts = new Briderix.Mail.MailMessage();

        /// <summary>
        /// Only UseStartTls reads this flag, and it is set through the UseSSL setter. UseSSL must
        /// therefore be assigned before UseStartTls for encryption to be configured at all.
        /// </summary>
        private bool _bUseSSL = false;
        /// <summary>
        /// The three Ignore flags matter only when _bShowDetail is false. With the dialog enabled,
        /// the user's Yes/No answer overrides them.
        /// </summary>
        private bool _bIgnoreCA = false;
        private bool _bIgnoreName = false;
        private bool _bIgnoreDate = false;
        // 証明書をそのままインストールする
        private StringCollection AcceptedCertificates;

        private string _strSendMailError = "";  //送信エラーメッセージ
        private string _strEncoding = "UTF-8";   //文字コード

        /// <summary>
        /// After a successful send, these two hold DateTime.Now as integers: an eight-digit
        /// yyyyMMdd value and an HHmmss value. For example, 09:05:07 becomes 90507, because the
        /// leading zero is lost in the conversion.
        /// </summary>
        private int _AD01032 = 0;        //送信日
        private int _AD01033 = 0;        //送信時間
        /// <summary>
        /// Each message builder fills this with a comma-joined list of the attached file names. It
        /// is reset to empty whenever a send fails.
        /// </summary>
        private string _AD01034 = "";    //送信ファイル名

        private bool _bUseOAuth = false;    //OAuth認証
        /// <summary>
        /// Written by MicrosoftAuthorization and read by SendOutlook for the account name and
        /// access token. SendOutlook therefore depends on an earlier successful token acquisition.
        /// </summary>
        private Microsoft.Identity.Client.AuthenticationResult authResult;
        /// <summary>
        /// Passed as the login hint to the interactive Microsoft sign-in.
        /// </summary>
        private string _outlookLoginHint = "";

        /// <summary>サーバ名を取得または設定する</summary>
        public string Server
        {
            // The endpoint properties read and write the Smtp session directly. With the
            // parameterless constructor _smtp stays null, so one of the other constructors is
            // needed before using them.
            get { return _smtp.Session.RemoteEndPoint.HostNameOrAddress; }
            set { _smtp.Session.RemoteEndPoint.HostNameOrAddress = value; }
        }

        /// <summary>サーバポートを取得または設定する</summary>
        public int ServerPort
        {
            get { return _smtp.Session.RemoteEndPoint.Port; }
            set { _smtp.Session.RemoteEndPoint.Port = value; }
        }

        /// <summary>ユーザ名を取得または設定する</summary>
        public string Username
        {
            get { return _smtp.Session.Username; }
            set { _smtp.Session.Username = value; }
        }

        /// <summary>パスワードを取得または設定する</summary>
        public string Password
        {
            get { return _smtp.Session.Password; }
            set { _smtp.Session.Password = value; }
        }

        /// <summary>サーバから応答のタイムアウト（秒）を取得または設定する</summary>
        public int Timeout
        {
            // The getter returns the stored value in milliseconds, while the setter takes seconds.
            get { return _smtp.Connection.SocketOption.SendTimeout; }
            set
            {
                // Values below 30 seconds are raised to 30. Setting 10 stores 30000, and setting
                // 60 stores 60000, which the getter then returns as 60000.
                if (value >= 30)
                    _smtp.Connection.SocketOption.SendTimeout = value * 1000;
                else
                    _smtp.Connection.SocketOption.SendTimeout = 30 * 1000;
            }
        }

        /// <summary>SSL を使用するかどうかを取得または設定する</summary>
        public bool UseSSL
        {
            // Reports the session's actual encryption mode, not the _bUseSSL flag. UseSSL = true
            // reads back as false until UseStartTls has been set.
            get
            {
                if (_smtp.Session.Security.Encrypt == Encrypt.None)
                    return false;
                else
                    return true;
            }
            // Only records the wish for TLS. The session's Encrypt mode is changed by the
            // UseStartTls setter.
            set { _bUseSSL = value; }
        }

        /// <summary>STARTTLS プロトコルを採用するかどうかを取得または設定する</summary>
        public bool UseStartTls
        {
            get
            {
                // True only when TLS was requested and the session uses explicit (STARTTLS)
                // encryption. Implicit TLS reads as false.
                if (_bUseSSL)
                {
                    if (_smtp.Session.Security.Encrypt == Encrypt.Explicit)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                int nPort;
                // With TLS requested, true selects explicit STARTTLS and false selects implicit
                // TLS, pinned to TLS 1.2. Without TLS requested, the value is ignored and
                // encryption is turned off.
                if (_bUseSSL)
                {
                    // The port is read before and written back after the Encrypt assignment, so
                    // the configured port stays in force whatever that assignment does to it.
                    nPort = _smtp.Session.RemoteEndPoint.Port;
                    if(value)
                        _smtp.Session.Security.Encrypt = Encrypt.Explicit;
                    else
                        _smtp.Session.Security.Encrypt = Encrypt.Implicit;
                    _smtp.Session.RemoteEndPoint.Port = nPort;
                    // Restricts the session to TLS 1.2 on both the explicit and implicit paths.
                    _smtp.Session.Security.Protocols = System.Security.Authentication.SslProtocols.Tls12;
                }
                else
                {
                    // Same save-and-restore of the port as in the TLS branch, here around
                    // switching encryption off.
                    int x = _smtp.Session.RemoteEndPoint.Port;
                    _smtp.Session.Security.Encrypt = Encrypt.None;
                    _smtp.Session.RemoteEndPoint.Port = x;
                }
            }
        }

        /// <summary>クライアント証明書のコレクションを取得または設定する</summary>
        public X509CertificateCollection ClientCertificate
        {
            // Client certificates offered to the server. LocalCertificateSelection receives this
            // set when the server asks for one.
            get { return _smtp.Session.Security.Certificates; }
            set { _smtp.Session.Security.Certificates = value; }
        }

        /// <summary>証明書の検証が失敗した場合の警告を表示しない</summary>
        public bool IgnoreCA
        {
            get { return _bIgnoreCA; }
            set { _bIgnoreCA = value; }
        }

        /// <summary>サーバードメイン名と証明書の不一致による警告を表示しない</summary>
        public bool IgnoreName
        {
            get { return _bIgnoreName; }
            set { _bIgnoreName = value; }
        }

        /// <summary>証明書の有効期限切れ警告を表示しない</summary>
        public bool IgnoreDate
        {
            get { return _bIgnoreDate; }
            set { _bIgnoreDate = value; }
        }

        /// <summary>送信エラー時のメッセージを取得する</summary>
        public string MailError
        {
            // Empty after a successful send. Otherwise it holds a fixed failure text or the
            // message of the caught exception.
            get { return _strSendMailError; }
        }

        /// <summary>送信日を取得または設定する</summary>
        public int AD01032
        {
            get { return _AD01032; }
            set { _AD01032 = value; }
        }

        /// <summary>送信時間を取得または設定する</summary>
        public int AD01033
        {
            get { return _AD01033; }
            set { _AD01033 = value; }
        }

        /// <summary>送信ファイル名を取得または設定する</summary>
        public string AD01034
        {
            get { return _AD01034; }
            set { _AD01034 = value; }
        }

        /// <summary>
        /// OAuth認証を設定する
        /// </summary>
        public bool UseOAuth
        {
            get { return _bUseOAuth; }
            set { _bUseOAuth = value; }
        }

        public string OutlookLoginHint
        {
            get { return _outlookLoginHint; }
            set { _outlookLoginHint = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bShowDetail"></param>
        public MailSend(bool bShowDetail)
        {
            // Any exception during setup is swallowed, which can leave _smtp unset.
            try
            {
                _bShowDetail = bShowDetail;

                if (this._smtp == null)
                {
                    this._smtp = new Smtp();
                    // Sets a fixed HELO name. The port defaults to 25 and the send timeout to 30
                    // seconds, matching the lower bound the Timeout setter enforces.
                    this._smtp.HelloName = "Dormetia";
                    this._smtp.Session.RemoteEndPoint.Port = 25;
                    this._smtp.Connection.SocketOption.SendTimeout = 30000;
                    // Routes the connection log through _smtp_Trace and installs this class's
                    // certificate selection and validation callbacks.
                    this._smtp.Connection.Log += new EventHandler<DataEventArgs>(_smtp_Trace);
                    // クライアント証明書の選択コールバック
                    this._smtp.Session.Security.SelectionCallback = new LocalCertificateSelectionCallback(LocalCertificateSelection);
                    // サーバー証明書の検証コールバック
                    this._smtp.Session.Security.ValidationCallback = new RemoteCertificateValidationCallback(RemoteCertificateValidation);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strServer"></param>
        /// <param name="nServerPort"></param>
        /// <param name="strUsername"></param>
        /// <param name="strPassword"></param>
        /// <param name="bShowDetail"></param>
        public MailSend(string strServer, int nServerPort, string strUsername, string strPassword, bool bShowDetail)
        {
            try
            {
                _bShowDetail = bShowDetail;

                // Same setup as the one-argument constructor, but also takes the server, port and
                // credentials, and empties the client certificate collection.
                if (this._smtp == null)
                {
                    this._smtp = new Smtp();
                    this._smtp.HelloName = "Dormetia";
                    this._smtp.Session.RemoteEndPoint.HostNameOrAddress = strServer;
                    this._smtp.Session.RemoteEndPoint.Port = nServerPort;
                    this._smtp.Session.Username = strUsername;
                    this._smtp.Session.Password = strPassword;
                    this._smtp.Connection.SocketOption.SendTimeout = 30000;
                    this._smtp.Connection.Log += new EventHandler<DataEventArgs>(_smtp_Trace);
                    this._smtp.Session.Security.Certificates.Clear();
                    // クライアント証明書の選択コールバック
                    this._smtp.Session.Security.SelectionCallback = new LocalCertificateSelectionCallback(LocalCertificateSelection);
                    // サーバー証明書の検証コールバック
                    this._smtp.Session.Security.ValidationCallback = new RemoteCertificateValidationCallback(RemoteCertificateValidation);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MailSend()
        {
        }

        #region ==以下メソッド==
        /// <summary>
        /// メールの送受信フローのログ
        /// 送受信のデータが処理中の場合に「User State」のプロパティに値が格納されいる
        /// 処理を停止する場合は、「e.Cancel」に"true"を格納する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _smtp_Trace(object sender, DataEventArgs e)
        {
            // Only entries that carry a UserState are logged. Other connection log traffic is
            // dropped.
            if (e.UserState == null)
                return;
            //Simple Sendの場合：送信先情報が送られている時に確認できるので、ログにその情報を書き出す
            NCLogger.GetInstance().WriteInfoLog(e.Message);
        }

        /// <summary>
        /// クライアント証明書選択
        /// </summary>
        /// <param name="sender">現在このオブジェクトに使用されていない</param>
        /// <param name="targetHost">サーバのドメイン名</param>
        /// <param name="localCertificates">利用可能なクライアント証明書</param>
        /// <param name="remoteCertificate">サーバ側の証明書</param>
        /// <param name="acceptableIssuers">サーバ側で許可された CA のリスト</param>
        /// <returns>クライアント証明書</returns>
        private X509Certificate LocalCertificateSelection(
			object sender,
			string targetHost,
			X509CertificateCollection localCertificates,
			X509Certificate remoteCertificate,
			string[] acceptableIssuers)
        {
            // No client certificate is offered when the server has not presented one of its own.
            if (remoteCertificate == null)
                return null;

            // A single available certificate is returned without asking the user.
            if (localCertificates.Count == 1)
                return localCertificates[0];

            if (_bShowDetail == true)
            {
                // メッセージ
                System.Windows.Forms.MessageBox.Show("サーバーはクライアント証明書を要求しています。\r\n証明書を選択してOKを押してください。", "クライアント認証", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                // The dialog's selection is appended to the collection. A certificate is returned
                // only if the collection then holds exactly one entry, so a selection added to two
                // or more existing certificates yields null.
                CertificateListForm form = new CertificateListForm();
                form.StartPosition = FormStartPosition.CenterScreen;
                if (form.ShowDialog() == DialogResult.OK)
                    localCertificates.Add(form.SelectedCertificate);

                // Without the dialog (_bShowDetail false), zero or several certificates also yield
                // null.
                if (localCertificates.Count == 1)
                    return localCertificates[0];
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// サーバー証明書検証
        /// </summary>
        /// <param name="sender">現在このオブジェクトに使用されていない</param>
        /// <param name="remoteCertificate">サーバー側の証明書</param>
        /// <param name="chain">.NET Framework がサーバー証明書を検証するのに使用する X509Chain オブジェクト</param>
        /// <param name="sslPolicyErrors">サーバー証明書で見つかったエラー</param>
        /// <returns></returns>
        private bool RemoteCertificateValidation(
            object sender,
            X509Certificate remoteCertificate,
			X509Chain chain,
			SslPolicyErrors sslPolicyErrors)
        {
            // The accepted list is created lazily on first validation and lives for the lifetime
            // of this instance.
            if (AcceptedCertificates == null)
                // 許可された証明書コレクションの作成
                AcceptedCertificates = new StringCollection();

            // エラーがない場合
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;

            // サーバー証明書がない場合
            if (remoteCertificate == null || (sslPolicyErrors & SslPolicyErrors.RemoteCertificateNotAvailable) == SslPolicyErrors.RemoteCertificateNotAvailable)
                return false;

            // KeyCollectionには、解釈するためにチェックを含む
            if (AcceptedCertificates.Contains(remoteCertificate.GetSerialNumberString()) == true)
                return true;    // 証明書はすでに受け入れました

            // 簡易検証のフラグ終了
            bool checkok = true;
            // 設定により警告を表示しないエラーのみかどうか
            bool ignorable = true;
            // エラーメッセージ
            string message = "以下の理由によりサーバーは検証することができませんでした：";
            // Collects one line per problem found. Under the dialog it is shown after message.
            // Certificates already accepted earlier, matched by serial number, skip all of this.
            string errors = "";

            // セキュリティ証明書を受け入れることができません
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                // エラーは
                foreach (var chainStatus in chain.ChainStatus)
                {
                    // Walks each element status of the chain. An element with several flags can
                    // add several lines.
                    if (chainStatus.Status != X509ChainStatusFlags.NoError)
                    {
                        // 証明書が無効な有効期限の cほんとの日付か、またはシステムの時刻が間違っている場合
                        if ((chainStatus.Status & X509ChainStatusFlags.NotTimeValid) == X509ChainStatusFlags.NotTimeValid)
                        {
                            // An expiry problem counts as ignorable only when IgnoreDate is set.
                            errors += "\r\n    - 証明書の日付が無効です";
                            checkok = false;
                            if (!_bIgnoreDate)
                                ignorable = false;
                        }
                        //証明書の連鎖のルート機関が無効な信頼できる証明書機関上のリストである場合
                        if ((chainStatus.Status & X509ChainStatusFlags.UntrustedRoot) == X509ChainStatusFlags.UntrustedRoot)
                        {
                            // An untrusted root counts as ignorable only when IgnoreCA is set.
                            errors += "\r\n    - 証明書 CA が信頼されていません";
                            checkok = false;
                            if (!_bIgnoreCA)
                                ignorable = false;
                        }
                        //証明書チェーンにエラーがある場合
                        if (chainStatus.Status != X509ChainStatusFlags.NoError)
                        {
                            // Every non-OK element also adds this generic chain line, because the
                            // condition repeats the enclosing one. An element with only
                            // NotTimeValid therefore contributes two lines.
                            errors += "\r\n    - 証明書チェーンにエラーが含まれています";
                            checkok = false;
                            // Any flag other than NotTimeValid and UntrustedRoot makes the failure
                            // non-ignorable. For example, NotTimeValid alone with IgnoreDate set
                            // keeps ignorable true, but adding Revoked makes it false.
                            if ((chainStatus.Status & ~(X509ChainStatusFlags.NotTimeValid | X509ChainStatusFlags.UntrustedRoot)) != X509ChainStatusFlags.NoError)
                                ignorable = false;
                        }
                    }
                }
            }
            // サーバ名の不一致
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) == SslPolicyErrors.RemoteCertificateNameMismatch)
            {
                // A host-name mismatch counts as ignorable only when IgnoreName is set.
                errors += "\r\n    - 証明書の名前が無効です";
                checkok = false;
                // Example without the dialog: a name mismatch with IgnoreName set and no other
                // errors leaves checkok false but ignorable true. The check below then turns
                // checkok true and the certificate is accepted.
                if (!_bIgnoreName)
                    ignorable = false;
            }

            // チェックが失敗した場合
            if (checkok == false)
            {
                // With the dialog enabled, the user's answer alone decides, and the Ignore flags
                // are not consulted.
                if (_bShowDetail == true)
                {
                    // メッセージを追加
                    errors += "\r\n\r\nセキュリティチェックを無視しますか？";

                    // Answering Yes accepts the certificate. Answering No leaves checkok false and
                    // the TLS handshake is refused.
                    if (MessageBox.Show(message + errors, "セキュリティ警告：サーバーは検証することができませんでした", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        // チェックを無視する
                        checkok = true;
                }
                else
                    // 設定で警告を表示しないエラーのみの場合はチェックを無視する
                    checkok = ignorable;
            }

            // チェックに合格(ユーザーが無視することを選択した場合)
            if (checkok == true)
                // 証明書をコレクションに追加
                AcceptedCertificates.Add(remoteCertificate.GetSerialNumberString());

            // Every accepted certificate's serial number is remembered, so later connections from
            // this instance accept it without checks or prompts.
            return checkok;
        }

        /// <summary>
        /// 指定メール送信
        /// </summary>
        /// <param name="message">メール情報</param>
        /// <returns></returns>
        public bool Send(Briderix.Mail.MailMessage message)
        {
            bool bSendMailResult = false;

            try
            {
                _strSendMailError = "";
                // A null or zero-length message skips sending and sets a fixed error text.
                if (message != null && message.Length > 0)
                {
                    // Success is judged from the recipient list in the result, not from an
                    // exception. An empty or missing list counts as failure.
                    SmtpResult result = _smtp.Send(message);

                    //処理が失敗した場合は、戻り値のリストにレスポンス情報が含まれないためRecipientsのプロパティでエラーを判断する
                    if (result.Recipients == null || result.Recipients.Count == 0)
                    {
                        // Clears the attachment names so a failed send leaves no stale file list
                        // for the caller.
                        _AD01034 = "";
                        _strSendMailError = "メール送信失敗しました。";
                    }
                    else
                    {
                        //送信日時を取得
                        DateTime dt = DateTime.Now;
                        // Date and time are stamped only on success. On failure, the previous
                        // values of the two fields are kept.
                        _AD01032 = this._pFunc.ObjectToInt(dt.ToString("yyyyMMdd"));
                        _AD01033 = this._pFunc.ObjectToInt(dt.ToString("HHmmss"));
                    }
                }
                else
                {
                    _strSendMailError = "メッセージに誤りがあります。";
                }
            }
            catch (Exception e)
            {
                NCLogger.GetInstance().WriteExceptionLog(e);
                _strSendMailError = e.Message;
            }
            finally
            {
                try
                {
                    // Both the connection and the Smtp session are closed after every attempt.
                    // Each Send therefore opens a fresh session.
                    _smtp.Connection.Close();   //通信セッションの中止
                }
                catch { }

                // The result comes only from whether an error text was set. Any path that set one
                // returns false and clears _AD01034.
                SmtpClose();
                if (_pFunc.IsEmpty(_strSendMailError))
                    bSendMailResult = true;
                else
                {
                    _AD01034 = "";
                    bSendMailResult = false;
                }
            }
            return bSendMailResult;
        }

        /// <summary>
        /// メール送信
        /// </summary>
        /// <param name="strFrom">送信者Email</param>
        /// <param name="strFriendly">送信者名称</param>
        /// <param name="strTo">受信者MailAddress</param>
        /// <param name="strCC">CcのMailAddress</param>
        /// <param name="strSubject">件名</param>
        /// <param name="strBody">メール内容</param>
        /// <param name="strAttachs">添付ファイル</param>
        /// <returns></returns>
        public bool Send(string strFrom, string strFriendly, string strTo, string strCC, string strSubject, string strBody, string[] strAttachs,EmailType emailType)
        {
            bool bSendMailResult = false;
            try
            {

                // Without OAuth, the message is always built and sent over the Smtp session,
                // whatever the emailType is.
                if (_bUseOAuth == false)
                {
                    Briderix.Mail.MailMessage email = CreateMessage(strFrom, strFriendly, strTo, strCC, strSubject, strBody, strAttachs);
                    bSendMailResult = Send(email);
                }
                else
                {
                    // With OAuth, Gmail and Microsoft each have their own builder and sender. Any
                    // other emailType sends nothing and returns false. Exceptions are logged and
                    // also yield false, without setting MailError here.
                    if (emailType == EmailType.Gmail)
                    {
                        AE.Net.Mail.MailMessage email = CreateGmailMessage(strFrom, strFriendly, strTo, strCC, strSubject, strBody, strAttachs);
                        bSendMailResult = SendGmail(email);
                    }
                    else if (emailType == EmailType.Microsoft)
                    {
                        MimeKit.MimeMessage email = CreateMimeMessage(strFrom, strFriendly, strTo, strCC, strSubject, strBody, strAttachs);
                        bSendMailResult = SendOutlook(email);
                    }
                }
            }
            catch (Exception e)
            {
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            return bSendMailResult;
        }

        /// <summary>
        /// SmtpClose
        /// </summary>
        private void SmtpClose()
        {
            try
            {
                // Closing errors are swallowed so cleanup in Send's finally block cannot throw.
                if (_smtp != null)
                    _smtp.Close();   //通信セッションの中止
            }
            catch { }
        }

        /// <summary>
        /// メッセージ生成
        /// </summary>
        /// <param name="strFrom">送信者Email</param>
        /// <param name="strFriendly">送信者名称</param>
        /// <param name="strTo">受信者MailAddress</param>
        /// <param name="strCC">CcのMailAddress</param>
        /// <param name="strSubject">件名</param>
        /// <param name="strBody">メール内容</param>
        /// <param name="strAttachs">添付ファイル</param>
        /// <returns>
        /// MailMessage
        /// </returns>
        public Briderix.Mail.MailMessage CreateMessage(string strFrom, string strFriendly, string strTo, string strCC, string strSubject, string strBody, string[] strAttachs)
        {
            //メール文字コードの設定
            //送信文字コードの設定はメッセージ作成前に行う事
            Part.EncodingMap["default"] = System.Text.Encoding.GetEncoding(_strEncoding);

            //メッセージ作成
            Briderix.Mail.MailMessage message = new Briderix.Mail.MailMessage();
            // Any failure while building is logged and a partly built message is still returned.
            // Send then decides on it from its Length and the server's response.
            try
            {
                ((System.Collections.Generic.List<Part>)message.Parts).Clear();

                // The address with the display name is rendered to a string by System.Net.Mail. An
                // invalid sender address throws and lands in the catch.
                message.From = new MailAddress(strFrom, strFriendly).ToString();
                // To and Cc accept lists separated by ';' or ','. An empty Cc string yields an
                // empty header value.
                message.To = GetMailAddresses(strTo);
                message.Cc = GetMailAddresses(strCC);

                message.Subject = strSubject;
                message.Text = strBody;

                ((System.Collections.Generic.List<Attachment>)message.Attachments).Clear();
                _AD01034 = "";
                // Only non-empty paths that exist on disk are attached. Missing files are skipped
                // silently.
                if (strAttachs != null)
                {
                    int i = 0;
                    foreach (string strTmpName in strAttachs)
                    {
                        // The counter i counts only attached files, so a skipped first entry does
                        // not cause a leading comma.
                        if (!this._pFunc.IsEmpty(strTmpName) && File.Exists(strTmpName))
                        {
                            message.Attachments.Add(new Attachment(strTmpName));
                            // Example: "C:\a\x.pdf", an empty string and "C:\b\y.txt", both files
                            // existing, produce "x.pdf,y.txt".
                            if (i == 0)
                                _AD01034 = Path.GetFileName(strTmpName);
                            else
                                _AD01034 = _AD01034 + "," + Path.GetFileName(strTmpName);
                            i++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NCLogger.GetInstance().WriteExceptionLog(ex);
            }
            return message;
        }

        /// <summary>
        /// Builds the MimeKit message used by SendOutlook: sender, To/Cc, a subject encoded with
        /// _strEncoding, and a multipart/mixed body. The body holds a Base64 plain-text part
        /// followed by one part per existing attachment.
        /// </summary>
        private MimeKit.MimeMessage CreateMimeMessage(string strFrom,string strFriendly,string strTo,string strCC,string strSubject, string strBody,string[] strAttachs)
        {
            var message = new MimeKit.MimeMessage();
            // The same encoding is used for the subject header, the body text round-trip and the
            // attachment file names.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(_strEncoding);
            try
            {
                // Here the display name comes first and the address second, the reverse of the
                // System.Net.Mail constructor used in the other builders.
                message.From.Add(new MimeKit.MailboxAddress(strFriendly, strFrom));

                if (!_pFunc.IsEmpty(strTo))
                {
                    // ';' is normalised to ',' before splitting. MailboxAddress.Parse throws on an
                    // invalid or empty entry, and the catch then returns the message without a
                    // body.
                    strTo = strTo.Replace(";", ",");
                    foreach (string strAddress in strTo.Split(','))
                    {
                        message.To.Add(MimeKit.MailboxAddress.Parse(strAddress));
                    }
                }
                if (!_pFunc.IsEmpty(strCC))
                {
                    strCC = strCC.Replace(";", ",");
                    foreach (string strAddress in strCC.Split(','))
                    {
                        message.Cc.Add(MimeKit.MailboxAddress.Parse(strAddress));
                    }
                }

                // Sets the Subject through Headers.Replace with the configured encoding, so
                // non-ASCII subjects are encoded as header words in that character set.
                message.Headers.Replace(MimeKit.HeaderId.Subject, enc, strSubject);

                // The text is encoded and decoded with the same encoding before use, and the part
                // is sent Base64 transfer-encoded.
                var body = new MimeKit.TextPart("plain")
                {

                    Text = enc.GetString(enc.GetBytes(strBody)),
                    ContentTransferEncoding = MimeKit.ContentEncoding.Base64
                };

                // The text part is the first child, so attachments always follow the body.
                var multipart = new MimeKit.Multipart("mixed")
                {
                    body
                };

                //添付ファイル
                _AD01034 = "";
                if (strAttachs != null)
                {
                    int i = 0;
                    foreach (string strTmpName in strAttachs)
                    {
                        // Attachment filtering and the _AD01034 name list follow the same rules as
                        // CreateMessage.
                        if (!this._pFunc.IsEmpty(strTmpName) && File.Exists(strTmpName))
                        {
                            //ファイル名をエンコードしなくてはならない、そうしないと日本語が崩れてしまう
                            string fileName = Path.GetFileName(strTmpName);
                            string mimeType = MimeKit.MimeTypes.GetMimeType(strTmpName);
                            // The file name goes through the same encode/decode round-trip as the
                            // body before being set as the part's FileName.
                            byte[] uFileName = enc.GetBytes(fileName);
                            string sFileName = enc.GetString(uFileName);
                            // 添付ファイル追加
                            //MimePart はディスクリートパーツを表している
                            using (FileStream fileStream = new FileStream(strTmpName, FileMode.Open, FileAccess.Read))
                            {
                                //添付ファイルを全てメモリ展開
                                var memory = new MemoryStream();
                                // The whole file is copied into memory, so the file handle is
                                // released at the end of the using block while the content is
                                // kept.
                                fileStream.CopyTo(memory);

                                var attachment = new MimeKit.MimePart(mimeType)
                                {
                                    Content = new MimeKit.MimeContent(memory, MimeKit.ContentEncoding.Default),
                                    // 添付ファイルとして処理する
                                    ContentDisposition = new MimeKit.ContentDisposition(MimeKit.ContentDisposition.Attachment),
                                    // 添付ファイルをエンコード
                                    ContentTransferEncoding = MimeKit.ContentEncoding.Base64,
                                    // 添付されているファイル名 もしエンコードしない場合、文字化けします
                                    FileName = sFileName,
                                };

                                // Each attachment is Base64 transfer-encoded with an attachment
                                // disposition.
                                multipart.Add(attachment);
                            }

                            if (i == 0)
                                _AD01034 = Path.GetFileName(strTmpName);
                            else
                                _AD01034 = _AD01034 + "," + Path.GetFileName(strTmpName);
                            i++;
                        }
                    }
                }

                // The body is assigned only after every part is built. An exception earlier leaves
                // the message without a body.
                message.Body = multipart;
            }
            catch (Exception ex)
            {
                // Errors are logged only. The caller receives whatever part of the message was
                // built.
                NCLogger.GetInstance().WriteExceptionLog(ex);
            }
            return message;
        }

        /// <summary>
        /// Gmail送信メッセージ生成
        /// </summary>
        /// <param name="strFrom"></param>
        /// <param name="strFriendly"></param>
        /// <param name="strTo"></param>
        /// <param name="strCC"></param>
        /// <param name="strSubject"></param>
        /// <param name="strBody"></param>
        /// <param name="strAttachs"></param>
        /// <returns></returns>
        private AE.Net.Mail.MailMessage CreateGmailMessage(string strFrom, string strFriendly, string strTo, string strCC, string strSubject, string strBody, string[] strAttachs)
        {
            // Builds the message for the Gmail API path. The sender display name and the subject
            // are pre-encoded by EncodeSubject because the raw message text is sent as is.
            AE.Net.Mail.MailMessage message = new AE.Net.Mail.MailMessage();
            message.Encoding = System.Text.Encoding.GetEncoding(_strEncoding);
            try
            {
                // The display name is wrapped as an encoded word before being handed to
                // MailAddress.
                message.From = new MailAddress(strFrom, EncodeSubject(strFriendly, System.Text.Encoding.GetEncoding(_strEncoding)));
                //CCは送信先アドレスを追加する場合にはカンマ区切りで追加する。
                if (!_pFunc.IsEmpty(strTo))
                {
                    strTo = strTo.Replace(";", ",");
                    foreach (string strAddress in strTo.Split(','))
                    {
                        // Address splitting matches CreateMimeMessage. Here MailAddress throws on
                        // an invalid entry and the catch returns the message built so far.
                        message.To.Add(new MailAddress(strAddress));
                    }
                }
                if (!_pFunc.IsEmpty(strCC))
                {
                    strCC = strCC.Replace(";", ",");
                    foreach (string strAddress in strCC.Split(','))
                    {
                        message.Cc.Add(new MailAddress(strAddress));
                    }
                }
                // The subject is encoded with the same helper as the sender name.
                message.Subject = EncodeSubject(strSubject, System.Text.Encoding.GetEncoding(_strEncoding));
                message.Body = strBody;
                message.Attachments.Clear();
                _AD01034 = "";
                if (strAttachs != null)
                {
                    int i = 0;
                    foreach (string strTmpName in strAttachs)
                    {
                        if (!this._pFunc.IsEmpty(strTmpName) && File.Exists(strTmpName))
                        {
                            // The whole file is read into memory. The MIME type comes from the
                            // Windows registry through GetMimeType, not from MimeKit.
                            AE.Net.Mail.Attachment attachment = new AE.Net.Mail.Attachment(File.ReadAllBytes(strTmpName), GetMimeType(strTmpName), Path.GetFileName(strTmpName), true);
                            message.Attachments.Add(attachment);

                            if (i == 0)
                                _AD01034 = Path.GetFileName(strTmpName);
                            else
                                _AD01034 = _AD01034 + "," + Path.GetFileName(strTmpName);
                            i++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NCLogger.GetInstance().WriteExceptionLog(ex);
            }
            return message;
        }

        /// <summary>
        /// MIMEタイプを取得する
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string GetMimeType(string fileName)
        {
            // Falls back to "application/unknown" when the extension has no registry entry or the
            // entry has no "Content Type" value.
            string mime = "application/unknown";
            string ext = System.IO.Path.GetExtension(fileName).ToLower();
            // Looks up the lower-cased extension under HKEY_CLASSES_ROOT. A name without an
            // extension looks up an empty key name.
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ext);

            if (regKey != null && regKey.GetValue("Content Type") != null)
                mime = regKey.GetValue("Content Type").ToString();

            return mime;
        }

        /// <summary>
        /// 件名のエンコード処理
        /// https://developers.google.com/gmail/api/guides/sending?hl=ja
        /// </summary>
        /// <param name="subject"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        private string EncodeSubject(string subject, System.Text.Encoding encoding)
        {
            // Produces an RFC 2047 "B" encoded word. For "Hi" in UTF-8, the bytes 48 69 give
            // "SGk=", so the result is "=?utf-8?B?SGk=?=".
            string base64String = System.Convert.ToBase64String(encoding.GetBytes(subject));
            return string.Format("=?{0}?B?{1}?=", encoding.BodyName, (string)base64String);
        }

        // Base64Url エンコードする
        private string Base64UrlEncode(string input)
        {
            // Turns standard Base64 into the URL-safe form that the Gmail API's Raw field expects.
            // For "Hi?", the Base64 "SGk/" becomes "SGk_", and any '=' padding is removed.
            return System.Convert.ToBase64String(System.Text.Encoding.GetEncoding(_strEncoding).GetBytes(input)).Replace('+', '-').Replace('/', '_').Replace("=", "");
        }

        /// <summary>
        /// Returns the addresses as a single header string, which the mail library's To/Cc expect.
        /// </summary>
        private string GetMailAddresses(string addresses)
        {
            MailAddressCollection mColl = new MailAddressCollection();
            if (!this._pFunc.IsEmpty(addresses))
            {
                // Both ';' and ',' are accepted as separators. Two addresses joined by ';' come
                // back joined by ", ". An invalid entry makes MailAddress throw to the caller.
                addresses = addresses.Replace(";", ",");
                foreach (string strAddress in addresses.Split(','))
                {
                    mColl.Add(new MailAddress(strAddress));
                }
            }
            // An empty or missing input yields an empty string.
            return mColl.ToString();
        }

        /// <summary>
        /// メール暗号化
        /// </summary>
        /// <param name="message"></param>
        /// <param name="decryptingCertificate"></param>
        /// <returns></returns>
        public Briderix.Mail.MailMessage EncodeMessage(Briderix.Mail.MailMessage message, X509Certificate2Collection decryptingCertificate,bool signCert)
        {
            // Passes the message, certificates and flag to SecureDecode only when the message is
            // non-null and non-empty. Otherwise the input is returned untouched.
            if (message != null && message.Length > 0)
            {
                message.SecureDecode(decryptingCertificate, signCert);
            }
            return message;
        }
        /// <summary>
        /// Gmail送信
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool SendGmail(AE.Net.Mail.MailMessage message)
        {
            // Same success bookkeeping as Send: an empty error text means true, and any error
            // clears _AD01034.
            bool bSendMailResult = false;

            try
            {
                _strSendMailError = "";
                if (message != null)
                {
                    //gmailの認証情報(credentials.json)の読込み
                    UserCredential credential;
                    // credentials.json must sit in the application's startup folder. A missing
                    // file throws and becomes the error text.
                    using (var stream = new FileStream($@"{new DirectoryInfo(Application.StartupPath).FullName}\credentials.json", FileMode.Open, FileAccess.Read))
                    {
                        // The file token.json stores the user's access and refresh tokens, and is
                        // created automatically when the authorization flow completes for the first
                        // time.
                        // 親フォルダを指定することでtoken.jsonがない場合は作成してくれる
                        // ソリューションファイルが配置してあるフォルダへの参照
                        string credPath = $@"{Directory.GetParent(Application.StartupPath).FullName}";

                        //スコープ設定（現状の使い方を想定すると,gmail.sendで問題ない）
                        credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                            GoogleClientSecrets.FromStream(stream).Secrets,
                            new[] { GmailService.Scope.GmailSend },
                            "user",
                            CancellationToken.None,
                            new FileDataStore(credPath, true)).Result;
                    }

                    //Gmail APIへ接続
                    var service = new GmailService(new Google.Apis.Services.BaseClientService.Initializer()
                    {
                        HttpClientInitializer = credential,
                        ApplicationName = "Cloud",
                    });

                    //メールをバイト配列で取得します。
                    StringWriter writer = new StringWriter();
                    // The complete message is rendered to text, then Base64Url-encoded into the
                    // API's Raw field and sent for the authenticated account "me".
                    message.Save(writer);
                    //送信
                    if (service.Users.Messages.Send(new Google.Apis.Gmail.v1.Data.Message()
                    {
                        Raw = Base64UrlEncode(writer.ToString())
                    }, "me")
                        .Execute() != null)
                    {
                        // A non-null API response counts as success and stamps the send date and
                        // time.
                        DateTime dt = DateTime.Now;
                        _AD01032 = this._pFunc.ObjectToInt(dt.ToString("yyyyMMdd"));
                        _AD01033 = this._pFunc.ObjectToInt(dt.ToString("HHmmss"));
                    }
                    else
                    {
                        _AD01034 = "";
                        _strSendMailError = "メール送信失敗しました。";
                    }
                }
                else
                {
                    _strSendMailError = "メッセージに誤りがあります。";
                }
            }
            catch (Exception e)
            {
                NCLogger.GetInstance().WriteExceptionLog(e);
                _strSendMailError = e.Message;
            }
            finally
            {
                try
                {
                    // The Smtp session is closed here too, even though the Gmail path never uses
                    // it.
                    _smtp.Connection.Close();
                }
                catch { }

                SmtpClose();
                if (_pFunc.IsEmpty(_strSendMailError))
                    bSendMailResult = true;
                else
                {
                    _AD01034 = "";
                    bSendMailResult = false;
                }
            }
            return bSendMailResult;
        }

        #endregion


        #region ==OAuth認証==

        /// <summary>
        /// async void: errors are caught and logged here, because callers cannot await this method.
        /// On success the sign-in button is hidden and the reset button shown. Either way, a
        /// message looked up by code is displayed.
        /// </summary>
        public async void GetGoogleWebAuth(Button btnOAuth, Button btnOAuthReset, EmailType emailType)
        {
            bool bReturn = false;
            try
            {
                if (emailType == EmailType.Gmail)
                {
                    // Gmail goes through RunAsync. Every other type goes through the Microsoft
                    // flow with interactive sign-in allowed.
                    bReturn = await RunAsync();
                }
                else
                {
                    bReturn = await MicrosoftAuthorization(true);
                }
            }
            catch (Exception ex)
            {
                NCLogger.GetInstance().WriteExceptionLog(ex);
            }
            finally
            {
                // The buttons change only on success, so a failed or thrown sign-in leaves them as
                // they were.
                if (bReturn)
                {
                    btnOAuth.Visible = false;
                    btnOAuthReset.Visible = true;
                    MessageBox.Show(new ErrorMessage("CM99022").ErrorMsg, "加工帳入力システム", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(new ErrorMessage("CM99023").ErrorMsg, "加工帳入力システム", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Runs the Google sign-in that SendGmail later relies on. It stores tokens under the same
        /// key ("user") and the same folder, so SendGmail can reuse them without prompting.
        /// </summary>
        public async Task<bool> RunAsync()
        {
            bool bReturn = false;
            //gmailの認証情報(credentials.json)の読込み
            string credentialsPath	= $@"{new DirectoryInfo(Application.StartupPath).FullName}\credentials.json";
            using (FileStream stream = new FileStream(credentialsPath, FileMode.Open, FileAccess.Read))
            {
                // Tokens are stored in the parent of the startup folder, not in the startup folder
                // that holds credentials.json.
                string credPath = $@"{Directory.GetParent(Application.StartupPath).FullName}";

                // スコープ設定
                var credential = await GoogleWebAuthorizationBroker.AuthorizeAsync(
                    GoogleClientSecrets.FromStream(stream).Secrets,
                    new[] { GmailService.Scope.GmailSend },
                    "user",
                    CancellationToken.None,
                    new FileDataStore(credPath, true)
                );
                // Reports success whenever the access token is not the empty string.
                if (credential.Token.AccessToken != "")
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// マイクロソフトのアカウント認証情報を取得
        /// </summary>
        /// <param name="isFirst"></param>
        public async Task<bool> MicrosoftAuthorization(bool isFirst)
        {
            // Any failure, from a missing settings file to a failed interactive sign-in, is logged
            // and reported as false.
            try
            {
                //Microsoftの認証情報(AzureSettings.json)の読込み
                var json = File.ReadAllText(Path.Combine(Application.StartupPath, "AzureSettings.json"));
                // AzureSettings.json is read from the startup folder. The token cache file, by
                // contrast, lives in the current working directory.
                var settings = System.Text.Json.JsonSerializer.Deserialize<AzureSettings>(json);

                // JSONからJSONファイルを読み込み、SerializeMsalV3メソッドを使用してメモリにデータを格納
                string tokenCacheFilePath = Path.Combine(Environment.CurrentDirectory, "Microsoft.Identity.SaslMechanismOAuth2.Responses.TokenResponse-user");

                //認証に必要な情報一式
                var app = Microsoft.Identity.Client.PublicClientApplicationBuilder.Create(settings.ClientId)
                    .WithTenantId(settings.TenantId)
                    .WithRedirectUri(settings.RedirectUri)
                    .Build();
                //キャッシュ関連
                app.UserTokenCache.SetBeforeAccess(notificationArgs =>
                {
                    try
                    {
                        // Before each cache access, the cache is loaded from the file when it
                        // exists. A read or format error is only logged, leaving the in-memory
                        // cache unloaded.
                        if (File.Exists(tokenCacheFilePath))
                        {
                            byte[] tokenCacheData = File.ReadAllBytes(tokenCacheFilePath);
                            notificationArgs.TokenCache.DeserializeMsalV3(tokenCacheData);
                        }
                    }
                    catch (Exception e)
                    {
                        NCLogger.GetInstance().WriteExceptionLog(e);
                    }
                });
                // After the cache has been accessed, write its contents
                // キャッシュへのアクセスが終わったら、その内容を書き込む
                app.UserTokenCache.SetAfterAccess((notificationArgs) =>
                {
                    try
                    {
                        // The cache is written back only when MSAL reports a change, and it
                        // overwrites the whole file.
                        if (notificationArgs.HasStateChanged)
                        {
                            var tokenCacheData = notificationArgs.TokenCache.SerializeMsalV3();
                            File.WriteAllBytes(tokenCacheFilePath, tokenCacheData);
                        }
                    }
                    catch (Exception e)
                    {
                        NCLogger.GetInstance().WriteExceptionLog(e);
                    }
                });

                //最初からやり直し状態の場合認証を行わせるため実行
                try
                {
                    // Tries the first cached account silently first. With no accounts, the account
                    // is null and MSAL requires UI.
                    var accounts = await app.GetAccountsAsync();
                    var firstAccount = accounts.FirstOrDefault();
                    // On success, authResult holds the token that SendOutlook uses next.
                    authResult = await app.AcquireTokenSilent(settings.Scopes, firstAccount).ExecuteAsync();
                }
                catch (Microsoft.Identity.Client.MsalUiRequiredException)
                {
                    // When UI is required, isFirst chooses between opening the interactive sign-in
                    // and returning false without touching authResult.
                    if (isFirst)
                        authResult = await app.AcquireTokenInteractive(settings.Scopes)
                        .WithLoginHint(_outlookLoginHint)//再々認証の際にログイン済みの環境だと別アドレスで試行できない
                        .ExecuteAsync();
                    else
                        return false;
                }
                // Other MSAL exceptions escape this inner block and reach the outer catch, which
                // returns false.
                return true;
            }
            catch (Exception ex)
            {
                NCLogger.GetInstance().WriteExceptionLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Sends the MimeKit message over MailKit SMTP with OAuth2. It proceeds only when the
        /// Microsoft token cache file exists in the current directory, and it uses the silent-only
        /// token refresh.
        /// </summary>
        private bool SendOutlook(MimeKit.MimeMessage message)
        {
            bool bSendMailResult = false;
            try
            {
                _strSendMailError = "";
                if (message != null)
                {
                    // 認証に必要な情報一式を取得
                    if (System.IO.File.Exists(System.IO.Path.Combine(Environment.CurrentDirectory, "Microsoft.Identity.SaslMechanismOAuth2.Responses.TokenResponse-user")))
                    {

                        //認証情報を取得（通常はブラウザが立ち上がってっ認証をおこなう
                        //資格情報が保存されているキャッシュのパスが同じならWindowsを再起動してもブラウザを立ち上げなくても
                        //以後自動で認証される
                        MicrosoftAuthorization(false).GetAwaiter().GetResult();
                        // The return value of the silent refresh is not checked. If it fails,
                        // authResult keeps whatever an earlier call stored, and a null authResult
                        // makes the authentication step below throw into the catch.
                        using (var smtpClient = new MailKit.Net.Smtp.SmtpClient())
                        {

                            // Timeout is passed in the milliseconds that the getter returns.
                            smtpClient.Timeout = Timeout;

                            MailKit.Security.SecureSocketOptions SS;
                            // STARTTLS is chosen only when UseSSL and UseStartTls both left the
                            // session in explicit mode. Otherwise MailKit picks the mode
                            // automatically. The connection always uses port 587 rather than
                            // ServerPort.
                            if (UseStartTls == true)
                            {
                                SS = MailKit.Security.SecureSocketOptions.StartTls;
                            }
                            else
                            {
                                SS = MailKit.Security.SecureSocketOptions.Auto;
                            }
                            //SMTPサーバーへの接続
                            smtpClient.Connect(Server, 587, SS);

                            //OAuth認証を適用
                            // ユーザ名、アクセストークン、認証結果に記載された値を認証で使用
                            // アクセストークンは有効期限がある
                            var oauth2 = new MailKit.Security.SaslMechanismOAuth2(authResult.Account.Username, authResult.AccessToken);
                            // The SASL OAuth2 login uses the account name and access token from
                            // authResult.
                            smtpClient.Authenticate(oauth2);

                            //mimemessage objectとclientオブジェクトをメール送信メソッドに渡す
                            smtpClient.Send(message);

                            // Disconnecting with true sends QUIT before closing. Only then are the
                            // date and time stamped.
                            smtpClient.Disconnect(true);

                            //送信日時を取得
                            DateTime dt = DateTime.Now;
                            _AD01032 = this._pFunc.ObjectToInt(dt.ToString("yyyyMMdd"));
                            _AD01033 = this._pFunc.ObjectToInt(dt.ToString("HHmmss"));
                        }
                    }
                    else
                    {
                        // A missing token cache file counts as a failure without any connection
                        // attempt.
                        _strSendMailError = "メール送信失敗しました。";
                    }
                }
                else
                {
                    _strSendMailError = "メッセージに誤りがあります。";
                }
            }
            catch (Exception e)
            {
                NCLogger.GetInstance().WriteExceptionLog(e);
                _strSendMailError = e.Message;
            }
            finally
            {
                // Unlike Send and SendGmail, the Smtp session is not touched here, because this
                // path uses its own MailKit client.
                if (_pFunc.IsEmpty(_strSendMailError))
                    bSendMailResult = true;
                else
                {
                    _AD01034 = "";
                    bSendMailResult = false;
                }
            }
            return bSendMailResult;
        }
        #endregion
    }
}
