/*
 * Navigation direction, From or To; the zero default is From.
 */
namespace RalviVik.Printer.Configurator.Wrappers
{
    public enum NavDirection
    {
        From,
        To,
    }
}
