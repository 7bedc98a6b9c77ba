/*
 * Page kind used in separation; the zero default is Before, not None.
 */
namespace RalviVik.Printer.Configurator.Wrappers
{
    public enum PageTypeEnum
    {
        Before,
        After,
        None,
        SplittingPage,
    }
}
