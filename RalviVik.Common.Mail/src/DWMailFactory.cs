/*
 * Maps a connection's Type to a sender and hands that sender the connection, cast with as.
 */
namespace RalviVik.Common.Mail
{
    public class DWMailFactory
    {
        public static IDWMailSender GetMailSender(DWMailConnection connection)
        {
            IDWMailSender sender = null;

            // A null connection throws here, and types not listed return null. The cast follows
            // Type, not the object's class, so for example a DWSmtpMailConnection whose Type was
            // set to EWS gives the EWS sender a null connection.
            switch (connection.Type)
            {
                // Both UI variants share one sender; whether a MAPI logon happens is decided later
                // from the connection's Type.
                case ConnectionType.MAPIUI:
                case ConnectionType.MAPIUINoLogin:
                    sender = new DWMAPIUIMailSender(connection as DWMAPIMailConnection);
                    break;
                case ConnectionType.MAPI:
                    sender = new DWMAPIMailSender(connection as DWMAPIMailConnection);
                    break;
                case ConnectionType.SMTP:
                    sender = new DWSmtpMailSender(connection as DWSmtpMailConnection);
                    break;
                case ConnectionType.EWS:
                    sender = new DWEWSMailSender(connection as DWEWSMailConnection);
                    break;
                case ConnectionType.MSG:
                    sender = new DWMSGMailSender(connection as DWMSGMailConnection);
                    break;
                case ConnectionType.LotusNotes:
                    sender = new DWLotusNotesMailSender(connection as DWLotusNotesConnection);
                    break;
            }

            return sender;
        }
    }
}
