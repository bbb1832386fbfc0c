using Briderix.Mail;
using System;
using System.Globalization;

namespace ImapCommands
{
	/// <summary>
	/// Replaces the client's capability list with the server's, upper-cased.
	/// </summary>
	internal class CapabilityCommand : ImapCommand
	{
		public CapabilityCommand(Imap imap) : base("CAPABILITY", imap)
		{
		}

		internal override void Prepare()
		{
		}

		public override bool ProcessData(ImapResponse data)
		{
			if (data.ResponseType == ImapResponseType.Data && data.Operation == "CAPABILITY")
			{
				// Cleared only when a CAPABILITY line arrives, so a reply without one keeps the
				// old list.
				this.Client.Capabilities.Clear();
				string[] array = data.Explanation.Split(ImapConstants.SpaceSeparator, StringSplitOptions.RemoveEmptyEntries);
				string[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					string value = array2[i];
					CultureInfo invariantCulture = CultureInfo.InvariantCulture;
					this.Client.Capabilities.Add(value.ToUpper(invariantCulture).Trim());
				}
				return true;
			}
			return false;
		}
	}
}
