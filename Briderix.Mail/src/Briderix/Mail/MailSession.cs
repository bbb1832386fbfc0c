/*
 * MailSession holds the connection settings shared by mail sessions: the authentication choice,
 * the I/O buffer size and a MailSecurity object that takes the place of the base class's security
 * setting. The constructor installs the defaults, and Clone builds a new session of the same
 * concrete kind (SmtpSession, ImapSession or plain MailSession) by copying each setting into fresh
 * objects. Clone reads LocalEndPoint, Proxy, Proxy.RemoteEndPoint and Security.Certificates
 * directly, so each of them must be non-null when Clone is called.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;


namespace Briderix.Mail
{
	/// <summary>
	/// Use this object to specify the settings used to communicate with a mail server.
	/// </summary>
	[Serializable]
	public class MailSession : AuthenticatedSession, ICloneable
	{
		/// <summary>
		/// Create an instance of the class
		/// </summary>
		
		public MailSession()
		{
            // Security has to be assigned before Protocols is set below, because that line reaches
            // the object back through the Security property.
            this.Security = new MailSecurity();
			// 8192 matches the DefaultValue attribute on BlockSize, so designers treat a fresh
			// session as unchanged.
			this.BlockSize = 8192;
            // SslProtocols is a flags enum, so this one value enables TLS 1.0, 1.1 and 1.2
            // together.
            this.Security.Protocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
			this.Authentication = Authentication.Auto;
		}

		/// <summary>
		/// Authentication technique to use.
		/// </summary>
		[DefaultValue(Authentication.Auto)]
		[Category("Authentication")]
		[Description("Authentication technique to use.")]
		public Authentication Authentication
		{ get; set; }

        /// <summary>
	    /// Gets or sets the buffer size used during file and socket I/O.
	    /// </summary>
        [DefaultValue(8192)]
        [Category("Data")]
        [Description("Gets or sets the buffer size used during file and socket I/O.")]
		public int BlockSize
		{ get; set; }

        /// <summary>
		/// Specifies the privacy parameters to use with the mail server.
		/// </summary>
        [Category("Authentication")]
        [Description("Specifies the privacy parameters to use with the mail server.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        new public MailSecurity Security
        {
            // The "as" cast gives null instead of throwing when the base holds a security object
            // that is not a MailSecurity.
            get { return base.Security as MailSecurity; }
            // The value is stored in the base property, so base-class code and this property
            // always see the same object.
            set { base.Security = value; }
        }

		/// <summary>
		/// Clones this session.
		/// </summary>
		/// <returns>A <see cref="MailSession" /> object that represents a copy of this object.</returns>
		public virtual object Clone()
		{
            // The certificates go into a new collection, so adding to or removing from the clone's
            // list leaves this session's list unchanged; the certificate objects themselves are
            // shared.
            X509CertificateCollection certs = new X509CertificateCollection();
            foreach (X509Certificate cert in this.Security.Certificates)
            {
                certs.Add(cert);
            }

            string localAddress = this.LocalEndPoint.HostNameOrAddress;
            if (this.LocalEndPoint.ToString().StartsWith("0.0.0.0:"))
            {
                localAddress = "0.0.0.0";
            }
            // The subclass checks come before the general case so that the clone keeps its
            // concrete type. This branch also carries over the SMTP-only UseSubmissionPort,
            // AutoPipeline and AutoSize values.
            if (this is SmtpSession)
            {
                // Proxy and Security are rebuilt as new objects with their fields copied, while
                // the selection and validation callbacks are the same delegates as this session's.
                return new SmtpSession()
                {
                    UseSubmissionPort = (this as SmtpSession).UseSubmissionPort,
                    AutoPipeline = (this as SmtpSession).AutoPipeline,
                    AutoSize = (this as SmtpSession).AutoSize,
                    BlockSize = this.BlockSize,

                    Domain = this.Domain,
                    Username = this.Username,
                    ServicePrincipleName = this.ServicePrincipleName,
                    Password = this.Password,
                    Authentication = this.Authentication,
                    LocalEndPoint = new IPEndPoint(localAddress, this.LocalEndPoint.Port),
                    RemoteEndPoint = this.RemoteEndPoint,
                    Proxy = new Proxy()
                        {
                            Password = this.Proxy.Password,
                            RemoteEndPoint = new IPEndPoint(this.Proxy.RemoteEndPoint.HostNameOrAddress, this.Proxy.RemoteEndPoint.Port),
                            Type = this.Proxy.Type,
                            Username = this.Proxy.Username
                        },
                    Security = new MailSecurity()
                        {
                            Encrypt = this.Security.Encrypt,
                            TargetHost = this.Security.TargetHost,
                            CheckCertificateRevocation = this.Security.CheckCertificateRevocation,
                            Certificates = certs,
                            Protocols = this.Security.Protocols,
                            SelectionCallback = this.Security.SelectionCallback,
                            ValidationCallback = this.Security.ValidationCallback
                        }
                };
            }
            // This branch also copies AutoUtf8. Any other ImapSession-only property keeps the
            // value set by the ImapSession constructor.
            if (this is ImapSession)
            {
                return new ImapSession()
                {
                    AutoUtf8 = (this as ImapSession).AutoUtf8,
                    BlockSize = this.BlockSize,

                    Domain = this.Domain,
                    Username = this.Username,
                    ServicePrincipleName = this.ServicePrincipleName,
                    Password = this.Password,
                    Authentication = this.Authentication,
                    LocalEndPoint = new IPEndPoint(localAddress, this.LocalEndPoint.Port),
                    RemoteEndPoint = this.RemoteEndPoint,
                    Proxy = new Proxy()
                    {
                        Password = this.Proxy.Password,
                        RemoteEndPoint = new IPEndPoint(this.Proxy.RemoteEndPoint.HostNameOrAddress, this.Proxy.RemoteEndPoint.Port),
                        Type = this.Proxy.Type,
                        Username = this.Proxy.Username
                    },
                    Security = new MailSecurity()
                    {
                        Encrypt = this.Security.Encrypt,
                        TargetHost = this.Security.TargetHost,
                        CheckCertificateRevocation = this.Security.CheckCertificateRevocation,
                        Certificates = certs,
                        Protocols = this.Security.Protocols,
                        SelectionCallback = this.Security.SelectionCallback,
                        ValidationCallback = this.Security.ValidationCallback
                    }
                };
            }
            else
            {
                // Any other runtime type, including a subclass not tested above, is cloned as a
                // plain MailSession, so subclass-specific settings are lost.
                return new MailSession()
                {
                    BlockSize = this.BlockSize,

                    Domain = this.Domain,
                    Username = this.Username,
                    ServicePrincipleName = this.ServicePrincipleName,
                    Password = this.Password,
                    Authentication = this.Authentication,
                    LocalEndPoint = new IPEndPoint(localAddress, this.LocalEndPoint.Port),
                    RemoteEndPoint = this.RemoteEndPoint,
                    Proxy = new Proxy()
                    {
                        Password = this.Proxy.Password,
                        RemoteEndPoint = new IPEndPoint(this.Proxy.RemoteEndPoint.HostNameOrAddress, this.Proxy.RemoteEndPoint.Port),
                        Type = this.Proxy.Type,
                        Username = this.Proxy.Username
                    },
                    Security = new MailSecurity()
                    {
                        Encrypt = this.Security.Encrypt,
                        TargetHost = this.Security.TargetHost,
                        CheckCertificateRevocation = this.Security.CheckCertificateRevocation,
                        Certificates = certs,
                        Protocols = this.Security.Protocols,
                        SelectionCallback = this.Security.SelectionCallback,
                        ValidationCallback = this.Security.ValidationCallback
                    }
                };
            }
		}
	}
}
