using System;
using System.ComponentModel;

namespace Briderix.Mail
{
    /// <summary>
	/// Use this object to specify the SSL/TLS settings used with a mail server.
	/// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class MailSecurity : ClientSecurity
	{
        /// <summary>
        /// Read and written only through the Encrypt property, which stores any value without
        /// validation.
        /// </summary>
        private Encrypt m_encrypt;

		/// <summary>
		/// This gets or sets the encrypt method to use with the mail server.
		/// </summary>
        /// <value>The encrypt method to use when communicating with the server.</value>
        [DefaultValue(Encrypt.None)]
        public Encrypt Encrypt
		{
			get { return this.m_encrypt; }
			set { this.m_encrypt = value; }
		}
	}
}
