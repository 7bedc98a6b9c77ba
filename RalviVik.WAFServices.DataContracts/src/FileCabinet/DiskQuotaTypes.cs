using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Type of a disk quota that can be set for filecabinets and diskgroups.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum DiskQuotaTypes
  {
    /// <summary>
    /// Disk Quota for space on the disk.
    /// </summary>
    [EnumMember]
    Space = 1,

    /// <summary>
    /// Disk Quota for number of documents.
    /// </summary>
    [EnumMember]
    Documents = 2
  }
}
