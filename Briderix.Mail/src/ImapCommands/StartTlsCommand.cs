/*
 * Sends a bare STARTTLS through the base command sequence.
 */
using Briderix.Mail;

namespace ImapCommands
{
	internal class StartTlsCommand : ImapCommand
	{
		public StartTlsCommand(Imap imap) : base("STARTTLS", imap)
		{
		}
	}
}
