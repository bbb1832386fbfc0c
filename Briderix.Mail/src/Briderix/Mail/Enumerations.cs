namespace Briderix.Mail
{
    using System;

    /// <summary>
    /// Specifies authentication mode.
    /// </summary>
    public enum Authentication
    {
        /// <summary>
        /// Authenticate is skipped.
        /// </summary>
        None = 0,

        /// <summary>
        /// Choosing authentication methods supported by the server.
        /// </summary>
        Auto = 1,

        /// <summary>
        /// Uses APOP authentication.
        /// </summary>
        Apop = 2,

        /// <summary>
        /// Uses Cram-MD5 authentication.
        /// </summary>
        CramMD5 = 3,

        /// <summary>
        /// Uses Login authentication.
        /// </summary>
        Login = 4,

        /// <summary>
        /// Uses Plain authentication.
        /// </summary>
        Plain = 5,

        /// <summary>
        /// Uses Clear Text authentication.
        /// </summary>
        ClearText = 6,

        /// <summary>
        /// Uses GSSAPI authentication.
        /// </summary>
        GssApi = 7,

        /// <summary>
        /// Uses NTLM authentication.
        /// </summary>
        Ntlm = 8,

        /// <summary>
        /// Uses OAuth2 authentication.
        /// </summary>
        OAuth2 = 9,
    }

    /// <summary>
    /// Specifies the state of the TCP connection.
    /// </summary>
    public enum ConnectionState
    {
        /// <summary>
        /// The TcpBase object is closed.
        /// </summary>
        Closed,

        /// <summary>
        /// The TcpBase object is connected.
        /// </summary>
        Connected,

        /// <summary>
        /// The TcpBase object has been connected and established a secure SSL connection.
        /// </summary>
        ConnectedAndSecure,
    }

    /// <summary>
    /// Specifies the direction data is being transferred.
    /// </summary>
    public enum DataDirection
    {
        /// <summary>
        /// Data is travelling from the server to the client.
        /// </summary>
        In,

        /// <summary>
        /// Data is travelling from the client to the server.
        /// </summary>
        Out,
    }

    /// <summary>
    /// Specifies digest algorithms.
    /// </summary>
    public enum DigestAlgorithm
    {
        /// <summary>
        /// SHA-1 algorithm.
        /// </summary>
        Sha1,

        /// <summary>
        /// MD5 algorithm.
        /// </summary>
        Md5,

        /// <summary>
        /// SHA-256 algorithm.
        /// </summary>
        Sha256,
    }

    /// <summary>
    /// Specifies the encryption mode.
    /// </summary>
    public enum Encrypt
    {
        /// <summary>
        /// Encryption is not performed in any way.
        /// </summary>
        None,

        /// <summary>
        /// Encryption is performed before any other command.
        /// </summary>
        Implicit,

        /// <summary>
        /// Encryption is performed after negotiation using the STARTSSL or AUTH TLS commands.
        /// </summary>
        Explicit,
    }

    /// <summary>
    /// Specifies encrypting algorithms.
    /// </summary>
    public enum EncryptingAlgorithm
    {
        Aes128,

        Aes192,

        Aes256,

        Rc2_40,

        Rc2_64,

        Rc2_128,

        Des,

        TripleDes,

        Rc4,
    }

    /// <summary>
    /// Specifies how to generate a foward messages.
    /// </summary>
    public enum ForwardFormat
    {
        /// <summary>
        /// Either plain text or HTML. Best representation is chosen automatically.
        /// </summary>
        Alternative,

        /// <summary>
        /// Attaches the raw binary message .  Bcc headers are removed.
        /// </summary>
        Attachment,

        /// <summary>
        /// A standard forwarding message.
        /// </summary>
        Standard,

        /// <summary>
        /// The message is forwarded exactly as is.
        /// </summary>
        Redirect,
    }

    /// <summary>
    /// Specifies IMAP response codes.
    /// </summary>
    public enum ImapCode
    {
        /// <summary>
        /// No response code.
        /// </summary>
        None,

        /// <summary>
        /// Indicates that the message contained in the response is to be displayed to the user in an alert box.
        /// </summary>
        Alert,

        /// <summary>
        /// Contains the server capabilities.
        /// </summary>
        Capability,

        /// <summary>
        /// Indicates that the requested charset is not supported.
        /// </summary>
        BadCharset,

        /// <summary>
        /// Contains a suggested new name if the folder name is not allowed.
        /// </summary>
        NewName,

        /// <summary>
        /// Indicates an error parsing a message.
        /// </summary>
        Parse,

        /// <summary>
        /// Contains the flags that can be changed permanently.
        /// </summary>
        PermanentFlags ,

        /// <summary>
        /// Indicates that the mailbox is read-only.
        /// </summary>
        ReadOnly,

        /// <summary>
        /// Indicates that the mailbox is read-write .
        /// </summary>
        ReadWrite,

        /// <summary>
        /// Indicates that the operation may succeed if the mailbox is created first.
        /// </summary>
        TryCreate,

        /// <summary>
        /// Indicates the next UID.
        /// </summary>
        UidNext,

        /// <summary>
        /// Indicates the UID validity.
        /// </summary>
        UidValidity,

        /// <summary>
        /// Indicates the number of the first message in the mailbox without the \SEEN flag.
        /// </summary>
        Unseen,
    }

    /// <summary>
    /// Specifies IMAP search criteria.
    /// </summary>
    public enum ImapCriterion
    {
        /// <summary>
        /// All messages in the mailbox.
        /// </summary>
        All = 1,

        /// <summary>
        /// Messages with the \\Answered flag set.
        /// </summary>
        Answered,

        /// <summary>
        /// Messages that contain the specified string in the envelope structure's BCC field.
        /// </summary>
        Bcc,

        /// <summary>
        /// Messages whose internal date is earlier than the specified date.
        /// </summary>
        Before,

        /// <summary>
        /// Messages that contain the specified string in the body of the message.
        /// </summary>
        Body,

        /// <summary>
        /// Messages that contain the specified string in the envelope structure's Cc field.
        /// </summary>
        Cc,

        /// <summary>
        /// Messages with the \\Deleted flag set.
        /// </summary>
        Deleted,

        /// <summary>
        /// Messages with the \\Draft flag set.
        /// </summary>
        Draft,

        /// <summary>
        /// Messages with the \\Flagged flag set.
        /// </summary>
        Flagged,

        /// <summary>
        /// Messages that contain the specified string in the envelope structure's From field.
        /// </summary>
        From,

        /// <summary>
        /// Messages that have a header with the specified field-name (2) (as defined in [RFC-2822]) and that contains the specified string in the [RFC-2822] header.
        /// </summary>
        Header,

        /// <summary>
        /// Messages with the specified keyword flag set.
        /// </summary>
        Keyword,

        /// <summary>
        /// Messages with an [RFC-2822] size larger than the specified number of octets.
        /// </summary>
        Larger,

        /// <summary>
        /// Messages that have the \\Recent flag set but not the \\Seen flag. This is functionally equivalent to "(RECENT UNSEEN)".
        /// </summary>
        New ,

        /// <summary>
        /// Messages that do not match the specified search key.
        /// </summary>
        Not,

        /// <summary>
        /// Messages that do not have the \\Answered flag set.
        /// </summary>
        NotAnswered,

        /// <summary>
        /// Messages that do not have the \\Deleted flag set.
        /// </summary>
        NotDeleted,

        /// <summary>
        /// Messages that do not have the \\Draft flag set.
        /// </summary>
        NotDraft,

        /// <summary>
        /// Messages that do not have the \\Flagged flag set.
        /// </summary>
        NotFlagged,

        /// <summary>
        /// Messages that do not have the specified keyword flag set.
        /// </summary>
        NotKeyword,

        /// <summary>
        /// Messages that do not have the \\Seen flag set.
        /// </summary>
        NotSeen,

        /// <summary>
        /// Messages that do not have the \\Recent flag set.
        /// </summary>
        Old,

        /// <summary>
        /// Messages whose internal date is within the specified date.
        /// </summary>
        On,

        /// <summary>
        /// Messages that match either search key.
        /// </summary>
        Or,

        /// <summary>
        /// Messages that have the \\Recent flag set.
        /// </summary>
        Recent,

        /// <summary>
        /// Messages that have the \\Seen flag set.
        /// </summary>
        Seen,

        /// <summary>
        /// Messages whose [RFC-2822] Date: header is earlier than the specified date.
        /// </summary>
        SentBefore,

        /// <summary>
        /// Messages whose [RFC-2822] Date: header is within the specified date.
        /// </summary>
        SentOn,

        /// <summary>
        /// Messages whose [RFC-2822] Date: header is within or later than the specified date.
        /// </summary>
        SentSince,

        /// <summary>
        ///  Messages whose internal date is within or later than the specified date.
        /// </summary>
        Since,

        /// <summary>
        /// Messages with an [RFC-2822] size smaller than the specified number of octets.
        /// </summary>
        Smaller,

        /// <summary>
        /// Messages that contain the specified string in the envelope structure's SUBJECT field.
        /// </summary>
        Subject,

        /// <summary>
        /// Messages that contain the specified string in the header or body of the message.
        /// </summary>
        Text,

        /// <summary>
        /// Messages that contain the specified string in the envelope structure's TO field.
        /// </summary>
        To,

        /// <summary>
        ///  Messages with unique identifiers corresponding to the specified unique identifier set. 
        /// </summary>
        Uid,
    }

    /// <summary>
    /// Specifies flags in a mail message.
    /// </summary>
    [Flags]
    public enum ImapFlags
    {
        /// <summary>
        /// No flags.
        /// </summary>
        None = 0,

        /// <summary>
        /// Message has been answered.
        /// </summary>
        Answered = 1,

        /// <summary>
        /// Message is "deleted" for removal by later EXPUNGE.
        /// </summary>
        Deleted = 2,

        /// <summary>
        /// Message has not completed composition (marked as a draft).
        /// </summary>
        Draft = 4,

        /// <summary>
        /// Message is "flagged" for urgent/special attention.
        /// </summary>
        Flagged = 8,

        /// <summary>
        /// Message has been read.
        /// </summary>
        Seen = 16,
    }

    /// <summary>
    /// Specifies bit positions which represent that a message has a specified attribute.
    /// </summary>
    [Flags]
    public enum ImapMessageInfo
    {
        /// <summary>
        /// No attribute.
        /// </summary>
        Empty = 0,

        /// <summary>
        /// Message is available.
        /// </summary>
        Message = 1,

        /// <summary>
        /// Structure is available.
        /// </summary>
        Structure = 2,

        /// <summary>
        /// Envelope is available.
        /// </summary>
        Envelope = 4,

        /// <summary>
        /// Flags are available.
        /// </summary>
        Flags = 8,

        /// <summary>
        /// Date is available.
        /// </summary>
        Date = 16,

        /// <summary>
        /// Header is available.
        /// </summary>
        Header = 32,

        /// <summary>
        /// Size is available.
        /// </summary>
        Size  = 64,

        /// <summary>
        /// Text is available.
        /// </summary>
        Text  = 128,

        /// <summary>
        /// UID is available.
        /// </summary>
        Uid  = 256,

        /// <summary>
        /// Flags, date, size and envelope is available.
        /// </summary>
        Fast  = 92,

        /// <summary>
        /// Flags, date, size, envelope and message is available.
        /// </summary>
        Full = 93,

        /// <summary>
        /// Recent flag information is available.
        /// </summary>
        Recent = 512,
    }

    /// <summary>
    /// Specifies an IMAP message response type.
    /// </summary>
    enum ImapResponseType
    {
        /// <summary>
        /// Continued response from the server.
        /// </summary>
        Continuation,

        /// <summary>
        /// Data response with message information from a server.
        /// </summary>
        Data,

        /// <summary>
        /// Raw text response from a server.
        /// </summary>
        Raw,

        /// <summary>
        /// Status response from a server.
        /// </summary>
        Status,
    }

    /// <summary>
    /// Specifies a status type.
    /// </summary>
    public enum ImapStatus
    {
        /// <summary>
        /// No status.
        /// </summary>
        None,

        /// <summary>
        /// Success response.
        /// </summary>
        Ok,

        /// <summary>
        /// Fail response.
        /// </summary>
        No,

        /// <summary>
        /// Error response.  Possibly a client error, or a server error.
        /// </summary>
        Bad,

        /// <summary>
        /// Indicated whether the connection has already been authorized.
        /// </summary>
        PreAuth,

        /// <summary>
        /// Last message before the IMAP server closes the connection.
        /// </summary>
        Bye,
    }

    /// <summary>
    /// Specifies the message information that can be retrieved from a POP server.
    /// </summary>
    public enum PopMessageInfo
    {
        /// <summary>
        /// No information.
        /// </summary>
        Empty,

        /// <summary>
        /// Display only body lines (no headers line).
        /// </summary>
        BodyLines,

        /// <summary>
        /// Entire message.
        /// </summary>
        Message,
    }

    /// <summary>
    /// Specifies MIME message priorities.
    /// </summary>
    public enum Priority
    {
        /// <summary>
        /// No priority is assigned.
        /// </summary>
        None = 0,

        /// <summary>
        /// Message has the highest priority.
        /// </summary>
        Highest,

        /// <summary>
        /// Message has an higher than normal priority.
        /// </summary>
        High,

        /// <summary>
        /// Message has normal priority.
        /// </summary>
        Normal,

        /// <summary>
        /// Message has a lower than normal priority.
        /// </summary>
        Low,

        /// <summary>
        /// Message has the lowest priority.
        /// </summary>
        Lowest,
    }

    /// <summary>
    /// Specifies a proxy type used by the <see cref="TcpBase"/> class.
    /// </summary>
    public enum ProxyType
    {
        /// <summary>
        /// No proxy.
        /// </summary>
        None,

        /// <summary>
        /// HTTP proxy.
        /// </summary>
        Http,

        /// <summary>
        /// SOCKS 4 proxy.
        /// </summary>
        Socks4,

        /// <summary>
        /// SOCKS 5 proxy.
        /// </summary>
        Socks5,
    }

    /// <summary>
    /// Specifies secure encoding types.
    /// </summary>
    public enum SecureEncoding
    {
        /// <summary>
        /// No secure encoding.
        /// </summary>
        None,

        /// <summary>
        /// Encrypt only (S/MIME).
        /// </summary>
        Encrypted,

        /// <summary>
        /// One-part digital signature (S/MIME and OpenPGP).
        /// </summary>
        Signed,

        /// <summary>
        /// Message object and detached digital signature.
        /// </summary>
        SignedDetached,
    }

    /// <summary>
    /// Specifies encoding.
    /// </summary>
    public enum TransferEncoding
    {
        /// <summary>
        /// Default 7-bit ANSI ASCII encoding.
        /// </summary>
        SevenBit,

        /// <summary>
        /// Eight-bit data.
        /// </summary>
        EightBit,

        /// <summary>
        /// Binary data.
        /// </summary>
        Binary,

        /// <summary>
        /// Seven-bit data containing equals sign-escaped bytes.
        /// </summary>
        QuotedPrintable,

        /// <summary>
        /// Base64-encoded data.  This is the most widely supported attachment encoding.
        /// </summary>
        Base64,

        /// <summary>
        /// Data is encoded using the uuencode algorithm.
        /// </summary>
        Uuencode,

        /// <summary>
        /// Seven-bit data (no encoding).
        /// </summary>
        None,
    }
}
