/*
 * Defines the leaf parts of a mail message: text and HTML bodies, file attachments and embedded
 * messages. Each derives from Resource with its own content, length estimate, clone and content
 * stream. Textpart keeps its body as a string, takes its charset from the headers, and switches to
 * quoted-printable when the text needs more than ASCII. Attachment keeps its data in a FileInfo or
 * in memory. A file it creates itself under the shared Attachment.Directory is recorded in saveTo,
 * and that is the only file it deletes, when content is replaced or the part is disposed. When a
 * part is still empty, GetContentStream returns a writable target for decoding: a new file,
 * memory, or a new MailMessage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net.Mime;
using System.Security.Cryptography;

namespace Briderix.Mail
{
    public class Textpart : Resource
    {
        #region Constructors
        internal Textpart()
            : base()
        {
        }
        /// <summary>
        /// Plain-text part. The Content setter may still switch the charset and the transfer
        /// encoding.
        /// </summary>
        public Textpart(string content)
        {
            ContentType = new ContentType("text/plain");
            Content = content;
        }
        internal Textpart(HeaderDictionary Headers)
            : base(Headers)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Maps ContentType.CharSet to an Encoding through Part.GetEncoding, and falls back to
        /// ASCII when there is no content type or no charset.
        /// </summary>
        public System.Text.Encoding Encoding
        {
            get
            {
                if (ContentType != null && !string.IsNullOrEmpty(ContentType.CharSet))
                    return Part.GetEncoding(ContentType.CharSet);
                else
                    return System.Text.Encoding.ASCII;
            }
            // Stores the encoding's web name as the charset, for example utf-8 for UTF-8. A
            // text/plain content type is created first if there is none.
            set
            {
                if (ContentType == null)
                    ContentType = new ContentType("text/plain");
                ContentType.CharSet = value.WebName;
            }
        }
        /// <summary>
        /// Text set directly. While it is null, Content decodes the inherited byte content on each
        /// read instead.
        /// </summary>
        private string content;
        public string Content
        {
            // When only raw bytes exist and the content type names no charset, any byte above 127
            // means the text is not ASCII. The charset then becomes the system default, or the
            // name after "charset=" up to the first double quote if the raw text contains it.
            // Example: bytes containing charset=iso-8859-1" select ISO-8859-1. The chosen charset
            // is written into ContentType, and a failed lookup leaves the last encoding set.
            get
            {
                if (content == null && base.Content != null)
                {
                    try
                    {
                        // Skipped when ContentType is null, so the bytes are then decoded as
                        // ASCII.
                        if (ContentType != null && string.IsNullOrEmpty(ContentType.CharSet))
                        {
                            foreach (byte b in base.Content)
                            {
                                if (b > 127)
                                {
                                    Encoding = System.Text.Encoding.Default;

                                    string s = System.Text.Encoding.ASCII.GetString(base.Content);
                                    int pos = s.IndexOf("charset=");
                                    if (pos == -1) break;
                                    string[] sa = s.Substring(pos + 8).Split((char)0x22);//'"'
                                    if (sa.Length <= 0) break;
                                    Encoding = System.Text.Encoding.GetEncoding(sa[0]);
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // The decoded string is not stored in content, so each read decodes again with
                    // the current encoding.
                    return Encoding.GetString(base.Content);
                }
                else return content;
            }
            // Setting text that has any character above 127 while the encoding is ASCII switches
            // the part to the headers' encoding and to quoted-printable. Example: "café" triggers
            // the switch at é, while "cafe" keeps ASCII and the current transfer encoding.
            set
            {
                if (value != null && Encoding == System.Text.Encoding.ASCII)
                {
                    foreach (char c in value)
                    {
                        if (c > 127)
                        {
                            Encoding = Headers.Encoding;
                            TransferEncoding = TransferEncoding.QuotedPrintable;
                            break;
                        }
                    }
                }
                content = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the body text as bytes in Encoding. For base64 and quoted-printable the text is
        /// converted whole. For other transfer encodings it is rewritten line by line so that no
        /// output line exceeds MaxEncodedLineLength bytes.
        /// </summary>
        public override Stream GetContentStream()
        {
            if (Content == null)
            {
                return base.GetContentStream();
            }
            else if (TransferEncoding == TransferEncoding.Base64 || TransferEncoding == TransferEncoding.QuotedPrintable)
            {
                return new MemoryStream(Encoding.GetBytes(Content));
            }
            else
            {
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream, Encoding);
                StringReader reader = new StringReader(Content);
                List<string> lines = new List<string>();
                // ReadLine accepts CR, LF or CRLF endings. Each line is written back with the
                // writer's newline, so all line endings come out the same.
                string s = reader.ReadLine();
                while (s != null)
                {
                    lines.Add(s);
                    s = reader.ReadLine();
                }
                s = reader.ReadToEnd();
                if (s.Length > 0) lines.Add(s);

                for (int i = 0; i < lines.Count; i++)
                {
                    // Empty lines are kept as bare line breaks.
                    if (lines[i].Length == 0)
                    {
                        writer.WriteLine();
                        continue;
                    }

                    char[] chars = lines[i].ToCharArray();
                    int pos = 0;
                    while (pos < chars.Length)
                    {
                        // Each chunk starts at up to MaxEncodedLineLength characters and shrinks
                        // one character at a time until its encoded bytes fit. Example: if the
                        // limit were 76 and a line held two-byte UTF-8 characters, 76 characters
                        // would give 152 bytes, and the count would fall to 38.
                        int count = System.Math.Min(MailMessage.MaxEncodedLineLength, chars.Length - pos);
                        int bytes = Encoding.GetByteCount(chars, pos, count);

                        while (bytes > MailMessage.MaxEncodedLineLength)
                        {
                            count--;
                            bytes = Encoding.GetByteCount(chars, pos, count);
                        }

                        writer.WriteLine(chars, pos, count);
                        pos += count;
                    }
                }


                writer.Flush();
                // Rewound so the caller reads from the start.
                stream.Position = 0;
                return stream;
            }
        }
        public override object Clone()
        {
            // Clones the headers, then copies the text and the inherited state.
            Textpart part = new Textpart(Headers.Clone());
            part.CopyFrom(this);
            return part;
        }
        internal void CopyFrom(Textpart part)
        {
            content = part.content;
            base.CopyFrom(part);
        }
        #endregion

        #region Inherited Properties
        /// <summary>
        /// An estimate: header length plus the character count of Content plus 2, not the encoded
        /// byte count. Without text, the body is not counted.
        /// </summary>
        public override long Length
        {
            get
            {
                long total = Headers.Length;
                if (Content != null) total += Content.Length + 2;
                return total;
            }
        }
        #endregion
    }

    /// <summary>
    /// Textpart with a text/html content type. Charset and line handling are inherited.
    /// </summary>
    public class Htmlpart : Textpart
    {
        internal Htmlpart()
            : base()
        {
        }
        public Htmlpart(string content)
        {
            ContentType = new ContentType("text/html");
            Content = content;
        }
        internal Htmlpart(HeaderDictionary Headers)
            : base(Headers)
        {
        }
        public override object Clone()
        {
            Htmlpart part = new Htmlpart(Headers.Clone());
            part.CopyFrom(this);
            return part;
        }
    }
    public class Attachment : Resource
    {
        #region Members
        /// <summary>
        /// Makes repeated Dispose calls no-ops.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Stores the default directory where files are created. By default, it is "Attachments" under the current directory.
        /// </summary>
        static string directory = Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Attachments");
        /// <summary>
        /// Gets or sets the default directory where files are saved. It is created when needed.
        /// </summary>
        public static string Directory
        {
            get
            {
                return directory;
            }
            // Setting the path does not create the folder; GetContentStream creates it when it
            // first saves a file there. Files already saved keep their old path in saveTo.
            set
            {
                directory = value;
            }
        }
        public Attachment(string filePath)
            : this(filePath, Path.GetFileName(filePath))
        {
        }
        /// <summary>
        /// References an existing file, which this part never deletes because saveTo stays empty.
        /// The media type is taken from fileName's extension.
        /// </summary>
        public Attachment(string filePath, string fileName)
            : this()
        {
            this.Content = new FileInfo(filePath);
            this.ContentType = new ContentType(GetMediaTypeFromExtension(fileName));
            this.ContentDisposition.FileName = fileName;
        }

        /// <summary>
        /// Keeps the bytes in the inherited in-memory content, leaving the FileInfo Content null.
        /// </summary>
        public Attachment(byte[] content, string fileName)
            : this()
        {
            base.Content = content;
            this.ContentType = new ContentType(GetMediaTypeFromExtension(fileName));
            this.ContentDisposition.FileName = fileName;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Path of a file this part created itself. DeleteContent deletes Content only when it
        /// equals this path.
        /// </summary>
        internal string saveTo = string.Empty;
        /// <summary>
        /// Parts built here default to base64 transfer encoding.
        /// </summary>
        internal Attachment()
            : base()
        {
            ContentDisposition = new ContentDisposition();
            TransferEncoding = TransferEncoding.Base64;

            // this next line is critical!
            ContentDisposition.Inline = false;
        }
        internal Attachment(HeaderDictionary Headers)
            : base(Headers)
        {
        }
        public override object Clone()
        {
            Attachment attachment = new Attachment(Headers.Clone());
            attachment.CopyFrom(this);
            return attachment;
        }
        internal void CopyFrom(Attachment attachment)
        {
            // A file the source created itself is copied to a new file that the clone owns;
            // otherwise the clone points at the same file path without copying the file's bytes.
            if (attachment.Content != null && attachment.saveTo != string.Empty && attachment.Content.FullName == attachment.saveTo && File.Exists(attachment.saveTo))
            {
                // The copy gets a random name that keeps the source file's extension. If that name
                // exists, random names are tried again without the extension.
                string path = Path.Combine(Attachment.Directory, Path.ChangeExtension(Path.GetRandomFileName(), Path.GetExtension(attachment.saveTo)));
                while (File.Exists(path))
                    path = Path.Combine(Attachment.Directory, Path.GetRandomFileName());
                File.Copy(attachment.saveTo, path);
                this.Content = new FileInfo(path);
                this.saveTo = path;
            }
            else
            {
                if (attachment.Content != null) this.Content = new FileInfo(attachment.Content.FullName);
                if (attachment.saveTo != string.Empty) this.saveTo = attachment.saveTo;
            }
            base.CopyFrom(attachment);
        }
        #endregion

        #region Properties
        private FileInfo content;
        /// <summary>
        /// Gets or sets the file that is being stored as an attachment.
        /// </summary>
        public FileInfo Content
        {
            get
            {
                return content;
            }
            // Replacing the content first deletes the previous file if this part created it, so a
            // saved decode is not left behind.
            set
            {
                DeleteContent();
                content = value;
            }
        }
        
        /// <summary>
        /// Deletes only a file this part saved itself that still exists. Files supplied by callers
        /// are left alone.
        /// </summary>
        private void DeleteContent()
        {
            if (content != null && File.Exists(saveTo) && content.FullName == saveTo)
                content.Delete();
        }
        /// <summary>
        /// Gets or sets the name of the file, taken from the Content-Disposition or Content-Type header.
        /// </summary>
        public string FileName
        {
            // The Content-Disposition name wins, with its encoded words decoded. ContentType.Name
            // is returned as stored.
            get
            {
                if (ContentDisposition != null && !string.IsNullOrEmpty(ContentDisposition.FileName))
                    return HeaderField.DecodeEncodedWords(ContentDisposition.FileName, false);
                if (ContentType != null && !string.IsNullOrEmpty(ContentType.Name))
                    return ContentType.Name;
                return string.Empty;
            }
            // Writes the name into each of the two headers that exist, so either lookup finds it.
            set
            {
                if (ContentDisposition != null)
                    ContentDisposition.FileName = value;
                if (ContentType != null)
                    ContentType.Name = value;
            }
        }
        #endregion

        #region Inherited Methods
        /// <summary>
        /// With no file and no memory content, this returns a writable target for decoding;
        /// otherwise it opens the existing content for reading. A new file gets a random name in
        /// Attachment.Directory with the extension from the header file name. For report.pdf, for
        /// example, that is a random name ending in .pdf.
        /// </summary>
        public override Stream GetContentStream()
        {
            if (Content == null && base.Content == null)
            {
                if (DecodeToMemory)
                    return base.GetContentStream();

                string path = Path.GetRandomFileName();
                try
                {
                    // Invalid path characters are removed before the extension is taken. If
                    // anything still throws, the bare random name is kept.
                    if (ContentDisposition != null && !string.IsNullOrEmpty(ContentDisposition.FileName))
                        path = Path.ChangeExtension(path, Path.GetExtension(string.Join("", ContentDisposition.FileName.Split(Path.GetInvalidPathChars()))));
                    else if (ContentType != null && !string.IsNullOrEmpty(ContentType.Name))
                        path = Path.ChangeExtension(path, Path.GetExtension(string.Join("", ContentType.Name.Split(Path.GetInvalidPathChars())))); // prevents invalid path exception
                }
                catch { }

                if (!System.IO.Directory.Exists(Attachment.Directory)) System.IO.Directory.CreateDirectory(Attachment.Directory);
                path = Path.Combine(Attachment.Directory, path);
                // On a name clash, a new random name is tried, this time without the header's
                // extension.
                while (File.Exists(path))
                    path = Path.Combine(Attachment.Directory, Path.GetRandomFileName());
                // Content is assigned before saveTo, so DeleteContent in its setter finds no owned
                // file. saveTo then marks the new file as owned, to be deleted on replacement or
                // dispose.
                Content = new FileInfo(path);
                saveTo = path;
                // The decoder fills this stream. A later call finds Content set and opens the file
                // for reading instead.
                return Content.OpenWrite();
            }
            else
            {
                if (Content != null)
                {
                    try
                    {
                        return Content.OpenRead();
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        // Access and missing-file errors are rethrown with a message about
                        // quarantine, keeping the original as the inner exception.
                        throw new UnauthorizedAccessException("Could not open file. Antivirus software may have quarantined this attachment.", ex);
                    }
                    catch (FileNotFoundException ex)
                    {
                        throw new FileNotFoundException("File not found. Antivirus software may have quarantined this attachment.", ex);
                    }
                }
                else
                    return base.GetContentStream(); // whatever is in memory
            }
        }

        #endregion

        #region Inherited Properties
        public override long Length
        {
            get
            {
                // Estimate for a file part. For base64, n bytes count as n * 4 / 3 plus n / 38, in
                // integer arithmetic. Example: a 3000-byte file gives 4000 + 78 = 4078 bytes plus
                // the headers.
                if (Content != null)
                {
                    switch (TransferEncoding)
                    {
                        case TransferEncoding.Base64:
                            return Headers.Length + (Content.Length * 4 / 3) + (Content.Length / 38);
                        default:
                            return Headers.Length + Content.Length;
                    }
                }
                else
                    return base.Length;
            }
        }
        #endregion

        #region localprops
        /// <summary>
        /// Gets or sets whether decoded attachments are kept in memory instead of being saved to files.
        /// </summary>
        public static bool DecodeToMemory
        {
            // Static, so it applies to every attachment decoded afterwards. When true, an empty
            // attachment decodes into memory and no file is created.
            get; set;
        }
        #endregion


        /// <summary>
        /// When disposing, deletes the file this part saved, then disposes the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                DeleteContent();
            }
            base.Dispose(disposing);
            disposed = true;
        }
    }

    /// <summary>
    /// This represents an attachment that is a stand-alone mail message of its own.
    /// </summary>
    public class Messagepart : Resource
    {
        private bool disposed;
        #region constructors
        /// <summary>
        /// Wraps message as an inline message/rfc822 part, with fileName in both headers and 7-bit
        /// transfer encoding.
        /// </summary>
        public Messagepart(MailMessage message, string fileName)
        {
            Content = message;

            ContentType = new ContentType("message/rfc822");
            ContentType.Name = fileName;

            ContentDisposition = new ContentDisposition("inline");
            ContentDisposition.FileName = fileName;

            TransferEncoding = TransferEncoding.SevenBit;
        }
        /// <summary>
        /// Empty embedded message. GetContentStream creates the MailMessage when data is decoded
        /// into the part.
        /// </summary>
        public Messagepart()
        {
            ContentType = new ContentType("message/rfc822");
            TransferEncoding = TransferEncoding.SevenBit;
        }
        internal Messagepart(HeaderDictionary Headers)
            : base(Headers)
        {
        }
        #endregion
        #region methods
        public override object Clone()
        {
            Messagepart part = new Messagepart(Headers.Clone());
            part.CopyFrom(this);
            return part;
        }
        /// <summary>
        /// The copy gets the result of the message's own Clone rather than the same reference.
        /// </summary>
        internal void CopyFrom(Messagepart part)
        {
            if (part.message != null)
                message = part.message.Clone() as MailMessage;
            base.CopyFrom(part);
        }
        private MailMessage message;
        public MailMessage Content
        {
            get { return message; }
            set { message = value; }
        }
        /// <summary>
        /// Same lookup as Attachment.FileName, except that the disposition name is returned without
        /// decoding encoded words.
        /// </summary>
        public string FileName
        {
            get
            {
                if (ContentDisposition != null && !string.IsNullOrEmpty(ContentDisposition.FileName))
                    return ContentDisposition.FileName;
                if (ContentType != null && !string.IsNullOrEmpty(ContentType.Name))
                    return ContentType.Name;
                return string.Empty;
            }
            set
            {
                if (ContentDisposition != null)
                    ContentDisposition.FileName = value;
                if (ContentType != null)
                    ContentType.Name = value;
            }
        }
        /// <summary>
        /// With no message yet, a new one is created so decoded data has a target. Either way, the
        /// message's encoding stream is returned.
        /// </summary>
        public override Stream GetContentStream()
        {
            if (message == null)
            {
                message = new MailMessage();
                return message.GetEncodingStream();
            }
            return message.GetEncodingStream();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Header length plus the embedded message's own length, or the headers alone when no
        /// message is set.
        /// </summary>
        public override long Length
        {
            get
            {
                if (message != null)
                    return Headers.Length + message.Length;
                else
                    return Headers.Length;
            }
        }
        #endregion

        /// <summary>
        /// When disposing, disposes the embedded message too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                if (message != null)
                    message.Dispose();
                base.Dispose(disposing);
            }
            disposed = true;
        }
    }
}
