/*
 * Reason for a flush, saving or navigating; the zero default is Save.
 */
namespace RalviVik.Printer.Configurator.Wrappers
{
    public enum FlushType
    {
        Save,
        Navigate,
    }
}
