using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Type of a filecabinet profile.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum FileCabinetProfileType
  {
    /// <summary>
    /// Values start at 1; zero is not a defined profile type.
    /// </summary>
    [EnumMember]
    Normal = 1,
    [EnumMember]
    Index = 2
  }
}
