/*
 * Converts between raw bytes and uuencoded text: Read encodes the inner stream and Write decodes
 * into it. Read writes a "begin 0666 <FileName>" header on its first call, then encodes up to 45
 * bytes per line as a length character, four characters per three bytes, and CRLF. At end of input
 * it writes a zero-length line and "end", and any surplus waits in leftOvers. Write collects one
 * line at a time through the LimitedLineWriter. It takes the file name from a begin line when none
 * is set, skips the end line, and decodes the other lines into binData.
 */
namespace ImapCommands
{
	using System;
	using System.IO;
	/// <summary>
	/// Encodes and decodes content using uuencoding.
	/// </summary>
	internal class UuencodeStream : ContentEncodingStream
	{
		private bool inputBegan;
		private bool writtenFooter;

		private MemoryStream lineBuffer;
		private LimitedLineWriter lineWriter;

		/// <summary>
		/// 63 bytes holds the longest encoded line: 1 length character, 60 data characters and
		/// CRLF.
		/// </summary>
		private MemoryStream leftOvers = new MemoryStream(63);

		byte[] beginCommand = System.Text.Encoding.ASCII.GetBytes("begin ");
		byte[] userPermissionsCommand = System.Text.Encoding.ASCII.GetBytes("0666 ");
		/// <summary>
		/// "`" is an encoded zero-length line, which comes before the end line.
		/// </summary>
		byte[] endCommand = System.Text.Encoding.ASCII.GetBytes("`\r\nend\r\n");

		private byte[] binData = new byte[45];
		private byte[] chData = new byte[63];

		public UuencodeStream(Briderix.Mail.Resource part, Stream innerStream)
			: base(part, innerStream)
		{
		}

		/// <summary>
		/// Reads the specified buffer.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="count">The count.</param>
		/// <returns>The number of bytes read.</returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			// An attachment must have a file name, because the begin header includes it.
			if (this._part is Briderix.Mail.Attachment && string.IsNullOrEmpty(((Briderix.Mail.Attachment)this._part).FileName))
				throw new FormatException(Briderix.Mail.strings.UuencodeMissingFilename);

			int amountRead = 0;

			if (!this.inputBegan)
			{
				foreach (byte b in beginCommand)
				{
					buffer[offset] = b;
					offset++;
					count--;
					amountRead++;
				}

				foreach (byte b in userPermissionsCommand)
				{
					buffer[offset] = b;
					offset++;
					count--;
					amountRead++;
				}

				foreach (byte b in System.Text.Encoding.ASCII.GetBytes((this._part as Briderix.Mail.Attachment).FileName))
				{
					buffer[offset] = b;
					offset++;
					count--;
					amountRead++;
				}

				foreach (byte b in ImapConstants.CrLfBytes)
				{
					buffer[offset] = b;
					offset++;
					count--;
					amountRead++;
				}

				this.inputBegan = true;
			}

			if (this.leftOvers.Length > this.leftOvers.Position)
			{
				int rt = this.leftOvers.Read(buffer, offset, count);
				offset += rt;
				count -= rt;
				amountRead += rt;
			}

			while (count > 0)
			{
				if ((this.InnerStream is FileStream) && !this.InnerStream.CanRead)
					return amountRead;

				int num = this.InnerStream.Read(this.binData, 0, this.binData.Length);
				if (num == 0)
				{
					if (!this.writtenFooter)
					{
						this.leftOvers.SetLength(0L);
						foreach (byte b in endCommand)
						{
							if (count > 0)
							{
								buffer[offset] = b;
								offset++;
								count--;
								amountRead++;
							}
							else
							{
								this.leftOvers.WriteByte(b);
							}
						}
						this.leftOvers.Position = 0L;
						this.writtenFooter = true;
					}
					return amountRead;
				}
				int myNum = num;
				// Pads the chunk with zeros to a multiple of 3 so EncodeLine can read whole
				// triples, while the length character still reports num real bytes: 4 bytes are
				// padded to 6, giving '$' followed by 8 characters.
				while (myNum % 3 > 0)
				{
					binData[myNum++] = 0;
				}

				int incNum;
				int numChunks = EncodeLine(binData, num, this.chData);
				this.leftOvers.SetLength(0L);
				for (incNum = 0; incNum < numChunks; incNum++)
				{
					if (count > 0)
					{
						buffer[offset] = this.chData[incNum];
						offset++;
						count--;
						amountRead++;
					}
					else
					{
						this.leftOvers.WriteByte(this.chData[incNum]);
					}
				}

				this.leftOvers.Position = 0L;
			}
			return amountRead;
		}

