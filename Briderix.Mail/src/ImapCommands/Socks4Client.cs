/*
 * Performs the SOCKS4 CONNECT handshake over a stream already open to a proxy. It writes one
 * request carrying the target port, IPv4 address and user id, then reads the 8-byte reply and
 * turns failure codes into ProtocolException.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ImapCommands
{
    /// <summary>
    /// Manages the connection of sockets through firewalls.
    /// </summary>
    internal class Socks4Client : ProxyClientBase
    {
        public const int DefaultPort = 1080;

        /// <summary>
        /// Initializes a new instance of the Socks4Client class.
        /// </summary>
        public Socks4Client(Briderix.Mail.Proxy proxy)
            : base(proxy)
        {
        }

        internal override void Handshake(Stream stream, Briderix.Mail.IPEndPoint remoteEP, Encoding encoding)
        {
            byte[] bytes; int index = 0; byte[] addressBytes; int i;

            // Nine fixed bytes hold the version, the command, two port bytes, four address bytes
            // and the terminating zero, and the user id fills the rest; user "bob" gives a 12-byte
            // request.
            bytes = new byte[9 + ProxyInfo.Username.Length];
            // SOCKS version number = 4
            bytes[index++] = 4;
            // command code = 1
            bytes[index++] = 1;
            // port
            bytes[index++] = (byte)(remoteEP.Port / 256);
            // The port is written high byte first, so 1143 becomes 4 and 119.
            bytes[index++] = (byte)(remoteEP.Port % 256);
            // address
            addressBytes = remoteEP.Address.GetAddressBytes();
            addressBytes.CopyTo(bytes, index);
            // The index moves on by four because this request carries only an IPv4 address.
            index += 4;
            // userid
            byte[] usernameBytes = encoding.GetBytes(ProxyInfo.Username);
            for (i = 0; i < usernameBytes.Length; i++)
            {
                bytes[index++] = usernameBytes[i];
            }
            bytes[index] = 0;

            stream.Write(bytes, 0, bytes.Length);

            // The second byte of the reply holds the status; ReadFully keeps reading until all 8
            // bytes arrive or the stream ends.
            byte[] response = new byte[8]; base.ReadFully(stream, response);

            switch (response[1])
            {
                // For codes 91, 92 and 93, the rest of the stream is read and discarded until
                // ReadByte returns -1, and then the matching error is thrown.
                case 91:
                    do
                    {
                        ;
                    }
                    while (stream.ReadByte() != -1);

                    throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks4RequestFailed);
                case 92:
                    do
                    {
                        ;
                    }
                    while (stream.ReadByte() != -1);

                    throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks4NoIdentd);
                case 93:
                    do
                    {
                        ;
                    }
                    while (stream.ReadByte() != -1);

                    throw new Briderix.Mail.ProtocolException(Briderix.Mail.strings.Socks4IdInvalid);
                // Code 90 means granted; any code not listed also ends up here, and the handshake
                // returns.
                case 90:
                default:
                    break;
            }
        }
    }
}
