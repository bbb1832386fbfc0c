namespace Briderix.Mail
{
    using System;
    using System.Runtime.InteropServices;

    internal struct SECURITY_HANDLE
    {
        public IntPtr LowPart;
        public IntPtr HighPart;
    }

    internal struct SEC_WINNT_AUTH_IDENTITY
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string User;
        public int UserLength;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Domain;
        public int DomainLength;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Password;
        public int PasswordLength;
        public int Flags;
    }

    internal struct SecBuffer
    {
        internal uint cbBuffer;
        internal SecBufferType Type;
        internal IntPtr pBuffer;

        /// <summary>
        /// A buffer holding a copy of data in unmanaged memory (SecBufferList frees it), or an
        /// empty one for the package to fill when data is null.
        /// </summary>
        internal SecBuffer(SecBufferType type, byte[] data)
        {
            this.Type = type;
            this.cbBuffer = data == null ? 0u : (uint)data.Length;
            this.pBuffer = data == null ? IntPtr.Zero : Marshal.AllocHGlobal(data.Length);
            if (data != null) Marshal.Copy(data, 0, this.pBuffer, data.Length);
        }

        /// <summary>
        /// A copy of the bytes the buffer holds.
        /// </summary>
        internal byte[] Buffer
        {
            get
            {
                byte[] data = new byte[this.cbBuffer];
                if (this.cbBuffer > 0) Marshal.Copy(this.pBuffer, data, 0, data.Length);
                return data;
            }
        }
    }

    internal struct SecBufferDesc
    {
        internal uint ulVersion;
        internal int cBuffers;
        internal IntPtr pBuffers;
    }

    internal enum SecBufferType : uint
    {
        Data = 1,
        Token = 2,
        Padding = 9,
        Stream = 10,
    }
}
