/*
 * Enters IDLE after checking, case-insensitively, that the server advertises it, with the receive
 * timeout set to 0 while idling. Deactivate sends DONE and restores the timeout saved by Prepare,
 * so Prepare must run first.
 */
using Briderix.Mail;
using System;

namespace ImapCommands
{
	internal class IdleCommand : ImapCommand
	{
		private int m_PrevTimeout;

		public IdleCommand(Imap imap) : base("IDLE", imap)
		{
		}

		/// <summary>
		/// Called from ImapCommand.InternalExecute when another command starts while this one is
		/// the current command.
		/// </summary>
		public void Deactivate()
		{
			Client.Connection.Write("DONE\r\n");
			Client.Connection.SocketOption.ReceiveTimeout = this.m_PrevTimeout;
		}

		internal override void Prepare()
		{
			// The old timeout is saved before the capability check, and restored if the
			// check throws.
			m_PrevTimeout = this.Client.Connection.SocketOption.ReceiveTimeout;
			this.Client.Connection.SocketOption.ReceiveTimeout = 0;
			bool flag = false;
			foreach (string b in this.Client.Capabilities)
			{
				if (b.Equals("IDLE", StringComparison.OrdinalIgnoreCase))
				{
					flag = true;
				}
			}
			if (!flag)
			{
				this.Client.Connection.SocketOption.ReceiveTimeout = m_PrevTimeout;
				throw new NotSupportedException(strings.IdleNotSupported);
			}
		}
	}
}
