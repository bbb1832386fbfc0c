using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Security.Permissions;

namespace Briderix.Mail
{
    /// <summary>
    /// Provides advanced socket options for more flexibility.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SocketOption
    {
        /// <summary>
        /// Define the socket instance.
        /// </summary>
        [NonSerialized]
        internal SocketBase Owner;

        /// <summary>
        /// Timeout value in milliseconds for a Socket.Send operation.
        /// </summary>
        private int _sendTimeout;

        /// <summary>
        /// Sets the value to True to allow the socket to be bound to an address that is already in use.
        /// </summary>
        private bool _reuseAddress;

        /// <summary>
        /// Sets the value to True to prevent subsequent sockets from using the Bind
        /// method unless they are running under the same security identity as the socket.
        /// </summary>
        private bool _exclusiveAddressUse;

        /// <summary>
        /// Specifies the total per-socket buffer space reserved for sends.
        /// </summary>
        private int _sendBufferSize = 8192;

        /// <summary>
        /// Specifies the total per-socket buffer space reserved for receives.
        /// </summary>
        private int _receiveBufferSize = 32768;

        /// <summary>
        /// Timeout value in milliseconds for a Socket.Receive operation.
        /// </summary>
        internal int ReceiveTimeoutValue;

        /// <summary>
        /// Represents a network endpoint as an IP address and a port number.
        /// </summary>
        internal System.Net.IPEndPoint EndPoint = new IPEndPoint();

        /// <summary>
        /// Constructor for the socket part.
        /// </summary>
        internal SocketOption(SocketBase owner)
        {
            // Every accessor dereferences Owner.Socket, so Owner must be set before any property
            // is used. It is not serialized, so deserialization leaves it null.
            this.Owner = owner;
        }

        /// <summary>
        /// Applies the stored options to the socket and binds it to the local end point.
        /// </summary>
        [SecuritySafeCritical]
        internal void ApplyOptions()
        {
            // Each cached value is written through its property so options chosen before the
            // socket existed reach it now. This must run after Owner.Socket is assigned, otherwise
            // the setters only cache.
            ReceiveBufferSize = _receiveBufferSize;
            SendTimeout = _sendTimeout;
            SendBufferSize = _sendBufferSize;
            // Address-sharing options are set before the bind below, because the socket applies
            // them only when it binds.
            ExclusiveAddressUse = _exclusiveAddressUse;
            ReuseAddress = _reuseAddress;
            // Goes through the virtual property so an override also sees the applied value.
            ReceiveTimeout = ReceiveTimeoutValue;
            try
            {
                new SocketPermission(PermissionState.Unrestricted).Assert();
            }
            catch
            {
                ;
            }

            // The library IPEndPoint gets the port-range retry; a plain System.Net.IPEndPoint is
            // bound once to its exact address and port.
            if (EndPoint is IPEndPoint)
            {
                ((IPEndPoint)EndPoint).BindWithinRange(Owner.Socket);
            }
            else
            {
                Owner.Socket.Bind(new IPEndPoint(EndPoint.Address, EndPoint.Port));
            }
        }

        /// <summary>
        /// Sets a socket option with unmanaged code permission asserted.
        /// </summary>
        [SecuritySafeCritical]
        internal void SetOption(SocketOptionLevel optionLevel, SocketOptionName optionName, int optionValue)
        {
            // As with the other two overloads, a failed Assert is ignored and the option is still
            // set on the socket.
            try
            {
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Assert();
            }
            catch
            {
                ;
            }

            Owner.Socket.SetSocketOption(optionLevel, optionName, optionValue);
        }

        /// <summary>
        /// Sets a socket option with unmanaged code permission asserted.
        /// </summary>
        [SecuritySafeCritical]
        internal void SetOption(SocketOptionLevel optionLevel, SocketOptionName optionName, bool optionValue)
        {
            try
            {
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Assert();
            }
            catch
            {
                ;
            }

            Owner.Socket.SetSocketOption(optionLevel, optionName, optionValue);
        }

        /// <summary>
        /// Sets a socket option with unmanaged code permission asserted.
        /// </summary>
        [SecuritySafeCritical]
        internal void SetOption(SocketOptionLevel optionLevel, SocketOptionName optionName, byte[] optionValue)
        {
            try
            {
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Assert();
            }
            catch
            {
                ;
            }

            Owner.Socket.SetSocketOption(optionLevel, optionName, optionValue);
        }

        /// <summary>
        /// Gets or sets a Boolean value that specifies whether the Socket allows only one process to bind to a port.
        /// </summary>
        [DefaultValue(false)]
        [Description("When set to true, forbids multiple socket bindings to the same address.")]
        public bool ExclusiveAddressUse
        {
            get
            {
                // Once a socket exists the getters read the live value, which can differ from the
                // cached field if the operating system adjusts it, as it may for buffer sizes.
                if (Owner.Socket != null)
                {
                    return Owner.Socket.ExclusiveAddressUse;
                }
                return _exclusiveAddressUse;
            }
            set
            {
                // Cached first so the value survives until ApplyOptions when no socket exists yet.
                _exclusiveAddressUse = value;
                if (Owner.Socket != null)
                {
                    Owner.Socket.ExclusiveAddressUse = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the size of the system receive buffer.
        /// </summary>
        [DefaultValue(32768)]
        [Description("Gets or sets the size of the system receive buffer.")]
        public int ReceiveBufferSize
        {
            get
            {
                if (Owner.Socket != null)
                {
                    return (int)Owner.Socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer);
                }
                return _receiveBufferSize;
            }
            set
            {
                _receiveBufferSize = value;
                if (Owner.Socket != null)
                {
                    SetOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, _receiveBufferSize);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the amount of time after which a synchronous Receive call will time out.
        /// </summary>
        [DefaultValue(10000)]
        [Description("Gets or sets the number of milliseconds that a socket Receive method will block before throwing a SocketException.")]
        public virtual int ReceiveTimeout
        {
            get
            {
                if (Owner.Socket != null)
                {
                    return (int)Owner.Socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout);
                }
                // A timeout of zero, once applied to a socket, means a call blocks without limit.
                return ReceiveTimeoutValue;
            }
            set
            {
                ReceiveTimeoutValue = value;
                if (Owner.Socket != null)
                {
                    SetOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, ReceiveTimeoutValue);
                }
            }
        }

        /// <summary>
        /// Gets or sets a Boolean value that specifies whether the Socket allows Bind to bind to a port in use already.
        /// </summary>
        [Description("When set to true, allows multiple socket bindings to the same address.")]
        [DefaultValue(false)]
        public bool ReuseAddress
        {
            get
            {
                if (Owner.Socket != null)
                {
                    return (bool)Owner.Socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress);
                }
                return _reuseAddress;
            }
            set
            {
                _reuseAddress = value;
                if (Owner.Socket != null)
                {
                    SetOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, _reuseAddress);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the size of the system send buffer.
        /// </summary>
        [DefaultValue(8192)]
        [Description("Gets or sets the size of the system send buffer.")]
        public int SendBufferSize
        {
            get
            {
                if (Owner.Socket != null)
                {
                    return (int)Owner.Socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer);
                }
                return _sendBufferSize;
            }
            set
            {
                _sendBufferSize = value;
                if (Owner.Socket != null)
                {
                    SetOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, _sendBufferSize);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the amount of time after which a synchronous Send call will time out.
        /// </summary>
        [DefaultValue(10000)]
        [Description("Gets or sets the number of milliseconds that a socket Send method will block before throwing a SocketException.")]
        public int SendTimeout
        {
            get
            {
                if (Owner.Socket != null)
                {
                    return (int)Owner.Socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout);
                }
                return _sendTimeout;
            }
            set
            {
                _sendTimeout = value;
                if (Owner.Socket != null)
                {
                    SetOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, _sendTimeout);
                }
            }
        }
    }
}
