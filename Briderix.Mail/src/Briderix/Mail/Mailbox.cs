using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using ImapCommands;

namespace Briderix.Mail 
{
#pragma warning disable 1591
	/// <summary>
	/// Represents one mailbox on the server.
	/// </summary>
	/// <remarks>The mailbox provides methods to change the mailbox name, access the messages in the mailbox, and
	/// add new messages.</remarks>
	public class Mailbox : List<ImapMessage>, System.IComparable
	{
		internal Mailbox m_parent;
		internal string fullName = "";
		internal int recentCount;
		internal int firstUnseenPosition;
		internal MailboxCollection mailboxCollection;
		internal bool writable;
		internal bool notSelectable;
		internal bool noSublevels;
		internal bool marked;
		internal bool subscribed;
		internal bool autoRefresh = true;
		internal uint uidValidity;
		internal uint uidNext;
		internal ulong highestModSeq;

		/// <summary>
		/// Create an instance of the class.
		/// </summary>
		/// <param name="imap">The imap parent of this mailbox.</param>

		internal Mailbox(Imap imap)
		{
			this.Imap = imap;

			this.mailboxCollection = imap.Mailboxes;

			Mailboxes = new MailboxCollection(this);
		}

		/// <summary>
		/// Create an instance of the class.
		/// </summary>
		/// <param name="parent">The parent mailbox</param>

		internal Mailbox(Mailbox parent) : this(parent.Imap)
		{
			m_parent = parent;
		}

		/// <summary>
		/// Implementation of IComparable interface.
		/// </summary>
		/// <param name="obj">Another Mailbox object.</param>
		/// <returns>Integer indicating the result of the comparison.</returns>

		public int CompareTo(object obj)
		{
			if (obj is Mailbox)
			{
				Mailbox other = (Mailbox) obj;
				return string.Compare(this.FullName, other.FullName, true, System.Globalization.CultureInfo.InvariantCulture);
			}
			else
				return 0;
		}

		/// <summary>
		/// Checks this object for equality with another.
		/// </summary>
		/// <param name="obj">Another IMAP Mailbox object.</param>
		/// <returns>True if the objects are equal; False otherwise.</returns>

		public override bool Equals(Object obj)
		{
			if (!(obj is Mailbox))
				return false;

			Mailbox mailbox = (Mailbox) obj;
			return this.FullName == mailbox.FullName;
		}

		/// <summary>
		/// Returns the hash code for this IMAP Mailbox object.
		/// </summary>
		/// <returns>32-bit integer suitable for use in hash tables etc...</returns>

		public override int GetHashCode()
		{
			return this.FullName.GetHashCode();
		}

		/// <summary>
		/// Deosn't work as expected. Use the Add(Stream, ImapFlags, DateTime) method instead.
		/// </summary>
		/// <param name="message"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Add(ImapMessage message)
		{
			throw new InvalidOperationException(strings.MailboxAddImapMessage);
		}

		internal void AppendMessage(ImapMessage message)
		{
			base.Add(message);
		}

		/// <summary>
		/// Adds an encoded message to the mailbox.
		/// </summary>
		/// <param name="encodedMessage">Encoded message contents.</param>
		/// <param name="flags">Initial flags for the message.</param>
		/// <param name="date">Initial date for the message.</param>

		public void Add(Stream encodedMessage, ImapFlags flags, DateTime date)
		{
			AppendCommand appendCommand = new AppendCommand(encodedMessage, this, flags, date);
			appendCommand.Execute();
		}

		/// <summary>
		/// Adds a message to the mailbox.
		/// </summary>
		/// <param name="message">Message to add to the mailbox.</param>

		public void Add(MailMessage message)
		{
			AppendCommand appendCommand = new AppendCommand(message, this);
			appendCommand.Execute();
		}

		/// <summary>
		/// Permenantly deletes all messages in the mailbox.
		/// </summary>

		public void Clear()
		{
			ExpungeCommand expungeCommand = new ExpungeCommand(this, true);
			expungeCommand.Execute();
		}

		/// <summary>
		/// Get the first message that has not already been read.
		/// </summary>
		/// <value>An <see cref="ImapMessage" /> that has not already been seen.</value>

		public ImapMessage FirstUnseen
		{
			get
			{
				if (firstUnseenPosition == 0)
					return null;
				else
					return this[firstUnseenPosition - 1];
			}
		}

		/// <summary>
		/// The delimiter-deliminted fully qualified IMAP name of the mailbox.
		/// </summary>

