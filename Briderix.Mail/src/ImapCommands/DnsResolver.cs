/*
 * Resolves host names, reverse addresses and mail exchangers by building a DNS query by hand,
 * sending it over UDP and decoding the reply. The public lookups all lead to SendDnsQuery. It has
 * DnsMessage encode the question, sends it from the one bound socket to the chosen server, and
 * waits for a matching datagram. It then hands the bytes to DnsMessage.ParseResponse, which reads
 * the header and question and walks the answer section through DnsRecord. The result comes back as
 * an object that callers cast with "as" to MxRecord[] or IPHostEntry, so a cast to the wrong kind
 * gives null rather than an exception.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using IPEndPoint = Briderix.Mail.IPEndPoint;

namespace ImapCommands {

    /// This class makes a basic DNS request and returns the response.
    /// The class is sort of a flip-flop between C# <=> DNS formatting

    internal class DnsResolver {

        /// <summary>
        /// Holds the server list; the lookups without an end point use the first entry of Servers.
        /// </summary>
        private readonly SocketOptions Settings;
        /// <summary>
        /// Every query sends and receives on this one socket, so replies are told apart by
        /// IsReplyTo and by their source end point rather than by socket.
        /// </summary>
        public readonly Socket Socket;

        /// Initializes the socket
        /// <param name="parent">The parent that started DNS</param>
        /// <param name="localEndPoint">The local end point to use</param>

        [SecuritySafeCritical]
        public DnsResolver( SocketOptions parent, IPEndPoint localEndPoint ) {
            // Assert stops the code-access permission stack walk here for socket operations; if
            // asserting throws, the exception is swallowed and construction continues.
            try { new SocketPermission( PermissionState.Unrestricted ).Assert(); } catch { }

            Settings = parent;
            // The address family comes from the local end point, so it is fixed for every query
            // sent from this instance.
            Socket = new Socket( localEndPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp );
            Socket.Bind( localEndPoint );
            // Each ReceiveFrom blocks at most 1000 ms, and SendDnsQuery also uses this value as
            // its overall deadline for a matching reply.
            Socket.ReceiveTimeout = 1000;
        }

        /// Do a MX record lookup
        /// <param name="emailAddress">The email address to get the MXs for</param>
        /// <returns>Returns the MX records for a domain</returns>

        public MxRecord[] GetMxHostEntries( string emailAddress ) {
            return GetMxHostEntries( emailAddress, Settings.Servers[0] );
        }

        /// Do a MX record lookup
        /// <param name="emailAddress">The email address to get the MXs for</param>
        /// <param name="remoteEndPoint">Specify a different remote end point</param>
        /// <returns>Returns the MX records for a domain</returns>

        public MxRecord[] GetMxHostEntries( string emailAddress, IPEndPoint remoteEndPoint ) {
            // The family follows the server end point, but it only sets DnsMessage.IPv6, which
            // ToBytes reads for PTR names alone, so it does not change an MX question.
            return SendDnsQuery( DnsType.MailExchange, remoteEndPoint, emailAddress, remoteEndPoint.AddressFamily ) as MxRecord[];
        }

        /// Do a lookup for a host
        /// <param name="hostNameOrAddress">The host name or address to look up</param>
        /// <returns>Returns host data for either the name or IP provided</returns>

        public IPHostEntry GetHostEntry( string hostNameOrAddress ) {
            return GetHostEntry( hostNameOrAddress, Settings.Servers[0] );
        }

        /// Do a lookup for a host
        /// <param name="hostNameOrAddress">The host name or address to look up</param>
        /// <param name="remoteEndPoint">Specify a different remote end point</param>
        /// <returns>Returns host data for either the name or IP provided</returns>

        public IPHostEntry GetHostEntry( string hostNameOrAddress, IPEndPoint remoteEndPoint ) {
            IPAddress address;

            if( IPAddress.TryParse( hostNameOrAddress, out address ) ) {
                return SendDnsQuery( DnsType.PTR, remoteEndPoint, hostNameOrAddress, address.AddressFamily ) as IPHostEntry;
            }

            IPHostEntry entry = null;

            List<string> aliases = new List<string>();
            List<IPAddress> addresses = new List<IPAddress>();

            // Names get an A query first; a failure here propagates, because it sits outside the
            // try below.
            IPHostEntry entry4 = SendDnsQuery( DnsType.IPv4Address, remoteEndPoint, hostNameOrAddress, AddressFamily.InterNetwork ) as IPHostEntry;

            if( entry4 != null ) {
                aliases.AddRange( entry4.Aliases );
                addresses.AddRange( entry4.AddressList );
            }

            IPHostEntry entry6 = null;

            // An AAAA failure is swallowed when the A query already produced aliases or addresses,
            // and rethrown only when there is nothing to return.
            try {
                entry6 = SendDnsQuery( DnsType.IPv6Address, remoteEndPoint, hostNameOrAddress, AddressFamily.InterNetworkV6 ) as IPHostEntry;

                if( entry6 != null ) {
                    aliases.AddRange( entry6.Aliases );
                    addresses.AddRange( entry6.AddressList );
                }
            } catch {
                if( aliases.Count == 0 && addresses.Count == 0 ) throw;
            }

            // The host name prefers the A answer, then the AAAA one, else empty; aliases and
            // addresses join both answers, A results first.
            entry = new IPHostEntry() { HostName = entry4 != null ? entry4.HostName : entry6 != null ? entry6.HostName : string.Empty };
            entry.AddressList = addresses.ToArray();
            entry.Aliases = aliases.ToArray();

            return entry;
        }

        [SecuritySafeCritical]
        private object SendDnsQuery( DnsType dnsType, IPEndPoint remoteEndPoint, string request, AddressFamily family ) {
            // Same permission assertion as the constructor, covering the send and receive below; a
            // failed assert is ignored.
            try { new SocketPermission( PermissionState.Unrestricted ).Assert(); } catch { }

            int pos;

            if( dnsType == DnsType.MailExchange ) {
                pos = request.IndexOf( '@' );

                if( pos != -1 ) {
                    request = request.Substring( pos + 1 );
                }
            }

            DnsMessage dp = new DnsMessage();

            // Two random bytes form the 16-bit transaction id, e.g. 0x12 and 0x34 give 0x1234;
            // IsReplyTo later requires the reply to echo them.
            byte[] id = new byte[2];
            RandomNumberGenerator.Create().GetBytes( id );
            dp.transactionId = ( id[0] << 8 ) | id[1];

            dp.Request = request;
            dp.RecursionDesired = true;
            dp.Type = dnsType;
            // Only the PTR encoding reads this flag, to choose between the IPv4 and IPv6 reverse
            // name.
            dp.IPv6 = family == AddressFamily.InterNetworkV6;

            // 512 bytes matches the classic DNS size limit for UDP messages.
            byte[] buffer = new byte[512];

            // ReceiveFrom overwrites this with each datagram's sender.
            EndPoint Server = new IPEndPoint( new IPAddress( 0 ), 0 );

            byte[] query = dp.ToBytes();

            Socket.SendTo( query, remoteEndPoint );

            // Total time budget for discarding unrelated datagrams, so a stream of foreign packets
            // that each arrive within the receive timeout cannot keep the loop running.
            DateTime deadline = DateTime.UtcNow.AddMilliseconds( Socket.ReceiveTimeout );

            while( true ) {
                int received;

                try {
                    received = Socket.ReceiveFrom( buffer, ref Server );
                } catch( Exception ex ) {
                    throw new IOException( Briderix.Mail.strings.DnsException, ex );
                }

                // A datagram is accepted only if it answers this exact question and comes from the
                // queried server address and port; anything else is dropped and the loop reads
                // again.
                if( IsReplyTo( query, buffer, received ) && Server.Serialize().Equals( remoteEndPoint.Serialize() ) ) break;

                // A ReceiveTimeout of zero means blocking without limit, and then no deadline is
                // enforced.
                if( Socket.ReceiveTimeout > 0 && DateTime.UtcNow >= deadline ) {
                    throw new IOException( Briderix.Mail.strings.DnsException );
                }
            }

            DnsMessage dpr = new DnsMessage();

            // The request passed on is the name actually queried, after '@' stripping, and it
            // becomes the starting host name of A and AAAA results.
            return dpr.ParseResponse( request, buffer );
        }

        /// <summary>
        /// A reply must be at least as long as the query, echo both transaction-id bytes, and have
        /// the response bit (0x80 of byte 2) set. Its bytes from offset 12 to the end of the query,
        /// which is the whole question section, must also match. The other flags and counts in
        /// bytes 2 to 11 are not compared, since the server rewrites them.
        /// </summary>
        private static bool IsReplyTo( byte[] query, byte[] reply, int length ) {
            if( length < query.Length || reply[0] != query[0] || reply[1] != query[1] || ( reply[2] & 0x80 ) == 0 ) return false;

            for( int i = 12; i < query.Length; i++ ) {
                if( reply[i] != query[i] ) return false;
            }

            return true;
        }

        /// <summary>
        /// Values are the DNS resource record type codes (A 1, CNAME 5, PTR 12, MX 15, AAAA 28);
        /// each fits in one byte, which is all that ToBytes writes and the parsers read.
        /// </summary>
        private enum DnsType {
            IPv4Address = 0x01,
            Canonical = 0x05,
            PTR = 0x0C,
            MailExchange = 0x0F,
            IPv6Address = 0x1C
        }

        /// This class encapsulates a DNS package according to RFC 1035
        /// <seealso cref="http://www.faqs.org/rfcs/rfc1035.html"/>

        private class DnsMessage {
            /// <summary>
            /// Fixed size of the DNS header; the question section always starts at this offset.
            /// </summary>
            const int headerLength = 12;

            /// <summary>
            /// Suffixes appended to reversed addresses for PTR queries; both begin with a dot so
            /// they join the last reversed label.
            /// </summary>
            const string ARPA_In_Addr = ".in-addr.arpa";
            const string ARPA_IP6 = ".ip6.arpa";

            // Header section

            internal int transactionId;                                           // Transaction ID
            public DnsType Type;
            public string Request;
            public bool RecursionDesired;
            public bool Truncated;
            public bool AuthoritativeAnswer;
            public bool IPv6;
            /// <summary>
            /// Kept in its in-place bit position (mask 0x78), not shifted down; ToBytes ORs it
            /// straight into byte 2 and ParseResponse stores it the same way.
            /// </summary>
            public byte OpCode;
            public bool Response;
            /// <summary>
            /// Holds the 4-bit response code: 0 success, 2 server failure, 3 name error;
            /// ParseResponse turns the nonzero codes into socket errors.
            /// </summary>
            public byte Result;                 // Response message
            public bool RecursionAvailable;   // This name server handles recursion
            public int NSCount;
            public int AdditionalCount;

            internal DnsMessage() {
            }

            /// Convert the package to network bytes
            /// <returns>Returns the packager in network bytes</returns>

            internal byte[] ToBytes() {
                // Buffer sizes are exact. An encoded name takes its text length plus 2 (a leading
                // length byte, dots turned into length bytes, a zero terminator), then 4 bytes of
                // type and class, after the 12-byte header. For "example.org" that is 11 + 2 + 4 +
                // 12 = 29 bytes.
                byte[] buffer = new byte[0];

                if( Type == DnsType.PTR ) {
                    if( !IPv6 ) {
                        buffer = new byte[ Request.Length + headerLength + 6 + ARPA_In_Addr.Length ];
                    } else {
                        // 63 is the length of 32 nibble labels joined by 31 dots, the fixed size
                        // of any reversed IPv6 address before ".ip6.arpa".
                        buffer = new byte[ 63 + headerLength + 6 + ARPA_IP6.Length ];
                    }
                } else buffer = new byte[ Request.Length + headerLength + 6 ];

                buffer[0] = (byte)( transactionId >> 8 );
                buffer[1] = (byte)( transactionId );

                // Byte 2 holds QR (0x80), opcode (0x78), AA (0x04), TC (0x02) and RD (0x01); each
                // flag is set or cleared on its own, starting from a zeroed byte.
                if( RecursionDesired ) buffer[2] |= 0x01;
                else buffer[2] &= 0xFE;
                if( Truncated ) buffer[2] |= 0x02;
                else buffer[2] &= 0xFD;
                if( AuthoritativeAnswer ) buffer[2] |= 0x04;
                else buffer[2] &= 0xFB;
                // Clears the opcode bits before OpCode is ORed in, so OpCode must already sit in
                // bits 3 to 6.
                buffer[2] &= 0x87;
                buffer[2] |= OpCode;
                if( Response ) buffer[2] |= 0x80;
                else buffer[2] &= 0x7F;
                // Byte 3 holds RA (0x80) and the response code in its low four bits, so Result is
                // expected to be below 16.
                buffer[3] &= 0xF0;
                buffer[3] |= Result;
                if( RecursionAvailable ) buffer[3] |= 0x80;
                else buffer[3] &= 0x7F;

                buffer[4] = 0;
                buffer[5] = 0x01; // Each response is in the form qname + qtype + qclass

                buffer[6] = 0; // Not used
                buffer[7] = 0; // Not used

                buffer[8] = (byte)( NSCount >> 8 );
                buffer[9] = (byte)( NSCount );
                buffer[10] = (byte)( AdditionalCount >> 8 );
                buffer[11] = (byte)( AdditionalCount );

                // Only the low bytes of the 16-bit type and class are written; their high bytes
                // and the name terminator before them stay zero from allocation.
                buffer[buffer.Length - 3] = (byte)Type; // Query Type
                buffer[buffer.Length - 1] = 0x01; // Internet Class

                // Query name, exactly n bytes + 6 bytes + n bytes for each level + 1 x n bytes nulls

                string[] levels = null;

                switch( Type ) {
                    case DnsType.IPv4Address:
                    case DnsType.MailExchange:
                    case DnsType.IPv6Address:
                        // Forward names are encoded label by label, so "mail.example.org" becomes
                        // 4 "mail" 7 "example" 3 "org".
                        levels = Request.Split( ".".ToCharArray() );
                        break;
                    case DnsType.PTR:
                        if( IPv6 ) {
                            string rev = MakeReverse6String();
                            rev += ARPA_IP6;

                            levels = rev.Split( ".".ToCharArray() );
                        } else {
                            string[] test = Request.Split( ".".ToCharArray(), StringSplitOptions.None );
                            string rev = test[3] + "." + test[2] + "." + test[1] + "." + test[0] + ARPA_In_Addr;

                            levels = rev.Split( ".".ToCharArray() );
                        }
                        break;
                }

                // Labels go right after the header: a length byte, then the label's characters
                // cast to one byte each.
                int index = 12;

                for( int pass = 0; pass < levels.Length; pass++ ) {
                    buffer[index++] = (byte)levels[pass].Length;

                    foreach( char c in levels[pass] ) {
                        buffer[index++] = (byte)c;
                    }
                }

                return buffer;
            }

            private string MakeReverse6String() {
                string[] splits = Request.Split( ":".ToCharArray(), StringSplitOptions.None );
                StringBuilder builder = new StringBuilder();

                int filled = 0;
                bool expanded = false;

                foreach( string part in splits ) {
                    if( !string.IsNullOrEmpty( part ) ) filled++;
                }

                for( int pass = splits.Length - 1; pass > -1; pass-- ) {
                    if( string.IsNullOrEmpty( splits[pass] ) ) {
                        if( !expanded ) {
                            for( int sdb = 8 - filled, add = 0; add < sdb; add++ ) {
                                builder.Append( "0.0.0.0." );
                            }

                            expanded = true;
                        }

                        continue;
                    }

                    for( int p1 = 1; p1 < 5; p1++ ) {
                        // p1 counts back from the group's last digit, and once it passes the
                        // group's start a padding "0" is emitted, so "db8" yields 8, b, d, 0.
                        int pos = splits[pass].Length - p1;

                        if( pos < 0 ) builder.Append( "0" );
                        else builder.Append( splits[pass][pos] );

                        builder.Append( "." );
                    }
                }

                // Drops the trailing dot so the caller can append ".ip6.arpa" directly.
                if( builder[builder.Length - 1] == '.' ) {
                    builder.Remove( builder.Length - 1, 1 );
                }

                return builder.ToString();
            }

            /// <summary>
            /// Inverse of MakeReverse6String for answer names. It skips the two suffix labels,
            /// reads the nibble labels from last to first, and puts a colon after every fourth,
            /// giving eight full groups that IPAddress.Parse accepts.
            /// </summary>
            private string MakeReverse6Response( string[] splits ) {
                const string arpa_6 = ARPA_IP6;
                // Counts the suffix labels while ignoring the empty entry before the leading dot,
                // which gives 2 ("ip6" and "arpa").
                int arpa_6_length = arpa_6.Split( new[] { '.' }, StringSplitOptions.RemoveEmptyEntries ).Length;

                StringBuilder builder = new StringBuilder();

                int pass2 = 0;

                for( int pass = splits.Length - 1 - arpa_6_length; pass >= 0; pass-- ) {
                    builder.Append( splits[pass] );

                    if( ( ++pass2 % 4 ) == 0 )
                        builder.Append( ":" );
                }

                if( builder[builder.Length - 1] == ':' ) {
                    builder.Remove( builder.Length - 1, 1 );
                }

                return builder.ToString();
            }

            internal object ParseResponse( string requestedHost, byte[] buffer ) {
                transactionId = (ushort)( ( buffer[0] * 256 ) + buffer[1] );
                RecursionDesired = ( buffer[2] & 0x01 ) == 1;
                Truncated = ( buffer[2] & 0x02 ) == 2;
                AuthoritativeAnswer = ( buffer[2] & 0x04 ) == 4;
                OpCode = (byte)( buffer[2] & 0x78 );
                Response = ( buffer[2] & 0x80 ) == 0x80;

                Result = (byte)( buffer[3] & 0x0F );

                RecursionAvailable = ( buffer[3] & 0x80 ) == 0x80;


                // The answer count comes from bytes 6 and 7; ToBytes sends zero there, but the
                // reply carries the number of answer records to walk.
                int an_count = (ushort)( ( buffer[6] * 256 ) + buffer[7] );

                NSCount = (ushort)( ( buffer[8] * 256 ) + buffer[9] );
                AdditionalCount = (ushort)( ( buffer[10] * 256 ) + buffer[11] );

                // Reads the question name back from the reply; since IsReplyTo matched the
                // question bytes, it equals the name that was sent.
                Request = DnsRecord.GetName( buffer, 12, "" );

                // The encoded name spans name length + 2 bytes from offset 12, and the type's high
                // byte comes next, so the low byte sits at 15 + name length; for "example.org"
                // that is offset 26.
                Type = (DnsType)buffer[15 + Request.Length];

                switch( Result ) {
                    case 0:
                        switch( Type ) {
                            case DnsType.MailExchange:
                                // Answers start after the 12-byte header and the question (name
                                // length + 2 name bytes + 4 type and class bytes).
                                return DnsMxResponse( an_count, buffer, headerLength + Request.Length + 6 );
                            case DnsType.IPv4Address:
                            case DnsType.IPv6Address:
                                return DnsLookupResponse2( an_count, requestedHost, buffer, headerLength + Request.Length + 6 );
                            case DnsType.PTR:
                                return DnsPtrLookupResponse( an_count, buffer, headerLength + Request.Length + 6 );
                            // Any other type is handled as MX, so a nonempty answer of such
                            // records ends in HostNotFound.
                            default:
                                return DnsMxResponse( an_count, buffer, headerLength + Request.Length + 6 );
                        }
                    // Server failure is reported as TryAgain, a name error as HostNotFound, and
                    // any other nonzero code as NoRecovery.
                    case 0x02:
                        throw new SocketException( (int)SocketError.TryAgain );// 11002;
                    case 0x03:
                        throw new SocketException( (int)SocketError.HostNotFound );// 11001;
                    default:
                        throw new SocketException( (int)SocketError.NoRecovery );// 11003;
                }
            }

            /// <summary>
            /// Walks an_count records from start, each advancing by its own total length, and fails
            /// with HostNotFound as soon as an answer is not an MX record.
            /// </summary>
            private MxRecord[] DnsMxResponse( int an_count, byte[] buffer, int start ) {
                List<DnsRecord> list = new List<DnsRecord>( an_count );

                int pos = start;

                for( int pass = 0; pass < an_count; pass++ ) {
                    DnsRecord record = new DnsRecord( buffer, pos );

                    if( record.Type != DnsType.MailExchange )
                        throw new SocketException( (int)SocketError.HostNotFound );// 11001;

                    list.Add( record );

                    pos += record.Length;
                }

                // Sorting uses DnsRecord.CompareTo, so the most preferred (lowest value) comes
                // first; List.Sort is not stable, so equal preferences may swap.
                list.Sort();

                MxRecord[] mx = new MxRecord[an_count];

                for( int pass = 0; pass < an_count; pass++ ) {
                    mx[pass] = new MxRecord( list[pass].MxServer, list[pass].MxPreference );
                }

                return mx;
            }

            /// <summary>
            /// The host name starts as the requested name. Each CNAME record replaces it with that
            /// record's owner name and adds its target to the aliases, while A and AAAA records add
            /// addresses; any other record type fails with HostNotFound.
            /// </summary>
            private IPHostEntry DnsLookupResponse2( int an_count, string name, byte[] buffer, int start ) {
                IPHostEntry entry = new IPHostEntry();

                List<IPAddress> addresses = new List<IPAddress>();
                List<string> aliases = new List<string>();

                int pos = start;

                entry.HostName = name;

                for( int pass = 0; pass < an_count; pass++ ) {
                    DnsRecord record = new DnsRecord( buffer, pos );


                    if( record.Type == DnsType.Canonical ) {
                        entry.HostName = record.Name;
                        aliases.Add( record.Canonical );
                    } else if( record.Type == DnsType.IPv4Address || record.Type == DnsType.IPv6Address ) {
                        addresses.Add( record.Address );
                    } else throw new SocketException( (int)SocketError.HostNotFound );// 11001;

                    pos += record.Length;
                }

                entry.Aliases = aliases.ToArray();
                entry.AddressList = addresses.ToArray();

                return entry;
            }

            /// <summary>
            /// Each PTR answer overwrites the result, so with several PTR records the last one
            /// wins; the address is rebuilt from the answer's owner name.
            /// </summary>
            private IPHostEntry DnsPtrLookupResponse( int an_count, byte[] buffer, int start ) {
                IPHostEntry entry = new IPHostEntry();

                int pos = start;

                for( int pass = 0; pass < an_count; pass++ ) {
                    DnsRecord record = new DnsRecord( buffer, pos );

                    if( record.Type == DnsType.PTR ) {
                        entry.HostName = record.HostName;
                        entry.AddressList = new IPAddress[1];

                        string[] test = record.Name.Split( ".".ToCharArray() );
                        string address;

                        // A reversed IPv4 name has 6 labels (4 octets, in-addr, arpa) and an IPv6
                        // one has 34 (32 nibbles, ip6, arpa), so more than 32 selects the IPv6
                        // form.
                        if( test.Length > 32 ) {
                            address = MakeReverse6Response( test );
                        } else {
                            address = test[3] + "." + test[2] + "." + test[1] + "." + test[0];
                        }

                        entry.AddressList[0] = IPAddress.Parse( address );
                    } else throw new SocketException( (int)SocketError.HostNotFound );// 11001;

                    pos += record.Length;
                }

                return entry;
            }
        }

        /// This class represents a query-type response from a name server
        /// <seealso cref="http://www.faqs.org/rfcs/rfc1035.html"/>

        private class DnsRecord : IComparable {
            public string Name;
            public DnsType Type;
            /// <summary>
            /// Total record size from its first name byte to the end of its data; callers add it to
            /// step to the next record.
            /// </summary>
            public int Length;

            public int MxPreference;
            public string MxServer;

            public IPAddress Address;

            public string Canonical;

            public string HostName;

            /// <summary>
            /// Orders records by MxPreference only, lower first; the argument must be a DnsRecord
            /// or the cast throws.
            /// </summary>
            public int CompareTo( object x ) {
                if( MxPreference < ( (DnsRecord)x ).MxPreference ) {
                    return -1;
                } else if( MxPreference == ( (DnsRecord)x ).MxPreference ) {
                    return 0;
                }

                return 1;
            }

            /// <summary>
            /// Decodes one resource record at start: the owner name, the type, a skip over class
            /// and TTL, the data length, and then the data according to type.
            /// </summary>
            internal DnsRecord( byte[] response, int start ) {
                int pos = start;
                int incr = 0;

                Name = GetName( response, pos, "" );

                // Skips the owner name to land on the type's low byte. A compression pointer takes
                // two bytes and ends the name, so +3 passes it and the type's high byte. A zero
                // terminator takes one byte, so +2 passes it and the high byte. A plain label
                // skips its length byte and characters.
                while( true ) {
                    if( ( response[pos] & 192 ) == 192 ) {
                        pos += 3;
                        break;
                    } else if( response[pos] == 0x00 ) {
                        pos += 2;
                        break;
                    } else pos += response[pos] + 1;
                }

                Type = (DnsType)response[pos];

                // From the type's low byte, +2 lands on the class low byte, +4 on the last TTL
                // byte, and +2 on the low byte of RDLENGTH, whose high byte is read just before
                // it.
                pos += 2;
                pos += 4;
                pos += 2;

                int length = 256 * response[pos - 1] + response[pos];
                // Moves to the first data byte. For an A record whose name is a 2-byte pointer,
                // Length is 2 + 2 + 2 + 4 + 2 + 4 = 16.
                pos++;

                Length = (pos + length) - start;

                switch( Type ) {
                    case DnsType.IPv6Address:
                        // Each data byte becomes two hex digits, with a colon after every second
                        // byte, so 16 bytes give eight four-digit groups such as
                        // "2001:0DB8:0000:...".
                        StringBuilder builder = new StringBuilder();

                        for( incr = 0; incr < length; incr++ ) {
                            builder.Append( response[pos + incr].ToString( "X2" ) );

                            if( incr % 2 == 1 ) builder.Append( ":" );
                        }

                        if( builder[builder.Length - 1] == ':' ) {
                            builder.Remove( builder.Length - 1, 1 );
                        }

                        Address = IPAddress.Parse( builder.ToString() );
                        break;

                    case DnsType.IPv4Address:
                        // The four data bytes are the address octets in order.
                        string val = response[pos].ToString() + "." + response[pos + 1].ToString() + "." + response[pos + 2].ToString() + "." + response[pos + 3].ToString();

                        Address = IPAddress.Parse( val );
                        break;

                    case DnsType.MailExchange:
                        // MX data is a 16-bit preference followed by the exchange's name, which
                        // may be compressed.
                        MxPreference = (ushort)( 256 * response[pos] + response[pos + 1] );
                        MxServer = GetName( response, pos + 2, "" );
                        break;

                    case DnsType.PTR:
                        // PTR and CNAME data are a single domain name that may be compressed.
                        HostName = GetName( response, pos, "" );
                        break;

                    case DnsType.Canonical:
                        Canonical = GetName( response, pos, "" );
                        break;

                }
            }

            /// <summary>
            /// Reads a domain name at start and joins its labels with dots onto name. A byte with
            /// the top two bits set is a compression pointer. Its second byte, plus 256 when the
            /// pointer byte's lowest bit is set, gives the offset to continue from, and the labels
            /// read so far carry into the recursive call.
            /// </summary>
            public static string GetName( byte[] response, int start, string name ) {
                int pos = start;

                while( response[pos] != 0 ) {
                    if( ( response[pos] & 192 ) == 192 ) {
                        int offset = response[pos + 1];

                        if( ( response[pos] & 0x01 ) == 1 ) {
                            offset += 256;
                        }

                        // A compression pointer must refer to a name that occurs earlier in the message

                        if( offset >= start ) {
                            throw new SocketException( (int)SocketError.NoRecovery );// 11003;
                        }

                        // Each recursive call starts at a smaller offset than the one before, so a
                        // chain of pointers cannot loop forever.
                        return GetName( response, offset, name );
                    }

                    int count = response[pos++];

                    if( name.Length != 0 ) name += ".";

                    // count is the label length byte just read, and the label's bytes are decoded
                    // as ASCII.
                    name += System.Text.Encoding.ASCII.GetString( response, pos, count );

                    pos += count;
                }

                return name;
            }
        }
    }
}
