using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Mode to open the viewer in.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum ViewerMode
  {
    /// <summary>
    /// Document is opened in edit mode, current user holds exclusive lock on the document
    /// </summary>
    [EnumMember]
    Edit =        1,
    /// <summary>
    /// Document is copied to temp dir and opened readonly for current user on local machine 
    /// </summary>
    [EnumMember]
    AdhocEdit =   2,
    /// <summary>
    /// Document is opened readonly on server 
    /// </summary>
    [EnumMember]
    ReadOnly =    3
  }
}
