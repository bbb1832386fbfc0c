using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using System.Threading;

using ImapCommands;

namespace Briderix.Mail {
	/// <summary>
	/// A proprietary client-only socket
	/// </summary>
	public class TcpBase : SocketBase {

		/// <summary>
		/// The queueing stream wrapped around the network stream
		/// </summary>
		private QueueingStream inputStream;

		/// <summary>
		/// The stream handed out to users of this socket
		/// </summary>
		private SocketStream socketStream;

		/// <summary>
		/// Whether a connect is currently pending
		/// </summary>
		private bool connectPending;

		/// <summary>
		/// Timer used to expire asynchronous connects
		/// </summary>
		private Timer connectTimer;

		/// <summary>
		/// Set once the current connect has been completed, either by its result or by its timeout
		/// </summary>
		private int connectFinished;

		/// <summary>
		/// Buffer used for asynchronous reads on secure connections
		/// </summary>
		private byte[] sslReadBuffer;

		/// <summary>
		/// Whether this object has been disposed
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Instantiates a new TcpBase object
		/// </summary>
		internal TcpBase() {

			//create an instance of the SocketOptions object
			this.SocketOption = new TcpSocketOption(this);
        }

		/// <summary>
		/// Instantiates a new TcpBase object that wraps an already connected socket
		/// </summary>
		/// <param name="socket">The already connected socket to wrap</param>
		internal TcpBase(Socket socket) : this() {
			// The socket must already be connected, since InitializeStreams reads its
			// RemoteEndPoint and builds a NetworkStream over it; a null session skips the proxy
			// handshake.
			this.Socket = socket;

			//assign stream
			InitializeStreams(null);
        }

		/// <summary>
		/// Raises the StateChanged event
		/// </summary>
		/// <param name="state">The new state</param>
		internal void RaiseStateChanged(ConnectionState state) {

			//raise the state changed event
			this.OnStateChanged(new EventArgs());
		}

		/// <summary>
		/// Marshals data to another thread where it raises the DataEventHandler event
		/// </summary>
		/// <param name="data">The data object containing the raw data that was read or written</param>
		/// <param name="message">Any text or message to send with the event</param>
		/// <param name="state">The state object</param>
		public void Marshal(Data data, string message, object state) {

			//raise the event
			this.OnData(new DataEventArgs(data, message, state));
		}
		/// <summary>
		/// Raises the Data event
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected virtual void OnData(DataEventArgs e) {
			// Data events are raised with true as the last argument while StateChanged and Log
			// pass false, so the two paths are dispatched differently by RaiseEvent.
			this.RaiseEvent(this.Data, e, true);
		}
		/// <summary>
		/// Raised when Marshal(Data, string, object) is used.
		/// </summary>
		[Description("Raised when Marshal(Data, string, object) is used.")]
		[Category("Marshaled Data")]
		public event EventHandler<DataEventArgs> Data;

		/// <summary>
		/// Raises the StateChanged event
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected virtual void OnStateChanged(EventArgs e) {
			this.RaiseEvent(this.StateChanged, e, false);
		}
		/// <summary>
		/// Raised when the value of the State property changes.
		/// </summary>
		[Description("Raised when the value of the State property changes.")]
		[Category("Property Changed")]
		public event EventHandler StateChanged;

		/// <summary>
		/// Raises the Log event
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected virtual void OnLog(DataEventArgs e) {
			// Nothing is raised when no handler is attached or the data is empty, which also means
			// a read of zero bytes is never logged.
			if(this.Log != null && e.Data.Count > 0) {

				//copy the array
				byte[] b = new byte[e.Data.Count];
				// The bytes are copied so a handler keeps a stable snapshot even after the caller
				// reuses its buffer; a read of 5 bytes at offset 10 becomes a new 5 byte array
				// starting at 0.
				Array.Copy(e.Data.Buffer, e.Data.Offset, b, 0, e.Data.Count);

				//raise the event
				this.RaiseEvent(this.Log, new DataEventArgs(new Data(b, 0, e.Data.Count, e.Data.Encoding, e.Data.Delimiter, e.Data.Direction), null, null), false);
			}
		}
		/// <summary>
		/// Raised when data is read or written.
		/// </summary>
		[Category("Marshaled Data")]
		[Description("Raised when data is read or written.")]
		public event EventHandler<DataEventArgs> Log;

		/// <summary>
		/// Gets whether the socket is connected or closed
		/// </summary>
		[Browsable(false)]
		public ConnectionState State {
			get {
				// The state is derived from the live streams rather than stored, so it moves from
				// Connected to ConnectedAndSecure only after the SSL handshake has succeeded.
				if(this.SslStream != null && this.SslStream.IsAuthenticated)
					return ConnectionState.ConnectedAndSecure;
				else if(this.NetworkStream != null)
					return ConnectionState.Connected;
				else
					return ConnectionState.Closed;
			}
		}