		/// <summary>
		/// Writes the specified buffer.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="count">The count.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (this.lineBuffer == null)
			{
				this.lineBuffer = new MemoryStream();
				byte[] terminator = { 96 };
				DelimiterStream delimiterStream = new DelimiterStream(terminator, new byte[] { 32 }, this.lineBuffer, 0);
				this.lineWriter = new LimitedLineWriter(delimiterStream, new byte[] { 13, 10 });
			}

			while (count > 0)
			{
				int num = this.lineWriter.WriteToLimit(buffer, offset, count);
				offset += num;
				count -= num;
				// The line writer stops accepting input when it reaches a line end; the buffered
				// line is then handled and the writer is reset for the next line.
				if (!this.lineWriter.CanWrite)
				{
					byte[] lines = this.lineBuffer.ToArray();
					string content = System.Text.Encoding.ASCII.GetString(lines);
					if (content.StartsWith("begin "))
					{
						// In "begin 0666 name", element 2 of the split is the file name, and it is
						// used only if the attachment has none yet.
						string[] beginCommand = content.Split(' ');
						if (beginCommand.Length > 2 && this._part is Briderix.Mail.Attachment && string.IsNullOrEmpty(((Briderix.Mail.Attachment)this._part).FileName))
							((Briderix.Mail.Attachment)this._part).FileName = beginCommand[2];
					}
					else if (!content.StartsWith("end") && lines.Length > 0)
					{
						int srcChar = 1;
						int destByte = 0;

						// Decodes four characters into three bytes at a time, starting after the
						// length character, and stops at the 45 bytes binData can hold.
						while (srcChar + 3 < lines.Length && destByte + 3 <= binData.Length)
						{
							this.Decode(lines, srcChar, binData, destByte);
							srcChar += 4;
							destByte += 3;
						}

						// Decode rewrites the characters it reads in place but never touches
						// lines[0], so the length character is intact: 'M' (77) gives 45 bytes,
						// clamped to what was decoded and never below 0.
						int decodedLength = Math.Max(0, Math.Min(lines[0] - 32, destByte));
						base.Write(binData, 0, decodedLength);
					}
					this.lineBuffer.SetLength(0L);
					this.lineWriter.Reset();
				}
			}
		}

		const int decodeNumber = 64;
		const int minNumber = 32;

		private void Decode(byte[] src, long offset, byte[] dest, long i)
		{
			int num;
			for (num = 0; num < 4; num++)
			{
				// Subtracting 32 and taking the remainder mod 64 maps '`' (96) back to 0, the same
				// value as a space.
				src[offset + num] = (byte)((src[offset + num] - minNumber) % decodeNumber);
			}
			// Reassembles four 6-bit values into three bytes.
			dest[i] = (byte)((src[offset] << 2) + (src[offset + 1] >> 4));
			dest[i + 1] = (byte)(((src[offset + 1] % 16) << 4) + (src[offset + 2] >> 2));
			dest[i + 2] = (byte)(((src[offset + 2] % 4) << 6) + src[offset + 3]);
		}

		internal int EncodeLine(byte[] inData, int inLen, byte[] outData)
		{
			int outIndex = 0;

			//first the length
			outData[outIndex++] = (byte)NumberToChar(inLen);

			//now 3 bytes to 4 chars
			for (int i = 0; i < inLen; i += 3)
			{
				outData[outIndex++] = (byte)NumberToChar(inData[i] >> 2);
				// Shifting can leave bits above the low six, and NumberToChar masks them off.
				outData[outIndex++] = (byte)NumberToChar(((inData[i] << 4) | ((inData[i + 1] >> 4) & 0x0f)));
				outData[outIndex++] = (byte)NumberToChar(((inData[i + 1] << 2) | ((inData[i + 2] >> 6) & 0x03)));
				outData[outIndex++] = (byte)NumberToChar(inData[i + 2] & 0x3f);
			}

			outData[outIndex++] = 13;
			outData[outIndex++] = 10;

			return outIndex;
		}

		private int NumberToChar(int c)
		{
			// Keeps the low six bits and adds 32; a zero is written as '`' (96) rather than a
			// space, so 0 gives '`' and 1 gives '!'.
			int result = minNumber + (c & (decodeNumber - 1));
			if (result == minNumber)
			{
				return (decodeNumber + minNumber);
			}

			return result;
		}
	}
}
