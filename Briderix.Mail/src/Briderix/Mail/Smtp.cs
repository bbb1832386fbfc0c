/*
 * Sends mail over SMTP on top of MailBase. The public Send overloads reduce their input to a
 * sender MailAddress, a recipient collection, an encoded stream and a TransferEncoding. The
 * private Send then takes SyncRoot, connects and authenticates only while closed, and chooses
 * SendPipelining or SendNoPipelining by the server's PIPELINING capability and AutoPipeline.
 * Capabilities, filled by Hello during Connect and again after STARTTLS, decide the BODY=, SIZE=
 * and DSN parameters and whether the body goes as BDAT chunks or after DATA. With SendDirectToMx,
 * recipients are grouped by domain and each group is sent over a new connection to that domain's
 * first MX host.
 */
namespace Briderix.Mail
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Net.Mail;
    using System.Threading;
    using ImapCommands;

    /// <summary>
    /// Implements the Simple Mail Transfer Protocol (SMTP) client.
    /// </summary>
    [ToolboxItem(true)]
    [System.ComponentModel.LicenseProvider(typeof(ab.ImapLicenseProvider))]
    public class Smtp : MailBase
    {
        private System.ComponentModel.Container components;
        /// <summary>
        /// Set once, under SyncRoot, by Dispose, so a second call returns at once instead of
        /// disposing the base twice.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Raises the <see cref="Progress" /> event.
        /// </summary>
        /// <param name="e">A <see cref="ProgressEventArgs" /> that contains the event data.</param>
        protected virtual void OnProgress(SmtpProgressEventArgs e)
        {
            // Passes e.Final along with the event; SendMessage sets it only on the last report of
            // a send, where position and length both equal the total sent.
            this.RaiseEvent(this.Progress, e, e.Final);
        }

        #region Properties

        /// <summary>
        /// Raised repeatedly while a message is being sent.
        /// </summary>
        [Category("Progress")]
        [Description("Raised repeatedly while a message is being sent.")]
        public event EventHandler<SmtpProgressEventArgs> Progress;
        #endregion Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="Smtp" /> class.
        /// </summary>
        public Smtp()
        {
            // Matches the DefaultValue(3000) on DnsServerTimeout, so a designer sees it as
            // unchanged.
            this.DnsServerTimeout = 3000;
            this.DeliveryStatusNotification = new DeliveryStatusNotification();
            this.SendDirectToMx = false;
            // Assigned before AutoPipeline and AutoSize below, because both properties read and
            // write through Session.
            this.Session = new SmtpSession();
            this.AutoPipeline = true;
            this.AutoSize = true;

            try
            {
                // Resolving the empty string asks for the local host's own entry, and its HostName
                // becomes the EHLO/HELO argument. Any failure is ignored and left to the fallback
                // below.
                this.HelloName = System.Net.Dns.GetHostEntry(string.Empty).HostName;
            }
            catch
            {
            }

            // Reached when the lookup threw or gave no name; the trimmed machine name keeps
            // HelloName non-empty.
            if (string.IsNullOrEmpty(this.HelloName))
            {
                this.HelloName = Environment.MachineName.Trim();
            }
        }

        #region Cleanup
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Takes the same lock as sends, so disposal cannot start while another thread holds
            // SyncRoot for a send.
            lock (this.SyncRoot)
            {
                if (this._disposed == true)
                    return;

                // When disposing is false, only the flag is set; base cleanup runs only on
                // explicit disposal.
                if (disposing == true)
                    base.Dispose(disposing);
                
                this._disposed = true;
            }
        }
        #endregion Cleanup

        #region Protocol

        /// <summary>
        /// Gets the TCP connection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("TCP connection used for server communications.")]
        public new TcpBase Connection
        {
            // Hides the base Connection and exposes the TcpBase held in Connection2, so Smtp code
            // works with the connection as a TcpBase.
            get { return this.Connection2; }
        }

        /// <summary>
        /// Gets the default server port.
        /// </summary>
        /// <param name="session">Smtp session.</param>
        /// <returns>Default server port</returns>
        public static int GetDefaultPort(SmtpSession session)
        {
            // Implicit encryption wins over UseSubmissionPort, so a session with both set gets
            // 465. UseSubmissionPort chooses 587 only without implicit encryption, and 25 is used
            // otherwise. Connect calls this only when the session's port is 0.
            if (session.Security.Encrypt == Encrypt.Implicit)
                return 465;
            else if (session.UseSubmissionPort)
                return 587;
            else
                return 25;
        }
        #endregion Protocol

        #region Behavior

        /// <summary>
        /// Gets or sets a value indicating whether to use command pipelining.
        /// </summary>
        [Description("Used command pipelining if the server supports it.")]
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool AutoPipeline
        {
            // Kept on Session rather than in a field, so replacing Session also replaces this
            // setting; AutoSize works the same way.
            get { return this.Session.AutoPipeline; }
            set { this.Session.AutoPipeline = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to announce the message size.
        /// </summary>
        [Description("Announces the message size before sending.")]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool AutoSize
        {
            get { return this.Session.AutoSize; }
            set { this.Session.AutoSize = value; }
        }

        /// <summary>
        /// Gets or sets the Delivery Status Notification (DSN).
        /// </summary>
        [Category("Behavior")]
        [Description("Delivery Status Notification settings")]
        public DeliveryStatusNotification DeliveryStatusNotification { get; set; }

        /// <summary>
        /// Gets or sets domain name server timeout.
        /// </summary>
        [Description("Domain Name Server Timeout")]
        [DefaultValue(3000)]
        [Category("Behavior")]
        public int DnsServerTimeout { get; set; }

        /// <summary>
        /// Gets or sets the value used in the Hello command.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HelloName { get; set; }

        #region Send

        /// <summary>
        /// Sends a message.
        /// </summary>
        /// <param name="toAddress">Recipient address.</param>
        /// <param name="fromAddress">Sender address.</param>
        /// <param name="subject">Subject of message.</param>
        /// <param name="text">Message body.</param>
        /// <returns>A <see cref="SmtpResult"/> object containing the status of accepted/rejected recipients and the message length.</returns>
        public SmtpResult Send(string toAddress, string fromAddress, string subject, string text)
        {
            // Builds a MailMessage from the four strings and hands it on; Send(MailMessage) then
            // reads sender and recipients back from the message's headers, not from these
            // arguments.
            MailMessage mm = new MailMessage();
            mm.To = toAddress;
            mm.From = fromAddress;
            mm.Subject = subject;
            mm.Text = text;

            return this.Send(mm);
        }

        /// <summary>
        /// Sends a message.
        /// </summary>
        /// <param name="message">A <see cref="MailMessage"/> object containing the message.</param>
        /// <returns>A <see cref="SmtpResult"/> object containing the status of accepted/rejected recipients and the message length.</returns>
        public SmtpResult Send(MailMessage message)
        {
            // A null fromAddress and a null recipientAddresses make the next overload take From,
            // To, Cc and Bcc from the message's headers.
            return this.Send(message, null, null);
        }

        /// <summary>
        /// Sends a message.
        /// </summary>
        /// <param name="message">A <see cref="MailMessage"/> object containing the message.</param>
        /// <param name="fromAddress">Sender address.</param>
        /// <param name="recipientAddresses">Recipient address(es).</param>
        /// <returns>A <see cref="SmtpResult"/> object containing the status of accepted/rejected recipients and the message length.</returns>
        public SmtpResult Send(MailMessage message, string fromAddress, string recipientAddresses)
        {
            System.Net.Mail.MailAddress fromAddr = null;
            try
            {
                // An explicit fromAddress overrides the From header; the header is read only when
                // the argument is null or empty.
                if (string.IsNullOrEmpty(fromAddress))
                {
                    if (message.Headers.ContainsKey("From"))
                    {
                        // MailAddress parses the header's encoded body, so a display-name form
                        // such as Name <user@host> still yields a User and Host for MAIL FROM.
                        string addr = message.Headers["From"].EncodedBody;
                        fromAddr = new System.Net.Mail.MailAddress(addr);
                    }
                    else
                    {
                        // This is not a FormatException, so it escapes the catch below with its
                        // own message instead of being turned into a parse error.
                        throw new Exception(string.Format(strings.PropertyNullOrEmpty, "From"));
                    }
                }
                else
                {
                    fromAddr = new System.Net.Mail.MailAddress(fromAddress);
                }
            }
            catch (FormatException)
            {
                // Parse failures from the header and from the argument are reported the same way,
                // naming the From field.
                throw new FormatException(string.Format(strings.CouldntParseAddress, "From"));
            }

            System.Net.Mail.MailAddressCollection recipients = new System.Net.Mail.MailAddressCollection();

            // With no explicit recipients, To, Cc and Bcc are merged into one collection in that
            // order, and every address found becomes a RCPT TO recipient.
            if (string.IsNullOrEmpty(recipientAddresses))
            {
                // header tracks the field being parsed, so the catch reports whichever of To, Cc
                // or Bcc held the bad address.
                string header = "To";
                try
                {
                    if (message.Headers.ContainsKey(header))
                    {
                        string addrs = message.Headers[header].EncodedBody;
                        // Empty bodies are skipped because MailAddressCollection.Add rejects an
                        // empty string with an ArgumentException rather than adding nothing.
                        if (!string.IsNullOrEmpty(addrs))
                        {
                            recipients.Add(addrs);
                        }
                    }

                    header = "Cc";
                    if (message.Headers.ContainsKey(header))
                    {
                        string addrs = message.Headers[header].EncodedBody;
                        if (!string.IsNullOrEmpty(addrs))
                        {
                            recipients.Add(addrs);
                        }
                    }

                    header = "Bcc";
                    if (message.Headers.ContainsKey(header))
                    {
                        string addrs = message.Headers[header].EncodedBody;
                        if (!string.IsNullOrEmpty(addrs))
                        {
                            recipients.Add(addrs);
                        }
                    }
                }
                catch (FormatException)
                {
                    throw new FormatException(string.Format(strings.CouldntParseAddress, header));
                }
            }
            else
            {
                try
                {
                    // The argument replaces the headers entirely and may be a comma-separated
                    // list; a list of two addresses adds two recipients.
                    recipients.Add(recipientAddresses);
                }
                catch (FormatException)
                {
                    throw new FormatException(strings.InvalidRecipientParameter);
                }
            }

            // The message is encoded now through GetEncodingStream, and its own BitEncoding later
            // decides the BODY= parameter.
            return this.Send(message, message.GetEncodingStream(), fromAddr, recipients, message.BitEncoding);
        }

        /// <summary>
        /// Sends a message.
        /// </summary>
        /// <param name="encodedMessage">Encoded message body.</param>
        /// <param name="fromAddress">Sender address.</param>
        /// <param name="recipientAddresses">Recipient address(es).</param>
        /// <returns>A <see cref="SmtpResult"/> object containing the status of accepted/rejected recipients and the message length.</returns>
        public SmtpResult Send(Stream encodedMessage, string fromAddress, string recipientAddresses)
        {
            return this.Send(encodedMessage, fromAddress, recipientAddresses, TransferEncoding.SevenBit);
        }

        /// <summary>
        /// Sends a message.
        /// </summary>
        /// <param name="encodedMessage">Encoded message body.</param>
        /// <param name="fromAddress">Sender address.</param>
        /// <param name="recipientAddresses">Recipient address(es).</param>
        /// <param name="bitEncoding">Encoding of the encoded message.</param>
        /// <returns>A <see cref="SmtpResult"/> object containing the status of accepted/rejected recipients and the message length.</returns>
        public SmtpResult Send(Stream encodedMessage, string fromAddress, string recipientAddresses, TransferEncoding bitEncoding)
        {
            // Only these three values are mapped by FormatBodyFormat to a BODY= value or to none.
            // Any other TransferEncoding is refused before any address is parsed.
            if (bitEncoding != TransferEncoding.SevenBit && bitEncoding != TransferEncoding.EightBit && bitEncoding != TransferEncoding.Binary)
                throw new ArgumentException("Value must be TranferEncoding.SevenBit, TransferEncoding.EightBit or TransferEncoding.Binary", "bitEncoding");

            System.Net.Mail.MailAddress fromAddr = null;

            // Unlike the MailMessage overloads, a bad address here surfaces as MailAddress's own
            // exception, without a From-specific message.
            fromAddr = new System.Net.Mail.MailAddress(fromAddress);

            System.Net.Mail.MailAddressCollection recipients = new System.Net.Mail.MailAddressCollection();
            recipients.Add(recipientAddresses);

            // A null message cannot be re-encoded, so progress events carry a null Message and the
            // direct-to-MX path rewinds this stream instead.
            return this.Send(null, encodedMessage, fromAddr, recipients, bitEncoding);
        }

        /// <summary>
        /// Gets or sets a value indicating whether to deliver mail directly to each recipient's mail exchange (MX) server.
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("When true, Send methods deliver mail directly to each recipient's mail exchange (MX) server.")]
        public bool SendDirectToMx { get; set; }
        #endregion Send

        /// <summary>
        /// Gets or sets the session.
        /// </summary>
        [Category("Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Specifies connection, authentication and behavior configuration.")]
        public new SmtpSession Session
        {
            // Reads the base session field; if it holds something other than an SmtpSession, the
            // getter yields null.
            get { return this.session as SmtpSession; }
            set { this.session = value; }
        }
        #endregion Behavior

        #region Send

        /// <summary>
        /// Sends the specified message.
        /// </summary>
        private long SendMessage(MailMessage mailMessage, Stream message)
        {
            int count;
            long totalSent;
            byte[] buffer;
            long length;
            string cmd;

            // With chunking, the body goes as BDAT commands of up to ChunkSize bytes, each
            // answered with 250 before the next. Otherwise the body follows a DATA that has
            // already been accepted and is ended with the termination sequence.
            if (this.CanChunk())
            {
                count = 0;
                // Counting starts at the stream's position, not zero, so bytes the caller already
                // read are included. After SendPipelining has sent a first 4096-byte chunk of a
                // 10000-byte message, this loop reads 4096 and then 1808, and 10000 is returned.
                totalSent = message.Position;
                buffer = new byte[this.Session.ChunkSize];
                length = message.Length;

                this.OnProgress(new SmtpProgressEventArgs(mailMessage, 0, length, false));

                while ((count = message.Read(buffer, 0, buffer.Length)) != 0)
                {
                    // A read shorter than the buffer is taken as the end of the stream and marked
                    // LAST; a full read is not marked, because more data may follow.
                    cmd = "BDAT " + count;

                    if (count < buffer.Length)
                        cmd += " LAST";

                    cmd += "\r\n";

                    this.Connection.Write(cmd);

                    int remaining = count;
                    int offset = 0;
                    while (remaining > 0)
                    {
                        // Each chunk is written in BlockSize slices only so progress can be
                        // reported between them; the BDAT size stays the whole chunk.
                        var blockSize = Math.Min(this.Session.BlockSize, remaining);
                        this.Connection.Write(buffer, offset, blockSize);
                        totalSent += blockSize;
                        // Math.Max keeps the reported length at or above the position, so progress
                        // never shows more sent than the total.
                        this.OnProgress(new SmtpProgressEventArgs(mailMessage, totalSent, Math.Max(totalSent, length), false));
                        remaining -= blockSize;
                        offset += blockSize;
                    }

                    // The server's 250 for each chunk is read before the next BDAT is written; any
                    // other code throws ProtocolException out of the loop.
                    this.VerifyResponse(250, cmd);
                }

                // A message that fills its last chunk exactly has not been marked LAST yet, so an
                // empty LAST chunk ends it.
                if (totalSent % buffer.Length == 0)
                {
                    // For example, with ChunkSize 4096 and an 8192-byte message, both reads fill
                    // the buffer and neither BDAT carries LAST. Because 8192 % 4096 is 0, this
                    // closing BDAT 0 LAST ends the message.
                    cmd = "BDAT 0 LAST\r\n";
                    this.Connection.Write(cmd);
                    this.VerifyResponse(250, cmd);
                }

                // The final report has equal position and length and sets the final flag.
                this.OnProgress(new SmtpProgressEventArgs(mailMessage, totalSent, totalSent, true));

                return totalSent;
            }
            else
            {
                // The DATA path reads the message through a DelimiterStream built from the
                // termination sequences and BlockSize. What is written can therefore differ from
                // the raw stream, and the count below is of bytes actually written.
                var stream = new DelimiterStream(ImapConstants.DataTerminationSequence, ImapConstants.EchoTerminationSequenceBytes, message, this.Session.BlockSize);

                int num;
                int totalSent1 = 0;
                byte[] array = new byte[this.Session.BlockSize];
                long length1 = message.Length;
                // Progress starts against the raw stream's Length; Math.Max below raises the
                // length whenever more bytes than that have been written.
                this.OnProgress(new SmtpProgressEventArgs(mailMessage, 0L, length1, false));

                while ((num = stream.Read(array, 0, array.Length)) != 0)
                {
                    this.Connection.Write(array, 0, num);
                    totalSent1 += num;
                    this.OnProgress(new SmtpProgressEventArgs(mailMessage, (long)totalSent1, Math.Max((long)totalSent1, length1), false));
                }

                // Written after the body to close the DATA phase; the 250 that follows is the
                // server accepting the message.
                this.Connection.Write(ImapConstants.DataTerminationSequenceBytes, 0, ImapConstants.DataTerminationSequenceBytes.Length);

                // "DATA" only labels the request in an error message; the reply read here answers
                // the terminated body.
                this.VerifyResponse(250, "DATA");
                this.OnProgress(new SmtpProgressEventArgs(mailMessage, (long)totalSent1, (long)totalSent1, true));
                return (long)totalSent1;
            }
        }

        /// <summary>
        /// Moves the first remaining recipient, and every other recipient with the same host
        /// compared without case, from recipients into acceptedRecipients. It then points the
        /// session at that domain's first MX host and reconnects. For recipients at hosts A, B and
        /// a, the first and third move and the second is left for a later pass.
        /// </summary>
        private void GetRecipientsWithinAcceptableLimits(System.Net.Mail.MailAddress sender,
            System.Net.Mail.MailAddressCollection recipients,
            System.Net.Mail.MailAddressCollection acceptedRecipients)
        {
            acceptedRecipients.Add(recipients[0]);
            recipients.RemoveAt(0);

            // Walks backwards so that RemoveAt only shifts entries already visited; matches are
            // therefore appended in reverse list order after the first one.
            for (int i = recipients.Count - 1; i >= 0; i--)
            {
                if (recipients[i].Host.Equals(acceptedRecipients[0].Host, StringComparison.OrdinalIgnoreCase))
                {
                    acceptedRecipients.Add(recipients[i]);
                    recipients.RemoveAt(i);
                }
            }

            DnsResolver resolver = new DnsResolver(new SocketOptions(), new IPEndPoint());

            // DnsServerTimeout, 3000 by default, bounds how long the MX query waits for a reply.
            resolver.Socket.ReceiveTimeout = this.DnsServerTimeout;

            System.Globalization.IdnMapping idn = new System.Globalization.IdnMapping();

            // IdnMapping.GetAscii turns an internationalized host into its ASCII (Punycode) form,
            // the form the DNS query needs.
            MxRecord[] mxHosts = resolver.GetMxHostEntries(idn.GetAscii(acceptedRecipients[0].Host));

            // Only the host changes and the session's port is kept, so a port of 0 still lets
            // Connect pick the default.
            this.Session.RemoteEndPoint.HostNameOrAddress = mxHosts[0].HostName;

            // Each domain has its own mail exchange, so a connection left open to the previous
            // one is closed and a new one made.
            this.Connection.Close();
            this.ConnectAndAuthenticate();
        }

        /// <summary>
        /// Connects to the remote host and authenticates as necessary.
        /// </summary>
        private void ConnectAndAuthenticate()
        {
            // Does nothing while the connection is open, so consecutive sends reuse one connection
            // and its authentication.
            if (this.Connection.State == ConnectionState.Closed)
            {
                this.Connect();
                this.Authenticate();
            }
        }
        #endregion Send

        #region Connect

        /// <summary>
        /// Performs the SMTP greeting.
        /// </summary>
        public void Connect()
        {
            // The configured port is saved here and restored in finally, even if Connect throws. A
            // 0 replaced by the default below therefore stays 0 in the session, and the default is
            // chosen again on each connect.
            int port = this.Session.RemoteEndPoint.Port;

            try
            {
                // Any earlier connection is closed first, so Connect always reads a new server
                // greeting.
                this.Connection.Close();
                this.Connection.SynchronizingObject = this.SynchronizingObject;

                if (this.Session.RemoteEndPoint.Port == 0)
                    this.Session.RemoteEndPoint.Port = GetDefaultPort(this.Session);

                this.Connection.Connect(this.Session);

                // With implicit encryption, Authenticate2 runs before the 220 greeting is read, so
                // the greeting is read over it. It is the same step that follows an accepted
                // STARTTLS.
                if (this.Session.Security.Encrypt == Encrypt.Implicit)
                    this.Authenticate2();

                this.VerifyResponse(220, string.Empty);
                // Hello fills ServerGreeting and Capabilities, which Authenticate, FormatSender
                // and both send paths read, so Authenticate follows Connect.
                this.Hello();
            }
            finally
            {
                this.Session.RemoteEndPoint.Port = port;
            }
        }
        #endregion Connect
        #region Authentication

        /// <summary>
        /// Performs authentication.
        /// </summary>
        public void Authenticate()
        {
            // STARTTLS applies only to explicit encryption; implicit encryption was handled in
            // Connect.
            if (this.Session.Security.Encrypt == Encrypt.Explicit)
            {
                Exchange response = this.SendCommand("STARTTLS");

                if (response.Response.Code == 220)
                {
                    // After the 220, Authenticate2 runs and EHLO is repeated so Capabilities
                    // reflect the server's new answer. A failed repeat is ignored and leaves the
                    // earlier list in place.
                    this.Authenticate2();

                    try
                    {
                        this.Hello();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // A refused STARTTLS ends the session with QUIT, and the server's reply is
                    // reported as a ProtocolException.
                    this.Close();
                    this.ThrowCommandError(response);
                }
            }

            // Auto with an empty Username skips authentication, and None always skips it. Any
            // other mode, or Auto with a username, calls SmtpAuthenticator.SetAuthentication.
            if (this.Session.Authentication != Authentication.Auto || !string.IsNullOrEmpty(this.Session.Username))
            {
                if (this.Session.Authentication != Authentication.None)
                   SmtpAuthenticator.SetAuthentication(this);
            }
        }
        #endregion Authentication

        #region Transmit

        #region Recieve
        private Response DoGetResponse()
        {
            try
            {
                string str = string.Empty;
                string curLine;
                do
                {
                    curLine = this.Connection.ReadToDelimiter(ImapConstants.CrLfBytes).ToString();
                    str += curLine;
                }
                while (curLine.Length > 3 && curLine[3] == '-');

                return new Response(str);
            }
            catch (DataException ex)
            {
                // Read failures of every kind become ProtocolException; for a DataException, its
                // inner exception is kept as the cause when there is one.
                throw new ProtocolException(strings.Unterminated, ex.InnerException != null ? ex.InnerException : ex);
            }
            catch (Exception ex)
            {
                throw new ProtocolException(strings.Unterminated, ex);
            }
        }

        /// <summary>
        /// Always throws, with the request and the reply in the message; callers rely on it not
        /// returning.
        /// </summary>
        internal void ThrowCommandError(Exchange response)
        {
            throw new ProtocolException(string.Format(strings.RequestResponseException, response.Request, response.Response));
        }

        /// <summary>
        /// Reads a reply that may span several lines and throws unless its code equals code;
        /// exchange is only the request text used in the error.
        /// </summary>
        private void VerifyResponse(int code, string exchange)
        {
            Response val = this.DoGetResponse();
            if (val.Code != code)
            {
                this.ThrowCommandError(new Exchange(exchange, val));
            }
        }

        /// <summary>
        /// Reads exactly one trimmed line, for the pipelined path where each queued command gets
        /// its own one-line reply. Only DataException is translated here; other exceptions pass
        /// through unchanged.
        /// </summary>
        private Response GetResponse()
        {
            try
            {
                string curLine = this.Connection.ReadToDelimiter(ImapConstants.CrLfBytes).ToString().Trim();
                return new Response(curLine);
            }
            catch(DataException ex)
            {
                throw new ProtocolException(strings.Unterminated, ex.InnerException != null ? ex.InnerException : ex);
            }
        }

        private Response VerifySingleResponse(int code, string command)
        {
            // The reply is returned so a caller can inspect it later, as SendPipelining does with
            // the MAIL FROM reply.
            Response response = this.GetResponse();
            if (response.Code != code)
            {
                this.ThrowCommandError(new Exchange(command, response));
            }

            return response;
        }
        #endregion Recieve

        private Response Hello()
        {
            Exchange response = this.SendCommand("EHLO " + this.HelloName);
            Response val = response.Response;

            if(val.Code == 250)
            {
                string curLine = val.ToString();
                if(curLine.IndexOf("250-") != -1)
                {
                    // Drops the first line's 250- so that only the greeting text comes before the
                    // first marker.
                    curLine = curLine.Substring(4);
                    curLine = curLine.Replace("250-", "@").Replace("250 ", "@");

                    string[] capabilities = curLine.Split('@');
                    this.ServerGreeting = capabilities[0];
                    // Cleared only when a new list has been parsed, so earlier capabilities are
                    // replaced rather than merged.
                    this.Capabilities.Clear();

                    for (int i = 1; i < capabilities.Length; i++)
                    {
                        this.Capabilities.Add(capabilities[i].ToUpper(System.Globalization.CultureInfo.InvariantCulture).Trim());
                    }
                }
            }
            else
            {
                // Any EHLO code other than 250 falls back to HELO, which must answer 250;
                // Capabilities are not touched.
                response = this.SendCommandExpecting("HELO " + this.HelloName, 250);
                this.ServerGreeting = response.Response.ToString();
            }

            // Returns the EHLO reply even after a HELO fallback.
            return val;
        }


        /// <summary>
        /// Unless CHUNKING, BINARYMIME and a positive ChunkSize are all present, binary bodies are
        /// refused and 8-bit bodies need 8BITMIME. Past that check, Binary maps to BINARYMIME, and
        /// EightBit maps to 8BITMIME when it is advertised and otherwise to BINARYMIME, which can
        /// only happen when chunking is available. SevenBit and other values yield an empty string
        /// and no BODY= parameter.
        /// </summary>
        private string FormatBodyFormat(TransferEncoding encoding)
        {
            if(!this.Capabilities.Contains("CHUNKING") 
                || !this.Capabilities.Contains("BINARYMIME") 
                || this.Session.ChunkSize <= 0
            )
            {
                if(encoding == TransferEncoding.Binary)
                {
                    throw new InvalidOperationException("Binary message requires chunking, but either the server doesn't support CHUNKING and BINARYMIME, or AutoChunk is false.");
                }

                if(encoding == TransferEncoding.EightBit && !this.Capabilities.Contains("8BITMIME"))
                {
                    throw new InvalidOperationException("8BIT message requires either 8BITMIME or CHUNKING, but either the server doesn't support it or AutoChunk is false.");
                }
            }
            if(encoding == TransferEncoding.Binary)
            {
                return "BINARYMIME";
            }
            else if(encoding == TransferEncoding.EightBit)
            {
                if(this.Capabilities.Contains("8BITMIME"))
                {
                    return "8BITMIME";
                }
                else
                {
                    return "BINARYMIME";
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds MAIL FROM without a trailing CRLF, because SendCommand and SendPipelining add it;
        /// for example MAIL FROM:&lt;user@host&gt; BODY=8BITMIME SIZE=1234 RET=HDRS. Only the host
        /// goes through IdnMapping; the user part is sent as given.
        /// </summary>
        private string FormatSender(Stream message, System.Net.Mail.MailAddress from, TransferEncoding bitEncoding)
        {
            StringBuilder mail = new StringBuilder();
            mail.Append("MAIL FROM:");
            System.Globalization.IdnMapping idn = new System.Globalization.IdnMapping();
            string mailAccount = from.User + "@" + idn.GetAscii(from.Host); ;
            mail.Append("<" + mailAccount + ">");
            // FormatBodyFormat may throw here, before anything is written for this message.
            string format = this.FormatBodyFormat(bitEncoding);

            if(!string.IsNullOrEmpty(format))
                mail.Append(" BODY=" + format);

            if(this.AutoSize && message != null)
            {
                // Any capability starting with SIZE qualifies, including one that carries a limit
                // such as SIZE 1000; the value sent is the stream's full Length.
                foreach(var capability in this.Capabilities)
                {
                    if(capability.StartsWith("SIZE"))
                    {
                        mail.Append(" SIZE=");
                        mail.Append(message.Length);
                        break;
                    }
                }
            }

            // RET and ENVID are added only when a stream is present, the server offers DSN and
            // Options is not None; ReturnMessage chooses FULL over HDRS.
            if(this.Capabilities.Contains("DSN") && message != null && this.DeliveryStatusNotification.Options != System.Net.Mail.DeliveryNotificationOptions.None)
            {
                mail.Append(" RET=");

                if(this.DeliveryStatusNotification.ReturnMessage)
                {
                    mail.Append("FULL");
                }
                else
                {
                    mail.Append("HDRS");
                }

                if(this.DeliveryStatusNotification.EnvelopeID.Length > 0)
                {
                    mail.Append(" ENVID=");
                    // EnvelopeID is sent in the +XX form produced by EncodeVText.
                    mail.Append(this.EncodeVText(this.DeliveryStatusNotification.EnvelopeID));
                }
            }
            return mail.ToString();
        }

        /// <summary>
        /// Never is tested by equality, so only Never on its own gives NEVER. Otherwise the set
        /// flags are joined in the fixed order FAILURE, SUCCESS, DELAY, so OnSuccess | OnFailure
        /// gives FAILURE,SUCCESS. A value with none of these flags throws
        /// InvalidEnumArgumentException.
        /// </summary>
        private string FormatNotify()
        {
            StringBuilder notify = new StringBuilder();

            if(this.DeliveryStatusNotification.Options == System.Net.Mail.DeliveryNotificationOptions.Never)
            {
                return "NEVER";
            }

            if((this.DeliveryStatusNotification.Options & System.Net.Mail.DeliveryNotificationOptions.OnFailure) != 0)
            {
                notify.Append("FAILURE");
            }

            if((this.DeliveryStatusNotification.Options & System.Net.Mail.DeliveryNotificationOptions.OnSuccess) != 0)
            {
                if(notify.Length > 0)
                {
                    notify.Append(",");
                }
                notify.Append("SUCCESS");
            }

            if(0 != (this.DeliveryStatusNotification.Options & System.Net.Mail.DeliveryNotificationOptions.Delay))
            {
                if(notify.Length > 0)
                {
                    notify.Append(",");
                }
                notify.Append("DELAY");
            }

            if(notify.Length == 0)
            {
                throw new System.ComponentModel.InvalidEnumArgumentException("", (int)this.DeliveryStatusNotification.Options, this.DeliveryStatusNotification.Options.GetType());
            }

            return notify.ToString();
        }

        /// <summary>
        /// Unlike FormatSender, the result ends with CRLF, because both send paths write it
        /// straight to the connection.
        /// </summary>
        private string FormatRecipient(System.Net.Mail.MailAddress to)
        {
            StringBuilder recipient = new StringBuilder();
            recipient.Append("RCPT TO:");
            System.Globalization.IdnMapping idn = new System.Globalization.IdnMapping();
            string mailAccount = to.User + "@" + idn.GetAscii(to.Host);
            recipient.Append("<" + mailAccount + ">");

            // When the server offers DSN, NOTIFY is added, and ORCPT carries the address with its
            // ASCII host, encoded by EncodeVText.
            if(this.Capabilities.Contains("DSN") && this.DeliveryStatusNotification.Options != System.Net.Mail.DeliveryNotificationOptions.None)
            {
                recipient.Append(" NOTIFY=");
                recipient.Append(this.FormatNotify());
                recipient.Append(" ORCPT=rfc822;");
                recipient.Append(this.EncodeVText(mailAccount));
            }
            recipient.Append("\r\n");

            return recipient.ToString();
        }

        /// <summary>
        /// CHUNKING plus a positive ChunkSize is enough to send with BDAT; BINARYMIME only matters
        /// in FormatBodyFormat, for binary bodies or 8-bit bodies without 8BITMIME.
        /// </summary>
        private bool CanChunk()
        {
            return this.Capabilities.Contains("CHUNKING") && this.Session.ChunkSize > 0;
        }

        /// <summary>
        /// Sends each command and reads its reply before the next. MAIL FROM must get 250, and
        /// every RCPT TO reply is recorded whatever its code, so rejected recipients do not stop
        /// the send. DATA must get 354 unless BDAT is used. On a ProtocolException, a best-effort
        /// RSET is sent before the rethrow.
        /// </summary>
        private SmtpResult SendNoPipelining(MailMessage message, Stream sendBuffer, System.Net.Mail.MailAddress sender, System.Net.Mail.MailAddressCollection recipients, TransferEncoding bitEncoding)
        {
            List<Recipient> accepted = new List<Recipient>();
            long sentLength;

            try
            {
                this.SendCommandExpecting(this.FormatSender(sendBuffer, sender, bitEncoding), 250); // Mail From:

                foreach(System.Net.Mail.MailAddress recipient in recipients)
                {
                    this.Connection.Write(this.FormatRecipient(recipient)); // Rcpt To:
                    accepted.Add(new Recipient(recipient, this.DoGetResponse()));
                }

                if(!this.CanChunk())
                {
                    this.SendCommandExpecting("DATA", 354);
                }

                sentLength = this.SendMessage(message, sendBuffer);

                return new SmtpResult(accepted, sentLength);
            }
            catch(ProtocolException)
            {
                this.SendReset();
                throw;
            }
        }

        /// <summary>
        /// Writes MAIL FROM, every RCPT TO, and either DATA or the first BDAT chunk with its data
        /// before reading any reply, then reads the replies in the same order.
        /// </summary>
        private SmtpResult SendPipelining(MailMessage message, Stream sendBuffer, System.Net.Mail.MailAddress sender, System.Net.Mail.MailAddressCollection recipients, TransferEncoding bitEncoding)
        {
            List<Recipient> accepted = new List<Recipient>();
            long sentLength = 0;
            Response senderResponse = null;
            // Stays true until some recipient gets 250, so true after the loop means no recipient
            // was accepted.
            bool rcptIsValid = true;

            string senderCommand = this.FormatSender(sendBuffer, sender, bitEncoding);
            this.Connection.Write(senderCommand + "\r\n");

            foreach(System.Net.Mail.MailAddress recipient in recipients)
            {
                this.Connection.Write(this.FormatRecipient(recipient)); // Rcpt To:
            }

            string command = "DATA\r\n";
            if(!this.CanChunk())
            {
                this.Connection.Write(command);
            }
            else
            {
                // The first chunk is read from sendBuffer here, which advances its position;
                // SendMessage later continues from that point.
                byte[] buffer = new byte[this.Session.ChunkSize];

                this.OnProgress(new SmtpProgressEventArgs(message, 0, sendBuffer.Length, false));

                int count = sendBuffer.Read(buffer, 0, buffer.Length);
                command = "BDAT " + count;

                // For example, with ChunkSize 4096, a 1000-byte message goes whole as BDAT 1000
                // LAST and SendMessage adds nothing. A 4096-byte message goes without LAST, and
                // SendMessage, reading nothing more, closes it with BDAT 0 LAST.
                if(count < buffer.Length)
                    command += " LAST";

                command += "\r\n";

                this.Connection.Write(command);

                int remaining = count;
                int offset = 0;
                while(remaining > 0)
                {
                    int blockSize = Math.Min(this.Session.BlockSize, remaining);
                    this.Connection.Write(buffer, offset, blockSize);
                    remaining -= blockSize;
                    offset += blockSize;
                    sentLength += blockSize;
                    this.OnProgress(new SmtpProgressEventArgs(message, sentLength, sendBuffer.Length, false));
                }
            }

            try
            {
                // Replies are read only now, in the order the commands were written: MAIL FROM
                // first, then one line per recipient, then DATA or BDAT.
                senderResponse = this.VerifySingleResponse(250, senderCommand);

                foreach(System.Net.Mail.MailAddress recipient in recipients)
                {
                    Response response = this.GetResponse();
                    // Only code 250 counts as acceptance, and every reply, accepted or not, is
                    // kept in accepted.
                    if(response.Code == 250)
                    {
                        rcptIsValid = false;
                    }
                    accepted.Add(new Recipient(recipient, response));
                }

                if(this.CanChunk())
                {
                    this.VerifySingleResponse(250, command);
                }
                else
                {
                    this.VerifySingleResponse(354, command);
                }

                // The send stops if MAIL FROM was refused or if no recipient got 250.
                if(senderResponse.Code != 250 || rcptIsValid)
                {
                    if(!this.CanChunk())
                    {
                        this.Connection.Write(new byte[] { 46, (byte)13, (byte)10 }); // dot, eol = empty (invalid) message, ends DATA
                    }

                    // In both cases a ProtocolException leaves through the catch below, which
                    // sends RSET and wraps it in a PipelineSendException carrying the recipient
                    // replies gathered so far.
                    if(senderResponse.Code != 250)
                        this.ThrowCommandError(new Exchange(senderCommand, senderResponse));
                    else
                        throw new ProtocolException(strings.NoValidRecipients);
                }

                // SendMessage counts from the stream's position, so its total already includes the
                // first chunk sent above.
                sentLength = this.SendMessage(message, sendBuffer);
            }
            catch(ProtocolException exc)
            {
                this.SendReset();
                throw new PipelineSendException(strings.PipelineSendFailed, accepted, exc);
            }

            return new SmtpResult(accepted, sentLength);
        }

        /// <summary>
        /// Best effort: the RSET reply is checked, but every failure is swallowed, so the caller's
        /// original error is the one that propagates.
        /// </summary>
        private void SendReset()
        {
            try
            {
                string exchange = "RSET\r\n";
                this.Connection.Write(exchange);
                this.VerifySingleResponse(250, exchange);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the specified message.
        /// </summary>
        /// <param name="message">Message to send.</param>
        /// <returns>Number of bytes sent.</returns>
        private SmtpResult Send(MailMessage message, Stream sendBuffer, System.Net.Mail.MailAddress sender, System.Net.Mail.MailAddressCollection recipients, TransferEncoding bitEncoding)
        {
            // SyncRoot keeps sends, commands and Dispose on one instance from interleaving.
            // SendCommand takes the same lock again, which a Monitor allows on the thread that
            // already owns it.
            lock(this.SyncRoot)
            {
                // Stays empty, with SentLength 0, until one of the paths fills it.
                SmtpResult result = new SmtpResult(new List<Recipient>(), 0);

                if(!SendDirectToMx)
                {
                    this.ConnectAndAuthenticate();

                    // The pipelined path needs both PIPELINING from the server and AutoPipeline.
                    if(this.Capabilities.Contains("PIPELINING") && AutoPipeline)
                    {
                        result = SendPipelining(message, sendBuffer, sender, recipients, bitEncoding);
                    }
                    else
                    {
                        result = SendNoPipelining(message, sendBuffer, sender, recipients, bitEncoding);
                    }
                }
                else
                {
                    // Recipients are copied because GetRecipientsWithinAcceptableLimits removes
                    // entries, and the caller's collection must stay unchanged.
                    System.Net.Mail.MailAddressCollection leftOver = new System.Net.Mail.MailAddressCollection();
                    foreach(System.Net.Mail.MailAddress leftOverAddress in recipients)
                    {
                        leftOver.Add(leftOverAddress);
                    }

                    // Kept so a raw stream can be rewound for every domain after the first.
                    long start = sendBuffer.Position;
                    do
                    {
                        System.Net.Mail.MailAddressCollection accepted = new System.Net.Mail.MailAddressCollection();
                        // Each pass takes one domain's recipients and reconnects to its MX host,
                        // so the PIPELINING check below sees that server's Capabilities.
                        // Recipients at hosts A, B and A take two passes.
                        this.GetRecipientsWithinAcceptableLimits(sender, leftOver, accepted);

                        // Each domain is sent the whole message: a message is encoded afresh, a
                        // given stream is read again from where it began.
                        if (message != null) sendBuffer = message.GetEncodingStream(); else sendBuffer.Position = start;

                        SmtpResult subResult;
                        if(this.Capabilities.Contains("PIPELINING") && AutoPipeline)
                        {
                            subResult = SendPipelining(message, sendBuffer, sender, accepted, bitEncoding);
                        }
                        else
                        {
                            subResult = SendNoPipelining(message, sendBuffer, sender, accepted, bitEncoding);
                        }

                        // Recipient replies from every domain are appended to one list.
                        foreach(Recipient r in subResult.Recipients)
                        {
                            result.Recipients.Add(r);
                        }
                        // Lengths add up per domain, so a 5000-byte message sent to two domains
                        // reports 10000.
                        result.SentLength = subResult.SentLength + result.SentLength;

                    } while(leftOver.Count > 0);
                }

                return result;
            }
        }

        /// <summary>
        /// Closes the current connection.
        /// </summary>
        public void Close()
        {
            // QUIT is sent only on an open connection, and the rest of the stream is then read
            // until the server ends it. Failures are ignored so Close does not throw from there.
            if(this.Connection.State != ConnectionState.Closed)
            {
                try
                {
                    this.SendCommand("QUIT");
                    this.Connection.ReadToEnd();
                }
                catch
                {
                }
            }

            // Cleared in every case, so a later connection has no stale capabilities until Hello
            // fills them again.
            this.Capabilities.Clear();
        }
        #endregion Transmit

        #region Utilities

        /// <summary>
        /// Encodes text for ENVID and ORCPT. '+', '=' and every character outside '!'..'~' become +
        /// followed by two uppercase hex digits, other characters pass through, and characters
        /// above 255 throw. For example, a b+c becomes a+20b+2Bc.
        /// </summary>
        internal string EncodeVText(string text)
        {
            string vtext = "";
            foreach(char c in text)
            {
                if(c > 255)
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException("The vtext encoding does not accept non-ascii characters");
                }

                if(c == '+' || c == '=' || !(c >= '!' && c <= '~'))
                {
                    vtext += "+";
                    vtext += System.Convert.ToByte(c).ToString("X2");
                }
                else
                {
                    vtext += c;
                }
            }
            return vtext;
        }


        /// <summary>
        /// Appends CRLF, then reads the whole reply, which may span several lines; the lock makes
        /// the write and the read one step on this instance.
        /// </summary>
        internal Exchange SendCommand(string cmd)
        {
            lock(this.SyncRoot)
            {
                this.Connection.Write(cmd + "\r\n");

                return new Exchange(cmd, this.DoGetResponse());
            }
        }

        /// <summary>
        /// Throws through ThrowCommandError when the code differs, so a returned exchange always
        /// has the expected code.
        /// </summary>
        internal Exchange SendCommandExpecting(string cmd, int expected)
        {
            Exchange response = this.SendCommand(cmd);

            if(response.Response.Code != expected)
                this.ThrowCommandError(response);

            return response;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion Utilities
    }

    /// <summary>
    /// Holds the DSN settings that FormatSender and FormatRecipient read. With the defaults,
    /// Options None and an empty EnvelopeID, no DSN parameters are sent. ExpandableObjectConverter
    /// lets a property grid expand it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeliveryStatusNotification
    {
        /// <summary>
        /// The constructor is internal, so instances come from inside this assembly, as in the Smtp
        /// constructor.
        /// </summary>
        internal DeliveryStatusNotification()
        {
            this.Options = DeliveryNotificationOptions.None;
            this.EnvelopeID = string.Empty;
        }

        /// <summary>
        /// Gets or sets a value indicating when Delivery Status Notification will be sent.
        /// </summary>
        [Description("Specifies what Delivery Status Notification will be sent.")]
        [DefaultValue(DeliveryNotificationOptions.None)]
        public DeliveryNotificationOptions Options { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the string used to identify the message.
        /// </summary>
        [Description("String used to identify the message.")]
        [DefaultValue("")]
        public string EnvelopeID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the entire message should be returned.
        /// </summary>
        [DefaultValue(false)]
        [Description("Specify whether the entire message should be returned.")]
        public bool ReturnMessage { get; set; }
    }

    /// <summary>
    /// Provides status for SMTP sends.
    /// </summary>
    public class SmtpProgressEventArgs : ProgressEventArgs
    {
        /// <summary>
        /// Message is null when a raw stream was sent without a MailMessage.
        /// </summary>
        internal SmtpProgressEventArgs(MailMessage message, long position, long length, bool final)
            : base(position, length, final)
        {
            this.Message = message;
        }

        /// <summary>
        /// Gets the message being sent.
        /// </summary>
        /// <value>The message being sent.</value>
        public MailMessage Message { get; private set; }
    }

    /// <summary>
    /// Holds the outcome of a send: one Recipient per RCPT TO reply, accepted or not, and
    /// SentLength, the body bytes sent, summed over all domains when SendDirectToMx is set.
    /// </summary>
    public class SmtpResult
    {
        internal SmtpResult(List<Recipient> recipients, long sentLength)
        {
            this.Recipients = recipients;
            this.SentLength = sentLength;
        }

        /// <summary>
        /// The setter is internal so the direct-to-MX loop can add each domain's length.
        /// </summary>
        public long SentLength { get; internal set; }

        public List<Recipient> Recipients { get; private set; }
    }

    /// <summary>
    /// Pairs a recipient address with the server's reply to its RCPT TO; the reply's code tells
    /// whether the recipient was accepted.
    /// </summary>
    public class Recipient
    {
        internal Recipient(System.Net.Mail.MailAddress recipient, Response serverResponse)
        {
            this.MailAddress = recipient;
            this.ServerResponse = serverResponse;
        }

        public System.Net.Mail.MailAddress MailAddress { get; private set; }

        public Response ServerResponse { get; private set; }
    }
}
