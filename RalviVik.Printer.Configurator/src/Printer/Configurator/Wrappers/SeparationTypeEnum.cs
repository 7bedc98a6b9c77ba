/*
 * Separation mode, fixed or by criteria; the zero default is Fixed, not None.
 */
namespace RalviVik.Printer.Configurator.Wrappers
{
    public enum SeparationTypeEnum
    {
        Fixed,
        Criteria,
        None,
    }
}
