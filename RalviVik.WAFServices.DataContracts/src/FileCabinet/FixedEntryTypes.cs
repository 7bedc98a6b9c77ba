using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Type of a value for fixed fields
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum FixedEntryTypes
  {
    /// <summary>
    /// No value.
    /// </summary>
    [EnumMember]
    None = 1,
    /// <summary>
    /// Use given value.
    /// </summary>
    [EnumMember]
    FixedValue = 2,
    /// <summary>
    /// Use E-Mail address of store user.
    /// </summary>
    [EnumMember]
    StoreUserEmail = 3,
    /// <summary>
    /// Use store user id.
    /// </summary>
    [EnumMember]
    StoreUser = 4,
    /// <summary>
    /// Use store user long name.
    /// </summary>
    [EnumMember]
    StoreUser_LongName = 5,
    /// <summary>
    /// Use modify user id.
    /// </summary>
    [EnumMember]
    ModifyUser = 6,
    /// <summary>
    /// Use modify user long name.
    /// </summary>
    [EnumMember]
    ModifyUser_LongName = 7,
    /// <summary>
    /// Use access user id.
    /// </summary>
    [EnumMember]
    AccessUser = 8,
    /// <summary>
    /// Use access user long name.
    /// </summary>
    [EnumMember]
    AccessUser_LongName = 9,
    /// <summary>
    /// Use store date.
    /// </summary>
    [EnumMember]
    StoreDate = 10,
    /// <summary>
    /// Use modify date.
    /// </summary>
    [EnumMember]
    ModifyDate = 11,
    /// <summary>
    /// Use access date.
    /// </summary>
    [EnumMember]
    AccessDate = 12,
    // Members the Printer Configurator (004) names.
    [EnumMember]
    ReadOnly = 13,
    }
}
