/*
 * Encryption modes are numbered from 1, so a field left at its default of 0 names none of them.
 */
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Encryption mode.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum FileCabinetEncryptionType
  {
    [EnumMember]
    None =             1,
    [EnumMember]
    OnlyDocument =     2,
    [EnumMember]
    DocumentAndHeader = 3
  }
}
