/*
 * Sends LOGOUT, first closing any selected mailbox and ignoring any failure of that close.
 */
using Briderix.Mail;

namespace ImapCommands
{
	internal class LogoutCommand : ImapCommand
	{
		public LogoutCommand(Imap imap) : base("LOGOUT", imap)
		{
		}

		internal override void Prepare()
		{
			try
			{
				if (Client.selectedMailbox != null)
				{
					new CloseCommand(Client).Execute();
				}
			}
			catch
			{
			}
		}
	}
}
