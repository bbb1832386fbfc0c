namespace Briderix.Mail
{
    using System;

    /// <summary>
    /// Represents the method called when an asynchronous TCP operation completes.
    /// </summary>
    public delegate void TcpAsyncCallback(TcpBase tcp, Data data, Exception exception, object state);
}
