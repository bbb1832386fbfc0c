/*
 * Runs a POP3 client session over a TcpBase connection. Connect opens the socket, reads the
 * greeting and loads capabilities. Authenticate optionally upgrades the connection with STLS, logs
 * on and rebuilds Messages from STAT, LIST and UIDL. Each PopMessage keeps a reference to its Pop
 * and asks it to stream the message through RetrieveMessage, which raises Progress as blocks
 * arrive. Messages marked Deleted are removed on the server only when Close sends DELE for them
 * before QUIT. Connect, Authenticate, Close and retrieval hold SyncRoot, so only one command
 * exchange runs at a time.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using ImapCommands;
using System.Runtime.CompilerServices;
namespace Briderix.Mail
{
    [ToolboxItem(true)]
    [LicenseProvider(typeof(ab.ImapLicenseProvider))]
    public class Pop : MailBase
    {
        /// <summary>
        /// Set at the end of Dispose, so a second call returns at once.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Both collections start empty. Session can be replaced through its setter before Connect.
        /// </summary>
        public Pop()
        {
            Messages = new PopMessageCollection();
            Session = new MailSession();
        }
        #region Properties
        [Description("TCP connection used for server communications.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TcpBase Connection
        {
            get { return Connection2; }
        }

        /// <summary>
        /// Picks the port that Connect uses when the session's port is 0. Implicit encryption gets
        /// 995, the POP3-over-TLS port. Everything else gets 110, including explicit encryption,
        /// which upgrades the plain connection later with STLS.
        /// </summary>
        public static int GetDefaultPort(MailSession session)
        {
            if (session.Security.Encrypt == Encrypt.Implicit)
                return 995;
            else
                return 110;
        }
        #endregion

        #region Events
        /// <summary>
        /// Backing delegate for Progress. The accessors update it with compare-and-swap instead of
        /// a lock.
        /// </summary>
        private EventHandler<PopProgressEventArgs> progress;
        [Category("Progress"), Description("Raised repeatedly while a message is being retrieved.")]
        public event EventHandler<PopProgressEventArgs> Progress
        {
            add
            {
                EventHandler<PopProgressEventArgs> handler2;
                EventHandler<PopProgressEventArgs> progress = this.progress;
                // Combines the handler onto a snapshot and swaps it in only if no other thread
                // changed the field in the meantime. Otherwise CompareExchange returns the newer
                // value and the loop retries with it.
                do
                {
                    handler2 = progress;
                    EventHandler<PopProgressEventArgs> handler3 = (EventHandler<PopProgressEventArgs>)System.Delegate.Combine(handler2, value);
                    progress = Interlocked.CompareExchange<EventHandler<PopProgressEventArgs>>(ref this.progress, handler3, handler2);
                }
                while (progress != handler2);
            }
            remove
            {
                EventHandler<PopProgressEventArgs> handler2;
                EventHandler<PopProgressEventArgs> progress = this.progress;
                // Same retry loop as add, but removing the handler.
                do
                {
                    handler2 = progress;
                    EventHandler<PopProgressEventArgs> handler3 = (EventHandler<PopProgressEventArgs>)System.Delegate.Remove(handler2, value);
                    progress = Interlocked.CompareExchange<EventHandler<PopProgressEventArgs>>(ref this.progress, handler3, handler2);
                }
                while (progress != handler2);
            }
        }
        /// <summary>
        /// RetrieveMessage raises this once before any data arrives, after each written block, and
        /// once more with done set at the end.
        /// </summary>
        protected virtual void OnProgress(PopProgressEventArgs e)
        {
            RaiseEvent(this.progress, e, false);
        }
        #endregion

        #region Members
        /// <summary>
        /// Filled by RefreshMessages. Index i holds the message whose server number is i + 1.
        /// </summary>
        [Browsable(false)]
        public PopMessageCollection Messages { get; private set; }
        [Description("Specifies connection, authentication and behavior configuration."), Category("Behavior"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MailSession Session
        {
            get { return this.session; }
            set { this.session = value; }
        }

        /// <summary>
        /// Runs under SyncRoot so it cannot interleave with a command exchange.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            lock (SyncRoot)
            {
                if (this.disposed)
                    return;
                if (disposing)
                {
                    // Disposes each message's MailMessage. An exception from one message is
                    // swallowed so the rest are still disposed.
                    foreach (PopMessage m in Messages)
                    {
                        try
                        {
                            m.Message.Dispose();
                        }
                        catch { }
                    }
                    Messages.Clear();
                    // After disposal Messages is null.
                    Messages = null;

                    try
                    {
                        // A non-recursive Directory.Delete throws when the folder still holds
                        // files. So the shared attachment folder is removed only when it is empty,
                        // and the exception is ignored.
                        Directory.Delete(Attachment.Directory);
                    }
                    catch { }
                }
                base.Dispose(disposing);
                this.disposed = true;
            }
        }
        #endregion

        #region Closings
        public void Close()
        {
            // If the connection is already closed, nothing is sent.
            if (Connection.State == ConnectionState.Closed)
                return;
            lock (SyncRoot)
            {
                // A failure in any command skips the remaining commands and is swallowed. The
                // finally block still clears the capabilities and closes the connection.
                try
                {
                    // Deleted flags take effect only here: DELE is sent for each flagged message,
                    // and the server commits the removals when it handles QUIT.
                    foreach (PopMessage m in Messages)
                    {
                        if (m.Deleted)
                        {
                            SendCommand("DELE " + m.Id);
                        }
                    }
                    SendCommand("QUIT");
                    Connection.ReadToEnd();
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    Capabilities.Clear();
                    Connection.Close();
                }
            }


        }
        #endregion
        /// <summary>
        /// Streams one message into destination. A bodyLines value of -1 asks for the whole message
        /// with RETR; any other value asks for the headers plus that many body lines with TOP. For
        /// message 3 with bodyLines 10 the request is "TOP 3 10". Info and BodyLines are set before
        /// the request, so they describe the request even if it fails.
        /// </summary>
        internal void RetrieveMessage(PopMessage message, Stream destination, int bodyLines)
        {
            lock (SyncRoot)
            {

                try
                {
                    message.BodyLines = bodyLines;
                    if (bodyLines == -1)
                        message.Info = PopMessageInfo.Message;
                    else
                        message.Info = PopMessageInfo.BodyLines;
                    string req = bodyLines == -1 ? string.Format("RETR {0}", message.Id) : string.Format("TOP {0} {1}", message.Id, bodyLines);
                    // The server's single status line is read; anything but +OK (such as -ERR for
                    // an unknown message number) is reported, as no message follows it.
                    SendCommand(req);

                    // First progress report: no bytes yet, with Size as the expected total.
                    OnProgress(new PopProgressEventArgs(message, 0, message.Size, false));

                    // The destination is wrapped in a DelimiterStream given two byte patterns, and
                    // then in a LimitedLineWriter whose limit pattern ends the response. The
                    // writer's CanWrite turns false once that pattern has been written, which ends
                    // the read loop.
                    Stream destination2 = new DelimiterStream(new byte[] { 0x0D, 0x0A, 0x2E, 0x2E }, new byte[] { 0x0D, 0x0A, 0x2E }, destination, 0);
                    LimitedLineWriter q = new LimitedLineWriter(destination2, new byte[] { 0x0D, 0x0A, 0x2E, 0x0D, 0x0A });

                    // Each read takes at most BlockSize bytes from the connection.
                    var buf = new byte[this.session.BlockSize];
                    Exception failure = null;
                    // A null result from Connection.Read means the connection ended.
                    Data deli = Connection.Read(buf);
                    while (deli != null && q.CanWrite)
                    {
                        try
                        {
                            q.WriteToLimit(deli.Buffer, 0, deli.Count);
                            // The reported total is never below the bytes written. A message whose
                            // Size was never fetched (Size 0) therefore reports, for example, 4096
                            // of 4096 after one 4096-byte block.
                            OnProgress(new PopProgressEventArgs(message, destination.Length, Math.Max(destination.Length, message.Size), false));
                        }
                        catch (Exception e)
                        {
                            // If the destination fails, the rest of the response is sent to a
                            // throwaway buffer, which keeps the connection in sync for the next
                            // command; the failure is thrown once the response has been read.
                            failure = e;
                            q.InnerStream = new MemoryStream();
                        }

                        // Reads again only while the terminator is still outstanding, so no bytes
                        // of the next response are consumed.
                        if (q.CanWrite)
                            deli = Connection.Read(buf);
                    }
                    // A connection that ends before the terminating line leaves the message cut short.
                    if (q.CanWrite) throw new ProtocolException(strings.ServerClosed);
                    // Once the limit is reached, q takes no more data. The two closing bytes
                    // therefore go straight to its inner stream, which after a failure is the
                    // throwaway buffer.
                    q.InnerStream.Write(new byte[] { 0x0D, 0x0A }, 0, 2);
                    q.Flush();
                    // A destination failure is raised only now, after the whole response has been
                    // drained.
                    if (failure != null) throw failure;
                    OnProgress(new PopProgressEventArgs(message, destination.Length, Math.Max(destination.Length, message.Size), true));
                }
                catch (DataException e)
                {
                    // A DataException from the connection layer is unwrapped, so callers see the
                    // underlying exception.
                    throw e.InnerException != null ? e.InnerException : e;
                }
            }
        }

        #region Requests
        /// <summary>
        /// Opens the connection, reads the greeting and loads capabilities. It must come before
        /// Authenticate, which passes ServerGreeting to the authenticator.
        /// </summary>
        public void Connect()
        {
            lock (SyncRoot)
            {

                // The configured port is saved here and restored in finally, so a port of 0 is
                // filled with the default only for this call. Example: port 0 with implicit
                // encryption connects to 995 and leaves Port at 0 afterwards.
                int port = session.RemoteEndPoint.Port;
                try
                {
                    Connection.SynchronizingObject = SynchronizingObject;
                    if (session.RemoteEndPoint.Port == 0)
                    {
                        session.RemoteEndPoint.Port = GetDefaultPort(session);
                    }

                    Connection.Connect(this.session);

                    // With implicit encryption, Authenticate2 runs right after connecting and
                    // before the greeting is read. Explicit encryption defers it to Authenticate,
                    // after STLS.
                    if (session.Security.Encrypt == Encrypt.Implicit) Authenticate2();

                    Data d = Connection.ReadToDelimiter(ImapConstants.CrLfBytes);
                    // A null read means the server closed the connection before sending a
                    // greeting.
                    if (d == null) throw new ProtocolException(strings.ServerClosed);
                    ServerGreeting = d.ToString().Trim();

                    Capabilities.Clear();
                    // With okExpected false, a server that rejects CAPA yields an empty list.
                    // Capabilities then stay empty instead of the connection failing.
                    string[] caps = Retrieve("CAPA", false);
                    foreach(string cap in caps)
                    {
                        // Capabilities are stored trimmed and upper-cased with the invariant
                        // culture.
                        Capabilities.Add(cap.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Trim());
                    }
                }
                catch (DataException e)
                {
                    throw e.InnerException != null ? e.InnerException : e;
                }
                finally
                {
                    session.RemoteEndPoint.Port = port;
                }
            }
        }

        /// <summary>
        /// Logs on and loads the message list. With explicit encryption, STLS is sent and
        /// Authenticate2 runs first; if that fails, the session is closed and the exception
        /// rethrown. Capabilities are read again after the upgrade and after logon. getSizes and
        /// getUids decide whether LIST and UIDL are sent.
        /// </summary>
        public void Authenticate(bool getSizes, bool getUids)
        {
            lock (SyncRoot)
            {
                if (session.Security.Encrypt == Encrypt.Explicit)
                {
                    try
                    {
                        SendCommand("STLS");
                        Authenticate2();
                        RefreshCapabilities();
                    }
                    catch (System.Exception)
                    {
                        Close();
                        throw;
                    }
                }

                Authenticator.StartLogonProcess(this, ServerGreeting);
                RefreshCapabilities();
                RefreshMessages(getSizes, getUids);
            }
        }

        /// <summary>
        /// Unlike Connect, this keeps the previous capabilities when CAPA yields no lines, for
        /// example after a reply other than +OK.
        /// </summary>
        private void RefreshCapabilities()
        {
            string[] caps = Retrieve("CAPA", false);
            if (caps.Length > 0)
            {
                this.Capabilities.Clear();
                foreach(string line in caps)
                {
                    this.Capabilities.Add(line.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Trim());
                }
            }
        }

        // retrieves a multi-line response up to the terminating "." line
        private string[] Retrieve(string cmd, bool okExpected)
        {
            // A status line not starting with +OK throws when okExpected is set and otherwise
            // returns an empty array. Each data line is trimmed. Reading stops at the first line
            // that trims to a single dot, and that line is not returned.
            try
            {
                List<string> result = new List<string>();
                byte[] b = Connection.Encoding.GetBytes(cmd + "\r\n");
                Connection.Write(b);
                string s = Connection.ReadToDelimiter(ImapConstants.CrLfBytes).ToString().Trim();
                if (!s.StartsWith("+OK"))
                {
                    if (okExpected) throw new ProtocolException(string.Format(strings.RequestResponseException, cmd, s));
                    else return result.ToArray();
                }
                s = Connection.ReadToDelimiter(ImapConstants.CrLfBytes).ToString().Trim();
                while (s != ".")
                {
                    result.Add(s);
                    s = Connection.ReadToDelimiter(ImapConstants.CrLfBytes).ToString().Trim();
                }
                return result.ToArray();
            }
            catch (DataException e)
            {
                throw e.InnerException != null ? e.InnerException : e;
            }
        }

        /// <summary>
        /// Shorthand that requires a +OK reply.
        /// </summary>
        internal string SendCommand(string req)
        {
            return SendCommand(req, true); 
        }

        /// <summary>
        /// Sends one command line and returns its trimmed one-line reply. A reply not starting with
        /// + throws a ProtocolException naming both the command and the reply. With okExpected the
        /// reply must start with +OK; without it, any line starting with + is accepted. Example:
        /// "-ERR no such message" throws in both modes.
        /// </summary>
        internal string SendCommand(string cmd, bool okExpected)
        {
            try
            {
                byte[] b = Connection.Encoding.GetBytes(cmd + "\r\n");
                Connection.Write(b);
                string s = Connection.ReadToDelimiter(ImapConstants.CrLfBytes).ToString().Trim();
                if (!s.StartsWith("+") || (okExpected && !s.StartsWith("+OK")))
                    throw new ProtocolException(string.Format(strings.RequestResponseException, cmd, s));
                return s;
            }
            catch (DataException e)
            {
                throw e.InnerException != null ? e.InnerException : e;
            }
        }

        /// <summary>
        /// Rebuilds Messages from the STAT reply, whose words are +OK, the count and the size.
        /// Example: "+OK 2 320" gives totalSize 320 and two messages with Ids 1 and 2.
        /// </summary>
        private void RefreshMessages(bool getSizes, bool getUids)
        {
            string[] items;

            string s = SendCommand("STAT");
            items = s.Split(ImapConstants.SpaceSeparator);
            this.Messages.totalSize = Int64.Parse(items[2], System.Globalization.NumberStyles.Integer);
            long count = Int64.Parse(items[1], System.Globalization.NumberStyles.Integer);
            // PopMessage objects from an earlier refresh are dropped from the collection.
            this.Messages.Clear();
            int i;
            for (i = 1; i <= count; i++)
            {
                this.Messages.Add(new PopMessage(this, i));
            }

            if (getSizes)
            {
                // Each LIST line holds a number and a size. Number n updates the message at index
                // n - 1, and numbers above the STAT count are skipped. Example: "2 150" sets
                // Messages[1].Size to 150.
                string[] list = Retrieve("LIST", true);
                foreach (string line in list)
                {
                    items = line.Split(ImapConstants.SpaceSeparator);
                    i = Int32.Parse(items[0], System.Globalization.NumberStyles.Integer) - 1;
                    if (i < this.Messages.Count)
                    {
                        this.Messages[i].Size = Int64.Parse(items[1]);
                    }
                }
            }

            if (getUids)
            {
                // UIDL lines hold a number and a uid and map to indexes the same way as LIST.
                string[] uids = Retrieve("UIDL", true);
                foreach (string line in uids)
                {
                    items = line.Split(ImapConstants.SpaceSeparator);
                    i = Int32.Parse(items[0], System.Globalization.NumberStyles.Integer) - 1;
                    if (i < this.Messages.Count)
                    {
                        this.Messages[i].Uid = items[1];
                    }
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Messages found by the last refresh, together with the mailbox size from STAT.
    /// </summary>
    public class PopMessageCollection : List<PopMessage>
    {
        internal long totalSize;
        /// <summary>
        /// Gets the total size of the messages on the server, in bytes.
        /// </summary>
        [Browsable(false)]
        public long Size
        {
            get
            {
                // An empty list reports 0 whatever totalSize holds.
                if (this.Count == 0)
                    return 0;

                return this.totalSize;
            }
        }
    }
    /// <summary>
    /// RetrieveMessage passes the bytes written so far as total and the expected message size as
    /// size.
    /// </summary>
    public class PopProgressEventArgs : ProgressEventArgs
    {
        internal PopProgressEventArgs(PopMessage message, long total, long size, bool done)
            : base(total, size, done)
        {
            Message = message;
        }
        public PopMessage Message { get; private set; }
    }
    /// <summary>
    /// Handle to one server message, identified by its number in the current session. Retrieval
    /// goes through the owning Pop.
    /// </summary>
    public class PopMessage : MessageBase
    {
        Pop pop;
        internal PopMessage(Pop pop, int id)
        {
            this.pop = pop;
            this.Id = id;
            this.Deleted = false;
            // -2 marks a message that has not been requested. RetrieveMessage stores -1 for a full
            // retrieval, or the requested line count.
            this.BodyLines = -2;
        }
        public int BodyLines { get; internal set; }
        /// <summary>
        /// Setting this takes effect only at Close, which sends DELE for the message.
        /// </summary>
        public bool Deleted { get; set; }

        /// <summary>
        /// Retrieves the whole message and parses it into a new MailMessage stored in Message.
        /// </summary>
        public void Get()
        {
            this.Message = new MailMessage();
            this.pop.RetrieveMessage(this, this.Message.GetEncodingStream(), -1);
        }
        /// <summary>
        /// Fetches the headers and the first bodyLines body lines with TOP into a new Message.
        /// </summary>
        public void Get(int bodyLines)
        {
            this.Message = new MailMessage();
            this.pop.RetrieveMessage(this, this.Message.GetEncodingStream(), bodyLines);
        }
        /// <summary>
        /// Writes the message into the caller's stream and leaves Message unchanged.
        /// </summary>
        public void Get(Stream destination)
        {
            this.pop.RetrieveMessage(this, destination, -1);
        }
        public void Get(Stream destination, int bodyLines)
        {
            this.pop.RetrieveMessage(this, destination, bodyLines);
        }
        public PopMessageInfo Info { get; internal set; }
    }
}
