/*
 * Routes a link as three straight segments: horizontal from the start to half the X distance,
 * vertical to the end's Y, then horizontal into the end point. Layout first forces each path
 * figure to hold exactly three line segments, computes the points on the main path and copies them
 * to the secondary and mouse-sensitive paths when those parts exist. It then centres, rotates and
 * shows or hides the target, source and halfway symbols, in that order, because the halfway check
 * reuses the symbol heights read earlier. No state is kept between calls.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// The link gets "rect angled" rendered, while case being:
    /// source - start node
    /// target - end node
    /// 
    ///                node
    ///                  |
    ///                 / \
    /// node---           /---node
    ///             |    
    ///           ----
    ///           |      - link
    /// node---   |       /---node
    ///            \ /    
    ///             ---- 
    ///                 |
    ///                 |  ---node
    ///               node
    /// 
    /// </summary>
    public class OrthogonalLinkLayouter : ILinkLayouter
    {
        /// <summary>
        /// Draws a "rect angled" lines at given start and end points.
        /// </summary>
        public void Layout(LinkView linkView, Point startPoint, Point endPoint)
        {
            LineSegment lineSegment1 = null;
            LineSegment lineSegment2 = null;
            LineSegment lineSegment3 = null;

            //For links that are used to show links while moving
            //a link shape, we don't have a zoomrate, for whatever reason
            bool isLinkViewStub = linkView == linkView.GraphView.Editor.LinkViewStub;
            double zoomRate = linkView.GraphView.ElementItemsControlPart.ZoomRate;
            // Zoom is capped at 1, so symbols shrink when zoomed out but never grow: zoom 2 gives
            // 1, zoom 0.5 gives 0.5.
            double normalizedRate = System.Math.Min(1, zoomRate);

            // Existing segments are reused and padded or trimmed to exactly three, because the
            // code below writes Segments[0] to [2] by index and would fail on fewer, while extra
            // segments would keep drawing stale lines after the end point.
            while (linkView.PathFigure.Segments.Count < 3)
            {
                LineSegment LineSegment = new LineSegment();
                linkView.PathFigure.Segments.Add(LineSegment);
            }

            while (linkView.PathFigure.Segments.Count > 3)
            {
                linkView.PathFigure.Segments.RemoveAt(linkView.PathFigure.Segments.Count - 1);
            }

            if (linkView.SecondaryPathPart != null)
            {
                // Same three-segment rule for the secondary figure, done only when its part exists
                // so the copy step below can index it.
                while (linkView.SecondaryPathFigure.Segments.Count < 3)
                {
                    LineSegment LineSegment = new LineSegment();
                    linkView.SecondaryPathFigure.Segments.Add(LineSegment);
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
                    LineSegment LineSegment = new LineSegment();
                    linkView.MouseSensitivePathFigure.Segments.Add(LineSegment);
                }

                while (linkView.MouseSensitivePathFigure.Segments.Count > 3)
                {
                    linkView.MouseSensitivePathFigure.Segments.RemoveAt(linkView.MouseSensitivePathFigure.Segments.Count - 1);
                }
            }

            Trigonometry.CalculateAngle(startPoint, endPoint);
            // Signed distances; their signs decide the direction of each segment and every symbol
            // rotation below.
            double diffX = endPoint.X - startPoint.X;
            double diffY = endPoint.Y - startPoint.Y;

            // Left at 0 when a symbol part is absent, so the halfway visibility test treats a
            // missing symbol as taking no space.
            double targetSymHeight = 0;
            double sourceSymHeight = 0;
            double halfwaySymHeight = 0;

            // set point after source
            linkView.PathFigure.StartPoint = startPoint;

            //set 3 line segments
            //    |
            //    |
            //    |
            //  --o---
            // |
            // |
            // |
            lineSegment1 = linkView.PathFigure.Segments[0] as LineSegment;
            lineSegment2 = linkView.PathFigure.Segments[1] as LineSegment;
            lineSegment3 = linkView.PathFigure.Segments[2] as LineSegment;
            // Example: start (0,0), end (100,40) gives diffX 100, so the corners are (50,0) and
            // (50,40) and the last point is (100,40); when both points share X, all three points
            // lie on one vertical line.
            lineSegment1.Point = new Point(startPoint.X + diffX / 2, startPoint.Y);
            lineSegment2.Point = new Point(startPoint.X + diffX / 2, endPoint.Y);
            lineSegment3.Point = endPoint;

            // copy the segments to the secondary path
            if (linkView.SecondaryPathPart != null)
            {
                // The secondary figure gets the same start and corner points so it follows exactly
                // the main route.
                linkView.SecondaryPathFigure.StartPoint = startPoint;
                (linkView.SecondaryPathFigure.Segments[0] as LineSegment).Point = lineSegment1.Point;
                (linkView.SecondaryPathFigure.Segments[1] as LineSegment).Point = lineSegment2.Point;
                (linkView.SecondaryPathFigure.Segments[2] as LineSegment).Point = lineSegment3.Point;
            }

            // copy the segments to the mouse sensitive path
            if (linkView.MouseSensitivePathPart != null)
            {
                // Same copy for the mouse-sensitive figure, so its shape matches the drawn route.
                linkView.MouseSensitivePathFigure.StartPoint = startPoint;
                (linkView.MouseSensitivePathFigure.Segments[0] as LineSegment).Point = lineSegment1.Point;
                (linkView.MouseSensitivePathFigure.Segments[1] as LineSegment).Point = lineSegment2.Point;
                (linkView.MouseSensitivePathFigure.Segments[2] as LineSegment).Point = lineSegment3.Point;
            }

            #region Target Symbol

            if (linkView.TargetSymbolPart != null)
            {
                targetSymHeight = linkView.TargetSymbolPart.Height;

                // Centre the symbol on the end point: a 20-wide, 10-high symbol at end (100,40)
                // gets left 90 and top 35.
                Canvas.SetLeft(linkView.TargetSymbolPart, endPoint.X - linkView.TargetSymbolPart.Width / 2);
                Canvas.SetTop(linkView.TargetSymbolPart, endPoint.Y - linkView.TargetSymbolPart.Height / 2);

                // adjust target arrow symbol rotation
                if (linkView.TargetSymbolRotateTransformPart != null)
                {
                    // The angle follows the last segment: 90 when it runs right, 270 when left;
                    // when X is equal the whole route is vertical, so 180 for downward and 0 for
                    // upward.
                    if (endPoint.X == startPoint.X) //on y axis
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

                // Scaling is skipped while the mouse is down on an element, so during that time
                // the symbol keeps its previous scale.
                if (linkView.TargetSymbolScaleTransformPart != null && !linkView.GraphView.MouseDownOnElement)
                {
                    linkView.TargetSymbolScaleTransformPart.ScaleX = normalizedRate;
                    linkView.TargetSymbolScaleTransformPart.ScaleY = normalizedRate;
                }

                //If the space is too small?
                if (System.Math.Abs(diffX / 2) > targetSymHeight * normalizedRate || isLinkViewStub)
                {
                    // Visible when half the horizontal span, which is the length of the last
                    // segment, exceeds the scaled symbol height, or always for the stub; height 20
                    // at zoom 0.5 needs more than 10, so diffX 30 shows it and diffX 16 hides it.
                    linkView.TargetSymbolPart.Visibility = Visibility.Visible;
                }
                else
                {
                    linkView.TargetSymbolPart.Visibility = Visibility.Collapsed;
                }
            }

            #endregion

            #region Source Symbol

            if (linkView.SourceSymbolPart != null)
            {
                sourceSymHeight = linkView.SourceSymbolPart.Height;

                // Centred on the start point the same way as the target symbol on the end point.
                Canvas.SetLeft(linkView.SourceSymbolPart, startPoint.X - linkView.SourceSymbolPart.Width / 2);
                Canvas.SetTop(linkView.SourceSymbolPart, startPoint.Y - linkView.SourceSymbolPart.Height / 2);

                // adjust source arrow symbol rotation
                if (linkView.SourceSymbolRotateTransformPart != null)
                {
                    // Uses the same angle rules as the target symbol, based on the overall
                    // direction from start to end, so both symbols get the same angle.
                    if (endPoint.X == startPoint.X) //on y axis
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

                //If the space is too small?
                if (System.Math.Abs(diffX / 2) > sourceSymHeight)
                {
                    // Same space test as the target, against the first segment's length, but with
                    // the unscaled height and no exception for the stub.
                    linkView.SourceSymbolPart.Visibility = Visibility.Visible;
                }
                else
                {
                    linkView.SourceSymbolPart.Visibility = Visibility.Collapsed;
                }
            }

            #endregion

            #region Halfway Symbol

            if (linkView.HalfwaySymbolPart != null)
            {
                halfwaySymHeight = linkView.HalfwaySymbolPart.Height;
                // Placed at the midpoint of start and end, which lies on the vertical middle
                // segment since that segment runs at X start plus diffX/2 between the two Y
                // values; for (0,0) to (100,40) that is (50,20).
                Canvas.SetLeft(linkView.HalfwaySymbolPart, startPoint.X + diffX / 2 - linkView.HalfwaySymbolPart.Width / 2);
                Canvas.SetTop(linkView.HalfwaySymbolPart, startPoint.Y + diffY / 2 - linkView.HalfwaySymbolPart.Height / 2);

                // adjust halfway symbol rotation
                if (linkView.HalfwaySymbolRotateTransformPart != null)
                {
                    // Follows the middle segment: 180 when it runs down, 0 when up; when both Y
                    // are equal it has no length, so the angle follows the horizontal route
                    // instead, 90 right and 270 left.
                    if (endPoint.Y == startPoint.Y) //on x axis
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

                //If the space is too small?
                if (System.Math.Abs(diffY) > halfwaySymHeight
                    || System.Math.Abs(diffX) > targetSymHeight + sourceSymHeight + halfwaySymHeight)
                {
                    // Shown when the middle segment is longer than the symbol, or when the
                    // horizontal span exceeds all three heights together; with heights 10 each,
                    // diffY 5 and diffX 40 still show it because 40 exceeds 30.
                    linkView.HalfwaySymbolPart.Visibility = Visibility.Visible;
                }
                else
                {
                    linkView.HalfwaySymbolPart.Visibility = Visibility.Collapsed;
                }
            }

            #endregion
        }
    }
}
