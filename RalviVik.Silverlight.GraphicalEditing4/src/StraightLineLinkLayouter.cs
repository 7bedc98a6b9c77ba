/*
 * Places the link's end point and its optional target, source and halfway symbols, rotating each
 * by the line's angle and hiding symbols that would not fit on a short line.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.GraphicalEditing4
{
	/// <summary>
	/// The LinkLayouter which layouts a LinkView as a straight line
	/// between the startPoint and the endPoint.
	/// </summary>
	public class StraightLineLinkLayouter : ILinkLayouter
	{
		public void Layout(LinkView linkView, Point startPoint, Point endPoint)
		{
			//calculates the angle of the line between startPoint and endPoint
			double angle = Trigonometry.CalculateAngle(startPoint, endPoint);

			//calculates the distance between startPoint and endPoint
			double distance = Trigonometry.CalculateDistance(startPoint, endPoint);

			// A missing symbol part keeps its height at zero, so it takes no room in the
			// visibility checks below.
			double targetSymbolHeight = 0;
			double sourceSymbolHeight = 0;
			double halfwaySymbolHeight = 0;


			//the link view knows the startpoint. so just set the endpoint
			linkView.EndPoint = endPoint;
			if (linkView.TargetSymbolPart != null) //layout target symbol
			{
				targetSymbolHeight = linkView.TargetSymbolPart.Height;

				// Subtracting half the width and height centres the symbol on the end point; the
				// source and halfway symbols are centred the same way.
				Canvas.SetLeft(linkView.TargetSymbolPart, endPoint.X - linkView.TargetSymbolPart.Width / 2);
				Canvas.SetTop(linkView.TargetSymbolPart, endPoint.Y - linkView.TargetSymbolPart.Height / 2);
				if (null != linkView.TargetSymbolRotateTransformPart)
				{
					linkView.TargetSymbolRotateTransformPart.Angle = angle;
				}
				// Symbol heights, not widths, are compared with the line length.
				if (distance > targetSymbolHeight)
				{
					linkView.TargetSymbolPart.Visibility = Visibility.Visible;
				}
				else
				{
					linkView.TargetSymbolPart.Visibility = Visibility.Collapsed;
				}
			}
			if (linkView.SourceSymbolPart != null) //layout source symbol
			{
				sourceSymbolHeight = linkView.SourceSymbolPart.Height;

				Canvas.SetLeft(linkView.SourceSymbolPart, startPoint.X - linkView.SourceSymbolPart.Width / 2);
				Canvas.SetTop(linkView.SourceSymbolPart, startPoint.Y - linkView.SourceSymbolPart.Height / 2);
				if (null != linkView.SourceSymbolRotateTransformPart)
				{
					linkView.SourceSymbolRotateTransformPart.Angle = angle;
				}
				// The thresholds add up in the order target, source, halfway: with heights 10, 10
				// and 10 and a distance of 25, the target and source symbols show and the halfway
				// symbol is hidden.
				if (distance > targetSymbolHeight + sourceSymbolHeight)
				{
					linkView.SourceSymbolPart.Visibility = Visibility.Visible;
				}
				else
				{
					linkView.SourceSymbolPart.Visibility = Visibility.Collapsed;
				}
			}
			if (linkView.HalfwaySymbolPart != null)
			{
				//halfway
				halfwaySymbolHeight = linkView.HalfwaySymbolPart.Height;

				// Midpoint of the line; from (0,0) to (100,50) it is (50,25).
				double halfwayX = startPoint.X + (endPoint.X - startPoint.X) / 2;
				double halfwayY = startPoint.Y + (endPoint.Y - startPoint.Y) / 2;

				Canvas.SetLeft(linkView.HalfwaySymbolPart, halfwayX - linkView.HalfwaySymbolPart.Width / 2);
				Canvas.SetTop(linkView.HalfwaySymbolPart, halfwayY - linkView.HalfwaySymbolPart.Height / 2);
				if (null != linkView.HalfwaySymbolRotateTransformPart)
				{
					linkView.HalfwaySymbolRotateTransformPart.Angle = angle;
				}

				if (distance > targetSymbolHeight + sourceSymbolHeight + halfwaySymbolHeight)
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
