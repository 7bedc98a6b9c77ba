using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Locks
{
  /// <summary>
  /// Result of a request to lock an object.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_Locks)]
  public enum DWLockedResponse
  {
    /// <summary>
    /// The object was correctly locked
    /// </summary>
    [EnumMember]
    Okay = 0,
    /// <summary>
    /// The object was not locked because of another client
    /// </summary>
    [EnumMember]
    LockedByOther = 1,
    /// <summary>
    /// The requested lock item no longer exists in the database
    /// </summary>
    [EnumMember]
    Deleted = 2,
    // The configurator's names for the same answers: it got the lock, another user holds it, the setting is gone.
    Unlocked = Okay,
    KnownUser = LockedByOther,
    Locked = Deleted,
    // Members the Printer Configurator (004) names.
    Exists = LockedByOther,
    DoesNotExist = Deleted,
    Success = Okay,
    }
}
