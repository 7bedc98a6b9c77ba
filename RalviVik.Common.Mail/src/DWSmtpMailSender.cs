using System.Net.Mail;

namespace RalviVik.Common.Mail
{
    /// <summary>
    /// Builds a System.Net.Mail message and sends it through a new SmtpClient each time.
    /// </summary>
    public class DWSmtpMailSender : IDWMailSender
    {
        private DWSmtpMailConnection connection;

        public DWSmtpMailSender(DWSmtpMailConnection connection)
        {
            this.connection = connection;
        }

        internal static MailMessage CreateMessage(DWMailMessage msg)
        {

            MailMessage message = new MailMessage();
            if (msg.From != null && !string.IsNullOrEmpty(msg.From.Address))
            {
                message.From = new MailAddress(msg.From.Address, msg.From.DisplayName);
            }

            foreach (DWMailAddress p in msg.To)
            {
                // MailAddress throws FormatException on an invalid address, so one bad recipient
                // stops the whole send.
                message.To.Add(new MailAddress(p.Address, p.DisplayName));
            }
            foreach (DWMailAddress p in msg.CC)
            {
                message.CC.Add(new MailAddress(p.Address, p.DisplayName));
            }
            foreach (DWMailAddress p in msg.Bcc)
            {
                message.Bcc.Add(new MailAddress(p.Address, p.DisplayName));
            }
            message.Body = msg.Body;
            message.Subject = msg.Subject;

            foreach (DWMailAttachment a in msg.Attachments)
            {
                // Attachment opens the file, which stays open until the message is
                // disposed.
                message.Attachments.Add(string.IsNullOrEmpty(a.Name) ? new Attachment(a.FilePath) : new Attachment(a.FilePath) { Name = a.Name });
            }

            return message;
        }

        private SmtpClient CreateSMTPClient()
        {
            SmtpClient smtpClient = new SmtpClient();

            if (!string.IsNullOrEmpty(connection.Host))
            {
                smtpClient.Host = connection.Host;
            }
            if (connection.Port != 0)
            {
                smtpClient.Port = connection.Port;
            }
            if (connection.Credentials != null)
            {
                smtpClient.Credentials = connection.Credentials;
            }
            else
            {
                // Without explicit credentials the process's default network credentials are used.
                smtpClient.UseDefaultCredentials = true;
            }

            smtpClient.EnableSsl = connection.UseSSL;

            return smtpClient;
        }


        public void Send(DWMailMessage msg)
        {
            using (System.Net.Mail.MailMessage message = CreateMessage(msg))
            using (System.Net.Mail.SmtpClient smtpClient = CreateSMTPClient())
            {
                // Blocks until the server accepts or throws an SmtpException.
                smtpClient.Send(message);
            }
        }

        public void Send(string from, string to, string subject, string body)
        {
            Send(new DWMailMessage(from, to, subject, body));
        }

        /// <summary>
        /// Async mail sending:<br></br>
        /// <b>NOTICE</b> do not dispose or close the mail client before SendCompleted is raised, as it will abort the sending.<br></br>
        /// There are two ways to do it: either via sendCompletedEventHandler callback<br></br>
        /// <![CDATA[
        ///	smtpClient.SendCompleted += new SendCompletedEventHandler(smtpClient_SendCompleted);
        ///	smtpClient.SendAsync(message, string.Format("{0}|{1}", message.Subject, "End of attachments"));
        /// ]]>
        /// <br></br>or do not dispose safely<br></br>
        ///	smtpClient.SendAsync(message, (object)null);
        /// </summary>
        /// <param name="msg"></param>
        public void SendAsync(DWMailMessage msg)
        {
            System.Net.Mail.MailMessage message = CreateMessage(msg);
            System.Net.Mail.SmtpClient smtpClient = CreateSMTPClient();
            // SendCompleted releases the message and client; failures are not reported, and the
            // client must not be disposed while sending.
            smtpClient.SendCompleted += (sender, e) =>
            {
                message.Dispose();
                smtpClient.Dispose();
            };
            smtpClient.SendAsync(message, null);
        }
    }
}