		/// <summary>
		/// Authenticates the socket as a client so that it can perform SSL over the existing connection.
		/// </summary>
		/// <param name="security">The security information for the SSL session</param>
		[Obsolete("Use AuthenticateAsClient(TcpSession) instead.")]
		[SecuritySafeCritical()]
		public void AuthenticateAsClient(ClientSecurity security) {

			//attempt to assert security
			try {
				// The assert may fail under partial trust; that failure is swallowed and
				// authentication is attempted anyway.
				new SecurityPermission(SecurityPermissionFlag.UnmanagedCode | SecurityPermissionFlag.ControlPrincipal).Assert();
			}
			catch { }


			//instantiate the ssl stream
			this.SslStream = new SslStream(this.inputStream, true, security.ValidationCallback, security.SelectionCallback);

			//authenticate as a client
			this.SslStream.AuthenticateAsClient(
				security.TargetHost,
				security.Certificates,
				security.Protocols,
				security.CheckCertificateRevocation
			);

			//replace the stream
			this.socketStream.InnerStream = this.SslStream;

			//raise the state changed event
			this.RaiseStateChanged(State);
		}

		/// <summary>
		/// Authenticates the socket as a client so that it can perform SSL over the existing connection.
		/// </summary>
		/// <param name="session">The proxy session of which the proxy type and settings will be used.</param>
		[SecuritySafeCritical()]
		public void AuthenticateAsClient(TcpSession session) {

			//attempt to assert security
			try {
				new SecurityPermission(SecurityPermissionFlag.UnmanagedCode | SecurityPermissionFlag.ControlPrincipal).Assert();
			}
			catch { }


			//instantiate the ssl stream
			this.SslStream = new SslStream(this.inputStream, true, session.Security.ValidationCallback, session.Security.SelectionCallback);

			//determine the target host
			string targetHost;
			// The host used for certificate name matching is the explicit TargetHost if set,
			// otherwise the proxy endpoint when a proxy is in use, otherwise the direct remote
			// endpoint.
			if(!String.IsNullOrEmpty(session.Security.TargetHost))
				targetHost = session.Security.TargetHost;
			else if(session.Proxy.Type != ProxyType.None)
				targetHost = session.Proxy.RemoteEndPoint.HostNameOrAddress;
			else
				targetHost = session.RemoteEndPoint.HostNameOrAddress;

			//validate target host
			if(String.IsNullOrEmpty(targetHost))
				throw new ArgumentNullException(
					"Session.Security.TargetHost",
					"SslStream.AuthenticateAsClient() requires a targetHost be specified for certificate name matching and  SSL session caching."
				);

			//authenticate as a client
			this.SslStream.AuthenticateAsClient(
				targetHost,
				session.Security.Certificates,
				session.Security.Protocols,
				session.Security.CheckCertificateRevocation
			);

			//replace the stream
			this.socketStream.InnerStream = this.SslStream;

			//raise the state changed event
			this.RaiseStateChanged(State);
		}

		/// <summary>
		/// Gets a datetime containing the connection time of the socket.
		/// </summary>
		[Browsable(false)]
		public DateTime ConnectTime {
			get;
			private set;
		}

		/// <summary>
		/// Gets a datetime containing the close time of the socket.
		/// </summary>
		[Browsable(false)]
		public DateTime CloseTime {
			get;
			private set;
		}

		/// <summary>
		/// The network stream for this socket
		/// </summary>
		[Browsable(false)]
		public NetworkStream NetworkStream {
			get;
			private set;
		}

		/// <summary>
		/// The remote endpoint for this socket.
		/// </summary>
		[Browsable(false)]
		public System.Net.IPEndPoint RemoteEndPoint {
			get;
			private set;
		}