		public string FullName
		{
			get
			{
				return fullName;
			}
			set
			{
				RenameCommand renameCommand = new RenameCommand(this, value);
				renameCommand.Execute();
			}
		}

		/// <summary>
		/// Forces the loading of all messages in the mailbox.
		/// </summary>

		public ImapMessage[] Get()
		{
			FetchCommand fetchCommand = new FetchCommand(this);
			fetchCommand.Execute();

			return this.ToArray();
		}

		/// <summary>
		/// Forces the loading of the requested messages in the mailbox.
		/// </summary>
		/// <param name="messages">An array of messages to be populated with the results of the fetch operation.</param>
		/// <param name="sections">Flags to control what portions of the messages are retrieved.</param>

		public ImapMessage[] Get(ImapMessage[] messages, ImapMessageInfo sections)
		{
			FetchCommand fetchCommand = new FetchCommand(messages, this, sections);
			fetchCommand.Execute();

			return messages;
		}

		/// <summary>
		/// Forces the loading of a range of messages in the mailbox. 
		/// </summary>
		/// <param name="startIndex">Zero-based index from which to start loading messages.</param>
		/// <param name="length">Number of messages to retrieve.</param>
		/// <param name="sections">Flags to control what portions of the messages are retrieved.</param>

		public ImapMessage[] Get(int startIndex, int length, ImapMessageInfo sections)
		{
			FetchCommand fetchCommand = new FetchCommand(this[startIndex], this[startIndex + length - 1], sections);
			ImapResponse response = (ImapResponse)fetchCommand.Execute();
			ImapMessage[] messages = new ImapMessage[length];

			if (response.Status == ImapStatus.Ok)
			{
				for(int i = 0; i < length; i++)
				{
					messages[i] = this[i + startIndex];
				}
				return messages;
			}
			else
			{
				return new ImapMessage[0];
			}
		}

		/// <summary>
		/// The IMAP session.
		/// </summary>

		public Imap Imap
		{
			get;
			internal set;
		}

		/// <summary>
		/// The individual name assigned to the mailbox.
		/// </summary>

		public string Name
		{
			get
			{
				int idx = fullName.LastIndexOf(this.Imap.Delimiter);
				if (idx == -1)
				{
					return fullName;
				}
				else
				{
					return fullName.Substring(idx + 1);
				}
			}
			set
			{
				string mailboxName = "";
				if (m_parent != null)
				{
					mailboxName = m_parent.fullName + this.Imap.Delimiter + value;
				}
				else mailboxName = value;

				RenameCommand renameCommand = new RenameCommand(this, mailboxName);
				renameCommand.Execute();
			}
		}

		/// <summary>
		/// The parent mailbox or <see langword="null"/> if this mailbox is a top-level mailbox.
		/// </summary>

		public Mailbox Parent
		{
			get
			{
				return m_parent;
			}
		}

		/// <summary>
		/// True if this mailbox is opened for read-only access.
		/// </summary>

		public bool ReadOnly
		{
			get
			{
				return !this.writable;
			}
		}

		/// <summary>
		/// The number of messages that have recently arrived to the mailbox.
		/// </summary>

		public int Recent
		{
			get
			{
				return recentCount;
			}
		}

		/// <summary>
		/// Doesn't work as expected. Use the Clear(), Remove(FromIndex), Remove(FromIndex, Count), or <see cref="ImapMessage.Delete()">ImapMessage.Delete()</see> methods instead.
		/// </summary>
		/// <param name="message"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Remove(ImapMessage message)
		{
			throw new InvalidOperationException(strings.MailboxRemove);
		}

		/// <summary>
		/// Doesn't work as expected. Use the Clear(), Remove(FromIndex), Remove(FromIndex, Count), or <see cref="ImapMessage.Delete()">ImapMessage.Delete()</see> methods instead.
		/// </summary>
		/// <param name="index"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void RemoveAt(int index)
		{
			throw new InvalidOperationException(strings.MailboxRemoveAt);
		}

		internal ImapMessage TakeMessageAt(int index)
		{
			ImapMessage message = this[index];
			message.Id = 0;
			base.RemoveAt(index);

			for (int i = index; i < this.Count; i++)
				this[i].Id = i + 1;

			return message;
		}

		/// <summary>
		/// True if the mailbox can hold messages.
		/// </summary>

		public bool Selectable
		{
			get
			{
				return !this.notSelectable;
			}
		}

		/// <summary>
		/// True if this mailbox may have sub-levels of hierarchy.
		/// </summary>

		public bool SublevelsAllowed
		{
			get
			{
				return !this.noSublevels;
			}
		}

