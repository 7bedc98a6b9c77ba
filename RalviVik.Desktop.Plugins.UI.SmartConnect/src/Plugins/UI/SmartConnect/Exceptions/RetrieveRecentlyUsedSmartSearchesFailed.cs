namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Exceptions
{
    using System;

    using global::RalviVik.Desktop.Plugins.UI.SmartConnect.Properties;

    /// <summary>
    /// Exception for case when the recently used smart searches cannot be retrieved.
    /// </summary>
    public class RetrieveRecentlyUsedSmartSearchesFailed : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RetrieveRecentlyUsedSmartSearchesFailed"/> class.
        /// </summary>
        public RetrieveRecentlyUsedSmartSearchesFailed()
        {
        }

        /// <summary>
        /// Gets the exception message.
        /// </summary>
        public override string Message
        {
            get
            {
                // Uses the same resource text as RetrieveSmartSearchesFailed, so both failures
                // show the same message.
                return Resources.RetrievingSmartSearchesFailed;
            }
        }
    }
}