		/// <summary>
		/// Gets the options applied to the connection.
		/// </summary>
		[Description("Exerts fine control over socket operation.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TcpSocketOption SocketOption {
			get;
			set;
		}

		/// <summary>
		/// The SSL stream of the connection.
		/// </summary>
		[Browsable(false)]
		public SslStream SslStream {
			get;
			private set;
		}

		/// <summary>
		/// Releases the SSL stream and returns the connection to normal operation.
		/// </summary>
		public void ShutdownSsl() {

			//verify stream is flushed and ssl stream object doesn't become referenced indefinetly
			this.SslStream.Flush();
			// Because the SslStream was built with leaveInnerStreamOpen set to true, closing it
			// leaves the queueing stream and the socket open.
			this.SslStream.Close();
			// Clearing the property is what makes State report plain Connected again.
			SslStream = null;

			//replace the stream
			this.socketStream.InnerStream = this.inputStream;

			//raise the state changed event
			this.RaiseStateChanged(State);
		}

		/// <summary>
		/// Connects to a remote host or using a proxy
		/// </summary>
		/// <param name="session">The session</param>
		public void Connect(TcpSession session) {
			this.ConnectInternal(session, null, null);
		}

		/// <summary>
		/// Connects to a remote host or using a proxy
		/// </summary>
		/// <param name="session">The session</param>
		/// <param name="callback">A callback function to invoke when the request to connect is completed</param>
		/// <param name="state">The state of this request</param>
		public void ConnectAsync(TcpSession session, TcpAsyncCallback callback, object state) {
			// A null callback would make ConnectInternal run synchronously, so the async entry
			// point rejects it.
			if (callback == null)
				throw new ArgumentNullException("callback");

			this.ConnectInternal(session, callback, state);
		}

		/// <summary>
		/// Connects to a remote host or using a proxy
		/// </summary>
		/// <param name="session">The session</param>
		/// <param name="callback">The callback to invoke on completion, or null to connect synchronously</param>
		/// <param name="state">The state of this request</param>
		[SecuritySafeCritical()]
		private void ConnectInternal(TcpSession session, TcpAsyncCallback callback, object state) {

			//wait for this connect to finish seperatly if this is synchronous
			bool synchronous = (callback == null);

			// Only one connect may be in flight per instance; the flag is cleared by
			// EndConnectInternal or by the catch below when starting the connect fails.
			if (this.connectPending)
				throw new InvalidOperationException("A connect is currently pending on this Socket. Create a new Socket if parallel tasks are desired.");

			this.connectPending = true;
			this.connectFinished = 0;

			//attempt to assert network access
			try {
				new SocketPermission(PermissionState.Unrestricted).Assert();
			}
			catch { }

			//attempt to connect
			try {
				//determine remote endpoint for connecting
				IPEndPoint endPoint = session.Proxy.Type == ProxyType.None ? session.RemoteEndPoint : session.Proxy.RemoteEndPoint;

				//create and initialize socket
				if(session.LocalEndPoint.AddressFamily == AddressFamily.InterNetworkV6) {

					//create dual stack ipv6 socket and donot throw an exception if this fails
					Socket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
					// Turning off IPv6Only lets the IPv6 socket also reach IPv4 addresses;
					// platforms that refuse the option keep an IPv6 only socket.
					try {
						this.Socket.SetSocketOption(
							SocketOptionLevel.IPv6,
							SocketOptionName.IPv6Only,
							false
						);
					}
					catch { }
				}
				else {
					// With a non IPv6 local endpoint the socket family follows the endpoint being
					// dialled, which is the proxy when one is configured.
					this.Socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

					//special check for dual stack
					if(endPoint.AddressFamily == AddressFamily.InterNetworkV6) {

						//assign local endpoint
						session.LocalEndPoint = new IPEndPoint(AddressFamily.InterNetworkV6);

						//and donot throw an exception if this fails
						try {
							this.Socket.SetSocketOption(
								SocketOptionLevel.IPv6,
								SocketOptionName.IPv6Only,
								false
							);
						}
						catch { }
					}
				}
				// Options are applied before BeginConnect so that the local binding and tuning are
				// in place when the connection is made.
				this.SocketOption.EndPoint = session.LocalEndPoint;
				this.SocketOption.ApplyOptions();



				//setup timeout
				if(session.ConnectTimeout > 0 && !synchronous)
					//create timer to method
					this.connectTimer = new Timer(new TimerCallback(this.OnConnectTimeout), new object[] { callback, state }, session.ConnectTimeout, session.ConnectTimeout);


				//begin the connect
				IAsyncResult result = this.Socket.BeginConnect(
					endPoint,
					callback == null ? null : new AsyncCallback(this.EndConnectInternal),
					new object[] { session, callback, state }
				);

				// A synchronous connect waits at most ConnectTimeout, or without limit when it is
				// zero or less; if the wait expires the result is not completed and
				// EndConnectInternal raises a timeout error and aborts.
				if(synchronous) {

					//wat untill handle is signaled
					result.AsyncWaitHandle.WaitOne(session.ConnectTimeout > 0 ? session.ConnectTimeout : Timeout.Infinite);

					//invoke end connect
					this.EndConnectInternal(result);

				}
				else if(result.CompletedSynchronously)
					//invoke end connect
					this.EndConnectInternal(result);
			}
			catch {
				// The pending flag is cleared before rethrowing so the instance can attempt
				// another connect.
				this.connectPending = false;
				throw;
			}
		}

		/// <summary>
		/// Completes a connect attempt and invokes the callback if any.
		/// </summary>
		/// <param name="result">The result of the connect attempt</param>
		private void EndConnectInternal(IAsyncResult result) {
			//Dispose of lock
			this.connectPending = false;

			//dispose of timer if needed
			if(this.connectTimer != null) {
				// The timer is stopped first so OnConnectTimeout cannot fire against a connection
				// that has already completed.
				this.connectTimer.Dispose();
				this.connectTimer = null;
			}

			// The timeout already reported this connect to the caller.
			if(Interlocked.CompareExchange(ref this.connectFinished, 1, 0) != 0)
				return;

			// AsyncState holds session, callback and state in that order, as built by
			// ConnectInternal.
			TcpSession session = ((object[])result.AsyncState)[0] as TcpSession;
			TcpAsyncCallback callback = ((object[])result.AsyncState)[1] as TcpAsyncCallback;

			// On failure the socket is aborted; an async caller receives the exception through the
			// callback, a synchronous caller gets it rethrown.
			try {

				//assert the result
				if(result.IsCompleted) {

					//end the connect
					this.Socket.EndConnect(result);

					//assign stream
					this.InitializeStreams(session);

					//invoke the callback
					if(callback != null)
						callback(this, null, null, ((object[])result.AsyncState)[2]);
				}
				else
					throw new SocketException(10060);

			}
			catch(Exception ex) {

				//abort this socket
				this.Abort();

				//invoke the async callback with the error
				if(callback != null) {
					// Index 2 of the async state is the caller's own state object.
					callback(this, null, ex, ((object[])result.AsyncState)[2]);

				}
				//or throw this exception since we can't return asynchronously
				else
					throw;
			}
		}

		/// <summary>
		/// Aborts an asynchronous connect that has not completed in time.
		/// </summary>
		/// <param name="state">The callback and its state</param>
		private void OnConnectTimeout(object state) {

			//cast the state
			TcpAsyncCallback callback = ((object[])state)[0] as TcpAsyncCallback;

			//verify we're expired
			if(this.Socket != null && !this.Socket.Connected && Interlocked.CompareExchange(ref this.connectFinished, 1, 0) == 0) {

				//abort this socket
				try {
					// Abort errors are ignored so the callback still receives the timeout error.
					this.Abort();
				}
				catch { }

				//invoke the async callback with the error
				callback(this, null, new SocketException(10060), ((object[])state)[1]);
			}
		}

		/// <summary>
		/// Assigns the internal network stream of this client.
		/// </summary>
		internal void InitializeStreams(TcpSession session) {

			//save the connect time
			this.ConnectTime = DateTime.Now;

			//save the remote endpoint
			this.RemoteEndPoint = this.Socket.RemoteEndPoint as System.Net.IPEndPoint;

			//assign network stream
			this.NetworkStream = new NetworkStream(this.Socket);

			//assign internal streams
			this.inputStream = new QueueingStream(this.NetworkStream);

			//set the socket receive timeout
			this.SocketOption.ReceiveTimeout = this.SocketOption.ReceiveTimeout;

			// The proxy handshake below runs through this stream, so it must exist first.
			this.socketStream = new SocketStream(this, this.inputStream);

			//handle proxy connection
			if(session != null && session.Proxy.Type != ProxyType.None) {

				// For the proxy types not listed sock stays null and the handshake call would
				// fail.
				ProxyClientBase sock = null;
				switch(session.Proxy.Type) {
					case ProxyType.Http:
						sock = new HttpConnectClient(session.Proxy);
						break;
					case ProxyType.Socks4:
						sock = new Socks4Client(session.Proxy);
						break;
					case ProxyType.Socks5:
						sock = new Socks5Client(session.Proxy);
						break;
				}

				// The handshake asks the proxy to connect onward to the real remote endpoint over
				// the already open link.
				sock.Handshake(this.GetStream(), session.RemoteEndPoint, this.Encoding);
			}

			//raise the changed event
			this.RaiseStateChanged(State);
		}

		/// <summary>
		/// Closes the connection.
		/// </summary>
		public virtual void Close() {
			// Close sets linger off; Abort sets linger on with zero timeout, resetting the
			// connection instead of a graceful close.
			this.CloseInternal(false);
		}

		/// <summary>
		/// Releases all resources associated with this TCP socket
		/// </summary>
		public void Abort() {
			this.CloseInternal(true);
		}

		/// <summary>
		/// Closes or aborts the connection.
		/// </summary>
		/// <param name="abort">Whether to abort the connection instead of closing it</param>
		private void CloseInternal(bool abort) {

			//lock the resource
			lock(this.SyncRoot) {
				// A second close finds Socket null and does nothing, so closing is idempotent.
				if(this.Socket != null) {

					//store the close time
					this.CloseTime = DateTime.Now;

					//close the ssl stream if any
					if(this.SslStream != null)
						this.ShutdownSsl();

					//store connection locally
					Socket socket = this.Socket;
					// Socket is cleared before shutdown so readers and writers checking it stop
					// using the connection while it is torn down.
					this.Socket = null;

					//try to send a shutdown to the connection
					try {
						socket.Shutdown(SocketShutdown.Both);
					}
					catch(Exception) { }

					//try to set linger state based on abort or close
					try {

						//abort the connection
						if(abort) {

							//create linger
							LingerOption linger = new LingerOption(true, 0);
							// A zero timeout linger makes Close discard unsent data and reset the
							// connection.
							socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, linger);

							//close
							socket.Close();
						}

						//close the connection
						else {
							LingerOption linger = new LingerOption(false, 0);
							socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, linger);

							//close
							socket.Close();
						}

					}
					catch { }

					//finally dispose of streams and raise the state changed event
					finally {
						// Streams are cleared in finally so State reports Closed even when the
						// close itself threw.
						this.NetworkStream = null;
						this.inputStream = null;
						this.socketStream = null;
						this.RaiseStateChanged(this.State);
					}
				}
			}
		}


