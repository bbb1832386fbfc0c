using System.IO;

namespace ImapCommands
{
	/// <summary>
	/// Writes to InnerStream up to a terminator. The terminator itself is not written; once it has
	/// been seen CanWrite is false until Reset. Bytes that may begin the terminator are held back
	/// until the following bytes show whether they do, also across calls.
	/// </summary>
	internal class LimitedLineWriter : DelegatingStream
	{
		private readonly byte[] terminator;
		private readonly int[] failure;
		private readonly MemoryStream output = new MemoryStream();
		private int matched;
		private bool found;

		internal LimitedLineWriter(Stream innerStream, byte[] terminator) : base(innerStream)
		{
			this.terminator = terminator;
			this.failure = DelimiterStream.BuildFailure(terminator);
		}

		public override bool CanWrite
		{
			get { return !this.found; }
		}

		/// <summary>
		/// Writes until the terminator and returns the number of bytes taken, the terminator
		/// included; the bytes after it are left to the caller.
		/// </summary>
		internal int WriteToLimit(byte[] buffer, int offset, int count)
		{
			if (this.found) return 0;
			this.output.SetLength(0);
			int taken = count;
			int end = DelimiterStream.Scan(this.terminator, this.failure, ref this.matched, buffer, offset, count, this.output);
			if (end != -1)
			{
				this.found = true;
				taken = end - offset;
			}
			if (this.output.Length > 0) this.InnerStream.Write(this.output.GetBuffer(), 0, (int)this.output.Length);
			return taken;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			this.WriteToLimit(buffer, offset, count);
		}

		/// <summary>
		/// Makes the writer look for the terminator again.
		/// </summary>
		internal void Reset()
		{
			this.found = false;
			this.matched = 0;
		}

		/// <summary>
		/// The data has ended: held bytes that began a terminator are written out.
		/// </summary>
		public override void Flush()
		{
			if (this.matched > 0)
			{
				this.InnerStream.Write(this.terminator, 0, this.matched);
				this.matched = 0;
			}
			base.Flush();
		}
	}
}
