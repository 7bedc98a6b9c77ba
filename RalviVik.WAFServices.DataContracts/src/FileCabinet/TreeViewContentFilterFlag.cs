using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Filters on a <see cref="TreeViewDialog" />
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum TreeViewContentFilterFlag
  {
    /// <summary>
    /// Filters on the whole TreeViewDialog
    /// </summary>
    [EnumMember]
    Whole = 1
  }
}
