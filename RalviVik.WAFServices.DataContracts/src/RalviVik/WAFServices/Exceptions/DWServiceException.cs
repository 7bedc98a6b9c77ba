using System.Runtime.Serialization;

namespace RalviVik.WAFServices.Exceptions
{
  /// <summary>
  /// Abstract base for every fault detail here; Message is serialized, so clients read it from the
  /// detail object as well as from the fault reason.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFServiceExceptionNamespace)]
  public abstract class DWServiceException
  {
    /// <summary>
    /// Gets or sets the exception message.
    /// </summary>
    /// <value>The message.</value>
    [DataMember]
    public string Message { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DWServiceException"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public DWServiceException(string message)
    {
      // Stored as given, so a null message travels to the client as null.
      Message = message;
    }
  }
}
