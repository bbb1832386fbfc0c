using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Briderix.Mail;
using ImapCommands;
using Xunit;

namespace NormeVik.Tests.Mail
{
    public class MailTests
    {
        private const string Subject = "加工帳データ送付のお知らせ";
        private const string Body = "加工帳を送ります。\r\n.\r\n以上";
        private static readonly byte[] Csv = Encoding.ASCII.GetBytes("kind,dia,count\r\nD13,13,40\r\n");

        // self-signed test certificate and key for from@example.jp (PKCS#12, password "test")
        private const string Pfx = "MIIGQQIBAzCCBgcGCSqGSIb3DQEHAaCCBfgEggX0MIIF8DCCAu8GCSqGSIb3DQEHBqCCAuAwggLcAgEAMIIC1QYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQMwDgQI9AYgrSqW5z8CAggAgIICqC5Bus1vvkw1LQV/yX9aYFHf0AfxIzFQ/hWfOWuiz7FF5LePy2NKbWAH3FIJ/muWI8znch5+JKwC8NUGSDaH4YrkL+i2FzCr/sOftc98T6qKIRMT3VYxXELTiBrOQSrUDAJmNDrCqayQXF+A2qLafL4Zu10yj4i8C9azNIGEACmfSI/e+w/93AVKVBz6jN51kO1CHKqc3pnvoITaQJGV+M2W+nMrXYYcDEL5TPp+lnth1V2ZnYQ4UMkoqslf+C6Xddsr9e7DxtsuKSR91UlQspeEBa3Q9Hy4L2eQUKOjv157IqEdkje5tFmhmT/gJy0bMOkyK1mTC7ifaWglRQdzIo/X2qD6mxMPl+EfItf/QHJQS1YZbLqtq7p5sVM1n/f4AJ+YJbxuKEKt7eyF9FJpu58FSnN+mfX68hWEH13rC6wXGGoaEOhrOMGHrFV5OpAbviIDUccwnI/fpr6zhFAUSwXvVs1mXOdqNvIufilxHQu6tBIE8a0JYRmI3Y0taAa5z6t4DM0k+f9sQKg6E+gRMtYbX99tY8iOB1Q+eYvihokD1qr3FV1U4COpJskNkGdNoGxRaCq/0O05mWCbeRIYIFytWKUSlqSJdqhH7HYkskOHG4JAy6Qs4IOi+M8AkkEafbRHB3XQHc2sRyYMpuaqrcmQsun9u/+NpXCmeoedLNnFzEZVrv2pLCYjFJogl1EnC4aS9pn6kqFlaKaNjErwOxRIJ2or8eqwGo7kw+Z14e62affye/d25jxZQtghhQZblaPBVLwA0S2oBsc2Fsdy8Y0ww503mrph2en9tbuVmYS1MREa3bPqdbebIa0WMxhQTivGcMyKwkQgzK2DyqnGsIJuuDyttR4Aom4OrR0o6rZ8LYz87bDmEKPnVXOu3JKK4FRTu4myeOIjMIIC+QYJKoZIhvcNAQcBoIIC6gSCAuYwggLiMIIC3gYLKoZIhvcNAQwKAQKgggKmMIICojAcBgoqhkiG9w0BDAEDMA4ECBwixhyeuABsAgIIAASCAoDX/ST4Z2r1VRFBfuvFoqMFVLyzf7dWg1W+ShwjG2ZvSkHGnsbewpAJ62fpVb/g4Q8WQOWXzPtLwxuJJcVMFopaBjtHDirUIFWW+Oh8xheNBbOxVVNu4HMRPEigQx4TcYk5P0z052kTfDQA6H5N2ohYDN87I/U5IF62gAgNBRUwcTYhcv7f127YDQuRKVRnYaMlJ/g/P0kbazbcNV/eJYJSp5pQRaV7/J1YKa5Yi9TR55sxshv6Rl6C/KOd52b1zu4w2etr6atcW9c+jsuz3xMKfGptoObugi5zs9Fy1rmdg5znsrtUlVY1MsqW2i5jMua0KACLHFyYFqzGk6rM/a298G8ccXVKBfBg92XQbV13K7c3PSnIsJvYSmU6S/cu9RO70NgVShugPNTbWjaqW+qqiqUV18+9O9Asqf/n8YhIcSK+GxAFFoRNaIvobWEj6QdAAFS8nACXO8xowRUaH3O/CocMQG9jYmICDcmbxBQjHVSFMbGgtU7GaQKLJ4UJGaGpBcLcLP/T3wkWPqKJRopzfKJObShtOOLm5b9nncu/tcuJ6UX7ipLZdT4NiixaHJ4oUb/FFhehV0eJfZ479pawfhivH9B3lkeJ6uh8HW7VMLBrBJUjevUz8Qk/SFqx/4zKcZRevqNNbOLzzcMJDuRS9m/qlj+Rb3NJamfImyNAgcEyw8q/mP6EnYejqXE2lEctoWoTcTeptDFYbVhqHbsRZuMqOElk4Pcjqmag1bs/pCJ+3khibRmxinkroZK8ZXGC0ek3LT6oTLl/nJ6J9sKOM2gN9+zp2dS8aS64MrtwlA5ouixAKTadL9WL5MbQQL/cci9amlhCcT1Eh7nzyiLbMSUwIwYJKoZIhvcNAQkVMRYEFPf8cRImKLFVFn8PA/Q6sSfekLuVMDEwITAJBgUrDgMCGgUABBQeNbXSxiTZUcAb4ILg60IJRg1J2gQIiePacBazK0MCAggA";

