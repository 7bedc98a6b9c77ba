/*
 * Bundles a ModelVM, a GraphVM and a ViewPortInfo given to the constructor and exposes them
 * read-only; nothing checks them, so any may be null if passed that way.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class ViewPortChangedEventArgs
    {
        private ModelVM targetModel;
        private GraphVM targetGraph;
        private ViewPortInfo viewPortInfo;

        public ViewPortChangedEventArgs(ModelVM targetModel, GraphVM targetGraph, ViewPortInfo viewPortInfo)
        {
            this.targetModel = targetModel;
            this.targetGraph = targetGraph;
            this.viewPortInfo = viewPortInfo;
        }

        public ModelVM TargetModel { get { return targetModel; } }
        public GraphVM TargetGraph { get { return targetGraph; } }

        public ViewPortInfo ViewPortInfo { get { return viewPortInfo; } }
    }
}
