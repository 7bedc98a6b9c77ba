using System;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices
{
  /// <summary>
  /// Instance implemented this interface is capable to send less detail information with outgoing message
  /// </summary>
  [Obsolete("remove", true)]
  internal interface IContainsFaultDetail
  {
    /// <summary>
    /// Gets or sets the fault detail.
    /// </summary>
    /// <value>The fault detail.</value>
    FaultDetail FaultDetail { get; set; }
  }
}
