using System.Net;

namespace RalviVik.Common.Mail
{
    public class DWEWSMailConnection : DWMailConnection
    {
        private string serviceUrl;
        private ICredentials credentials;

        /// <summary>
        /// Parameterless constructor fixes Type to EWS; the other constructors chain here so every
        /// instance gets it.
        /// </summary>
        public DWEWSMailConnection() : base(ConnectionType.EWS) { }

        /// <summary>
        /// Credentials left null make the sender fall back to the default credentials of the
        /// running process.
        /// </summary>
        public DWEWSMailConnection(string serviceUrl, ICredentials credentials)
            : this(serviceUrl)
        {
            this.credentials = credentials;
        }
        public DWEWSMailConnection(string serviceUrl)
            : this()
        {
            this.serviceUrl = serviceUrl;
        }

        /// <summary>
        /// URL of the exchange web service. Example: https://mailserver.example/ews/exchange.asmx <br></br>
        /// Exchange 2010 should use EWS version 1.1. On its webservice page in IE it will redirect to https://mailserver.example/ews/services.wsdl? <b>version=Exchange2010</b>.
        /// </summary>
        public string ServiceUrl
        {
            // Assigned straight to the service binding's Url with no check, so a null or malformed
            // value only fails when a call is made.
            get { return serviceUrl; }
            set { serviceUrl = value; }
        }

        /// <summary>
        /// Credentials used for access on the exchange service<br></br>
        /// They are entered in the following format: domain\user
        /// </summary>
        public ICredentials Credentials
        {
            get { return credentials; }
            set { credentials = value; }
        }

    }
}