		/// <summary>
		/// Retrieves the SocketStream instance bound to this socket.
		/// </summary>
		/// <returns>A Stream object used to send and receive data.</returns>
		public virtual Stream GetStream() {
			return this.socketStream;
		}


		/// <summary>
		/// Reads a socket using its internal stream.
		/// </summary>
		/// <param name="count">The count of bytes to read.</param>
		/// <param name="buffer">The buffer to read into.</param>
		/// <param name="offset">The offset in the buffer to write at.</param>
		/// <returns>The number of bytes read.</returns>
		private int ReadFromStream(byte[] buffer, int offset, int count) {
			//verify stream wasn't disposed
			Stream stream = GetStream();
			// A closed connection makes every read return 0 instead of throwing.
			if(stream == null)
				return 0;

			//read the data
			return stream.Read(buffer, offset, count);
		}

		/// <summary>
		/// Reads a specified number of bytes to a supplied buffer on the socket.
		/// </summary>
		/// <param name="count">The count of bytes to read.</param>
		/// <param name="buffer">The buffer to read into.</param>
		/// <param name="offset">The offset in the buffer to write at.</param>
		/// <returns>Returns the data read or null (a nil string).</returns>
		public Data Read(byte[] buffer, int offset, int count) {

			//attempt to read
			count = ReadFromStream(buffer, offset, count);

			// A return of null means the stream ended or the connection is closed.
			if(count > 0) {

				//make the data object
				Data data = new Data(
					buffer,
					offset,
					count,
					this.Encoding
				);

				//raise the log event
				OnLog(new DataEventArgs(
					data,
					null,
					null
				));

				return data;
			}

			//return no data
			else
				return null;
		}

