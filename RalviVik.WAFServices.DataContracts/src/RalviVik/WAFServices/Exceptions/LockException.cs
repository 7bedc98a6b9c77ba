using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Locks;

namespace RalviVik.WAFServices.Exceptions
{
  /// <summary>
  /// Fault contract that indicates that locking an <see cref="IWritingLockable"/> instance on service side is failed.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFServiceExceptionNamespace)]
  public class LockException : DWServiceException
  {
    /// <summary>
    /// Used as both the detail Message and the FaultReason text.
    /// </summary>
    private const string UNSUCCESSFUL_LOCK = "Lock is not successful!";
    /// <summary>
    /// Public so clients can match the FaultCode name.
    /// </summary>
    public const string FAULT_UNSUCCESSFUL_LOCK = "FAULT_UNSUCCESSFUL_LOCK";
    /// <summary>
    /// Gets or sets the responses.
    /// </summary>
    /// <value>Unsuccessful lock responses.</value>
    [DataMember]
    public List<LockResponse> Responses { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="LockException"/> class.
    /// </summary>
    public LockException()
      : base(UNSUCCESSFUL_LOCK)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="LockException"/> class.
    /// </summary>
    /// <param name="responses">Unsuccessful lock responses.</param>
    public LockException(List<LockResponse> responses)
      : this()
    {
      // The list is stored by reference, not copied; a null list leaves Responses null.
      Responses = responses;
    }
    
    /// <summary>
    /// Responses should hold the unsuccessful lock results so the client can see which items
    /// failed.
    /// </summary>
    public static FaultException<LockException> GetException(List<LockResponse> responses)
    {  
      return new FaultException<LockException>(new LockException(responses), new FaultReason(UNSUCCESSFUL_LOCK), new FaultCode(FAULT_UNSUCCESSFUL_LOCK), "");
    }

  }
}
