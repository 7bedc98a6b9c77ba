using System.Runtime.Serialization;
using System.ServiceModel;

namespace RalviVik.WAFServices.Exceptions
{
  /// <summary>
  /// Fault contract that indicates that user doesn't have exists session
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFServiceExceptionNamespace)]
  public class DWSessionException : DWServiceException
  {
    /// <summary>
    /// Reason text for unregistered sessions; the detail Message is built separately and includes
    /// the key.
    /// </summary>
    private const string NOT_REGISTERED_SESSION = "Session is not registered!";
    public const string FAULT_NOT_REGISTERED = "FAULT_NOT_REGISTERED";
    /// <summary>
    /// Used both by the parameterless constructor and as the null-session reason.
    /// </summary>
    private const string NULL_SESSION = "Session is null!";
    public const string FAULT_NULL_SESSION = "FAULT_NULL_SESSION";

    /// <summary>
    /// Initializes a new instance of the <see cref="DWSessionException"/> class.
    /// </summary>
    public DWSessionException()
      : base(NULL_SESSION)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="DWSessionException"/> class.
    /// </summary>
    /// <param name="sessionKey">The session key.</param>
    public DWSessionException(string sessionKey)
      : base(string.Format("Session {0} is not registered", sessionKey))
    { }


    /// <summary>
    /// The detail Message names the key, e.g. "Session abc is not registered", while the reason
    /// stays generic.
    /// </summary>
    public static FaultException<DWSessionException> GetNotRegisteredException(string sessionKey)
    {
      return new FaultException<DWSessionException>(new DWSessionException(sessionKey), new FaultReason(NOT_REGISTERED_SESSION), new FaultCode(FAULT_NOT_REGISTERED), "");
    }


    /// <summary>
    /// Used when no session key was supplied at all.
    /// </summary>
    public static FaultException<DWSessionException> GetNullException()
    {
      return new FaultException<DWSessionException>(new DWSessionException(), new FaultReason(NULL_SESSION), new FaultCode(FAULT_NULL_SESSION), "");
    }
  }
}
