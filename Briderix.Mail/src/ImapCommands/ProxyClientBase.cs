using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ImapCommands
{
    /// <summary>
    /// Base class for proxy classes.
    /// </summary>
    internal abstract class ProxyClientBase
    {
        protected Briderix.Mail.Proxy ProxyInfo;

        /// <summary>
        /// Initializes a new instance of the ProxyClientBase class.
        /// </summary>
        internal ProxyClientBase(Briderix.Mail.Proxy proxy)
        {
            ProxyInfo = proxy;
        }

        /// <summary>
        /// Makes the specific request through the given stream.
        /// </summary>
        internal abstract void Handshake(
            Stream stream,
            Briderix.Mail.IPEndPoint remoteEP,
            Encoding encoding);

        /// <summary>
        /// Reads until the buffer is full or Read returns 0 at end of stream. It returns the total
        /// bytes read, which is below buffer.Length only if the stream ended early; the unfilled
        /// tail keeps its previous contents.
        /// </summary>
        internal int ReadFully(Stream stream, byte[] buffer)
        {
            int remaining = buffer.Length, offset = 0, count = stream.Read(buffer, offset, remaining);

            remaining -= count;
            offset += count;
            while (count != 0 && remaining > 0)
            {
                count = stream.Read(buffer, offset, remaining);

                remaining -= count;
                offset += count;
            }

            return offset;
        }

    }
}
