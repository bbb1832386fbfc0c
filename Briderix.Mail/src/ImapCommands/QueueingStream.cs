using System;
using System.IO;
using System.Net.Sockets;

namespace ImapCommands
{
    ///<summary>
    /// A stream wrapper that can queue data to be read before the data of
    /// the inner stream, and that can capture written data instead of
    /// passing it to the inner stream.
    /// </summary>
    internal class QueueingStream : DelegatingStream
    {
        internal bool CaptureWrites;
        internal byte[] CapturedData;

        private MemoryStream _queue = new MemoryStream();

        /// <summary>
        /// Initializes a new instance of the QueueingStream class.
        /// </summary>
        public QueueingStream(Stream innerStream) : base(innerStream)
        {
        }

        /// <summary>
        /// Appends data to the queue that is read before the inner stream.
        /// </summary>
        public void Queue(byte[] buffer, int offset, int count)
        {
            long position = _queue.Position;

            _queue.Position = _queue.Length;
            _queue.Write(buffer, offset, count);
            _queue.Position = position;
        }

        /// <summary>
        /// Gets a value indicating whether queued data remains to be read.
        /// </summary>
        public bool AsyncDataAvailable
        {
            get
            {
                return _queue.Length != _queue.Position;
            }
        }

        /// <summary>
        /// Reads queued data if any, otherwise reads from the inner stream.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (_queue.Length == 0)
            {
                return base.Read(buffer, offset, count);
            }

            count = _queue.Read(buffer, offset, count);
            if (_queue.Position == _queue.Length)
            {
                _queue.SetLength(0);
            }

            return count;
        }

        /// <summary>
        /// Writes to the inner stream, or captures the data when capturing is enabled.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!CaptureWrites)
            {
                base.Write(buffer, offset, count);
                return;
            }

            try
            {
                CapturedData = new byte[count];
                System.Array.Copy(buffer, offset, CapturedData, 0, count);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
