using System;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Security.Permissions;

namespace Briderix.Mail
{
    /// <summary>
    /// Represents a network endpoint as an IP address and a port number.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class IPEndPoint : System.Net.IPEndPoint
    {
        /// <summary>
        /// Specifies a number that indicates a range of ports available for binding.
        /// </summary>
        public int Range;
        /// <summary>
        /// Gets or sets the host name or address used to create this IPEndPoint.
        /// </summary>
        private string _hostNameOrAddress = String.Empty;

        /// <summary>
        /// Initializes a new instance of the IPEndPoint class.
        /// </summary>
        public IPEndPoint() : base(IPAddress.Any, 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the IPEndPoint class.
        /// </summary>
        public IPEndPoint(AddressFamily addressFamily) : base(addressFamily == AddressFamily.InterNetwork ? IPAddress.Any : IPAddress.IPv6Any, 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the IPEndPoint class.
        /// </summary>
        public IPEndPoint(IPAddress address, int port) : base(address, port)
        {
        }

        /// <summary>
        /// Initializes a new instance of the IPEndPoint class.
        /// </summary>
        public IPEndPoint(IPAddress address, int port, int range) : base(address, port)
        {
            // Range counts the extra ports after Port that BindWithinRange may try; 0 means only
            // Port itself.
            Range = range;
        }

        /// <summary>
        /// Initializes a new instance of the IPEndPoint class using the specified
        /// host name or IP address.
        /// </summary>
        /// <param name="hostNameOrAddress">Host name or address.</param>
        public IPEndPoint(string hostNameOrAddress) : base(GetAddress(hostNameOrAddress, AddressFamily.InterNetwork), 0)
        {
            // The caller's text is kept rather than the resolved address so HostNameOrAddress and
            // HostNameOrAddressColonPort echo it. This constructor and the next one accept only
            // IPv4 results from DNS.
            _hostNameOrAddress = hostNameOrAddress;
        }

        /// <summary>
        /// Initializes a new instance of the IPEndPoint class using the specified
        /// host name or IP address and the specified port.
        /// </summary>
        /// <param name="hostNameOrAddress">Host name or address.</param>
        /// <param name="port">Listen on this port.</param>
        public IPEndPoint(string hostNameOrAddress, int port) : base(GetAddress(hostNameOrAddress, AddressFamily.InterNetwork), port)
        {
            _hostNameOrAddress = hostNameOrAddress;
        }

        /// <summary>
        /// Initializes a new instance of the IPEndPoint class using the specified
        /// host name or IP address, address family and the specified port.
        /// </summary>
        /// <param name="hostNameOrAddress">Host name or address.</param>
        /// <param name="addressFamily">AddressFamily of the listener.</param>
        /// <param name="port">Listen on this port.</param>
        public IPEndPoint(string hostNameOrAddress, AddressFamily addressFamily, int port) : base(GetAddress(hostNameOrAddress, addressFamily), port)
        {
            _hostNameOrAddress = hostNameOrAddress;
        }

        /// <summary>
        /// Initializes a new instance of the IPEndPoint class using the specified
        /// host name or IP address, address family and the specified port.
        /// </summary>
        /// <param name="hostNameOrAddress">Host name or address.</param>
        /// <param name="addressFamily">AddressFamily of the listener.</param>
        /// <param name="port">Listen on this port.</param>
        /// <param name="range">Specifies a number that indicates a range of ports available for binding.</param>
        public IPEndPoint(string hostNameOrAddress, AddressFamily addressFamily, int port, int range) : base(GetAddress(hostNameOrAddress, addressFamily), port)
        {
            _hostNameOrAddress = hostNameOrAddress;
            Range = range;
        }

        /// <summary>
        /// Initializes a new instance of the IPEndPoint class using the specified
        /// host name or IP address and the specified port.
        /// </summary>
        /// <param name="hostNameOrAddress">Host name or address.</param>
        /// <param name="address">IP address.</param>
        /// <param name="port">Listen on this port.</param>
        /// <param name="range">Specifies a number that indicates a range of ports available for binding.</param>
        public IPEndPoint(string hostNameOrAddress, string address, int port, int range) : base(IPAddress.Parse(address), port)
        {
            // The address is parsed directly with no DNS lookup, so hostNameOrAddress is stored as
            // a label and is not checked against address.
            _hostNameOrAddress = hostNameOrAddress;
            Range = range;
        }

        /// <summary>
        /// Gets or sets the string value that was resolved to create this IPEndPoint.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Description("The string value that was resolved to create this IPEndPoint.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HostNameOrAddress
        {
            get
            {
                return _hostNameOrAddress;
            }
            set
            {
                // Resolving before storing means a failed lookup throws and leaves both the
                // address and the stored text unchanged; the current address family is kept, so an
                // IPv6 endpoint resolves to IPv6 again.
                Address = GetAddress(value, AddressFamily);

                _hostNameOrAddress = value;
            }
        }

        /// <summary>
        /// Gets HostNameOrAddress plus ':port' appended.
        /// </summary>
        [Description("The host name or address used to create this IPEndPoint with ':port' appended.")]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HostNameOrAddressColonPort
        {
            get
            {
                // A colon marks an IPv6 literal, which is wrapped in square brackets so the port
                // separator stays unambiguous, e.g. "::1" with port 143 gives "[::1]:143";
                // brackets already present are not added again.
                if (_hostNameOrAddress.Contains(":"))
                {
                    _hostNameOrAddress.Trim();
                    StringBuilder sb = new StringBuilder();

                    if (!_hostNameOrAddress.StartsWith("[", false, CultureInfo.InvariantCulture))
                    {
                        sb.AppendFormat(CultureInfo.InvariantCulture, "{0}", "[");
                    }
                    sb.AppendFormat(CultureInfo.InvariantCulture, "{0}", _hostNameOrAddress);
                    if (!_hostNameOrAddress.EndsWith("]", false, CultureInfo.InvariantCulture))
                    {
                        sb.AppendFormat(CultureInfo.InvariantCulture, "{0}", "]");
                    }

                    return sb.ToString() + ":" + Port.ToString(CultureInfo.InvariantCulture);
                }
                // Host names and IPv4 text pass through unchanged, e.g. "localhost" with port 25
                // gives "localhost:25".
                return _hostNameOrAddress + ":" + Port.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the port number of the endpoint.
        /// </summary>
        [DefaultValue(0)]
        [Description("Gets or sets the port number of the endpoint.")]
        [RefreshProperties(RefreshProperties.All)]
        public new int Port
        {
            get
            {
                return base.Port;
            }
            set
            {
                base.Port = value;
            }
        }

        /// <summary>
        /// Gets or sets the address of the endpoint.
        /// </summary>
        [Description("Gets the address of the endpoint.")]
        public new IPAddress Address
        {
            get
            {
                return base.Address;
            }
            set
            {
                base.Address = value;
            }
        }

        /// <summary>
        /// Determines whether this IP endpoint identifies a valid endpoint.
        /// </summary>
        /// <returns>true if the endpoint can identify an endpoint; otherwise false.</returns>
        private bool IsEndPointValidEndPoint()
        {
            // Zero as a long is the IPv4 any address, 0.0.0.0.
            return !Address.Equals(new IPAddress(0));
        }

        /// <summary>
        /// Binds this end point to a specific socket, or a port range.
        /// </summary>
        /// <param name="s">Socket.</param>
        internal void BindWithinRange(Socket s)
        {
            try
            {
                // Assert can throw where code access security is unavailable or denied; the
                // failure is ignored and the bind is attempted anyway.
                new SocketPermission(PermissionState.Unrestricted).Assert();
            }
            catch
            {
                ;
            }

            // Tries Port through Port + Range inclusive and stops at the first successful bind,
            // e.g. Port 5000 and Range 3 tries 5000, 5001, 5002 and 5003. With a negative Range
            // the loop body never runs and nothing is bound.
            for (Int32 a = Port + Range, p = Port; p <= a; p++)
            {
                try
                {
                    s.Bind(new IPEndPoint(Address, p));
                    break;
                }
                catch (Exception)
                {
                    // Failures before the last port are swallowed so the next port is tried; only
                    // the exception from the last port reaches the caller.
                    if (p == a)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Converts a string host name or address into an System.Net.IPAddress instance.
        /// </summary>
        /// <param name="hostNameOrAddress">String host name or address.</param>
        /// <param name="addressFamily">AddressFamily of the listener.</param>
        /// <returns>IPAddress instance.</returns>
        private static IPAddress GetAddress(string hostNameOrAddress, AddressFamily addressFamily)
        {
            IPAddress ipAddress;

            // A literal address is returned as parsed, whatever addressFamily asks for.
            if (IPAddress.TryParse(hostNameOrAddress, out ipAddress))
            {
                return ipAddress;
            }

            if (!String.IsNullOrEmpty(hostNameOrAddress))
            {
                // Internationalized names are turned into their ASCII form before the DNS lookup;
                // null or empty input skips the conversion and goes to Dns unchanged.
                hostNameOrAddress = new IdnMapping().GetAscii(hostNameOrAddress);
            }

            IPAddress[] hostAddresses = Dns.GetHostAddresses(hostNameOrAddress);

            // The first record of the requested family wins, in the order DNS returned them.
            foreach (IPAddress record in hostAddresses)
            {
                if (record.AddressFamily == addressFamily)
                {
                    return record;
                }
            }

            // 11001 is the Winsock "host not found" code. It is thrown when no record of the
            // requested family exists, even if records of the other family do.
            throw new SocketException(11001);
        }
    }
}
