/*
 * Entry point that creates an XFA document from an application object.
 */
namespace GARRIMEX.NET.XFA
{
    public interface IXFATools
    {
        IDocument CreateDoc(IApplication pApp);
    }
}
