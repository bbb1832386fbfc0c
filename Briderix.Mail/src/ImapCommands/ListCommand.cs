/*
 * Runs LIST or LSUB and turns each reply line into a Mailbox, reusing objects the client already
 * knows by name. A regex splits each line into flags, hierarchy delimiter and name, and these
 * update the client delimiter and the mailbox attributes. On an OK reply the results replace one
 * of two lists. With no parent and PopulateImap set, they replace the client's top-level list;
 * with a parent, they replace the parent's children.
 */
using Briderix.Mail;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ImapCommands
{
	internal class ListCommand : ImapCommand
	{
		/// <summary>
		/// Group 1 is the flag list, group 2 the delimiter (NIL, or one or two characters, with
		/// optional quotes) and group 3 the name; (\HasNoChildren) "/" INBOX gives \HasNoChildren,
		/// / and INBOX.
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

		/// <summary>
		/// A non-empty reference is sent with the delimiter appended, and the search term defaults
		/// to %. A reference Work with delimiter / renders LIST "Work/" "%", and an empty one
		/// renders LIST "" "%". A backslash delimiter is written as two backslashes before
		/// QuoteString escapes them again.
		/// </summary>
		protected override string InternalToString()
		{
			string command = "";
			if (Subscribed)
			{
				command += "LSUB ";
			}
			else
			{
				command += "LIST ";
			}
			string encodedReference = Client.EncodeMailboxName(Reference);
			if (Reference.Length > 0)
			{
				if (Client.Delimiter.Equals('\\'))
				{
					command = command + QuoteString(encodedReference + @"\\") + " " + QuoteString(SearchTerm);
				}
				else
				{
					command = command + QuoteString(encodedReference + Client.Delimiter) + " " + QuoteString(SearchTerm);
				}
			}
			else
			{
				command = command + QuoteString(encodedReference) + " " + QuoteString(SearchTerm);
			}
			return command;
		}

		public override bool ProcessData(ImapResponse data)
		{
			if (data.ResponseType == ImapResponseType.Data)
			{
				// A reply whose text contains an empty quoted string, such as (\Noselect) "/" "",
				// is read as a delimiter answer. The character after the first quote becomes the
				// client delimiter, and no mailbox is created.
				if (data.Explanation.IndexOf("\"\"") != -1)
				{
					int quoteIndex = data.Explanation.IndexOf("\"");
					Client.Delimiter = data.Explanation[quoteIndex + 1];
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
				string mailboxName = UnQuoteString(match.Groups[3].Value);
				// Mailbox objects already known by name are reused, so state this method does not
				// touch survives a new listing.
				mailbox = Client.Mailboxes[mailboxName];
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
					mailbox.fullName = mailboxName;
				}
				// A line naming the parent itself is skipped so that the parent does not become
				// its own child.
				if (Parent != null && mailbox.fullName == Parent.fullName)
				{
					return true;
				}
				if (!string.IsNullOrEmpty(match.Groups[2].Value) && !string.Equals(match.Groups[2].Value, "NIL", StringComparison.OrdinalIgnoreCase))
				{
					char delimiter = match.Groups[2].Value[0];
					if (Client.Delimiter != delimiter)
					{
						Client.Delimiter = delimiter;
					}
				}
				string flags = match.Groups[1].Value;
				flags = flags.ToUpper(CultureInfo.InvariantCulture);
				// UNMARKED is tested first because MARKED is a substring of it. Flags absent from
				// the line leave the mailbox's previous values as they were.
				if (flags.IndexOf("UNMARKED") != -1)
				{
					mailbox.marked = false;
				}
				else if (flags.IndexOf("MARKED") != -1)
				{
					mailbox.marked = true;
				}
				if (flags.IndexOf("NOINFERIORS") != -1)
				{
					mailbox.noSublevels = true;
				}
				if (flags.IndexOf("NOSELECT") != -1)
				{
					mailbox.notSelectable = true;
				}
				if (flags.IndexOf("HASNOCHILDREN") != -1)
				{
					mailbox.autoRefresh = false;
				}
				if (flags.IndexOf("HASCHILDREN") != -1)
				{
					mailbox.autoRefresh = true;
				}
				Results.Add(mailbox);
				return true;
			}
			return false;
		}

		/// <summary>
		/// A non-OK status returns null and leaves every list as it was; on OK the result is an
		/// array copy of Results.
		/// </summary>
		protected override object InternalComplete()
		{
			if (Response.Status == ImapStatus.Ok)
			{
				if (Parent == null)
				{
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
