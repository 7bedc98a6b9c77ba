using System.Runtime.Serialization;

namespace RalviVik.WAFServices
{
  /// <summary>
  /// Defines type of token access right
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFServiceContractNamespace)]
  public enum TokenType
  {
    /// <summary>
    /// Only one usage allowed.
    /// </summary>
    [EnumMember]
    SingleUsage = 0,

    /// <summary>
    /// Multiple usage allovwed.
    /// </summary>
    [EnumMember]
    MultiUsage = 1,
    // Members the Printer Configurator (004) names.
    [EnumMember]
    LoginSetLoginCookie = 2,
  }
}
