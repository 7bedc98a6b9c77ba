using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Enum type of filtering a search dialog
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum SearchDialogContentFilterFlag
  {
    /// <summary>
    /// Filters on the whole searchdialog
    /// </summary>
    [EnumMember]
    Whole = 1,
    [EnumMember]
    Fields = 2
  }
}
