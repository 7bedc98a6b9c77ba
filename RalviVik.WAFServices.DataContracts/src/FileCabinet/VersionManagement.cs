using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// How documents are to be versioned.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum VersionManagement
  {
    /// <summary>
    /// None is 1, not 0, so a default zero value matches no mode.
    /// </summary>
    [EnumMember]
    None = 1,
    [EnumMember]
    Manual = 2,
    [EnumMember]
    Automatic = 3
  }
}
