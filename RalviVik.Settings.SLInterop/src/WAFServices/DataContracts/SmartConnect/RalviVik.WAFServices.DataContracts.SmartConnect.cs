/*
 * Defines the SmartConnect query kinds exchanged in the recognition smartconnect data contract
 * namespace.
 */
namespace RalviVik.WAFServices.DataContracts.SmartConnect {

    #region SmartConnectQueryType

    /// <summary>
    /// Definition of RalviVik SmartConnectQueryType
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public enum SmartConnectQueryType {

        /// <summary>
        /// Being 0, this is the value a field of this type holds when nothing sets it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Any = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmartSearch = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmartStore = 2,

        /// <summary>
        /// The data contract serializer writes these members by name, so renaming one changes the
        /// serialized form while renumbering does not.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmartIndexEnhancement = 3,
    }
    #endregion SmartConnectQueryType
}
