using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Enum type of filtering a <see cref="InfoDialog" />
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum InfoDialogContentFilterFlag
  {
    /// <summary>
    /// Filters on the whole InfoDialog
    /// </summary>
    [EnumMember]
    Whole = 1,
    [EnumMember]
    Fields = 2
  }
}
