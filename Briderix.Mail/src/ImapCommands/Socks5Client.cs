/*
 * Performs the SOCKS5 handshake over a stream already open to a proxy, in up to three exchanges:
 * method selection, an optional user name and password sub-negotiation, and a CONNECT request.
 * Handshake chooses which methods to offer from whether a user name is set, follows the method the
 * proxy picks, and then calls SendConnectRequest. That method encodes the target as IPv4, IPv6 or
 * a host name, reads past the bound address in the reply and maps reply codes to
 * ProtocolException. Each request is written only after the previous reply has been read.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ImapCommands
{
    internal class Socks5Client : ProxyClientBase
    {
        public const int DefaultPort = 1080;

        public Socks5Client(Briderix.Mail.Proxy proxy) : base(proxy)
        {
        }

        internal override void Handshake(Stream stream, Briderix.Mail.IPEndPoint remoteEP, Encoding encoding)
        {
            byte[] bytes;

            // Username/password (method 2) is offered only when a user name is set, so without
            // credentials the proxy can only choose method 0.
            if (ProxyInfo.Username.Length > 0)
            {
                bytes = new byte[4];
                // VER field, SOCKS version is 5
                bytes[0] = 5;
                // NMETHODS field, number of METHODS fields = 2
                bytes[1] = 2;
                // METHODS fields
                // NO AUTHENTICATION REQUIRED
                bytes[2] = 0;
                // USERNAME/PASSWORD
                bytes[3] = 2;
            }
            else
            {
                bytes = new byte[3];
                // VER field, SOCKS version is 5
                bytes[0] = 5;
                // NMETHODS field, number of METHODS fields = 1
                bytes[1] = 1;
                // NO AUTHENTICATION REQUIRED
                bytes[2] = 0;
            }

            stream.Write(bytes, 0, bytes.Length);

            // The reply holds the version and the chosen method: 0 means no authentication, 2
            // means username/password, and any other value is handled by the final branches.
            bytes = new byte[2];
            ReadFully(stream, bytes);

            if (bytes[1] == 0)
            {
                SendConnectRequest(stream, remoteEP, encoding);
                return;
            }
            else if (bytes[1] == 2)
            {
                // The sub-negotiation is version 1, a length byte and the user name, then a length
                // byte and the password; user "ab" and password "xyz" give 1, 2, a, b, 3, x, y, z
                // in 8 bytes.
                byte[] request = new byte[3 + ProxyInfo.Username.Length + ProxyInfo.Password.Length];
                int j = 0;

                // VER sub-negotiation
                request[j++] = 1;

                byte[] usernameBytes = encoding.GetBytes(ProxyInfo.Username);
                request[j++] = (byte)usernameBytes.Length;
                usernameBytes.CopyTo(request, j);
                j += usernameBytes.Length;

                byte[] passwordBytes = encoding.GetBytes(ProxyInfo.Password);
                request[j++] = (byte)passwordBytes.Length;
                passwordBytes.CopyTo(request, j);

                stream.Write(request, 0, request.Length);
                // The reply is read back into the request buffer, and its second byte is the
                // status, where 0 means accepted.
                stream.Read(request, 0, request.Length);

                if (request[1] == 0)
                {
                    SendConnectRequest(stream, remoteEP, encoding);
                    return;
                }
                else
                {
                    throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5UserPassRejected);
                }
            }
            else if (ProxyInfo.Username.Length == 0)
            {
                // This branch is reached when the proxy picked a method other than 0 or 2 and no
                // user name is set, and it is reported as credentials being required.
                throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5UserPassRequired);
            }
            else
            {
                // When credentials were offered, any other method, such as 255 for no acceptable
                // method, is reported as an authentication failure.
                throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5AuthenticationFailed);
            }
        }

        private void SendConnectRequest(Stream stream, Briderix.Mail.IPEndPoint remoteEP, Encoding encoding)
        {
            int index = 0; byte[] request; byte[] addressBytes; int n;

            // The address family sets the request size: 10 bytes for IPv4 (4 header bytes, 4
            // address bytes, 2 port bytes) and 22 for IPv6 (4, 16, 2).
            try
            {
                // IPv4 or IPv6
                if (remoteEP.AddressFamily == AddressFamily.InterNetwork) request = new byte[10]; else request = new byte[22];
                // VER field, SOCKS version is 5
                request[index++] = 5;
                // CMD field, must b 01 = CONNECT
                request[index++] = 1;
                // RSV field, must b "00"
                request[index++] = 0;
                // ATYP field, IPv4 address with length=4
                if (remoteEP.AddressFamily == AddressFamily.InterNetwork)
                {
                    request[index++] = 1;
                }
                else
                {
                    // IPv6 with Length = 16
                    request[index++] = 4;
                }
                // DST.ADDR field, destination address as network order
                addressBytes = remoteEP.Address.GetAddressBytes();
                // Any exception raised in this block, including one from the write, switches to
                // the host-name form in the catch below.
                addressBytes.CopyTo(request, index);
                if (remoteEP.AddressFamily == AddressFamily.InterNetwork)
                {
                    index += 4;
                }
                else
                {
                    index += 16;
                }
                // DST.PORT field, destination port as network order, bytes swap order of the word in little-endian systems
                request[index++] = (byte)(remoteEP.Port / 256);
                // The port goes high byte first, so 143 gives 0 and 143.
                request[index++] = (byte)(remoteEP.Port % 256);

                stream.Write(request, 0, request.Length);
            }
            catch // Unsupported address family, it is an URI with hostname
            {
                // VER field, SOCKS version is 5
                request = new byte[remoteEP.HostNameOrAddress.Length + 7];
                // The host-name form is 4 header bytes, a length byte, the host name and 2 port
                // bytes; a 10-character host name makes 17 bytes.
                request[index++] = 5;
                // CMD field, must b 01 = CONNECT
                request[index++] = 1;
                // RSV field, must b "00"
                request[index++] = 0;
                // ATYP field, Domain name
                // x"03" Domain name x"04" IPv6
                request[index++] = 3;
                // DST.ADDR field, destination address as network order
                byte[] hostBytes = encoding.GetBytes(remoteEP.HostNameOrAddress);
                // x"03" Domain name
                request[index++] = (byte)hostBytes.Length;
                hostBytes.CopyTo(request, index);
                // The index now points at the two port bytes that follow the host name.
                index += hostBytes.Length;
                // DST.PORT field, destination port as network order, bytes swap order of the word in little-endian systems
                request[index++] = (byte)(remoteEP.Port / 256);
                request[index++] = (byte)(remoteEP.Port % 256);

                stream.Write(request, 0, request.Length);
            }

            // The reply header holds version, status, reserved and address type. The bound address
            // that follows is read off here, so later reads start with data from the remote host.
            byte[] response = new byte[4];
            n = base.ReadFully(stream, response);

            // x'03' Domain name x'04' IPv6
            switch (response[3])
            {
                case 1:
                    // An IPv4 bound address is 4 address bytes plus 2 port bytes.
                    addressBytes = new byte[6];
                    n = base.ReadFully(stream, addressBytes);
                    break;
                case 3:
                    byte[] length = new byte[1];
                    n = base.ReadFully(stream, length);
                    // In the domain form, the length byte is followed by that many name bytes plus
                    // 2 port bytes; a length of 9 reads 11 more bytes.
                    byte[] domain = new byte[length[0] + 2];
                    n = base.ReadFully(stream, domain);
                    break;
                case 4:
                    // May be 16+2 bytes
                    byte[] ipv6 = new byte[18];
                    // An IPv6 bound address is 16 address bytes plus 2 port bytes.
                    n = base.ReadFully(stream, ipv6);
                    break;
            }

            // n is the byte count of the last read. When it is 0 because the stream ended, the
            // status is not checked and the method returns. For an address type not listed, n
            // still holds the count from the header read.
            if (n > 0)
            {
                switch (response[1])
                {
                    // Status 0 means the proxy connected; codes 1 to 8 map to their SOCKS5
                    // reasons.
                    case 0:
                        break;
                    case 1:
                        throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5GeneralFailure);
                    case 2:
                        throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5ConnectionNotAllowed);
                    case 3:
                        throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5NetworkUnreachable);
                    case 4:
                        throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5HostUnreachable);
                    case 5:
                        throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5ConnectionRefused);
                    case 6:
                        throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5TTLExpired);
                    case 7:
                        throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5CommandNotSupported);
                    case 8:
                        throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks5AddressTypeNotSupported);
                    default:
                        // Unassigned codes are reported with their decimal value in the message.
                        throw new Briderix.Mail.ProtocolException(String.Format(Briderix.Mail.strings.Socks5UnassignedError, response[1].ToString()));
                }
            }
        }
    }
}
