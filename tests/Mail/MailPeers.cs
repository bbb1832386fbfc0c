using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using Briderix.Mail;

namespace NormeVik.Tests.Mail
{
    /// <summary>
    /// Smtp, Pop, Imap and MailMessage refuse construction without a licence, and none exists.
    /// The tests begin behind that check: these objects carry the state the constructors (field
    /// initialisers included) leave once the check has passed, so the protocol and MIME code they
    /// run can be driven.
    /// </summary>
    internal static class Behind
    {
        private static T Raw<T>()
        {
            return (T)FormatterServices.GetUninitializedObject(typeof(T));
        }

        private static void Set(object target, Type type, string property, object value)
        {
            type.GetProperty(property, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value, null);
        }

        private static T Component<T>(MailSession session, int port) where T : MailBase
        {
            T c = Raw<T>();
            Set(c, typeof(ComponentBase), "SyncRoot", new object());
            c.Connection2 = new TcpBase();
            c.Connection2.SocketOption.ReceiveTimeout = c.Connection2.SocketOption.SendTimeout = 10000;
            c.Connection2.Encoding = Part.EncodingMap["default"];
            c.ServerGreeting = string.Empty;
            Set(c, typeof(MailBase), "Capabilities", new List<string>());
            c.session = session;
            session.RemoteEndPoint = new Briderix.Mail.IPEndPoint("127.0.0.1", port);
            session.Username = "user";
            session.Password = "secret";
            return c;
        }

        internal static Smtp Smtp(int port)
        {
            Smtp smtp = Component<Smtp>(new SmtpSession(), port);
            smtp.DnsServerTimeout = 3000;
            smtp.DeliveryStatusNotification = new DeliveryStatusNotification();
            smtp.HelloName = "client.test";
            return smtp;
        }

        internal static Pop Pop(int port)
        {
            Pop pop = Component<Pop>(new MailSession(), port);
            Set(pop, typeof(Pop), "Messages", new PopMessageCollection());
            return pop;
        }

