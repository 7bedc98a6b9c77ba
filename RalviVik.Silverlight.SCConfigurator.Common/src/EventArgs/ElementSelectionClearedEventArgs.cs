namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.Silverlight.GraphicalEditing;

    /// <summary>
    /// Payload of ElementSelectionClearedEvent: the graph whose selection was cleared.
    /// </summary>
    public class ElementSelectionClearedEventArgs
    {
        public ElementSelectionClearedEventArgs(GraphVM graphVM)
        {
            GraphVM = graphVM;
        }

        public GraphVM GraphVM { get; private set; }
    }
}