        private static MailMessage Build()
        {
            MailMessage m = Behind.Message();
            m.From = "from@example.jp";
            m.To = "to@example.jp";
            m.Subject = Subject;
            m.Text = Body;
            m.Attachments.Add(new Attachment(Csv, "kakou.csv"));
            return m;
        }

        private static MailMessage Parse(string wire)
        {
            MailMessage m = Behind.Message();
            m.Open(new MemoryStream(Peer.Latin1.GetBytes(wire)));
            return m;
        }

        private static void AssertKept(MailMessage m, string fileName = "kakou.csv")
        {
            Assert.Equal(Subject, m.Subject);
            Assert.Equal("from@example.jp", m.From);
            Assert.Equal(Body, m.Text.TrimEnd('\r', '\n'));
            Attachment a = Assert.Single(m.Attachments);
            Assert.Equal(fileName, a.FileName);
            Assert.Equal(Csv, a.ContentToArray());
        }

        private static string Hex(byte[] b)
        {
            return BitConverter.ToString(b).Replace("-", "").ToLowerInvariant();
        }

        [Fact]
        public void LicenceRefusesWithoutKey()
        {
            Assert.Throws<LicenseException>(() => new Smtp());
            Assert.Throws<LicenseException>(() => new Pop());
            Assert.Throws<LicenseException>(() => new Imap());
            Assert.Throws<LicenseException>(() => new MailMessage());
        }

        [Fact]
        public void SmtpSendsMessageWithCramMd5()
        {
            const string challenge = "<1896.697170952@peer.test>";
            string data = null;
            using (Peer peer = new Peer("220 peer.test ESMTP\r\n", (p, line) =>
            {
                if (line.StartsWith("EHLO ")) return "250-peer.test\r\n250-PIPELINING\r\n250 AUTH PLAIN LOGIN CRAM-MD5\r\n";
                if (line == "AUTH CRAM-MD5")
                {
                    string answer = Peer.Unb64(p.Ask("334 " + Peer.B64(challenge) + "\r\n"));
                    using (HMACMD5 h = new HMACMD5(Encoding.ASCII.GetBytes("secret")))
                        return answer == "user " + Hex(h.ComputeHash(Encoding.ASCII.GetBytes(challenge))) ? "235 ok\r\n" : "535 bad\r\n";
                }
                if (line == "DATA")
                {
                    p.Write("354 go\r\n");
                    data = p.ReadUntil("\r\n.\r\n");
                    return "250 queued\r\n";
                }
                if (line == "QUIT") p.Closing = true;
                return "250 ok\r\n";
            }))
            {
                Smtp smtp = Behind.Smtp(peer.Port);
                SmtpResult result = smtp.Send(Build());
                smtp.Close();
                Assert.Equal(250, Assert.Single(result.Recipients).ServerResponse.Code);
                Assert.Contains("MAIL FROM:<from@example.jp>", peer.Lines);
                Assert.Contains("RCPT TO:<to@example.jp>", peer.Lines);
            }
            // the line holding only a dot went out doubled
            Assert.Contains("\r\n..\r\n", data);
            AssertKept(Parse(data.Substring(0, data.Length - 5).Replace("\r\n..", "\r\n.")));
        }

