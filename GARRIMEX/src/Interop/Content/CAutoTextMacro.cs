/*
 * Holds a raw pointer to a native IAutoTextMacro object behind the managed IAutoTextMacro
 * interface, with no finalizer or Dispose.
 */
using GARRIMEX.NET;
using GARRIMEX.Interop.PDF;
using GARRIMEX.NET.Content;


namespace GARRIMEX.Interop.Content
{
    class CAutoTextMacro : IAutoTextMacro
    {
        internal unsafe GARRIMEX.Content.IAutoTextMacro* m_pNObj;

        internal unsafe CAutoTextMacro(GARRIMEX.Content.IAutoTextMacro* pAutoTextMacro)
        { m_pNObj = pAutoTextMacro; }


    } // class CAutoTextMacro



} // namespace GARRIMEX.Interop.Content
