/*
 * Builds the IMAP commands that act on one mailbox or on messages inside it: select/examine,
 * status, create, rename, delete, subscribe, append, and message-level copy, fetch, search, store
 * and expunge. Each class turns its state into command text in InternalToString, claims the
 * untagged lines it cares about in ProcessData, and updates local mailbox objects in
 * InternalComplete once the tagged reply arrives. Message commands first make sure the right
 * mailbox is selected in the right access mode, possibly by running a SelectCommand of their own.
 * Fetch and store share per-command state on the client, the output stream and current message,
 * which they set in Prepare and clear on completion.
 */
using System.IO;
using System.Text;
using System.Globalization;

namespace ImapCommands
{
	/// <summary>
	/// Base for commands that name a single mailbox; it resolves a name to a Mailbox object so that
	/// subclasses can read and update it.
	/// </summary>
	internal class MailboxCommand : ImapCommand
	{
		/// <summary>
		/// The mailbox this command works on; null only when a constructor was given an empty name
		/// or a null mailbox.
		/// </summary>
		protected Briderix.Mail.Mailbox mailbox;

		/// <summary>
		/// Resolves the name by exact match against the client's Mailboxes; when nothing matches, a
		/// new detached Mailbox with that full name is made, and it is not added to any collection.
		/// An empty or null name leaves both mailbox and MailboxName unset.
		/// </summary>
		public MailboxCommand(string name, string mailboxName, Briderix.Mail.Imap imap)
			: base(name, imap)
		{
			if (string.IsNullOrEmpty(mailboxName))
			{
				this.mailbox = null;
				return;
			}
			this.MailboxName = mailboxName;
			if (imap.Mailboxes != null)
				foreach (Briderix.Mail.Mailbox mb in imap.Mailboxes)
					if (mb.fullName == mailboxName)
					{
						this.mailbox = mb;
						break;
					}
			if (this.mailbox == null)
			{
				this.mailbox = new Briderix.Mail.Mailbox(this.Client);
				this.mailbox.fullName = mailboxName;
			}
		}

		/// <summary>
		/// Same resolution as the name-based constructor, but it searches the given collection
		/// instead of the client's list, so sub-collections can be searched.
		/// </summary>
		public MailboxCommand(string name, string mailboxName, Briderix.Mail.Imap imap, Briderix.Mail.MailboxCollection boxes)
			: base(name, imap)
		{
			if (mailboxName == null || mailboxName.Length == 0)
			{
				this.mailbox = null;
				return;
			}
			this.MailboxName = mailboxName;
			if (boxes != null)
				foreach (Briderix.Mail.Mailbox mb in boxes)
					if (mb.fullName == mailboxName)
					{
						this.mailbox = mb;
						break;
					}
			if (this.mailbox == null)
			{
				this.mailbox = new Briderix.Mail.Mailbox(this.Client);
				this.mailbox.fullName = mailboxName;
			}
		}

		/// <summary>
		/// Wraps an existing Mailbox as is; MailboxName is copied from its full name.
		/// </summary>
		public MailboxCommand(string name, Briderix.Mail.Mailbox box)
			: base(name, box.Imap)
		{
			if (box == null)
			{
				this.MailboxName = "";
				return;
			}
			this.MailboxName = box.fullName;
			this.mailbox = box;
		}

		/// <summary>
		/// Applies the client's mailbox-name encoding and then quotes the result, so every mailbox
		/// argument goes on the wire in one form.
		/// </summary>
		internal string EncodeMailboxName(string s)
		{
			return this.QuoteString(this.Client.EncodeMailboxName(s));
		}

		/// <summary>
		/// Default wire form is the command name and the encoded, quoted mailbox name, used as is
		/// by SUBSCRIBE, UNSUBSCRIBE and DELETE.
		/// </summary>
		protected override string InternalToString()
		{
			return this.Name + " " + this.EncodeMailboxName(this.mailbox.FullName);
		}

		public string MailboxName { get; set; }
	}

	/// <summary>
	/// Base for commands on messages of a selected mailbox; writeAccess decides whether Prepare
	/// selects read-write (SELECT) or read-only (EXAMINE).
	/// </summary>
	internal abstract class MessageCommand : MailboxCommand
	{
		internal bool writeAccess = true;

		public MessageCommand(string name, Briderix.Mail.Mailbox box, bool write)
			: base(name, box)
		{
			this.writeAccess = write;
		}

		public MessageCommand(string name, Briderix.Mail.Mailbox box)
			: base(name, box)
		{
		}

		protected override string InternalToString()
		{
			return this.Name;
		}

		/// <summary>
		/// Re-selects when nothing is selected, another mailbox is selected, or the access mode is
		/// wrong. ReadOnly equal to writeAccess means a mismatch: with writeAccess true and a
		/// read-only selection, SELECT runs; with writeAccess false and a writable selection,
		/// EXAMINE runs. The nested SelectCommand runs to completion before this command is sent.
		/// </summary>
		internal override void Prepare()
		{
			base.Prepare();
			if ((this.Client.SelectedMailbox == null) || (
				!this.Client.SelectedMailbox.Equals(this.mailbox) ||
				this.Client.SelectedMailbox.ReadOnly == this.writeAccess))
			{
				SelectCommand selectCommand = new SelectCommand(this.mailbox, this.writeAccess);
				selectCommand.Execute();
			}
		}

