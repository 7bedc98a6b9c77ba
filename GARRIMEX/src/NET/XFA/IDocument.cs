/*
 * XFA document that exposes its form tree and moves data to and from a PDF document or sequential
 * streams. Both save methods return a ulong.
 */
namespace GARRIMEX.NET.XFA
{
    public interface IDocument : IBaseDocument
    {
        IForm Form { get; }

        void Load(GARRIMEX.NET.PDF.IDocument pDoc);
        void Upload(GARRIMEX.NET.PDF.IDocument pDoc);

        void OpenStream(ISequentialStream pStream);
        ulong SaveAsStream(ISequentialStream pStream);
        void OpenPDFStream(ISequentialStream pStream);
        ulong SaveAsPDFStream(ISequentialStream pStream);
    }
}
