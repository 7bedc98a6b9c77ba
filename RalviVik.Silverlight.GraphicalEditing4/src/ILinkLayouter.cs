using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// Lays out a link view between the given start and end points.
    /// </summary>
    public interface ILinkLayouter
    {
        void Layout(LinkView linkView, Point startPoint, Point endPoint);
    }
}
