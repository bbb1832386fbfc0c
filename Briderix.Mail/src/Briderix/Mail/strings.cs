/*
 * Each library message is a read-only property whose getter asks ImapCommands.Localizer for the
 * text stored under a literal key. The key always equals the property's name. Nothing is cached,
 * so every read does a fresh lookup and returns whatever the localizer gives at that moment.
 * Several texts are format strings that callers fill with string.Format, so their placeholders
 * must match what those callers pass.
 */
namespace Briderix.Mail
{
	/// <summary>
	/// The message texts of the library, read by key from the Briderix.Mail.Strings resources.
	/// </summary>
	internal static class strings
	{
		/// <summary>
		/// SmtpAuthenticator formats this text with one argument, the server's final response, when
		/// the login ends with any code other than 235.
		/// </summary>
		internal static string AuthenticationFailed { get { return ImapCommands.Localizer.Localize("AuthenticationFailed"); } }

		internal static string BadHeader { get { return ImapCommands.Localizer.Localize("BadHeader"); } }

		internal static string BadPart { get { return ImapCommands.Localizer.Localize("BadPart"); } }

		internal static string CouldntParseAddress { get { return ImapCommands.Localizer.Localize("CouldntParseAddress"); } }

		internal static string DnsException { get { return ImapCommands.Localizer.Localize("DnsException"); } }

		internal static string Http200NotReceived { get { return ImapCommands.Localizer.Localize("Http200NotReceived"); } }

		internal static string IdleNotSupported { get { return ImapCommands.Localizer.Localize("IdleNotSupported"); } }

		internal static string InvalidMonth { get { return ImapCommands.Localizer.Localize("InvalidMonth"); } }

		internal static string InvalidRecipientParameter { get { return ImapCommands.Localizer.Localize("InvalidRecipientParameter"); } }

		internal static string MailboxAddImapMessage { get { return ImapCommands.Localizer.Localize("MailboxAddImapMessage"); } }

		internal static string MailboxEmpty { get { return ImapCommands.Localizer.Localize("MailboxEmpty"); } }

		internal static string MailboxRemove { get { return ImapCommands.Localizer.Localize("MailboxRemove"); } }

		internal static string MailboxRemoveAt { get { return ImapCommands.Localizer.Localize("MailboxRemoveAt"); } }

		internal static string MailboxUnselectable { get { return ImapCommands.Localizer.Localize("MailboxUnselectable"); } }

		/// <summary>
		/// Both authenticators format this text with two arguments: the mechanism name and the
		/// protocol, "POP3" or "SMTP". They use it when the chosen mechanism cannot be used for
		/// that protocol.
		/// </summary>
		internal static string MailInvalidAuthentication { get { return ImapCommands.Localizer.Localize("MailInvalidAuthentication"); } }

		internal static string MessageExpunged { get { return ImapCommands.Localizer.Localize("MessageExpunged"); } }

		internal static string MessageSequence0 { get { return ImapCommands.Localizer.Localize("MessageSequence0"); } }

		internal static string MissingDigitalSignature { get { return ImapCommands.Localizer.Localize("MissingDigitalSignature"); } }

		internal static string MissingReference { get { return ImapCommands.Localizer.Localize("MissingReference"); } }

		internal static string MultipartSignedError { get { return ImapCommands.Localizer.Localize("MultipartSignedError"); } }

		internal static string NoCertificate { get { return ImapCommands.Localizer.Localize("NoCertificate"); } }

		internal static string NoFrom { get { return ImapCommands.Localizer.Localize("NoFrom"); } }

		internal static string NoMailboxSelected { get { return ImapCommands.Localizer.Localize("NoMailboxSelected"); } }

		internal static string NoMatch { get { return ImapCommands.Localizer.Localize("NoMatch"); } }

		internal static string NoRecipients { get { return ImapCommands.Localizer.Localize("NoRecipients"); } }

		internal static string NoSigningCertificate { get { return ImapCommands.Localizer.Localize("NoSigningCertificate"); } }

		internal static string NotAttachment { get { return ImapCommands.Localizer.Localize("NotAttachment"); } }

		internal static string NoValidRecipients { get { return ImapCommands.Localizer.Localize("NoValidRecipients"); } }

