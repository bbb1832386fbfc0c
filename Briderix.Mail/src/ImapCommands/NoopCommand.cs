/*
 * Sends a bare NOOP through the base command sequence.
 */
using Briderix.Mail;

namespace ImapCommands
{
	internal class NoopCommand : ImapCommand
	{
		public NoopCommand(Imap imap) : base("NOOP", imap)
		{
		}
	}
}
