using System.Net;

namespace RalviVik.Common.Mail
{
    /// <summary>
    /// Values left empty or zero are not copied onto SmtpClient, so its own defaults or
    /// configuration apply.
    /// </summary>
    public class DWSmtpMailConnection : DWMailConnection
    {
        private string host;
        private int port;
        private ICredentialsByHost credentials;

        /// <summary>
        /// SMTP service configuration is based on 3 attributes: host, port, credentials(optional)
        /// </summary>
        public DWSmtpMailConnection() : base(ConnectionType.SMTP) { }

        /// <summary>
        /// SMTP service configuration is based on 3 attributes: host, port, useSSL, credentials(optional)
        /// </summary>
        /// <param name="host"></param>
        /// <param name="port"></param>
        /// <param name="useSSL">This parameter has no default.</param>
        /// <param name="credentials"></param>
        public DWSmtpMailConnection(string host, int port, bool useSSL, ICredentialsByHost credentials)
            : this()
        {
            // Host, port and credentials go into fields; UseSSL goes through its auto-property.
            this.host = host;
            this.port = port;
            this.UseSSL = useSSL;
            this.credentials = credentials;
        }

        /// <summary>
        /// Host url for the SMTP mail service. ie: smtp.example
        /// </summary>
        public string Host
        {
            get { return host; }
            set { host = value; }
        }

        /// <summary>
        /// Port on the SMTP service configuration
        /// </summary>
        public int Port
        {
            // Zero means unset; the sender then keeps SmtpClient's default port.
            get { return port; }
            set { port = value; }
        }


        /// <summary>
        /// Credentials used for the SMTP service. Represented in the following format: user@domain.example
        /// </summary>
        public ICredentialsByHost Credentials
        {
            // When null, the sender uses the default credentials of the running process.
            get { return credentials; }
            set { credentials = value; }
        }


        /// <summary>
        /// Gets or sets a Boolean value that specifies whether the SmtpClient uses Secure
        /// Sockets Layer (SSL) to encrypt the connection.
        /// </summary>
        public bool UseSSL { get; set; }

    }
}
