/*
 * Login command whose text after the tag is the Arguments string. Its execution goes entirely to
 * ImapAuthenticator instead of the base sequence.
 */
using Briderix.Mail;

namespace ImapCommands
{
	internal class LoginCommand : ImapCommand
	{
		internal string Arguments;

		public LoginCommand(Imap imap) : base("LOGIN", imap)
		{
		}

		protected override string InternalToString()
		{
			return Arguments;
		}

		public override object InternalExecute()
		{
			return ImapAuthenticator.Authenticate(this);
		}

		internal override void Prepare()
		{
		}
	}
}
