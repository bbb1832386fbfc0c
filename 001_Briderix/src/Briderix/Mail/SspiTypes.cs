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
