/*
 * Carries the elements found outside the screenshot, set once at construction.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System.Collections.Generic;

    using RalviVik.WAFServices.DataContracts.SmartConnect;

    /// <summary>
    /// Payload of ElementsOutsideScreenshot.
    /// </summary>
    public class ElementsOutsideScreenshotEventArgs
    {
        public ElementsOutsideScreenshotEventArgs(List<Element> outsideElements)
        {
            // Keeps the caller's list itself, not a copy; later changes to it show through.
            OutsideElements = outsideElements;
        }

        public List<Element> OutsideElements { get; private set; }
    }
}
