/*
 * Streams a Part out as message text when read, and builds a Part from message text when written.
 * Reading emits the part's header block and then its content encoding stream, flattening a
 * multipart that holds a single part into that part. Writing sends bytes into a header writer
 * until its limit is reached. It then creates or reshapes the target part from the parsed headers
 * and sends the rest into that part's content stream. With the capture constructor no part exists
 * until the headers are complete or Flush runs, and GetSourcePart then returns the result.
 */
using System.IO;
using Briderix.Mail;
using ContentType = System.Net.Mime.ContentType;
namespace ImapCommands
{
    internal class PartStream : MessageStream
    {
        private Part part;
        /// <summary>
        /// Copy of every written byte, kept only when the stream was constructed with capture true.
        /// It is handed to the part built from the headers as that part's contentBuffer.
        /// </summary>
        private MemoryStream capture;
        private bool leaveFirstDelimiter;
        /// <summary>
        /// Set during Read when a flattened text body does not end with a line break.
        /// </summary>
        private bool appendCrLf;
        /// <summary>
        /// Part whose headers and content Read is emitting. It may be a descendant of part or a
        /// substitute for it.
        /// </summary>
        private Part current;
        /// <summary>
        /// Bytes written so far. Once nonzero, Length reports it instead of the part's length.
        /// </summary>
        private long writtenLength;
        internal Part GetSourcePart()
        {
            return part;
        }
        public override long Length
        {
            get
            {
                if (writtenLength > 0) return writtenLength;
                return part.Length;
            }
        }
        internal PartStream(Part part,  bool leaveFirstDelim) : this(part)
        {
            leaveFirstDelimiter = leaveFirstDelim;
        }
        internal PartStream(Part part)
        {
            this.part = part;
        }
        internal PartStream(bool capture)
        {
            part = null;
            if (capture) this.capture = new MemoryStream();
        }
        /// <summary>
        /// The first call picks the part to emit and opens its header stream.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (Stream == null)
            {
                current = part;
                if (current is MailMessage && !((MailMessage)current).IsMime)
                {
                    Stream = current.Headers.OpenStream(leaveFirstDelimiter);
                }
                else if (current is MailMessage && ((MailMessage)current).Parts.Count == 0)
                {
                    // A MIME message without parts is emitted as a text/plain part with a single
                    // line break as its body, under a copy of the message headers.
                    current = new Textpart("\r\n");
                    HeaderDictionary header = part.Headers.Clone();
                    header.ContentType = new ContentType("text/plain");
                    Stream = header.OpenStream(leaveFirstDelimiter);
                }
                else if (current is Multipart && ((Multipart)current).Parts.Count == 1)
                {
                    while (current is Multipart && ((Multipart)current).Parts.Count == 1) current = ((Multipart)current).Parts[0];
                    // After descending through multiparts that each hold exactly one part, the
                    // inner part's content type, transfer encoding and disposition are copied onto
                    // a clone of the outer headers. The one-part multipart is thus emitted as that
                    // part alone.
                    HeaderDictionary header = part.Headers.Clone();
                    header.ContentType = current.ContentType;
                    if (current is Resource) header.TransferEncoding = (current as Resource).TransferEncoding;
                    if (current is Attachment) header.ContentDisposition = (current as Attachment).ContentDisposition;
                    Stream = header.OpenStream(leaveFirstDelimiter);
                    if (current is Textpart)
                    {
                        Textpart te = (Textpart)current;
                        // Only a text body written without base64 or quoted-printable gets a line
                        // break appended.
                        if (te.TransferEncoding != TransferEncoding.Base64 && te.TransferEncoding != TransferEncoding.QuotedPrintable && te.Content != null)
                            if (!te.Content.EndsWith("\r\n")) appendCrLf = true;
                    }
                }
                else
                {
                    Stream = current.Headers.OpenStream(leaveFirstDelimiter);
                }
            }
            int total = 0;
            // Fills the request across streams. When the header stream runs dry, the content
            // stream replaces it; when the content stream runs dry, the loop ends with a short
            // count.
            while (total < count)
            {
                int r = Stream.Read(buffer, offset + total, count - total);
                Position += r;
                total += r;
                if (r == 0)
                {
                    if (!(Stream is HeaderStream))  break;
                    Stream = current.GetContentEncodingStream();
                    if (appendCrLf) // ensures a trailing CRLF
                    {
                        // The content stream has to be seekable and writable for this append and
                        // rewind.
                        Stream.Position = Stream.Length;
                        Stream.Write(new byte[] { 0x0D, 0x0A }, 0, 2);
                        Stream.Position = 0;
                    }
                }
            }
            return total;
        }
        /// <summary>
        /// The first call chooses where the header bytes go. Each call then feeds the header writer
        /// up to its limit and passes the rest to the body stream.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            writtenLength += count;
            if (capture != null) capture.Write(buffer, offset, count);
            int total = 0;
            if (Stream == null)
            {
                // Writing into a message replaces its contents: existing parts are disposed and
                // removed, and it is marked non-MIME until its headers are parsed.
                if (part is MailMessage)
                {
                    for (int i = 0; i < (part as MailMessage).Parts.Count; i++)
                    {
                        (part as MailMessage).Parts[i].Dispose();
                        (part as MailMessage).Parts[i] = null;
                    }
                    (part as MailMessage).Clear();
                    (part as MailMessage).IsMime = false;
                    Stream = new LimitedLineWriter(part.Headers.OpenStream(), ImapConstants.DotTerminatorBytes);
                }
                else if (count > 0 && buffer[offset] == 0x0D)
                {
                    // Data whose first byte is 0x0D uses CrLfBytes as the header limit; other data
                    // uses DotTerminatorBytes.
                    Stream = new LimitedLineWriter(new HeaderDictionary().OpenStream(), ImapConstants.CrLfBytes);
                }
                else Stream = new LimitedLineWriter(new HeaderDictionary().OpenStream(), ImapConstants.DotTerminatorBytes);
            }
            if (Stream is LimitedLineWriter)
            {
                LimitedLineWriter s = Stream as LimitedLineWriter;
                total = s.WriteToLimit(buffer, offset, count);
                // Header limit reached: a closing CrLfBytes is written and the headers are flushed
                // before they are used.
                if (!s.CanWrite)
                {
                    HeaderStream data = s.InnerStream as HeaderStream;
                    data.Write(ImapConstants.CrLfBytes, 0, 2);
                    data.Flush();

                    if (part is MailMessage)
                    {
                        MailMessage message = part as MailMessage;
                        if (message.ContentType == null)
                        {
                            Stream = new MultipartEncodingStream(message.Parts);
                        }
                        else if (!message.ContentType.MediaType.StartsWith("multipart", System.StringComparison.OrdinalIgnoreCase))
                        {
                            // A non-multipart body type is moved into a new child built from the
                            // message's content headers. The message becomes multipart/mixed, and
                            // the body bytes go into the child's content.
                            HeaderDictionary header = new HeaderDictionary();
                            header.ContentType = message.Headers.ContentType;
                            header.ContentDisposition = message.Headers.ContentDisposition;
                            header.TransferEncoding = message.Headers.TransferEncoding;
                            Part child = header.CreatePart();
                            message.InitializeContentType("multipart/mixed");
                            message.Headers.ContentDisposition = null;
                            message.Headers.TransferEncoding = TransferEncoding.None;
                            message.Headers.Update();
                            message.Parts.Add(child);
                        Stream = child.GetContentEncodingStream();
                        }
                        else Stream = new MultipartWriteStream(message);
                    }
                    else
                    {
                        // With no target, a part is created from the parsed headers and given the
                        // captured bytes. A message continues in its encoding stream, other parts
                        // in their content stream.
                        part = data.Headers.CreatePart();
                        part.contentBuffer = capture;
                        if (part is MailMessage) Stream = part.GetEncodingStream();
                        else Stream = part.GetContentEncodingStream();
                    }
                }
            }
            // Bytes beyond the header limit go to the body stream. Example: with 100 bytes written
            // and the limit reached after 40, total is 40 and the other 60 go to the body.
            if (!(Stream is LimitedLineWriter)) Stream.Write(buffer, offset + total, count - total);
            Position += count;
        }
        /// <summary>
        /// For a capture stream with no part yet, creates the part from the headers read so far, or
        /// an empty Textpart if nothing was written.
        /// </summary>
        public override void Flush()
        {
            base.Flush();
            if (part == null)
            {
                if (Stream is LimitedLineWriter)
                {
                    LimitedLineWriter s = Stream as LimitedLineWriter;
                    HeaderStream data = s.InnerStream as HeaderStream;
                    part = data.Headers.CreatePart();
                }
                else if (Stream == null)
                {
                    part = new Textpart();
                }
            }
        }
    }
}
