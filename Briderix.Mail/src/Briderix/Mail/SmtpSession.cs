using System;
using System.ComponentModel;

namespace Briderix.Mail
{
	/// <summary>
	/// Use this object to communicate with an SMTP (sending) server to send an SMTP formatted email message.
	/// </summary>
	[Serializable]
	public class SmtpSession : MailSession, ICloneable
	{
		/// <summary>
		/// Create an instance of the class.
		/// </summary>
		
		public SmtpSession()
		{
			// Default to the IANA approved service port.
			this.UseSubmissionPort = true;
			// Default BDAT chunk of 64 KiB. Keep it equal to the DefaultValue(65536) attribute.
			this.ChunkSize = 65536;
			// These defaults must match their DefaultValue(true) attributes so designers treat
			// untouched values as defaults.
			this.AutoPipeline = true;
			this.AutoSize = true;
		}

		/// <summary>
		/// Used command pipelining if the server supports it.
		/// </summary>
        [Description("Used command pipelining if the server supports it.")]
		[Category("Behavior")]
        [DefaultValue(true)]
		public bool AutoPipeline
		{ get; set; }

		/// <summary>
		/// Announces the message size before sending.
		/// </summary>
        [Description("Announces the message size before sending.")]
		[Category("Behavior")]
        [DefaultValue(true)]
		public bool AutoSize
		{ get; set; }

		/// <summary>
		/// Gets or sets a value to indicate whether the SMTP server uses the SMTP submission port (587) or traditional SMTP server port (25).
		/// </summary>
        [DefaultValue(true)]
        [Description("Gets or sets a value to indicate whether the SMTP server uses the SMTP submission port (587) or traditional SMTP server port (25).")]
		public bool UseSubmissionPort
		{ get; set; }

		/// <summary>
		/// The size of each BDAT chunk.
		/// </summary>
        [DefaultValue(65536)]
        [Category("Behavior")]
        [Description("The size of each BDAT chunk.")]
		public int ChunkSize
		{ 
            // No range check is made, so zero or negative sizes are stored as given.
            get; 
            set; 
        }
	}
}
