namespace RalviVik.Common.Mail
{
    /// <summary>
    /// What every sender that DWMailFactory hands out offers.
    /// </summary>
    public interface IDWMailSender
    {
        void Send(DWMailMessage msg);

        void Send(string from, string to, string subject, string body);

        void SendAsync(DWMailMessage msg);
    }

    /// <summary>
    /// The transport a connection stands for; DWMailFactory switches on it.
    /// </summary>
    public enum ConnectionType
    {
        MAPI,
        MAPIUI,
        MAPIUINoLogin,
        SMTP,
        EWS,
        MSG,
        LotusNotes
    }

    /// <summary>
    /// Carried by DWMailMessage.SendType; no sender reads it and no value is named in the code.
    /// </summary>
    public enum SendType
    {
    }

    /// <summary>
    /// Makes one list element (an address or an attachment) from its string.
    /// </summary>
    public delegate T ItemFactory<T>(string item);
}
