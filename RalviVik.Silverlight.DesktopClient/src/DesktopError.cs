/*
 * Wraps a failure from the desktop side in an exception that browser script can inspect through
 * the Silverlight HTML bridge. Each kind of failure is a string ID, and each bool property
 * compares ID against one of the constants, so script can test for a case without knowing the
 * strings. An error built from another exception keeps only that exception's message.
 */
using System.Windows.Browser;

namespace RalviVik.Silverlight.DesktopClient
{
    [ScriptableType]
    public class DesktopError : System.Exception
    {
        /// <summary>
        /// The flag properties below compare ID against these values by string equality, and the
        /// values are all distinct, so one ID matches at most one flag.
        /// </summary>
        public const string ERROR_ID_DESKTOPNOTINSTALLED          = "NotInstalled";
        public const string ERROR_ID_DESKTOPPENDINGTOKEN          = "PendingToken";
        public const string ERROR_ID_DESKTOP_NOTSTARTED           = "NotStarted";
        public const string ERROR_ID_USER_DID_NOT_RESPOND         = "UserDidNotRespond";
        public const string ERROR_ID_UNKNOWN_ERROR_OCCURRED       = "UnknownErrorOccurred";

        public const string ERROR_ID_PRINTERSERVICE_NOTREGISTERED = "PrinterServiceNotRegistered";
        public const string ERROR_ID_SIGNATURESERVICE_NOTREGISTERED = "SignatureServiceNotRegistered";
        public const string ERROR_ID_SMARTCONNECTSERVICE_NOTREGISTERED = "SmartConnectServiceNotRegistered";

        private string m_id;


        /// <summary>
        /// Only ex.Message goes to the base constructor; ex itself is not kept as the inner
        /// exception, and a null ex gives an empty message.
        /// </summary>
        public DesktopError(string id, System.Exception ex)
            : base(ex != null ? ex.Message : "")
        {
            ID = id;
        }

        public DesktopError(string id) : this(id, null) {}

        /// <summary>
        /// ID stays null here, so every flag property below returns false for such an error.
        /// </summary>
        public DesktopError(System.Exception ex)
            : this(null, ex)
        {
        }


        [ScriptableMember]
        public string ID 
        { 
            get { return m_id; }
            // The setter is private, so the ID is fixed once construction ends.
            private set { m_id = value; }
        }

        [ScriptableMember]
        public bool PendingToken
        {
            get{ return ID == ERROR_ID_DESKTOPPENDINGTOKEN; }
        }

        [ScriptableMember]
        public bool DesktopNotInstalled
        {
            get { return ID == ERROR_ID_DESKTOPNOTINSTALLED; }
        }

        [ScriptableMember]
        public bool DesktopNotStarted
        {
            get { return ID == ERROR_ID_DESKTOP_NOTSTARTED; }
        }

        [ScriptableMember]
        public bool PrinterServiceNotRegistered
        {
            get { return ID == ERROR_ID_PRINTERSERVICE_NOTREGISTERED; }
        }

        [ScriptableMember]
        public bool SignatureServiceNotRegistered
        {
            get { return ID == ERROR_ID_SIGNATURESERVICE_NOTREGISTERED; }
        }

        [ScriptableMember]
        public bool SmartConnectServiceNotRegistered
        {
            get { return ID == ERROR_ID_SMARTCONNECTSERVICE_NOTREGISTERED; }
        }

        [ScriptableMember]
        public bool UserDidNotRespond
        {
            get { return ID == ERROR_ID_USER_DID_NOT_RESPOND; }
        }

        [ScriptableMember]
        public bool UnknownErrorOccurred
        {
            get { return ID == ERROR_ID_UNKNOWN_ERROR_OCCURRED; }
        }

        /// <summary>
        /// Returns the inherited Exception.Message under a member that is marked for script access.
        /// </summary>
        [ScriptableMember]
        public string ScriptableMessage
        {
            get { return Message; }
        }
    }
}
