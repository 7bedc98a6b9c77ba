/*
 * Defines the save and delete choices used by settings service data contracts; only members marked
 * EnumMember belong to the serialized contract.
 */
namespace RalviVik.WAFServices.DataContracts.SettingsService {

    #region SaveFlags

    /// <summary>
    /// Definition of RalviVik SaveFlags
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/interop")]
    public enum SaveFlags {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        New = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OverwriteExisting = 1,
        
        /// <summary>
        /// Has no explicit number, so it takes 2, one past OverwriteExisting.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default,

        // The configurator's (009) names for the same flags.
        INSERT = New,
        /// <summary>
        /// INSERT and UPDATE only alias 0 and 1 and carry no EnumMember mark, so serialized values
        /// appear as New and OverwriteExisting.
        /// </summary>
        UPDATE = OverwriteExisting
    }
    #endregion SaveFlags

    #region DeleteFlags

    /// <summary>
    /// Definition of RalviVik DeleteFlags
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/interop")]
    public enum DeleteFlags {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteOnlyIfSingleHit = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ForceDelete = 2,
        
        /// <summary>
        /// Takes 3 implicitly; the values run 1, 2, 3 rather than separate bits, so OR-ing
        /// DeleteOnlyIfSingleHit and ForceDelete yields this member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SkipIfDependent
    }
    #endregion DeleteFlags
}
