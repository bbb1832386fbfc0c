/*
 * Wraps a Briderix FTP client so that each public operation runs as its own session. The
 * properties write straight into the client's Session and Connection settings, so they must be
 * assigned before an operation is called. Each operation method calls Login to connect,
 * authenticate and switch to binary mode, makes one or a few library calls, and then closes the
 * connection in a finally block. Results come back as a Boolean or a null array rather than as
 * exceptions, and failures go to the NCLogger singleton. UploadFile calls MakeDir first, so one
 * upload opens two connections in turn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VELMEDOR.NCFrameWork;
using Briderix.Ftp;
using System.IO;

namespace VELMEDOR.NetTransport
{
    /// <summary>
    /// FTP 操作類別
    /// </summary>
    public class FtpTransport
    {
        /// <summary>
        /// FTP
        /// </summary>
        private Briderix.Ftp.Ftp _ftp;

        #region "類別變數定義"
        /// <summary>
        /// DllHelper.NCPublicFunction class variable
        /// </summary>
        private NCPublicFunction _pFunc = new NCPublicFunction();
        #endregion

        /// <summary>
        /// FTP 被動模式
        /// </summary>
        public bool Passive
        {
            get
            {
                // Reports true only when the session uses the Pasv data connection type; any other
                // type reads as false.
                if (_ftp.Session.ConnectType == Briderix.Ftp.DataConnectType.Pasv)
                    return true;
                else
                    return false;
            }
            set
            {
                // True selects passive (PASV) data connections and false selects active (PORT)
                // ones, so these two types are the only ones this setter can produce.
                if (value)
                    _ftp.Session.ConnectType = Briderix.Ftp.DataConnectType.Pasv;
                else
                    _ftp.Session.ConnectType = Briderix.Ftp.DataConnectType.Port;
            }
        }

        /// <summary>
        /// FTP 伺服器
        /// </summary>
        public String Server
        {
            get
            {
                return _ftp.Session.RemoteEndPoint.HostNameOrAddress;
            }
            set
            {
                // A value that IsEmpty reports as empty leaves the endpoint unchanged. Text with a
                // colon is split there: for "host:2121" the host becomes "host", and "2121" is
                // converted to the port with 21 given to StringToInt as the default. Text without
                // a colon sets only the host and keeps the current port.
                if (!_pFunc.IsEmpty(value))
                {
                    int idx = value.IndexOf(":");
                    if (idx >= 0)
                    {
                        _ftp.Session.RemoteEndPoint.HostNameOrAddress = _pFunc.SubString(value, 0, idx);
                        _ftp.Session.RemoteEndPoint.Port = _pFunc.StringToInt(_pFunc.SubString(value, idx + 1, -1), 21);
                    }
                    else
                        _ftp.Session.RemoteEndPoint.HostNameOrAddress = value;
                }
            }
        }

        /// <summary>
        /// FTP 連線通訊埠
        /// </summary>
        public int ServerPort
        {
            get
            {
                return _ftp.Session.RemoteEndPoint.Port;
            }
            set
            {
                // This overrides any port taken from Server, so whichever of the two is assigned
                // last wins.
                _ftp.Session.RemoteEndPoint.Port = value;
            }
        }

        /// <summary>
        /// FTP 使用者名稱
        /// </summary>
        public String Username
        {
            get
            {
                return _ftp.Session.Username;
            }
            set
            {
                _ftp.Session.Username = value;
            }
        }

        /// <summary>
        /// FTP 密碼
        /// </summary>
        public String Password
        {
            get
            {
                return _ftp.Session.Password;
            }
            set
            {
                _ftp.Session.Password = value;
            }
        }

        /// <summary>
        /// FTP 最大傳輸速率
        /// </summary>
        public int MaxTransferRate
        {
            get
            {
                return _ftp.Session.MaxRate;
            }
            set
            {
                // The setter scales by 1024 before storing, so assigning 10 stores 10240 in
                // MaxRate. The getter returns the stored figure unscaled, so reading it back gives
                // 10240.
                _ftp.Session.MaxRate = value * 1024;
            }
        }

        /// <summary>
        /// RECEIVE TIMEOUT
        /// </summary>
        public int Timeout
        {
            get
            {
                return _ftp.Connection.SocketOption.ReceiveTimeout;
            }
            set
            {
                // Input is in seconds and is stored in milliseconds: assigning 60 sets a receive
                // timeout of 60000, and the getter returns that millisecond value.
                _ftp.Connection.SocketOption.ReceiveTimeout = value * 1000;
            }
        }

        #region "代理伺服器設定"
        /// <summary>
        /// 代理伺服器類型
        /// </summary>
        public int ProxyType
        {
            get
            {
                return (int)_ftp.Session.Proxy.Type;
            }
            set
            {
                // Only 0 and 1 are cast to the library's ProxyType. Any other number is ignored
                // without error, and the previous type stays.
                if (value >= 0 && value <= 1)
                    _ftp.Session.Proxy.Type = (Briderix.Ftp.ProxyType)value;
            }
        }

        /// <summary>
        /// 代理主機名稱 (Proxy Hostname)
        /// </summary>
        public String ProxyServer
        {
            get
            {
                return _ftp.Session.Proxy.RemoteEndPoint.HostNameOrAddress;
            }
            set
            {
                _ftp.Session.Proxy.RemoteEndPoint.HostNameOrAddress = value;
            }
        }

        /// <summary>
        /// 代理用通訊埠 (Proxy Port)
        /// </summary>
        public int ProxyPort
        {
            get
            {
                return _ftp.Session.Proxy.RemoteEndPoint.Port;
            }
            set
            {
                _ftp.Session.Proxy.RemoteEndPoint.Port = value;
            }
        }

        /// <summary>
        /// 代理用使用者名稱 (Proxy Username)
        /// </summary>
        public String ProxyUsername
        {
            get
            {
                return _ftp.Session.Proxy.Username;
            }
            set
            {
                _ftp.Session.Proxy.Username = value;
            }
        }

        /// <summary>
        /// 代理用密碼 (Proxy Password)
        /// </summary>
        public String ProxyPassword
        {
            get
            {
                return _ftp.Session.Proxy.Password;
            }
            set
            {
                _ftp.Session.Proxy.Password = value;
            }
        }
        #endregion


        /// <summary>
        /// constructor
        /// </summary>
        public FtpTransport()
        {
            // _ftp has no initializer, so it is always null here and one client is created for
            // each FtpTransport instance.
            if (_ftp == null)
            {
                _ftp = new Briderix.Ftp.Ftp();
                // Port 21 applies until Server or ServerPort changes it. The Error event is then
                // routed to _ftp_Trace for logging.
                _ftp.Session.RemoteEndPoint.Port = 21;
                //注册Ftp.Error事件
                //只记录异常报错,其他日志不记录
                _ftp.Error += new EventHandler<Briderix.Ftp.ErrorEventArgs>(_ftp_Trace);
            }
        }


        /// <summary>
        /// 連接到FTP伺服器
        /// </summary>
        private void Login()
        {
            // Connect, Authenticate and SetType run in that order. A failure at any step is
            // swallowed, so Login never throws and the calling method learns of it only through
            // its own following calls.
            try
            {
                _ftp.Connect();
                _ftp.Authenticate();
                // Binary mode transfers file bytes unchanged, unlike ASCII mode, which may convert
                // line endings.
                _ftp.SetType(FileType.Binary);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 關閉FTP連接
        /// </summary>
        private void FtpClose()
        {
            try
            {
                // Errors from Close are swallowed, so the finally blocks that call this never
                // replace the operation's own result.
                if (_ftp != null)
                    _ftp.Close();
            }
            catch
            {
            }
        }


        #region "FTP Trace"
        /// <summary>
        /// ftp Trace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ftp_Trace(object sender, Briderix.Ftp.ErrorEventArgs e)
        {
            try
            {
                // Only error events that carry an exception are logged. The try/catch keeps a
                // logging failure from propagating back into the library's event raise.
                if (e.GetException() != null)
                {
                    NCLogger.GetInstance().WriteExceptionLog(e.GetException());
                }
            }
            catch
            {
            }
        }
        #endregion


        #region "Class Method"

        /// <summary>
        /// 建立FTP目錄
        /// </summary>
        /// <param name="strDir">欲建立之目錄名稱</param>
        public Boolean MakeDir(String strDir)
        {
            // This starts as true, so an existing directory or a successfully created one gives
            // true; only a failed CreateDirectory turns it false.
            bool blnRet = true;

            try
            {
                // Existence is tested by listing the directory with an empty pattern. A listing
                // that succeeds means the directory exists, so nothing is created. Any exception,
                // including one that follows a failed Login, is taken as absence and leads to
                // CreateDirectory.
                Login();
                //檢查目錄是否存在
                this._ftp.ListDirectoryTree(strDir, "", true);
            }
            catch
            {
                //不存在, 則建立
                try
                {
                    this._ftp.CreateDirectory(strDir);
                }
                //寫入LOG
                catch (Exception e)
                {
                    // The directory name is logged before the exception so that the log entry
                    // shows which path failed.
                    blnRet = false;
                    NCLogger.GetInstance().WriteErrorLog(strDir);
                    NCLogger.GetInstance().WriteExceptionLog(e);
                }
            }
            finally
            {
                FtpClose();
            }
            return blnRet;
        }

        /// <summary>
        /// 刪除FTP目錄
        /// </summary>
        /// <param name="strDir">欲刪除之目錄名稱</param>
        public Boolean DeleteDir(String strDir)
        {
            bool blnRet = true;

            try
            {
                Login();
                // Success is assumed unless DeleteDirectory throws; no value it returns is
                // examined.
                this._ftp.DeleteDirectory(strDir);
            }
            catch (Exception e)
            {
                blnRet = false;
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            finally
            {
                FtpClose();
            }
            return blnRet;
        }

        /// <summary>
        /// 下載檔案
        /// </summary>
        /// <param name="strRemoteFile">遠端檔案路徑</param>
        /// <param name="strLocalFile">本端檔案路徑</param>
        public Boolean DownloadFile(String strRemoteFile, String strLocalFile)
        {
            bool blnRet = false;

            try
            {
                Login();
                // Synchronize.None is passed. The download counts as successful only when a
                // CopyResult comes back with no exception and a Success status, so a null result
                // leaves false.
                Briderix.Ftp.CopyResult rt = this._ftp.Get(strRemoteFile, strLocalFile, Synchronize.None);
                if (rt != null)
                {
                    if (rt.GetException() == null && rt.Status == CopyStatus.Success)
                        blnRet = true;
                }
            }
            catch (Exception e)
            {
                blnRet = false;
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            finally
            {
                FtpClose();
            }
            return blnRet;
        }

        /// <summary>
        /// 上傳單一檔案
        /// </summary>
        /// <param name="strLocalFile">本端檔案路徑</param>
        /// <param name="strRemoteFile">遠端檔案路徑</param>
        /// <param name="bReplace">傳送檔案時若遠端已存在,是否要replace</param>
        public Boolean UploadFile(String strLocalFile, String strRemoteFile, Boolean bReplace)
        {
            Boolean blnRet = false;

            // The parent directory is created first through MakeDir, which logs in and closes on
            // its own. For "/in/data.txt", GetDirectoryName gives "\in" on Windows, and Replace
            // turns it back into "/in". MakeDir's result is not checked, so the Put below is
            // attempted regardless.
            try
            {
                //遠端目錄不存在則先建立
                MakeDir(Path.GetDirectoryName(strRemoteFile).Replace('\\', '/'));

                // A second connection is opened for the transfer itself, because MakeDir has
                // already closed its own.
                Login();
                Briderix.Ftp.CopyResult rt = null;
                using (FileStream fs = new FileStream(strLocalFile, FileMode.Open, FileAccess.Read))
                {
                    // Replace writes from offset 0 over any existing remote file. Otherwise the
                    // stream is sent with StoreType.Append at fs.Position, which is 0 for a
                    // freshly opened stream.
                    if (bReplace)
                    {
                        rt = this._ftp.Put(fs, strRemoteFile, 0, StoreType.Replace);
                    }
                    else
                    {
                        rt = this._ftp.Put(fs, strRemoteFile, fs.Position, StoreType.Append);
                    }
                }
                // The local stream is already disposed at this point. Success needs a non-null
                // result with no exception and a Success status.
                if (rt != null)
                {
                    if (rt.GetException() == null && rt.Status == CopyStatus.Success)
                        blnRet = true;
                }
            }
            catch (Exception e)
            {
                blnRet = false;
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            finally
            {
                FtpClose();
            }
            return blnRet;
        }

        /// <summary>
        /// 刪除單一檔案
        /// </summary>
        /// <param name="strRemoteFile">遠端檔案路徑</param>
        public Boolean DeleteFile(String strRemoteFile)
        {
            Boolean blnRet = false;

            try
            {
                Login();
                Briderix.Ftp.Response rt = this._ftp.Delete(strRemoteFile);
                if (rt != null)
                {
                    // 250 is the FTP reply code for a completed file action; any other code
                    // returns false.
                    if (rt.Code == 250)
                        blnRet = true;
                }
            }
            catch (Exception e)
            {
                blnRet = false;
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            finally
            {
                FtpClose();
            }
            return blnRet;
        }

        /// <summary>
        /// 列出目錄下檔案清單
        /// </summary>
        /// <param name="strDir">目錄名稱(可以為"")</param>
        /// <param name="strSearchPattern">過濾字串(*:全部檔案)</param>
        /// <param name="bSubDirectorys">是否要包含子目錄下檔案</param>
        public String[] ListFile(String strDir, String strSearchPattern, Boolean bSubDirectorys)
        {
            String[] rt;

            try
            {
                Login();
                String strSearchFile = strSearchPattern;
                _pFunc.IsEmpty(strDir);
                // An empty pattern falls back to "*" so that every entry is matched.
                if (_pFunc.IsEmpty(strSearchPattern))
                    strSearchFile = "*";

                // The listing recurses only when bSubDirectorys is true. Only entries of type File
                // are kept, and just their Name values are collected.
                List<ListEntry> le = this._ftp.ListDirectoryTree(strDir, strSearchFile, bSubDirectorys);
                ArrayList f = new ArrayList();
                foreach (ListEntry l in le)
                {
                    if (l.Type == EntryType.File)
                        f.Add(l.Name);
                }
                // An empty listing gives an empty array, while an exception gives null, so callers
                // must test for both.
                rt = (String[])f.ToArray(typeof(String));
            }
            catch (Exception e)
            {
                rt = null;
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            finally
            {
                FtpClose();
            }
            return rt;
        }

        /// <summary>
        /// 檢查FTP檔案是否存在
        /// </summary>
        /// <param name="strRemoteFile">檔案路徑 path+filename</param>
        public Boolean FileIsExists(String strRemoteFile)
        {
            Boolean blnRet = false;

            try
            {
                Login();
                // An empty path short-circuits to false without any listing. Otherwise the path
                // itself is listed recursively with an empty pattern, and any returned entry
                // counts as existence. A listing that throws is logged and gives false.
                if (!_pFunc.IsEmpty(strRemoteFile) &&
                   this._ftp.ListDirectoryTree(strRemoteFile, "", true).Count > 0)
                {
                    blnRet = true;
                }
            }
            catch (Exception e)
            {
                blnRet = false;
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            finally
            {
                FtpClose();
            }
            return blnRet;
        }

        /// <summary>
        /// 下載目錄+檔案
        /// </summary>
        /// <param name="strRemoteDir">遠端目錄名稱</param>
        /// <param name="strSearchPattern">過濾字串(*:全部檔案)</param>
        /// <param name="strLocalDir">本端目錄名稱</param>
        /// <param name="bSubDirectorys">是否要包含子目錄下檔案</param>
        public Boolean DownloadDir(String strRemoteDir, String strSearchPattern, String strLocalDir,
                                  Boolean bSubDirectorys)
        {
            // This turns false only on an exception. Whatever Get returns is not examined, so the
            // result reflects only whether something threw.
            Boolean blnRet = true;

            try
            {
                Login();
                String strSearchFile = strSearchPattern;
                if (_pFunc.IsEmpty(strSearchPattern))
                    strSearchFile = "*";

                // The remote tree is listed with the same pattern rule as ListFile. The whole
                // entry list is then passed to Get, with strRemoteDir as the base and strLocalDir
                // as the target.
                List<ListEntry> lDir = this._ftp.ListDirectoryTree(strRemoteDir, strSearchFile, bSubDirectorys);
                this._ftp.Get(lDir, strRemoteDir, strLocalDir, Synchronize.None);

            }
            catch (Exception e)
            {
                blnRet = false;
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            finally
            {
                FtpClose();
            }
            return blnRet;
        }

        /// <summary>
        /// 下載目錄+檔案
        /// </summary>
        /// <param name="strRemoteDir">遠端目錄名稱</param>
        /// <param name="strSearchPattern">過濾字串(*:全部檔案)</param>
        /// <param name="strLocalDir">本端目錄名稱</param>
        /// <param name="bSubDirectorys">是否要包含子目錄下檔案</param>
        public Boolean DownloadDir2(String strRemoteDir, String strSearchPattern, String strLocalDir,
                                Boolean bSubDirectorys)
        {
            Boolean blnRet = true;

            try
            {
                Login();
                String strSearchFile = strSearchPattern;
                if (_pFunc.IsEmpty(strSearchPattern))
                    strSearchFile = "*";

                List<ListEntry> lDir = this._ftp.ListDirectoryTree(strRemoteDir, strSearchFile, bSubDirectorys);
                // This matches DownloadDir except that Synchronize.Mirror is passed to Get instead
                // of Synchronize.None.
                this._ftp.Get(lDir, strRemoteDir, strLocalDir, Synchronize.Mirror);
            }
            catch (Exception e)
            {
                blnRet = false;
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            finally
            {
                FtpClose();
            }
            return blnRet;
        }

        /// <summary>
        /// 上傳目錄+檔案
        /// </summary>
        /// <param name="strLocalDir">本端目錄名稱</param>
        /// <param name="strSearchPattern">過濾字串(*:全部檔案)</param>
        /// <param name="strRemoteDir">遠端目錄名稱</param>
        /// <param name="bSubDirectorys">是否要包含子目錄下檔案</param>
        public Boolean UploadDir(String strLocalDir, String strSearchPattern, String strRemoteDir,
                                 Boolean bSubDirectorys)
        {
            Boolean blnRet = true;

            try
            {
                Login();
                String strSearchFile = strSearchPattern;
                if (_pFunc.IsEmpty(strSearchPattern))
                    strSearchFile = "*";

                // A missing local directory makes the lookup below throw, which ends in the catch
                // and returns false.
                DirectoryInfo di = new DirectoryInfo(strLocalDir);
                FileSystemInfo[] fsi;
                // GetFileSystemInfos returns matching directories as well as files. It recurses
                // through all subdirectories only when bSubDirectorys is true.
                if (bSubDirectorys)
                    fsi = di.GetFileSystemInfos(strSearchFile, SearchOption.AllDirectories);
                else
                    fsi = di.GetFileSystemInfos(strSearchFile);
                List<FileSystemInfo> li = new List<FileSystemInfo>(fsi);
                // The combined list goes to Put, with strLocalDir as the base and strRemoteDir as
                // the target. As with the download methods, only an exception makes the result
                // false.
                this._ftp.Put(li, strLocalDir, strRemoteDir, Synchronize.None);

            }
            catch (Exception e)
            {
                blnRet = false;
                NCLogger.GetInstance().WriteExceptionLog(e);
            }
            finally
            {
                FtpClose();
            }
            return blnRet;
        }
        #endregion
    }
}
