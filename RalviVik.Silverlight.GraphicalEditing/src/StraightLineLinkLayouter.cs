using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Net;
using System.Windows.Controls.Primitives;

namespace RalviVik.Silverlight.GraphicalEditing
{
	/// <summary>
	/// This is an algorithm for a straight line link.  That means that
	/// the link is a straight line between node1 and node2.
	/// </summary>
	public class StraightLineLinkLayouter : ILinkLayouter
	{
		public void Layout(LinkView linkView, Point startPoint, Point endPoint)
		{
			// The same angle turns every symbol, so the source, halfway and target markers all
			// point along the line.
			double angle = Trigonometry.CalculateAngle(startPoint, endPoint);
			double distance = Trigonometry.CalculateDistance(startPoint, endPoint);

			double targetSymbolHeight = 0;
			double sourceSymbolHeight = 0;
			double halfwaySymbolHeight = 0;

			// EndPoint is set before any symbol check, so it updates even when no symbols are
			// present.
			linkView.EndPoint = endPoint;

			// put arrowheads on the target and source points and rotate them in the
			// appropriate directions
			if (linkView.TargetSymbolPart != null)
			{
				targetSymbolHeight = linkView.TargetSymbolPart.Height;
				// Centres the symbol on the end point by shifting it back half its size.
				Canvas.SetLeft(linkView.TargetSymbolPart, endPoint.X - (linkView.TargetSymbolPart.Width / 2));
				Canvas.SetTop(linkView.TargetSymbolPart, endPoint.Y - (linkView.TargetSymbolPart.Height / 2));

				if (linkView.TargetSymbolRotateTransformPart != null)
				{
					linkView.TargetSymbolRotateTransformPart.Angle = angle;
				}

				// hide the symbol if there is not enough link for it
				if (distance > targetSymbolHeight)
				{
					linkView.TargetSymbolPart.Visibility = Visibility.Visible;
				}
				else
				{
					linkView.TargetSymbolPart.Visibility = Visibility.Collapsed;
				}
			}

			if (linkView.SourceSymbolPart != null)
			{
				sourceSymbolHeight = linkView.SourceSymbolPart.Height;
				Canvas.SetLeft(linkView.SourceSymbolPart, startPoint.X - (linkView.SourceSymbolPart.Width / 2));
				Canvas.SetTop(linkView.SourceSymbolPart, startPoint.Y - (linkView.SourceSymbolPart.Height / 2));

				if (linkView.SourceSymbolRotateTransformPart != null)
				{
					linkView.SourceSymbolRotateTransformPart.Angle = angle;
				}

				// hide the symbol if there is not enough link for it
				if (distance > (targetSymbolHeight + sourceSymbolHeight))
				{
					linkView.SourceSymbolPart.Visibility = Visibility.Visible;
				}
				else
				{
					linkView.SourceSymbolPart.Visibility = Visibility.Collapsed;
				}
			}

			// put the halfway symbol right in the middle
			if (linkView.HalfwaySymbolPart != null)
			{
				halfwaySymbolHeight = linkView.HalfwaySymbolPart.Height;
				// Midpoint of the segment: from (0, 0) to (10, 4) it is (5, 2).
				double halfwayX = startPoint.X + ((endPoint.X - startPoint.X) / 2);
				double halfwayY = startPoint.Y + ((endPoint.Y - startPoint.Y) / 2);
				Canvas.SetLeft(linkView.HalfwaySymbolPart, halfwayX - (linkView.HalfwaySymbolPart.Width / 2));
				Canvas.SetTop(linkView.HalfwaySymbolPart, halfwayY - (linkView.HalfwaySymbolPart.Height / 2));

				if (linkView.HalfwaySymbolRotateTransformPart != null)
				{
					linkView.HalfwaySymbolRotateTransformPart.Angle = angle;
				}

				// hide the symbol if there is not enough link for it
				if (distance > (targetSymbolHeight + sourceSymbolHeight + halfwaySymbolHeight))
				{
					linkView.HalfwaySymbolPart.Visibility = Visibility.Visible;
				}
				else
				{
					linkView.HalfwaySymbolPart.Visibility = Visibility.Collapsed;
				}
			}
		}
	}
}
