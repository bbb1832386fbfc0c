/*
 * Converts between raw bytes and base64 text: Read encodes the inner stream and Write decodes into
 * it. Read takes 57 input bytes at a time, producing exactly 76 characters plus CRLF, and keeps
 * whatever does not fit the caller's buffer in leftOvers for the next call. Write ignores bytes
 * below 42, such as CR, LF, space and tab, and decodes the collected characters at a separator
 * once the count is a multiple of 4, or when 76 are held. Flush must be called to decode the final
 * partial line. Decoding exceptions are recorded on the part instead of being thrown.
 */
namespace ImapCommands
{
	using System;
	using System.IO;

	internal class Base64Stream : ContentEncodingStream
	{
		private int lineCount;

		private byte[] bBuffer = new byte[57];

		private char[] cBuffer = new char[78];

		private MemoryStream leftOvers = new MemoryStream(78);

		public Base64Stream(Briderix.Mail.Resource part, Stream innerStream)
			: base(part, innerStream)
		{
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			int end = offset + count;
			for (int i = offset; i < end; i++)
			{
				if (buffer[i] < 42)
				{
					// Decoding waits for a whole group of four characters, so a group split across
					// separators is not decoded in halves.
					if (this.lineCount > 0 && this.lineCount % 4 == 0)
					{
						this.DecodeChunk();
					}
				}
				else
				{
					// 76 characters (0x4c) is a full line and a multiple of 4, so it can always be
					// decoded.
					if (this.lineCount == 0x4c)
					{
						this.DecodeChunk();
					}
					this.cBuffer[this.lineCount++] = (char)buffer[i];
				}
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			int written = 0;
			if (this.leftOvers.Length > this.leftOvers.Position)
			{
				int leftOverCount = this.leftOvers.Read(buffer, offset, count);
				offset += leftOverCount;
				count -= leftOverCount;
				written += leftOverCount;
			}
			while (count > 0)
			{
				if ((this.InnerStream is FileStream) && !this.InnerStream.CanRead)
                    return written;

				int bytesRead = this.InnerStream.Read(this.bBuffer, 0, this.bBuffer.Length);
				if (bytesRead == 0)
                    return written;

				int charCount = Convert.ToBase64CharArray(this.bBuffer, 0, bytesRead, this.cBuffer, 0);
				// cBuffer has 78 slots: 76 base64 characters from 57 bytes plus CR and LF.
				this.cBuffer[charCount++] = '\r';
				this.cBuffer[charCount++] = '\n';
				// Surplus is only produced when count reaches 0, which also ends the loop, so
				// clearing here discards nothing unread.
				this.leftOvers.SetLength(0L);
				for (int i = 0; i < charCount; i++)
				{
					if (count > 0)
					{
						buffer[offset] = (byte)this.cBuffer[i];
						offset++;
						count--;
						written++;
					}
					else
					{
						this.leftOvers.WriteByte((byte)this.cBuffer[i]);
					}
				}
				this.leftOvers.Position = 0L;
			}
			return written;
		}

		private void DecodeChunk()
		{
			try
			{
				byte[] bytes = Convert.FromBase64CharArray(this.cBuffer, 0, this.lineCount);
				this.InnerStream.Write(bytes, 0, bytes.Length);
			}
			catch (Exception ex)
			{
				this._part.decodingErrors.Add(ex);
			}
			finally
			{
				// Resetting in finally means a chunk that fails to decode is dropped and the error
				// remains in decodingErrors.
				this.lineCount = 0;
			}
		}

		public override void Flush()
		{
			if (this.lineCount > 0)
			{
				this.DecodeChunk();
			}
			base.Flush();
		}
	}
}
