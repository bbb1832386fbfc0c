/*
 * Settings types for connections, each shown in the designer as an expandable property. Session
 * holds the remote and local endpoints. TcpSession adds a proxy, client SSL options and a connect
 * timeout, and AuthenticatedSession adds login credentials. The constructors fill the endpoints,
 * Proxy and Security with new objects.
 */
using System.Net;
using System.Net.Sockets;
using System.ComponentModel;
using System.Threading;
using System;

namespace Briderix.Mail
{
    [System.Serializable()] 
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Session
    {
        public Session()
        {
            this.LocalEndPoint = new IPEndPoint();
            this.RemoteEndPoint = new IPEndPoint();
        }

        public Session(IPEndPoint remoteEP)
        {
            this.RemoteEndPoint = remoteEP;
            // The local endpoint takes the remote endpoint's address family, so both endpoints
            // share a family. A null remoteEP throws NullReferenceException here.
            this.LocalEndPoint = new IPEndPoint(this.RemoteEndPoint.AddressFamily);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("IPEndPoint of the remote server to connect to.")]
        public IPEndPoint RemoteEndPoint { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Local IPEndPoint to bind to.")]
        public IPEndPoint LocalEndPoint { get; set; }
    }

    [System.Serializable()] 
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TcpSession : Session
    {
        public TcpSession() : base()
        {
            // Each constructor creates its own Proxy and ClientSecurity, so sessions share these
            // objects only if a setter assigns one.
            this.Proxy = new Proxy();
            this.Security = new ClientSecurity();

			// Timeout.Infinite is -1, the same value that the DefaultValue attribute on
			// ConnectTimeout declares.
			this.ConnectTimeout = Timeout.Infinite;
        }

        public TcpSession(IPEndPoint remoteEP) : base(remoteEP)
        {
            this.Proxy = new Proxy();
            this.Security = new ClientSecurity();

			this.ConnectTimeout = Timeout.Infinite;
        }

		[Description("Specifies the client-side SSL options.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ClientSecurity Security { get; set; }

        [Category("Design")]
        [Description("Defines the optional server proxy configuration.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Proxy Proxy { get; set; }

		[Description("The connect timeout in milliseconds.")]
		[DefaultValue(Timeout.Infinite)]
		public int ConnectTimeout { get; set; }
    }

    [System.Serializable()] 
    public class AuthenticatedSession : TcpSession
    {
        /// <summary>
        /// There is only a parameterless constructor, so the remote endpoint starts as the base
        /// class default.
        /// </summary>
        public AuthenticatedSession() : base()
        {
            this.Username = string.Empty;
            this.Password = string.Empty;
            this.Domain = string.Empty;
            this.ServicePrincipleName = string.Empty;
        }

        [Description("Gets or sets the domain (used for GSSAPI and NTLM authentication only).")]
        [Category("Authentication")]
        [DefaultValue("")]
        public string Domain { get; set; }

        [Description("Gets or sets the password or OAuth access token used for login.")]
        [Category("Authentication")]
        [DefaultValue("")]
        public string Password { get; set; }

        [Description("Service Principle Name (SPN) (used for GSSAPI and NTLM authentication only).")]
        [Category("Authentication")]
        [DefaultValue("")]
        public string ServicePrincipleName { get; set; }

        [DefaultValue("")]
        [Description("Gets or sets the username used for login.")]
        [Category("Authentication")]
        public string Username { get; set; }

        [DefaultValue("")]
        [Description("Gets or sets the authorization identity used for login with the PLAIN authentication mechanism.")]
        [Category("Authentication")]
        public string AuthorizationIdentity { get; set; }
    }
}
