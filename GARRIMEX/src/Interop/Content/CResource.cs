/*
 * Keeps a raw pointer to a native IResource behind the managed IResource interface, with no
 * release step.
 */
using GARRIMEX.NET;
using GARRIMEX.NET.Content;


namespace GARRIMEX.Interop.Content
{
    class CResource : IResource
    {
        internal unsafe GARRIMEX.Content.IResource* m_pNObj;

        internal unsafe CResource(GARRIMEX.Content.IResource* pResource)
        { m_pNObj = pResource; }


    } // class CResource



} // namespace GARRIMEX.Interop.Content
