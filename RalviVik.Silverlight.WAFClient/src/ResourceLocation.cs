/*
 * Separates common resources from custom ones; Common is the default zero value.
 */
namespace RalviVik.Silverlight.WAFClient
{
    public enum ResourceLocation
    {
        Common,
        Custom
    }
}
