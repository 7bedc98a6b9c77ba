using System.Runtime.InteropServices;

namespace GARRIMEX.NET.ZUGFeRD
{
  /// <summary>
  /// The amount getters are indexed because each amount may repeat, for example once per currency.
  /// </summary>
  public interface ITradeTax : IElement
  {
    //tax type code
    tax_type_code Type{ set; get; }
    //category tax code
    tax_category_code Category{ set; get; }

    // get element calculetad amount when present
    IAmount GetCalculatedAmount(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
   
    // get exemption raeson
    ITextElement GetExemptionReason([MarshalAs(UnmanagedType.U1)] bool create);

    // get basic amount
    IAmount GetBasisAmount(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    // get line total basis amount
    IAmount GetLineTotalBasisAmount(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    // get allowance charge basis amount
    IAmount GetAllowanceChargeBasisAmount(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    //optional information
    INumericElement GetApplicablePercent([MarshalAs(UnmanagedType.U1)] bool create);
  }
}
