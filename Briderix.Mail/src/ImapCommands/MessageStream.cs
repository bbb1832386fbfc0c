using System;
using System.IO;

namespace ImapCommands
{
	/// <summary>
	/// Base of the streams that turn a message or part into its wire form and back. Stream is the
	/// stream currently read from or written to; flushing flushes it, closing closes it.
	/// </summary>
	internal abstract class MessageStream : Stream
	{
		internal MemoryStream m_MemoryStream;
		internal long m_Position;

		internal Stream Stream { get; set; }

		public override bool CanRead { get { return true; } }

		public override bool CanWrite { get { return true; } }

		public override bool CanSeek { get { return false; } }

		/// <summary>
		/// The number of bytes read or written so far.
		/// </summary>
		public override long Length { get { return m_Position; } }

		public override long Position
		{
			get { return m_Position; }
			set { m_Position = value; }
		}

		public override void Flush()
		{
			if (Stream != null) Stream.Flush();
		}

		/// <summary>
		/// Closes the current stream without flushing this one again: the callers flush first, and
		/// a second flush would add the last part of a multipart twice.
		/// </summary>
		public override void Close()
		{
			if (Stream != null) Stream.Close();
			base.Close();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
	}
}
