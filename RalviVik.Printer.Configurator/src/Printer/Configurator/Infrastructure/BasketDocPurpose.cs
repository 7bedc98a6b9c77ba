/*
 * Roles a basket document can fill: sample document or one of two overlays.
 */
namespace RalviVik.Printer.Configurator.Infrastructure
{
    public enum BasketDocPurpose
    {
        SampleDocument,
        Overlay1,
        Overlay2,
    }
}
