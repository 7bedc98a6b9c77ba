/*
 * Identifies a tab sheet tab as the Fields or Elements tab.
 */
namespace RalviVik.Printer.Configurator.Infrastructure
{
    public enum TabsheetTabType
    {
        Fields,
        Elements,
    }
}
