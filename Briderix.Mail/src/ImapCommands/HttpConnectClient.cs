/*
 * Tunnels a connection through an HTTP proxy by writing a CONNECT request for the remote host and
 * port on a stream that is already open to the proxy. It then reads the proxy's reply headers one
 * byte at a time until a blank line and accepts only a 200 status. Handshake either returns or
 * throws ProtocolException.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ImapCommands
{
    /// <summary>
    /// Manages the connection of sockets through HTTP proxy firewalls.
    /// </summary>
    internal class HttpConnectClient : ProxyClientBase
    {
        public const int DefaultPort = 8080;

        public HttpConnectClient(Briderix.Mail.Proxy proxy)
            : base(proxy)
        { }

        internal override void Handshake(Stream stream, Briderix.Mail.IPEndPoint remoteEP, Encoding encoding)
        {
            StringBuilder sb = new StringBuilder(); string authString; byte[] bytes;

            // HostNameOrAddressColonPort wraps an address containing colons in brackets, so "::1"
            // with port 143 is sent as CONNECT [::1]:143 HTTP/1.1.
            sb.AppendLine("CONNECT " + remoteEP.HostNameOrAddressColonPort + " HTTP/1.1");
            sb.AppendLine("Host: " + remoteEP.HostNameOrAddressColonPort);
            // Credentials are added only when a user name is set; user "a" and password "b" become
            // "a:b", which is turned into bytes with the given encoding and then into Base64.
            if (ProxyInfo.Username.Length > 0)
            {
                authString = ProxyInfo.Username + ":" + ProxyInfo.Password;
                bytes = encoding.GetBytes(authString);
                authString = Convert.ToBase64String(bytes);
                sb.AppendLine("Proxy-Authorization: Basic " + authString);
            }
            // The empty line ends the request headers, so the proxy can start answering.
            sb.AppendLine();

            bytes = encoding.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);

            // Reading single bytes takes nothing past the closing blank line from the stream. The
            // loop also stops when Read returns 0 at end of stream.
            bytes = new byte[1]; string line = String.Empty;
            while (!line.EndsWith("\r\n\r\n"))
            {
                if (stream.Read(bytes, 0, 1) == 0)
                {
                    break;
                }
                line += encoding.GetString(bytes, 0, bytes.Length);
            }

            // Fewer than 12 characters cannot reach the status code, which includes a stream that
            // closed early.
            if (line.Length < 12)
            {
                throw new Briderix.Mail.ProtocolException(String.Format(Briderix.Mail.strings.Http200NotReceived, line));
            }

            // All answers must be of the form "HTTP/1.x 200"
            // x = 0, 1, 2, ... 9
            // line[0] = 'H'
            // line[1] = 'T'
            // line[2] = 'T'
            // line[3] = 'P'
            // line[4] = '/'
            // line[5] = '1'
            // line[6] = '.'
            // line[7] = 'x'
            // line[8] = ' '
            // line[9] = '2'
            // line[10] = '0'
            // line[11] = '0'
            if (line[9] != '2' || line[10] != '0' || line[11] != '0')
            {
                // Any other status, such as 407 when the proxy wants credentials, fails the
                // handshake with the received text in the message.
                throw new Briderix.Mail.ProtocolException(String.Format(Briderix.Mail.strings.Http200NotReceived, line));
            }

            return;
        }
    }
}
