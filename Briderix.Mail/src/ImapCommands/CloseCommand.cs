/*
 * Sends CLOSE and then clears the selected mailbox, whatever status the server replies with.
 */
using Briderix.Mail;

namespace ImapCommands
{
	internal class CloseCommand : ImapCommand
	{
		public CloseCommand(Imap imap) : base("CLOSE", imap)
		{
		}

		protected override object InternalComplete()
		{
			base.InternalComplete();
			Client.selectedMailbox = null;
			return Response;
		}
	}
}
