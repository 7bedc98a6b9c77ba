using System.Runtime.Serialization;
using System.ServiceModel;

namespace RalviVik.WAFServices.Exceptions
{
  /// <summary>
  /// Fault contract that indicates that web basket is not empty.
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFServiceExceptionNamespace)]
  public class DWNotEmptyBasketException : DWServiceException
  {
    /// <summary>
    /// Used as both the detail Message and the FaultReason text.
    /// </summary>
    private const string NOT_EMPTY_WEB_BASKET = "Selected web basket contains documents!";
    /// <summary>
    /// Public so clients can match the FaultCode name.
    /// </summary>
    public const string FAULT_NOT_EMPTY_WEB_BASKET = "FAULT_NOT_EMPTY_WEB_BASKET";

    /// <summary>
    /// Initializes a new instance of the <see cref="DWNotEmptyBasketException"/> class.
    /// </summary>
    public DWNotEmptyBasketException()
      : base(NOT_EMPTY_WEB_BASKET)
    { }


    /// <summary>
    /// Carries no data beyond the message; the fault code alone tells the client the basket was not
    /// empty.
    /// </summary>
    public static FaultException<DWNotEmptyBasketException> GetException()
    {
      return new FaultException<DWNotEmptyBasketException>(new DWNotEmptyBasketException(), new FaultReason(NOT_EMPTY_WEB_BASKET),  new FaultCode(FAULT_NOT_EMPTY_WEB_BASKET), "");
    }
  }
}
