using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.WorkflowService
{
  /// <summary>
  /// Query parameters for getting the size in number of bytes of all filecabinet documents from a dialog.
  /// </summary>
  [DataContract(Namespace = URLConstants.WorkflowManagementServiceNamespace)]
  public class DocumentSizeQuery
  {
    /// <summary>
    /// Identifies the workflow whose dialog documents are measured; the contract gives no rule for
    /// an empty value.
    /// </summary>
    [DataMember]
    public Guid WFGuid { get; set; }

    /// <summary>
    /// True if versions must be included, False otherwise.
    /// </summary>
    [DataMember]
    public bool? IncludeVersions { get; set; }
  }
}
