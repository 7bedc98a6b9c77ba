/*
 * Lock target kinds numbered 0 to 22 without gaps, each marked EnumMember and so sent by name. The
 * only unmarked entry is a second name for the printer configuration value.
 */
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Locks
{
  /// <summary>
  /// Identifies a lock target type by index.
  /// </summary>
  [DataContract(Namespace= URLConstants.WAFSettingsNamespace_Locks)]
  public enum DWLockedSettings
  {
    /// <summary>
    /// Numbering starts at 0, so a field that is never set reads as SmartConnect rather than as an
    /// unnamed value.
    /// </summary>
    [EnumMember]
    SmartConnect = 0,
    [EnumMember]
    WebBasket = 1,
    [EnumMember]
    EMailAlert = 2,
    [EnumMember]
    OCRTemplate = 3,
    [EnumMember]
    DWUser = 4,
    [EnumMember]
    Role = 5,
    [EnumMember]
    Group = 6,
    [EnumMember]
    FileCabinet = 7,
    [EnumMember]
    SearchDialog = 8,
    [EnumMember]
    StoreDialog = 9,
    [EnumMember]
    ResultDialog = 10,
    [EnumMember]
    FileCabinetProfile = 11,
    [EnumMember]
    OutlookConfiguration = 12,
    [EnumMember]
    OutlookAccessSetting = 13,
    [EnumMember]
    DocumentType = 14,
    /// <summary>
    /// PrinterConfigurations at the end of the enum shares this value 15, and only this name
    /// carries EnumMember.
    /// </summary>
    [EnumMember]
    PrinterConfiguration = 15,
    [EnumMember]
    EMailImportConfiguration = 16,
    [EnumMember]
    IntellixConnection = 17,
    [EnumMember]
    GeneralProfile = 18,
    [EnumMember]
    Stamp = 19,
    [EnumMember]
    SelectList = 20,
    [EnumMember]
    IMAPServer = 21,
    [EnumMember]
    DocumentLink = 22,
    // Members the Printer Configurator (004) names.
    PrinterConfigurations = PrinterConfiguration,
  }
}