        internal static Imap Imap(int port)
        {
            Imap imap = Component<Imap>(new ImapSession(), port);
            Set(imap, typeof(Imap), "Mailboxes", new MailboxCollection(imap));
            typeof(Imap).GetField("pendingFetchData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(imap, string.Empty);
            imap.MailboxNameEncoding = new ImapUTF7();
            imap.Delimiter = '/';
            imap.Encoding = Encoding.ASCII;
            return imap;
        }

        internal static MailMessage Message()
        {
            MailMessage m = Raw<MailMessage>();
            typeof(Multipart).GetConstructor(Type.EmptyTypes).Invoke(m, null);
            m.IsMime = true;
            m.Date = DateTime.Now;
            return m;
        }

        internal static PopMessage PopMessage(Pop pop, int id)
        {
            PopMessage m = Raw<PopMessage>();
            typeof(PopMessage).GetField("pop", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(m, pop);
            m.Id = id;
            m.BodyLines = -2;
            m.Uid = string.Empty;
            m.Message = Message();
            return m;
        }

        internal static ImapMessage ImapMessage(Mailbox mailbox, int id)
        {
            ImapMessage m = Raw<ImapMessage>();
            m.Mailbox = mailbox;
            m.Id = id;
            m.Uid = string.Empty;
            m.Message = Message();
            return m;
        }

        /// <summary>
        /// An IMAP peer whose only mailbox, INBOX, holds one message. A command that
        /// <paramref name="answer"/> answers (it gets the tag and the command) takes that reply;
        /// every other command is answered OK.
        /// </summary>
        internal static Peer InboxPeer(Func<string, string, string> answer)
        {
            return new Peer("* OK IMAP4rev1 ready\r\n", (p, line) =>
            {
                string tag = line.Substring(0, line.IndexOf(' '));
                string command = line.Substring(tag.Length + 1);
                if (command == "LIST \"\" \"%\"") return "* LIST (\\HasNoChildren) \"/\" \"INBOX\"\r\n" + tag + " OK done\r\n";
                if (command == "EXAMINE \"INBOX\"") return "* 1 EXISTS\r\n" + tag + " OK [READ-ONLY] done\r\n";
                if (command == "LOGOUT") p.Closing = true;
                return answer(tag, command) ?? tag + " OK done\r\n";
            });
        }

        /// <summary>Logs in to an <see cref="InboxPeer"/> and returns its INBOX with the one message.</summary>
        internal static Mailbox Inbox(Imap imap)
        {
            imap.Connect();
            imap.Authenticate();
            Mailbox inbox = imap.Mailboxes["INBOX"];
            inbox.AppendMessage(ImapMessage(inbox, 1));
            return inbox;
        }
    }

    /// <summary>
    /// A test's own mail server on 127.0.0.1 (ephemeral port): it greets one client and answers
    /// each line it reads with what the test's handler returns.
    /// </summary>
    internal sealed class Peer : IDisposable
    {
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly TcpListener listener;
        private readonly Thread thread;
        internal Stream stream;
        internal readonly List<string> Lines = new List<string>();
        internal bool Closing;
        internal Exception Error;

        internal Peer(string greeting, Func<Peer, string, string> answer, System.Net.IPEndPoint at = null)
        {
            listener = new TcpListener(at ?? new System.Net.IPEndPoint(IPAddress.Loopback, 0));
            listener.Start();
            thread = new Thread(() =>
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        client.ReceiveTimeout = 10000;
                        stream = client.GetStream();
                        Write(greeting);
                        string line;
                        while (!Closing && (line = ReadLine()) != null)
                        {
                            Lines.Add(line);
                            Write(answer(this, line));
                        }
                    }
                }
                catch (IOException)
                {
                    // the client dropped the connection
                }
                catch (Exception e)
                {
                    Error = e;
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        internal int Port
        {
            get { return ((System.Net.IPEndPoint)listener.LocalEndpoint).Port; }
        }

        internal void Write(string text)
        {
            byte[] b = Latin1.GetBytes(text);
            if (b.Length > 0) stream.Write(b, 0, b.Length);
        }

        /// <summary>Bytes up to and including the terminator, as Latin-1 text.</summary>
        internal string ReadUntil(string terminator)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while (sb.Length < terminator.Length || sb.ToString(sb.Length - terminator.Length, terminator.Length) != terminator)
            {
                if ((b = stream.ReadByte()) == -1) return null;
                sb.Append((char)b);
            }
            return sb.ToString();
        }

        internal string Read(int count)
        {
            byte[] b = new byte[count];
            int n = 0, r;
            while (n < count && (r = stream.Read(b, n, count - n)) > 0) n += r;
            return Latin1.GetString(b);
        }

        internal string ReadLine()
        {
            string line = ReadUntil("\r\n");
            return line == null ? null : line.Substring(0, line.Length - 2);
        }

        /// <summary>Writes a reply and returns the client's next line.</summary>
        internal string Ask(string reply)
        {
            Write(reply);
            string line = ReadLine();
            Lines.Add(line);
            return line;
        }

        internal static string B64(string text)
        {
            return Convert.ToBase64String(Latin1.GetBytes(text));
        }

        internal static string Unb64(string text)
        {
            return Latin1.GetString(Convert.FromBase64String(text));
        }

        public void Dispose()
        {
            listener.Stop();
            thread.Join(5000);
            if (Error != null) throw new InvalidOperationException("peer failed", Error);
        }
    }

    /// <summary>
    /// A test's own DNS server on 127.0.0.1, put in place of the machine's for the library's MX
    /// lookups: each MX query for a domain is answered with the one mail host the test names.
    /// </summary>
    internal sealed class DnsPeer : IDisposable
    {
        private static readonly FieldInfo Servers = typeof(ImapCommands.SocketOptions).GetField("servers", BindingFlags.Static | BindingFlags.NonPublic);
        private readonly UdpClient udp = new UdpClient(new System.Net.IPEndPoint(IPAddress.Loopback, 0));
        private readonly Thread thread;

        internal DnsPeer(Func<string, string> mailHost)
        {
            thread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        System.Net.IPEndPoint from = null;
                        byte[] query = udp.Receive(ref from);
                        List<string> labels = new List<string>();
                        for (int i = 12; query[i] != 0; i += query[i] + 1) labels.Add(Encoding.ASCII.GetString(query, i + 1, query[i]));
                        List<byte> host = new List<byte>();
                        foreach (string label in mailHost(string.Join(".", labels)).Split('.')) { host.Add((byte)label.Length); host.AddRange(Encoding.ASCII.GetBytes(label)); }
                        host.Add(0);
                        List<byte> reply = new List<byte>(query);
                        reply[2] = 0x81; reply[3] = 0x80; reply[7] = 1;
                        reply.AddRange(new byte[] { 0xC0, 12, 0, 15, 0, 1, 0, 0, 0, 60, 0, (byte)(host.Count + 2), 0, 10 });
                        reply.AddRange(host);
                        udp.Send(reply.ToArray(), reply.Count, from);
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            });
            thread.IsBackground = true;
            thread.Start();
            Servers.SetValue(null, new List<Briderix.Mail.IPEndPoint> { new Briderix.Mail.IPEndPoint("127.0.0.1", ((System.Net.IPEndPoint)udp.Client.LocalEndPoint).Port) });
        }

        public void Dispose()
        {
            Servers.SetValue(null, null);
            udp.Close();
            thread.Join(5000);
        }
    }
}
