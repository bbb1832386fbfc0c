// Stands in for Google.Apis.Gmail.v1 (the Gmail API client library), which no registry serves.
// Only what MailSend calls: GmailService, its Scope, Users.Messages.Send(message, userId).Execute() and
// Data.Message. There is no Gmail service here: Execute delivers the raw message on this machine, as an
// .eml file in the folder that the appSettings key "GmailDeliveryFolder" names (default: the folder
// "GmailOutbox" beside the program).
using System;
using System.Configuration;
using System.IO;
using Google.Apis.Services;

namespace Google.Apis.Gmail.v1
{
    public class GmailService
    {
        /// <summary>the appSettings key naming the folder that sent messages are delivered to</summary>
        public const string DeliveryFolderKey = "GmailDeliveryFolder";

        public GmailService(BaseClientService.Initializer initializer)
        {
            Initializer = initializer;
            Users = new UsersResource();
        }

        public BaseClientService.Initializer Initializer { get; private set; }

        public UsersResource Users { get; private set; }

        public static class Scope
        {
            /// <summary>the OAuth scope for sending mail only</summary>
            public const string GmailSend = "https://www.googleapis.com/auth/gmail.send";
        }
    }

    public class UsersResource
    {
        public UsersResource()
        {
            Messages = new MessagesResource();
        }

        public MessagesResource Messages { get; private set; }

        public class MessagesResource
        {
            public SendRequest Send(Data.Message body, string userId)
            {
                return new SendRequest(body, userId);
            }

            public class SendRequest
            {
                private readonly Data.Message _body;

                public SendRequest(Data.Message body, string userId)
                {
                    _body = body;
                    UserId = userId;
                }

                public string UserId { get; private set; }

                /// <summary>delivers the message (RFC 822 text, base64url in Raw) and returns it with its new Id</summary>
                public Data.Message Execute()
                {
                    if (_body == null || string.IsNullOrEmpty(_body.Raw))
                        throw new ArgumentException("The message has no raw content.");
                    string raw = _body.Raw.Replace('-', '+').Replace('_', '/');
                    raw = raw.PadRight(raw.Length + (4 - raw.Length % 4) % 4, '=');
                    byte[] content = Convert.FromBase64String(raw);

                    string folder = ConfigurationManager.AppSettings[GmailService.DeliveryFolderKey];
                    if (string.IsNullOrEmpty(folder))
                        folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GmailOutbox");
                    Directory.CreateDirectory(folder);
                    string id = DateTime.Now.ToString("yyyyMMddHHmmssfff") + Guid.NewGuid().ToString("N").Substring(0, 8);
                    File.WriteAllBytes(Path.Combine(folder, id + ".eml"), content);
                    return new Data.Message { Id = id, Raw = _body.Raw };
                }
            }
        }
    }
}

namespace Google.Apis.Gmail.v1.Data
{
    public class Message
    {
        public string Id { get; set; }

        /// <summary>the whole RFC 822 message, base64url-encoded</summary>
        public string Raw { get; set; }
    }
}