        [Fact]
        public void SmtpStartTlsSecuresSessionBeforeLogin()
        {
            X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(Pfx), "test");
            bool secure = false;
            using (Peer peer = new Peer("220 peer.test ESMTP\r\n", (p, line) =>
            {
                if (line.StartsWith("EHLO ")) return secure ? "250-peer.test\r\n250 AUTH LOGIN\r\n" : "250-peer.test\r\n250 STARTTLS\r\n";
                if (line == "STARTTLS")
                {
                    p.Write("220 ready\r\n");
                    SslStream ssl = new SslStream(p.stream);
                    ssl.AuthenticateAsServer(cert, false, SslProtocols.Tls12, false);
                    p.stream = ssl;
                    secure = true;
                    return string.Empty;
                }
                if (line == "AUTH LOGIN")
                {
                    string user = Peer.Unb64(p.Ask("334 VXNlcm5hbWU6\r\n"));
                    string password = Peer.Unb64(p.Ask("334 UGFzc3dvcmQ6\r\n"));
                    return secure && user == "user" && password == "secret" ? "235 ok\r\n" : "535 bad\r\n";
                }
                if (line == "QUIT") p.Closing = true;
                return "221 bye\r\n";
            }))
            {
                Smtp smtp = Behind.Smtp(peer.Port);
                smtp.Session.Security.Encrypt = Encrypt.Explicit;
                smtp.Session.Security.Protocols = SslProtocols.Tls12;
                smtp.Session.Security.ValidationCallback = (s, c, chain, errors) => true;
                smtp.Connect();
                smtp.Authenticate();
                Assert.Equal(ConnectionState.ConnectedAndSecure, smtp.Connection.State);
                smtp.Close();
                Assert.Contains("STARTTLS", peer.Lines);
            }
        }

