using System.IO;
using System.Net.Mail;

namespace RalviVik.Common.Mail
{
    /// <summary>
    /// Sends nothing over the network: the message, with its attachments, is written as a MIME mail
    /// to the connection's MsgFile, for the desktop mail client to open.
    /// </summary>
    public class DWMSGMailSender : IDWMailSender
    {
        private DWMSGMailConnection connection;

        public DWMSGMailSender(DWMSGMailConnection connection)
        {
            this.connection = connection;
        }

        public void Send(DWMailMessage msg)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (MailMessage message = DWSmtpMailSender.CreateMessage(msg))
                using (SmtpClient client = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = dir })
                {
                    client.Send(message);
                }
                File.Copy(Directory.GetFiles(dir)[0], connection.MsgFile, true);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        public void Send(string from, string to, string subject, string body)
        {
            Send(new DWMailMessage(from, to, subject, body));
        }

        public void SendAsync(DWMailMessage msg)
        {
            Send(msg);
        }
    }
}