		/// <summary>
		/// True if the server believes that the mailbox was created or newly added since
		/// the last time the mailbox was checked.
		/// </summary>

		public bool Marked
		{
			get
			{
				return this.marked;
			}
		}

		/// <summary>
		/// A user-defined tag object to hold extra information about the mailbox.
		/// </summary>

		public object Tag
		{
			get;
			set;
		}

		/// <summary>
		/// The collection of mailboxes that are children of this one.
		/// </summary>

		public MailboxCollection Mailboxes
		{
			get;
			private set;
		}

		/// <summary>
		/// Subscribes the user to the mailbox.
		/// </summary>

		public ImapResponse Subscribe()
		{
			SubscribeCommand subscribeCommand = new SubscribeCommand(this);

			return (ImapResponse) subscribeCommand.Execute();
		}

		/// <summary>
		/// Permanently removes the messages in the mailbox that have the <see cref="ImapFlags.Deleted" /> flag set.
		/// </summary>
		/// <returns>An array of <see cref="ImapResponse" /> objects returned by the operation.</returns>

		public ImapResponse[] Purge()
		{
			ExpungeCommand expungeCommand = new ExpungeCommand(this, false);
			return (ImapResponse[]) expungeCommand.Execute();
		}

		/// <summary>
		/// Unsubscribes the user from the mailbox.
		/// </summary>

		public ImapResponse Unsubscribe()
		{
			UnsubscribeCommand unsubscribeCommand = new UnsubscribeCommand(this);

			return (ImapResponse) unsubscribeCommand.Execute();
		}

