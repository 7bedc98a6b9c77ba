/*
 * Holds the path of an MSG file, fixed at construction, and tags itself MSG so DWMailFactory picks
 * the MSG sender.
 */
namespace RalviVik.Common.Mail
{
    public class DWMSGMailConnection : DWMailConnection
    {
        private string msgFile;

        public DWMSGMailConnection(string msgFile)
            : base(ConnectionType.MSG)
        {
            this.msgFile = msgFile;
        }

        public string MsgFile
        {
            get { return msgFile; }
        }
    }
}
