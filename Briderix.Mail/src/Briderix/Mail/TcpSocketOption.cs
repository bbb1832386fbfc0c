using System;
using System.Net.Sockets;
using System.ComponentModel;
using System.Security.Permissions;
using System.Text;
using System.Net.Security;
using System.Net.NetworkInformation;
using System.Security;

namespace Briderix.Mail
{
	/// <summary>
	/// Summary description for TcpSocketOption.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TcpSocketOption : SocketOption
	{
		/// <summary>
		/// Stored value of NoDelay
		/// </summary>
		private bool noDelay;

		/// <summary>
		/// Stored value of OutOfBandInline
		/// </summary>
		private bool outOfBandInline;

		/// <summary>
		/// Instantiates a new TcpSocketOption object
		/// </summary>
		internal TcpSocketOption(SocketBase socket) : base(socket) {
		}

		/// <summary>
		/// Gets/Sets the internal keep alive time if supported
		/// </summary>
		[Description("The connection idle time in milliseconds before TCP will begin sending keepalives.")]
		[DefaultValue((int)7200000)]
		public int KeepAliveTime
		{
			get { return keepAliveTime; }
			// Changing the value on an open socket pushes the keep-alive settings immediately;
			// otherwise they wait for ApplyOptions.
			set { keepAliveTime = value; if (this.Owner.Socket != null) SetKeepAliveValues(this.Owner.Socket); } 
		}

        private int keepAliveInterval = 1000;
		/// <summary>
		/// Gets/Sets the internal keep alive interval if supported
		/// </summary>
		[Description("The time in milliseconds between retransmission of keepalives once the KeepAliveTime has expired.")]
		[DefaultValue((int)1000)]
		public int KeepAliveInterval
		{
			get { return keepAliveInterval; }
			set { keepAliveInterval = value; if (this.Owner.Socket != null) SetKeepAliveValues(this.Owner.Socket); } 
		}

        private int keepAliveTime = 7200000;
		[SecuritySafeCritical()]
		private void SetKeepAliveValues(System.Net.Sockets.Socket socket)
		{
			// Three 32 bit little endian values: enabled flag, idle time and interval; 7200000 and
			// 1000 give a flag of 1 followed by those two values.
			byte[] request = new byte[12];

			//set blank defaults
			uint[] val = new uint[] { 
					(keepAliveTime == 0)?(uint)0:(uint)1,
					(uint)this.keepAliveTime,
					(uint)this.keepAliveInterval };

			//convert each uint into its native format
			for(int i = 0; i < val.Length; i++) {
				// The bytes are written lowest first, so the layout is little endian whatever the
				// host byte order.
				request[i*4+3] = (byte)((val[i] >> 24) & 0xff);
				request[i*4+2] = (byte)((val[i] >> 16) & 0xff);
				request[i*4+1] = (byte)((val[i] >> 8) & 0xff);
				request[i*4+0] = (byte)((val[i] >> 0) & 0xff);
			}

			//create alternate buffer for use with enable/disable
			byte[] buffer = BitConverter.GetBytes(0);			

			//try to assert unmanaged code permissions
			try {
				new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Assert();
			}
			catch { }

			//try setting the option
			try {
				// Platforms without keep-alive tuning are ignored silently; other errors
				// propagate.
				socket.IOControl(
					IOControlCode.KeepAliveValues,
					request,
					buffer
				);
			}
			catch(NotImplementedException) { }
			catch(PlatformNotSupportedException) { }
 
		}

		/// <summary>
		/// Sets the default value of all private variable to their system equivelent
		/// </summary>
		internal new void ApplyOptions()
		{
            // A keep-alive failure is held back so the remaining options are still applied before
            // it is rethrown.
            Exception ex = null;
            try {
                this.KeepAliveTime = keepAliveTime;
            }
            catch (Exception e) { ex = e; }

			// Re-assigning the stored values pushes them to the newly created socket.
			this.NoDelay = this.noDelay;
			this.OutOfBandInline = this.outOfBandInline;

            base.ApplyOptions();

            if (ex != null) {
                throw ex;
            }
			
		}

		/// <summary>
		/// Whether to use Nagle's algorithm and we can send small packets right away
		/// </summary>
		[Description("Gets or sets a value the disables the use of Nagle's algorithm so that data is sent immediately.")]
		[DefaultValue(false)]
		public bool NoDelay{
			get{
				return this.Owner.Socket != null ?
					Convert.ToBoolean(this.Owner.Socket.GetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug))
					: this.noDelay;
			}
			set  {
				this.noDelay = value;
				if(this.Owner.Socket != null)
					SetOption(SocketOptionLevel.Tcp, SocketOptionName.Debug, value);
			}
		}


		

		/// <summary>
		/// Gets or sets a value that indicates whether out-of-band (urgent) data will be read as normal in-line data.
		/// </summary>
		[Description("Gets or sets a value that indicates whether out-of-band (urgent) data will be read as normal in-line data.")]
		[DefaultValue(false)]
		public bool OutOfBandInline{
			get{
				return this.Owner.Socket != null ?
					Convert.ToBoolean(this.Owner.Socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline))
					: this.outOfBandInline;
			}
			set  { 
				this.outOfBandInline = value;
				if(this.Owner.Socket != null)
					SetOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, value);
			}
		}

		/// <summary>
		/// Gets or sets the number of milliseconds that a socket Receive method will block before throwing a SocketException.
		/// </summary>
		[Description("Gets or sets the number of milliseconds that a socket Receive method will block before throwing a SocketException.")]
		[DefaultValue(10000)]
		public override int ReceiveTimeout
		{
			set { 
				this.ReceiveTimeoutValue = value; 
				// A timeout of zero or below becomes -1, an infinite wait on the stream.
				if((this.Owner as TcpBase).NetworkStream != null) {
					(this.Owner as TcpBase).NetworkStream.ReadTimeout = (this.ReceiveTimeoutValue <= 0 ? -1 : this.ReceiveTimeoutValue); 
				}
			}
			get{ return this.ReceiveTimeoutValue; }
		}
	}
}
