using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Filter
{
  /// <summary>
  /// Defines current operation on pair of PValues.
  /// Used to store a condition between parameters of query expression.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_Filter)]
  public enum FilterCombineLogic
  {
    /// <summary>
    /// Starts at zero, so an unset value reads as And.
    /// </summary>
    [EnumMember]
    And = 0,
    [EnumMember]
    Or = 1
  }
}
