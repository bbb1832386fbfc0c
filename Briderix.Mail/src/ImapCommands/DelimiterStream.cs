using System.IO;

namespace ImapCommands
{
	/// <summary>
	/// Replaces every occurrence of one byte sequence by another, in the bytes read from the inner
	/// stream or in the bytes written to it. A match may span reads or writes; the bytes that may
	/// begin one are held back until it is known, and written out by Flush or at the end of input.
	/// </summary>
	internal class DelimiterStream : DelegatingStream
	{
		private readonly byte[] find;
		private readonly byte[] replace;
		private readonly int[] failure;
		private readonly byte[] block;
		private readonly MemoryStream output = new MemoryStream();
		private int matched;
		private bool ended;

		internal DelimiterStream(byte[] find, byte[] replace, Stream innerStream, int blockSize) : base(innerStream)
		{
			this.find = find;
			this.replace = replace;
			this.failure = BuildFailure(find);
			this.block = new byte[blockSize > 0 ? blockSize : 8192];
		}

		/// <summary>
		/// For each position i of the pattern, the length of the longest proper prefix of
		/// pattern[0..i] that is also a suffix of it (where matching resumes after a mismatch).
		/// </summary>
		internal static int[] BuildFailure(byte[] pattern)
		{
			int[] result = new int[pattern.Length];
			for (int i = 1, k = 0; i < pattern.Length; i++)
			{
				while (k > 0 && pattern[i] != pattern[k]) k = result[k - 1];
				if (pattern[i] == pattern[k]) k++;
				result[i] = k;
			}
			return result;
		}

		/// <summary>
		/// Looks for the pattern in buffer, going on from the matched bytes held before. The bytes
		/// that cannot belong to a match go to output; the ones that may stay held in matched.
		/// Returns the index just after a complete match, or -1 when the buffer ends without one.
		/// </summary>
		internal static int Scan(byte[] pattern, int[] failure, ref int matched, byte[] buffer, int offset, int count, MemoryStream output)
		{
			for (int i = offset; i < offset + count; i++)
			{
				byte b = buffer[i];
				while (matched > 0 && pattern[matched] != b)
				{
					int next = failure[matched - 1];
					output.Write(pattern, 0, matched - next);
					matched = next;
				}
				if (pattern[matched] != b) output.WriteByte(b);
				else if (++matched == pattern.Length)
				{
					matched = 0;
					return i + 1;
				}
			}
			return -1;
		}

		private void Replace(byte[] buffer, int offset, int count)
		{
			int end;
			while ((end = Scan(this.find, this.failure, ref this.matched, buffer, offset, count, this.output)) != -1)
			{
				this.output.Write(this.replace, 0, this.replace.Length);
				count -= end - offset;
				offset = end;
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			while (this.output.Position == this.output.Length && !this.ended)
			{
				this.output.SetLength(0);
				int read = this.InnerStream.Read(this.block, 0, this.block.Length);
				if (read == 0)
				{
					this.ended = true;
					this.output.Write(this.find, 0, this.matched);
					this.matched = 0;
				}
				else this.Replace(this.block, 0, read);
				this.output.Position = 0;
			}
			return this.output.Read(buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			this.output.SetLength(0);
			this.Replace(buffer, offset, count);
			this.InnerStream.Write(this.output.GetBuffer(), 0, (int)this.output.Length);
		}

		public override void Flush()
		{
			if (this.matched > 0)
			{
				this.InnerStream.Write(this.find, 0, this.matched);
				this.matched = 0;
			}
			base.Flush();
		}
	}
}
