/*
 * Stores a native IRichTextEditor pointer from the constructor behind the managed IRichTextEditor
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    internal class CRichTextEditor : GARRIMEX.NET.Viewer.IRichTextEditor
    {
        internal unsafe GARRIMEX.Viewer.IRichTextEditor* m_pNObj;

        internal unsafe CRichTextEditor(GARRIMEX.Viewer.IRichTextEditor* pNObj)
        {
            this.m_pNObj = pNObj;
        }
    }
}
