/*
 * Segment describes a byte range inside a caller's buffer; the buffer is held by reference and
 * offsets are not bounds-checked. Data adds the text encoding, an optional delimiter and a
 * direction, and Datagram adds the sending endpoint. DataEventArgs carries a Data together with a
 * user message and state, and its ToString decodes that Data's range.
 */
using System;
using System.Text;
using System.Net;

namespace Briderix.Mail
{
    public class Segment
    {
        /// <summary>
        /// The buffer is stored by reference, so later writes to the caller's array change what
        /// Buffer, ToString and any event args show.
        /// </summary>
        private byte[] data;
        private int offset;
        private int count;

        public byte[] Buffer { get { return this.data; } }

        public int Offset { get { return this.offset; } }

        public int Count { get { return this.count; } }

        public Segment(byte[] buffer, int offset, int count)
        {
            this.data = buffer;
            this.offset = offset;
            this.count = count;
        }
    }

	public class Data : Segment
	{
		public DataDirection Direction { get; private set; }

        public Encoding Encoding { get; private set; }
        
        public byte[] Delimiter { get; private set; }

        /// <summary>
        /// Uses the "default" entry of Part.EncodingMap. Like the encoding-only overload, it leaves
        /// Delimiter null and Direction In.
        /// </summary>
        internal Data(byte[] buffer, int offset, int count) : this(buffer, offset, count, Part.EncodingMap["default"]) { }

        internal Data(byte[] buffer, int offset, int count, Encoding encoding) : this(buffer, offset, count, encoding, null, DataDirection.In) { }

        internal Data(byte[] buffer, int offset, int count, Encoding encoding, byte[] delimiter, DataDirection direction) : base(buffer, offset, count)
        {
            this.Encoding = encoding;
			this.Delimiter = delimiter;
            this.Direction = direction;
        }

		public override string ToString()
		{
            // Decodes only Count bytes starting at Offset; for example, buffer "xhello" with
            // offset 1 and count 5 gives "hello". A null Encoding throws NullReferenceException.
            return this.Encoding.GetString(this.Buffer, this.Offset, this.Count);
		}
	}

    public class BaseEventArgs : EventArgs
    {
        public BaseEventArgs()
        {
        }
    }

    public class DataEventArgs : UserStateEventArgs
    {
        internal DataEventArgs(Data data, string message, object state) : base(message, state)
        {
            this.Data = data;
        }

        public Data Data { get; private set; }

        public override string ToString()
        {
            // Throws NullReferenceException when the args were built with null Data.
            return this.Data.ToString();
        }
    }

    public class Datagram : Data
    {
        public readonly System.Net.IPEndPoint Origin;

        /// <summary>
        /// Goes through the four-argument Data constructor, so a datagram has no delimiter and its
        /// Direction is In.
        /// </summary>
        internal Datagram(byte[] buffer, int offset, int count, Encoding encoding, System.Net.IPEndPoint origin) : base(buffer, offset, count, encoding)
        {
            this.Origin = origin;
        }
    }
}
