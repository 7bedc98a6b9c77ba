/*
 * Search scope: document, page, or None; the zero default is Document.
 */
namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    public enum SearchScopeType
    {
        Document,
        Page,
        None,
    }
}
