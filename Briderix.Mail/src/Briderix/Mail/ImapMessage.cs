/*
 * Client-side view of one message in a mailbox, holding its flags, date and fetched info. Each
 * operation builds a command object for this message and executes it. The flag properties start
 * false and Info starts empty until a fetch or a store fills them. Every fetch path first rejects
 * a message whose Id is zero, treating it as expunged, so a live message must keep a nonzero Id.
 */
using System;
using System.IO;

namespace Briderix.Mail
{
	public class ImapMessage : MessageBase
	{
		public bool Answered
		{
			get;
			internal set;
		}

		public DateTime Date
		{
			get;
			internal set;
		}

		public bool Deleted
		{
			get;
			internal set;
		}

		public bool Draft
		{
			get;
			internal set;
		}

		public bool Flagged
		{
			get;
			internal set;
		}

		public ImapMessageInfo Info
		{
			get;
			internal set;
		}

		public Mailbox Mailbox
		{
			get;
			internal set;
		}

		public bool Recent
		{
			get;
			internal set;
		}

		public bool Seen
		{
			get;
			internal set;
		}

		internal ImapMessage(Mailbox mailbox)
		{
			Mailbox = mailbox;
			Info = ImapMessageInfo.Empty;
			Answered = false;
			Flagged = false;
			Draft = false;
			Recent = false;
			Seen = false;
			Deleted = false;
		}

		/// <summary>
		/// Passes set and flags to a store command and returns its result cast with as, which
		/// yields null if that result is not an ImapResponse.
		/// </summary>
		public ImapResponse Update(bool set, ImapFlags flags)
		{
			ImapCommands.StoreCommand storeCommand = new ImapCommands.StoreCommand(this, set, flags);
			return storeCommand.Execute() as ImapResponse;
		}

		public void CopyTo(Mailbox destination)
		{
			ImapCommands.CopyCommand copyCommand = new ImapCommands.CopyCommand(this, destination);
			copyCommand.Execute();
		}

		public void Get()
		{
			if (base.Id == 0)
			{
				throw new ProtocolException(strings.MessageExpunged);
			}
			ImapCommands.FetchCommand fetchCommand = new ImapCommands.FetchCommand(this);
			fetchCommand.Execute();
		}

		public void Get(ImapMessageInfo sections)
		{
			if (base.Id == 0)
			{
				throw new ProtocolException(strings.MessageExpunged);
			}
			ImapCommands.FetchCommand fetchCommand = new ImapCommands.FetchCommand(this, sections);
			fetchCommand.Execute();
		}

		public void Get(Stream destination, ImapMessageInfo sections)
		{
			if (base.Id == 0)
			{
				throw new ProtocolException(strings.MessageExpunged);
			}
			ImapCommands.FetchCommand fetchCommand = new ImapCommands.FetchCommand(this, sections);
			fetchCommand.TargetStream = destination;
			fetchCommand.Execute();
		}

		/// <summary>
		/// The fetch runs to completion before the part's encoding stream is taken, so the stream
		/// is requested only after the command has returned.
		/// </summary>
		public Stream GetPart(Part part, bool peek)
		{
			if (base.Id == 0)
			{
				throw new ProtocolException(strings.MessageExpunged);
			}
			ImapCommands.FetchCommand fetchCommand = new ImapCommands.FetchCommand(this, part, peek);
			fetchCommand.Execute();
			return part.GetEncodingStream();
		}
	}
}
