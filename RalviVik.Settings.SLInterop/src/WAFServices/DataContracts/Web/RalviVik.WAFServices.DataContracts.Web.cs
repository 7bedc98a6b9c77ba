/*
 * Defines the web instance kinds exchanged in the web settings data contract namespace.
 */
namespace RalviVik.WAFServices.DataContracts.Web {

    #region WebInstanceType

    /// <summary>
    /// Definition of RalviVik Web Instance Type
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/web")]
    public enum WebInstanceType {

        /// <summary>
        /// Numbering starts at 4, so 0, the value of an unset field, matches no member here.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectToXerox = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SharePointWebServices = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectToMFP = 6,
    }
    #endregion WebInstanceType
}
