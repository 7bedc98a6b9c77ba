/*
 * Form root that gives top-level nodes by index, or finds any node by a SOM expression string.
 */
namespace GARRIMEX.NET.XFA
{
    public interface IForm
    {
        uint Count { get; }  // root children
        IFormNode Item(uint idx);
        IFormNode Find(string sSom);
    }
}
