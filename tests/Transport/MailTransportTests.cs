/*
 * Drives the mail send and receive classes against loopback endpoints and checks what they put on
 * the wire and what they report afterward. The SMTP tests build a Peer with a greeting and a
 * handler that gets each command line and returns the reply. The handler sets Closing on QUIT. For
 * DATA it writes the 354 itself and reads the raw message up to the terminating dot line. The
 * licence tests need no scripted peer, since they only check that construction or fetching stops
 * early.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using NormeVik.Tests.Mail;
using VELMEDOR.NetTransport;
using Xunit;

namespace NormeVik.Tests.Transport
{
    public class MailTransportTests
    {
        /// <summary>
        /// Each sender targets the given peer's port with a timeout of 10, so a test that reuses a
        /// sender must repoint ServerPort at a new peer, as the second test does.
        /// </summary>
        private static MailSend2 Sender(Peer peer)
        {
            return new MailSend2 { Server = "127.0.0.1", ServerPort = peer.Port, Timeout = 10 };
        }

        [Fact]
        public void MailSend2_SendsMessageWithAttachment()
        {
            // The name mixes ASCII and Japanese, so the test can check that it survives header
            // encoding on both the receiving and the sending side.
            string file = Path.Combine(Path.GetTempPath(), "nv-transport-加工帳B.din");
            File.WriteAllText(file, "D10,1200,5\r\n");
            string data = null;
            using (Peer peer = new Peer("220 peer.test ESMTP\r\n", (p, line) =>
            {
                // EHLO advertises 8BITMIME but no AUTH, so no login step takes place, and every
                // other command except QUIT gets 250.
                if (line.StartsWith("EHLO ")) return "250-peer.test\r\n250 8BITMIME\r\n";
                if (line == "DATA")
                {
                    p.Write("354 go\r\n");
                    // The raw DATA section is captured so it can be parsed as MIME once the
                    // exchange is over.
                    data = p.ReadUntil("\r\n.\r\n");
                    return "250 queued\r\n";
                }
                if (line != "QUIT") return "250 ok\r\n";
                p.Closing = true;
                return "221 bye\r\n";
            }))
            {
                MailSend2 sender = Sender(peer);
                // The empty path sits beside the real file, and the later Single() call expects
                // exactly one attachment in the message.
                Assert.True(sender.Send("from@example.com", "加工場", "to@example.com", "cc@example.com", "加工帳", "本文", new[] { file, "" }), sender.MailError);
                // Disposing here means Lines is read only after the exchange has ended.
                peer.Dispose();
                Assert.Contains("MAIL FROM:<from@example.com>", peer.Lines);
                Assert.Contains("RCPT TO:<cc@example.com>", peer.Lines);
                // The Japanese subject must arrive as an iso-2022-jp B-encoded word.
                Assert.Contains("Subject: =?iso-2022-jp?B?", data);
                Assert.Contains(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("D10,1200,5\r\n")), data);
                // AD01032 must print as eight digits beginning with 20.
                Assert.Matches(new Regex("^20\\d{6}$"), sender.AD01032.ToString());
                // 受信側が読む添付ファイル名と送信ファイル名
                Assert.Equal("nv-transport-加工帳B.din", MimeKit.MimeMessage.Load(new MemoryStream(Peer.Latin1.GetBytes(data))).Attachments.Single().ContentDisposition.FileName);
                // AD01034 reports the attached file name without its directory.
                Assert.Equal("nv-transport-加工帳B.din", sender.AD01034);
            }
        }

        [Fact]
        public void MailSend2_LaterSendWithoutFiles_ReportsNoFileNames()
        {
            string file = Path.Combine(Path.GetTempPath(), "nv-transport-first.din");
            File.WriteAllText(file, "x");
            // This one handler serves both peers and answers every command other than DATA with
            // 250.
            Func<Peer, string, string> answer = (p, line) =>
            {
                if (line == "DATA")
                {
                    p.Write("354 go\r\n");
                    p.ReadUntil("\r\n.\r\n");
                    return "250 queued\r\n";
                }
                if (line == "QUIT") p.Closing = true;
                return "250 ok\r\n";
            };
            MailSend2 sender;
            using (Peer peer = new Peer("220 peer.test ESMTP\r\n", answer))
            {
                sender = Sender(peer);
                Assert.True(sender.Send("from@example.com", "", "to@example.com", "", "s", "b", new[] { file }), sender.MailError);
                Assert.Equal("nv-transport-first.din", sender.AD01034);
            }
            // 同じインスタンスでの次の送信。添付は見つからないファイルだけ
            using (Peer peer = new Peer("220 peer.test ESMTP\r\n", answer))
            {
                sender.ServerPort = peer.Port;
                Assert.True(sender.Send("from@example.com", "", "to@example.com", "", "s", "b", new[] { file + ".missing" }), sender.MailError);
                // The only path does not exist, so AD01034 must be empty rather than keep the name
                // from the first send.
                Assert.Equal("", sender.AD01034);
            }
        }

        [Fact]
        public void MailSend2_RefusedLogin_ReportsErrorAndClearsFileNames()
        {
            string file = Path.Combine(Path.GetTempPath(), "nv-transport-refused.din");
            File.WriteAllText(file, "x");
            using (Peer peer = new Peer("220 peer.test ESMTP\r\n", (p, line) =>
            {
                // Advertising AUTH LOGIN while Username is set makes the sender log in, and the
                // two Ask calls answer one step each before the 535 refusal.
                if (line.StartsWith("EHLO ")) return "250-peer.test\r\n250 AUTH LOGIN\r\n";
                if (line == "AUTH LOGIN")
                {
                    p.Ask("334 VXNlcm5hbWU6\r\n");
                    p.Ask("334 UGFzc3dvcmQ6\r\n");
                    return "535 authentication failed\r\n";
                }
                if (line == "QUIT") p.Closing = true;
                return "250 ok\r\n";
            }))
            {
                MailSend2 sender = Sender(peer);
                sender.Username = "user";
                sender.Password = "wrong";
                // The refusal must make Send return false with MailError set, clear AD01034 even
                // though the file exists, and stop before DATA.
                Assert.False(sender.Send("from@example.com", "", "to@example.com", "", "s", "b", new[] { file }));
                Assert.False(string.IsNullOrEmpty(sender.MailError));
                Assert.Equal("", sender.AD01034);
                Assert.Contains("AUTH LOGIN", peer.Lines);
                Assert.DoesNotContain("DATA", peer.Lines);
            }
        }

        [Fact]
        public void MailSend_StopsAtLicenceCheck()
        {
            // PSendMail.SendMail catches this, returns false and shows its send-failure message
            Assert.Throws<LicenseException>(() => new MailSend(false));
            // The overload that takes server, port and credentials must throw as well.
            Assert.Throws<LicenseException>(() => new MailSend("127.0.0.1", 25, "user", "secret", false));
        }

        [Fact]
        public void MailReceive_StopsAtLicenceCheck_LogsItAndReturnsNoMessages()
        {
            // ログの形式(xml / log)は最初にロガーを作ったクラスで決まるので両方を数える
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd"));
            // Counts LicenseException entries naming Briderix.Mail.Pop in either of today's log
            // files, so comparing counts before and after ignores older entries.
            Func<int> refusals = () => new[] { log + ".xml", log + ".log" }.Where(File.Exists)
                .Sum(f => Regex.Matches(File.ReadAllText(f), "LicenseException: [^<\n]*Briderix.Mail.Pop").Count);
            int before = refusals();
            // Port 0 takes a free port, and the listener only serves to show that no connection is
            // attempted.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                MailReceive receive = new MailReceive("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port, "user", "secret");
                Assert.Null(receive.GetMessages(Path.GetTempPath(), false));
                Assert.False(server.Pending());
                Assert.True(refusals() > before);
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion fails.
                server.Stop();
            }
        }
    }
}
