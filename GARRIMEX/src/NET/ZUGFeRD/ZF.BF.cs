using System.Runtime.InteropServices;

namespace GARRIMEX.NET.ZUGFeRD
{
  /// <summary>
  /// Agreement, delivery and settlement occur once per transaction, while line items repeat and are
  /// addressed by index.
  /// </summary>
  public interface ITradeTransaction : IElement
  {
    // get trade contract element data (by reference)
    ITradeAgreement GetAgreement([MarshalAs(UnmanagedType.U1)] bool create);

    // get delivery element
    ITradeDelivery GetDelivery([MarshalAs(UnmanagedType.U1)] bool create);

    // get settlement element
    ITradeSettlement GetSettlement([MarshalAs(UnmanagedType.U1)] bool create);

    // get line item (can return null if index is incorrect)
    ITradeLineItem GetLineItem(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
  }
}
