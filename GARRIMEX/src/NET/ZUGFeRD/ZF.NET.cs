using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.ZUGFeRD
{
  /// <summary>
  /// PDF output conformance option
  /// </summary>
  public enum zf_options
  {
    /// <summary>
    /// classic PDF without conformance level
    /// </summary>
    zf_options_def = 0,
    /// <summary>
    /// PDF/A3-b conformance level
    /// </summary>
    zf_options_pdfa_3b = 1   
  };

  /// <summary>
  /// ZUGFeRD profile code
  /// </summary>
  public enum zf_profile
  {
    /// <summary>
    /// unknown profile - that is exception value
    /// </summary>
    zf_profile_unknown = 0,
    /// <summary>
    /// used for ZUGFeRD 1.0 MINIMUM and WIN 2.0 EN16931
    /// </summary>
    zf_profile_basic = 1,
    /// <summary>
    /// used for ZUGFeRD 1.0 BASIC
    /// </summary>
    zf_profile_comfort = 2,
    /// <summary>
    /// used for ZUGFeRD 1.0 EXTENDED
    /// </summary>
    zf_profile_extended = 3
  };

  /// <summary>
  /// Validation error from enumeration ZF_VALIDACE
  /// </summary>
  public enum zf_val_code
  {
    /// <summary>
    /// XML document not valid by XSD schema. | HG-3.
    /// </summary>
    zf_val_code_schema = 1,
    /// <summary>
    /// Atribute unused in this XML document. | HG-11.2.
    /// </summary>
    zf_val_code_attr_notused = 2,
    /// <summary>
    /// Element unused in this XML document. | HG-11.3.
    /// </summary>
    zf_val_code_elem_notused = 3,
    /// <summary>
    /// Attribute required in this XML document. | HG-11.4.1, HG-11.5.1.
    /// </summary>
    zf_val_code_attr_req = 4,
    /// <summary>
    /// Element required in this XML document. | HG-11.4.2, HG-11.5.2.
    /// </summary>
    zf_val_code_elem_req = 5,
    /// <summary>
    /// Missing one element from higher set in this XML document. | HG-11.9.4, HG-11.9.5, HG-11.9.6.
    /// </summary>
    zf_val_code_elem_one_req = 6,
    /// <summary>
    /// Required one element or none from higher set in this XML document | HG-11.9.7, HG-11.9.8.
    /// </summary>
    zf_val_code_elem_one_opt = 7,
    /// <summary>
    /// Value required in this XML document. | HG-11.4.3, HG-11.5.3.
    /// </summary>
    zf_val_code_value_req = 8,
    /// <summary>
    /// Unknown code in this XML document. | HG-11.19.
    /// </summary>
    zf_val_code_unknown_code = 9,
    /// <summary>
    /// Value or elements are outside profile. | HG-12.0.
    /// </summary>
    zf_val_code_out_of_profile = 10
  };

  /// <summary>
  /// Control estructure for validation
  /// </summary>
  public interface IValidationMessage
  {
    /// <summary>
    /// True - fatal error that ZUGFeRD XML or XMP was not recognized
    /// </summary>
    bool CriticalError { [return: MarshalAs(UnmanagedType.U1)] get; }

    ///<summary>
    /// BR code of error
    /// </summary>
    zf_val_code Code { get; }

    ///<summary>
    /// Extended information about error
    /// </summary>
    string ExtendedInfo { get; }
  };

  /// <summary>
  /// Callback function for error messages from validation
  /// </summary>
  public interface IValidationStatus
  {
    /// <summary>
    /// Callback event for progress, false - cancel current validation
    /// </summary>
    /// <param name="pMess">
    /// Message from validator
    /// </param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnMessage(IValidationMessage pMess);
  };

    /// <summary>
    /// Validation options, used in LoadXML or LoadPDF
    /// </summary>
    public enum zf_val_option
    {
      /// <summary>
      /// check for XML namespaces in the XML document
      /// </summary>
      zf_val_option_namespace = 0,   
      /// <summary>
      /// full XML schema validation with losts in memory
      /// </summary>
      zf_val_option_schema =1,   
      /// <summary>
      /// colection of additional rules from ZUGFeRD standard
      /// </summary>
      zf_val_option_rules =2,   
      /// <summary> 
      /// list of validation of all identifiers from ZUGFeRD standard
      /// </summary>
      zf_val_option_codes =4,   
      /// <summary>
      /// test of profile definition locked in comment
      /// </summary>
      zf_val_option_profile =8   
    };

  /// <summary>
  /// Status of ZUGFeRD file (XMP metadata reading)
  /// </summary>
  public enum zf_status
  {
    /// <summary>
    /// Values start at 1, so a zero status is not a named member and callers should not treat it as
    /// any of these states.
    /// </summary>
    zf_status_not_pdf  = 1 ,
    zf_status_enc_pdf  = 2 ,
    zf_status_no_meta  = 3 ,
    zf_status_err_meta  = 4 ,
    zf_status_not_pdfa  = 5 ,
    zf_status_err_emb  = 6 ,
    zf_status_not_zf  = 7 ,
    zf_status_dif_prof  = 8  , 
    /// <summary>
    /// The value 9 is skipped, so a check for success must compare against this member rather than
    /// against the last failure value plus one.
    /// </summary>
    zf_status_valid = 10 
  };
}