		internal static string OnePartOnly { get { return ImapCommands.Localizer.Localize("OnePartOnly"); } }

		internal static string ParentOfChildNotFound { get { return ImapCommands.Localizer.Localize("ParentOfChildNotFound"); } }

		internal static string PipelineSendFailed { get { return ImapCommands.Localizer.Localize("PipelineSendFailed"); } }

		internal static string PropertyNullOrEmpty { get { return ImapCommands.Localizer.Localize("PropertyNullOrEmpty"); } }

		internal static string ReadToCountInnerException { get { return ImapCommands.Localizer.Localize("ReadToCountInnerException"); } }

		internal static string ReadToCountSocketClosed { get { return ImapCommands.Localizer.Localize("ReadToCountSocketClosed"); } }

		internal static string ReadToDelimiterInnerException { get { return ImapCommands.Localizer.Localize("ReadToDelimiterInnerException"); } }

		internal static string ReadToDelimiterSocketClosed { get { return ImapCommands.Localizer.Localize("ReadToDelimiterSocketClosed"); } }

		internal static string ReadToEndInnerException { get { return ImapCommands.Localizer.Localize("ReadToEndInnerException"); } }

		internal static string RequestResponseException { get { return ImapCommands.Localizer.Localize("RequestResponseException"); } }

		internal static string ServerClosed { get { return ImapCommands.Localizer.Localize("ServerClosed"); } }

		/// <summary>
		/// Only the string literal is looked up, not the property name. Renaming a property keeps
		/// its text, but changing a literal needs a resource entry under the new key.
		/// </summary>
		internal static string Socks4IdInvalid { get { return ImapCommands.Localizer.Localize("Socks4IdInvalid"); } }

		internal static string Socks4NoIdentd { get { return ImapCommands.Localizer.Localize("Socks4NoIdentd"); } }

		internal static string Socks4RequestFailed { get { return ImapCommands.Localizer.Localize("Socks4RequestFailed"); } }

		internal static string Socks5AddressTypeNotSupported { get { return ImapCommands.Localizer.Localize("Socks5AddressTypeNotSupported"); } }

		internal static string Socks5AuthenticationFailed { get { return ImapCommands.Localizer.Localize("Socks5AuthenticationFailed"); } }

		internal static string Socks5CommandNotSupported { get { return ImapCommands.Localizer.Localize("Socks5CommandNotSupported"); } }

		internal static string Socks5ConnectionNotAllowed { get { return ImapCommands.Localizer.Localize("Socks5ConnectionNotAllowed"); } }

		internal static string Socks5ConnectionRefused { get { return ImapCommands.Localizer.Localize("Socks5ConnectionRefused"); } }

		internal static string Socks5GeneralFailure { get { return ImapCommands.Localizer.Localize("Socks5GeneralFailure"); } }

		internal static string Socks5HostUnreachable { get { return ImapCommands.Localizer.Localize("Socks5HostUnreachable"); } }

		internal static string Socks5NetworkUnreachable { get { return ImapCommands.Localizer.Localize("Socks5NetworkUnreachable"); } }

		internal static string Socks5TTLExpired { get { return ImapCommands.Localizer.Localize("Socks5TTLExpired"); } }

		internal static string Socks5UnassignedError { get { return ImapCommands.Localizer.Localize("Socks5UnassignedError"); } }

		internal static string Socks5UserPassRejected { get { return ImapCommands.Localizer.Localize("Socks5UserPassRejected"); } }

		internal static string Socks5UserPassRequired { get { return ImapCommands.Localizer.Localize("Socks5UserPassRequired"); } }

		internal static string Unterminated { get { return ImapCommands.Localizer.Localize("Unterminated"); } }

		internal static string UseAdd { get { return ImapCommands.Localizer.Localize("UseAdd"); } }

		internal static string UuencodeMissingFilename { get { return ImapCommands.Localizer.Localize("UuencodeMissingFilename"); } }

		/// <summary>
		/// Like every property above, this one returns the localizer's result for its key as it
		/// stands, without fallback or formatting.
		/// </summary>
		internal static string ValueNullOrEmpty { get { return ImapCommands.Localizer.Localize("ValueNullOrEmpty"); } }
	}
}
