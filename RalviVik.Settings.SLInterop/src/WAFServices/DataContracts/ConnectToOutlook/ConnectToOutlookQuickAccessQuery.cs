using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.ConnectToOutlook
{
    /// <summary>
    /// Settingsright for configured Quick Access queries
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class ConnectToOutlookQuickAccessQuery : SettingsRightQuery
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectToOutlookQuickAccessQuery"/> class.
        /// </summary>
        public ConnectToOutlookQuickAccessQuery()
        {
        }

        /// <summary>
        /// Gets a value indicating whether this instance contains conditions.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance contains conditions; otherwise, <c>false</c>.
        /// </value>
        public override bool ContainsCondition
        {
            get
            {
                // The override changes nothing: the value always comes from the base query, so
                // quick access queries report conditions exactly as any other settings right query
                // does.
                return base.ContainsCondition;
            }
        }
    }
}
