/*
 * Declares a script host that maps PDF documents to script documents, attaches scripts, reports
 * events through a JSEvents event, and keeps persistent data as a string.
 */
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.JS
{
    public interface IJSApp
    {
        IJSDoc CreateDoc(GARRIMEX.NET.PDF.IDocument pDoc);
	    IJSDoc GetDoc(GARRIMEX.NET.PDF.IDocument pDoc);

	    void ReleaseDoc(IJSDoc doc);
	    void AttachScript (GARRIMEX.NET.PDF.IDocument pDocScripts,IJSDoc pDoc);
	    void AttachScript (string script,IJSDoc pDoc,GARRIMEX.NET.PDF.IPDFEvent pEvent);

        event JSEvents OnEvent;

	    string GetPersistentData();
	    void SetPersistentData(string sData);
	    void ReleaseApp();
    }
}
