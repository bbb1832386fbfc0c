/*
 * Sends CAPABILITY and rebuilds the client's capability list from the reply.
 */
using Briderix.Mail;
using System;
using System.Globalization;

namespace ImapCommands
{
	internal class CapabilityCommand : ImapCommand
	{
		public CapabilityCommand(Imap imap) : base("CAPABILITY", imap)
		{
		}

		internal override void Prepare()
		{
		}

		/// <summary>
		/// Claims only untagged CAPABILITY lines. Each such line clears the list and refills it
		/// with the space-separated words of the explanation, upper-cased and trimmed, so a second
		/// such line would replace the first.
		/// </summary>
		public override bool ProcessData(ImapResponse data)
		{
			if (data.ResponseType == ImapResponseType.Data && data.Operation == "CAPABILITY")
			{
				this.Client.Capabilities.Clear();
				string[] capabilities = data.Explanation.Split(ImapConstants.SpaceSeparator, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < capabilities.Length; i++)
				{
					string capability = capabilities[i];
					this.Client.Capabilities.Add(capability.ToUpper(CultureInfo.InvariantCulture).Trim());
				}
				return true;
			}
			return false;
		}
	}
}
