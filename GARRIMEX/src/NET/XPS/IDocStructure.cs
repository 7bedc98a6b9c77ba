/*
 * Document structure access: an outline by language, the outline language, and the outline item
 * for a page index.
 */
namespace GARRIMEX.NET.XPS
{
    public interface IDocStructure
    {
        IOutlineItem GetOutline(string sLang);
        string GetOutlineLang();
        IOutlineItem FindOutlineItem(uint page);
    }
}