        [Fact]
        public void DefaultProtocolsReachTls12OnlyServer()
        {
            X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(Pfx), "test");
            using (Peer peer = new Peer("220 peer.test ESMTP\r\n", (p, line) =>
            {
                if (line != "STARTTLS") return "250 peer.test\r\n";
                p.Write("220 ready\r\n");
                SslStream ssl = new SslStream(p.stream);
                ssl.AuthenticateAsServer(cert, false, SslProtocols.Tls12, false);
                p.stream = ssl;
                return string.Empty;
            }))
            {
                Smtp smtp = Behind.Smtp(peer.Port);
                smtp.Session.Username = string.Empty;
                smtp.Session.Security.Encrypt = Encrypt.Explicit;
                smtp.Session.Security.ValidationCallback = (s, c, chain, errors) => true;
                smtp.Connect();
                smtp.Authenticate();
                Assert.Equal(ConnectionState.ConnectedAndSecure, smtp.Connection.State);
                smtp.Connection.Close();
            }
        }

        [Fact]
        public void SmtpEndsDataWhenNoRecipientIsAccepted()
        {
            using (Peer peer = new Peer("220 peer.test ESMTP\r\n", (p, line) =>
            {
                if (line.StartsWith("EHLO ")) return "250-peer.test\r\n250 PIPELINING\r\n";
                if (line.StartsWith("RCPT ")) return "550 no such user\r\n";
                if (line == "DATA") return p.Ask("354 go\r\n") == "." ? "554 no valid recipients\r\n" : "451 data not ended\r\n";
                return "250 ok\r\n";
            }))
            {
                Smtp smtp = Behind.Smtp(peer.Port);
                smtp.Session.Username = string.Empty;
                Assert.Throws<PipelineSendException>(() => smtp.Send(Build()));
                smtp.Connection.Close();
                Assert.Contains(".", peer.Lines);
            }
        }

        [Fact]
        public void PopReceivesJapaneseMessageAndDeletesIt()
        {
            Encoding jis = Encoding.GetEncoding("iso-2022-jp");
            string raw = "From: from@example.jp\r\nTo: to@example.jp\r\nSubject: =?ISO-2022-JP?B?" + Convert.ToBase64String(jis.GetBytes(Subject)) + "?=\r\n"
                + "Date: Mon, 1 Jun 2026 09:30:00 +0900 (JST)\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n"
                + "--b1\r\nContent-Type: text/plain; charset=ISO-2022-JP\r\nContent-Transfer-Encoding: 7bit\r\n\r\n" + Peer.Latin1.GetString(jis.GetBytes(Body)) + "\r\n"
                + "--b1\r\nContent-Type: text/csv; name=\"kakou.csv\"\r\nContent-Disposition: attachment; filename=\"kakou.csv\"\r\nContent-Transfer-Encoding: base64\r\n\r\n"
                + Convert.ToBase64String(Csv) + "\r\n--b1--\r\n";
            PopMessage message;
            using (Peer peer = new Peer("+OK POP3 ready\r\n", (p, line) =>
            {
                if (line == "CAPA") return "+OK\r\nSASL PLAIN\r\nUIDL\r\n.\r\n";
                if (line == "AUTH PLAIN") return Peer.Unb64(p.Ask("+ \r\n")) == "\0user\0secret" ? "+OK\r\n" : "-ERR\r\n";
                if (line == "RETR 1") return "+OK\r\n" + raw.Replace("\r\n.", "\r\n..") + ".\r\n";
                if (line == "QUIT") p.Closing = true;
                return "+OK\r\n";
            }))
            {
                Pop pop = Behind.Pop(peer.Port);
                pop.Connect();
                Authenticator.StartLogonProcess(pop, pop.ServerGreeting);
                message = Behind.PopMessage(pop, 1);
                message.Get(message.Message.GetEncodingStream());
                message.Deleted = true;
                pop.Messages.Add(message);
                pop.Close();
                Assert.Contains("DELE 1", peer.Lines);
            }
            AssertKept(message.Message);
            Assert.Equal(new DateTime(2026, 6, 1, 0, 30, 0, DateTimeKind.Utc), message.Message.Date.ToUniversalTime());
        }

        [Fact]
        public void PopRetrieveReportsRefusalAndFailedWriteAndStaysInStep()
        {
            const string raw = "From: from@example.jp\r\nSubject: kakou\r\n\r\nkind,dia,count\r\nD13,13,40\r\nD16,16,25\r\n";
            using (Peer peer = new Peer("+OK POP3 ready\r\n", (p, line) =>
            {
                if (line == "CAPA") return "-ERR\r\n";
                if (line == "RETR 1") return "+OK\r\n" + raw + ".\r\n";
                if (line == "RETR 2") return "-ERR no such message\r\n";
                if (line == "RETR 3" || line == "QUIT") p.Closing = true;
                return line == "RETR 3" ? "+OK\r\n" + raw.Substring(0, 40) : "+OK\r\n";
            }))
            {
                Pop pop = Behind.Pop(peer.Port);
                pop.Connect();
                Assert.Throws<ProtocolException>(() => Behind.PopMessage(pop, 2).Get(new MemoryStream()));
                PopMessage message = Behind.PopMessage(pop, 1);
                // a destination that fills up before the message ends
                Assert.Throws<NotSupportedException>(() => message.Get(new MemoryStream(new byte[16])));
                MemoryStream whole = new MemoryStream();
                message.Get(whole);
                Assert.Equal(raw, Encoding.ASCII.GetString(whole.ToArray()));
                // the server drops the connection part-way through a message
                Assert.Throws<ProtocolException>(() => Behind.PopMessage(pop, 3).Get(new MemoryStream()));
                pop.Close();
            }
        }

        [Fact]
        public void SmtpChunkingEndsMessageOfWholeChunksWithLastChunk()
        {
            string data = string.Empty;
            using (Peer peer = new Peer("220 peer.test ESMTP\r\n", (p, line) =>
            {
                if (line.StartsWith("EHLO ")) return "250-peer.test\r\n250-PIPELINING\r\n250 CHUNKING\r\n";
                if (line.StartsWith("BDAT ")) data += p.Read(int.Parse(line.Split(' ')[1]));
                if (line == "QUIT") p.Closing = true;
                return "250 ok\r\n";
            }))
            {
                Smtp smtp = Behind.Smtp(peer.Port);
                smtp.Session.Username = string.Empty;
                smtp.Session.ChunkSize = 32;
                Assert.Equal(64, smtp.Send(new MemoryStream(Encoding.ASCII.GetBytes(new string('x', 64))), "from@example.jp", "to@example.jp").SentLength);
                smtp.Close();
                smtp.Connection.Close();
                Assert.Equal(new[] { "BDAT 32", "BDAT 32", "BDAT 0 LAST" }, peer.Lines.FindAll(l => l.StartsWith("BDAT ")));
            }
            Assert.Equal(new string('x', 64), data);
        }

        [Fact]
        public void SmtpDirectToMxDeliversWholeMessageToEachDomainsServer()
        {
            string[] data = new string[2];
            Func<int, Func<Peer, string, string>> server = n => (p, line) =>
            {
                if (line == "DATA")
                {
                    p.Write("354 go\r\n");
                    data[n] = p.ReadUntil("\r\n.\r\n");
                    return "250 queued\r\n";
                }
                if (line == "QUIT") p.Closing = true;
                return "250 ok\r\n";
            };
            using (DnsPeer dns = new DnsPeer(domain => domain == "a.example.jp" ? "127.0.0.1" : "127.0.0.2"))
            using (Peer first = new Peer("220 a ESMTP\r\n", server(0)))
            using (Peer second = new Peer("220 b ESMTP\r\n", server(1), new System.Net.IPEndPoint(System.Net.IPAddress.Parse("127.0.0.2"), first.Port)))
            {
                Smtp smtp = Behind.Smtp(first.Port);
                smtp.Session.Username = string.Empty;
                smtp.SendDirectToMx = true;
                Assert.Equal(2, smtp.Send(Build(), "from@example.jp", "to@a.example.jp, to@b.example.jp").Recipients.Count);
                smtp.Close();
                smtp.Connection.Close();
                Assert.Equal("RCPT TO:<to@a.example.jp>", Assert.Single(first.Lines.FindAll(l => l.StartsWith("RCPT "))));
                Assert.Equal("RCPT TO:<to@b.example.jp>", Assert.Single(second.Lines.FindAll(l => l.StartsWith("RCPT "))));
            }
            foreach (string wire in data)
                AssertKept(Parse(wire.Substring(0, wire.Length - 5).Replace("\r\n..", "\r\n.")));
        }
        [Fact]
        public void ImapListsSelectsFetchesAndAppends()
        {
            string raw = Encoding.ASCII.GetString(Build().ToArray(true));
            string appended = null;
            using (Peer peer = new Peer("* OK IMAP4rev1 ready\r\n", (p, line) =>
            {
                string tag = line.Substring(0, line.IndexOf(' '));
                string command = line.Substring(tag.Length + 1);
                if (command == "CAPABILITY") return "* CAPABILITY IMAP4rev1 AUTH=LOGIN\r\n" + tag + " OK done\r\n";
                if (command == "AUTHENTICATE LOGIN")
                {
                    string user = Peer.Unb64(p.Ask("+ VXNlcm5hbWU6\r\n"));
                    string password = Peer.Unb64(p.Ask("+ UGFzc3dvcmQ6\r\n"));
                    return tag + (user == "user" && password == "secret" ? " OK logged in\r\n" : " NO bad\r\n");
                }
                if (command == "LIST \"\" \"%\"")
                    return "* LIST (\\HasNoChildren) \"/\" \"INBOX\"\r\n* LIST (\\HasNoChildren) \"/\" \"&kAFP4W4IMH8-\"\r\n" + tag + " OK done\r\n";
                if (command == "SELECT \"INBOX\"")
                    return "* FLAGS (\\Seen \\Deleted)\r\n* 1 EXISTS\r\n* 0 RECENT\r\n* OK [UIDVALIDITY 3857529045] ok\r\n* OK [UIDNEXT 8] ok\r\n" + tag + " OK [READ-WRITE] done\r\n";
                if (command == "FETCH 1 (FLAGS UID INTERNALDATE RFC822)")
                    return "* 1 FETCH (FLAGS (\\Seen) UID 7 RFC822 {" + raw.Length + "}\r\n" + raw + ")\r\n" + tag + " OK done\r\n";
                if (command.StartsWith("APPEND \"INBOX\" "))
                {
                    int size = int.Parse(command.Substring(command.LastIndexOf('{') + 1).TrimEnd('}'));
                    p.Write("+ go ahead\r\n");
                    appended = p.Read(size);
                    p.ReadLine();
                    return tag + " OK appended\r\n";
                }
                if (command == "LOGOUT") p.Closing = true;
                return tag + " OK done\r\n";
            }))
            {
                Imap imap = Behind.Imap(peer.Port);
                imap.Connect();
                imap.Authenticate();
                Assert.Equal(new[] { "INBOX", "\u9001\u4FE1\u6E08\u307F" }, imap.Mailboxes.ConvertAll(m => m.FullName));
                Mailbox inbox = imap.Mailboxes["INBOX"];
                inbox.AppendMessage(Behind.ImapMessage(inbox, 1));
                imap.SelectedMailbox = inbox;
                Assert.Equal(3857529045u, inbox.uidValidity);
                Assert.Equal(8u, inbox.uidNext);
                ImapMessage message = Assert.Single(inbox.Get());
                Assert.Equal("7", message.Uid);
                Assert.True(message.Seen);
                AssertKept(message.Message);
                inbox.Add(Build());
                imap.Close();
            }
            AssertKept(Parse(appended));
        }

        [Fact]
        public void ImapListKeepsBracedNumberInQuotedName()
        {
            using (Peer peer = new Peer("* OK IMAP4rev1 ready\r\n", (p, line) =>
            {
                string tag = line.Substring(0, line.IndexOf(' '));
                if (line == tag + " LIST \"\" \"%\"") return "* LIST (\\HasNoChildren) \"/\" \"Orders {2}\"\r\n" + tag + " OK done\r\n";
                if (line == tag + " LOGOUT") p.Closing = true;
                return tag + " OK done\r\n";
            }))
            {
                Imap imap = Behind.Imap(peer.Port);
                imap.Connect();
                imap.Authenticate();
                Assert.Equal("Orders {2}", Assert.Single(imap.Mailboxes).FullName);
                imap.Close();
            }
        }

        [Fact]
        public void ImapSearchWithoutMatchReturnsNoMessages()
        {
            using (Peer peer = Behind.InboxPeer((tag, command) => command.StartsWith("SEARCH ") ? "* SEARCH\r\n" + tag + " OK done\r\n" : null))
            {
                Imap imap = Behind.Imap(peer.Port);
                Mailbox inbox = Behind.Inbox(imap);
                Assert.Empty(inbox.Search(new[] { new ImapSearchParameter(ImapCriterion.Subject, "kakou") }));
                imap.Close();
            }
        }

        [Fact]
        public void ImapLoginSendsJapaneseCredentialsAsLiterals()
        {
            string login = null;
            using (Peer peer = new Peer("* OK IMAP4rev1 ready\r\n", (p, line) =>
            {
                string tag = line.Substring(0, line.IndexOf(' '));
                if (line.StartsWith(tag + " LOGIN "))
                {
                    // each literal is read only after the server's go-ahead
                    login = line.Substring(tag.Length + 1);
                    while (line.EndsWith("}"))
                    {
                        p.Write("+ go ahead\r\n");
                        login += "\r\n" + Encoding.UTF8.GetString(Peer.Latin1.GetBytes(p.Read(int.Parse(line.Substring(line.LastIndexOf('{') + 1).TrimEnd('}')))));
                        line = p.ReadLine();
                        login += line;
                    }
                    return tag + (login == "LOGIN {6}\r\n加工 {6}\r\n秘密" ? " OK logged in\r\n" : " NO bad\r\n");
                }
                if (line == tag + " LOGOUT") p.Closing = true;
                return tag + " OK done\r\n";
            }))
            {
                Imap imap = Behind.Imap(peer.Port);
                imap.Encoding = Encoding.UTF8;
                imap.Session.Username = "加工";
                imap.Session.Password = "秘密";
                imap.Connect();
                imap.Authenticate();
                imap.Close();
            }
            Assert.Equal("LOGIN {6}\r\n加工 {6}\r\n秘密", login);
        }

        [Fact]
        public void ImapFastFetchAsksForEnvelope()
        {
            using (Peer peer = Behind.InboxPeer((tag, command) =>
            {
                if (command == "FETCH 1 (INTERNALDATE ENVELOPE FLAGS RFC822.SIZE)")
                    return "* 1 FETCH (INTERNALDATE \"01-Jun-2026 09:30:00 +0900\" ENVELOPE (\"Mon, 1 Jun 2026 09:30:00 +0900\" \"kakou\" NIL NIL NIL NIL NIL NIL NIL NIL) FLAGS (\\Seen) RFC822.SIZE 120)\r\n" + tag + " OK done\r\n";
                if (command.StartsWith("FETCH ")) return tag + " BAD unexpected\r\n";
                return null;
            }))
            {
                Imap imap = Behind.Imap(peer.Port);
                Mailbox inbox = Behind.Inbox(imap);
                ImapMessage message = Assert.Single(inbox.Get(inbox.ToArray(), ImapMessageInfo.Fast));
                Assert.Equal(ImapMessageInfo.Envelope, message.Info & ImapMessageInfo.Envelope);
                imap.Close();
            }
        }

        [Fact]
        public void ImapFetchReadsInternalDateUnderJapaneseEraCalendar()
        {
            // ja-JP with the Japanese era calendar (和暦) chosen in the regional settings
            CultureInfo before = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfo japanese = new CultureInfo("ja-JP");
            japanese.DateTimeFormat.Calendar = new JapaneseCalendar();
            using (Peer peer = Behind.InboxPeer((tag, command) =>
                command == "FETCH 1 (INTERNALDATE)" ? "* 1 FETCH (INTERNALDATE \"17-Jul-1996 02:44:25 -0700\")\r\n" + tag + " OK done\r\n" : null))
            {
                Imap imap = Behind.Imap(peer.Port);
                Mailbox inbox = Behind.Inbox(imap);
                System.Threading.Thread.CurrentThread.CurrentCulture = japanese;
                try
                {
                    ImapMessage message = Assert.Single(inbox.Get(inbox.ToArray(), ImapMessageInfo.Date));
                    Assert.Equal(new DateTime(1996, 7, 17, 9, 44, 25, DateTimeKind.Utc), message.Date.ToUniversalTime());
                }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = before; }
                imap.Close();
            }
        }

        [Fact]
        public void MimeRoundTripKeepsHeadersPartsAndAttachment()
        {
            MailMessage m = Build();
            m.Cc = "cc@example.jp";
            m.Priority = Priority.High;
            m.Date = new DateTime(2026, 6, 1, 9, 30, 0, DateTimeKind.Local);
            m.Html = "<p>加工帳</p>";
            m.Attachments[0].FileName = "加工帳B.csv";
            MemoryStream wire = new MemoryStream();
            m.Save(wire);
            // parsed byte by byte: headers, boundaries and encodings split across writes
            MailMessage back = Behind.Message();
            using (Stream parse = back.GetEncodingStream())
            {
                foreach (byte b in wire.ToArray()) parse.Write(new[] { b }, 0, 1);
                parse.Flush();
            }
            AssertKept(back, "加工帳B.csv");
            Assert.Equal("cc@example.jp", back.Cc);
            Assert.Equal(Priority.High, back.Priority);
            Assert.Equal(m.Date, back.Date);
            Assert.Equal("<p>加工帳</p>", back.Html.TrimEnd('\r', '\n'));
        }

        [Fact]
        public void SmimeDetachedSignatureVerifiesAndCatchesTampering()
        {
            X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(Pfx), "test");
            MailMessage m = Build();
            m.SecureSign(cert, X509IncludeOption.EndCertOnly, DigestAlgorithm.Sha256, true, false);
            string wire = Encoding.ASCII.GetString(m.ToArray(true));
            Assert.Contains("micalg=sha256", wire);

            MailMessage back = Parse(wire);
            Assert.Equal(SecureEncoding.SignedDetached, back.SecureEncoding);
            SignerInfoCollection signers = back.SecureDecode(null, false);
            signers[0].CheckSignature(true);
            Assert.Equal(cert.Thumbprint, signers[0].Certificate.Thumbprint);
            AssertKept(back);

            MailMessage tampered = Parse(wire.Replace(Convert.ToBase64String(Csv), Convert.ToBase64String(Encoding.ASCII.GetBytes("kind,dia,count\r\nD13,13,41\r\n"))));
            Assert.Throws<CryptographicException>(() => tampered.SecureDecode(null, false)[0].CheckSignature(true));
        }
    }
}
