using System;
using System.Text;

namespace Briderix.Mail
{

	/// <summary>
	/// Provides a unicode encoding suited for use with email (IMAP is UTF7, SMTP is UTF8).
	/// </summary>
	public class ImapUTF7 : Encoding
	{
		/// <summary>
		/// Create a new instance of the ImapUTF7 encoding class.
		/// </summary>

		public ImapUTF7()
		{
		}

		/// <summary>
		/// This method calculates the number of bytes produced by encoding a set of characters.
		/// </summary>
		/// <param name="chars">An array containing the unicode character set to encode.</param>
		/// <param name="index">The startpoint in <c><paramref name="chars" /></c> to start encoding.</param>
		/// <param name="count">The number of characters to encode.</param>
		/// <returns>The result is the number of bytes produced when the specified characters are encoded. This value is calculated without actually encoding any data.</returns>
		/// <remarks><para>This method calculates the number of bytes produced by encoding the specified characters in the specified range. Exactly the same value results from calling the <see cref="Encoding.GetBytes(char[],int,int,byte[],int)" /> method, but the counting method allocates no memory and does not store any character data in bytes. This counting method is provided for applications that need this information in order to allocate the correct number of bytes.</para>
		/// <para>To calculate the exact array size required by <see cref="Encoding.GetBytes(char[],int,int,byte[],int)" /> to store the resulting bytes, the application uses <see cref="Encoding.GetByteCount(char[],int,int)" />. To calculate the maximum array size, the application uses <see cref="Encoding.GetMaxByteCount(int)" />. The <see cref="Encoding.GetByteCount(char[],int,int)" /> method generally allows allocation of less memory, while the <see cref="Encoding.GetMaxByteCount(int)" /> method generally execute faster.</para></remarks>

		public override int GetByteCount(char[] chars, int index, int count)
		{
			return this.GetBytes(chars, index, count, null, 0);
		}

		/// <summary>
		/// Encodes a set of characters into a sequence of bytes.
		/// </summary>
		/// <param name="chars">An array containing the set of characters to encode.</param>
		/// <param name="charIndex">The index of the start position within the <c><paramref name="chars" /></c> array to begin decoding.</param>
		/// <param name="charCount">The number of characters in <c><paramref name="chars" /></c> to encode.</param>
		/// <param name="bytes">An array to contain the resulting encoded characters.</param>
		/// <param name="byteIndex">The index to start writing within the <c><paramref name="bytes" /></c> array.</param>
		/// <returns>The result is the number of bytes actually produced by encoding the specified characters and writing the resulting bytes to <c><paramref name="bytes" /></c>. This is the actual number of bytes written at <c><paramref name="byteIndex" />, not the size of the data buffer.</c></returns>
		/// <remarks>Because this method is generally called in a loop to process sections of a stream, the charCount parameter should be a reasonable size to minimize the number of iterations. The buffer size for the encoded set of characters, that is the <c><paramref name="bytes" /></c> array, must be large enough to receive the resulting encoded characters. To determine the maximum number of bytes needed, call the <strong>GetMaxByteCount</strong> method. The byteIndex parameter provides a starting point in the byte array for writing the encoded bytes. Use the <strong>GetMaxByteCount</strong>  method to determine the size needed for the buffer. Then you can pass the charIndex and byteIndex values along with the buffers to the GetBytes method.</remarks>

		public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
		{
			int start = -1;
			int bytestart = byteIndex;

			for (int n = charIndex; n < charCount + charIndex; n++)
			{
				if ((chars[n] >= ' ') && (chars[n] <= '~'))
				{
					if (start != -1)
					{
						bytestart += EncodeBase64(chars, start, n - start, bytes, bytestart);

						if (bytes != null) bytes[bytestart] = (byte)'-';
						bytestart++;

						start = -1;
					}
					
					if (bytes != null) bytes[bytestart] = (byte)chars[n];
					bytestart++;

					if (chars[n] == '&')
					{
						if (bytes != null) bytes[bytestart] = (byte)'-';
						bytestart++;
					}
					
				}
				else if (start == -1)
				{
					if (bytes != null) bytes[bytestart] = (byte)'&';
					bytestart++;

					start = n;
				}
			}

			if (start != -1)
			{
				bytestart += EncodeBase64(chars, start, charCount + charIndex - start, bytes, bytestart);

				if (bytes != null) bytes[bytestart] = (byte)'-';
				bytestart++;
			}

			return bytestart - byteIndex;
		}

