// Stands in for Briderix.Ftp (an FTP client component), which no registry serves: a small FTP client
// (RFC 959: passive or active data connections, Unix-style LIST) with only the members FtpTransport calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Briderix.Ftp
{
    public class Ftp
    {
        private static readonly Encoding Utf8 = new UTF8Encoding(false);
        private static readonly Regex UnixLine = new Regex(@"^([-dlbcps])\S*\s+\d+\s+\S+\s+\S+\s+(\d+)\s+(\w{3}\s+\d{1,2}\s+(?:\d{1,2}:\d{2}|\d{4}))\s+(.+)$");
        private TcpClient _control;
        private NetworkStream _stream;
        private StreamReader _reader;

        public Ftp()
        {
            Session = new FtpSession();
            Connection = new Connection();
        }

        public FtpSession Session { get; private set; }

        public Connection Connection { get; private set; }

        /// <summary>raised with the exception of every operation that fails</summary>
        public event EventHandler<ErrorEventArgs> Error;

        #region connection
        /// <summary>connects to the server (or the proxy) and reads its greeting</summary>
        public void Connect()
        {
            Run(() =>
            {
                Close();
                IPEndPoint ep = Session.Proxy.Type == ProxyType.None ? Session.RemoteEndPoint : Session.Proxy.RemoteEndPoint;
                _control = new TcpClient();
                _control.ReceiveTimeout = _control.SendTimeout = Connection.SocketOption.ReceiveTimeout;
                _control.Connect(ep.HostNameOrAddress, ep.Port);
                _stream = _control.GetStream();
                _reader = new StreamReader(_stream, Utf8);
                Expect(Read(), 2);
                return true;
            });
        }

        /// <summary>logs in with Session.Username and Password ("anonymous" when no name is set)</summary>
        public void Authenticate()
        {
            Run(() =>
            {
                string user = string.IsNullOrEmpty(Session.Username) ? "anonymous" : Session.Username;
                if (Session.Proxy.Type == ProxyType.User)
                {
                    if (!string.IsNullOrEmpty(Session.Proxy.Username))
                        Login(Session.Proxy.Username, Session.Proxy.Password);
                    user = user + "@" + Session.RemoteEndPoint.HostNameOrAddress + ":" + Session.RemoteEndPoint.Port;
                }
                Login(user, Session.Password);
                return true;
            });
        }

        public void SetType(FileType type)
        {
            Run(() => Expect(Send(type == FileType.Ascii ? "TYPE A" : "TYPE I"), 2));
        }

        /// <summary>says QUIT and closes the connection; does nothing when not connected</summary>
        public void Close()
        {
            if (_control == null)
                return;
            try
            {
                Send("QUIT");
            }
            catch (Exception)
            {
            }
            _control.Close();
            _control = null;
            _stream = null;
            _reader = null;
        }
        #endregion

        #region folders and files
        /// <summary>
        /// Lists a folder (and, with recursive, its subfolders); the files whose names match pattern
        /// ('*' and '?'; empty matches all) and every folder. A file's path lists that one file.
        /// A path that does not exist throws.
        /// </summary>
        public List<ListEntry> ListDirectoryTree(string path, string pattern, bool recursive)
        {
            return Run(() =>
            {
                List<ListEntry> list = new List<ListEntry>();
                string dir = Clean(path);
                if (IsDirectory(dir))
                {
                    ListInto(list, dir, "", Wildcard(pattern), recursive);
                    return list;
                }
                Response r = Send("MDTM " + dir);
                if (r.Code != 213)
                    throw new FtpException(r);
                foreach (ListEntry e in Parse(Lines("LIST " + dir), Wildcard(pattern)))
                {
                    e.Name = dir.Substring(dir.LastIndexOf('/') + 1);
                    list.Add(e);
                }
                return list;
            });
        }

        /// <summary>makes a folder, and the folders above it that are missing</summary>
        public void CreateDirectory(string path)
        {
            Run(() => Expect(MakeDirs(Clean(path)), 2));
        }

        /// <summary>removes an empty folder</summary>
        public void DeleteDirectory(string path)
        {
            Run(() => Expect(Send("RMD " + Clean(path)), 2));
        }

        /// <summary>deletes a file and returns the server's reply (250 when deleted)</summary>
        public Response Delete(string path)
        {
            return Run(() => Send("DELE " + Clean(path)));
        }
        #endregion

        #region transfers
        /// <summary>downloads one file; with Mirror an unchanged local copy is kept</summary>
        public CopyResult Get(string remotePath, string localPath, Synchronize synchronize)
        {
            return Copy(remotePath, localPath, () =>
            {
                if (synchronize == Synchronize.Mirror && File.Exists(localPath))
                {
                    List<ListEntry> entries = ListDirectoryTree(remotePath, "", false);
                    if (entries.Count == 1 && Same(entries[0], new FileInfo(localPath)))
                        return CopyStatus.Skipped;
                }
                Retrieve(Clean(remotePath), localPath);
                return CopyStatus.Success;
            });
        }

        /// <summary>
        /// Downloads listed entries (names below remoteDir) into localDir. With Mirror, unchanged files
        /// are kept and local files and folders missing from the list are removed from the folders it covers.
        /// </summary>
        public List<CopyResult> Get(List<ListEntry> entries, string remoteDir, string localDir, Synchronize synchronize)
        {
            List<CopyResult> results = new List<CopyResult>();
            Directory.CreateDirectory(localDir);
            foreach (ListEntry e in entries)
            {
                string local = Path.Combine(localDir, e.Name.Replace('/', Path.DirectorySeparatorChar));
                string remote = Join(Clean(remoteDir), e.Name);
                if (e.Type == EntryType.Directory)
                    Directory.CreateDirectory(local);
                else
                    results.Add(Copy(remote, local, () =>
                    {
                        if (synchronize == Synchronize.Mirror && File.Exists(local) && Same(e, new FileInfo(local)))
                            return CopyStatus.Skipped;
                        Retrieve(remote, local);
                        return CopyStatus.Success;
                    }));
            }
            if (synchronize == Synchronize.Mirror)
            {
                HashSet<string> names = new HashSet<string>();
                foreach (ListEntry e in entries)
                    names.Add(e.Name);
                foreach (string dir in Covered(names))
                {
                    string folder = Path.Combine(localDir, dir.Replace('/', Path.DirectorySeparatorChar));
                    if (!Directory.Exists(folder))
                        continue;
                    foreach (string file in Directory.GetFiles(folder))
                        if (!names.Contains(Join(dir, Path.GetFileName(file))))
                            File.Delete(file);
                    foreach (string sub in Directory.GetDirectories(folder))
                        if (!names.Contains(Join(dir, Path.GetFileName(sub))))
                            Directory.Delete(sub, true);
                }
            }
            return results;
        }

        /// <summary>uploads a stream from offset: Replace (STOR, resuming at offset) or Append (APPE)</summary>
        public CopyResult Put(Stream stream, string remotePath, long offset, StoreType storeType)
        {
            return Copy("", remotePath, () =>
            {
                if (offset > 0)
                {
                    stream.Seek(offset, SeekOrigin.Begin);
                    if (storeType == StoreType.Replace)
                        Expect(Send("REST " + offset), 3);
                }
                Store((storeType == StoreType.Append ? "APPE " : "STOR ") + Clean(remotePath), stream);
                return CopyStatus.Success;
            });
        }

        /// <summary>
        /// Uploads listed local files and folders (below localDir) into remoteDir. With Mirror, unchanged
        /// files are kept and remote files missing from the list are deleted from the folders it covers.
        /// </summary>
        public List<CopyResult> Put(List<FileSystemInfo> items, string localDir, string remoteDir, Synchronize synchronize)
        {
            List<CopyResult> results = new List<CopyResult>();
            string root = Path.GetFullPath(localDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string target = Clean(remoteDir);
            Dictionary<string, ListEntry> remote = new Dictionary<string, ListEntry>();
            if (!Run(() => IsDirectory(target)))
                Run(() => MakeDirs(target));
            else if (synchronize == Synchronize.Mirror)
                foreach (ListEntry e in ListDirectoryTree(target, "", true))
                    remote[e.Name] = e;

            HashSet<string> names = new HashSet<string>();
            foreach (FileSystemInfo item in items)
            {
                string name = item.FullName.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/');
                string path = Join(target, name);
                names.Add(name);
                if (item is DirectoryInfo)
                {
                    if (!remote.ContainsKey(name))
                        Run(() => Send("MKD " + path));
                    continue;
                }
                ListEntry old;
                results.Add(Copy(item.FullName, path, () =>
                {
                    if (remote.TryGetValue(name, out old) && Same(old, (FileInfo)item))
                        return CopyStatus.Skipped;
                    using (FileStream fs = new FileStream(item.FullName, FileMode.Open, FileAccess.Read))
                        Store("STOR " + path, fs);
                    return CopyStatus.Success;
                }));
            }
            if (synchronize == Synchronize.Mirror)
            {
                HashSet<string> covered = new HashSet<string>(Covered(names));
                foreach (ListEntry e in remote.Values)
                    if (e.Type == EntryType.File && !names.Contains(e.Name) && covered.Contains(Parent(e.Name)))
                        Run(() => Expect(Send("DELE " + Join(target, e.Name)), 2));
            }
            return results;
        }
        #endregion

        #region protocol
        private void Login(string user, string password)
        {
            Response r = Send("USER " + user);
            if (r.Code == 331)
                r = Send("PASS " + (password ?? ""));
            Expect(r, 2);
        }

        /// <summary>sends MKD for each level of path and returns the last reply (earlier levels may exist already)</summary>
        private Response MakeDirs(string path)
        {
            string[] parts = path.Split('/');
            string dir = "";
            Response r = new Response(257, "");
            for (int i = 0; i < parts.Length; i++)
            {
                dir = i == 0 ? parts[0] : dir + "/" + parts[i];
                if (parts[i].Length > 0)
                    r = Send("MKD " + dir);
            }
            return r;
        }

        private Response Read()
        {
            string line = _reader.ReadLine();
            if (line == null || line.Length < 3)
                throw new IOException("The FTP server closed the connection.");
            StringBuilder text = new StringBuilder(line);
            if (line.Length > 3 && line[3] == '-')
            {
                string end = line.Substring(0, 3) + " ";
                do
                {
                    line = _reader.ReadLine();
                    if (line == null)
                        throw new IOException("The FTP server closed the connection.");
                    text.Append("\n").Append(line);
                }
                while (!line.StartsWith(end));
            }
            return new Response(int.Parse(line.Substring(0, 3), CultureInfo.InvariantCulture), text.ToString());
        }

        private Response Send(string command)
        {
            if (_control == null)
                throw new InvalidOperationException("Not connected to an FTP server.");
            byte[] bytes = Utf8.GetBytes(command + "\r\n");
            _stream.Write(bytes, 0, bytes.Length);
            return Read();
        }

        private static Response Expect(Response r, int kind)
        {
            if (r.Code / 100 != kind)
                throw new FtpException(r);
            return r;
        }

        /// <summary>opens the data connection and sends command on it; the server must answer 1xx</summary>
        private TcpClient OpenData(string command)
        {
            TcpClient data = new TcpClient();
            data.ReceiveTimeout = data.SendTimeout = Connection.SocketOption.ReceiveTimeout;
            if (Session.ConnectType == DataConnectType.Pasv)
            {
                Response r = Expect(Send("PASV"), 2);
                Match m = Regex.Match(r.Text, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
                if (!m.Success)
                    throw new FtpException(r);
                string host = string.Join(".", m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Value);
                data.Connect(host, int.Parse(m.Groups[5].Value) * 256 + int.Parse(m.Groups[6].Value));
                StartData(data, command);
                return data;
            }
            System.Net.IPAddress local = ((System.Net.IPEndPoint)_control.Client.LocalEndPoint).Address;
            TcpListener listener = new TcpListener(local, 0);
            listener.Start();
            try
            {
                int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
                Expect(Send("PORT " + local.ToString().Replace('.', ',') + "," + (port / 256) + "," + (port % 256)), 2);
                StartData(null, command);
                IAsyncResult accept = listener.BeginAcceptTcpClient(null, null);
                if (!accept.AsyncWaitHandle.WaitOne(Connection.SocketOption.ReceiveTimeout))
                    throw new IOException("The FTP server did not open the data connection.");
                data.Close();
                data = listener.EndAcceptTcpClient(accept);
                data.ReceiveTimeout = data.SendTimeout = Connection.SocketOption.ReceiveTimeout;
                return data;
            }
            finally
            {
                listener.Stop();
            }
        }

        private void StartData(TcpClient data, string command)
        {
            Response r = Send(command);
            if (r.Code / 100 != 1)
            {
                if (data != null)
                    data.Close();
                throw new FtpException(r);
            }
        }

        private List<string> Lines(string command)
        {
            List<string> lines = new List<string>();
            using (TcpClient data = OpenData(command))
            using (StreamReader reader = new StreamReader(data.GetStream(), Utf8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    lines.Add(line);
            }
            Expect(Read(), 2);
            return lines;
        }

        private void Retrieve(string remote, string local)
        {
            using (TcpClient data = OpenData("RETR " + remote))
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(local));
                Directory.CreateDirectory(folder);
                using (FileStream fs = new FileStream(local, FileMode.Create, FileAccess.Write))
                    Pump(data.GetStream(), fs);
            }
            Expect(Read(), 2);
        }

        private void Store(string command, Stream source)
        {
            using (TcpClient data = OpenData(command))
            using (NetworkStream ns = data.GetStream())
                Pump(source, ns);
            Expect(Read(), 2);
        }

        /// <summary>copies a transfer, keeping to Session.MaxRate bytes a second when it is set</summary>
        private void Pump(Stream from, Stream to)
        {
            byte[] buffer = new byte[8192];
            long total = 0;
            Stopwatch watch = Stopwatch.StartNew();
            int n;
            while ((n = from.Read(buffer, 0, buffer.Length)) > 0)
            {
                to.Write(buffer, 0, n);
                total += n;
                if (Session.MaxRate > 0)
                {
                    long wait = total * 1000 / Session.MaxRate - watch.ElapsedMilliseconds;
                    if (wait > 0)
                        Thread.Sleep((int)wait);
                }
            }
        }
        #endregion

        #region listing
        private bool IsDirectory(string dir)
        {
            if (dir.Length == 0)
                return true;
            Response pwd = Expect(Send("PWD"), 2);
            int first = pwd.Text.IndexOf('"');
            string home = pwd.Text.Substring(first + 1, pwd.Text.LastIndexOf('"') - first - 1).Replace("\"\"", "\"");
            if (Send("CWD " + dir).Code / 100 != 2)
                return false;
            Expect(Send("CWD " + home), 2);
            return true;
        }

        private void ListInto(List<ListEntry> list, string dir, string prefix, Regex pattern, bool recursive)
        {
            foreach (ListEntry e in Parse(Lines(dir.Length == 0 ? "LIST" : "LIST " + dir), pattern))
            {
                string name = e.Name;
                e.Name = prefix + name;
                list.Add(e);
                if (e.Type == EntryType.Directory && recursive)
                    ListInto(list, Join(dir, name), e.Name + "/", pattern, true);
            }
        }

        /// <summary>reads Unix-style LIST lines: folders always, files whose names match pattern</summary>
        private static List<ListEntry> Parse(List<string> lines, Regex pattern)
        {
            List<ListEntry> entries = new List<ListEntry>();
            foreach (string line in lines)
            {
                Match m = UnixLine.Match(line);
                if (!m.Success)
                    continue;
                EntryType type = m.Groups[1].Value == "d" ? EntryType.Directory : EntryType.File;
                string name = m.Groups[4].Value;
                if (m.Groups[1].Value == "l" && name.Contains(" -> "))
                    name = name.Substring(0, name.IndexOf(" -> "));
                if (name == "." || name == ".." || (type == EntryType.File && !pattern.IsMatch(name)))
                    continue;
                entries.Add(new ListEntry { Type = type, Name = name, Size = long.Parse(m.Groups[2].Value), Modified = ListDate(m.Groups[3].Value) });
            }
            return entries;
        }

        /// <summary>"Jan 5 12:34" (within the last year) or "Jan 5 2020"</summary>
        private static DateTime ListDate(string text)
        {
            string[] p = Regex.Split(text, @"\s+");
            DateTime date;
            if (p[2].Contains(":"))
            {
                if (!DateTime.TryParseExact(p[0] + " " + p[1] + " " + DateTime.Now.Year + " " + p[2], "MMM d yyyy H:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return DateTime.MinValue;
                return date > DateTime.Now.AddDays(1) ? date.AddYears(-1) : date;
            }
            return DateTime.TryParseExact(p[0] + " " + p[1] + " " + p[2], "MMM d yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        private static Regex Wildcard(string pattern)
        {
            if (string.IsNullOrEmpty(pattern))
                pattern = "*";
            return new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
        }
        #endregion

        #region helpers
        /// <summary>a file is unchanged when the sizes agree and the copy is not older than the source (to the minute)</summary>
        private static bool Same(ListEntry remote, FileInfo local)
        {
            DateTime localTime = local.LastWriteTime;
            localTime = localTime.AddTicks(-(localTime.Ticks % TimeSpan.TicksPerMinute));
            return remote.Size == local.Length && localTime >= remote.Modified.AddTicks(-(remote.Modified.Ticks % TimeSpan.TicksPerMinute));
        }

        /// <summary>the folder paths whose contents a list holds: the top one and the parents of its entries</summary>
        private static IEnumerable<string> Covered(IEnumerable<string> names)
        {
            HashSet<string> dirs = new HashSet<string> { "" };
            foreach (string name in names)
                dirs.Add(Parent(name));
            return dirs;
        }

        private static string Parent(string name)
        {
            int i = name.LastIndexOf('/');
            return i < 0 ? "" : name.Substring(0, i);
        }

        private static string Clean(string path)
        {
            return (path ?? "").Replace('\\', '/').TrimEnd('/');
        }

        private static string Join(string dir, string name)
        {
            return dir.Length == 0 ? name : dir + "/" + name;
        }

        private CopyResult Copy(string source, string destination, Func<CopyStatus> copy)
        {
            try
            {
                return new CopyResult(source, destination, copy(), null);
            }
            catch (Exception e)
            {
                OnError(e);
                return new CopyResult(source, destination, CopyStatus.Failure, e);
            }
        }

        private T Run<T>(Func<T> operation)
        {
            try
            {
                return operation();
            }
            catch (Exception e)
            {
                OnError(e);
                throw;
            }
        }

        private void OnError(Exception e)
        {
            EventHandler<ErrorEventArgs> handler = Error;
            if (handler != null)
                handler(this, new ErrorEventArgs(e));
        }
        #endregion
    }
}
