/*
 * MAPI connection for the UI sender: without a profile it is typed MAPIUINoLogin, so no logon
 * happens; with a profile, logon flags are 1.
 */
namespace RalviVik.Common.Mail
{
    public class DWMAPIUIMailConnection : DWMAPIMailConnection
    {
        public DWMAPIUIMailConnection()
            : base(ConnectionType.MAPIUINoLogin)
        {
        }
        public DWMAPIUIMailConnection(string profile)
            : base(profile, 1)
        {
            // Replaces the MAPI type that the base constructor chain set.
            this.Type = ConnectionType.MAPIUI;
        }
    }
}
