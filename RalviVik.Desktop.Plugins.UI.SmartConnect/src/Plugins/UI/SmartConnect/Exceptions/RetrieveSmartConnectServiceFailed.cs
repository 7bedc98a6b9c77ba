namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Exceptions
{
    using System;

    using global::RalviVik.Desktop.Plugins.UI.SmartConnect.Properties;

    /// <summary>
    /// Exception for case when the smart connect service cannot be retrieved.
    /// </summary>
    public class RetrieveSmartConnectServiceFailed : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RetrieveSmartConnectServiceFailed"/> class.
        /// </summary>
        public RetrieveSmartConnectServiceFailed()
        {
        }

        /// <summary>
        /// Gets the exception message.
        /// </summary>
        public override string Message
        {
            get
            {
                // The text comes from localized resources, so it follows the Resources.Culture in
                // effect when Message is read.
                return Resources.RetrieveSmartConnectServiceFailed;
            }
        }
    }
}
