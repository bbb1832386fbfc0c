using System;
using System.ComponentModel;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace Briderix.Mail
{
    /// <summary>
    /// Standard options for secure Sockets.
    /// </summary>
    [Serializable]
    public class Security
    {
        /// <summary>
        /// Gets or sets a System.Net.Security.RemoteCertificateValidationCallback used 
        /// to validate the server certificate.
        /// </summary>
        [NonSerialized]
        public RemoteCertificateValidationCallback ValidationCallback;

        /// <summary>
        /// Initializes a new instance of the Security class.
        /// </summary>
        public Security()
        {
            Protocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
            CheckCertificateRevocation = false;
        }

        /// <summary>
        /// Gets or sets a Boolean value that specifies whether the certificate is checked
        /// against the certificate authority revocation list.
        /// </summary>
        [DefaultValue(false)]
        [Description("Indicates whether the certificate revocation list is checked during authentication.")]
        public bool CheckCertificateRevocation { get; set; }

        /// <summary>
        /// Gets or sets a System.Security.Authentication.SslProtocols value that represents
        /// the protocol used for authentication.
        /// </summary>
        [Description("Gets or sets the SSL/TLS Protocols available for authentication.")]
        [DefaultValue(SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12)]
        public SslProtocols Protocols { get; set; }
    }

    /// <summary>
    /// Client options for secure Sockets.
    /// </summary>
    [Serializable]
    public class ClientSecurity : Security
    {
        /// <summary>
        /// Gets or sets a System.Net.Security.LocalCertificateSelectionCallback delegate
        /// responsible for selecting the certificate used for authentication.
        /// </summary>
        [NonSerialized]
        public LocalCertificateSelectionCallback SelectionCallback;

        /// <summary>
        /// Initializes a new instance of the ClientSecurity class.
        /// </summary>
        public ClientSecurity()
        {
            TargetHost = String.Empty;
            Certificates = new X509CertificateCollection();
        }

        /// <summary>
        /// Gets or sets the X509CertificateCollection containing the client certificates.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public X509CertificateCollection Certificates { get; set; }

        /// <summary>
        /// Gets or sets the name of the server that shares this SslStream.
        /// </summary>
        [DefaultValue("")]
        [Description("Gets or sets the remote host to be authenticated.")]
        public string TargetHost { get; set; }
    }
}
