/*
 * Encryption key sizes are numbered from 1, so an unset field's default of 0 matches no named
 * member.
 */
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Size of encryption cryptions.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum FileCabinetEncryptionSize
  {
    [EnumMember] _0Bits =   1,
    [EnumMember] _128Bits = 2,
    [EnumMember] _192Bits = 3,
    [EnumMember] _256Bits = 4
  }
}