		private int EncodeBase64(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
		{
			UnicodeEncoding encoder = new UnicodeEncoding(true, false);
			byte[] buffer = encoder.GetBytes(chars, charIndex, charCount);
			string output = System.Convert.ToBase64String(buffer);

			// Convert from Unicode to ImapUTF7 RFC3501
			output = output.Replace('/', ',' );
			output = output.TrimEnd(new char[]{'=' });

			if (bytes != null)
			{
				// Convert the output to ASCII bytes
				buffer = Encoding.ASCII.GetBytes(output);
				for(int i = 0; i < output.Length; i++)
				{
					bytes[byteIndex + i] = buffer[i];
				}
			}

			return output.Length;
		}

		/// <summary>
		/// Obtains the number of bytes in a set of encoded characters.
		/// </summary>
		/// <returns>The actual number of bytes produced by decoding a set of bytes.</returns>
		/// <param name="bytes">An array containing the set of bytes to decode.</param>
		/// <param name="index">The index of the first byte to decode within the buffer.</param>
		/// <param name="count">The number of bytes to decode.</param>
		/// <remarks><para>This method calculates the number of characters produced by decoding the specified bytes in the specified range. Exactly the same value results from calling the <see cref="Encoding.GetChars(byte[],int,int,char[],int)" /> method, but the counting method allocates no memory and does no actual decoding. This counting method is provided for applications that need this information in order to allocate the correct number of characters.</para>
		/// <para>To calculate the exact array size required by <see cref="Encoding.GetChars(byte[],int,int,char[],int)" /> to store the resulting characters, the application uses <see cref="Encoding.GetCharCount(byte[],int,int)" />. To calculate the maximum array size, the application uses <see cref="Encoding.GetMaxCharCount(int)" />. The <see cref="Encoding.GetCharCount(byte[],int,int)" /> method generally allows allocation of less memory, while the <see cref="Encoding.GetMaxCharCount(int)" /> method generally executes faster.</para></remarks>

		public override int GetCharCount(byte[] bytes, int index, int count)
		{
			return this.GetChars(bytes, index, count, null, 0);
		}

		/// <summary>
		/// Decodes a set of bytes into a set of characters
		/// </summary>
		/// <param name="bytes">An array containing the set of bytes to decode.</param>
		/// <param name="byteIndex">The index of the first byte to decode.</param>
		/// <param name="byteCount">The number of bytes to decode.</param>
		/// <param name="chars">An array to contain the resulting set of characters.</param>
		/// <param name="charIndex">The index at which to start writing the resulting set of characters.</param>
		/// <returns>The number of characters actually produced by decoding the specified bytes and storing them starting at chars[charIndex]. Call <see cref="Encoding.GetMaxCharCount(int)" /> to determine the maximum size of the destination char array. Alternately, call <see cref="Encoding.GetCharCount(byte[],int,int)" /> to determine the exact size of the destination array.</returns>
		/// <remarks>Because this method is generally called in a loop to process sections of a stream, the byteCount parameter should be a reasonable size to minimize the number of iterations. The buffer size for the encoded set of characters, that is the chars array, must be large enough in order to receive the resulting encoded characters. To determine the maximum number of characters needed, call the <see cref="Encoding.GetMaxCharCount(int)" /> method. To determine the exact number of characters needed, call the <see cref="Encoding.GetCharCount(byte[],int,int)" /> method. The charIndex parameter provides a starting point in the char array for writing the encoded characters. Use <see cref="Encoding.GetMaxCharCount(int)" /> to determine the size needed for the buffer. Then you can pass the byteIndex and charIndex values along with the buffers to the GetChars method.</remarks>

		public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
		{
			int start = -1;
			int charstart = charIndex;

			for (int n = byteIndex; n < byteCount + byteIndex; n++)
			{
				if (start == -1)
				{
					if (bytes[n] != (byte)'&')
					{
						if (chars != null) chars[charstart] = (char)bytes[n];
						charstart++;
					}
					else
					{
						if (bytes[n + 1] == (byte)'-')
						{
							if (chars != null) chars[charstart] = '&';
							charstart++;
							n++;
						}
						else
							start = n + 1;
					}
				}
				else
				{
					if (bytes[n] == (byte)'-')
					{
						charstart += DecodeBase64(bytes, start, n - start, chars, charstart);
						start = -1;
					}
				}
			}

			return charstart - charIndex;
		}

		private int DecodeBase64(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
		{
			// Convert from ImapUTF7 RFC3501 to Unicode
			bytes = (byte[])bytes.Clone();
			for(int i = byteIndex;i < byteIndex + byteCount; i++)
			{
				if (bytes[i] == (byte)',')
					bytes[i] = (byte)'/';
			}

			// Convert from base64 bytes to Unicode bytes
			string input = Encoding.ASCII.GetString(bytes, byteIndex, byteCount);
			if (input.Length % 4 == 2)
			{
				input += "==";
			}
			else if (input.Length % 4 == 3)
			{
				input += "=";
			}
			byte[] buffer = System.Convert.FromBase64String(input);

			if (chars != null)
			{
				// Convert the bytes to Unicode
				UnicodeEncoding encoder = new UnicodeEncoding(true, false);
				char[] charbuffer = encoder.GetChars(buffer);

				for(int i = 0; i < charbuffer.Length; i++)
				{
					chars[i + charIndex] = charbuffer[i];
				}
			}

			return buffer.Length / 2;
		}

		/// <summary>
		/// Calculates the maximum number of bytes produced by encoding the specified number of characters.
		/// </summary>
		/// <param name="charCount">charCount - The number of characters to encode.</param>
		/// <returns>The maximum number of bytes produced by encoding the specified number of characters.</returns>

		public override int GetMaxByteCount(int charCount)
		{
			return (int)(1 + charCount * 3.5);
		}

		/// <summary>
		/// Calculates the maximum number of characters produced by decoding the specified number of bytes.
		/// </summary>
		/// <param name="byteCount">The number of bytes to decode.</param>
		/// <returns>The maximum number of characters produced by decoding the specified number of bytes.</returns>

		public override int GetMaxCharCount(int byteCount) 
		{
			return byteCount;
		} 

		private static byte ampersand = (byte)'&';
		private static byte comma = (byte)',';
		private static byte dash = (byte)'-';
		private static byte slash = (byte)'/';
	}
}
