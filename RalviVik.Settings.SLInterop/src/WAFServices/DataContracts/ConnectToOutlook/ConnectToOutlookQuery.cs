using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.ConnectToOutlook
{
    /// <summary>
    /// The namespace is part of the data contract name; changing it stops earlier serialized
    /// instances matching.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public class ConnectToOutlookQuery : SettingsRightQuery
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectToOutlookQuery"/> class.
        /// </summary>
        public ConnectToOutlookQuery()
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
                // Adds no conditions of its own and always returns the base result.
                return base.ContainsCondition;
            }
        }
    }
}
