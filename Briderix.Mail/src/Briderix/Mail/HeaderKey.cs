using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Briderix.Mail
{

    /// <summary>
    /// Provides a set of constant header names.
    /// </summary>
    public class HeaderKey
    {
        /// <summary>Content of the header is a language or dialect tag identifying a natural language.</summary>
        public const string AcceptLanguage = "Accept-Language";
        /// <summary>Content of the header is a flag indicating the header is from an automated system.</summary>
        public const string AutoSubmitted = "Auto-Submitted";
        /// <summary>Content of the header is a textual description of an item addressed to a bcc field on the message body.</summary>
        public const string Bcc = "Bcc";
        /// <summary>Content of the header is a textual description of an item included in an cc field on the message body.</summary>
        public const string Cc = "Cc";
        /// <summary>Content of the header is an unparsed description of comments.</summary>
        public const string Comments = "Comments";
        /// <summary>Content of the header textually defines the description of an associated object.</summary>
        public const string ContentDescription = "Content-Description";
        /// <summary>Content of the header conveys information which allows a mail user agent to determine if it should display an image or a file attachment.</summary>
        public const string ContentDisposition = "Content-Disposition";
        /// <summary>Content of the header uniquely identifies a MIME part.  The Content-Id is used in rfc822 (or Mime) messages to facilitate the inclusion of messages and other MIME body parts in MIME compound documents.</summary>
        public const string ContentId = "Content-ID";
        /// <summary>Content of the header describes the body language it pertains to.</summary>
        public const string ContentLanguage = "Content-Language";
        /// <summary>Content of the header is a base64-encoded MD5 digest of a message.  Base64 is described in section 6.8 of RFC 2045.</summary>
        public const string ContentMD5 = "Content-MD5";
        /// <summary>Content of the header is a description of how a body part has been encoded.  Base64 is described in section 6.8 of RFC 2045.</summary>
        public const string ContentTransferEncoding = "Content-Transfer-Encoding";
        /// <summary>Content of the header describes how a body part is typed.</summary>
        public const string ContentType = "Content-Type";
        /// <summary>Content of the header indicates the time and date of original message origination.</summary>
        public const string Date = "Date";
        /// <summary>Content of the header specifies a requested deferred delivery time for the message body.</summary>
        public const string DeferredDelivery = "Deferred-Delivery";
        /// <summary>Content of the header indicates a delivery report should be sent.</summary>
        public const string DeliveryReport = "Delivery-Report";
        /// <summary>Content of the header is a description of options for disposition notifications.</summary>
        public const string DispositionNotificationOptions = "Disposition-Notification-Options";
        /// <summary>Content of the header is the mailbox to which you want the user agent to send disposition notifications.</summary>
        public const string DispositionNotificationTo = "Disposition-Notification-To";
        /// <summary>Content of the header is a string passed to the recipient of the message signifying a password.</summary>
        public const string Encrypted = "Encrypted";
        /// <summary>Content of the header is the identity of the person who wanted the message sent.</summary>
        public const string From = "From";
        /// <summary>Content of the header is a previous message identifier.</summary>
        public const string InReplyTo = "In-Reply-To";
        /// <summary>Content of the header is a list of keywords or phrases describing the message.</summary>
        public const string Keywords = "Keywords";
        /// <summary>Content of the header indicates the date and time until a message should be delivered.</summary>
        public const string LatestDeliveryTime = "Latest-Delivery-Time";
        /// <summary>Content of the header is an address for a list Web archive.</summary>
        public const string ListArchive = "List-Archive";
        /// <summary>Content of the header is an address for mailing list help.</summary>
        public const string ListHelp = "List-Help";
        /// <summary>Content of the header is an identifier for a mailing list.</summary>
        public const string ListID = "List-ID";
        /// <summary>Content of the header is an address for a list owner.</summary>
        public const string ListOwner = "List-Owner";
        /// <summary>Content of the header is an address for mailing list post.</summary>
        public const string ListPost = "List-Post";
        /// <summary>Content of the header is an address for mailing list subscription.</summary>
        public const string ListSubscribe = "List-Subscribe";
        /// <summary>Content of the header is an address for mailing list account removal.</summary>
        public const string ListUnsubscribe = "List-Unsubscribe";
        /// <summary>Content of the header is the version of the application which sent the message.</summary>
        public const string MessageContext = "Message-Context";
        /// <summary>Content of the header is an externally defined message identifier.</summary>
        public const string MessageID = "Message-ID";
        /// <summary>Content of the header is the protocol version.</summary>
        public const string MimeVersion = "MIME-Version";
        /// <summary>Content of the header is an alternate Message-ID value which may be used to uniquely identify a message while retaining the original Message-ID value for use as a reference to other messages.</summary>
        public const string OriginalMessageID = "Original-Message-ID";
        /// <summary>Content of the header is the address the sender wants the receiver to use for Disposition Notification Messages.</summary>
        public const string OriginatorReturnAddress = "Originator-Return-Address";
        /// <summary>Content of the header is a sequence of mail router names from source to the point message was seen.</summary>
        public const string Path = "Path";
        /// <summary>Content of the header is a description of the majority of people's feelings about how fast your message should be read.</summary>
        public const string Priority = "Priority";
        /// <summary>Content of the header is an unparsed free-form description of the path of servers followed by the message.</summary>
        public const string Received = "Received";
        /// <summary>Content of the header contains parsed message-identifier values referencing correspondence which has prompted the message.</summary>
        public const string References = "References";
        /// <summary>Content of the header indicates a secondary mailbox that is to be used if the user wants to reply to the message.</summary>
        public const string ReplyTo = "Reply-To";
        /// <summary>Content of the header is a return address and, optionally, routing information back to the originator of the message.</summary>
        public const string ReturnPath = "Return-Path";
        /// <summary>Content of the header indicates whether or not the sender wants notification of safe receipt of a message directed to a Return-Receipt-To mailbox.</summary>
        public const string ReturnReceiptTo = "Return-Receipt-To";
        /// <summary>Content of the header is the identity of the person who acutally sent the message.</summary>
        public const string Sender = "Sender";
        /// <summary>Content of the header is an unparsed description of the current state of the message.</summary>
        public const string Status = "Status";
        /// <summary>Content of the header is a textual description of the principal contents of the message.</summary>
        public const string Subject = "Subject";
        /// <summary>Content of the header is the recipient(s) or mailing list(s).</summary>
        public const string To = "To";
        /// <summary>Content of the header is a description of the original author's feeling about the message importance.</summary>
        public const string XPriority = "X-Priority";
    }
}
