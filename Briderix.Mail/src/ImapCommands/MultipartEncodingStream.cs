using Briderix.Mail;

namespace ImapCommands
{
	/// <summary>
	/// The body of a message that is not MIME. Reading gives the encoded content of the parts one
	/// after another, without boundaries; writing puts the body into a new text part.
	/// </summary>
	internal class MultipartEncodingStream : MessageStream
	{
		private readonly MultipartContent parts;
		private int nextPart;

		internal MultipartEncodingStream(MultipartContent parts)
		{
			this.parts = parts;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			int total = 0;
			while (total < count)
			{
				if (Stream == null)
				{
					if (nextPart >= parts.Count) break;
					Stream = parts[nextPart++].GetContentEncodingStream();
				}
				int read = Stream.Read(buffer, offset + total, count - total);
				if (read == 0)
				{
					Stream.Close();
					Stream = null;
				}
				total += read;
			}
			m_Position += total;
			return total;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (Stream == null)
			{
				Textpart text = new Textpart();
				parts.Add(text);
				Stream = text.GetContentEncodingStream();
			}
			Stream.Write(buffer, offset, count);
			m_Position += count;
		}
	}
}
