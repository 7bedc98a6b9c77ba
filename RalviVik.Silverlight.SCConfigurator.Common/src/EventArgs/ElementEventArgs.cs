/*
 * Pairs a SmartConnect Element with an ElementDef, each a plain settable property.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    public class ElementEventArgs
    {
        public Element Element { get; set; }

        public ElementDef Definition { get; set; }
    }
}
