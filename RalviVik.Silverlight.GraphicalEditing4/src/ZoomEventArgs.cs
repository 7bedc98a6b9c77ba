/*
 * Holds the parameters of a zoom request and, separately, the rate reached when zooming completes,
 * all set through constructors and read-only afterwards. The three model-based constructors chain
 * so target model, graph and type are set first, then add either a center point or a viewport plus
 * an animation flag; a fourth takes only a rate.
 */
using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class ZoomEventArgs
    {
        private ModelVM targetModel;
        private GraphVM targetGraph;
        private ZoomType zoomType;
        /// <summary>
        /// -1 marks that no rate was given; only the rate constructor sets it.
        /// </summary>
        private double zoomRate = -1;
        private Point center;
        private ViewPortInfo viewPortInfo = null;
        private bool useAnimation = false;

        public ZoomEventArgs(ModelVM targetModel, GraphVM targetGraph, ZoomType zoomType)
        {
            this.targetModel = targetModel;
            this.targetGraph = targetGraph;
            this.zoomType = zoomType;
            // NaN coordinates mark that no center was given; the Point overload replaces them
            // after this runs.
            this.center = new Point(double.NaN, double.NaN);
        }

        public ZoomEventArgs(ModelVM targetModel, GraphVM targetGraph, ZoomType zoomType, Point center, bool useAnimation)
            : this(targetModel, targetGraph, zoomType)
        {
            this.center = center;
            this.useAnimation = useAnimation;
        }

        public ZoomEventArgs(ModelVM targetModel, GraphVM targetGraph, ZoomType zoomType, ViewPortInfo viewPortInfo, bool useAnimation)
            : this(targetModel, targetGraph, zoomType)
        {
            this.viewPortInfo = viewPortInfo;
            this.useAnimation = useAnimation;
        }

        /// <summary>
        /// This one does not chain, so the model and graph stay null, animation stays off, and
        /// Center is the default Point (0, 0) rather than NaN.
        /// </summary>
        public ZoomEventArgs(double zoomRate)
        {
            this.zoomRate = zoomRate;
            this.zoomType = ZoomType.ZoomToRate;
        }

        public ModelVM TargetModel { get { return targetModel; } }
        public GraphVM TargetGraph { get { return targetGraph; } }
        public ZoomType ZoomType { get { return zoomType; } }
        public double ZoomRate { get { return zoomRate; } }
        public Point Center { get { return center; } }
        public ViewPortInfo ViewPortInfo { get { return viewPortInfo; } }
        public bool UseAnimation { get { return useAnimation; } }
    }

    public class ZoomingCompletedEventArgs
    {
        double zoomRate;
        public ZoomingCompletedEventArgs(double newZoomRate)
        {
            zoomRate = newZoomRate;
        }

        public double ZoomRate
        {
            get { return zoomRate; }
        }
    }
}
