/*
 * Downloads every message from a POP3 mailbox and turns each one into a MailMessage, optionally
 * writing attachments, body text and an .eml copy to local folders. Server, port and credentials
 * stay in fields and are copied into the shared Pop session only inside GetMessages. Timeout,
 * UseStartTls and ClientCertificate, by contrast, write to that session as soon as they are
 * assigned. UseSSL only records a flag that UseStartTls reads, so UseSSL must be set before
 * UseStartTls. During TLS the certificate callbacks may open Windows Forms dialogs.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Briderix.Mail;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NetTransport
{
    /// <summary>
    /// POP3 郵件接收
    /// </summary>
    public class MailReceive
    {
        /// <summary>
        /// POP3 物件
        /// </summary>
        private Pop _pop;

        #region "類別變數定義"
        /// <summary>
        /// DllHelper.NCPublicFunction class variable
        /// </summary>
        private NCPublicFunction _pFunc = new NCPublicFunction();
        
        /// <summary>
        /// POP3 服務器
        /// </summary>
        private string _strServer = "";
        /// <summary>
        /// POP3 端口(110、995) 
        /// </summary>
        private int _nServerPort = 110;
        /// <summary>
        /// 邮箱用户名
        /// </summary>
        private string _strUsername = "";
        /// <summary>
        /// password
        /// </summary>
        private string _strPassword = "";
        /// <summary>
        /// 使用SSL加密傳輸協定
        /// </summary>
        private Boolean _bUseSSL = false;
        /// <summary>
        /// 忽視CA認證結果
        /// </summary>
        private Boolean _bIgnoreCA = false;
        /// <summary>
        /// 忽視SSL認證
        /// </summary>
        private Boolean _bIgnoreName = false;
        /// <summary>
        /// 忽視日期認證結果
        /// </summary>
        private Boolean _bIgnoreDate = false;
        /// <summary>
        /// 郵件內容存成附件
        /// </summary>
        private Boolean _bBodyToAttachedFile = false;
        /// <summary>
        /// 自動刪除郵件  
        /// </summary>
        private Boolean _bAutoDelete = false;

        //for valid illegal char in file name
        private const String INVALID_FILEPATH = "[\\/:*?\"<>|\t\r\n]";
        /// <summary>
        /// Holds the serial numbers of server certificates accepted so far and is created on first
        /// validation. A serial listed here lets later connections through this instance skip every
        /// check.
        /// </summary>
        private StringCollection AcceptedCertificates;
        #endregion

        /// <summary>
        /// POP3 服務器
        /// </summary>
        public String Server
        {
            get
            {
                return _strServer;
            }
            set
            {
                _strServer = value;
            }
        }

        /// <summary>
        /// POP3 端口(110、995) 
        /// </summary>
        public int ServerPort
        {
            get
            {
                return _nServerPort;
            }
            set
            {
                _nServerPort = value;
            }
        }

        /// <summary>
        /// 邮箱用户名
        /// </summary>
        public string Username
        {
            get
            {
                return _strUsername;
            }
            set
            {
                _strUsername = value;
            }
        }

        /// <summary>
        /// password
        /// </summary>
        public string Password
        {
            get
            {
                return _strPassword;
            }
            set
            {
                _strPassword = value;
            }
        }

        /// <summary>
        /// RECEIVE TIMEOUT
        /// </summary>
        public int Timeout
        {
            get
            {
                return _pop.Connection.SocketOption.ReceiveTimeout;
            }
            set
            {
                // Input is in seconds, with a floor of 30. Assigning 10 stores 30000 ms and
                // assigning 60 stores 60000 ms, and the getter returns milliseconds.
                if (value >= 30)
                    _pop.Connection.SocketOption.ReceiveTimeout = value * 1000;
                else
                    _pop.Connection.SocketOption.ReceiveTimeout = 30 * 1000;
            }
        }

        /// <summary>
        /// 自動刪除郵件
        /// </summary>
        public Boolean AutoDelete
        {
            set
            {
                // GetMessages copies this onto the Deleted flag of every message it reads.
                _bAutoDelete = value;
            }
            get
            {
                return _bAutoDelete;
            }
        }
        //New Add 2013-07-09
        /// <summary>
        /// 使用SSL加密傳輸協定
        /// </summary>
        public Boolean UseSSL
        {
            get
            {
                // This reflects the session's actual encryption mode, not the _bUseSSL flag.
                // Setting UseSSL alone does not change what it returns until UseStartTls is
                // assigned.
                if (_pop.Session.Security.Encrypt == Encrypt.None)
                    return false;
                else
                    return true;
            }
            set
            {
                _bUseSSL = value;
            }
        }

        //New Add 2013-07-09
        /// <summary>
        /// 使用STARTTLS
        /// </summary>
        public Boolean UseStartTls
        {
            get
            {
                // True only when the flag is set and the session is in Explicit mode.
                if (_bUseSSL)
                {
                    if (_pop.Session.Security.Encrypt == Briderix.Mail.Encrypt.Explicit)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            set
            {
                // The encryption mode is decided here from the flag that UseSSL left. With the
                // flag off, Encrypt.None is forced whatever value is passed. With it on, true
                // selects Explicit (STARTTLS after connect) and false selects Implicit (TLS from
                // the start).
                if (_bUseSSL)
                {
                    if (value)
                        _pop.Session.Security.Encrypt = Briderix.Mail.Encrypt.Explicit;
                    else
                        _pop.Session.Security.Encrypt = Briderix.Mail.Encrypt.Implicit;
                }
                else
                    _pop.Session.Security.Encrypt = Briderix.Mail.Encrypt.None;
            }
        }

        /// <summary>
        /// Client certificate
        /// </summary>
        public X509CertificateCollection ClientCertificate
        {
            set
            {
                _pop.Session.Security.Certificates = value;
            }
            get
            {
                return _pop.Session.Security.Certificates;
            }
        }

        //New Add 2013-07-26
        /// <summary>
        /// 忽視CA認證結果
        /// </summary>
        public Boolean IgnoreCA
        {
            get
            {
                return this._bIgnoreCA;
            }
            set
            {
                this._bIgnoreCA = value;
            }
        }

        //New Add 2013-07-26        
        /// <summary>
        /// 忽視SSL認證
        /// </summary>
        public Boolean IgnoreName
        {
            get
            {
                return this._bIgnoreName;
            }
            set
            {
                this._bIgnoreName = value;
            }
        }

        //New Add 2013-07-26
        /// <summary>
        /// 忽視日期認證結果
        /// </summary>
        public Boolean IgnoreDate
        {
            get
            {
                return this._bIgnoreDate;
            }
            set
            {
                this._bIgnoreDate = value;
            }
        }

        //New Add 2013-07-30
        /// <summary>
        /// 郵件內容存成附件
        /// </summary>
        public Boolean BodyToAttachedFile
        {
            // Switches GetMessages between two modes. One returns the body in Body and saves
            // attachments; the other writes the body to a .qr file and skips the message's
            // attachments.
            get
            {
                return this._bBodyToAttachedFile;
            }
            set
            {
                this._bBodyToAttachedFile = value;
            }
        }


        /// <summary>
        /// constructor
        /// </summary>
        public MailReceive()
        {
            // _pop is always null in a new instance, so this setup runs once. It calls
            // Authenticate(true, true) on the fresh client, sets a 30-second receive timeout and
            // attaches the two certificate callbacks. A failure is logged rather than thrown.
            try
            {
                if (_pop == null)
                {
                    _pop = new Briderix.Mail.Pop();
                    _pop.Authenticate(true, true);
                    _pop.Connection.SocketOption.ReceiveTimeout = 30 * 1000;
                    // These callbacks run during TLS negotiation and may show dialogs, so
                    // connecting can wait on the user.
                    _pop.Session.Security.SelectionCallback = LocalCertificateSelection;
                    _pop.Session.Security.ValidationCallback = RemoteCertificateValidation;
                }
            }
            catch (Exception e)
            {
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public MailReceive(String strServer, int nServerPort, String strUsername, String strPassword)
        {
            // This is the same setup as the parameterless constructor, done after the connection
            // settings are stored. Those settings reach the session only when GetMessages runs.
            try
            {
                _strServer = strServer;
                _nServerPort = nServerPort;
                _strUsername = strUsername;
                _strPassword = strPassword;

                if (_pop == null)
                {
                    _pop = new Briderix.Mail.Pop();
                    _pop.Authenticate(true, true);
                    _pop.Connection.SocketOption.ReceiveTimeout = 30 * 1000;
                    _pop.Session.Security.SelectionCallback = LocalCertificateSelection;
                    _pop.Session.Security.ValidationCallback = RemoteCertificateValidation;
                }
            }
            catch (Exception e)
            {
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
        }

        /// <summary>
        /// Local Certificate Selection
        /// </summary>
        X509Certificate LocalCertificateSelection(object sender,
            string targetHost, X509CertificateCollection localCertificates,
            X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            // Chooses the client certificate for TLS. No certificate is offered when the server
            // presents none, and a single local certificate is used without asking.
            if (remoteCertificate == null) return null;
            if (localCertificates.Count == 1) return localCertificates[0];
            //Add 認證畫面修正
            CertificateListForm frm = new CertificateListForm();
            frm.StartPosition = FormStartPosition.CenterScreen;
            // Otherwise the user picks a certificate in CertificateListForm, and on OK it is added
            // to the collection. It is returned only if that leaves exactly one entry: from an
            // empty collection a pick gives one entry and is returned, while from two a pick gives
            // three and null is returned, as it is on Cancel.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                localCertificates.Add(frm.SelectedCertificate);
            }
            if (localCertificates.Count == 1) return localCertificates[0];
            return null;
        }

        /// <summary>
        /// Remote Certificate Validation
        /// </summary>
        private Boolean RemoteCertificateValidation(object sender,
            System.Security.Cryptography.X509Certificates.X509Certificate remoteCertificate,
            System.Security.Cryptography.X509Certificates.X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            if (AcceptedCertificates == null) {
                AcceptedCertificates = new StringCollection();
            }

            // A certificate with no policy errors is accepted at once. One whose serial was
            // accepted earlier in this instance is accepted without any checks or prompt.
            if (sslPolicyErrors == SslPolicyErrors.None) return true;
            if (AcceptedCertificates.Contains(remoteCertificate.GetSerialNumberString())) return true;

            // result starts true, and only the chain-error and name-mismatch branches clear it.
            // Any other policy flag leaves it true, so the certificate is accepted without a
            // prompt and its serial recorded.
            Boolean result = true;
            // Serious problem
            String title = "以下の理由によりサーバーは検証することができませんでした：";
            String reason = "";
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                // Serious problem
                foreach (System.Security.Cryptography.X509Certificates.X509ChainStatus pStatus in chain.ChainStatus)
                {
                    // Each status other than NoError adds reason lines: a date line for
                    // NotTimeValid, a CA line for UntrustedRoot, and in every case the generic
                    // chain-error line, because the third test matches the outer one. A
                    // NotTimeValid status therefore contributes two lines.
                    if (pStatus.Status != System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.NoError)
                    {
                        if ((pStatus.Status & System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.NotTimeValid) == System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.NotTimeValid)
                        {
                            reason += "\r\n" + "    - 証明書の日付が無効です";
                            result = false;
                        }

                        if ((pStatus.Status & System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.UntrustedRoot) == System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.UntrustedRoot)
                        {
                            reason += "\r\n" + "    - 証明書 CA が信頼されていません";
                            result = false;
                        }

                        if (pStatus.Status != System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.NoError)
                        {
                            reason += "\r\n" + "    - 証明書チェーンにエラーが含まれています";
                            result = false;
                        }
                    }
                }
            }
            // A name mismatch adds its own line, independently of any chain errors already listed.
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) == SslPolicyErrors.RemoteCertificateNameMismatch)
            {
                // Serious problem
                reason += "\r\n" + "    - 証明書の名前が無効です";
                result = false;
            }

            // When any reason was found, all of them are shown in one Yes/No warning box, and Yes
            // overrides the failure.
            if (!result)
            {
                reason += "\r\n\r\nセキュリティチェックを無視しますか？";

                if (MessageBox.Show(title + reason, "セキュリティ警告：サーバーは検証することができませんでした", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    result = true;
                }
            }

            // A certificate that passed the checked errors or was overridden by the user has its
            // serial recorded, so later validations in this instance skip the checks and the
            // dialog.
            if (result)
            {
                AcceptedCertificates.Add(remoteCertificate.GetSerialNumberString());
            }

            return result;
        }
        #region "Class Method"

        #region "private Method"        
        /// <summary>
        /// 将信息写入文件
        /// </summary>
        /// <param name="strFileName">文件路径</param>
        /// <param name="strFrom">首行写入的送件者</param>
        /// <param name="strContent">文件内容</param>
        private void WriteFile(String strFileName, String strFrom, String strContent)
        {
            StreamWriter strWriter = null;

            try
            {
                // Creates or overwrites the file, since append is false, using Shift_JIS encoding.
                // The sender line is written first only when strFrom is non-empty, then strContent
                // follows with no trailing newline.
                strWriter = new StreamWriter(strFileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
                if (strWriter != null)
                {
                    if (!_pFunc.IsEmpty(strFrom))
                        strWriter.WriteLine(strFrom);
                    strWriter.Write(strContent);
                    strWriter.Flush();
                }
            }
            catch (Exception e)
            {
                // Errors are logged together with the file name and not rethrown, so callers carry
                // on as if the file had been written.
                NCLogger.GetInstance().WriteExceptionLog(e);
                NCLogger.GetInstance().WriteInfoLog(strFileName);
            }
            finally
            {
                // Closing in finally releases the file handle even when a write fails.
                if (strWriter != null)
                    strWriter.Close();
            }
        }
        #endregion

        /// <summary>
        /// 取得郵件
        /// </summary>
        /// <param name="strAttachSavePath">存放郵件附件的路徑.附件檔名格式:"原檔名_MMddHHmmssfff.副檔名"</param>
        /// <param name="bSaveToLocal">是否要將郵件資料存到本端,目錄:程式目錄\Mail\日期(yyyyMMdd)\郵件ID\Mail.eml</param>
        /// <returns></returns>
        public MailMessage[] GetMessages(String strAttachSavePath, Boolean bSaveToLocal)
        {
            // This stays null if anything fails before the mailbox is read. Once the array is
            // allocated, slots not reached before an exception stay null in what is returned.
            MailMessage[] mailMessages = null;

            try
            {
                String strFilename = "";
                String strAttachFile = "";
                String strNewFileName = "";
                String strFullNewFileName = "";
                String strFileExt = "";

                //Attachment folder
                String strFilePath = strAttachSavePath;
                // With no path given, attachments go to an Attach folder under the application's
                // startup directory, which is created when missing.
                if (_pFunc.IsEmpty(strFilePath))
                    strFilePath = Application.StartupPath + @"\Attach";

                if (!Directory.Exists(strFilePath))
                {
                    Directory.CreateDirectory(strFilePath);
                }

                //原本將連線參數移至Connect後面,會產生錯誤,原因不明, Modify at 2015-02-15
                _pop.Session.RemoteEndPoint.HostNameOrAddress = _strServer;
                _pop.Session.RemoteEndPoint.Port = _nServerPort;
                _pop.Session.Username = _strUsername;
                _pop.Session.Password = _strPassword;
                // This is set on the Attachment type itself, so it applies to every attachment the
                // library handles, not only this mailbox's.
                Attachment.DecodeToMemory = true;

                //原本將_pop.Connect()移到_pop.Close()後面,會產生錯誤,原因不明, Modify at 2017-05-10
                
                _pop.Connect();
                // Authentication follows the connect, using the session fields assigned above.
                _pop.Authenticate(true, true);

                //開啟郵件收件夾    
                if (_pop.Messages != null)
                {
                    // The array is sized to the message count and filled in order through nCount,
                    // so index n holds the n-th message of _pop.Messages.
                    mailMessages = new MailMessage[_pop.Messages.Count];
                    int nCount = 0;
                    //讀取郵件數據 
                    foreach (PopMessage pm in _pop.Messages)
                    {
                        // Each message is fetched with Get before its fields are read. Deleted is
                        // set from AutoDelete for every message, so with AutoDelete on, every
                        // message read is marked.
                        pm.Get();
                        pm.Deleted = _bAutoDelete;
                        MailMessage pMessages = new MailMessage();                        
                        pMessages.MailID = pm.Uid;
                        pMessages.From = pm.Message.From.ToString();
                        pMessages.To = pm.Message.To.ToString();
                        pMessages.CC = pm.Message.Cc.ToString();
                        pMessages.Subject = pm.Message.Subject;
                        //郵件內容存成附件
                        if (_bBodyToAttachedFile)
                        {
                            // In this mode Body stays empty. Two files sharing one stem (the
                            // sanitized sender plus an MMddHHmmssfff timestamp) are written: a
                            // .din holding only the sender line and a .qr holding the body text.
                            // Attachments carries just the .qr path.
                            pMessages.Body = "";

                            //Format : [Sender's Email]_[MMddHHmmssfff]
                            String strDate = DateTime.Now.ToString("MMddHHmmssfff");
                            // Every character matched by INVALID_FILEPATH becomes '-'. The doubled
                            // backslash reaches the regex as an escape for '/', so the class
                            // matches / : * ? " < > | tab CR LF; for example, "Sender <box>"
                            // becomes "Sender -box-".
                            String sFilename = pMessages.From;
                            //處理檔名中的非法或者不允許的字符. 各地域允許的字符可能不同
                            sFilename = Regex.Replace(sFilename, INVALID_FILEPATH, "-");
    
                            strAttachFile = string.Format(@"{0}\{1}_{2}.din", strFilePath, sFilename, strDate);
                            WriteFile(strAttachFile, pm.Message.From.ToString(), "");
                            strFilename = string.Format(@"{0}\{1}_{2}.qr", strFilePath, sFilename, strDate);
                            WriteFile(strFilename, "", pm.Message.Text);

                            pMessages.Attachments = new String[1];
                            pMessages.Attachments[0] = strFilename;
                        }
                        else
                        {
                            pMessages.Body = pm.Message.Text;
                        }
                        // ToLongDateString keeps only the date and formats it by the current
                        // culture.
                        pMessages.CreateDate = pm.Message.Date.ToLongDateString();

                        //如果郵件內容有包含附檔
                        if (!_bBodyToAttachedFile)
                        {
                            // Attachments are saved only outside BodyToAttachedFile mode. A null
                            // collection leaves Attachments null, and an empty one gives an empty
                            // array.
                            if (pm.Message.Attachments != null)
                            {
                                pMessages.Attachments = new String[pm.Message.Attachments.Count];
                                //取得郵件附檔
                                int nAttachCount = 0;
                                foreach (Attachment attach in pm.Message.Attachments)
                                {
                                    try
                                    {
                                        // Each attachment gets its own timestamp. For
                                        // "report.pdf", FileInfo supplies the extension ".pdf" and
                                        // the name is cut at the last dot to the stem "report".
                                        String strDate = DateTime.Now.ToString("MMddHHmmssfff");
                                        String strFile = attach.FileName;
                                        //處理檔名中的非法或者不允許的字符. 各地域允許的字符可能不同
                                        strFile = Regex.Replace(strFile, INVALID_FILEPATH, "-");
                                        //取得附檔檔名
                                        FileInfo fsInfo = new FileInfo(strFile);
                                        strFileExt = fsInfo.Extension;
                                        
                                        int i = strFile.LastIndexOf(".");
                                        if (i >= 0)
                                        {
                                            strFile = strFile.Substring(0, i);
                                        }                                        

                                        //新增檔名轉為:目錄\郵件附檔名稱_取得附檔時間.din
                                        strAttachFile = string.Format(@"{0}\{1}_{2}.din", strFilePath, strFile, strDate);
                                        // A companion file stem_timestamp.din is written with the
                                        // sender line. Because this branch runs only when
                                        // BodyToAttachedFile is false, the body text is always
                                        // written as well.
                                        if (_bBodyToAttachedFile)
                                            WriteFile(strAttachFile, pm.Message.From.ToString(), "");
                                        else
                                            WriteFile(strAttachFile, pm.Message.From.ToString(), pm.Message.Text);

                                        //取得附件內容並存到路徑中
                                        strNewFileName = strFile + "_" + strDate + strFileExt;
                                        // The attachment content goes to stem_timestamp.ext in the
                                        // same folder, for example report_[timestamp].pdf.
                                        strFullNewFileName = string.Format(@"{0}\{1}", strFilePath, strNewFileName);
                                        
                                        //回傳附檔檔名
                                        try
                                        {
                                            using (FileStream fs = new FileStream(strFullNewFileName, FileMode.Create))
                                            {
                                                attach.GetContentStream().CopyTo(fs);
                                            }
                                            // After a successful save, the value is replaced by
                                            // the ContentDisposition file name, so Attachments
                                            // holds that name. If saving throws, the saved-file
                                            // path is kept instead.
                                            strFullNewFileName = attach.ContentDisposition.FileName;
                                        }
                                        catch (Exception e)
                                        {
                                            NCLogger.GetInstance().WriteExceptionLog(e);
                                            NCLogger.GetInstance().WriteInfoLog(strFullNewFileName);
                                        }
                                        // Slots are filled through nAttachCount, which advances
                                        // only when no exception escapes. A failing attachment
                                        // leaves its slot unfilled and later ones shift up, so the
                                        // array can end with nulls.
                                        pMessages.Attachments[nAttachCount] = strFullNewFileName;
                                        nAttachCount++;
                                    }
                                    catch (Exception e)
                                    {
                                        NCLogger.GetInstance().WriteExceptionLog(e);
                                        NCLogger.GetInstance().WriteInfoLog(attach.FileName);
                                    }
                                }
                            }
                        }
                        // The message is stored before the optional local save, so a failure while
                        // saving does not drop it from the results.
                        mailMessages[nCount] = pMessages;

                        //郵件存到本地
                        if (bSaveToLocal)
                        {
                            try
                            {
                                //處理郵件ID中不允許作為目錄名稱的字符
                                String sMailDir = Regex.Replace(pMessages.MailID ?? "", INVALID_FILEPATH, "-");
                                // After sanitizing, an id made only of dots, such as "..", becomes
                                // "--", so it cannot name the current or parent folder. An empty
                                // or null id gives an empty folder name, and Mail.eml lands in the
                                // date folder itself.
                                if (sMailDir.Length > 0 && sMailDir.Trim('.').Length == 0)
                                    sMailDir = sMailDir.Replace('.', '-');
                                // Copies go under [startup]\Mail\[yyyyMMdd]\[id]\Mail.eml using
                                // today's local date. Saving errors are logged for each message
                                // and the loop continues.
                                String sMailPath = String.Format("{0}\\Mail\\{1}\\{2}", Application.StartupPath, DateTime.Today.ToString("yyyyMMdd"), sMailDir);
                                if (!Directory.Exists(sMailPath))
                                {
                                    Directory.CreateDirectory(sMailPath);
                                }
                                strFilename = string.Format(@"{0}\Mail.eml", sMailPath);
                                pm.Message.Save(strFilename);
                            }
                            catch (Exception e)
                            {
                                NCLogger.GetInstance().WriteExceptionLog(e);
                            }
                        }
                        
                        nCount = nCount + 1;
                    }
                }
            }
            catch (Exception e)
            {
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            finally
            {
                // The POP session is closed in every case, including after a failed connect, and
                // the same Pop instance serves later calls.
                if (_pop != null)
                    _pop.Close();
            }
            // Returns null on an early failure; otherwise returns one element per message, with
            // null left in any slot that was not reached.
            return mailMessages;
        }
        #endregion
    }
}
