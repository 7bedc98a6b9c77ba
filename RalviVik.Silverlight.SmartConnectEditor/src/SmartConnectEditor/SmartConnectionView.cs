/*
 * A LinkView for smart connections. Every constructor chains through the parameterless one, so
 * each instance gets this type's default style before its link model, owning graph view or initial
 * start point is set.
 */
namespace RalviVik.Silverlight.SmartConnectEditor
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using GraphicalEditing;

    public class SmartConnectionView: LinkView
    {
        public SmartConnectionView() : base()
        {
            DefaultStyleKey = typeof(SmartConnectionView);
        }

        public SmartConnectionView(LinkVM link): this()
        {
            Link = link;
        }

        public SmartConnectionView(GraphView graphView, Point startPoint): this()
        {
            GraphView = graphView;
            InitialStartPoint = startPoint;
        }

        public SmartConnectionView(LinkVM link, GraphView graphView): this(link)
        {
            GraphView = graphView;
        }
    }
}
