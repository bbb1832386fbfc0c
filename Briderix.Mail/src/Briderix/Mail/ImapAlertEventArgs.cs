/*
 * Event data carrying an alert's text, which is set once at construction.
 */
using System;

namespace Briderix.Mail
{
	public class ImapAlertEventArgs : EventArgs
	{
		public string Message
		{
			get;
			private set;
		}

		internal ImapAlertEventArgs(string m)
		{
			Message = m;
		}
	}
}
