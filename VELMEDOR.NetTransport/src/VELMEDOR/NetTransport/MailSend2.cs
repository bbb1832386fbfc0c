/*
 * Builds plain-text mail with an ISO-2022-JP subject, body and attachment names, and sends it
 * through one SmtpClient held for the life of the instance. Callers set Server, ServerPort,
 * Timeout, UseSSL and optionally Username and Password, then call Send. The string overload of
 * Send builds the message with CreateMessage and passes it to the MailMessage overload, which
 * sends it, records the outcome and disposes the message. After a send the caller reads MailError,
 * the send date and time (AD01032, AD01033) and the comma-joined attachment names (AD01034).
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Security.Cryptography.X509Certificates;
using VELMEDOR.NCFrameWork;
using System.Text;
using System.Security.Authentication;
using System.Windows.Forms;
namespace VELMEDOR.NetTransport
{
    /// <summary>
    /// メール種別を判断する
    /// </summary>
    public enum EmailType
    {
        Gmail,      // Googleドメイン
        Microsoft,  // Microsoftドメイン
        Other       // その他
    }
    public class MailSend2
    {
        private SmtpClient _smtp = null;
        private VELMEDOR.NCFrameWork.NCPublicFunction _pFunc = new VELMEDOR.NCFrameWork.NCPublicFunction();
        private string _strUserName = "";
        private string _strPassword = "";
        private bool _bIgnoreCA = false;
        private bool _bIgnoreName = false;
        private bool _bIgnoreDate = false;
        /// <summary>
        /// Last send error text; Send treats an empty value as success.
        /// </summary>
        private string _strSendMailError = "";
        private int _AD01032 = 0;
        private int _AD01033 = 0;
        private string _AD01034 = "";

        /// <summary>
        /// Starts the client with network delivery and default credentials; Send replaces these
        /// with a NetworkCredential whenever Username is set.
        /// </summary>
        public MailSend2()
        {
            if (_smtp == null)
            {
                _smtp = new SmtpClient();
                _smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                // Mono has no default (Windows) credentials and refuses true; the client then sends none.
                try { _smtp.UseDefaultCredentials = true; } catch (NotImplementedException) { }
            }
        }

        /// <summary>
        /// Never throws: if CreateMessage fails it returns null, and the overload below turns that
        /// into an error message and a false result.
        /// </summary>
        public bool Send(string strFrom, string strFriendly, string strTo, string strCC, string strSubject, string strBody, string[] strAttachs)
        {
            bool bRet = false;
            try
            {
                System.Net.Mail.MailMessage message = CreateMessage(strFrom, strFriendly, strTo, strCC, strSubject, strBody, strAttachs);
                bRet = Send(message);
            }
            catch (Exception ex)
            {
                VELMEDOR.NCFrameWork.NCLogger.GetInstance().WriteExceptionLog(ex);
            }
            return bRet;
        }
        /// <summary>
        /// The result is decided only in finally, from whether _strSendMailError is empty, so a
        /// null message or any exception gives false. The message is disposed in every case, so it
        /// cannot be sent again.
        /// </summary>
        public bool Send(System.Net.Mail.MailMessage message)
        {
            bool bRet = false;

            try
            {
                _strSendMailError = "";

                // Credentials set here stay on the client, so later sends on this instance reuse
                // them.
                if (!_pFunc.IsEmpty(_strUserName))
                {
                    _smtp.UseDefaultCredentials = false;
                    _smtp.Credentials = new NetworkCredential(_strUserName, _strPassword);
                }

                if (message != null)
                {
                    // A one-millisecond idle time lets the pooled connection close almost at once
                    // after the send instead of staying open for reuse. Mono's client has no ServicePoint
                    // and keeps no connection open.
                    try { _smtp.ServicePoint.MaxIdleTime = 1; } catch (NotImplementedException) { }
                    _smtp.Send(message);

                    // 送信日付と送信時間の取得
                    DateTime dt = DateTime.Now;
                    // Both values are formatted digits converted to int; a send at 09:05:03
                    // formats as "090503" and AD01033 becomes 90503, losing the leading zero.
                    this._AD01032 = _pFunc.ObjectToInt(dt.ToString("yyyyMMdd"));
                    this._AD01033 = _pFunc.ObjectToInt(dt.ToString("HHmmss"));
                }
                else
                {
                    _AD01034 = "";
                    _strSendMailError = "メッセージに誤りがあります。";
                }
            }
            catch (Exception ex)
            {
                _AD01034 = "";
                VELMEDOR.NCFrameWork.NCLogger.GetInstance().WriteExceptionLog(ex);
                _strSendMailError = ex.Message;
            }
            finally
            {
                // Attachment(path) opens the file, so each content stream is closed before the
                // message is disposed to release the file.
                if (message != null)
                {
                    foreach (Attachment atc in message.Attachments)
                    {
                        if (atc.ContentStream != null)
                        {
                            atc.ContentStream.Close();
                        }
                    }
                    message.Dispose();
                }

                // On failure the attachment-name list is cleared, so AD01034 is non-empty only
                // after a successful send.
                if (_pFunc.IsEmpty(_strSendMailError))
                {
                    bRet = true;
                }
                else
                {
                    this._AD01034 = "";
                    bRet = false;
                }

            }
            return bRet;
        }

        /// <summary>
        /// Returns null instead of throwing when an address or attachment step fails. strTo and
        /// strCC are each parsed as a single MailAddress, and CC is added only when non-empty.
        /// </summary>
        public System.Net.Mail.MailMessage CreateMessage(string strFrom, string strFriendly, string strTo, string strCC, string strSubject, string strBody, string[] strAttachs)
        {
            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();

            try
            {
                message.From = new MailAddress(strFrom, strFriendly);
                message.To.Add(new MailAddress(strTo));
                if (!_pFunc.IsEmpty(strCC))
                {
                    message.CC.Add(new MailAddress(strCC));
                }
                // The subject is set already encoded as an RFC 2047 B-encoded word built by
                // MyEncode, with the body encoding chosen to match.
                message.Subject = MyEncode(strSubject, Encoding.GetEncoding("iso-2022-jp"));
                message.IsBodyHtml = false;
                message.Body = strBody;
                message.BodyEncoding = System.Text.Encoding.GetEncoding("iso-2022-jp");

                _AD01034 = "";
                // Empty names and files that do not exist are skipped silently, and cnt counts
                // only attached files, so commas fall only between real names: with "a.pdf", ""
                // and "b.txt" both present, AD01034 becomes "a.pdf,b.txt".
                if (strAttachs != null)
                {
                    int cnt = 0;
                    foreach (string strFile in strAttachs)
                    {
                        if (!_pFunc.IsEmpty(strFile))
                        {
                            if (System.IO.File.Exists(strFile))
                            {
                                Attachment atc = new Attachment(strFile);
                                // Attachment names are encoded words like the subject; Name
                                // gives the file name back decoded, and that goes to AD01034.
                                atc.Name = MyEncode(System.IO.Path.GetFileName(strFile), Encoding.GetEncoding("iso-2022-jp"));
                                if (cnt == 0)
                                {
                                    _AD01034 = atc.Name;
                                }
                                else
                                {
                                    _AD01034 = _AD01034 + "," + atc.Name;
                                }
                                atc.TransferEncoding = TransferEncoding.Base64;
                                message.Attachments.Add(atc);
                                cnt++;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                VELMEDOR.NCFrameWork.NCLogger.GetInstance().WriteExceptionLog(ex);
                message = null;
            }
            return message;
        }

        /// <summary>
        /// Wraps the Base64 bytes in the encoded-word form "=?charset?B?data?=", using the
        /// encoding's BodyName as charset, e.g. "=?iso-2022-jp?B?...?=".
        /// </summary>
        private string MyEncode(string str, Encoding enc)
        {
            string s = System.Convert.ToBase64String(enc.GetBytes(str));
            return String.Format("=?{0}?B?{1}?=", enc.BodyName, s);
        }

        /// <summary>
        /// Returns only the Base64 text, without the encoded-word wrapper that MyEncode adds.
        /// </summary>
        private string MyEncode2(string str, Encoding enc)
        {
            string s = System.Convert.ToBase64String(enc.GetBytes(str));
            return s;
        }
        /// <summary>
        /// 各パラメータ
        /// </summary>
        /// 
        public string Server
        {
            get { return _smtp.Host; }
            set { _smtp.Host = value; }
        }
        public int ServerPort
        {
            get { return _smtp.Port; }
            set { _smtp.Port = value; }
        }
        public string Username
        {
            get { return _strUserName; }
            set { _strUserName = value; }
        }
        public string Password
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }
        /// <summary>
        /// The setter takes seconds and enforces a 30-second minimum, while the getter returns the
        /// client's milliseconds: setting 60 stores 60000, setting 10 stores 30000, and reading
        /// back gives those millisecond values.
        /// </summary>
        public int Timeout
        {
            get { return _smtp.Timeout; }
            set
            {
                if (value >= 30)
                {
                    _smtp.Timeout = (value * 1000);
                }
                else
                {
                    _smtp.Timeout = (30 * 1000);
                }
            }
        }
        /// <summary>
        /// Besides EnableSsl, this switches default credentials on for true and off for false; Send
        /// still overrides them when Username is set.
        /// </summary>
        public bool UseSSL
        {
            get { return _smtp.EnableSsl; }
            set
            {
                _smtp.EnableSsl = value;
                if (value == true)
                {
                    try { _smtp.UseDefaultCredentials = true; } catch (NotImplementedException) { }
                }
                else
                {
                    _smtp.UseDefaultCredentials = false;
                }
            }
        }
        /// <summary>
        /// Reads report EnableSsl, so this follows UseSSL.
        /// </summary>
        public bool UseStartTls
        {
            get
            {
                if (_smtp.EnableSsl)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
            }
        }
        /// <summary>
        /// Each assignment adds another certificate to the client's collection; earlier ones
        /// remain.
        /// </summary>
        public X509Certificate2 ClientCertificate
        {
            set
            {
                _smtp.UseDefaultCredentials = false;
                _smtp.ClientCertificates.Add(value);
            }
        }
        public bool IgnoreCA
        {
            get { return _bIgnoreCA; }
            set { _bIgnoreCA = value; }
        }
        public bool IgnoreName
        {
            get { return _bIgnoreName; }
            set { _bIgnoreName = value; }
        }
        public bool IgnoreDate
        {
            get { return _bIgnoreDate; }
            set { _bIgnoreDate = value; }
        }
        /// <summary>
        /// Empty after a successful Send; otherwise the exception message or the fixed text for a
        /// null message.
        /// </summary>
        public string MailError
        {
            get { return _strSendMailError; }
        }
        /// <summary>
        /// Set only after a successful send and not reset on failure, so after a failed Send it
        /// still holds the previous value or 0.
        /// </summary>
        public int AD01032
        {
            get { return _AD01032; }
            set { _AD01032 = value; }
        }
        public int AD01033
        {
            get { return _AD01033; }
            set { _AD01033 = value; }
        }
        public string AD01034
        {
            get { return _AD01034; }
            set { _AD01034 = value; }
        }

    }
}
