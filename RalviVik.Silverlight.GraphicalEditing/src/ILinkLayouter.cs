/*
 * Contract for arranging a LinkView between given start and end points.
 */
using System.Windows;
using System.Windows.Ink;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public interface ILinkLayouter
    {
		void Layout(LinkView linkView, Point startPoint, Point endPoint);
    }
}
