using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Filters on a <see cref="TaskListDialog" />
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum TaskListContentFilterFlag
  {
    /// <summary>
    /// Filters on the whole TaskListDialog
    /// </summary>
    [EnumMember]
    Whole = 1
  }
}
