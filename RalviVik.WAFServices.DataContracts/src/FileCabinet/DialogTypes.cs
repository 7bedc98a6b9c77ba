using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Types of filecabinet dialogs.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum DialogTypes
  {
    /// <summary>
    /// Values start at 1; zero is not a defined dialog type.
    /// </summary>
    [EnumMember]
    Search =        1,
    [EnumMember]
    Store =         2,
    [EnumMember]
    ResultList =    3,
    [EnumMember]
    ResultTree =    4,
    [EnumMember]
    InfoDialog =    5,
    [EnumMember]
    TaskList =      6,
    StoreAndInfo = 7,
    // The configurator's (009) names; StoreDialogs | InfoDialogs is StoreAndInfo.
    SearchDialogs = Search,
    StoreDialogs = Store,
    InfoDialogs = InfoDialog
    }
}
