/*
 * Common state for a mail message: server id, size, uid, the parsed message and a free caller tag.
 * The constructor sets id 0, which ImapMessage treats as expunged.
 */
namespace Briderix.Mail
{
	public abstract class MessageBase
	{
		public int Id
		{
			get;
			internal set;
		}

		public long Size
		{
			get;
			internal set;
		}

		public object Tag
		{
			get;
			set;
		}

		public MailMessage Message
		{
			get;
			set;
		}

		public string Uid
		{
			get;
			internal set;
		}

		internal MessageBase()
		{
			Message = new MailMessage();
			Size = 0L;
			Tag = null;
			Uid = "";
			Id = 0;
		}
	}
}
