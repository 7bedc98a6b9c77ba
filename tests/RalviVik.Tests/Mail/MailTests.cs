/*
 * Checks that the mail factory returns the sender type that matches each connection type. It also
 * drives the SMTP and EWS senders against in-process loopback servers. In the SMTP test, Converse
 * runs on a background task as a minimal SMTP server that records the RCPT addresses and returns
 * the DATA text. In the EWS test, an HttpListener answers three SOAP requests in order with fixed
 * responses and records each request body. Each network test starts its listener before sending
 * and waits for the server task with a time limit. It stops the listener and deletes its temporary
 * file in finally, so failed assertions leave neither behind.
 */
namespace RalviVik.Tests.Mail
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    using RalviVik.Common.Mail;
    using Xunit;

    /// <summary>
    /// Mail sending: the factory's choice of sender, and the SMTP sender against an SMTP listener on loopback.
    /// </summary>
    public class MailTests
    {
        // Mono's SmtpClient refuses default credentials, which the sender takes when none are given.
        private static readonly NetworkCredential Credentials = new NetworkCredential("scanner", "secret");

        /// <summary>
        /// Both DWMAPIUIMailConnection constructors, with and without a profile, are expected to
        /// give the same DWMAPIUIMailSender type.
        /// </summary>
        [Fact]
        public void TheFactoryGivesTheSenderOfEachConnectionType()
        {
            Assert.IsType<DWSmtpMailSender>(DWMailFactory.GetMailSender(new DWSmtpMailConnection()));
            Assert.IsType<DWEWSMailSender>(DWMailFactory.GetMailSender(new DWEWSMailConnection("http://127.0.0.1/ews")));
            Assert.IsType<DWMAPIMailSender>(DWMailFactory.GetMailSender(new DWMAPIMailConnection("profile")));
            Assert.IsType<DWMAPIUIMailSender>(DWMailFactory.GetMailSender(new DWMAPIUIMailConnection()));
            Assert.IsType<DWMAPIUIMailSender>(DWMailFactory.GetMailSender(new DWMAPIUIMailConnection("profile")));
            Assert.IsType<DWMSGMailSender>(DWMailFactory.GetMailSender(new DWMSGMailConnection("mail.msg")));
            Assert.IsType<DWLotusNotesMailSender>(DWMailFactory.GetMailSender(new DWLotusNotesConnection("mail.dxl")));
        }

        [Fact]
        public async Task TheSmtpSenderDeliversRecipientsSubjectAndAttachment()
        {
            // A GUID file name keeps concurrent runs from sharing or deleting each other's
            // attachment.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "attached content");
            // Port 0 lets the operating system pick a free port; the sender reads it back from
            // LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var recipients = new List<string>();
                // The server must run on another task, because Send blocks until the SMTP
                // conversation ends. The recipients list is filled by that task and read only
                // after the task has finished.
                Task<string> server = Task.Run(() => Converse(listener, recipients));
                var msg = new DWMailMessage("scanner@example.com", "anna@example.com", "Invoice 42", "see attachment");
                msg.AddCC(new[] { "bert@example.com" });
                msg.Attachments.Add(new DWMailAttachment(file, "report.txt"));

                // Credentials are passed explicitly; the sender is expected to send to the TCP
                // port chosen above.
                DWMailFactory.GetMailSender(new DWSmtpMailConnection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, false, Credentials)).Send(msg);

                // Racing the server against a delay turns a stalled conversation into a failed
                // assertion instead of a test that never ends.
                Assert.Same(server, await Task.WhenAny(server, Task.Delay(Bounded.Limit)));
                string data = await server;
                // The order is the To address first, then the CC address, as sent in the RCPT
                // commands.
                Assert.Equal(new[] { "<anna@example.com>", "<bert@example.com>" }, recipients);
                Assert.Contains("Subject: Invoice 42", data);
                Assert.Contains("report.txt", data);
                // The attachment is expected in the DATA text as the Base64 of its bytes, e.g.
                // "attached content" encoded in ASCII.
                Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("attached content")), data);
            }
            finally
            {
                listener.Stop();
                File.Delete(file);
            }
        }

        [Fact]
        public void AConnectionWithoutServerFails()
        {
            IDWMailSender sender = DWMailFactory.GetMailSender(new DWSmtpMailConnection { Credentials = Credentials });

            // The connection has credentials but no server, and Send with plain strings must throw
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => sender.Send("a@example.com", "b@example.com", "s", "b"));
        }

        [Fact]
        public async Task TheEwsSenderSavesAttachesAndSendsWithTheLatestChangeKey()
        {
            // GetTempFileName creates the file, which is then overwritten with the attachment
            // text.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "attached content");
            int port = ProgramRunner.FreePort();
            var listener = new HttpListener();
            // HttpListener prefixes must end in a slash; the EWS connection URL uses the same
            // path.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/ews/");
            listener.Start();
            try
            {
                var requests = new List<string>();
                Task server = Task.Run(() =>
                {
                    // Each pass answers one request, so exactly three are served in this order:
                    // CreateItem, CreateAttachment, SendItem. After the third, the task ends and
                    // the wait below succeeds.
                    foreach (string answer in new[]
                    {
                        "<m:CreateItemResponse><m:ResponseMessages><m:CreateItemResponseMessage ResponseClass=\"Success\"><m:Items><t:Message><t:ItemId Id=\"i1\" ChangeKey=\"k1\"/></t:Message></m:Items></m:CreateItemResponseMessage></m:ResponseMessages></m:CreateItemResponse>",
                        "<m:CreateAttachmentResponse><m:ResponseMessages><m:CreateAttachmentResponseMessage ResponseClass=\"Success\"><m:Attachments><t:FileAttachment><t:AttachmentId Id=\"a1\" RootItemId=\"i1\" RootItemChangeKey=\"k2\"/></t:FileAttachment></m:Attachments></m:CreateAttachmentResponseMessage></m:ResponseMessages></m:CreateAttachmentResponse>",
                        "<m:SendItemResponse><m:ResponseMessages><m:SendItemResponseMessage ResponseClass=\"Success\"/></m:ResponseMessages></m:SendItemResponse>",
                    })
                    {
                        HttpListenerContext context = listener.GetContext();
                        // The body is recorded before the answer is sent, so requests[n] holds the
                        // nth request once the task has ended.
                        requests.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                        // The envelope declares the m and t prefixes that the answer fragments
                        // use.
                        byte[] body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:m=\"http://schemas.microsoft.com/exchange/services/2006/messages\" xmlns:t=\"http://schemas.microsoft.com/exchange/services/2006/types\"><s:Body>" + answer + "</s:Body></s:Envelope>");
                        context.Response.ContentType = "text/xml; charset=utf-8";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                var msg = new DWMailMessage("anna@example.com", "Invoice 42", "see attachment");
                msg.Attachments.Add(new DWMailAttachment(file, "report.txt"));

                DWMailFactory.GetMailSender(new DWEWSMailConnection("http://127.0.0.1:" + port + "/ews/", Credentials)).Send(msg);

                Assert.Same(server, await Task.WhenAny(server, Task.Delay(10000)));
                // The first request saves the message as a draft with its subject and recipient
                // instead of sending it.
                Assert.Matches("MessageDisposition=\"SaveOnly\"(.|\\n)*Invoice 42(.|\\n)*anna@example.com", requests[0]);
                // The attachment request must refer to the item by the id and change key (i1, k1)
                // returned by CreateItem.
                Assert.Matches("Id=\"i1\" ChangeKey=\"k1\"(.|\\n)*report.txt(.|\\n)*" + Convert.ToBase64String(Encoding.ASCII.GetBytes("attached content")), requests[1]);
                // Adding the attachment changed the item, so SendItem must use RootItemChangeKey
                // k2 from the second answer, not k1 from the first.
                Assert.Contains("Id=\"i1\" ChangeKey=\"k2\"", requests[2]);
            }
            finally
            {
                listener.Stop();
                File.Delete(file);
            }
        }


        /// <summary>The server side of one SMTP session; returns the DATA it received.</summary>
        private static string Converse(TcpListener listener, List<string> recipients)
        {
            // Accepts exactly one client; disposing the client, reader and writer closes the
            // session when the method returns.
            using (TcpClient client = listener.AcceptTcpClient())
            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
            {
                var data = new StringBuilder();
                // An SMTP client waits for the 220 greeting before its first command.
                writer.WriteLine("220 localhost");
                // Commands are read until QUIT or until the client closes the stream.
                for (string line; (line = reader.ReadLine()) != null;)
                {
                    // The verb is the first space-separated token, so "MAIL FROM:<x>" gives
                    // "MAIL".
                    string command = line.Split(' ')[0].ToUpperInvariant();
                    if (command == "RCPT")
                        recipients.Add(line.Substring(line.IndexOf(':') + 1).Trim());
                    if (command == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        // Message lines are collected as received until the lone "." line that
                        // ends DATA.
                        for (string d; (d = reader.ReadLine()) != ".";)
                            data.AppendLine(d);
                    }
                    // After DATA, this 250 acknowledges the whole message; every other command
                    // except QUIT also gets 250.
                    writer.WriteLine(command == "QUIT" ? "221 bye" : "250 ok");
                    if (command == "QUIT")
                        break;
                }
                return data.ToString();
            }
        }
    }
}
