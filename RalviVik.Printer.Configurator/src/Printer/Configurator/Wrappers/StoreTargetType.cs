/*
 * Storage target kind: a file cabinet or a basket.
 */
namespace RalviVik.Printer.Configurator.Wrappers
{
    public enum StoreTargetType
    {
        FileCabinet,
        Basket,
    }
}