		/// <summary>
		/// Joins the messages into a comma list, using UIDs only when every message has one. For
		/// UIDs "12" and "15" this gives "12,15"; if either lacks a UID, the sequence ids such as
		/// "3,7" are used for all of them.
		/// </summary>
		protected string BuildMessageSet(Briderix.Mail.ImapMessage[] messages)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			bool useUids = this.HasAllUids(messages);
			bool needsSeparator = false;
			foreach (Briderix.Mail.ImapMessage imapMessage in messages)
			{
				if (needsSeparator)
				{
					stringBuilder.Append(",");
				}
				else
				{
					needsSeparator = true;
				}
				if (useUids)
				{
					stringBuilder.Append(imapMessage.Uid);
				}
				else
				{
					stringBuilder.Append(imapMessage.Id);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// An empty array returns false, so callers fall back to sequence ids and no "UID " prefix.
		/// A single message without a UID also returns false for the whole set.
		/// </summary>
		protected bool HasAllUids(Briderix.Mail.ImapMessage[] messages)
		{
			if (messages.Length == 0)
			{
				return false;
			}
			foreach (Briderix.Mail.ImapMessage imapMessage in messages)
			{
				if (imapMessage.Uid.Length == 0)
				{
					return false;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// Copies messages to a target mailbox, as a list or as a first:last range.
	/// </summary>
	internal class CopyCommand : MessageCommand
	{
		private Briderix.Mail.ImapMessage[] messages;

		private Briderix.Mail.Mailbox target;

		/// <summary>
		/// When set, the messages array holds exactly the start and end of a range, and the command
		/// sends "first:last" instead of a list.
		/// </summary>
		private bool isRange;

		/// <summary>
		/// Takes every message currently loaded in the source mailbox.
		/// </summary>
		public CopyCommand(Briderix.Mail.Mailbox source, Briderix.Mail.Mailbox target)
			: base("COPY", source)
		{
			this.target = target;
			this.messages = source.ToArray();
		}

		public CopyCommand(Briderix.Mail.ImapMessage msg, Briderix.Mail.Mailbox target)
			: base("COPY", msg.Mailbox)
		{
			this.target = target;
			this.messages = new Briderix.Mail.ImapMessage[]
			{
				msg
			};
		}

		public CopyCommand(Briderix.Mail.ImapMessage start, Briderix.Mail.ImapMessage end, Briderix.Mail.Mailbox target)
			: base("COPY", start.Mailbox)
		{
			this.target = target;
			this.messages = new Briderix.Mail.ImapMessage[]
			{
				start,
				end
			};
			this.isRange = true;
		}

		public CopyCommand(Briderix.Mail.ImapMessage[] msglist, Briderix.Mail.Mailbox source, Briderix.Mail.Mailbox target)
			: base("COPY", source)
		{
			this.messages = msglist;
			this.target = target;
		}

		/// <summary>
		/// Runs after selection, so Count reflects the selected source; an empty mailbox is refused
		/// before anything is sent.
		/// </summary>
		internal override void Prepare()
		{
			base.Prepare();
			if (this.mailbox.Count <= 0)
			{
				throw new System.InvalidOperationException(Briderix.Mail.strings.MailboxEmpty);
			}
		}

		/// <summary>
		/// Result reads as "UID COPY 12:20 target" when all messages have UIDs, else "COPY 3:9
		/// target"; the UID check applies to both range ends together.
		/// </summary>
		protected override string InternalToString()
		{
			string commandText = "";
			if (this.HasAllUids(this.messages))
			{
				commandText = "UID ";
			}
			commandText += "COPY ";
			if (this.isRange)
			{
				if (this.HasAllUids(this.messages))
				{
					commandText += this.messages[0].Uid;
					commandText += ":";
					commandText += this.messages[this.messages.Length - 1].Uid;
				}
				else
				{
					commandText += this.messages[0].Id;
					commandText += ":";
					commandText += this.messages[this.messages.Length - 1].Id;
				}
			}
			else
			{
				commandText += this.BuildMessageSet(this.messages);
			}
			return commandText + " " + this.EncodeMailboxName(this.target.FullName);
		}
	}

	/// <summary>
	/// Permanently removes deleted messages and returns the untagged EXPUNGE responses the server
	/// sent, in arrival order.
	/// </summary>
	internal class ExpungeCommand : MessageCommand
	{
		private bool clearAll;

		private System.Collections.Generic.List<Briderix.Mail.ImapResponse> responses = new System.Collections.Generic.List<Briderix.Mail.ImapResponse>();

		/// <summary>
		/// With bClearAll true, every loaded message is first flagged as deleted, so the expunge
		/// empties the mailbox.
		/// </summary>
		public ExpungeCommand(Briderix.Mail.Mailbox box, bool bClearAll)
			: base("EXPUNGE", box)
		{
			this.clearAll = bClearAll;
		}

		/// <summary>
		/// The flagging STORE runs here after selection and before EXPUNGE is sent; reversing the
		/// order would expunge only messages that were already flagged.
		/// </summary>
		internal override void Prepare()
		{
			base.Prepare();
			if (this.clearAll)
			{
				Briderix.Mail.ImapMessage[] messages = this.mailbox.ToArray();
				StoreCommand storeCommand = new StoreCommand(messages, this.mailbox, true, Briderix.Mail.ImapFlags.Deleted);
				storeCommand.Execute();
			}
		}

		/// <summary>
		/// Only untagged EXPUNGE data is claimed; each one names a sequence number the server
		/// removed.
		/// </summary>
		public override bool ProcessData(Briderix.Mail.ImapResponse data)
		{
			if (data.ResponseType == Briderix.Mail.ImapResponseType.Data && data.Operation == "EXPUNGE")
			{
				this.responses.Add(data);
				return true;
			}
			return false;
		}

		protected override object InternalComplete()
		{
			return this.responses.ToArray();
		}
	}

	/// <summary>
	/// Fetches messages or a single body section, either with a fixed default item list or with an
	/// item list built from fetchItems.
	/// </summary>
	internal class FetchCommand : MessageCommand
	{
		private bool isRange;

		internal Briderix.Mail.ImapMessage[] messages;

		internal Briderix.Mail.ImapMessage message;

		internal string partSpecifier = "";

		/// <summary>
		/// This default is used by InternalComplete's seen check; the wire text uses it only when
		/// hasFetchInfo is true, otherwise a fixed item list is sent.
		/// </summary>
		internal Briderix.Mail.ImapMessageInfo fetchItems = Briderix.Mail.ImapMessageInfo.Message | Briderix.Mail.ImapMessageInfo.Flags | Briderix.Mail.ImapMessageInfo.Date | Briderix.Mail.ImapMessageInfo.Size | Briderix.Mail.ImapMessageInfo.Uid;

		/// <summary>
		/// False means the fixed "(FLAGS UID INTERNALDATE RFC822)" list; true means the list is
		/// built from fetchItems.
		/// </summary>
		internal bool hasFetchInfo;

		internal string section = "";

		/// <summary>
		/// Byte offset for a partial fetch; a negative value sends no "&lt;start.length&gt;"
		/// suffix.
		/// </summary>
		internal int partStart = -1;

		/// <summary>
		/// Byte count for a partial fetch; only sent when partStart is also set and this is above
		/// zero.
		/// </summary>
		internal int partLength = -1;

		/// <summary>
		/// When set, the body is requested with BODY.PEEK, and InternalComplete does not mark the
		/// message seen.
		/// </summary>
		private bool peek;

		/// <summary>
		/// Up to two messages are listed one by one; more become a first:last range. With 5
		/// messages, box[0] and box[4] are stored and the command covers 1 through 5 by id or UID.
		/// </summary>
		public FetchCommand(Briderix.Mail.Mailbox box)
			: base("FETCH", box, true)
		{
			if (box.Count <= 2)
			{
				this.messages = box.ToArray();
				return;
			}
			this.messages = new Briderix.Mail.ImapMessage[]
			{
				box[0],
				box[box.Count - 1]
			};
			this.isRange = true;
		}

		public FetchCommand(Briderix.Mail.ImapMessage msg)
			: base("FETCH", msg.Mailbox, true)
		{
			this.messages = new Briderix.Mail.ImapMessage[]
			{
				msg
			};
		}

		/// <summary>
		/// Fetches one part into that part's decoding stream. Setting Section also narrows
		/// fetchItems to Message. Attachment and resource content is cleared first so the fetched
		/// data replaces it.
		/// </summary>
		public FetchCommand(Briderix.Mail.ImapMessage msg, Briderix.Mail.Part part, bool peek)
			: base("FETCH", msg.Mailbox, true)
		{
			this.Section = this.GetSectionPath(msg.Message, part);
			this.messages = new Briderix.Mail.ImapMessage[]
			{
				msg
			};
			this.peek = peek;
			if (part is Briderix.Mail.Attachment)
			{
				(part as Briderix.Mail.Attachment).Content = null;
			}
			else if (part is Briderix.Mail.Resource)
			{
				(part as Briderix.Mail.Resource).Content = null;
			}
			this.TargetStream = part.GetContentEncodingStream();
		}

		public FetchCommand(Briderix.Mail.ImapMessage msg, Briderix.Mail.ImapMessageInfo info)
			: base("FETCH", msg.Mailbox, true)
		{
			this.messages = new Briderix.Mail.ImapMessage[]
			{
				msg
			};
			this.fetchItems = info;
			this.hasFetchInfo = true;
		}

		public FetchCommand(Briderix.Mail.ImapMessage msgStart, Briderix.Mail.ImapMessage msgEnd, Briderix.Mail.ImapMessageInfo info)
			: base("FETCH", msgStart.Mailbox, true)
		{
			this.messages = new Briderix.Mail.ImapMessage[]
			{
				msgStart,
				msgEnd
			};
			this.isRange = true;
			this.fetchItems = info;
			this.hasFetchInfo = true;
		}

		public FetchCommand(Briderix.Mail.ImapMessage[] messages, Briderix.Mail.Mailbox source, Briderix.Mail.ImapMessageInfo info)
			: base("FETCH", source, true)
		{
			this.messages = messages;
			this.fetchItems = info;
			this.hasFetchInfo = true;
		}

		/// <summary>
		/// Throws when the part does not belong to the message, so a bad part fails before any
		/// command is sent.
		/// </summary>
		private string GetSectionPath(Briderix.Mail.MailMessage msg, Briderix.Mail.Part part)
		{
			string sectionPath = this.GetSectionPath(msg.Parts, part);
			if (sectionPath == null)
			{
				throw new System.ArgumentException(Briderix.Mail.strings.BadPart);
			}
			return sectionPath;
		}

		/// <summary>
		/// Depth-first search that builds a 1-based dotted path. For parts [text, multipart[a, b]],
		/// part b gives "2.2": index 1 plus one, then index 1 inside the child plus one. Embedded
		/// messages are searched through their content parts the same way. Returns null when not
		/// found.
		/// </summary>
		private string GetSectionPath(Briderix.Mail.MultipartContent content, Briderix.Mail.Part part)
		{
			for (int i = 0; i < content.Count; i++)
			{
				if (content[i] == part)
				{
					return (i + 1).ToString();
				}
				if (content[i] is Briderix.Mail.Multipart)
				{
					string childPath = this.GetSectionPath((content[i] as Briderix.Mail.Multipart).Parts, part);
					if (childPath != null)
					{
						return (i + 1).ToString() + "." + childPath;
					}
				}
				else if (content[i] is Briderix.Mail.Messagepart)
				{
					string childPath = this.GetSectionPath((content[i] as Briderix.Mail.Messagepart).Content.Parts, part);
					if (childPath != null)
					{
						return (i + 1).ToString() + "." + childPath;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Hands the target stream to the client for the life of this command; InternalComplete
		/// clears it only on an OK reply.
		/// </summary>
		internal override void Prepare()
		{
			base.Prepare();
			this.Client.outputStream = this.TargetStream;
		}

		/// <summary>
		/// For two UID messages in range mode with Flags and Uid requested this yields "UID FETCH
		/// 12:20 (FLAGS UID)". Items appear in a fixed order regardless of flag order.
		/// </summary>
		protected override string InternalToString()
		{
			string commandText = "";
			if (this.HasAllUids(this.messages))
			{
				commandText = "UID ";
			}
			commandText += "FETCH ";
			if (this.isRange)
			{
				if (this.HasAllUids(this.messages))
				{
					commandText += this.messages[0].Uid;
					commandText += ":";
					commandText += this.messages[this.messages.Length - 1].Uid;
				}
				else
				{
					commandText += this.messages[0].Id;
					commandText += ":";
					commandText += this.messages[this.messages.Length - 1].Id;
				}
			}
			else
			{
				commandText += this.BuildMessageSet(this.messages);
			}
			if (this.hasFetchInfo)
			{
				string itemList = "";
				commandText += " (";
				// With a section, the body item is "BODY[section]" or "BODY.PEEK[section]", plus
				// "<start>" or "<start.length>" when partStart is set, such as
				// "BODY.PEEK[1.2]<0.1024>"; without a section the whole message is requested as
				// RFC822.
				if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Message) == Briderix.Mail.ImapMessageInfo.Message)
				{
					if (this.section.Length > 0)
					{
						itemList += "BODY";
						if (this.peek)
						{
							itemList += ".PEEK";
						}
						itemList = itemList + "[" + this.section + "]";
						if (this.partStart >= 0)
						{
							itemList = itemList + "<" + this.partStart.ToString();
							if (this.partLength > 0)
							{
								itemList = itemList + "." + this.partLength.ToString();
							}
							itemList += ">";
						}
					}
					else
					{
						itemList += "RFC822";
					}
				}
				if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Structure) == Briderix.Mail.ImapMessageInfo.Structure)
				{
					if (itemList.Length > 0)
					{
						itemList += " ";
					}
					itemList += "BODYSTRUCTURE";
				}
				if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Date) == Briderix.Mail.ImapMessageInfo.Date)
				{
					if (itemList.Length > 0)
					{
						itemList += " ";
					}
					itemList += "INTERNALDATE";
				}
				if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Envelope) == Briderix.Mail.ImapMessageInfo.Envelope)
				{
					if (itemList.Length > 0)
					{
						itemList += " ";
					}
					// The enum name is uppercased with the invariant culture, giving "ENVELOPE";
					// Flags and Uid below use the same method.
					itemList += Briderix.Mail.ImapMessageInfo.Envelope.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
				}
				if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Flags) == Briderix.Mail.ImapMessageInfo.Flags)
				{
					if (itemList.Length > 0)
					{
						itemList += " ";
					}
					itemList += Briderix.Mail.ImapMessageInfo.Flags.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
				}
				if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Header) == Briderix.Mail.ImapMessageInfo.Header)
				{
					if (itemList.Length > 0)
					{
						itemList += " ";
					}
					itemList += "RFC822.HEADER";
				}
				if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Size) == Briderix.Mail.ImapMessageInfo.Size)
				{
					if (itemList.Length > 0)
					{
						itemList += " ";
					}
					itemList += "RFC822.SIZE";
				}
				if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Text) == Briderix.Mail.ImapMessageInfo.Text)
				{
					if (itemList.Length > 0)
					{
						itemList += " ";
					}
					itemList += "RFC822.TEXT";
				}
				if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Uid) == Briderix.Mail.ImapMessageInfo.Uid)
				{
					if (itemList.Length > 0)
					{
						itemList += " ";
					}
					itemList += Briderix.Mail.ImapMessageInfo.Uid.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
				}
				commandText += itemList;
				commandText += ")";
			}
			else
			{
				commandText += " (FLAGS UID INTERNALDATE RFC822)";
			}
			return commandText;
		}

		/// <summary>
		/// Returns null when there are no messages, so callers must handle a command that produces
		/// no text.
		/// </summary>
		public override string ToString()
		{
			if (this.messages.Length <= 0)
			{
				return null;
			}
			return base.ToString();
		}

		public System.IO.Stream TargetStream { get; set; }

		/// <summary>
		/// An empty section switches back to the fixed default item list; any other value turns on
		/// the built list and limits it to the message body, dropping flags, UID and other items
		/// set earlier.
		/// </summary>
		public string Section
		{
			get
			{
				return this.section;
			}
			set
			{
				if (value == "")
				{
					this.hasFetchInfo = false;
				}
				else
				{
					this.hasFetchInfo = true;
					this.fetchItems = Briderix.Mail.ImapMessageInfo.Message;
				}
				this.section = value;
			}
		}

		/// <summary>
		/// Claims untagged FETCH lines; their content is not read here.
		/// </summary>
		public override bool ProcessData(Briderix.Mail.ImapResponse data)
		{
			if (data.ResponseType == Briderix.Mail.ImapResponseType.Data && data.Operation == "FETCH")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// After a body or text fetch without peek, the current message is marked seen locally,
		/// unless Flags were also requested. Both shared client fields are reset on OK; a non-OK
		/// status throws ProtocolException instead.
		/// </summary>
		protected override object InternalComplete()
		{
			if (this.Response.Status == Briderix.Mail.ImapStatus.Ok)
			{
				if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Text) == Briderix.Mail.ImapMessageInfo.Text || (this.fetchItems & Briderix.Mail.ImapMessageInfo.Message) == Briderix.Mail.ImapMessageInfo.Message)
				{
					if (!this.peek)
					{
						if ((this.fetchItems & Briderix.Mail.ImapMessageInfo.Flags) != Briderix.Mail.ImapMessageInfo.Flags)
						{
							this.Client.currentMessage.Seen = true;
						}
					}
				}
				this.Client.currentMessage = null;
				this.Client.outputStream = null;
				return this.Response;
			}
			throw new Briderix.Mail.ProtocolException(this.Response.Explanation);
		}
	}

	/// <summary>
	/// Runs a server-side search and maps the returned sequence numbers to local messages; it
	/// selects read-only when a reselect is needed.
	/// </summary>
	internal class SearchCommand : MessageCommand
	{
		internal System.Collections.Generic.List<Briderix.Mail.ImapMessage> results = new System.Collections.Generic.List<Briderix.Mail.ImapMessage>();

		internal Briderix.Mail.ImapSearchParameter[] searchTerms;

		public SearchCommand(Briderix.Mail.Mailbox box, Briderix.Mail.ImapSearchParameter[] searchterms)
			: base("SEARCH", box, false)
		{
			this.searchTerms = searchterms;
		}

		/// <summary>
		/// String criteria have backslashes doubled and are then quoted, so a subject of a\b is
		/// sent in quoted form as a\\b. The quoted form is written back into the term object. Every
		/// other criterion is formatted by the term with the shared number format provider.
		/// </summary>
		protected override string InternalToString()
		{
			string commandText = "SEARCH";
			for (int i = 0; i < this.searchTerms.Length; i++)
			{
				Briderix.Mail.ImapSearchParameter term = this.searchTerms[i];
				switch (term.Criterion)
				{
				case Briderix.Mail.ImapCriterion.Bcc:
				case Briderix.Mail.ImapCriterion.Body:
				case Briderix.Mail.ImapCriterion.Cc:
				case Briderix.Mail.ImapCriterion.From:
				case Briderix.Mail.ImapCriterion.Subject:
				case Briderix.Mail.ImapCriterion.Text:
				case Briderix.Mail.ImapCriterion.To:
				{
					string parameter = term.Parameter.Replace("\\", "\\\\");
					term.Parameter = this.QuoteString(parameter);
					break;
				}
				}
				commandText += " ";
				commandText += term.ToString(Briderix.Mail.Imap.GetNumberFormatProvider());
			}
			return commandText;
		}

		public override bool ProcessData(Briderix.Mail.ImapResponse data)
		{
			// The untagged SEARCH line holds space-separated sequence numbers that start at 1.
			// Each is mapped to the local message at number-1, so the local list must be in server
			// order and cover every match. Empty entries are skipped, so an empty result line adds
			// nothing.
			if (data.ResponseType == Briderix.Mail.ImapResponseType.Data && data.Operation == "SEARCH")
			{
				string[] tokens = data.Explanation.Split(new char[]
				{
					' '
				}, System.StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < tokens.Length; i++)
				{
					string token = tokens[i];
					int sequenceNumber = int.Parse(token, Briderix.Mail.Imap.GetNumberFormatProvider());
					// Sequence numbers start at 1; a 0 would map to index -1 and is rejected as a
					// protocol error.
					if (sequenceNumber == 0)
					{
						throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.MessageSequence0);
					}
					Briderix.Mail.ImapMessage match = null;
					// With 3 local messages, a result of 4 has no local message and throws instead
					// of returning a partial list.
					if (this.mailbox.Count < sequenceNumber)
					{
						throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.NoMatch);
					}
					match = this.mailbox[sequenceNumber - 1];
					this.results.Add(match);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// The matches collected by ProcessData are returned only on OK; otherwise the server
		/// explanation is thrown.
		/// </summary>
		protected override object InternalComplete()
		{
			if (this.Response.Status == Briderix.Mail.ImapStatus.Ok)
			{
				return this.results.ToArray();
			}
			throw new Briderix.Mail.ProtocolException(this.Response.Explanation);
		}
	}

	/// <summary>
	/// Adds or removes system flags on messages, as a list or as a first:last range.
	/// </summary>
	internal class StoreCommand : MessageCommand
	{
		private Briderix.Mail.ImapMessage[] messages;

		/// <summary>
		/// True sends +FLAGS (add), false sends -FLAGS (remove).
		/// </summary>
		private bool addFlags;

		private Briderix.Mail.ImapFlags flags;

		private bool isRange;

		private bool silent;

		public StoreCommand(Briderix.Mail.ImapMessage message, bool set, Briderix.Mail.ImapFlags flags)
			: base("STORE", message.Mailbox)
		{
			this.messages = new Briderix.Mail.ImapMessage[]
			{
				message
			};
			this.addFlags = set;
			this.flags = flags;
		}

		public StoreCommand(Briderix.Mail.ImapMessage start, Briderix.Mail.ImapMessage end, bool set, Briderix.Mail.ImapFlags flags)
			: base("STORE", start.Mailbox)
		{
			this.messages = new Briderix.Mail.ImapMessage[]
			{
				start,
				end
			};
			this.addFlags = set;
			this.flags = flags;
			this.isRange = true;
		}

		public StoreCommand(Briderix.Mail.ImapMessage[] msglist, Briderix.Mail.Mailbox source, bool set, Briderix.Mail.ImapFlags flags)
			: base("STORE", source)
		{
			this.messages = msglist;
			this.addFlags = set;
			this.flags = flags;
		}

		/// <summary>
		/// A single target message is registered as the client's current message before selection
		/// runs, and stays set until InternalComplete clears it.
		/// </summary>
		internal override void Prepare()
		{
			if (this.messages != null && this.messages.Length == 1)
			{
				this.Client.currentMessage = this.messages[0];
			}
			base.Prepare();
			if (this.mailbox.Count <= 0)
			{
				throw new System.InvalidOperationException(Briderix.Mail.strings.MailboxEmpty);
			}
		}

		/// <summary>
		/// For an add of Deleted and Seen on a UID message, this builds "UID STORE 12 +FLAGS
		/// (\Deleted \Seen)"; with no flags set, the list is "()". The whole text is passed through
		/// the client's mailbox-name encoding before it is returned.
		/// </summary>
		protected override string InternalToString()
		{
			string commandText = "";
			if (this.HasAllUids(this.messages))
			{
				commandText = "UID ";
			}
			commandText += "STORE ";
			if (this.isRange)
			{
				if (this.HasAllUids(this.messages))
				{
					commandText += this.messages[0].Uid;
					commandText += ":";
					commandText += this.messages[this.messages.Length - 1].Uid;
				}
				else
				{
					commandText += this.messages[0].Id;
					commandText += ":";
					commandText += this.messages[this.messages.Length - 1].Id;
				}
			}
			else
			{
				commandText += this.BuildMessageSet(this.messages);
			}
			commandText += (this.addFlags ? " +" : " -");
			commandText += "FLAGS";
			if (this.silent)
			{
				commandText += ".SILENT";
			}
			commandText += " (";
			string flagList = "";
			if ((this.flags & Briderix.Mail.ImapFlags.Answered) == Briderix.Mail.ImapFlags.Answered)
			{
				if (flagList.Length > 0)
				{
					flagList += " ";
				}
				flagList += "\\Answered";
			}
			if ((this.flags & Briderix.Mail.ImapFlags.Deleted) == Briderix.Mail.ImapFlags.Deleted)
			{
				if (flagList.Length > 0)
				{
					flagList += " ";
				}
				flagList += "\\Deleted";
			}
			if ((this.flags & Briderix.Mail.ImapFlags.Draft) == Briderix.Mail.ImapFlags.Draft)
			{
				if (flagList.Length > 0)
				{
					flagList += " ";
				}
				flagList += "\\Draft";
			}
			if ((this.flags & Briderix.Mail.ImapFlags.Flagged) == Briderix.Mail.ImapFlags.Flagged)
			{
				if (flagList.Length > 0)
				{
					flagList += " ";
				}
				flagList += "\\Flagged";
			}
			if ((this.flags & Briderix.Mail.ImapFlags.Seen) == Briderix.Mail.ImapFlags.Seen)
			{
				if (flagList.Length > 0)
				{
					flagList += " ";
				}
				flagList += "\\Seen";
			}
			if (flagList.Length > 0)
			{
				commandText += flagList;
			}
			commandText += ")";
			return this.Client.EncodeMailboxName(commandText);
		}

		/// <summary>
		/// When true, FLAGS.SILENT is sent.
		/// </summary>
		public bool Silent
		{
			get
			{
				return this.silent;
			}
			set
			{
				this.silent = value;
			}
		}

		/// <summary>
		/// Claims the untagged FETCH lines that report new flag values.
		/// </summary>
		public override bool ProcessData(Briderix.Mail.ImapResponse data)
		{
			if (data.ResponseType == Briderix.Mail.ImapResponseType.Data && data.Operation == "FETCH")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Clears the current message whatever the status, and returns the tagged response without
		/// checking it.
		/// </summary>
		protected override object InternalComplete()
		{
			if (this.Client.currentMessage != null)
			{
				this.Client.currentMessage = null;
			}
			return this.Response;
		}
	}

	internal class UnsubscribeCommand : MailboxCommand
	{
		public UnsubscribeCommand(Briderix.Mail.Mailbox box)
			: base("UNSUBSCRIBE", box)
		{
		}

		/// <summary>
		/// The local subscribed flag changes only after the server confirms with OK.
		/// </summary>
		protected override object InternalComplete()
		{
			if (this.Response.Status == Briderix.Mail.ImapStatus.Ok)
			{
				this.mailbox.subscribed = false;
			}
			return this.Response;
		}
	}

	internal class SubscribeCommand : MailboxCommand
	{
		public SubscribeCommand(Briderix.Mail.Mailbox box)
			: base("SUBSCRIBE", box)
		{
		}

		/// <summary>
		/// As with unsubscribe, the flag is set only on OK, so a refused request leaves the local
		/// state unchanged.
		/// </summary>
		protected override object InternalComplete()
		{
			if (this.Response.Status == Briderix.Mail.ImapStatus.Ok)
			{
				this.mailbox.subscribed = true;
			}
			return this.Response;
		}
	}

	/// <summary>
	/// Asks for mailbox counters and resizes the local message list to match the MESSAGES count.
	/// </summary>
	internal class StatusCommand : MailboxCommand
	{
		public StatusCommand(Briderix.Mail.Mailbox box)
			: base("STATUS", box)
		{
		}

		/// <summary>
		/// Reads the counters from the first "(" onward. For "INBOX (MESSAGES 4 UNSEEN 1)" the
		/// count is 4, and CreateMessages runs only if the local count differs. A line without "("
		/// or with an empty MESSAGES value is not claimed.
		/// </summary>
		public override bool ProcessData(Briderix.Mail.ImapResponse data)
		{
			if (data.ResponseType == Briderix.Mail.ImapResponseType.Data)
			{
				int countersStart = data.Explanation.IndexOf("(");
				if (countersStart == -1)
				{
					return false;
				}
				string counters = data.Explanation.Substring(countersStart);
				string messageCountText = ImapCommand.ExtractValue(counters, "MESSAGES");
				if (messageCountText.Length > 0)
				{
					int messageCount = int.Parse(messageCountText, Briderix.Mail.Imap.GetNumberFormatProvider());
					if (this.mailbox.Count != messageCount)
					{
						this.mailbox.CreateMessages(messageCount);
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the updated mailbox on OK, or null instead of the response on failure.
		/// </summary>
		protected override object InternalComplete()
		{
			if (this.Response.Status == Briderix.Mail.ImapStatus.Ok)
			{
				return this.mailbox;
			}
			return null;
		}

		protected override string InternalToString()
		{
			return "STATUS " + this.EncodeMailboxName(this.mailbox.FullName) + " (MESSAGES RECENT UIDNEXT UIDVALIDITY UNSEEN)";
		}
	}

	/// <summary>
	/// Renames a mailbox and, when its parent path changes, detaches it from its old parent.
	/// </summary>
	internal class RenameCommand : MailboxCommand
	{
		private string newName;

		public RenameCommand(Briderix.Mail.Mailbox box, string newName)
			: base("RENAME", box)
		{
			this.newName = newName;
		}

		/// <summary>
		/// Clears the client's selection first, because the mailbox being renamed may be the
		/// selected one.
		/// </summary>
		internal override void Prepare()
		{
			this.Client.SelectedMailbox = null;
			base.Prepare();
		}

		protected override string InternalToString()
		{
			return "RENAME " + this.EncodeMailboxName(this.mailbox.FullName) + " " + this.QuoteString(this.Client.EncodeMailboxName(this.newName));
		}

		/// <summary>
		/// Parent prefixes are the text before the last delimiter, or the whole name when there is
		/// none. With "/", renaming "A/B" to "A/D" keeps parent "A"; "A/B" to "C/B" differs, so the
		/// mailbox leaves A's list and loses its parent. The full name is updated in both cases.
		/// </summary>
		protected override object InternalComplete()
		{
			if (this.Response.Status == Briderix.Mail.ImapStatus.Ok)
			{
				if (this.mailbox.m_parent != null)
				{
					int delimiterIndex = this.mailbox.fullName.LastIndexOf(this.Client.Delimiter);
					string oldParentName = "";
					if (delimiterIndex == -1)
					{
						oldParentName = this.mailbox.fullName;
					}
					else
					{
						oldParentName = this.mailbox.fullName.Substring(0, delimiterIndex);
					}
					delimiterIndex = this.newName.LastIndexOf(this.Client.Delimiter);
					string newParentName = "";
					if (delimiterIndex == -1)
					{
						newParentName = this.newName;
					}
					else
					{
						newParentName = this.newName.Substring(0, delimiterIndex);
					}
					if (oldParentName != newParentName)
					{
						this.mailbox.m_parent.Mailboxes.RemoveFromList(this.mailbox);
						this.mailbox.m_parent = null;
					}
				}
				this.mailbox.fullName = this.newName;
				return this.mailbox;
			}
			return null;
		}
	}

	/// <summary>
	/// Deletes a mailbox on the server and then drops it from the collection that holds it.
	/// </summary>
	internal class DeleteCommand : MailboxCommand
	{
		private Briderix.Mail.MailboxCollection parentCollection;

		public DeleteCommand(Briderix.Mail.Mailbox box, Briderix.Mail.MailboxCollection parent)
			: base("DELETE", box)
		{
			this.parentCollection = parent;
		}

		/// <summary>
		/// Clears the selection before deleting, so the client does not keep a deleted mailbox as
		/// selected.
		/// </summary>
		internal override void Prepare()
		{
			this.Client.SelectedMailbox = null;
			base.Prepare();
		}

		/// <summary>
		/// Removal from the local collection happens only on OK; parentCollection must be set by
		/// then.
		/// </summary>
		protected override object InternalComplete()
		{
			if (this.Response.Status == Briderix.Mail.ImapStatus.Ok)
			{
				this.parentCollection.RemoveFromList(this.mailbox);
			}
			return this.Response;
		}

		public Briderix.Mail.MailboxCollection ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{
				this.parentCollection = value;
			}
		}
	}

	/// <summary>
	/// Creates a mailbox and adds it, sorted, to its parent's collection or the client's top-level
	/// list.
	/// </summary>
	internal class CreateCommand : MailboxCommand
	{
		private Briderix.Mail.MailboxCollection parentCollection;

		/// <summary>
		/// The base constructor's lookup result is discarded: a new Mailbox tied to the parent or
		/// the client always replaces it, using the same full name.
		/// </summary>
		public CreateCommand(string mailboxName, Briderix.Mail.Mailbox parent, Briderix.Mail.Imap imap)
			: base("CREATE", mailboxName, imap)
		{
			if (parent != null)
			{
				this.parentCollection = parent.Mailboxes;
				this.mailbox = new Briderix.Mail.Mailbox(parent);
			}
			else
			{
				this.parentCollection = this.Client.Mailboxes;
				this.mailbox = new Briderix.Mail.Mailbox(this.Client);
			}
			this.mailbox.fullName = mailboxName;
		}

		protected override string InternalToString()
		{
			return "CREATE " + this.EncodeMailboxName(this.mailbox.FullName);
		}

		/// <summary>
		/// On OK the new mailbox is added and the collection re-sorted; on failure nothing is added
		/// and null is returned.
		/// </summary>
		protected override object InternalComplete()
		{
			if (this.Response.Status == Briderix.Mail.ImapStatus.Ok)
			{
				this.parentCollection.Add(this.mailbox);
				this.parentCollection.Sort();
				return this.mailbox;
			}
			return null;
		}
	}

	/// <summary>
	/// Uploads a message into a mailbox as an IMAP literal with optional flags and an internal
	/// date.
	/// </summary>
	internal class AppendCommand : MailboxCommand
	{
		protected Briderix.Mail.ImapFlags flags;

		protected System.IO.Stream messageStream;

		protected System.DateTime internalDate;

		/// <summary>
		/// Uses the message's encoded form, the current local time as internal date, and no flags.
		/// </summary>
		public AppendCommand(Briderix.Mail.MailMessage message, Briderix.Mail.Mailbox box)
			: base("APPEND", box)
		{
			this.messageStream = message.GetEncodingStream();
			this.internalDate = System.DateTime.Now;
			this.flags = Briderix.Mail.ImapFlags.None;
		}

		public AppendCommand(System.IO.Stream messageStream, Briderix.Mail.Mailbox box, Briderix.Mail.ImapFlags flags, System.DateTime dt)
			: base("APPEND", box)
		{
			this.messageStream = messageStream;
			this.flags = flags;
			this.internalDate = dt;
		}

		/// <summary>
		/// The whole message is read into memory here because the literal header "{n}" needs the
		/// byte count before sending. Example: Seen flag and 1234 bytes gives APPEND, the quoted
		/// name, "(\Seen)", the quoted date and "{1234}". The original stream is consumed and
		/// replaced by the memory copy, which ProcessData later sends.
		/// </summary>
		protected override string InternalToString()
		{
			string commandText = "APPEND " + this.EncodeMailboxName(this.mailbox.FullName);
			string flagList = "";
			if ((this.flags & Briderix.Mail.ImapFlags.Answered) == Briderix.Mail.ImapFlags.Answered)
			{
				if (flagList.Length > 0)
				{
					flagList += " ";
				}
				flagList += "\\Answered";
			}
			if ((this.flags & Briderix.Mail.ImapFlags.Deleted) == Briderix.Mail.ImapFlags.Deleted)
			{
				if (flagList.Length > 0)
				{
					flagList += " ";
				}
				flagList += "\\Deleted";
			}
			if ((this.flags & Briderix.Mail.ImapFlags.Draft) == Briderix.Mail.ImapFlags.Draft)
			{
				if (flagList.Length > 0)
				{
					flagList += " ";
				}
				flagList += "\\Draft";
			}
			if ((this.flags & Briderix.Mail.ImapFlags.Flagged) == Briderix.Mail.ImapFlags.Flagged)
			{
				if (flagList.Length > 0)
				{
					flagList += " ";
				}
				flagList += "\\Flagged";
			}
			if ((this.flags & Briderix.Mail.ImapFlags.Seen) == Briderix.Mail.ImapFlags.Seen)
			{
				if (flagList.Length > 0)
				{
					flagList += " ";
				}
				flagList += "\\Seen";
			}
			if (flagList.Length > 0)
			{
				commandText += " (";
				commandText = commandText + flagList + ")";
			}
			commandText = commandText + " \"" + ImapParser.FormatDate(this.internalDate) + "\"";
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			byte[] buffer = new byte[1024];
			int bytesRead = this.messageStream.Read(buffer, 0, buffer.Length);
			while (bytesRead > 0)
			{
				memoryStream.Write(buffer, 0, bytesRead);
				bytesRead = this.messageStream.Read(buffer, 0, buffer.Length);
			}
			commandText = commandText + " {" + memoryStream.Length + "}";
			memoryStream.Position = 0L;
			this.messageStream = memoryStream;
			return commandText;
		}

		/// <summary>
		/// On the server's continuation reply, the buffered bytes are written raw, then CRLF ends
		/// the command line. This depends on InternalToString having already swapped in the
		/// MemoryStream; before that the cast yields null.
		/// </summary>
		public override bool ProcessData(Briderix.Mail.ImapResponse data)
		{
			if (data.ResponseType == Briderix.Mail.ImapResponseType.Continuation)
			{
				this.Client.Connection.Write((this.messageStream as System.IO.MemoryStream).ToArray());
				this.Client.WriteCommand("\r\n");
				return true;
			}
			return false;
		}

		/// <summary>
		/// Always returns null, even on success, so callers get no response object back.
		/// </summary>
		protected override object InternalComplete()
		{
			return null;
		}
	}

	/// <summary>
	/// Selects a mailbox read-write (SELECT) or read-only (EXAMINE) and records it as the client's
	/// selected mailbox.
	/// </summary>
	internal class SelectCommand : MailboxCommand
	{
		internal bool select;

		/// <summary>
		/// The selection before this command, restored if the server refuses.
		/// </summary>
		internal Briderix.Mail.Mailbox previousMailbox;

		public SelectCommand(string mailboxName, bool select, Briderix.Mail.Imap imap)
			: base(select ? "SELECT" : "EXAMINE", mailboxName, imap)
		{
			this.select = select;
		}

		public SelectCommand(string mailboxName, bool select, Briderix.Mail.Imap imap, Briderix.Mail.MailboxCollection boxes)
			: base(select ? "SELECT" : "EXAMINE", mailboxName, imap, boxes)
		{
			this.select = select;
		}

		/// <summary>
		/// Resets the first-unseen position so values from an earlier selection are not kept.
		/// </summary>
		public SelectCommand(Briderix.Mail.Mailbox box, bool select)
			: base(select ? "SELECT" : "EXAMINE", box)
		{
			box.firstUnseenPosition = 0;
			this.select = select;
		}

		/// <summary>
		/// The client's selection is switched before the reply arrives, so later commands see the
		/// new mailbox; InternalComplete reverts it when the status is not OK. The selectable check
		/// applies only to SELECT.
		/// </summary>
		internal override void Prepare()
		{
			this.previousMailbox = this.Client.SelectedMailbox;
			this.Client.selectedMailbox = this.mailbox;
			if (!this.select)
			{
				return;
			}
			if (this.mailbox != null && !this.mailbox.Selectable)
			{
				throw new System.InvalidOperationException(string.Format(Briderix.Mail.strings.MailboxUnselectable, this.mailbox.fullName));
			}
		}

		/// <summary>
		/// Claims FLAGS, EXISTS and RECENT data and the response codes that describe the opened
		/// mailbox; any other untagged line is left to other handlers.
		/// </summary>
		public override bool ProcessData(Briderix.Mail.ImapResponse data)
		{
			bool result = false;
			if (data.ResponseType == Briderix.Mail.ImapResponseType.Data)
			{
				string operation;
				if ((operation = data.Operation) != null)
				{
					if (operation == "FLAGS" || operation == "EXISTS" || operation == "RECENT")
					{
						result = true;
						return result;
					}
				}
				switch (data.Code)
				{
				case Briderix.Mail.ImapCode.PermanentFlags:
				case Briderix.Mail.ImapCode.ReadOnly:
				case Briderix.Mail.ImapCode.ReadWrite:
				case Briderix.Mail.ImapCode.UidNext:
				case Briderix.Mail.ImapCode.UidValidity:
				case Briderix.Mail.ImapCode.Unseen:
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// On OK the name is taken from MailboxName, and a READ-ONLY or READ-WRITE code sets
		/// writable; without either code, writable keeps its value. Any other status restores the
		/// previous selection.
		/// </summary>
		protected override object InternalComplete()
		{
			if (this.Response.Status == Briderix.Mail.ImapStatus.Ok)
			{
				this.mailbox.fullName = this.MailboxName;
				if (this.Response.Code == Briderix.Mail.ImapCode.ReadOnly)
				{
					this.mailbox.writable = false;
				}
				if (this.Response.Code == Briderix.Mail.ImapCode.ReadWrite)
				{
					this.mailbox.writable = true;
				}
			}
			else
			{
				this.Client.selectedMailbox = this.previousMailbox;
			}
			return this.Response;
		}
	}
}
