using System.ComponentModel;
using System.Net.Sockets;

namespace Briderix.Mail
{
    /// <summary>
    /// Base class for a socket client component.
    /// </summary>
    public class SocketBase : ComponentBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether the component has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the SocketBase class.
        /// </summary>
        internal SocketBase()
        {
        }

        /// <summary>
        /// Gets or sets the underlying System.Net.Sockets.Socket instance.
        /// </summary>
        [Browsable(false)]
        public Socket Socket { get; internal set; }

        /// <summary>
        /// Releases the unmanaged resources used by the SocketBase and optionally releases the managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The flag makes Dispose idempotent, so the socket is closed and the base dispose runs
            // at most once.
            if (disposed)
            {
                return;
            }

            if (disposing && Socket != null)
            {
                Socket.Close();
            }
            base.Dispose(disposing);
            // Set only after base.Dispose returns, so if closing or the base dispose throws, a
            // later Dispose call tries again.
            disposed = true;
        }
    }
}
