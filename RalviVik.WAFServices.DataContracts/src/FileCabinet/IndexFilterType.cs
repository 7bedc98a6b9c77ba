using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Type of filter on a index files of the filecabinet.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum IndexFilterType
  {
    /// <summary>
    /// Values start at 1; zero is not a defined filter type.
    /// </summary>
    [EnumMember]
    Simple = 1,
    [EnumMember]
    SQL = 2
  }
}
