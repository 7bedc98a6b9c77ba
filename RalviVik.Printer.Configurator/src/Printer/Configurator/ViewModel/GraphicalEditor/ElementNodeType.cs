/*
 * Element node kinds in the graphical editor; None is the zero default.
 */
namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    public enum ElementNodeType
    {
        None,
        Zone,
        Anchor,
        Rule,
        PredefinedAnchor,
        Splitter,
    }
}
