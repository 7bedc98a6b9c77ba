/*
 * Element property names in the graphical editor, Name through BoundingBox.
 */
namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    public enum PropertyType
    {
        Name,
        Text,
        SearchScope,
        PageOrder,
        ReadDirection,
        BoundingBox,
    }
}