		/// <summary>
		/// Reads a specified number of bytes to a supplied buffer on the socket.
		/// </summary>
		/// <param name="buffer">The buffer to read into.</param>
		/// <returns>Returns the data read or null (a nil string).</returns>
		public Data Read(byte[] buffer) {
			return Read(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Reads a socket until a specified delimiter and closes the connection if any exception occurrs.
		/// </summary>
		/// <param name="delimiter">The string to delimit the read by.</param>
		/// <returns>The data read including the delimiter or null (a nil string).</returns>
		public Data ReadToDelimiter(string delimiter) {
			return ReadToDelimiter(Encoding.GetBytes(delimiter));
		}

		/// <summary>
		/// Reads a socket until a specified delimiter and closes the connection if any exception occurrs.
		/// </summary>
		/// <param name="delimiter">The string to delimit the read by.</param>
		/// <returns>The data read including the delimiter or null (a nil string).</returns>
		public Data ReadToDelimiter(byte[] delimiter) {
			// A single delimiter is wrapped in a list so all overloads share the one scanning
			// loop.
			List<byte[]> list = new List<byte[]>();
			list.Add(delimiter);
			return ReadToDelimiter(list);
		}

		/// <summary>
		/// Reads a socket until a specified delimiter and closes the connection if any exception occurrs.
		/// </summary>
		/// <param name="delimiters">The lines to delimit the read by.</param>
		/// <returns>The data read including the delimiter or null (a nil string).</returns>
		public Data ReadToDelimiter(string[] delimiters) {
			List<byte[]> list = new List<byte[]>();
			foreach(string d in delimiters)
				list.Add(Encoding.GetBytes(d));
			return ReadToDelimiter(list);
		}


		/// <summary>
		/// Reads a socket until a specified delimiter and closes the connection if any exception occurrs.
		/// </summary>
		/// <param name="delimiters">The lines to delimit the read by.</param>
		/// <returns>The data read including the delimiter or null (a nil string).</returns>
		public Data ReadToDelimiter(List<byte[]> delimiters) {

			//create memory and writer streams
			using(MemoryStream memory = new MemoryStream()) {

				// Bytes are read one at a time so nothing past the delimiter is consumed from the
				// stream.
				try {

					//get the maximum length of the delimiters
					int maxLength = 0;
					foreach(byte[] d in delimiters)
						maxLength = Math.Max(maxLength, d.Length);

					//create a buffer
					byte[] b = new byte[1];

					//perform the initial read
					int count = ReadFromStream(b, 0, 1);

					//loop so long as the connection is opened and we have data
					while(count != 0) {

						//append this new data
						memory.Write(b, 0, 1);

						//get buffer reference so that we can test contents
						byte[] data = memory.GetBuffer();

						//test for each delimiter
						foreach(byte[] d in delimiters) {

							//verify that we have a sufficiently long buffer
							if(memory.Length >= d.Length) {

								//calculate base index
								long bindex = memory.Length - d.Length;

								//test contents of buffer against the delimiter
								int m;
								// Only the tail of the buffer is compared; with "\r\n" and 7 bytes
								// read, bytes 5 and 6 are checked against the delimiter.
								for(m = 0; m < d.Length; m++)
									if(data[bindex + m] != d[m])
										break;

								//verify delimiter was found
								if(d.Length > 0 && m == d.Length) {

									//create a new data object
									Data result = new Data(
										memory.ToArray(),
										0,
										(int)memory.Length,
										this.Encoding,
										d,
										DataDirection.In
									);

									//raise the log event
									OnLog(new DataEventArgs(result, null, null));

									// The returned data includes the delimiter and records which
									// delimiter matched.
									return result;
								}
							}
						}

						//continue read
						count = ReadFromStream(b, 0, 1);

					}

					//we wouldn't have encountered the delimiter, so throw an exception
					throw new DataException(new Data(
						memory.ToArray(),
						0,
						(int)memory.Length,
						this.Encoding,
						null,
						DataDirection.In
					), strings.ReadToDelimiterSocketClosed, null);
				}
				catch(Exception ex) {

					//thow a data error
					throw new DataException(new Data(
						memory.ToArray(),
						0,
						(int)memory.Length,
						this.Encoding,
						null,
						DataDirection.In
					), strings.ReadToDelimiterInnerException, ex);
				}
			}
		}

		/// <summary>
		/// Indicates whether data is available on this SSL connection.
		/// </summary>
		private bool SslDataAvailable {
			// Reflection reads SslStream internals because decrypted but unread bytes are
			// otherwise invisible; a missing field here throws.
			get {

				//attempt to assert
				try {
					new ReflectionPermission(PermissionState.Unrestricted).Assert();
				}
				catch { }

				//get the number of bytes read but not used
				int count = 0;

				//use .NET 3.5 fields
				FieldInfo fieldDataBuffer = this.SslStream.GetType().GetField(
					"_decryptedBytesCount",
					BindingFlags.NonPublic | BindingFlags.Instance
				);
				// If nothing is decrypted yet, the raw count still shows undecrypted bytes waiting
				// in the internal buffer.
				FieldInfo fieldBuffer = this.SslStream.GetType().GetField(
					"_internalBufferCount",
					BindingFlags.NonPublic | BindingFlags.Instance
				);
				if(fieldDataBuffer != null) {

					//assign internal buffer
					count = (int)fieldDataBuffer.GetValue(this.SslStream);

					//verify there is nothing in the decrypted buffer
					if(fieldBuffer != null && count == 0)
						count = (int)fieldBuffer.GetValue(this.SslStream);
				}

				//otherwise use .NET 4.0 fields
				else {

					//get the sslstate
					FieldInfo fieldState =
						typeof(SslStream).GetField("_SslState",
						BindingFlags.NonPublic | BindingFlags.Instance);

					//use alternate key name
					if(fieldState == null)
						fieldState =
							typeof(SslStream).GetField("_sslState",
							BindingFlags.NonPublic | BindingFlags.Instance);

					//get internal buffer count
					var v = fieldState.GetValue(this.SslStream);
					// This path walks SslState to its SecureStream to read the internal buffer
					// count.
					PropertyInfo propertySecureStream = v.GetType().GetProperty(
						"SecureStream",
						BindingFlags.NonPublic | BindingFlags.Instance);
					var ss = propertySecureStream.GetValue(v, null);
					PropertyInfo propertyCount = ss.GetType().GetProperty(
						"InternalBufferCount",
						BindingFlags.NonPublic | BindingFlags.Instance);
					count = (int)propertyCount.GetValue(ss, null);
				}

				//return whether there are any additioanl bytes available to read
				return count != 0;
			}
		}

		/// <summary>
		/// Begins to asynchronous read from the socket.
		/// </summary>
		/// <param name="buffer">A buffer to read into.</param>
		/// <param name="offset">The offset to store data.</param>
		/// <param name="count">The count of bytes to read.</param>
		/// <param name="callback">The delegate to call once the asynchronous operation has completed.</param>
		/// <param name="state">The state of this asynchronous operation.</param>
		public void ReadAsync(byte[] buffer, int offset, int count, TcpAsyncCallback callback, object state) {
			//verify socket was connected
			if(this.Socket == null)
				throw new SocketException(10057);

			//create an async object
			SocketAsyncEventArgs args = new SocketAsyncEventArgs();
			// ReceiveAsync and SendAsync are called on AcceptSocket, which is set to this
			// connection's socket.
			args.AcceptSocket = this.Socket;
			args.UserToken = new object[] { callback, state, buffer, offset, count };
			args.Completed += new EventHandler<SocketAsyncEventArgs>(this.OnReadCompleted);

			//if we're not secure then read the requested number of bytes
			if(this.SslStream == null) {

				// Without SSL the receive fills the caller's buffer directly.
				args.SetBuffer(buffer, offset, count);

				//if no pending data then release the event
				if(!args.AcceptSocket.ReceiveAsync(args))
					this.OnReadCompleted(this, args);
			}

			//otherwise we have to read whole SSL packets
			else {

				//and if there is any pending data in the network stream buffer or
				//in the secure stream then read synchronously.
				if((this.inputStream != null && this.inputStream.AsyncDataAvailable) || this.SslDataAvailable) {

					//perform the read
					Data data = Read(buffer, offset, count);

					//give the data back to callback
					callback(this, data, null, state);

					//done with this reading iteration
					return;
				}

				//begin to read a packet
				else {

					//create a buffer to read a full SSL packet
					if(this.sslReadBuffer == null) {
						// The buffer is sized to hold a whole SSL record plus framing so one
						// receive can bring in a full packet.
						this.sslReadBuffer = new byte[16416];
					}

					//start the async read
					args.SetBuffer(this.sslReadBuffer, 0, this.sslReadBuffer.Length);

					//if no pending data then release the event
					if(!args.AcceptSocket.ReceiveAsync(args)) {
						// A false return means the receive finished synchronously and Completed
						// will not be raised, so the handler is called directly.
						this.OnReadCompleted(this, args);
					}
				}
			}
		}

		/// <summary>
		/// Ends the async read call and invokes the async callback delegate with the data on the wire.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The object containing the asynchronous result of the receive.</param>
		private void OnReadCompleted(Object sender, SocketAsyncEventArgs e) {

			//cast the user info
			TcpAsyncCallback callback = (e.UserToken as object[])[0] as TcpAsyncCallback;
			object state = (e.UserToken as object[])[1];
			byte[] buffer = (e.UserToken as object[])[2] as byte[];
			int offset = (int)(e.UserToken as object[])[3];
			int count = (int)(e.UserToken as object[])[4];

			//process the read
			try {
				// If the socket was closed meanwhile the completion is dropped without calling the
				// callback.
				if(this.Socket != null) {

					//verify no error
					if(e.SocketError == SocketError.Success) {

						//write to the buffer
						this.inputStream.Queue(e.Buffer, e.Offset, e.BytesTransferred);

						//perform the read
						Data data = Read(buffer, offset, count);

						//give the data back to callback
						callback(this, data, null, state);
					}

					//otherwise abort
					else {
						// OperationAborted results from closing the socket locally, so no error is
						// reported for it.
						this.Close();

						//and make sure we don't abort on our own
						if(e.SocketError != SocketError.OperationAborted)
							callback(this, null, new SocketException((int)e.SocketError), state);
					}
				}
			}
			catch(Exception ex) {

				//flip error to delegate
				callback(this, null, ex, state);
			}
			finally {
				// The event args are disposed in every path because a new one is made per read.
				e.Dispose();
			}
		}


		/// <summary>
		/// Reads a socket until a specified length read is reached.
		/// </summary>
		/// <param name="buffer">The buffer to read into.</param>
		/// <param name="offset">The offset in the buffer to write at.</param>
		/// <param name="count">The length of the data to read.</param>
		public Data ReadToCount(byte[] buffer, int offset, int count) {

			//store the total count
			int totalCount = count;

			// The loop stops on a zero byte read; a short read throws a DataException that carries
			// the bytes received so far.
			try {

				int position = offset;

				//perform the initial read
				int size = ReadFromStream(buffer, position, totalCount);

				//update the total count and position
				totalCount -= size;
				// Position and remaining count move together, so a read of 300 from 1000 leaves
				// 700 to read at offset plus 300.
				position += size;

				//continue until we receive all the data we're waiting for
				while(size != 0 && totalCount > 0) {
					size = ReadFromStream(buffer, position, totalCount);

					//update the total count and position
					totalCount -= size;
					position += size;
				}

				//verify we didn't lose the connection prematurely
				if(totalCount > 0) {

					//create data object
					Data data = new Data(
						buffer,
						offset,
						count - totalCount
					);

					throw new DataException(data, strings.ReadToCountSocketClosed, null);
				}

				//create data object and return it
				Data result = new Data(
					buffer,
					offset,
					count
				);

				//raise the log event
				OnLog(new DataEventArgs(result, null, null));

				return result;
			}
			catch(SystemException ex) {
				// The inner DataException from a short read is not a SystemException, so it
				// escapes this catch unchanged.
				throw new DataException(new Data(
					buffer,
					offset,
					count - totalCount
				), strings.ReadToCountInnerException, ex);
			}
		}

		/// <summary>
		/// Reads a socket until the connection is lost.
		/// </summary>
		/// <returns>Returns the data read or null (a nil string).</returns>
		public Data ReadToEnd() {

			//create a memory stream
			using(MemoryStream memory = new MemoryStream()) {

				// An empty stream returns null rather than empty data.
				try {

					//create a buffer
					byte[] b = new byte[1024];

					//perform the initial read
					int count = ReadFromStream(b, 0, b.Length);

					//this loop is longer because we don't want to write zero data if there is none
					//to read and get into a hang situation
					if(count != 0) {

						do {

							//append this new data
							memory.Write(b, 0, count);

							//read again
							count = ReadFromStream(b, 0, b.Length);

						}
						while(count != 0);
					}

					//otherwise we have no data
					else
						return null;

					//create a new data object
					Data result = new Data(
						memory.ToArray(),
						0,
						(int)memory.Length,
						this.Encoding
					);

					//raise the log event
					OnLog(new DataEventArgs(result, null, null));

					return result;
				}
				catch(Exception ex) {

					//thow a data error
					throw new DataException(new Data(
						memory.ToArray(),
						0,
						(int)memory.Length,
						this.Encoding
					), strings.ReadToEndInnerException, ex);
				}
			}
		}

		/// <summary>
		/// Writes a supplied buffer to the socket.
		/// </summary>
		/// <param name="buffer">The buffer to write from.</param>
		/// <returns>Returns the data written.</returns>
		public Data Write(byte[] buffer) {
			return Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Writes a supplied string to the socket.
		/// </summary>
		/// <param name="data">The buffer to write from.</param>
		/// <returns>Returns the data written.</returns>
		public Data Write(string data) {
			return Write(Encoding.GetBytes(data));
		}

		/// <summary>
		/// Writes a supplied buffer to the socket.
		/// </summary>
		/// <param name="buffer">The buffer to write from.</param>
		/// <param name="offset">The position to write from.</param>
		/// <param name="count">The number of bytes to write.</param>
		/// <returns>Returns the data written.</returns>
		public Data Write(byte[] buffer, int offset, int count) {

			//verify socket was connected
			if(this.Socket == null)
				throw new SocketException(10057);

			//perform the blocking send
			try {

				//verify stream wasn't disposed
				Stream stream = GetStream();
				// A closed connection makes Write return null instead of throwing.
				if(stream == null)
					return null;

				//perform the write
				stream.Write(buffer, offset, count);

				//create data object
				Data data = new Data(
					buffer,
					offset,
					count,
					this.Encoding,
					null,
					DataDirection.Out
				);

				//raise the log event
				OnLog(new DataEventArgs(data, null, null));

				return data;
			}
			catch(Exception) {

				//close connection
				Close();

				//flip the error
				throw;
			}
		}


		/// <summary>
		/// Begins an asynchronous write to the socket.
		/// </summary>
		/// <param name="buffer">A buffer to write from.</param>
		/// <param name="offset">The offset to write from.</param>
		/// <param name="count">The number of bytes to write.</param>
		/// <param name="callback">The delegate to call once the asynchronous operation has complete.</param>
		/// <param name="state">The state of this asynchronous operation.</param>
		public void WriteAsync(byte[] buffer, int offset, int count, TcpAsyncCallback callback, object state) {

			//verify socket was connected
			if(this.Socket == null)
				throw new SocketException(10057);

			//create data object
			Data data = new Data(
				buffer,
				offset,
				count,
				null,
				null,
				DataDirection.Out
			);

			//write the buffer directly to the secure stream so we don't have to
			//re-encrypt all the async calls
			this.inputStream.CaptureWrites = true;
			// With capture on, the write reaches the queueing stream and is recorded instead of
			// sent, so after SSL the captured bytes are already encrypted and are sent
			// asynchronously below.
			GetStream().Write(buffer, offset, count);
			this.inputStream.CaptureWrites = false;

			//create an async object
			SocketAsyncEventArgs args = new SocketAsyncEventArgs();
			args.AcceptSocket = this.Socket;
			// The callback receives the caller's plain data, not the captured bytes that went on
			// the wire.
			args.SetBuffer(this.inputStream.CapturedData, 0, this.inputStream.CapturedData.Length);
			args.UserToken = new object[] { callback, state, data };
			args.Completed += new EventHandler<SocketAsyncEventArgs>(this.OnWriteCompleted);

			//if no pending data then release the event
			if(!args.AcceptSocket.SendAsync(args))
				//manually trigger the event
				this.OnWriteCompleted(this, args);
		}

		/// <summary>
		/// Ends the async write call and invokes the async callback delegate with the number of bytes written.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The object containing the asynchronous result of the send.</param>
		private void OnWriteCompleted(object sender, SocketAsyncEventArgs e) {

			//cast the user info
			TcpAsyncCallback callback = (e.UserToken as object[])[0] as TcpAsyncCallback;
			object state = (e.UserToken as object[])[1];
			Data data = (e.UserToken as object[])[2] as Data;

			//verify no error
			if(e.SocketError == SocketError.Success) {

				//raise the log event
				OnLog(new DataEventArgs(data, null, null));

				//give the data back to callback
				callback(this, data, null, state);
			}

			//otherwise abort
			else {
				this.Close();

				//and make sure we don't abort on our own
				if(e.SocketError != SocketError.OperationAborted)
					callback(this, null, new SocketException((int)e.SocketError), state);
			}

			// Disposed on both branches since a new args object is made per write.
			e.Dispose();
		}

		/// <summary>
		/// Provides actual disposal implementation for Dispose() and Finalize() methods.
		/// </summary>
		/// <param name="disposing">Whether managed resources should be released</param>
		protected override void Dispose(bool disposing) {

			//verify we haven't already disposed of this
			if(this.disposed)
				return;

			// Each stream is nulled after disposal so a repeated Dispose or a later State check
			// sees no stale stream.
			if(disposing) {

				//release the input stream
				if(this.inputStream != null)
					this.inputStream.Dispose();
				this.inputStream = null;


				//release the SSL stream
				if(this.SslStream != null)
					this.SslStream.Dispose();
				this.SslStream = null;

				//release the network stream
				if(this.NetworkStream != null)
					this.NetworkStream.Dispose();
				NetworkStream = null;

				//release the SocketStream
				if(this.socketStream != null)
					this.socketStream.Dispose();
				this.socketStream = null;
			}

			//call the base method
			base.Dispose(disposing);

			//remember we disposed of this
			this.disposed = true;
		}
	}
}
