/*
 * Declares a callback that takes a DnsResolver, named slave, and a state object.
 */
namespace ImapCommands
{
    internal delegate void WorkerCallback(DnsResolver slave, object state);
}
