namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Exceptions
{
    using System;

    using global::RalviVik.Desktop.Plugins.UI.SmartConnect.Properties;

    /// <summary>
    /// Exception for case when the smart searches cannot be retrieved.
    /// </summary>
    public class RetrieveSmartSearchesFailed : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RetrieveSmartSearchesFailed"/> class.
        /// </summary>
        public RetrieveSmartSearchesFailed()
        {
        }

        /// <summary>
        /// Gets the exception message.
        /// </summary>
        public override string Message
        {
            get
            {
                // Message is read from resources each time rather than passed to the base
                // constructor.
                return Resources.RetrievingSmartSearchesFailed;
            }
        }
    }
}
