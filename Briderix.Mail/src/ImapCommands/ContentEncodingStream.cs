using System.IO;

namespace ImapCommands
{
	/// <summary>
	/// Encodes a part's content while it is read and decodes it while it is written. This base
	/// passes the bytes through unchanged (7bit, 8bit, binary); Base64Stream, QuotedPrintableStream
	/// and UuencodeStream do the transfer encodings. Decoded bytes that go into a new memory stream
	/// become the part's Content when the stream is flushed or closed.
	/// </summary>
	internal class ContentEncodingStream : DelegatingStream
	{
		protected Briderix.Mail.Resource _part;
		private bool decodingToMemory;
		private bool closed;

		public ContentEncodingStream(Briderix.Mail.Resource part, Stream innerStream) : base(innerStream)
		{
			this._part = part;
			// A part without content hands out an empty memory stream to decode into.
			this.decodingToMemory = part.Content == null && innerStream is MemoryStream && innerStream.Length == 0;
		}

		public override void Flush()
		{
			this.InnerStream.Flush();
			if (this.decodingToMemory && this.InnerStream.Length > 0)
			{
				this._part.Content = ((MemoryStream)this.InnerStream).ToArray();
			}
		}

		public override void Close()
		{
			if (this.closed) return;
			this.closed = true;
			this.Flush();
			base.Close();
		}
	}
}
