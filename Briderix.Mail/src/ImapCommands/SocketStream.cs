using System;
using System.IO;
using System.Net.Sockets;

namespace ImapCommands
{
	/// <summary>
	/// Stream bound to a TcpBase that closes the connection on errors.
	/// </summary>
	internal class SocketStream : DelegatingStream
	{
		/// <summary>
		/// The socket that owns this stream
		/// </summary>
		private readonly Briderix.Mail.TcpBase client;

		/// <summary>
		/// Instantiates a new SocketStream
		/// </summary>
		internal SocketStream(Briderix.Mail.TcpBase client, Stream read) : base(read) {
			// Close on this stream closes the owning connection, not just the stream.
			this.client = client;
		}

		#region Stream Overrides

		/// <summary>
		/// Reads from the underlying stream, closing the connection on errors or end of data.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count) {
			//verify socket buffer is open
			if(this.client.Socket == null)
				return 0;

			int bytesRead = 0;
			try {
				//perform the read
				bytesRead = this.InnerStream.Read(buffer, offset, count);

				//verify we didn't lose connection
				if (bytesRead == 0) {
					// A zero byte read means the peer closed, so the connection is closed too.
					Close();
				}

				//return bytes read
				return bytesRead;
			}
			catch (Exception ex) {

				//throw normal exceptions
				if (ex.InnerException is SocketException) {
					SocketException sex = ex.InnerException as SocketException;
					// 10060 is a receive timeout; toggling Blocking lets the socket keep being
					// used and the connection stays open.
					if(sex.ErrorCode == 10060) {
						this.client.Socket.Blocking = false;
						this.client.Socket.Blocking = true;
					}
					else {
						//ignore no data available
						if(sex.ErrorCode == 10004)
							return 0;

						//close connection on all other errors
						Close();
					}
				}
				else {
					//close connection on all other errors
					Close();
				}

				//throw the exception
				throw;
			}
		}

		/// <summary>
		/// Writes to the underlying stream, closing the connection on errors.
		/// </summary>
		public override void Write(byte[] buffer, int offset, int count) {
			try {
				this.InnerStream.Write(buffer, offset, count);
			}
			catch (Exception) {

				//close connection
				Close();

				//flip exception
				throw;
			}
		}

		/// <summary>
		/// Closes the owning socket.
		/// </summary>
		public override void Close() {
			// Closing also clears the client's streams, so this stream must not be reused
			// afterwards.
			this.client.Close();
		}

		#endregion
	}
}
