using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Filters on a <see cref="ResultListDialog" />
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum ResultListDialogContentFilterFlag
  {
    /// <summary>
    /// Filters on the whole ResultListDialog
    /// </summary>
    [EnumMember]
    Whole = 1
  }
}
