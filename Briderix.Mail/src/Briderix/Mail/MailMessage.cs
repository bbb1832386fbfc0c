using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Text;
using ab;
using ImapCommands;
using Oid = System.Security.Cryptography.Oid;

namespace Briderix.Mail
{
    /// <summary>
    /// Represents an email message compliant with RFC 2821, RFC 822, and other related RFCs.
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(ImapLicenseProvider))]
    public class MailMessage : Multipart, ISerializable
    {
        private const string EncodedBytesKey = "EncodedBytes";

        private ContentType contentType;

        /// <summary>
        /// 998 is the RFC 5322 line length limit, CRLF excluded. It is public and mutable, so it
        /// can be changed for all messages.
        /// </summary>
        public static int MaxEncodedLineLength = 998;

        public MailMessage()
        {
            TestLicense();
            this.IsMime = true;
            this.Date = System.DateTime.Now;
        }
        
        /// <summary>
        /// Initializes a new instance of the MailMessage class from serialized data.
        /// </summary>
        /// <param name="info">
        /// The object that holds the serialized object data.
        /// </param>
        /// <param name="context">
        /// The contextual information about the source or destination.
        /// </param>
        protected MailMessage(SerializationInfo info, StreamingContext context)
        {

            this.TestLicense();
            byte[] byteArray = info.GetValue(EncodedBytesKey, typeof(byte[])) as byte[];
            using(MemoryStream ms = new MemoryStream(byteArray))
            {
                Open(ms);
            }
        }

        #region From encoded message body
        /// <summary>
        /// Builds a skeleton message from an IMAP BODYSTRUCTURE response. Any parse failure is
        /// swallowed, so the result may hold only the parts parsed before the error.
        /// </summary>
        internal MailMessage(string body, bool bodystructure)
        {
            this.TestLicense();
            this.IsMime = true;

            try
            {
                StringCollection structure = TokenizeStructure(body);
                // A top-level list whose first entry is itself a list is a multipart structure.
                if(structure[0].StartsWith("("))
                {
                    // Multipart
                    ParseMultipartStructure(structure, this);
                }
                else
                {
                    // Singlepart
                    ParseSinglePartStructure(structure, this);
                }
            }
            catch
            {
                // Could not parse the body
            }
        }
        #endregion

        #region From System.Net.Mail.MailMessage
        /// <summary>
        /// Converts a System.Net.Mail.MailMessage to a MailMessage.
        /// </summary>
        /// <param name="message">
        /// The System.Net.Mail.MailMessage to be converted.
        /// </param>
        public MailMessage(System.Net.Mail.MailMessage message)
        {
            // Layout built: multipart/alternative holding each alternate view (views with linked
            // resources wrapped in multipart/related, view first), then the main body last. With
            // no alternate views the body is added directly.
            this.TestLicense();
            this.IsMime = true;

            // Body
            Textpart body;
            if(message.IsBodyHtml)
            {
                body = new Htmlpart(message.Body);
            }
            else
            {
                body = new Textpart(message.Body);
            }
            body.Encoding = message.BodyEncoding;

            // Alternate views
            if(message.AlternateViews.Count > 0)
            {
                Multipart alternateviews = new Multipart(Alternative);
                this.Parts.Add(alternateviews);
                foreach(AlternateView alternateView in message.AlternateViews)
                {
                    if(alternateView.LinkedResources.Count > 0)
                    {
                        Multipart altview = new Multipart(Related);
                        alternateviews.Parts.Add(altview);
                        altview.Parts.Add(CreateResource(alternateView));
                        foreach(LinkedResource linkedResource in alternateView.LinkedResources)
                        {
                            using(MemoryStream memStr = new MemoryStream())
                            {
                                    Part.CopyStream(linkedResource.ContentStream, memStr);
                                    Resource resource = new Resource(memStr.ToArray());
                                    resource.ContentId = linkedResource.ContentId;
                                    resource.ContentType = new ContentType(linkedResource.ContentType.ToString());
                                    resource.TransferEncoding = ConvertEncoding(linkedResource.TransferEncoding);
                                    altview.Parts.Add(resource);
                            }
                        }
                    }
                    else
                    {
                        alternateviews.Parts.Add(CreateResource(alternateView));
                    }
                }
                alternateviews.Parts.Add(body);
            }
            else
            {
                this.Parts.Add(body);
            }

            // Attachments
            foreach (System.Net.Mail.Attachment attachment in message.Attachments)
            {
                using(MemoryStream mstr = new MemoryStream())
                {
                        Part.CopyStream(attachment.ContentStream, mstr);
                        // The source attachment stream is rewound after copying, so the caller can
                        // still send it. Linked resource streams are left at their end.
                        attachment.ContentStream.Position = 0;
                        Briderix.Mail.Attachment att = new Briderix.Mail.Attachment(mstr.ToArray(), attachment.Name);
                        att.TransferEncoding = ConvertEncoding(attachment.TransferEncoding);
                        this.Attachments.Add(att);
                }
            }

            // Headers
            this.Bcc = message.Bcc.ToString();
            this.Cc = message.CC.ToString();
            this.From = message.From.ToString();
            // Headers are copied as raw "name: value" lines after the typed ones above.
            foreach (string key in message.Headers.Keys)
            {
                this.Headers.Add(key + ": " + message.Headers[key]);
            }
            switch(message.Priority)
            {
                case System.Net.Mail.MailPriority.High:
                    this.Priority = Briderix.Mail.Priority.High;
                    break;
                case System.Net.Mail.MailPriority.Low:
                    this.Priority = Briderix.Mail.Priority.Low;
                    break;
                case System.Net.Mail.MailPriority.Normal:
                    this.Priority = Briderix.Mail.Priority.Normal;
                    break;
            }
            if(message.ReplyTo != null)
            {
                this.ReplyTo = message.ReplyTo.ToString();
            }
            if(message.Sender != null)
            {
                this.Sender = message.Sender.ToString();
            }
            this.Subject = message.Subject;
            // Subject encoding is applied to the header collection as a whole, not just the
            // subject.
            if(message.SubjectEncoding != null)
            {
                this.Headers.Encoding = message.SubjectEncoding;
            }
            this.To = message.To.ToString();
        }
        #endregion

        #region From text and html only
        /// <summary>
        /// Creates a mail message with text and HTML bodies. This constructor allows you to include text only, HTML only or both.
        /// </summary>
        /// <param name="text">
        /// The text body of the mail message.
        /// </param>
        /// <param name="html">
        /// The HTML body of the mail message.
        /// </param>
        /// <param name="htmlResources">
        /// The image files related to the HTML body.
        /// </param>
        /// <param name="attachments">
        /// The attachments files of the mail message.
        /// </param>
        public MailMessage(string text, string html, FileInfo[] htmlResources, System.Collections.Generic.List<Attachment> attachments)
            : base(text, html, htmlResources, attachments)
        {
            this.TestLicense();
            IsMime = true;
            Date = System.DateTime.Now;
        }

        /// <summary>
        /// Creates a mail message with text and HTML bodies. This constructor allows you to include text only, HTML only or both.
        /// </summary>
        /// <param name="text">
        /// The text body of the mail message.
        /// </param>
        /// <param name="html">
        /// The HTML body of the mail message.
        /// </param>
        /// <param name="htmlResources">
        /// The image files related to the HTML body.
        /// </param>
        public MailMessage(string text, string html, FileInfo[] htmlResources)
            : base(text, html, htmlResources)
        {
            this.TestLicense();
            IsMime = true;
            Date = System.DateTime.Now;
        }
        #endregion

        #region From raw content text
        /// <summary>
        /// Creates a mail message from a encoded content text.
        /// </summary>
        /// <param name="encodedMessage">
        /// The encoded content of a mail message. The message must comply with RFC 2821 and RFC 822 required format
        /// which means in particular that each header line must be CRLF (Chr(13)+Chr(10)) terminated. If it isn't, 
        /// the mail message cannot be decoded.
        /// </param>
        public MailMessage(string encodedMessage)
        {
            this.TestLicense();
            // ASCII encoding turns any non-ASCII character into '?'. Input must already be
            // transfer-encoded.
            byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(encodedMessage);
            using(MemoryStream ms = new MemoryStream(byteArray))
            {
                Open(ms);
            }
        }

        /// <summary>
        /// Creates a mail message from a raw MIME stream.
        /// </summary>
        /// <param name="encodedMessage">
        /// The encoded content of a mail message stream. This MUST follow the message format.
        /// </param>
        public MailMessage(Stream encodedMessage)
        {
            this.TestLicense();
            Open(encodedMessage);
        }
        #endregion

        internal MailMessage(HeaderDictionary headers)
            : base(headers)
        {
            TestLicense();
        }

        /// <summary>
        /// A failed permission assert is ignored. LicenseManager.Validate throws when no valid
        /// license is found, which stops every constructor.
        /// </summary>
        private void TestLicense()
        {
            try
            {
                new ReflectionPermission(PermissionState.Unrestricted).Assert();
            }
            catch
            {
            }
            LicenseManager.Validate(typeof(MailMessage), this);
        }

        #region Private MailMessage methods
        private Resource CreateResource(System.Net.Mail.AlternateView alternateView)
        {
            MemoryStream ms = new MemoryStream();
            Part.CopyStream(alternateView.ContentStream, ms);
            Resource resource;
            System.Text.Encoding encoding = System.Text.Encoding.ASCII;
            if(!String.IsNullOrEmpty(alternateView.ContentType.CharSet))
            {
                encoding = System.Text.Encoding.GetEncoding(alternateView.ContentType.CharSet);
            }
            if(alternateView.ContentType.MediaType == "text/html")
            {
                resource = new Htmlpart(encoding.GetString(ms.ToArray()));
            }
            else if(alternateView.ContentType.MediaType.StartsWith("text"))
            {
                resource = new Textpart(encoding.GetString(ms.ToArray()));
            }
            else
            {
                resource = new Resource(ms.ToArray());
            }
            resource.ContentType = new ContentType(alternateView.ContentType.ToString());
            resource.TransferEncoding = ConvertEncoding(alternateView.TransferEncoding);
            return resource;
        }

        /// <summary>
        /// Maps a multipart body structure. The leading entries that are themselves lists are the
        /// child parts, and the first plain entry is the subtype. Example: ((...) (...)
        /// "alternative" ...) gives two children and multipart/alternative. Nested multiparts
        /// recurse into a new Multipart.
        /// </summary>
        private void ParseMultipartStructure(StringCollection structure, Multipart parent)
        {
            int multipartparts = 0;
            for(int i = 0; i < structure.Count; i++)
            {
                if(!structure[i].StartsWith("("))
                {
                    break;
                }
                else
                {
                    multipartparts++;
                }
            }

            for(int i = 0; i < multipartparts; i++)
            {
                StringCollection multipartfields = TokenizeStructure(structure[i]);
                if(multipartfields[0].StartsWith("("))
                {
                    Multipart multipart = new Multipart();
                    parent.Parts.Add(multipart);
                    ParseMultipartStructure(multipartfields, multipart);
                }
                else
                {
                    ParseSinglePartStructure(multipartfields, parent);
                }
            }

            // Content-Type
            if(multipartparts < structure.Count && !String.IsNullOrEmpty(structure[multipartparts]))
            {
                parent.ContentType.MediaType = "multipart/" + structure[multipartparts];
            }

            // Content-Type parameters
            if(multipartparts + 1 < structure.Count && !String.IsNullOrEmpty(structure[multipartparts + 1]))
            {
                StringCollection parameters = TokenizeStructure(structure[multipartparts + 1]);
                for(int i = 0; i < parameters.Count; i += 2)
                {
                    // Currently ignored.
                }
            }

            // Content-Disposition
            if (multipartparts + 2 < structure.Count && !String.IsNullOrEmpty(structure[multipartparts + 2]) && structure[multipartparts + 2][0] == '(')
            {
                StringCollection contentDisposition = TokenizeStructure(structure[multipartparts + 2]);
                // Currently ignored.
            }
        }

        /// <summary>
        /// Maps one IMAP single-part body structure onto a new Part added to parent. Positions: 0
        /// type, 1 subtype, 2 parameter list, 3 id, 4 description, 5 transfer encoding, 6 size.
        /// Later positions depend on the type.
        /// </summary>
        private void ParseSinglePartStructure(StringCollection fields, Multipart parent)
        {
            #region Fields preparation
            ContentType contentType = null;
            string contentId = null;
            string contentDescription = null;
            string transferEncoding = null;
            ContentDisposition contentDisposition = null;

            // A multipart subtype given without its type gets the "multipart" type inserted.
            if (fields.Count == 4 && (fields[0].Equals("mixed", StringComparison.OrdinalIgnoreCase) || fields[0].Equals("alternative", StringComparison.OrdinalIgnoreCase) || fields[0].Equals("related", StringComparison.OrdinalIgnoreCase)))
            {
                fields.Insert(0, "multipart");
            }
            if(fields.Count > 1)
            {
                // contentType stays null when there are fewer than two fields. Every later branch
                // that reads contentType.MediaType depends on this having run.
                contentType = new ContentType(fields[0].ToLowerInvariant() + "/" + fields[1].ToLowerInvariant());
            }
            if(fields.Count > 2 && !String.IsNullOrEmpty(fields[2]))
            {
                StringCollection parameters = TokenizeStructure(fields[2]);
                // Parameters come as flat name/value pairs, hence the step of 2. An odd count
                // reads past the end on the last name.
                for(int i = 0; i < parameters.Count; i += 2)
                {
                    switch(parameters[i])
                    {
                        case "charset":
                            contentType.CharSet = parameters[i + 1];
                            break;
                        case "name":
                            contentType.Name = parameters[i + 1];
                            break;
                    }
                }
            }
            if(fields.Count > 3 && !String.IsNullOrEmpty(fields[3]))
            {
                contentId = fields[3];
            }
            if(fields.Count > 4 && !String.IsNullOrEmpty(fields[4]))
            {
                contentDescription = fields[4];
            }
            if(fields.Count > 5 && !String.IsNullOrEmpty(fields[5]))
            {
                transferEncoding = fields[5];
            }

            // Skip octets
            int index = 7;

            // message/rfc822 exception
            if(fields[0].Equals("MESSAGE", StringComparison.OrdinalIgnoreCase) && fields[1].Equals("RFC822", StringComparison.OrdinalIgnoreCase))
            {
                index = index + 3;
            }
            // text exception
            else if(fields[0].Equals("TEXT", StringComparison.OrdinalIgnoreCase))
            {
                index++;
            }
            // Skips the MD5 extension field, which precedes the disposition in every layout.
            index++;

            if(fields.Count > index && !String.IsNullOrEmpty(fields[index]))
            {
                StringCollection contentDispositionStructure = TokenizeStructure(fields[index]);
                if(contentDispositionStructure.Count > 0)
                {
                    contentDisposition = new ContentDisposition(contentDispositionStructure[0]);
                }
                if(contentDispositionStructure.Count > 1 && !String.IsNullOrEmpty(contentDispositionStructure[1]))
                {
                    StringCollection parameters = TokenizeStructure(contentDispositionStructure[1]);
                    for(int i = 0; i < parameters.Count; i += 2)
                    {
                        switch(parameters[i])
                        {
                            case "filename":
                                contentDisposition.FileName = parameters[i+1];
                                break;
                        }
                    }
                }
            }
            // The language field is not read; the increments only keep the index aligned.
            index++;
            index++; // Content-Language ignored.
            #endregion
            
            Part part = null;
            if(contentDisposition != null && contentDisposition.DispositionType.Equals("attachment", StringComparison.OrdinalIgnoreCase))
            {
                part = new Attachment();
                (part as Attachment).ContentDisposition = contentDisposition;
            }
            else if(contentType.MediaType.StartsWith("application"))
            {
                part = new Attachment();
                (part as Attachment).ContentDisposition = contentDisposition;
            }
            else if(contentType.MediaType.StartsWith("text/plain"))
            {
                part = new Textpart((string)null);
            }
            else if(contentType.MediaType.StartsWith("text/html"))
            {
                part = new Htmlpart((string)null);
            }
            else if(contentType.MediaType.StartsWith("message/rfc822"))
            {
                MailMessage messagepart = new MailMessage();
                part = new Messagepart();
                (part as Messagepart).Content = messagepart;
                // For message/rfc822, field 8 is the nested body structure after the envelope. It
                // is parsed into its own MailMessage, not into parent.
                StringCollection messageStructure = TokenizeStructure(fields[8]);
                if(messageStructure[0].StartsWith("("))
                {
                    // Multipart
                    ParseMultipartStructure(messageStructure, messagepart);
                }
                else
                {
                    // Singlepart
                    ParseSinglePartStructure(messageStructure, messagepart);
                }
            }
            else
            {
                // Only the generic Resource branch receives the Content-ID. Other part kinds drop
                // it.
                part = new Resource();
                ((Resource)part).ContentId = contentId;
            }
            if(contentType != null)
            {
                part.ContentType = contentType;
            }
            if(contentDescription != null)
            {
                part.Headers.SetValue("Content-Description", contentDescription);
            }
            if(transferEncoding != null)
            {
                part.Headers.SetValue("Content-Transfer-Encoding", transferEncoding);
            }
            parent.Parts.Add(part);
        }

        #endregion

        #region ISerializable Members

        [SecurityCritical]
        public void GetObjectData(
            SerializationInfo info, StreamingContext context)
        {
            // The object is serialized as its full encoded MIME form, so only what survives
            // encoding survives serialization.
            info.AddValue(EncodedBytesKey, ToArray(true));
        }
        
        /// <summary>
        /// Splits one parenthesised IMAP list into its top-level tokens. For example, (\"TEXT\"
        /// \"PLAIN\" NIL (\"A\" \"B\") 42) gives "text", "plain", "", "(\"A\" \"B\")", "42". Quoted
        /// strings lose their quotes and are lower-cased. Nested lists are kept whole, parentheses
        /// included, so a caller can tokenize them again. NIL becomes an empty string, and any
        /// other atom runs up to the next space. Input not wrapped in parentheses, or a quote with
        /// no closing quote, throws FormatException.
        /// </summary>
        private StringCollection TokenizeStructure(string structure)
        {
            StringCollection tokens = new StringCollection();
            string trimmedstructure = structure.Trim();
            if(!trimmedstructure.StartsWith("(") || !trimmedstructure.EndsWith(")"))
            {
                throw new FormatException();
            }
            trimmedstructure = trimmedstructure.Substring(1, trimmedstructure.Length - 2).Trim();

            while(trimmedstructure.Length > 0)
            {
                switch(trimmedstructure[0])
                {
                    case '"':
                        int nextQuote = trimmedstructure.IndexOf('"', 1);
                        if(nextQuote == -1)
                        {
                            throw new FormatException();
                        }
                        // Lower-casing here is what lets the "charset", "name" and "filename" case
                        // labels match parameter names sent in upper case. It also lower-cases the
                        // values, including file names.
                        tokens.Add(trimmedstructure.Substring(1, nextQuote - 1).ToLowerInvariant());
                        if (trimmedstructure.Length > nextQuote + 1)
                        {
                            trimmedstructure = trimmedstructure.Substring(nextQuote + 1).Trim();
                        }
                        else
                        {
                            trimmedstructure = string.Empty;
                            continue;
                        }

                        break;
                    case '(':
                        // Depth counting skips parentheses inside quoted strings, so a ")" inside
                        // a file name does not close the list. When the loop ends, index points
                        // just past the matching ")". An unbalanced list runs off the end of the
                        // string and throws IndexOutOfRangeException rather than FormatException.
                        int level = 1;
                        int index = 1;
                        bool insideQuotes = false;
                        while(level > 0)
                        {
                            if(insideQuotes)
                            {
                                if(trimmedstructure[index] == '"')
                                {
                                    insideQuotes = false;
                                }
                            }
                            else
                            {
                                if(trimmedstructure[index] == '"')
                                {
                                    insideQuotes = true;
                                }
                                else if(trimmedstructure[index] == '(')
                                {
                                    level++;
                                }
                                else if(trimmedstructure[index] == ')')
                                {
                                    level--;
                                }
                            }
                            index++;
                        }
                        tokens.Add(trimmedstructure.Substring(0, index));
                        // When the nested list is the last token, or only one character follows
                        // it, the rest is discarded.
                        if (trimmedstructure.Length > index + 1)
                        {
                            trimmedstructure = trimmedstructure.Substring(index).Trim();
                        }
                        else
                        {
                            trimmedstructure = string.Empty;
                            continue;
                        }
                        break;
                    // Any token that starts with 'N' is taken to be NIL, and four characters are
                    // dropped. An unquoted atom starting with 'N' would be misread.
                    case 'N':
                        tokens.Add(string.Empty);
                        if (trimmedstructure.Length > 3)
                        {
                            trimmedstructure = trimmedstructure.Substring(4).Trim();
                        }
                        else
                        {
                            trimmedstructure = string.Empty;
                            continue;
                        }

                        break;
                    default:
                        // Only a space separates atoms. A tab or a "(" directly after an atom does
                        // not split it.
                        int nextspace = trimmedstructure.IndexOf(" ");
                        if(nextspace == -1)
                        {
                            tokens.Add(trimmedstructure);
                            trimmedstructure = string.Empty;
                        }
                        else
                        {
                            tokens.Add(trimmedstructure.Substring(0, nextspace));
                            trimmedstructure = trimmedstructure.Substring(nextspace).Trim();
                        }
                        break;
                }
            }
            return tokens;
        }
        #endregion

        /// <summary>
        /// Values with no counterpart here, such as EightBit, map to None.
        /// </summary>
        private TransferEncoding ConvertEncoding(System.Net.Mime.TransferEncoding networkencoding)
        {
            switch (networkencoding)
            {
                case System.Net.Mime.TransferEncoding.Base64:
                    return TransferEncoding.Base64;
                case System.Net.Mime.TransferEncoding.QuotedPrintable:
                    return TransferEncoding.QuotedPrintable;
                case System.Net.Mime.TransferEncoding.SevenBit:
                    return TransferEncoding.SevenBit;
                default:
                    return TransferEncoding.None;
            }
        }
        #region Properties
        /// <summary>
        /// Gets the bit encoding used on the network for the message's content.
        /// </summary>
        public TransferEncoding BitEncoding
        {
            get
            {
                return this.GetTransferEncoding();
            }
        }

        /// <summary>
        /// Setting false stashes the content type in the field and removes MIME-Version. Setting
        /// true restores the stashed type only if none is set now. The getter reports MIME if
        /// either marker is present.
        /// </summary>
        public bool IsMime
        {
            set
            {
                if(value == true)
                {
                    // In a freshly built message the stashed field is null, so this only keeps
                    // whatever ContentType the base already has.
                    if(this.ContentType == null)
                    {
                        this.ContentType = contentType;
                    }
                    this.Headers["MIME-Version"] = new HeaderField("MIME-Version", "1.0");
                }
                else
                {
                    this.contentType = this.ContentType;
                    this.ContentType = null;
                    this.Headers.Remove("MIME-Version");
                }
            }
            get
            {
                return this.Headers.ContainsKey("MIME-Version") || this.ContentType != null;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Alternative forward: the comment is the first alternative. A single original part is
        /// cloned as is; several are wrapped in one multipart.
        /// </summary>
        private MailMessage Multitext(string from, string to, string text)
        {
            MailMessage forward = new MailMessage();

            forward.ContentType.MediaType = Alternative;
            forward.Subject = "Fwd: " + Subject;

            forward.From = from;
            forward.To = to;

            forward.Parts.Add(new Textpart(text));
            if (Parts.Count == 1)
            {
                forward.Parts.Add(Parts[0].Clone() as Part);
            }
            else if (Parts.Count > 1)
            {
                Multipart part = new Multipart();
                part.Parts = Parts.Clone() as MultipartContent;
                forward.Parts.Add(part);
            }

            return forward;
        }

        /// <summary>
        /// The original is attached as message/rfc822 named after the subject with invalid
        /// file-name characters removed, plus ".eml". An empty subject gives ".eml".
        /// </summary>
        private MailMessage Attachment(string from, string to, string text)
        {
            MailMessage forward = new MailMessage();

            forward.Subject = "Fwd: " + Subject;

            forward.From = from;
            forward.To = to;

            forward.Parts.Add(new Textpart(text));

            if (Briderix.Mail.Attachment.DecodeToMemory)
            {
                using (MemoryStream mstr = new MemoryStream())
                {
                    Save(mstr);
                    Briderix.Mail.Attachment attachment = new Briderix.Mail.Attachment(mstr.ToArray(), string.Join(string.Empty, Subject.Split(Path.GetInvalidFileNameChars())) + ".eml");
                    attachment.ContentType = new ContentType("message/rfc822");
                    forward.Parts.Add(attachment);
                }
            }
            else
            {
                // The copy goes to a randomly named file in Attachment.Directory, created if
                // missing. saveTo marks that file as created by the attachment.
                FileInfo file = new FileInfo(Path.Combine(Briderix.Mail.Attachment.Directory, Path.GetRandomFileName()));
                if (!Directory.Exists(Briderix.Mail.Attachment.Directory))
                {
                    Directory.CreateDirectory(Briderix.Mail.Attachment.Directory);
                }
                using (FileStream fstr = file.OpenWrite())
                {
                    Save(fstr);
                }
                Briderix.Mail.Attachment attachment = new Briderix.Mail.Attachment(file.FullName, string.Join(string.Empty, Subject.Split(Path.GetInvalidFileNameChars())) + ".eml");
                attachment.ContentType = new ContentType("message/rfc822");
                attachment.saveTo = file.FullName;
                forward.Parts.Add(attachment);
            }

            return forward;
        }

        /// <summary>
        /// Gets a readable stream from the message's body.
        /// </summary>
        /// <returns>
        /// A stream to read.
        /// </returns>
        public override Stream GetContentEncodingStream()
        {
            // A non-MIME message is written from its parts only, without the multipart writer.
            if (IsMime)
            {
                return new MultipartWriteStream(this);
            }
            else
            {
                return new MultipartEncodingStream(Parts);
            }
        }
        
        /// <summary>
        /// Redirect keeps a full clone, subject and other headers included. Only From and To are
        /// replaced, and Cc and Sender are cleared.
        /// </summary>
        private MailMessage RawFormat(string from, string to, string text)
        {
            MailMessage forward = this.Clone() as MailMessage;
            
            forward.From = from;
            forward.To = to;
            forward.Cc = null;
            forward.Sender = null;
            
            forward.Parts.Insert(0, new Textpart(text));

            return forward;
        }

        private MailMessage Basic(string from, string to, string text)
        {               
            MailMessage forward = new MailMessage();
            
            forward.Subject = "Fwd: " + Subject;
            
            forward.From = from;
            forward.To = to;
            
            forward.Parts = Parts.Clone() as MultipartContent;
            // The comment is prefixed directly to the existing text with no separator.
            forward.Text = text + forward.Text;
            
            return forward;
        }

        /// <summary>
        /// Creates a new message, instance of MailMessage, that is formatted as a reply to this instance. 
        /// Replies preserve the original message format and insert the specified text in a pertinent location, i.e. 
        /// if the original message was multipart, the new message will be multipart as well. HTML version of the reply is created only if the original message includes it.
        /// </summary>
        /// <param name="from">
        /// Content to be used in the From header of the resultant message.
        /// </param>
        /// <param name="text">
        /// Text to be placed in the reply message. With other methods, the message is formatted as plain text, with HTML version also provided, if the original message included HTML version.
        /// </param>
        /// <returns>
        /// The reply message as a MailMessage instance.
        /// </returns>
        public MailMessage Reply(string from, string text)
        {
            // The content type is copied through its string form, so the reply does not share a
            // ContentType object with this message. The reply goes to Reply-To when set, else
            // From, else To is left unset.
            MailMessage reply = new MailMessage();

            reply.ContentType = new ContentType(this.ContentType.ToString());
            
            if(!String.IsNullOrEmpty(this.ReplyTo))
            {
                reply.To = this.ReplyTo;
            }
            else if(!String.IsNullOrEmpty(this.From))
            {
                reply.To = this.From;
            }

            reply.From = from;
            reply.Subject = "Re: " + this.Subject;

            // Parts are cloned and the new text goes in front as the first part.
            reply.Parts = this.Parts.Clone() as MultipartContent;
            reply.Parts.Insert(0, new Textpart(text));

            return reply;
        }

        /// <summary>
        /// Creates a new message, with appropriate Subject, From, and To fields values, and the body including full copy of the original message, 
        /// and additional text provided as a parameter. Includes HTML version, if the original message includes it.
        /// </summary>
        /// <param name="from">
        /// Content to be used in the From header of the resultant message.
        /// </param>
        /// <param name="textReply">
        /// Text to be palced at the beginning of the plain-text version of the resultant message.
        /// </param>
        /// <param name="textSeparator">
        /// Additional text that will be placed between text reply and the copy of the plain text part of the original message.
        /// </param>
        /// <param name="htmlReply">
        /// Text to be palced at the beginning of the HTML version of the resultant message.
        /// </param>
        /// <param name="htmlSeparator">
        /// Additional text that will be placed between HTML reply and the copy of the HTML part of the original message.
        /// </param>
        /// <returns>
        /// MailMessage instance converted from the fingerprint of the original mail.
        /// </returns>
        public MailMessage ReplyInline(string from, string textReply, string textSeparator, string htmlReply, string htmlSeparator)
        {
            MailMessage reply = new MailMessage();

            reply.ContentType = new ContentType(this.ContentType.ToString());

            if (!String.IsNullOrEmpty(this.ReplyTo))
            {
                reply.To = this.ReplyTo;
            }
            else if (!String.IsNullOrEmpty(this.From))
            {
                reply.To = this.From;
            }

            reply.From = from;
            reply.Subject = "Re: " + this.Subject;

            reply.Parts = this.Parts.Clone() as MultipartContent;
            // Text reply layout: reply, blank line, optional separator and blank line, then the
            // quoted text. With no original text, only the reply and separator remain.
            StringBuilder sb = new StringBuilder();
            if (reply.Text.Length > 0)
            {
                sb.Append(textReply);
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                if (textSeparator.Length > 0)
                {
                    sb.Append(textSeparator);
                    sb.Append(Environment.NewLine);
                    sb.Append(Environment.NewLine);
                }
                sb.Append(reply.Text);
                reply.Text = sb.ToString();
            }
            else if (textSeparator.Length > 0)
            {
                sb.Append(textReply);
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                sb.Append(textSeparator);
                reply.Text = sb.ToString();
            }
            else
            {
                reply.Text = textReply;
            }

            StringBuilder sbhtml = new StringBuilder();
            string br = "<br>";
            // The original HTML goes inside a blockquote after the reply and optional separator,
            // each followed by <br>. With no original HTML and no separator, HTML is set only if
            // htmlReply is non-empty.
            if (reply.Html.Length > 0)
            {
                sbhtml.Append(htmlReply);
                sbhtml.Append(br);
                if (htmlSeparator.Length > 0)
                {
                    sbhtml.Append(htmlSeparator);
                    sbhtml.Append(br);
                }
                sbhtml.Append("<blockquote>");
                sbhtml.Append(reply.Html);
                sbhtml.Append("</blockquote>");
                reply.Html = sbhtml.ToString();
            }
            else if (htmlSeparator.Length > 0)
            {
                sbhtml.Append(htmlReply);
                sbhtml.Append(br);
                sbhtml.Append(htmlSeparator);
                reply.Html = sbhtml.ToString();
            }
            else if (htmlReply.Length > 0)
            {
                reply.Html = htmlReply;
            }

            return reply;
        }

        /// <summary>
        /// Creates a new message, instance of MailMessage, that is formatted as a reply all to this instance. 
        /// Replies preserve the original message format and insert the specified text in a pertinent location, i.e. 
        /// if the original message was multipart, the new message will be multipart as well. HTML version of the reply is created only if the original message includes it.
        /// </summary>
        /// <param name="from">
        /// Content to be used in the From header of the resultant message.
        /// </param>
        /// <param name="text">
        /// Text to be placed in the reply message. With other methods, the message is formatted as plain text, with HTML version also provided, if the original message included HTML version.
        /// </param>
        /// <returns>
        /// The reply message as a MailMessage instance.
        /// </returns>
        public MailMessage ReplyAll(string from, string text)
        {
            MailMessage reply = this.Reply(from, text);
            this.AddCcRecipientsForReply(reply, from);
            return reply;
        }

        public MailMessage ReplyAllInline(string from, string textReply, string textSeparator, string htmlReply, string htmlSeparator)
        {
            MailMessage reply = this.ReplyInline(from, textReply, textSeparator, htmlReply, htmlSeparator);
            this.AddCcRecipientsForReply(reply, from);
            return reply;
        }

        /// <summary>
        /// Reply-all Cc is the union of the original To and Cc, minus every entry whose address
        /// equals the new sender. It replaces any Cc the reply already had. type records which
        /// header was being parsed, so the error names it.
        /// </summary>
        private void AddCcRecipientsForReply(MailMessage reply, string from)
        {
            System.Net.Mail.MailAddressCollection ccAddresses = new System.Net.Mail.MailAddressCollection();
            string type = "To";
            try
            {
                if (!string.IsNullOrEmpty(To))
                {
                    ccAddresses.Add(To);
                }
                type = "Cc";
                if (!string.IsNullOrEmpty(Cc))
                {
                    ccAddresses.Add(Cc);
                }
            }
            catch (FormatException)
            {
                throw new FormatException(string.Format(strings.CouldntParseAddress, type));
            }
            
            // An empty from leaves the list unfiltered. An unparsable from is reported as the From
            // header.
            if (!string.IsNullOrEmpty(from))
            {
                try
                {
                    System.Net.Mail.MailAddress sender = new System.Net.Mail.MailAddress(from);
                    // Iterating backwards keeps RemoveAt from skipping the entry that follows a
                    // removed one. The comparison is ordinal, so addresses differing only in case
                    // stay.
                    for (int i = ccAddresses.Count - 1; i >= 0; i--)
                    {
                        if (ccAddresses[i].Address == sender.Address)
                        {
                            ccAddresses.RemoveAt(i);
                        }
                    }
                }
                catch (FormatException)
                {
                    throw new FormatException(string.Format(strings.CouldntParseAddress, "From"));
                }
            }
            reply.Cc = ccAddresses.ToString();
        }

        /// <summary>
        /// Clears the contents of the message.
        /// </summary>
        public override void Clear()
        {
            // Clear resets MIME state and the date, as a new instance does.
            base.Clear();
            this.IsMime = true;
            this.Date = System.DateTime.Now;
        }

        /// <summary>
        /// Creates a new message which is a duplicate of this instance.
        /// </summary>
        /// <returns>
        /// An object that is a clone of this instance.
        /// </returns>
        public override object Clone()
        {
            // Headers are cloned through the constructor first, then CloneFrom copies the rest.
            MailMessage o = new MailMessage(Headers.Clone());
            o.CloneFrom(this);
            return o;
        }
        #endregion

        #region Open, Save
        /// <summary>
        /// Opens a stream.
        /// </summary>
        /// <param name="encodedStream">
        /// The stream to open.
        /// </param>
        public void Open(Stream encodedStream)
        {
            // Writing into the encoding stream parses the content into this message, and disposal
            // completes the parse. Content is added to what is already there, without clearing it
            // first.
            using(Stream netstream = this.GetEncodingStream())
            {
                Part.CopyStream(encodedStream, netstream);
            }
        }
        
        /// <summary>
        /// Opens a file.
        /// </summary>
        /// <param name="filePath">
        /// A path to the file you want to open.
        /// </param>
        public void Open(string filePath)
        {
            using(FileStream fstream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                Open(fstream);
            }
        }

        /// <summary>
        /// Saves the message's content to a stream.
        /// </summary>
        /// <param name="encodedStream">
        /// A stream to store the content.
        /// </param>
        public void Save(Stream encodedStream)
        {
            // The true argument is passed to CreateEncodingStream, the same as the ToArray(true)
            // calls used for serialization and signing.
            using (Stream source = CreateEncodingStream(true))
            {
                Part.CopyStream(source, encodedStream);
            }
        }
        
        /// <summary>
        /// Saves the message's content in a file.
        /// </summary>
        /// <param name="filePath">
        /// The path to the file where you want to store the message's content.
        /// </param>
        public void Save(string filePath)
        {
            using (FileStream fstream = new FileStream(filePath, FileMode.Create))
            {
                Save(fstream);
            }
        }
        #endregion

        #region Secure
        /// <summary>
        /// Gets a value indicating whether the message is either signed or encrypted.
        /// </summary>
        public bool IsSecure
        {
            get
            {
                return this.SecureEncoding != SecureEncoding.None;
            }
        }

        /// <summary>
        /// Gets a value indicating the type of encoding used to secure the message.
        /// </summary>
        public SecureEncoding SecureEncoding
        {
            // Detection order matters: multipart/signed first, then a single pkcs7-mime part by
            // its smime-type parameter. Failing both, the CMS content type is read from the bytes,
            // which requires that part to be an Attachment.
            get
            {
                if (this.ContentType != null)
                {
                    if (this.ContentType.MediaType.Equals("multipart/signed", StringComparison.OrdinalIgnoreCase))
                    {
                        return SecureEncoding.SignedDetached;
                    }
                    else if (this.Parts.Count == 1 && this.Parts[0].ContentType != null)
                    {
                        if (this.Parts[0].ContentType.MediaType.Equals("application/pkcs7-mime", StringComparison.OrdinalIgnoreCase) ||
                            this.Parts[0].ContentType.MediaType.Equals("application/x-pkcs7-mime", StringComparison.OrdinalIgnoreCase))
                        {
                            if (this.Parts[0].ContentType.Parameters.ContainsValue("signed-data")) // Signed using application/pkcs7-mime and smime-type=signed-data
                            {
                                return SecureEncoding.Signed;
                            }
                            else if(this.Parts[0].ContentType.Parameters.ContainsValue("enveloped-data")) // Encoded using application/pkcs7-mime and smime-type=enveloped-data
                            {
                                return SecureEncoding.Encrypted;
                            }
                            else
                            {
                                Attachment attachment = (this.Parts[0] as Attachment);
                                byte[] content = attachment.ContentToArray();
                                Oid oid = ContentInfo.GetContentType(content);
                                switch (oid.Value)
                                {
                                    case "1.2.840.113549.1.7.2": // Cryptographic Message Syntax (Signed data)
                                        return SecureEncoding.Signed;
                                    case "1.2.840.113549.1.7.3": // Cryptographic Message Syntax (Encrypted data)
                                        return SecureEncoding.Encrypted;
                                }
                            }
                        }
                    }
                }
                return SecureEncoding.None;
            }
        }

        /// <summary>
        /// Decodes the content of a secure mail.
        /// </summary>
        /// <param name="decryptingCertificates">A X509Certificate2Collection containing the certificates to be used for decoding secure signed and encrypted content.</param>
        /// <param name="importSigningCertificate">True if this method should add the certificates used for signature to the local address book.</param>
        /// <returns>A SignerInfoCollection instance containing the signer details.</returns>
        public SignerInfoCollection SecureDecode(X509Certificate2Collection decryptingCertificates, bool importSigningCertificate)
        {
            try
            {
                new StorePermission(PermissionState.Unrestricted).Assert();
            }
            catch
            { }
            SignerInfoCollection signers = null;
            // Peels one secure layer per pass until none is left, so a message that is signed then
            // encrypted (or the reverse) is fully unwrapped. signers holds the signer info of the
            // last signed layer met, or null if there was none.
            while (this.IsSecure)
            {
                if (this.SecureEncoding == SecureEncoding.SignedDetached)
                {
                    // Detached form must be exactly content plus signature. SecureSign with
                    // detached=true produces this shape by first wrapping all parts in one
                    // multipart.
                    if (this.Parts.Count != 2)
                    {
                        throw new FormatException(strings.MultipartSignedError);
                    }
                    if(this.Parts[1].ContentType == null || !(this.Parts[1] is Attachment) || 
                        (!this.Parts[1].ContentType.MediaType.Equals("application/pkcs7-signature", StringComparison.OrdinalIgnoreCase) && 
                        !this.Parts[1].ContentType.MediaType.Equals("application/x-pkcs7-signature", StringComparison.OrdinalIgnoreCase))
                        )
                    {
                        throw new FormatException(strings.MissingDigitalSignature);
                    }
                    Attachment signature = (this.Parts[1] as Attachment);
                    byte[] bSign = signature.ContentToArray();
                    // The original encoded bytes of the first part are preferred over a re-encode,
                    // because re-encoding can change the bytes the signature was computed over.
                    if (this.Parts[0].contentBuffer == null)
                    {
                        this.Parts[0].contentBuffer = new MemoryStream(this.Parts[0].ToArray(true));
                    }
                    byte[] bMsg = this.Parts[0].contentBuffer.ToArray();
                    ContentInfo content = new ContentInfo(bMsg);
                    SignedCms signedcms = new SignedCms(content, true);
                    signedcms.Decode(bSign);
                    signers = signedcms.SignerInfos;
                    if (importSigningCertificate)
                    {
                        // Signer certificates go into the current user's AddressBook store.
                        // SecureEncrypt later looks recipients up there by e-mail name.
                        X509Store store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
                        store.Open(OpenFlags.ReadWrite);
                        foreach (SignerInfo signer in signedcms.SignerInfos)
                        {
                            store.Add(signer.Certificate);
                        }
                        store.Close();
                    }
					// The message takes the inner part's type, and the signature part is removed.
					// An inner multipart's children are lifted up so the message does not nest one
					// level deeper per layer.
					this.ContentType = new ContentType(this.Parts[0].ContentType.ToString());
                    this.Parts.RemoveAt(1);
                    if (this.Parts[0] is Multipart)
                    {
                        this.Parts = (this.Parts[0] as Multipart).Parts;
                    }
                }
                else
                {
                    if (this.Parts.Count != 1)
                    {
                        throw new FormatException(strings.OnePartOnly);
                    }
                    if (!(this.Parts[0] is Attachment))
                    {
                        throw new FormatException(strings.NotAttachment);
                    }
                    byte[] encoded = (this.Parts[0] as Attachment).ContentToArray();
                    byte[] encodedContent = null;
                    // Opaque signed data carries its content inside the CMS structure, so no
                    // separate signature part is involved.
                    if (this.SecureEncoding == SecureEncoding.Signed)
                    {
                        SignedCms signedcms = new SignedCms();
                        signedcms.Decode(encoded);
                        signers = signedcms.SignerInfos;
                        encodedContent = signedcms.ContentInfo.Content;
                    }
                    else if (this.SecureEncoding == SecureEncoding.Encrypted)
                    {
                        EnvelopedCms envelopedcms = new EnvelopedCms();
                        try
                        {
                            envelopedcms.Decode(encoded);
                        }
                        catch (Exception ex)
                        {
                            throw new System.Security.Cryptography.CryptographicException("Bad format: encrypted (enveloped) payload could not be decoded.", ex);
                        }
                        try
                        {
                            // With no certificates given, EnvelopedCms searches the user's own
                            // stores for a matching private key.
                            if (decryptingCertificates != null)
                            {
                                envelopedcms.Decrypt(decryptingCertificates);
                            }
                            else
                            {
                                envelopedcms.Decrypt();
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new System.Security.Cryptography.CryptographicException("Message decryption failed. A certificate for " + this.Headers.To + " was not found in the 'MY' certificate store.", ex);
                        }
                        encodedContent = envelopedcms.ContentInfo.Content;
                    }

                    // The decrypted or unwrapped bytes are a MIME entity. They are parsed back
                    // into a Part through PartStream, and Close must come before GetSourcePart.
                    PartStream partStream = new PartStream(false);
                    partStream.Write(encodedContent, 0, encodedContent.Length);
                    partStream.Flush();
                    partStream.Close();
                    Part tmpPart = partStream.GetSourcePart();
                    this.ContentType = new ContentType(tmpPart.ContentType.ToString());
                    if (tmpPart is Multipart)
                    {
                        this.Parts = (tmpPart as Multipart).Parts;
                    }
                    else if(tmpPart.ContentType.MediaType == "message/rfc822")
                    {
						MailMessage embedded = new MailMessage();
						embedded.Open((tmpPart as Resource).GetContentStream());
						this.Headers = embedded.Headers;
						this.Parts = embedded.Parts;
                    }
                    else
                    {
                        this.Parts[0] = tmpPart;
                    }
                }
            }

            // Decoding can leave a single-part type on the message itself. The message is forced
            // back to multipart/mixed, since its body is held as Parts.
            if (!this.ContentType.MediaType.StartsWith("multipart", StringComparison.OrdinalIgnoreCase))
            {
                this.ContentType.MediaType = Mixed;
            }

            return signers;
        }

        /// <summary>
        /// Decodes the content of a secure mail.
        /// </summary>
        /// <returns>A SignerInfoCollection instance containing the signer details.</returns>
        public SignerInfoCollection SecureDecode()
        {
            return this.SecureDecode(null, true);
        }

        /// <summary>
        /// Encrypts the content of a mail message in compliance with the S/MIME v3 standard.
        /// </summary>
        /// <param name="encryptingCertificates">
        /// A X509Certificate2Collection containing the certificates to be used for encryption. 
        /// If null or empty, the method will look for certificates of the recipients in the "AddressBook" certificate store.
        /// </param>
        /// <param name="encryptingAlgorithm">
        /// Type of encrypting algorithm to use; the algorithm must be compatible and supported by 
        /// the recipient's mail client: while most mail clients support Triple DES, some might not 
        /// support Aes256 or Aes192.
        /// </param>
        /// <param name="subjectIdentifier">
        /// Type of subject identifier to be used, for more informations see 
        /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/seccrypto/security/cms.subjectidentifiertype.asp
        /// </param>
        /// <param name="includeHeaders">
        /// Set to true if you wish to encrypt the headers of the message, otherwise false. 
        /// Encrypting headers is compliant with the S/MIME v3.1+ standards. In the resulting message, 
        /// the headers will be present in the message body instead of in the outer headers of the 
        /// mail message.
        /// </param>
        public void SecureEncrypt(X509Certificate2Collection encryptingCertificates, EncryptingAlgorithm encryptingAlgorithm, SubjectIdentifierType subjectIdentifier, bool includeHeaders)
        {
            try
            {
                new StorePermission(PermissionState.Unrestricted).Assert();
                new KeyContainerPermission(PermissionState.Unrestricted).Assert();
            }
            catch
            { }
            if (encryptingCertificates == null)
            {
                encryptingCertificates = new X509Certificate2Collection();
            }
            // Recipient certificates come from To, Cc and Bcc. Each address is rebuilt as
            // user@host, which drops the display name, and matched case-insensitively against the
            // certificate e-mail name; the first match is used. One recipient without a
            // certificate stops the whole call.
            if (encryptingCertificates.Count == 0)
            {
                MailAddressCollection recipients = new MailAddressCollection();
                try
                {
                    string type = "To";
                    try
                    {
                        if (!string.IsNullOrEmpty(this.To))
                        {
                            recipients.Add(this.To);
                        }
                        type = "Cc";
                        if (!string.IsNullOrEmpty(this.Cc))
                        {
                            recipients.Add(this.Cc);
                        }
                        type = "Bcc";
                        if (!string.IsNullOrEmpty(this.Bcc))
                        {
                            recipients.Add(this.Bcc);
                        }
                    }
                    catch (FormatException)
                    {
                        throw new FormatException(string.Format(strings.CouldntParseAddress, type));
                    }
                    if (recipients.Count == 0)
                    {
                        throw new InvalidOperationException(strings.NoRecipients);
                    }
                }
                catch (Exception)
                {
                    throw new InvalidOperationException(strings.NoRecipients);
                }
                X509Store store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                foreach (MailAddress recipient in recipients)
                {
                    string address = recipient.User + "@" + recipient.Host;
                    bool found = false;
                    foreach(X509Certificate2 certificate in store.Certificates)
                    {
                        string subject = certificate.GetNameInfo(X509NameType.EmailName, false);
                        if (subject.Equals(address, StringComparison.OrdinalIgnoreCase))
                        {
                            found = true;
                            encryptingCertificates.Add(certificate);
                            break;
                        }
                    }
                    if (!found)
                    {
                        throw new InvalidOperationException(string.Format(strings.NoCertificate, address));
                    }
                }
            }

            // Encryption never detaches, so with includeHeaders=false this reads the parts without
            // restructuring the message.
            ContentInfo content = GetSignedContentInfo(includeHeaders, false);
            AlgorithmIdentifier algorithmIdentifier = null;
            switch (encryptingAlgorithm)
            {
                case EncryptingAlgorithm.Aes128:
                    algorithmIdentifier = new AlgorithmIdentifier(new Oid("2.16.840.1.101.3.4.1.2"));
                    break;
                case EncryptingAlgorithm.Aes192:
                    algorithmIdentifier = new AlgorithmIdentifier(new Oid("2.16.840.1.101.3.4.1.22"));
                    break;
                case EncryptingAlgorithm.Aes256:
                    algorithmIdentifier = new AlgorithmIdentifier(new Oid("2.16.840.1.101.3.4.1.42"));
                    break;
                case EncryptingAlgorithm.Des:
                    algorithmIdentifier = new AlgorithmIdentifier(new Oid("1.3.14.3.2.7"));
                    break;
                case EncryptingAlgorithm.Rc2_40:
                    algorithmIdentifier = new AlgorithmIdentifier(new Oid("1.2.840.113549.3.2"), 40);
                    break;
                case EncryptingAlgorithm.Rc2_64:
                    algorithmIdentifier = new AlgorithmIdentifier(new Oid("1.2.840.113549.3.2"), 64);
                    break;
                case EncryptingAlgorithm.Rc2_128:
                    algorithmIdentifier = new AlgorithmIdentifier(new Oid("1.2.840.113549.3.2"), 128);
                    break;
                case EncryptingAlgorithm.Rc4:
                    algorithmIdentifier = new AlgorithmIdentifier(new Oid("1.2.840.113549.3.4"));
                    break;
                case EncryptingAlgorithm.TripleDes:
                    algorithmIdentifier = new AlgorithmIdentifier(new Oid("1.2.840.113549.3.7"));
                    break;
            }
            EnvelopedCms enveloped = new EnvelopedCms(content, algorithmIdentifier);
            CmsRecipientCollection recipients2 = new CmsRecipientCollection(subjectIdentifier, encryptingCertificates);
            enveloped.Encrypt(recipients2);
		
            // The message becomes a single smime.p7m part. Its content type, including
            // smime-type=enveloped-data, is shared with that attachment, which is what
            // SecureEncoding detects.
            byte[] encodedmessage = enveloped.Encode();
            Attachment secureattachment = new Attachment(encodedmessage, "smime.p7m");
            secureattachment.ContentType.Parameters.Add("smime-type", "enveloped-data");
            this.ContentType = secureattachment.ContentType;
            this.Parts.Clear();
            this.Parts.Add(secureattachment);
        }

        /// <summary>
        /// Encrypts the content of a mail message in compliance with the S/MIME v3 standard.
        /// </summary>
        /// <param name="encryptingCertificates">
        /// A X509Certificate2Collection containing the certificates to be used for encryption. 
        /// If null or empty, the method will look for certificates of the recipients in the "AddressBook" certificate store.
        /// </param>
        /// <param name="encryptingAlgorithm">
        /// Type of encrypting algorithm to use; the algorithm must be compatible and supported by 
        /// the recipient's mail client: while most mail clients support Triple DES, some might not 
        /// support Aes256 or Aes192.
        /// </param>
        /// <param name="includeHeaders">
        /// Set to true if you wish to encrypt the headers of the message, otherwise false. 
        /// Encrypting headers is compliant with the S/MIME v3.1+ standards. In the resulting message, 
        /// the headers will be present in the message body instead of in the outer headers of the 
        /// mail message.
        /// </param>
        public void SecureEncrypt(X509Certificate2Collection encryptingCertificates, EncryptingAlgorithm encryptingAlgorithm, bool includeHeaders)
        {
            this.SecureEncrypt(encryptingCertificates, encryptingAlgorithm, SubjectIdentifierType.Unknown, includeHeaders);
        }

        /// <summary>
        /// Encrypts the content of a mail message in compliance with the S/MIME v3 standard.
        /// </summary>
        public void SecureEncrypt()
        {
            this.SecureEncrypt(null, EncryptingAlgorithm.TripleDes, false);
        }

        /// <summary>
        /// Selects the bytes to sign or encrypt. Without headers, one part is taken as is and
        /// several parts are wrapped in a multipart of the message's own type. With headers and not
        /// detached, the whole encoded message is wrapped as a message/rfc822 entity.
        /// </summary>
        private ContentInfo GetSignedContentInfo(bool wrapHeaders, bool signatureDetached)
        {
            if (!wrapHeaders || signatureDetached)
            {
                if (this.Parts.Count == 1)
                {
                    return new ContentInfo(this.Parts[0].ToArray(true));
                }
                else
                {
                    Multipart multipart = new Multipart(this.ContentType.MediaType);
                    // For detached signing the parts move under one multipart inside this message.
                    // Parts[0] is then exactly what was signed, and the signature appended later
                    // becomes Parts[1].
                    if (signatureDetached)
                    {
                        multipart.Parts = this.Parts;
                        this.Parts = new MultipartContent();
                        this.Parts.Add(multipart);
                    }
                    else
                    {
                        multipart.Parts = this.Parts;
                    }
                    return new ContentInfo(multipart.ToArray(true));
                }
            }
            else
            {
                using (Resource fullmessage = new Resource(this.ToArray(true)))
                {
                    fullmessage.ContentType = new ContentType("message/rfc822");
                    return new ContentInfo(fullmessage.ToArray(true));
                }
            }
        }

        /// <summary>
        /// Digitally signs the mail message in compliance with the S/MIME v3 standard.
        /// </summary>
        /// <param name="signingCertificate">
        /// The certificate to use to sign the message; if null, the From header will be used 
        /// to retrieve the certificate from the personal certificate store, in this case there must 
        /// be a mailbox with exactly the same value in the certificate store.
        /// </param>
        /// <param name="includeOption">
        /// Determines up to the level of certification chain (or CA certificate) to include 
        /// in the cryptographic message.
        /// </param>
        /// <param name="digestAlgorithm">
        /// The digest algorithm to use to calculate the message's signature.
        /// </param>
        /// <param name="detached">
        /// Set to true if you wish the signature to be detached from the message's body 
        /// - standard multipart/signed, compatible with all emails clients.
        /// </param>
        /// <param name="includeHeaders">
        /// Set to true if you wish to sign the headers of the message, otherwise false. 
        /// In the resulting message, the headers will be present in the message body instead 
        /// of in the outer headers of the mail message.
        /// </param>
        public X509Certificate2Collection SecureSign(X509Certificate2 signingCertificate, X509IncludeOption includeOption, DigestAlgorithm digestAlgorithm, bool detached, bool includeHeaders)
        {
            try
            {
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Assert();
            }
            catch
            { }
            // The From value is compared as a whole string with the certificate e-mail name. A
            // From holding a display name therefore never matches.
            if (signingCertificate == null)
            {
                if (string.IsNullOrEmpty(this.From))
                {
                    throw new InvalidOperationException(strings.NoFrom);
                }
                string address = this.From;
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 certificate in store.Certificates)
                {
                    string subject = certificate.GetNameInfo(X509NameType.EmailName, false);
                    if (subject.Equals(address, StringComparison.OrdinalIgnoreCase))
                    {
                        signingCertificate = certificate;
                        break;
                    }
                }
                if (signingCertificate == null)
                {
                    throw new InvalidOperationException(string.Format(strings.NoSigningCertificate, address));
                }
            }

            ContentInfo content = GetSignedContentInfo(includeHeaders, detached);
		
            // The detached flag has to match GetSignedContentInfo, which in detached mode has
            // already regrouped the parts.
            SignedCms signedcms = new SignedCms(content, detached);
            CmsSigner signer = new CmsSigner(signingCertificate);
            signer.IncludeOption = includeOption;
		
            switch(digestAlgorithm)
            {
                case DigestAlgorithm.Md5:
                    signer.DigestAlgorithm = new Oid("1.2.840.113549.2.5");
                    break;
                case DigestAlgorithm.Sha1:
                    signer.DigestAlgorithm = new Oid("1.3.14.3.2.26");
                    break;
                case DigestAlgorithm.Sha256:
                    signer.DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1");
                    break;
            }
            signedcms.ComputeSignature(signer);

            byte[] encodedmessage = signedcms.Encode();
            // Detached: the content part stays and the signature is appended, giving the two parts
            // SecureDecode expects. Opaque: all content is replaced by one smime.p7m part marked
            // signed-data.
            if(detached)
            {
                Attachment signature = new Attachment(encodedmessage, "smime.p7s");
                this.InitializeContentType("multipart/signed");
                this.ContentType.Parameters.Add("protocol", "application/pkcs7-signature");
                if(digestAlgorithm == DigestAlgorithm.Md5)
                {
                    this.ContentType.Parameters.Add("micalg", "md5");
                }
                else if(digestAlgorithm == DigestAlgorithm.Sha256)
                {
                    this.ContentType.Parameters.Add("micalg", "sha256");
                }
                else // Sha1
                {
                    this.ContentType.Parameters.Add("micalg", "sha1");
                }
                // No content transfer encoding needed
                this.Parts.Add(signature);
            }
            else
            {
                Attachment secureattachment = new Attachment(encodedmessage, "smime.p7m");
                secureattachment.ContentType.Parameters.Add("smime-type", "signed-data");
                this.ContentType = secureattachment.ContentType;
                this.Parts.Clear();
                this.Parts.Add(secureattachment);
            }
            return signedcms.Certificates;
        }

        /// <summary>
        /// Digitally signs the mail message in compliance with the S/MIME v3 standard.
        /// </summary>
        /// <returns>
        /// A X509Certificate2Collection containing the certificates that have been included 
        /// in the cryptographic message.
        /// </returns>
        public X509Certificate2Collection SecureSign()
        {
            // Defaults: certificate found by From, root excluded from the chain, detached form.
            return this.SecureSign(
                signingCertificate: null,
                includeOption: X509IncludeOption.ExcludeRoot,
                digestAlgorithm: DigestAlgorithm.Sha1,
                detached: true,
                includeHeaders: false);
        }
        #endregion


        #region Encoded Headers shortcuts

        /// <summary>
        /// Gets or sets the BCC header field of the mail message. 
        /// This header can contain comma separated SMTP addresses RFC 822 conformant. The addresses' encoding can be set by the user.
        /// </summary>
        public string Bcc
        {
            set
            {
                Headers.Bcc = value;
            }
            get
            {
                return Headers.Bcc;
            }
        }

        /// <summary>
        /// Gets or sets the CC header field of the Multipart. 
        /// This header can contain comma separated SMTP addresses RFC 822 conformant. The addresses' encoding can be set by the user.
        /// </summary>
        public string Cc
        {
            set
            {
                Headers.Cc = value;
            }
            get
            {
                return Headers.Cc;
            }
        }

        /// <summary>
        /// Gets or sets the date and time when this message was sent.
        /// </summary>
        public System.DateTime Date
        {
            set
            {
                Headers.Date = value;
            }
            get
            {
                return Headers.Date;
            }
        }

        /// <summary>
        /// Gets or sets the From header field.
        /// </summary>
        public string From
        {
            set
            {
                Headers.From = value;
            }
            get
            {
                return Headers.From;
            }
        }

        /// <summary>
        /// Gets or sets the priority of this message in the RFC2821 headers/bodystructure.
        /// </summary>
        public Briderix.Mail.Priority Priority
        {
            set
            {
                Headers.Priority = value;
            }
            get
            {
                return Headers.Priority;
            }
        }

        /// <summary>
        /// Gets or sets the ReplyTo header field.
        /// </summary>
        public string ReplyTo
        {
            set
            {
                Headers.ReplyTo = value;
            }
            get
            {
                return Headers.ReplyTo;
            }
        }

        /// <summary>
        /// Gets or sets the Sender header field.
        /// </summary>
        public string Sender
        {
            set
            {
                Headers.Sender = value;
            }
            get
            {
                return Headers.Sender;
            }
        }
        
        /// <summary>
        /// Gets or sets the Subject header field.
        /// </summary>
        public string Subject
        {
            get
            {
                return Headers.GetValue("Subject");
            }
            set
            {
                Headers.SetValue("Subject", value);
            }
        }

        /// <summary>
        /// Gets or sets the To header field.
        /// </summary>
        public string To
        {
            set
            {
                Headers.To = value;
            }
            get
            {
                return Headers.To;
            }
        }
        #endregion

        #region Forward
        /// <summary>
        /// Creates a new message, instance of MailMessage, that is formatted as forward of this instance.
        /// </summary>
        /// <param name="from">
        /// Content to be used in the From header of the resultant message.
        /// </param>
        /// <param name="to">
        /// Content to be used in the To header of the resultant message.
        /// </param>
        /// <param name="comment">
        /// Text that will become a body of the newly created message.
        /// </param>
        /// <param name="format">
        /// Format of forwarded message, as defined in ForwardFormat. Standard format creates a mail message 
        /// tagged with "Fwd" in the Subject, with the comment placed on top of the original text. Attachment format tags the 
        /// Subject in the same way and places the original mail as an attachment to the resultant mail, with the comment 
        /// in the body. Redirect sets the From and To fields to the values passed in and keeps the original mail content, 
        /// with the comment inserted as the first part. Alternative creates a multipart/alternative mail containing the 
        /// comment and the original content.
        /// </param>
        /// <returns>
        /// The forward message as a MailMessage instance.
        /// </returns>
        public MailMessage Forward(string from, string to, string comment, ForwardFormat format)
        {
            switch (format)
            {
                // Everything in multipart/alternative
                case ForwardFormat.Alternative:
                    return Multitext(from, to, comment);

                // Everything stored as an attachment to a text mail
                case ForwardFormat.Attachment:
                    return Attachment(from, to, comment);

                // The message is send as is. From and sender are modified
                case ForwardFormat.Redirect:
                    return RawFormat(from, to, comment);

                // The message is sent with some comment
                case ForwardFormat.Standard:
                    return Basic(from, to, comment);
                
                // Unknown format
                default:
                    // An undefined ForwardFormat value returns null rather than throwing.
                    return null;
            }
        }
        #endregion
    }
}
