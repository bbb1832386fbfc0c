// Stands in for AE.Net.Mail (a mail message builder), which no registry serves. Only what MailSend's
// Gmail path calls: MailMessage (Encoding, From, To, Cc, Subject, Body, Attachments, Save) and
// Attachment(byte[], string, string, bool). The message is laid out and written by MimeKit.
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Text;
using MimeKit;
using MimeKit.Utils;

namespace AE.Net.Mail
{
    public class MailMessage
    {
        public MailMessage()
        {
            Encoding = Encoding.UTF8;
            To = new List<MailAddress>();
            Cc = new List<MailAddress>();
            Attachments = new List<Attachment>();
        }

        /// <summary>the charset of the headers and the text body</summary>
        public Encoding Encoding { get; set; }

        public MailAddress From { get; set; }

        public ICollection<MailAddress> To { get; private set; }

        public ICollection<MailAddress> Cc { get; private set; }

        /// <summary>plain text, or RFC 2047 encoded words (they are decoded and written again)</summary>
        public string Subject { get; set; }

        public string Body { get; set; }

        public ICollection<Attachment> Attachments { get; private set; }

        /// <summary>writes the whole message (headers and MIME body) as RFC 822 text</summary>
        public void Save(TextWriter writer)
        {
            MimeMessage message = new MimeMessage();
            if (From != null)
                message.From.Add(Mailbox(From));
            foreach (MailAddress address in To)
                message.To.Add(Mailbox(address));
            foreach (MailAddress address in Cc)
                message.Cc.Add(Mailbox(address));
            message.Headers.Replace(HeaderId.Subject, Encoding, Decode(Subject));

            TextPart text = new TextPart("plain");
            text.SetText(Encoding, Body ?? "");
            text.ContentTransferEncoding = ContentEncoding.Base64;
            if (Attachments.Count == 0)
            {
                message.Body = text;
            }
            else
            {
                Multipart mixed = new Multipart("mixed") { text };
                foreach (Attachment attachment in Attachments)
                {
                    mixed.Add(new MimePart(ContentType.Parse(attachment.ContentType))
                    {
                        Content = new MimeContent(new MemoryStream(attachment.GetData())),
                        ContentDisposition = new ContentDisposition(attachment.IsAttachment ? ContentDisposition.Attachment : ContentDisposition.Inline),
                        ContentTransferEncoding = ContentEncoding.Base64,
                        FileName = attachment.Filename,
                    });
                }
                message.Body = mixed;
            }

            using (MemoryStream stream = new MemoryStream())
            {
                message.WriteTo(stream);
                writer.Write(Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        private MailboxAddress Mailbox(MailAddress address)
        {
            return new MailboxAddress(Encoding, Decode(address.DisplayName), address.Address);
        }

        private static string Decode(string text)
        {
            return string.IsNullOrEmpty(text) ? "" : Rfc2047.DecodeText(Encoding.UTF8.GetBytes(text));
        }
    }

    public class Attachment
    {
        private readonly byte[] _data;

        /// <summary>a file's content, its MIME type and name; asAttachment false makes it an inline part</summary>
        public Attachment(byte[] data, string contentType, string name, bool asAttachment)
        {
            _data = data ?? new byte[0];
            ContentType = string.IsNullOrEmpty(contentType) ? "application/octet-stream" : contentType;
            Filename = name;
            IsAttachment = asAttachment;
        }

        public string ContentType { get; private set; }

        public string Filename { get; private set; }

        public bool IsAttachment { get; private set; }

        public byte[] GetData()
        {
            return _data;
        }
    }
}
