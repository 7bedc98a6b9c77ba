using System;

namespace RalviVik.Common.Mail
{
    /// <summary>
    /// Simple MAPI settings passed to MAPILogon; Hwnd is also passed to MAPISendMail and
    /// MAPILogoff.
    /// </summary>
    public class DWMAPIMailConnection : DWMailConnection
    {
        private int logonFlags;
        private string profile;
        private string password;
        private IntPtr hwnd = IntPtr.Zero;

        /// <summary>
        /// Lets subclasses choose a different ConnectionType while reusing the MAPI fields.
        /// </summary>
        protected DWMAPIMailConnection(ConnectionType type)
            : base(type)
        {
        }

        public DWMAPIMailConnection() : this(ConnectionType.MAPI){}

        public DWMAPIMailConnection(string profile) : this()
        {
            this.profile = profile;
        }

        /// <summary>
        /// Flags is passed to MAPILogon as given; the sender reads bit value 1 to allow a second
        /// logon without a profile.
        /// </summary>
        public DWMAPIMailConnection(string profile, int flags)
            : this(profile)
        {
            this.logonFlags = flags;
        }

        /// <summary>
        /// Password. If 'Profile' is set then 'Password' can be left empty as long the password credentials are fetched automatically in the default mapi client application sign in dialog.
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Optional parameter containing the window handle to the window that owns the dialog. If the application supplies a window handle (hwnd), it must be the handle of a window that is currently visible (the ShowWindow function has been called, and the top-level window is not hidden.). If the application does not have a window handle to supply, it can specify 0 or leave the member blank.
        /// </summary>
        public IntPtr Hwnd
        {
            // Defaults to IntPtr.Zero, meaning no owner window.
            get { return hwnd; }
            set { hwnd = value; }
        }

        /// <summary>
        /// Controls behavior of the user interface. Use logical <b>and</b> to combine Flags.
        /// </summary>
        public int Flags
        {
            // Stored as a raw integer bit mask, with no check on which bits are set.
            get { return logonFlags; }
            set { logonFlags = value; }
        }

        /// <summary>
        /// The name of the profile specifying the service provider that is to be used.
        /// </summary>
        public string Profile
        {
            get { return profile; }
            set { profile = value; }
        }
    }
}
