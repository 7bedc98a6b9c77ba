// Stand-in for the namespace Telerik.Windows.Controls.Docking: callers import it but use none of its
// types, so it holds only this internal marker that makes the namespace exist.
namespace Telerik.Windows.Controls.Docking
{
    internal static class NamespaceMarker
    {
    }
}
