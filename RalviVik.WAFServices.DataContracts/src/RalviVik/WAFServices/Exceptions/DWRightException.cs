using System.Runtime.Serialization;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.Exceptions
{
  /// <summary>
  /// Fault contract that indicates that a user doesn't have a right to perform operation
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFServiceExceptionNamespace)]
  public class DWRightException : DWServiceException
  {
    /// <summary>
    /// One shared message for all three codes; only the FaultCode tells retrieve, modify and delete
    /// apart.
    /// </summary>
    private const string NOT_ENOUGH_RIGHTS = "You have no rights to execute operation!";
    /// <summary>
    /// The three public codes let clients tell which kind of operation was refused without parsing
    /// text.
    /// </summary>
    public const string FAULT_NOT_ENOUGH_RIGHTS_TO_RETRIEVE = "FAULT_NOT_ENOUGH_RIGHTS_TO_RETRIEVE";
    public const string FAULT_NOT_ENOUGH_RIGHTS_TO_MODIFY = "FAULT_NOT_ENOUGH_RIGHTS_TO_MODIFY";
    public const string FAULT_NOT_ENOUGH_RIGHTS_TO_DELETE = "FAULT_NOT_ENOUGH_RIGHTS_TO_DELETE";

    /// <summary>
    /// Gets or sets the required right.
    /// </summary>
    /// <value>The expected right.</value>
    [DataMember]
    public string ExpectedRight { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DWRightException"/> class.
    /// </summary>
    public DWRightException()
      : base(NOT_ENOUGH_RIGHTS)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="DWRightException"/> class.
    /// </summary>
    /// <param name="expectedRight">The expected right.</param>
    public DWRightException(string expectedRight)
      : this()
    {
      // A null right is stored as null; no check is made.
      ExpectedRight = expectedRight;      
    }


    /// <summary>
    /// Builds the modify variant; the reason text is the same for all three variants.
    /// </summary>
    public static FaultException<DWRightException> GetModifyException(string expectedRight)
    {
      return new FaultException<DWRightException>(new DWRightException(expectedRight), new FaultReason(NOT_ENOUGH_RIGHTS), new FaultCode(FAULT_NOT_ENOUGH_RIGHTS_TO_MODIFY), "");
    }


    /// <summary>
    /// Sends the enum member name as text, e.g. a right named Edit arrives as "Edit", so renaming a
    /// member changes what clients receive.
    /// </summary>
    public static FaultException<DWRightException> GetModifyException(DWFunctionalRights expectedRight)
    {
      return GetModifyException(expectedRight.ToString());
    }


    /// <summary>
    /// Same as the modify variant except for the delete fault code.
    /// </summary>
    public static FaultException<DWRightException> GetDeleteException(string expectedRight)
    {
      return new FaultException<DWRightException>(new DWRightException(expectedRight), new FaultReason(NOT_ENOUGH_RIGHTS), new FaultCode(FAULT_NOT_ENOUGH_RIGHTS_TO_DELETE), "");
    }


    /// <summary>
    /// Sends the enum member name as text, like the modify overload.
    /// </summary>
    public static FaultException<DWRightException> GetDeleteException(DWFunctionalRights expectedRight)
    {
      return GetDeleteException(expectedRight.ToString());
    }


    /// <summary>
    /// Same as the modify variant except for the retrieve fault code.
    /// </summary>
    public static FaultException<DWRightException> GetRetrieveException(string expectedRight)
    {
      return new FaultException<DWRightException>(new DWRightException(expectedRight), new FaultReason(NOT_ENOUGH_RIGHTS), new FaultCode(FAULT_NOT_ENOUGH_RIGHTS_TO_RETRIEVE), "");
    }


    /// <summary>
    /// Sends the enum member name as text, like the other overloads.
    /// </summary>
    public static FaultException<DWRightException> GetRetrieveException(DWFunctionalRights expectedRight)
    {
      return GetRetrieveException(expectedRight.ToString());
    }
  }
}
