using System.Runtime.Serialization;
using System.ServiceModel;

namespace RalviVik.WAFServices.Exceptions
{
  /// <summary>
  /// Fault contract that indicates that login to the service is failed.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFServiceExceptionNamespace)]
  public class DWLoginException : DWServiceException
  {
    /// <summary>
    /// Composite format with one placeholder; the parameterless constructor keeps the raw "{0}" in
    /// Message.
    /// </summary>
    private const string LOGIN_FAILED = "Login failed: {0}";
    /// <summary>
    /// Public so clients can match the FaultCode name without string literals.
    /// </summary>
    public const string FAULT_LOGIN_FAILED = "FAULT_LOGIN_FAILED";
    /// <summary>
    /// Gets or sets the reason.
    /// </summary>
    /// <value>The reason.</value>
    [DataMember]
    public LoginFailedReason Reason { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DWLoginException"/> class.
    /// </summary>
    public DWLoginException()
      : base(LOGIN_FAILED)
    {
      // Parameterless construction defaults the reason to Unknown, so a detail built that way
      // never carries an unset reason.
      Reason = LoginFailedReason.Unknown;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DWLoginException"/> class.
    /// </summary>
    /// <param name="message">The message to be passed to client.</param>
    /// <param name="reason">The reason.</param>
    internal DWLoginException(string message, LoginFailedReason reason)
      : base(string.Format(LOGIN_FAILED, message))
    {
      // Reason is serialized separately, so clients can branch on it without parsing the message
      // text.
      Reason = reason;
    }


    /// <summary>
    /// Formats the message twice, once into the detail and once into the reason, so both read e.g.
    /// "Login failed: bad password".
    /// </summary>
    public static FaultException<DWLoginException> GetException(string message, LoginFailedReason reason)
    {
      return new FaultException<DWLoginException>(new DWLoginException(message, reason), new FaultReason(string.Format(LOGIN_FAILED, message)), new FaultCode(FAULT_LOGIN_FAILED), "");
    }
  }
}
