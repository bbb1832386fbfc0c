// Stands in for Briderix.Ftp (an FTP client component), which no registry serves: the settings,
// results and list entries of the members that FtpTransport calls.
using System;

namespace Briderix.Ftp
{
    /// <summary>how the data connection is opened: the client connects (PASV) or the server does (PORT)</summary>
    public enum DataConnectType
    {
        Pasv,
        Port
    }

    /// <summary>None: straight to the server; User: through an FTP proxy that takes "USER user@host:port"</summary>
    public enum ProxyType
    {
        None,
        User
    }

    /// <summary>the transfer type (TYPE A / TYPE I)</summary>
    public enum FileType
    {
        Ascii,
        Binary
    }

    /// <summary>None: copy every file; Mirror: copy only changed files and remove what the source lacks</summary>
    public enum Synchronize
    {
        None,
        Mirror
    }

    /// <summary>Replace: STOR; Append: APPE</summary>
    public enum StoreType
    {
        Replace,
        Append
    }

    public enum CopyStatus
    {
        Success,
        Skipped,
        Failure
    }

    public enum EntryType
    {
        File,
        Directory
    }

    public class IPEndPoint
    {
        public string HostNameOrAddress { get; set; }

        public int Port { get; set; }
    }

    public class ProxySession
    {
        public ProxySession()
        {
            RemoteEndPoint = new IPEndPoint { Port = 21 };
        }

        public ProxyType Type { get; set; }

        public IPEndPoint RemoteEndPoint { get; private set; }

        /// <summary>the proxy's own account, sent before "USER user@host:port" when set</summary>
        public string Username { get; set; }

        public string Password { get; set; }
    }

    public class FtpSession
    {
        public FtpSession()
        {
            ConnectType = DataConnectType.Pasv;
            RemoteEndPoint = new IPEndPoint { Port = 21 };
            Proxy = new ProxySession();
        }

        public DataConnectType ConnectType { get; set; }

        public IPEndPoint RemoteEndPoint { get; private set; }

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>the most bytes per second a transfer moves; 0 for no limit</summary>
        public int MaxRate { get; set; }

        public ProxySession Proxy { get; private set; }
    }

    public class SocketOption
    {
        public SocketOption()
        {
            ReceiveTimeout = 30000;
        }

        /// <summary>milliseconds to wait for the server on the control and data connections</summary>
        public int ReceiveTimeout { get; set; }
    }

    public class Connection
    {
        public Connection()
        {
            SocketOption = new SocketOption();
        }

        public SocketOption SocketOption { get; private set; }
    }

    /// <summary>a server reply: its three-digit code and text</summary>
    public class Response
    {
        public Response(int code, string text)
        {
            Code = code;
            Text = text;
        }

        public int Code { get; private set; }

        public string Text { get; private set; }
    }

    public class FtpException : Exception
    {
        public FtpException(Response response)
            : base(response.Text)
        {
            Response = response;
        }

        public Response Response { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        private readonly Exception _exception;

        public ErrorEventArgs(Exception exception)
        {
            _exception = exception;
        }

        public Exception GetException()
        {
            return _exception;
        }
    }

    /// <summary>a listed file or folder; Name is its path below the listed folder, '/'-separated</summary>
    public class ListEntry
    {
        public EntryType Type { get; set; }

        public string Name { get; set; }

        public long Size { get; set; }

        public DateTime Modified { get; set; }
    }

    public class CopyResult
    {
        private readonly Exception _exception;

        public CopyResult(string source, string destination, CopyStatus status, Exception exception)
        {
            Source = source;
            Destination = destination;
            Status = status;
            _exception = exception;
        }

        public string Source { get; private set; }

        public string Destination { get; private set; }

        public CopyStatus Status { get; private set; }

        public Exception GetException()
        {
            return _exception;
        }
    }
}
