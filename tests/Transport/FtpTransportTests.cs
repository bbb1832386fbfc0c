/*
 * Integration tests that run the FtpTransport client against a real pyftpdlib server process on
 * the loopback address. FtpServer is an xUnit class fixture, so one server and its root folder are
 * shared by every test in FtpTransportTests. Each test instance gets its own local scratch folder
 * and its own random remote subfolder name, so tests never see each other's files. Tests seed
 * remote files by writing straight into the server root on disk. They pass FtpTransport paths
 * relative to that root, then check the results on disk on both sides.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using VELMEDOR.NetTransport;
using Xunit;

namespace NormeVik.Tests.Transport
{
    /// <summary>
    /// An FTP server on 127.0.0.1 for the tests: Debian's python3-pyftpdlib, one user with write access,
    /// serving a scratch folder.
    /// </summary>
    public sealed class FtpServer : IDisposable
    {
        private readonly Process _process;
        public readonly string Root = Path.Combine(Path.GetTempPath(), "nv-ftp-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;

        public FtpServer()
        {
            Directory.CreateDirectory(Root);
            // Binding to port 0 lets the OS choose a free port, which is read and then released so
            // the server process can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/python3",
                string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d \"{1}\" -u user -P secret", Port, Root));
            psi.UseShellExecute = false;
            psi.RedirectStandardError = psi.RedirectStandardOutput = true;
            _process = Process.Start(psi);
            // Both redirected streams are read asynchronously and discarded, which keeps the pipes
            // drained while the server runs.
            _process.ErrorDataReceived += (s, e) => { };
            _process.OutputDataReceived += (s, e) => { };
            _process.BeginErrorReadLine();
            _process.BeginOutputReadLine();
            // Polls up to 100 times with 100 ms pauses, about ten seconds, until a TCP connect
            // succeeds. The first success disposes the probe client and returns from the
            // constructor.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("the FTP server (python3-pyftpdlib) did not start");
        }

        public FtpTransport Client(string password = "secret")
        {
            // Only the password can vary, which lets a test log in with a wrong one. Every other
            // setting matches the server started above.
            return new FtpTransport { Server = "127.0.0.1:" + Port, Username = "user", Password = password, Timeout = 10 };
        }

        public void Dispose()
        {
            // Waits up to 5000 ms for the process to exit before the root folder is deleted
            // recursively.
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit(5000);
            Directory.Delete(Root, true);
        }
    }

    public class FtpTransportTests : IClassFixture<FtpServer>, IDisposable
    {
        private readonly FtpServer _server;
        private readonly string _local = Path.Combine(Path.GetTempPath(), "nv-ftp-local-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The remote subfolder is not created here; Seed or the first upload brings it into
        /// existence.
        /// </summary>
        private readonly string _dir = Guid.NewGuid().ToString("N");

        public FtpTransportTests(FtpServer server)
        {
            _server = server;
            Directory.CreateDirectory(_local);
        }

        public void Dispose()
        {
            Directory.Delete(_local, true);
        }

        /// <summary>
        /// Always creates the parent folders. Without text it only returns the path, which suits
        /// download targets that must not exist yet.
        /// </summary>
        private string Local(string name, string text = null)
        {
            string path = Path.Combine(_local, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (text != null) File.WriteAllText(path, text);
            return path;
        }

        private string Remote(string name)
        {
            // Names containing "/", such as "sub/c.txt", pass through Path.Combine unchanged.
            return Path.Combine(_server.Root, _dir, name);
        }

        private void Seed()
        {
            Directory.CreateDirectory(Remote("sub"));
            File.WriteAllText(Remote("a.txt"), "A");
            File.WriteAllText(Remote("b.csv"), "B");
            File.WriteAllText(Remote("sub/c.txt"), "C");
        }

        private static string[] Tree(string dir)
        {
            // Produces sorted "relative path=content" entries, so a comparison ignores enumeration
            // order; for example, all/a.txt holding "A" becomes "a.txt=A". Only files are listed,
            // so an empty folder leaves no trace.
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => f.Substring(dir.Length + 1) + "=" + File.ReadAllText(f)).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void Upload_MakesRemoteFolders_ReplacesOrAppends_AndUploadsFolders()
        {
            FtpTransport ftp = _server.Client();
            string file = Local("up.txt", "12");
            // The first call creates x/y. Calling again with false appends, giving "12" + "12" =
            // "1212", and a later call with true replaces the file.
            Assert.True(ftp.UploadFile(file, _dir + "/x/y/up.txt", true));
            Assert.True(ftp.UploadFile(file, _dir + "/x/y/up.txt", false));
            Assert.Equal("1212", File.ReadAllText(Remote("x/y/up.txt")));
            Assert.True(ftp.UploadFile(file, _dir + "/x/y/up.txt", true));
            Assert.Equal("12", File.ReadAllText(Remote("x/y/up.txt")));

            Local("tree/sub/c.txt", "C");
            Assert.True(ftp.UploadDir(Local("tree"), "*", _dir + "/tree", true));
            Assert.Equal(new[] { "sub/c.txt=C" }, Tree(Remote("tree")));
        }

        [Fact]
        public void UploadAndDownload_KeepBinaryBytes()
        {
            // These bytes contain CR LF, a lone LF and a NUL, so any line-ending conversion in
            // transfer would change the content.
            byte[] jpg = { 0xFF, 0xD8, 0x0D, 0x0A, 0x00, 0x0A, 0xFF, 0xD9 };
            string file = Local("logo.jpg");
            File.WriteAllBytes(file, jpg);
            FtpTransport ftp = _server.Client();
            Assert.True(ftp.UploadFile(file, _dir + "/logo.jpg", true));
            Assert.Equal(jpg, File.ReadAllBytes(Remote("logo.jpg")));
            Assert.True(ftp.DownloadFile(_dir + "/logo.jpg", Local("back.jpg")));
            Assert.Equal(jpg, File.ReadAllBytes(Local("back.jpg")));
        }

        [Fact]
        public void ListFile_ListsMatchingFilesBelowFolder_AndFileIsExists()
        {
            Seed();
            FtpTransport ftp = _server.Client();
            // An empty pattern with recursion returns all three files. The result is sorted
            // because its order is not asserted.
            Assert.Equal(new[] { "a.txt", "b.csv", "sub/c.txt" }, ftp.ListFile(_dir, "", true).OrderBy(s => s));
            // Without recursion, "*.txt" excludes both b.csv and sub/c.txt.
            Assert.Equal(new[] { "a.txt" }, ftp.ListFile(_dir, "*.txt", false));
            Assert.True(ftp.FileIsExists(_dir + "/sub/c.txt"));
            Assert.False(ftp.FileIsExists(_dir + "/sub/none.txt"));
        }

        [Fact]
        public void Download_FileAndFolder()
        {
            Seed();
            FtpTransport ftp = _server.Client();
            Assert.True(ftp.DownloadFile(_dir + "/sub/c.txt", Local("c.txt")));
            Assert.Equal("C", File.ReadAllText(Local("c.txt")));
            Assert.True(ftp.DownloadDir(_dir, "*.txt", Local("all"), true));
            Assert.Equal(new[] { "a.txt=A", "sub/c.txt=C" }, Tree(Local("all")));
        }

        [Fact]
        public void DownloadDir2_MirrorsRemoteFolder()
        {
            Seed();
            FtpTransport ftp = _server.Client();
            // Before the mirror, m holds a file missing remotely, a stale subfolder and a
            // differing a.txt. Afterwards the tree must equal the remote one exactly.
            Local("m/stale.txt", "old");
            Local("m/gone/x.txt", "old");
            Local("m/a.txt", "changed");
            Assert.True(ftp.DownloadDir2(_dir, "*", Local("m"), true));
            Assert.Equal(new[] { "a.txt=A", "b.csv=B", "sub/c.txt=C" }, Tree(Local("m")));
        }

        [Fact]
        public void Delete_FileAndFolder()
        {
            Seed();
            FtpTransport ftp = _server.Client();
            Assert.True(ftp.DeleteFile(_dir + "/sub/c.txt"));
            Assert.False(File.Exists(Remote("sub/c.txt")));
            // Deleting a file that no longer exists reports false.
            Assert.False(ftp.DeleteFile(_dir + "/sub/c.txt"));
            Assert.True(ftp.DeleteDir(_dir + "/sub"));
            Assert.False(Directory.Exists(Remote("sub")));
            Assert.True(ftp.MakeDir(_dir + "/made"));
            Assert.True(Directory.Exists(Remote("made")));
        }

        [Fact]
        public void RefusedLogin_FailsEveryOperation()
        {
            Seed();
            FtpTransport ftp = _server.Client("wrong");
            // A refused login makes ListFile return null rather than an empty array, and no file
            // appears on either side.
            Assert.Null(ftp.ListFile(_dir, "*", true));
            Assert.False(ftp.UploadFile(Local("r.txt", "R"), _dir + "/r.txt", true));
            Assert.False(ftp.DownloadFile(_dir + "/a.txt", Local("r2.txt")));
            Assert.False(File.Exists(Remote("r.txt")));
            Assert.False(File.Exists(Local("r2.txt")));
        }

        [Fact]
        public void MissingRemoteFile_DownloadFailsWithoutLocalFile()
        {
            Seed();
            FtpTransport ftp = _server.Client();
            Assert.False(ftp.DownloadFile(_dir + "/none.txt", Local("none.txt")));
            Assert.False(File.Exists(Local("none.txt")));
            // A missing remote folder also yields null from ListFile.
            Assert.Null(ftp.ListFile(_dir + "/nodir", "*", false));
        }
    }
}
