/*
 * Holds optional filters for printer configurations. PrinterConfigurationHeader.IsSuitedToQuery
 * applies each filter that is set: Active, SourceType and IndexingFromMetadata must be equal,
 * Timestamp must be strictly later than the given one, and SourceType must be in SourceTypes. A
 * null or empty value places no constraint on its field.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Jobs.Config
{
  /// <summary>
  /// PrinterConfiguration query parameters
  /// </summary>
  [Serializable]
  [DataContract(Namespace="http://schemas.example/settings/workflow/processconfig")]
  public class PrinterConfigurationQuery : SettingsRightQuery
  {
    /// <summary>
    /// PrinterConfiguration parameter
    /// </summary>
    [DataMember]
    public bool? Active { get; set; }

    /// <summary>
    /// PrinterConfiguration parameter
    /// </summary>
    [DataMember]
    public DateTime? Timestamp { get; set; }

    /// <summary>
    /// PrinterConfiguration parameter
    /// </summary>
    [DataMember]
    public DocumentSourceType? SourceType { get; set; }

    /// <summary>
    /// PrinterConfiguration parameter
    /// </summary>
    [DataMember]
    public List<DocumentSourceType> SourceTypes { get; set; }

    /// <summary>
    /// PrinterConfiguration parameter
    /// </summary>
    [DataMember]
    public string IndexingFromMetadata { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public PrinterConfigurationQuery() {
    }

    /// <summary>
    /// True when the base query or any filter here is set. An empty SourceTypes list or an empty
    /// IndexingFromMetadata string counts as no condition, just as IsSuitedToQuery skips them.
    /// </summary>
    public override bool ContainsCondition {
      get {
        return base.ContainsCondition || Active.HasValue || Timestamp.HasValue
            || SourceType.HasValue || (SourceTypes != null && SourceTypes.Count > 0)
            || !string.IsNullOrEmpty(IndexingFromMetadata);
      }
    }
  }
}
