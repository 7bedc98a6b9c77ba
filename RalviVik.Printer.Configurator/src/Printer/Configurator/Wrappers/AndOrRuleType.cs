/*
 * Rule combination mode; the default zero value is And, not None.
 */
namespace RalviVik.Printer.Configurator.Wrappers
{
    public enum AndOrRuleType
    {
        And,
        Or,
        None,
    }
}
