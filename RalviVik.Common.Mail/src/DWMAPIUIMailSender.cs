/*
 * MAPI sender that routes both Send overloads through the base Send with send flags 9 instead of
 * the base's 0; all other MAPI handling is inherited.
 */
namespace RalviVik.Common.Mail
{
    public class DWMAPIUIMailSender : DWMAPIMailSender
    {
        public DWMAPIUIMailSender(DWMAPIMailConnection connection)
            : base(connection)
        {
        }
        public override void Send(RalviVik.Common.Mail.DWMailMessage msg)
        {
            this.Send(msg, 9);
        }

        public override void Send(string from, string to, string subject, string body)
        {
            this.Send(new DWMailMessage(from, to, subject, body));
        }
    }
}
