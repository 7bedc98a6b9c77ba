/*
 * Builds WCF faults reporting that a setting of a given type and key is missing. The two
 * GetException overloads end in one path, which formats the same text twice: once into the
 * detail's Message and once into the FaultReason.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace RalviVik.WAFServices.Exceptions
{
  /// <summary>
  /// Fault contract that indicates that instance an <see cref="IIdentifiable"/> is not found in database
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFServiceExceptionNamespace)]
  public class DWNotFoundInDatabaseException : DWServiceException
  {
    /// <summary>
    /// Placeholder {0} receives the type's ToString text and {1} receives the key.
    /// </summary>
    private const string NOT_SETTING_NOT_FOUND_IN_DATABASE = "Setting type: {0}, key: {1} not found in database!";
    public const string FAULT_NOT_SETTING_NOT_FOUND_IN_DATABASE = "FAULT_NOT_SETTING_NOT_FOUND_IN_DATABASE";
    
    /// <summary>
    /// With no arguments, Message keeps the format text with {0} and {1} unfilled.
    /// </summary>
    public DWNotFoundInDatabaseException()
      : base(NOT_SETTING_NOT_FOUND_IN_DATABASE)
    { }

    /// <summary>
    /// sType must not be null, because calling ToString on it would throw before the base
    /// constructor runs.
    /// </summary>
    internal DWNotFoundInDatabaseException(Type sType, string sKey)
      : base(string.Format(NOT_SETTING_NOT_FOUND_IN_DATABASE, sType.ToString(), sKey))
    { }


    public static FaultException<DWNotFoundInDatabaseException> GetException(Type sType, Guid sKey)
    {
      // Guid.ToString uses the hyphenated 32-digit form, so both overloads produce the same kind
      // of text.
      return GetException(sType, sKey.ToString());
    }


    public static FaultException<DWNotFoundInDatabaseException> GetException(Type sType, string sKey)
    {
      // The fault code stays FAULT_NOT_SETTING_NOT_FOUND_IN_DATABASE whatever the type, so clients
      // can tell this fault apart from others without parsing the reason text.
      return new FaultException<DWNotFoundInDatabaseException>(new DWNotFoundInDatabaseException(sType, sKey), new FaultReason(string.Format(NOT_SETTING_NOT_FOUND_IN_DATABASE, sType, sKey)), new FaultCode(FAULT_NOT_SETTING_NOT_FOUND_IN_DATABASE), "");
    }
  }
}
