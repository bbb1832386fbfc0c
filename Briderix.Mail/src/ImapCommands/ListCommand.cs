using Briderix.Mail;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ImapCommands
{
	/// <summary>
	/// Lists or, with Subscribed, lists subscribed mailboxes, below Parent if set.
	/// </summary>
	internal class ListCommand : ImapCommand
	{
		/// <summary>
		/// Groups: 1 flags inside parentheses, 2 the delimiter or NIL, 3 the name.
		/// </summary>
		private static Regex m_extract = new Regex("[(](.*)[)][ ][\"]?(\\bNIL\\b|.|..)[\"]?[ ](.*)");

		protected bool PopulateImap;

		protected List<Mailbox> Results = new List<Mailbox>();

		internal Mailbox Parent;

		public string SearchTerm
		{
			get;
			set;
		}

		public bool Subscribed
		{
			get;
			set;
		}

		public string Reference
		{
			get;
			set;
		}

		public List<Mailbox> Mailboxes
		{
			get
			{
				return this.Results;
			}
		}

		public ListCommand(Imap imap, bool populateImap) : base("LIST", imap)
		{
			Reference = string.Empty;
			SearchTerm = "%";
			PopulateImap = populateImap;
		}

		public ListCommand(Mailbox parent) : base("LIST", parent.Imap)
		{
			Reference = string.Empty;
			SearchTerm = "%";
			Parent = parent;
			if (Parent != null)
			{
				Reference = Parent.fullName;
			}
		}

		protected override string InternalToString()
		{
			string text = "";
			if (Subscribed)
			{
				text += "LSUB ";
			}
			else
			{
				text += "LIST ";
			}
			string text2 = Client.EncodeMailboxName(Reference);
			if (Reference.Length > 0)
			{
				// A backslash delimiter is doubled so it survives QuoteString's escaping.
				if (Client.Delimiter.Equals('\\'))
				{
					text = text + QuoteString(text2 + @"\\") + " " + QuoteString(SearchTerm);
				}
				else
				{
					text = text + QuoteString(text2 + Client.Delimiter) + " " + QuoteString(SearchTerm);
				}
			}
			else
			{
				text = text + QuoteString(text2) + " " + QuoteString(SearchTerm);
			}
			return text;
		}

		public override bool ProcessData(ImapResponse data)
		{
			if (data.ResponseType == ImapResponseType.Data)
			{
				// An empty name reply only reports the hierarchy delimiter, taken from the
				// character after the first quote.
				if (data.Explanation.IndexOf("\"\"") != -1)
				{
					int num = data.Explanation.IndexOf("\"");
					Client.Delimiter = data.Explanation[num + 1];
					return true;
				}
				Mailbox mailbox = null;
				if (data.Operation != "LIST" && data.Operation != "LSUB")
				{
					return false;
				}
				Match match = ListCommand.m_extract.Match(data.Explanation);
				if (!match.Success)
				{
					return false;
				}
				string text = UnQuoteString(match.Groups[3].Value);
				// Known mailboxes are reused so their state survives a re-list.
				mailbox = Client.Mailboxes[text];
				if (mailbox == null)
				{
					if (Parent != null)
					{
						mailbox = new Mailbox(Parent);
					}
					else
					{
						mailbox = new Mailbox(Client);
					}
					mailbox.fullName = text;
				}
				// The parent itself is returned by a pattern under its own name and is not added
				// as a child.
				if (Parent != null && mailbox.fullName == Parent.fullName)
				{
					return true;
				}
				string text2;
				CultureInfo invariantCulture;
				if (!string.IsNullOrEmpty(match.Groups[2].Value) && !string.Equals(match.Groups[2].Value, "NIL", StringComparison.OrdinalIgnoreCase))
				{
					char c = match.Groups[2].Value[0];
					if (Client.Delimiter != c)
					{
						Client.Delimiter = c;
					}
				}
				text2 = match.Groups[1].Value;
				invariantCulture = CultureInfo.InvariantCulture;
				text2 = text2.ToUpper(invariantCulture);
				// UNMARKED is tested first because "MARKED" is also a substring of it.
				if (text2.IndexOf("UNMARKED") != -1)
				{
					mailbox.marked = false;
				}
				else if (text2.IndexOf("MARKED") != -1)
				{
					mailbox.marked = true;
				}
				if (text2.IndexOf("NOINFERIORS") != -1)
				{
					mailbox.noSublevels = true;
				}
				if (text2.IndexOf("NOSELECT") != -1)
				{
					mailbox.notSelectable = true;
				}
				if (text2.IndexOf("HASNOCHILDREN") != -1)
				{
					mailbox.autoRefresh = false;
				}
				// HASNOCHILDREN contains no "HASCHILDREN" substring, so the two tests cannot both
				// match.
				if (text2.IndexOf("HASCHILDREN") != -1)
				{
					mailbox.autoRefresh = true;
				}
				Results.Add(mailbox);
				return true;
			}
			return false;
		}

		protected override object InternalComplete()
		{
			if (Response.Status == ImapStatus.Ok)
			{
				if (Parent == null)
				{
					// Only a top-level list with PopulateImap replaces the client's mailbox set; a
					// failed reply changes nothing and returns null.
					if (PopulateImap)
					{
						Client.Mailboxes.Clear();
						Client.Mailboxes.AddRange(Results);
						return Results.ToArray();
					}
					return Results.ToArray();
				}
				Parent.Mailboxes.Clear();
				Parent.Mailboxes.AddRange(Results.ToArray());
				return Results.ToArray();
			}
			return null;
		}
	}
}
