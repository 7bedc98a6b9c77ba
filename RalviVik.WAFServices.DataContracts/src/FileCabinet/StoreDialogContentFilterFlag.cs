using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Available contentfilter flags for store dialog
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum StoreDialogContentFilterFlag
  {
    /// <summary>
    /// Starts at 1, so a default zero value matches no flag.
    /// </summary>
    [EnumMember]
    Whole = 1,
    [EnumMember]
    Fields = 2,
    // Members the Printer Configurator (004) names.
    [EnumMember]
    RetrieveHeaderInfo = 3,
  }
}
