/*
 * Lays out a link as a three-segment orthogonal path (horizontal, vertical, horizontal) that bends
 * at the horizontal midpoint between the endpoints. The main path figure, and the secondary and
 * mouse-sensitive figures when present, are made to hold exactly three line segments and get the
 * same points. Then the target, source and halfway symbols are placed, rotated to the direction of
 * travel, and hidden when the route is too short for them. The symbol blocks must run in order
 * because the halfway visibility test uses the target and source sizes that the earlier blocks
 * read.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RalviVik.Silverlight.GraphicalEditing4;
using System.Windows.Media;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class OrthogonalLinkLayouter : ILinkLayouter
    {
        public void Layout(LinkView linkView, Point startPoint, Point endPoint)
        {
            LineSegment LS1 = null;
            LineSegment LS2 = null;
            LineSegment LS3 = null;

            // True when this view is the editor's LinkViewStub instance; the target symbol is then
            // always shown.
            bool isLinkViewStub = (linkView == linkView.GraphView.Editor.LinkViewStub) ? true : false;
            double zoomRate = linkView.GraphView.ElementItemsControlPart.ZoomRate;
            // Capped at 1 so symbols shrink when zoomed out but never grow. For example, zoom 0.5
            // gives 0.5 and zoom 2 gives 1.
            double zoomRatePrime = Math.Min(1, zoomRate);

            // Keeps existing segments and only adds or trims, so the figure ends with exactly
            // three, which the indexing from 0 to 2 below requires.
            while (linkView.PathFigure.Segments.Count < 3)
            {
                LineSegment ls = new LineSegment();
                linkView.PathFigure.Segments.Add(ls);
            }
            while (linkView.PathFigure.Segments.Count > 3)
            {
                linkView.PathFigure.Segments.RemoveAt(linkView.PathFigure.Segments.Count - 1);
            }

            // The secondary and mouse-sensitive figures are normalized only when their parts
            // exist, and the point copying below uses the same checks.
            if (linkView.SecondaryPathPart != null)
            {
                while (linkView.SecondaryPathFigure.Segments.Count < 3)
                {
                    LineSegment ls = new LineSegment();
                    linkView.SecondaryPathFigure.Segments.Add(ls);
                }
                while (linkView.SecondaryPathFigure.Segments.Count > 3)
                {
                    linkView.SecondaryPathFigure.Segments.RemoveAt(linkView.SecondaryPathFigure.Segments.Count - 1);
                }
            }

            if (linkView.MouseSensitivePathPart != null)
            {
                while (linkView.MouseSensitivePathFigure.Segments.Count < 3)
                {
                    LineSegment ls = new LineSegment();
                    linkView.MouseSensitivePathFigure.Segments.Add(ls);
                }
                while (linkView.MouseSensitivePathFigure.Segments.Count > 3)
                {
                    linkView.MouseSensitivePathFigure.Segments.RemoveAt(linkView.MouseSensitivePathFigure.Segments.Count - 1);
                }
            }

            double phi = Trigonometry.CalculateAngle(startPoint, endPoint);
            double deltaX = endPoint.X - startPoint.X;
            double deltaY = endPoint.Y - startPoint.Y;

            // These stay 0 for absent symbol parts, so absent symbols add nothing to the halfway
            // visibility test.
            double endSymbolSize = 0;
            double startSymbolSize = 0;
            double halfwaySymbolSize = 0;

            linkView.PathFigure.StartPoint = startPoint;
            LS1 = linkView.PathFigure.Segments[0] as LineSegment;
            LS2 = linkView.PathFigure.Segments[1] as LineSegment;
            LS3 = linkView.PathFigure.Segments[2] as LineSegment;
            // Example: start (0,0) and end (100,60) give bends at (50,0) and (50,60) and an end at
            // (100,60). With equal X the path collapses to a vertical line, and with equal Y to a
            // horizontal one.
            LS1.Point = new Point(startPoint.X + deltaX / 2, startPoint.Y);
            LS2.Point = new Point(startPoint.X + deltaX / 2, endPoint.Y);
            LS3.Point = new Point(endPoint.X, endPoint.Y);
            if (linkView.SecondaryPathPart != null)
            {
                // Copies the main points so the secondary figure draws the same route.
                linkView.SecondaryPathFigure.StartPoint = startPoint;
                (linkView.SecondaryPathFigure.Segments[0] as LineSegment).Point = LS1.Point;
                (linkView.SecondaryPathFigure.Segments[1] as LineSegment).Point = LS2.Point;
                (linkView.SecondaryPathFigure.Segments[2] as LineSegment).Point = LS3.Point;
            }
            if (linkView.MouseSensitivePathPart != null)
            {
                // Copies the same points so hit testing follows the visible route.
                linkView.MouseSensitivePathFigure.StartPoint = startPoint;
                (linkView.MouseSensitivePathFigure.Segments[0] as LineSegment).Point = LS1.Point;
                (linkView.MouseSensitivePathFigure.Segments[1] as LineSegment).Point = LS2.Point;
                (linkView.MouseSensitivePathFigure.Segments[2] as LineSegment).Point = LS3.Point;
            }

            //Adjust position of symbols
            if (linkView.TargetSymbolPart != null)
            {
                endSymbolSize = linkView.TargetSymbolPart.Height;
                // Centers the symbol on the end point.
                Canvas.SetLeft(linkView.TargetSymbolPart, endPoint.X - linkView.TargetSymbolPart.Width / 2);
                Canvas.SetTop(linkView.TargetSymbolPart, endPoint.Y - linkView.TargetSymbolPart.Height / 2);
                if (linkView.TargetSymbolRotateTransformPart != null)
                {
                    // The rotation follows the last segment. When X differs that segment is
                    // horizontal, giving 90 toward the right and 270 toward the left. With equal X
                    // the whole path is vertical, giving 180 going down and 0 going up, since
                    // screen Y grows downward.
                    if (endPoint.X == startPoint.X)
                    {
                        if (endPoint.Y > startPoint.Y)
                        {
                            linkView.TargetSymbolRotateTransformPart.Angle = 180;
                        }
                        else
                        {
                            linkView.TargetSymbolRotateTransformPart.Angle = 0;
                        }
                    }
                    else if (endPoint.X > startPoint.X)
                    {
                        linkView.TargetSymbolRotateTransformPart.Angle = 90;
                    }
                    else
                    {
                        linkView.TargetSymbolRotateTransformPart.Angle = 270;
                    }
                }

                // The scale is left unchanged while MouseDownOnElement is true.
                if (linkView.TargetSymbolScaleTransformPart != null && linkView.GraphView.MouseDownOnElement == false)
                {
                    linkView.TargetSymbolScaleTransformPart.ScaleX = zoomRatePrime;
                    linkView.TargetSymbolScaleTransformPart.ScaleY = zoomRatePrime;
                }

                // Shown when the last horizontal leg (half of deltaX) is longer than the scaled
                // symbol height, or for the stub. For example, deltaX 30, height 20 and zoom 0.5
                // give 15 > 10, so the symbol is visible. At zoom 2 the factor is 1, 15 > 20
                // fails, and the symbol is collapsed.
                if (Math.Abs(deltaX / 2) > endSymbolSize * zoomRatePrime || isLinkViewStub)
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
                startSymbolSize = linkView.SourceSymbolPart.Height;
                // Centers the symbol on the start point.
                Canvas.SetLeft(linkView.SourceSymbolPart, startPoint.X - linkView.SourceSymbolPart.Width / 2);
                Canvas.SetTop(linkView.SourceSymbolPart, startPoint.Y - linkView.SourceSymbolPart.Height / 2);
                if (linkView.SourceSymbolRotateTransformPart != null)
                {
                    // Chooses the angle the same way as the target symbol, so both symbols share
                    // one orientation.
                    if (endPoint.X == startPoint.X)
                    {
                        if (endPoint.Y > startPoint.Y)
                        {
                            linkView.SourceSymbolRotateTransformPart.Angle = 180;
                        }
                        else
                        {
                            linkView.SourceSymbolRotateTransformPart.Angle = 0;
                        }
                    }
                    else if (endPoint.X > startPoint.X)
                    {
                        linkView.SourceSymbolRotateTransformPart.Angle = 90;
                    }
                    else
                    {
                        linkView.SourceSymbolRotateTransformPart.Angle = 270;
                    }
                }

                // Unlike the target check, this compares against the unscaled height and ignores
                // the stub.
                if (Math.Abs(deltaX / 2) > startSymbolSize)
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
                halfwaySymbolSize = linkView.HalfwaySymbolPart.Height;
                // Centered on the straight-line midpoint of the endpoints, which is also the
                // middle of the vertical leg.
                Canvas.SetLeft(linkView.HalfwaySymbolPart, startPoint.X + deltaX / 2 - linkView.HalfwaySymbolPart.Width / 2);
                Canvas.SetTop(linkView.HalfwaySymbolPart, startPoint.Y + deltaY / 2 - linkView.HalfwaySymbolPart.Height / 2);
                if (linkView.HalfwaySymbolRotateTransformPart != null)
                {
                    // The rotation follows the vertical leg: 180 going down and 0 going up. With
                    // equal Y there is no vertical leg, so the symbol faces along X: 90 toward the
                    // right and 270 toward the left.
                    if (endPoint.Y == startPoint.Y)
                    {
                        if (endPoint.X > startPoint.X)
                        {
                            linkView.HalfwaySymbolRotateTransformPart.Angle = 90;
                        }
                        else
                        {
                            linkView.HalfwaySymbolRotateTransformPart.Angle = 270;
                        }
                    }
                    else if (endPoint.Y > startPoint.Y)
                    {
                        linkView.HalfwaySymbolRotateTransformPart.Angle = 180;
                    }
                    else
                    {
                        linkView.HalfwaySymbolRotateTransformPart.Angle = 0;
                    }
                }

                // Visible when the vertical leg is longer than the halfway symbol, or when the
                // horizontal span exceeds all three symbol sizes together. For example, deltaY 5,
                // deltaX 35 and sizes of 10 each: 5 > 10 fails but 35 > 30 holds, so the symbol is
                // shown.
                if (Math.Abs(deltaY) > halfwaySymbolSize || Math.Abs(deltaX) > endSymbolSize + startSymbolSize + halfwaySymbolSize)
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