		internal bool ContainsUIDs
		{
			get
			{
				if (this.Count == 0)
					return false;
				foreach (ImapMessage message in this)
				{
					if (message.Uid.Length == 0)
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Updates the flags for the specified messages.
		/// </summary>
		/// <param name="messages">An array of messages to update.</param>
		/// <param name="set">True if the flags are to be added to those already set for the message; otherwise, false.</param>
		/// <param name="flags">A bitwise combination of values specifying the flags to change for each message. THESE VALUES ARE CASE SENSITIVE!</param>
		/// <returns>An <see cref="ImapResponse" /> object that contains the status of the operation.</returns>

		public ImapResponse Update(ImapMessage[] messages, bool set, ImapFlags flags)
		{
			StoreCommand storeCommand = new StoreCommand(messages, this, set, flags);

			return (ImapResponse) storeCommand.Execute();
		}

		/// <summary>
		/// Updates the flags for the specified messages.
		/// </summary>
		/// <param name="startIndex">The index from which to start updating flags.</param>
		/// <param name="length">The number of messages whose flags will be updated.</param>
		/// <param name="set">True if the flags are to be added to those already set for the message; otherwise, false.</param>
		/// <param name="flags">A bitwise combination of values specifying the flags to change for each message. THESE VALUES ARE CASE SENSITIVE!</param>
		/// <returns>An <see cref="ImapResponse" /> object that contains the status of the operation.</returns>

		public ImapResponse Update(int startIndex, int length, bool set, ImapFlags flags)
		{
			StoreCommand storeCommand = new StoreCommand(this[startIndex], this[startIndex + length - 1], set, flags);

			return (ImapResponse) storeCommand.Execute();
		}

		/// <summary>
		/// Copies the specified messages to the destination mailbox.
		/// </summary>
		/// <param name="messages">The IMAP messages that are to be copied.</param>
		/// <param name="destination">The destination mailbox.</param>
		/// <returns>An <see cref="ImapResponse" /> object that contains the status of the operation.</returns>

		public ImapResponse Copy(ImapMessage[] messages, Mailbox destination)
		{
			CopyCommand copyCommand = new CopyCommand(messages, this, destination);

			return (ImapResponse) copyCommand.Execute();
		}

		/// <summary>
		/// Copies a set of sequentially arranged messages to the destination mailbox.
		/// </summary>
		/// <param name="first">The first message in the set.</param>
		/// <param name="last">The last message in the set.</param>
		/// <param name="destination">The destination mailbox.</param>
		/// <returns>An <see cref="ImapResponse" /> object that contains the status of the operation.</returns>

		public ImapResponse Copy(ImapMessage first, ImapMessage last, Mailbox destination)
		{
			CopyCommand copyCommand = new CopyCommand(first, last, destination);

			return (ImapResponse) copyCommand.Execute();
		}

		/// <summary>
		/// Searches the mailbox for messages that match the given searching criteria.
		/// </summary>
		/// <param name="criteria">The criteria by which to search.</param>
		/// <returns>An array of IMAP messages that form the result set of the search.</returns>

		public ImapMessage[] Search(ImapSearchParameter[] criteria)
		{
			SearchCommand searchCommand = new SearchCommand(this, criteria);

			return (ImapMessage[]) searchCommand.Execute();
		}

		internal void CreateMessages(int count)
		{
			base.Clear();

			for (int i = 1; i <= count; i++)
			{
				ImapMessage message = new ImapMessage(this);
				message.Id = i;
				AppendMessage(message);
			}
		}

		internal bool SharesRootWith(string fullName)
		{
			// Find the first delimiter in the given name
			int idx = fullName.IndexOf(this.Imap.Delimiter);

			if (idx == -1)
				return false;

			string parentName = fullName.Substring(0, idx);

			// Find the first delimiter in this mailbox's name
			idx = this.fullName.IndexOf(this.Imap.Delimiter);

			string subname = idx == -1 ? this.fullName : this.fullName.Substring(0, idx);

			if (parentName == subname)
				return true;

			return false;
		}
	}
#pragma warning restore 1591

	/// <summary>
	/// Represents a collection of mailboxes.
	/// </summary>

	public class MailboxCollection : List<Mailbox>
	{
		internal Mailbox owner;
		internal Imap imapSession;

		internal MailboxCollection(Imap imap)
		{
			imapSession = imap;
		}

		internal MailboxCollection(Mailbox parent)
		{
			imapSession = parent.Imap;
			owner = parent;
		}

		/// <summary>
		/// Create a new mailbox and add it to the collection.
		/// </summary>
		/// <param name="name">Name of the new mailbox.</param>
		/// <returns>A Mailbox object representing the newly created mailbox.</returns>

		public Mailbox Add(string name)
		{
			string mailboxName = "";
			if (owner != null)
			{
				mailboxName += owner.fullName + imapSession.Delimiter;
			}

			mailboxName += name;

			CreateCommand createCommand = new CreateCommand(mailboxName, owner, imapSession);

			return (Mailbox) createCommand.Execute();
		}

		/// <summary>
		/// Returns a reference to the mailbox with the specified name.
		/// </summary>
		/// <param name="name">The name of the mailbox to find.</param>
		/// <returns>A Mailbox object with the given name, or null if there is no such mailbox.</returns>

		public Mailbox this[string name]
		{
			get
			{
				Mailbox match;
				foreach (Mailbox mailbox in this)
				{
					if (mailbox.fullName == name)
					{
						match = mailbox;
						return match;
					}
					else
					{
						if (owner != null)
						{
							string parentedName = owner.fullName + imapSession.Delimiter + name;
							if (mailbox.fullName == parentedName)
							{
								match = mailbox;
								return match;
							}
						}
					}
				}

				List<Mailbox> mbc = this;
				return FindRecursive(name, ref mbc);
			}
		}

		internal Mailbox FindRecursive(string name, ref List<Mailbox> mailboxes)
		{
			string[] parts = name.Split(new char[] { imapSession.Delimiter }, 2);
			if (parts.Length > 1)
			{
				Mailbox parent = mailboxes.Find(delegate(Mailbox m)
				{
					return m.Name.Equals(parts[0]);
				});
				if (parent == null || parent.Mailboxes.Count == 0)
					return null;

				List<Mailbox> mbc = parent.Mailboxes;
				return FindRecursive(parts[1], ref mbc);
			}
			else
			{
				return mailboxes.Find(delegate(Mailbox m)
				{
					return m.Name.Equals(name);
				});
			}
		}

		/// <summary>
		/// Updates the state of the mailboxes and message in the collection.
		/// </summary>

		public void Refresh()
		{
			if (owner != null)
			{
				if (owner.autoRefresh == true)
				{
					ListCommand listCommand = new ListCommand(owner);
					listCommand.Execute();
				}
			}
			else
			{
				ListCommand listCommand = new ListCommand(imapSession, true);
				listCommand.Execute();
			}
		}

		/// <summary>
		/// Deletes the mailbox from the IMAP4 server and removes its associated mailbox from the collection.
		/// </summary>
		/// <param name="value">The mailbox to delete.</param>

		public void Remove(Mailbox value)
		{
			DeleteCommand deleteCommand = new DeleteCommand(value, this);

			deleteCommand.Execute();
		}

		internal void RemoveFromList(Mailbox mailbox)
		{
			base.Remove(mailbox);

			this.Sort();
		}

		/// <summary>
		/// Doesn't work as expected. Use Add instead.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new void Insert(int index, Mailbox item)
		{
			throw new InvalidOperationException(strings.UseAdd);
		}
	}
}
