/*
 * Wraps another stream and forwards every Stream member to it unchanged. InnerStream is an
 * internal field that can be replaced at any time, and each member reads it on every call. The
 * parameterless constructor leaves it null, so every member throws NullReferenceException until it
 * is assigned.
 */
using System;
using System.IO;

namespace ImapCommands
{
    internal class DelegatingStream : System.IO.Stream
    {
        /// <summary>
        /// Not readonly: code in the assembly may swap the target, and the next call on any member
        /// goes to the new stream.
        /// </summary>
        internal Stream InnerStream;

        public override bool CanRead
        {
            get
            {
                return this.InnerStream.CanRead;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return this.InnerStream.CanSeek;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return this.InnerStream.CanWrite;
            }
        }

        public override void Close()
        {
            // Closing the wrapper closes the inner stream. Stream.Dispose calls Close, so
            // disposing the wrapper closes it too.
            this.InnerStream.Close();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return this.InnerStream.Seek(offset, origin);
        }

        public override void SetLength(long length)
        {
            this.InnerStream.SetLength(length);
        }

        public override long Position
        {
            get
            {
                return this.InnerStream.Position;
            }
            set
            {
                this.InnerStream.Position = value;
            }
        }

        public override long Length
        {
            get
            {
                return this.InnerStream.Length;
            }
        }

        public DelegatingStream(Stream innerStream)
        {
            // A null argument is rejected at construction with NullReferenceException, so a stream
            // built this way always has a target.
            if (innerStream == null)
            {
                throw new NullReferenceException();
            }
            this.InnerStream = innerStream;
        }

        public DelegatingStream()
        {
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return this.InnerStream.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            this.InnerStream.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            this.InnerStream.Flush();
        }
    }
}
