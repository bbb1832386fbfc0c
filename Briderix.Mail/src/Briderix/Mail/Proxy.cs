/*
 * Holds the settings for an optional proxy server, shown in the designer as an expandable
 * property. The constructor sets the same values that the DefaultValue attributes declare, so a
 * new instance matches the designer defaults.
 */
using System;
using System.ComponentModel;
using System.Net;

namespace Briderix.Mail
{
    [System.Serializable()] 
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Proxy
    {
        public Proxy()
        {
            this.Type = ProxyType.None;
            // Both credentials start as empty strings rather than null.
            this.Password = this.Username = string.Empty;
            this.RemoteEndPoint = new IPEndPoint();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("IPEndPoint of the server proxy to connect to.")]
        public IPEndPoint RemoteEndPoint { get; set; }

        [DefaultValue("")]
        [Description("The password to send to the server proxy. Not used for Socks4.")]
        public string Password { get; set; }

        [DefaultValue(ProxyType.None)]
        [Description("The type of server proxy desired.")]
        public ProxyType Type { get; set; }

        [DefaultValue("")]
        [Description("The username to send to the server proxy.")]
        public string Username { get; set; }
    }
}
