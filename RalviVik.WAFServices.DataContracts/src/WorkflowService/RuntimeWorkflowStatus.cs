using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.WorkflowService
{
  /// <summary>
  /// Current status of running workflow
  /// </summary>
  [DataContract(Namespace = URLConstants.WorkflowManagementServiceNamespace)]
  public class RuntimeWorkflowStatus
  {
    /// <summary>
    /// Gets or sets the workflow GUID.
    /// </summary>
    /// <value>The workflow GUID.</value>
    [DataMember]
    public Guid WorkflowGuid { get; set; }
    /// <summary>
    /// Gets or sets the state.
    /// </summary>
    /// <value>The state.</value>
    [DataMember]
    public RuntimeWorkflowState WFstate { get; set; }
    /// <summary>
    /// Gets or sets the percentage.
    /// </summary>
    /// <value>The percentage.</value>
    [DataMember]
    public int Percentage { get; set; }
    /// <summary>
    /// Gets or sets the exception MSG.
    /// </summary>
    /// <value>The exception MSG.</value>
    [DataMember]
    public string ExceptionMsg { get; set; }
  }
}
