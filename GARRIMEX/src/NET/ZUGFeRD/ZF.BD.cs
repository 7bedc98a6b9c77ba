using System.Runtime.InteropServices;

namespace GARRIMEX.NET.ZUGFeRD
{
  /// <summary>
  /// Indexed getters take a zero-based index or a one-based index as the implementation defines.
  /// When create is true, the element is meant to be made if it is absent; when create is false, an
  /// absent element is expected to come back as null.
  /// </summary>
  public interface ITradeSettlement : IElement
  {
    /// <summary>
    /// The type is CurrCode3, so this setting holds a three-letter currency code.
    /// </summary>
    CurrCode3 InvoiceCurrency{get;set;} // invoice currenc,code
    
    /// <summary>
    /// The ind parameter selects one entry of a repeating list. Single-valued children such as the
    /// invoicee party take no index.
    /// </summary>
    ITextElement GetPaymentReference(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    /// <summary>
    /// There is only one invoicee party, so no index is passed.
    /// </summary>
    ITradeParty GetInvoiceeParty([MarshalAs(UnmanagedType.U1)] bool create); // invoicee party

    ITradeParty GetPayeeParty(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    IPaymentMeans GetPaymentMeans( uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    // get taxes list element
    ITradeTax GetApplicableTradeTax(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    ITimePeriod GetBillingSpecifiedPeriod(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    // lock  trade allowance charge element
    ITradeAllowanceCharge GetAllowanceCharge(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    //  lock logistics serviec charge element
    ILogisticsServiceCharge GetLogisticsServiceCharge(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    //  get specified payment terms list element
    IPaymentTerms GetSpecifiedPaymentTerms(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    // get specified accounting account list element
    IAccountingAccount GetSpecifiedAccountingAccount(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);

    //get monetary summation element
    IMonetarySummation GetMonetarySummation([MarshalAs(UnmanagedType.U1)] bool create);

    // get receivable accounting account list element
    IAccountingAccount GetReceivableAccountingAccount(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
 }
}
