using System.Net.Sockets;

namespace ImapCommands {
    /// This class holds information about an MX entry.

    internal class MxRecord {

        /// The preference of this mail exchange. The lower the value, the higher the preference.

        public readonly int Preference;

        /// The name of the mail exchange

        public readonly string HostName;

        /// <summary>
        /// The only place the readonly fields are set. Arguments are stored unchecked, so null
        /// names pass through.
        /// </summary>
        public MxRecord( string hostName, int preference ) {
            this.HostName = hostName;
            this.Preference = preference;
        }
    }

}
