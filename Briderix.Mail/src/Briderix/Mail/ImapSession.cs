using System;
using System.ComponentModel;

namespace Briderix.Mail
{
	/// <summary>
	/// Use this object to communicate with an IMAP server to access its messages and mailbox(es).
	/// </summary>

    [Serializable]
	public class ImapSession : MailSession, ICloneable
	{
		/// <summary>
		/// Create an instance of the class.
		/// </summary>

		public ImapSession()
		{
			// Both defaults must stay in step with the DefaultValue(true) attributes below, or
			// designers and serializers will treat the defaults as user changes.
			this.AutoUtf8 = true;
			this.PopulateMailboxTree = true;
		}

        /// <summary>
        /// Gets or sets a value to indicate whether UTF8 encoding should be used in quoted-strings if supported by the server.
        /// </summary>
        [Description("Gets or sets a value to indicate whether UTF8 encoding should be used in quoted-strings if supported by the server.")]
        [DefaultValue(true)]
        public bool AutoUtf8 { get; set; }
        /// <summary>
        /// Gets or sets a value to indicate whether the nested mailbox hierarchy will be initialized.
        /// </summary>
        [Description("Gets or sets a value to indicate whether the nested mailbox hierarchy will be initialized.")]
        [DefaultValue(true)]
        public bool PopulateMailboxTree { get; set; }
	}
}
