using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;

using Briderix.Mail;

namespace ImapCommands {

    // this is default DNS server lookup.

    /// <summary>Find the default DNS Servers configured on the local machine.</summary>
    internal class SocketOptions: ComponentBase {
        /// <summary>Gets the default DNS Server port number.</summary>
        public const int DefaultPort= 53;
        /// <summary>
        /// Shared by every instance and null until the first read of Servers, so the adapter scan
        /// runs once per process rather than once per instance.
        /// </summary>
        private static List<IPEndPoint> servers;

        public SocketOptions() : this(null) {
        }

        public SocketOptions(System.ComponentModel.IContainer container) {
            if (container != null) {
                container.Add(this);
            }
        }

        static SocketOptions() {
        }

        [System.Security.SecuritySafeCritical]
        private void LoadServers() {
            servers= new List<IPEndPoint>();
            NetworkInterface[] nis= NetworkInterface.GetAllNetworkInterfaces();
            IPInterfaceProperties ips;
            IPEndPoint ipEP;
            foreach (NetworkInterface ni in nis) {
                // Adapters that are not Up contribute no servers, even when they have DNS
                // addresses configured.
                if (ni.OperationalStatus == OperationalStatus.Up) {
                    ips= ni.GetIPProperties();
                    foreach (System.Net.IPAddress dnsIP in ips.DnsAddresses) {
                        ipEP= new IPEndPoint(dnsIP, DefaultPort);
                        // A DNS address set on several adapters is listed once, as judged by
                        // IPEndPoint equality.
                        if (!servers.Contains(ipEP)) {
                            servers.Add(new IPEndPoint(dnsIP, DefaultPort));
                        }
                    }
                }
            }
        }

        /// <summary>Gets a list containing the IP addresses of the DNS servers configured on this local machine.</summary>
        public List<IPEndPoint> Servers {
            get {
                // Only null triggers a load, so an empty result is cached too and later adapter
                // changes are not seen.
                if (servers == null) {
                    LoadServers();
                }
                return servers;
            }
        }

        /// <summary>Queues (and, when resources are available, runs) a delegate passing the specified state that will find Servers on the local computer.</summary>
        /// <param name="worker">The worker method that will obtain the Dns.</param>
        /// <param name="state">An object passed to the worker.</param>
        public void Start(WorkerCallback worker, object state) {
            Start(worker, new IPEndPoint(), state);
        }

        /// <summary>Queues (and, when resources are available, runs) a delegate passing the specified state.</summary>
        /// <param name="worker">The worker method that will obtain the Dns.</param>
        /// <param name="localEndPoint">An IPEndPoint instance defining localAddress and localPort to be used.</param>
        /// <param name="state">An object passed to the worker.</param>
        public void Start(WorkerCallback worker, IPEndPoint localEndPoint, object state) {
            // The array order (end point, then state) must match the indexes HandleWork reads.
            ThreadPool.QueueUserWorkItem(RunWorkerThread, new MarshalCall(worker, new object[] { localEndPoint, state }));
        }

        /// <summary>
        /// Callback must be a WorkerCallback, or the cast yields null and the call throws.
        /// </summary>
        internal override void HandleWork(MarshalCall generic) {
            (generic.Callback as WorkerCallback)(new DnsResolver(this, generic.Arguments[0] as IPEndPoint), generic.Arguments[1]);
        }

    }
}
