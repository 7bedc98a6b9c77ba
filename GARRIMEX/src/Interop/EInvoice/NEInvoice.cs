using GARRIMEX.EInvoice;
using GARRIMEX.Interop.EInvoice;
using GARRIMEX.NET.EInvoice;
using System;
namespace GARRIMEX.Interop.EInvoice {
  /// <summary>
  /// <para>Style of text output Managed API.</para>
  /// </summary>
  internal partial class CTextStyle : GARRIMEX.NET.EInvoice.ITextStyle {
    /// <summary>
    /// <para>Style of text output API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ITextStyle* m_pNObj;
    /// <summary>
    /// This attribute lets handlers in this method catch corrupted-state exceptions from native
    /// styling code, which the .NET Framework 4 runtime would otherwise treat as fatal.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // The disposing flag is tested, but both branches free the native text style the same way,
      // so finalization and explicit disposal release the same resource.
      if ((disposing == true)) {
        this.@___Dispose();
      }
      else {
        this.@___Dispose();
      }
    }
    public new void Dispose() {
      // The release runs before finalization is suppressed. If it throws, the finalizer stays
      // registered and can try again.
      this.Dispose(true);
      // Once released, the finalizer must not run, or the native style would be freed twice.
      System.GC.SuppressFinalize(this);
      // This keeps the wrapper reachable until Dispose(true) has returned, so the collector cannot
      // run its finalizer during the native call.
      System.GC.KeepAlive(this);
    }
    /// <summary>
    /// The pointer is stored without a null check. This wrapper then owns it and must be disposed
    /// exactly once.
    /// </summary>
    internal unsafe CTextStyle(GARRIMEX.EInvoice.ITextStyle* pTextStyle) {
      this.m_pNObj = pTextStyle;
    }
  }
  /// <summary>
  /// <para>Style of line output Managed API.</para>
  /// </summary>
  internal partial class CLineStyle : GARRIMEX.NET.EInvoice.ILineStyle {
    /// <summary>
    /// <para>Style of line output API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ILineStyle* m_pNObj;
    /// <summary>
    /// Corrupted-state exceptions from native line-style code are catchable inside this method.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // Both branches do the same release, whichever path called Dispose.
      if ((disposing == true)) {
        this.@___Dispose();
      }
      else {
        this.@___Dispose();
      }
    }
    public new void Dispose() {
      // Free the native line style before turning off finalization, so a failed release keeps the
      // fallback.
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      // The object is held reachable until the native release completes.
      System.GC.KeepAlive(this);
    }
    /// <summary>
    /// Stored unchecked and owned by this wrapper until Dispose frees it.
    /// </summary>
    internal unsafe CLineStyle(GARRIMEX.EInvoice.ILineStyle* pLineStyle) {
      this.m_pNObj = pLineStyle;
    }
  }
  /// <summary>
  /// <para>Raster image look Managed API.</para>
  /// </summary>
  internal partial class CRasterImage : GARRIMEX.NET.EInvoice.IRasterImage {
    /// <summary>
    /// <para>Raster image look API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IRasterImage* m_pNObj;
    /// <summary>
    /// Native corrupted-state exceptions reach this method's handlers instead of ending the
    /// process.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // The same release runs for explicit disposal and for finalization.
      if ((disposing == true)) {
        this.@___Dispose();
      }
      else {
        this.@___Dispose();
      }
    }
    public new void Dispose() {
      // The native image is released first, then its finalizer is suppressed to prevent a double
      // release.
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      // This keeps the wrapper alive so the finalizer cannot overlap the release.
      System.GC.KeepAlive(this);
    }
    /// <summary>
    /// Stored unchecked; released only through Dispose.
    /// </summary>
    internal unsafe CRasterImage(GARRIMEX.EInvoice.IRasterImage* pRasterImage) {
      this.m_pNObj = pRasterImage;
    }
  }
  /// <summary>
  /// <para>Page look Managed API.</para>
  /// </summary>
  internal partial class CPage : GARRIMEX.NET.EInvoice.IPage {
    /// <summary>
    /// <para>Page look API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IPage* m_pNObj;
    /// <summary>
    /// Corrupted-state exceptions from native page-look code can be caught in this method.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // Both branches free the native page identically.
      if ((disposing == true)) {
        this.@___Dispose();
      }
      else {
        this.@___Dispose();
      }
    }
    public new void Dispose() {
      // Release first; suppressing finalization afterwards means a throwing release still has the
      // finalizer to fall back on.
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      // The wrapper is kept reachable through the native call.
      System.GC.KeepAlive(this);
    }
    /// <summary>
    /// Stored unchecked and owned until Dispose.
    /// </summary>
    internal unsafe CPage(GARRIMEX.EInvoice.IPage* pPage) {
      this.m_pNObj = pPage;
    }
  }
  /// <summary>
  /// <para>Transport.</para>
  /// </summary>
  internal class CTransportMovement : GARRIMEX.NET.EInvoice.ITransportMovement {
    /// <summary>
    /// <para>Transport API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ITransportMovement* m_pNObj;
    /// <summary>
    /// Stored as given. This class has no Dispose, so the pointer is never freed through this
    /// wrapper.
    /// </summary>
    internal unsafe CTransportMovement(GARRIMEX.EInvoice.ITransportMovement* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Consignment.</para>
  /// </summary>
  internal class CChainConsignment : GARRIMEX.NET.EInvoice.IChainConsignment {
    /// <summary>
    /// <para>Consignment API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IChainConsignment* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CChainConsignment(GARRIMEX.EInvoice.IChainConsignment* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Delivery terms.</para>
  /// </summary>
  internal class CDeliveryTerms : GARRIMEX.NET.EInvoice.IDeliveryTerms {
    /// <summary>
    /// <para>Delivery terms API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IDeliveryTerms* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CDeliveryTerms(GARRIMEX.EInvoice.IDeliveryTerms* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Multicode.</para>
  /// </summary>
  internal class CMultiCode : GARRIMEX.NET.EInvoice.IMultiCode {
    /// <summary>
    /// <para>Multicode API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IMultiCode* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CMultiCode(GARRIMEX.EInvoice.IMultiCode* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Product classification.</para>
  /// </summary>
  internal class CProductClass : GARRIMEX.NET.EInvoice.IProductClass {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IProductClass* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CProductClass(GARRIMEX.EInvoice.IProductClass* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Account.</para>
  /// </summary>
  internal class CAccount : GARRIMEX.NET.EInvoice.IAccount {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IAccount* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CAccount(GARRIMEX.EInvoice.IAccount* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Procurement project.</para>
  /// </summary>
  internal class CProcProject : GARRIMEX.NET.EInvoice.IProcProject {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IProcProject* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CProcProject(GARRIMEX.EInvoice.IProcProject* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Financial institution.</para>
  /// </summary>
  internal class CFinInst : GARRIMEX.NET.EInvoice.IFinInst {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IFinInst* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CFinInst(GARRIMEX.EInvoice.IFinInst* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Financial account.</para>
  /// </summary>
  internal class CFinAccount : GARRIMEX.NET.EInvoice.IFinAccount {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IFinAccount* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CFinAccount(GARRIMEX.EInvoice.IFinAccount* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Payment card.</para>
  /// </summary>
  internal class CFinCard : GARRIMEX.NET.EInvoice.IFinCard {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IFinCard* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CFinCard(GARRIMEX.EInvoice.IFinCard* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Means of Payment.</para>
  /// </summary>
  internal class CPaymentMeans : GARRIMEX.NET.EInvoice.IPaymentMeans {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IPaymentMeans* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CPaymentMeans(GARRIMEX.EInvoice.IPaymentMeans* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Free-form text.</para>
  /// </summary>
  internal class CNote : GARRIMEX.NET.EInvoice.INote {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.INote* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CNote(GARRIMEX.EInvoice.INote* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Document reference.</para>
  /// </summary>
  internal class CLineDoc : GARRIMEX.NET.EInvoice.ILineDoc {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ILineDoc* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CLineDoc(GARRIMEX.EInvoice.ILineDoc* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Attachment.</para>
  /// </summary>
  internal class CAttachment : GARRIMEX.NET.EInvoice.IAttachment {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IAttachment* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CAttachment(GARRIMEX.EInvoice.IAttachment* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Address.</para>
  /// </summary>
  internal class CAddress : GARRIMEX.NET.EInvoice.IAddress {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IAddress* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CAddress(GARRIMEX.EInvoice.IAddress* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Communication.</para>
  /// </summary>
  internal class CCommCont : GARRIMEX.NET.EInvoice.ICommCont {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ICommCont* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CCommCont(GARRIMEX.EInvoice.ICommCont* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Contact person.</para>
  /// </summary>
  internal class CContact : GARRIMEX.NET.EInvoice.IContact {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IContact* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CContact(GARRIMEX.EInvoice.IContact* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Amount.</para>
  /// </summary>
  internal class CAmount : GARRIMEX.NET.EInvoice.IAmount {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IAmount* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CAmount(GARRIMEX.EInvoice.IAmount* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Monetary summation.</para>
  /// </summary>
  internal class CMonetarySummation : GARRIMEX.NET.EInvoice.IMonetarySummation {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IMonetarySummation* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CMonetarySummation(GARRIMEX.EInvoice.IMonetarySummation* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Quantity.</para>
  /// </summary>
  internal class CQuantity : GARRIMEX.NET.EInvoice.IQuantity {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IQuantity* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CQuantity(GARRIMEX.EInvoice.IQuantity* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Product characteristic Managed API.</para>
  /// </summary>
  internal class CProductChar : GARRIMEX.NET.EInvoice.IProductChar {
    /// <summary>
    /// <para>Product characteristic API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IProductChar* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CProductChar(GARRIMEX.EInvoice.IProductChar* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Global identifier.</para>
  /// </summary>
  internal class CGlobalID : GARRIMEX.NET.EInvoice.IGlobalID {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IGlobalID* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CGlobalID(GARRIMEX.EInvoice.IGlobalID* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Product.</para>
  /// </summary>
  internal class CProduct : GARRIMEX.NET.EInvoice.IProduct {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IProduct* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CProduct(GARRIMEX.EInvoice.IProduct* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// Wraps a native tax identifier. Like its neighbours, it holds the pointer and has no Dispose of
  /// its own.
  /// </summary>
  internal class CTaxID : GARRIMEX.NET.EInvoice.ITaxID {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ITaxID* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CTaxID(GARRIMEX.EInvoice.ITaxID* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Location-independent identifier of a legal entity.</para>
  /// </summary>
  internal class COrgID : GARRIMEX.NET.EInvoice.IOrgID {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IOrgID* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe COrgID(GARRIMEX.EInvoice.IOrgID* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Organization.</para>
  /// </summary>
  internal class COrganization : GARRIMEX.NET.EInvoice.IOrganization {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IOrganization* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe COrganization(GARRIMEX.EInvoice.IOrganization* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Date and time.</para>
  /// </summary>
  internal class CDateTime : GARRIMEX.NET.EInvoice.IDateTime {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IDateTime* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CDateTime(GARRIMEX.EInvoice.IDateTime* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Time period.</para>
  /// </summary>
  internal class CTimePeriod : GARRIMEX.NET.EInvoice.ITimePeriod {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ITimePeriod* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CTimePeriod(GARRIMEX.EInvoice.ITimePeriod* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Tax.</para>
  /// </summary>
  internal class CTax : GARRIMEX.NET.EInvoice.ITax {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ITax* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CTax(GARRIMEX.EInvoice.ITax* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Name and address.</para>
  /// </summary>
  internal class CParty : GARRIMEX.NET.EInvoice.IParty {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IParty* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CParty(GARRIMEX.EInvoice.IParty* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Allowance or charge.</para>
  /// </summary>
  internal class CAllowanceCharge : GARRIMEX.NET.EInvoice.IAllowanceCharge {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IAllowanceCharge* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CAllowanceCharge(GARRIMEX.EInvoice.IAllowanceCharge* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Pricing details.</para>
  /// </summary>
  internal class CPrice : GARRIMEX.NET.EInvoice.IPrice {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IPrice* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CPrice(GARRIMEX.EInvoice.IPrice* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Reference document.</para>
  /// </summary>
  internal class CRefDoc : GARRIMEX.NET.EInvoice.IRefDoc {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IRefDoc* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CRefDoc(GARRIMEX.EInvoice.IRefDoc* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Logistics charge.</para>
  /// </summary>
  internal class CLogisticsCharge : GARRIMEX.NET.EInvoice.ILogisticsCharge {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ILogisticsCharge* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CLogisticsCharge(GARRIMEX.EInvoice.ILogisticsCharge* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Advance payment.</para>
  /// </summary>
  internal class CAdvancePayment : GARRIMEX.NET.EInvoice.IAdvancePayment {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IAdvancePayment* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CAdvancePayment(GARRIMEX.EInvoice.IAdvancePayment* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Payment correction.</para>
  /// </summary>
  internal class CPaymentCorrection : GARRIMEX.NET.EInvoice.IPaymentCorrection {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IPaymentCorrection* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CPaymentCorrection(GARRIMEX.EInvoice.IPaymentCorrection* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Payment terms.</para>
  /// </summary>
  internal class CPaymentTerms : GARRIMEX.NET.EInvoice.IPaymentTerms {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IPaymentTerms* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CPaymentTerms(GARRIMEX.EInvoice.IPaymentTerms* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Currency exchange.</para>
  /// </summary>
  internal class CCurrencyExchange : GARRIMEX.NET.EInvoice.ICurrencyExchange {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ICurrencyExchange* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CCurrencyExchange(GARRIMEX.EInvoice.ICurrencyExchange* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Chain event.</para>
  /// </summary>
  internal class CChainEvent : GARRIMEX.NET.EInvoice.IChainEvent {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IChainEvent* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CChainEvent(GARRIMEX.EInvoice.IChainEvent* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Invoice description.</para>
  /// </summary>
  internal class CInvoiceDescription : GARRIMEX.NET.EInvoice.IInvoiceDescription {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IInvoiceDescription* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CInvoiceDescription(GARRIMEX.EInvoice.IInvoiceDescription* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Invoice line agreement.</para>
  /// </summary>
  internal class CLineAgreement : GARRIMEX.NET.EInvoice.ILineAgreement {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ILineAgreement* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CLineAgreement(GARRIMEX.EInvoice.ILineAgreement* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Line delivery.</para>
  /// </summary>
  internal class CLineDelivery : GARRIMEX.NET.EInvoice.ILineDelivery {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ILineDelivery* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CLineDelivery(GARRIMEX.EInvoice.ILineDelivery* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Line settlement.</para>
  /// </summary>
  internal class CLineSettlement : GARRIMEX.NET.EInvoice.ILineSettlement {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ILineSettlement* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CLineSettlement(GARRIMEX.EInvoice.ILineSettlement* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Invoice line.</para>
  /// </summary>
  internal class CLineItem : GARRIMEX.NET.EInvoice.ILineItem {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.ILineItem* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CLineItem(GARRIMEX.EInvoice.ILineItem* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Invoice transaction.</para>
  /// </summary>
  internal class CInvoiceTransaction : GARRIMEX.NET.EInvoice.IInvoiceTransaction {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IInvoiceTransaction* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CInvoiceTransaction(GARRIMEX.EInvoice.IInvoiceTransaction* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>XML schema validation message.</para>
  /// </summary>
  internal class CValidationMessage : GARRIMEX.NET.EInvoice.IValidationMessage {
    /// <summary>
    /// <para>API.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IValidationMessage* m_pNObj;
    /// <summary>
    /// Stored as given; this wrapper does not release it.
    /// </summary>
    internal unsafe CValidationMessage(GARRIMEX.EInvoice.IValidationMessage* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>XML e-invoice instance.</para>
  /// </summary>
  internal partial class CInvoiceData : GARRIMEX.NET.EInvoice.IInvoiceData {
    /// <summary>
    /// <para>XML e-invoice instance.</para>
    /// </summary>
    internal unsafe GARRIMEX.EInvoice.IInvoiceData* m_pNObj;
    /// <summary>
    /// Native validation handler for this instance. The parameterless constructor sets it to null,
    /// and the pointer constructor leaves it at its default, which is also null.
    /// </summary>
    internal unsafe CInvoiceValidation* m_pNHandler;
    /// <summary>
    /// This constructor sets only m_pNObj. It does not touch m_pNHandler, which keeps its default
    /// null.
    /// </summary>
    internal unsafe CInvoiceData(GARRIMEX.EInvoice.IInvoiceData* pInvoiceData) {
      this.m_pNObj = pInvoiceData;
    }
    /// <summary>
    /// This constructor sets only the handler, to null. m_pNObj is left null, so this instance
    /// wraps no native invoice until one is assigned.
    /// </summary>
    public unsafe CInvoiceData() {
      this.m_pNHandler = null;
    }
    /// <summary>
    /// Corrupted-state exceptions from native invoice code become catchable inside this method.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // Both branches release the invoice data the same way, whichever path called Dispose.
      if ((disposing == true)) {
        this.@___Dispose();
      }
      else {
        this.@___Dispose();
      }
    }
    public new void Dispose() {
      // Release the native data before suppressing the finalizer, so a failed release is not
      // silently dropped.
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      // This keeps the wrapper reachable until the native release has finished.
      System.GC.KeepAlive(this);
    }
  }
  /// <summary>
  /// <para>For internal use.</para>
  /// </summary>
  internal class CInvoiceDocument : CBaseDocument, GARRIMEX.NET.EInvoice.IInvoiceDocument {
    /// <summary>
    /// <para>For internal use.</para>
    /// </summary>
    internal unsafe CInvoiceDocument(IBaseDocument* pDocument) : 
            base(pDocument) {
    }
  }
}
