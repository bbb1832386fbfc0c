/*
 * Converts between raw bytes and quoted-printable text: Read encodes the inner stream, and Write
 * decodes into it. Read pulls up to 1024 bytes at a time, encodes them through DecodeInput into
 * outputStream, and returns the surplus on the next call. Encoding needs up to two bytes of
 * lookahead to detect CRLF, so bytes near the end of a chunk wait in equalsBuffer until more input
 * or end of stream. lineLength carries the current output line length across calls so soft breaks
 * land at 76 characters. Write keeps a pending '=' escape in temp and state between calls.
 */
namespace ImapCommands
{
	using System;
	using System.IO;

	internal class QuotedPrintableStream : ContentEncodingStream
	{
		private const byte tab = 9;
		private const byte cr = 13;
		private const byte lf = 10;
		private const byte space = 32;
		private const byte zero = 48;
		private const byte nine = 57;
		private const byte A = 65;
		private const byte a = 97;
		private const byte f = 102;
		private const byte F = 70;
		private const byte eq = 61;

		/// <summary>
		/// Number of escape bytes collected in temp: 0 when no escape is pending, otherwise 1 or 2.
		/// </summary>
		private int state;
		private int lineLength;

		private MemoryStream outputStream = new MemoryStream();

		private byte[] buffer = new byte[1024];
		private byte[] temp = new byte[3];
		/// <summary>
		/// The soft line break sequence "=\r\n".
		/// </summary>
		private static byte[] tempEq = new byte[] { eq, 13, 10 };
		private byte[] eqBytes = new byte[4];
		private MemoryStream equalsBuffer = new MemoryStream(3);

		public QuotedPrintableStream(Briderix.Mail.Resource part, Stream innerStream)
			: base(part, innerStream)
		{
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			int amountRead = 0;

			if (this.outputStream.Length > this.outputStream.Position)
			{
				int rt = this.outputStream.Read(buffer, offset, count);
				offset += rt;
				count -= rt;
				amountRead += rt;
			}

			while (count > 0)
			{
				this.outputStream.SetLength(0L);

				int num = this.InnerStream.Read(this.buffer, 0, Math.Min(this.buffer.Length, count));
				if (num == 0)
				{
					// At end of input the held-back bytes are encoded without lookahead, then
					// returned together with what is already in outputStream.
					if (this.equalsBuffer.Length > 0)
					{
						this.equalsBuffer.Position = 0L;
						while (this.equalsBuffer.Length > this.equalsBuffer.Position)
						{
							int rt = this.equalsBuffer.ReadByte();
							this.WriteEncodedByte((byte)rt, this.outputStream, true);
						}
						this.outputStream.Position = 0L;
						this.equalsBuffer.SetLength(0L);

						int s = this.outputStream.Read(buffer, offset, count);
						offset += s;
						count -= s;
						amountRead += s;
					}
					return amountRead;
				}

				this.DecodeInput(this.buffer, num, this.outputStream);
				this.outputStream.Position = 0L;

				int s2 = this.outputStream.Read(buffer, offset, count);
				offset += s2;
				count -= s2;
				amountRead += s2;
			}
			return amountRead;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			int lastCount = offset + count;
			for (int i = offset; i < lastCount; i++)
			{
				if (this.state > 0)
				{
					this.temp[this.state++] = buffer[i];
					if ((buffer[i] >= 48 && buffer[i] <= 57) ||
						(buffer[i] >= 65 && buffer[i] <= 70) ||
						(buffer[i] >= 97 && buffer[i] <= 102) ||
						(buffer[i] == cr || buffer[i] == lf))
					{
						if (this.state == this.temp.Length)
						{
							// A soft line break "=\r\n" is dropped with no output; any other
							// complete escape is decoded to one byte.
							if (this.temp[1] != 13 && this.temp[2] != 10)
							{
								this.DecodeTemp();
							}
							this.state = 0;
							// Moves offset past the consumed escape so that the next plain run
							// starts after it.
							offset = i + 1;
						}
					}
					else
					{
						// It was actually an "=REAL_STUFF" (not "=C3")
						base.Write(this.temp, 0, this.state);
						this.state = 0;
						offset = i + 1;
					}
				}
				else
				{
					if (buffer[i] == eq)
					{
						// Writes the plain run before the '=' and then starts collecting the
						// escape.
						base.Write(buffer, offset, i - offset);
						this.temp[this.state++] = buffer[i];
					}
				}
			}

			// A pending escape keeps its bytes in temp for the next Write call, so only a trailing
			// plain run is written here.
			if (offset < lastCount && this.state == 0)
			{
				base.Write(buffer, offset, lastCount - offset);
			}
		}

		private void DecodeTemp()
		{
			int leftHalf = this.ByteToNibble(this.temp[1]);
			int rightHalf = this.ByteToNibble(this.temp[2]);
			
			// Combines the two hex digits: "=C3" gives (12 << 4) | 3 = 0xC3.
			this.temp[0] = (byte)((leftHalf << 4) | rightHalf);

			base.Write(this.temp, 0, 1);
		}

