using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace RalviVik.WAFServices.Exceptions
{
  /// <summary>
  /// Base fault contract that indicates the exist dependencies on deleting the entity.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFServiceExceptionNamespace)]
  public class DWDependenceException : DWServiceException
  {
    /// <summary>
    /// Sent both as the detail Message and as the FaultReason text, so both say the same thing.
    /// </summary>
    private const string DEPENDENCIESEXIST = "Dependencies still exists!";
    /// <summary>
    /// Public so clients can match the FaultCode name without string literals; changing it breaks
    /// that matching.
    /// </summary>
    public const string FAULT_EXIST_DEPENDENCIES = "FAULT_EXIST_DEPENDENCIES";

    /// <summary>
    /// List of dependendencies that causes the exception.
    /// </summary>
    /// <value>The dependencies.</value>
    [DataMember]
    public List<string> Dependencies { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DWDependenceException"/> class.
    /// </summary>
    public DWDependenceException()
      : base(DEPENDENCIESEXIST)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="DWDependenceException"/> class.
    /// </summary>
    /// <param name="dependencies">The dependencies.</param>
    public DWDependenceException(IEnumerable<string> dependencies)
      : this()
    {
      // A null list leaves Dependencies null rather than empty, so readers must check for null; a
      // non-null list is copied once here.
      if (dependencies != null) Dependencies = dependencies.ToList();
    }


    /// <summary>
    /// Wraps the detail in a typed fault with a fixed reason and code; the empty string is the
    /// fault action.
    /// </summary>
    public static FaultException<DWDependenceException> GetException(IEnumerable<string> dependencies)
    {
      return new FaultException<DWDependenceException>(new DWDependenceException(dependencies), new FaultReason(DEPENDENCIESEXIST), new FaultCode(FAULT_EXIST_DEPENDENCIES), "");
    }
  }
}