		internal void DecodeInput(byte[] bytes, int count, MemoryStream strippedInput)
		{
			int currentPosition = 0;
			// ProcessEncodedChars reads up to two bytes ahead, so only positions with two
			// following bytes are processed directly.
			while (currentPosition < count)
			{
				if (this.equalsBuffer.Length > 0)
				{
					this.equalsBuffer.WriteByte(bytes[currentPosition]);

					// Two buffered bytes that form CRLF are written as a line break; otherwise the
					// buffer waits for a third byte.
					if (this.equalsBuffer.Length == 2)
					{
						byte[] clientCRLF = this.equalsBuffer.ToArray();
						if (clientCRLF[0] == 13 && clientCRLF[1] == 10)
						{
							strippedInput.Write(ImapConstants.CrLfBytes, 0, 2);
							this.equalsBuffer.SetLength(0L);
							this.lineLength = 0;
						}
					}
					else
					{
						if (this.equalsBuffer.Length == 3)
						{
							byte[] workingBytes = this.equalsBuffer.ToArray();
							// Processes the three buffered bytes and keeps the ones not consumed,
							// so the lookahead window carries forward.
							int skipLength = this.ProcessEncodedChars(workingBytes, 0, strippedInput);

							this.equalsBuffer.SetLength(0L);
							this.equalsBuffer.Write(workingBytes, skipLength, 3 - skipLength);
						}
					}
					currentPosition++;
				}
				else
				{
					if (currentPosition < count - 2)
					{
						currentPosition += this.ProcessEncodedChars(bytes, currentPosition, strippedInput);
					}
					else
					{
						// The last two bytes of a chunk lack lookahead and are held until the next
						// chunk or the end of input.
						this.equalsBuffer.WriteByte(bytes[currentPosition++]);
					}
				}
			}
		}

		private int ProcessEncodedChars(byte[] bytes, int currentPosition, MemoryStream strippedInput)
		{
			// A CRLF pair is passed through and starts a new line.
			if (bytes[currentPosition] == cr && bytes[currentPosition + 1] == lf)
			{
				strippedInput.Write(ImapConstants.CrLfBytes, 0, 2);
				this.lineLength = 0;
				return 2;
			}
			else if (bytes[currentPosition + 1] == cr && bytes[currentPosition + 2] == lf)
			{
				// A byte directly before CRLF goes through WriteEncodedByte, so a trailing space
				// or tab becomes =20 or =09; processEq false keeps it on the same line as the
				// break.
				this.WriteEncodedByte(bytes[currentPosition], strippedInput, false);
				strippedInput.Write(ImapConstants.CrLfBytes, 0, 2);
				this.lineLength = 0;
				return 3;
			}
			else if (bytes[currentPosition] == tab || bytes[currentPosition] == space)
			{
				// A space or tab in the middle of a line is written literally.
				this.WriteChar(bytes[currentPosition], strippedInput, true);
				return 1;
			}
			else
			{
				this.WriteEncodedByte(bytes[currentPosition], strippedInput, true);
				return 1;
			}
		}

		internal void WriteEncodedByte(byte @byte, MemoryStream stream, bool processEq)
		{
			// Printable ASCII 33 to 126, except '=', is copied; everything else becomes a
			// three-character escape.
			if (@byte > 32 && @byte < 127 && @byte != eq)
			{
				// Don't encode ascii visible chars without control chars.
				WriteChar(@byte, stream, processEq);
				return;
			}

			// At 73 characters or more a soft break is written first, so the escape ends by column
			// 76.
			if (this.lineLength >= 73)
			{
				if (processEq)
				{
					this.WriteSoftBreak(stream);
				}
			}

			this.eqBytes[0] = 61;
			// Each nibble plus 48 gives '0' to '9', and adding 7 moves values past '9' to 'A' to
			// 'F': 0xC3 gives 60 + 7 = 'C' and 51 = '3', so "=C3".
			this.eqBytes[1] = (byte)((@byte >> 4) + 48);
			if (this.eqBytes[1] > 57)
			{
				this.eqBytes[1] = (byte)(this.eqBytes[1] + 7);
			}
			this.eqBytes[2] = (byte)((@byte & 15) + 48);
			if (this.eqBytes[2] > 57)
			{
				this.eqBytes[2] = (byte)(this.eqBytes[2] + 7);
			}

			stream.Write(this.eqBytes, 0, 3);
			this.lineLength += 3;
		}

		internal void WriteSoftBreak(MemoryStream stream)
		{
			stream.Write(tempEq, 0, 3);
			this.lineLength = 0;
		}

		private void WriteChar(byte val, MemoryStream outStream, bool processEquals)
		{
			// A literal character at column 75 starts a new line first, so the soft-break '='
			// fills column 76.
			if (this.lineLength == 75)
			{
				if (processEquals)
				{
					this.WriteSoftBreak(outStream);
				}
			}
			outStream.WriteByte(val);
			this.lineLength++;
		}

		private int ByteToNibble(byte b)
		{
			if (b >= 48 && b <= 57)
				return (int)b - 48;

			if (b >= 65 && b <= 70)
				return (int)b - 65 + 0xA;

			if (b >= 97 && b <= 102)
				return (int)b - 97 + 0xA;

			// Any non-hex byte, including CR or LF accepted by Write, maps to 16.
			return 0x10;
		}
	}
}
