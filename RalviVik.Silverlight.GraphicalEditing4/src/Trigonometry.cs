/*
 * Static geometry helpers for laying out links, working in screen coordinates where Y grows
 * downward. Angles are in degrees, clockwise from north: 0 is up, 90 right, 180 down and 270 left,
 * the same scale LinkLayouterDefinition.GetAngle produces. CalculateAngle is the base routine:
 * CalculateDistance uses it to choose a formula, and CalculateRectangleIntersection uses it to
 * find the rectangle's corner angles. The OrthogonalDirection helpers move, classify and reverse
 * points along the four compass axes and pass Undefined through without effect.
 */
using System;
using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public static class Trigonometry
    {
        /// <summary>
        /// Returns the bearing from pt1 to pt2 in [0, 360). Identical points fall through every
        /// branch and yield 0.
        /// </summary>
        public static Double CalculateAngle(Point pt1, Point pt2)
        {
            Double pt1X = pt1.X;
            Double pt1Y = pt1.Y;
            Double pt2X = pt2.X;
            Double pt2Y = pt2.Y;

            Double dip;
            Double a;
            Double c;
            Double angle = 0;

            // Axis-aligned pairs are handled first so the Atan branches below never divide by a
            // zero vertical difference.
            if (pt2Y == pt1Y)
            {
                if (pt2X > pt1X)
                {
                    angle = 90;
                }
                else if (pt2X < pt1X)
                {
                    angle = 270;
                }
            }
            else if (pt2X == pt1X)
            {
                if (pt2Y > pt1Y)
                {
                    angle = 180;
                }
                else if (pt2Y < pt1Y)
                {
                    angle = 0;
                }
            }
            else if (pt2Y > pt1Y)
            {
                // pt2 is below pt1, so the bearing lies between 90 and 270. For example, (0,0) to
                // (1,1) gives Atan(1) = 45 degrees and an angle of 135; (0,0) to (-1,1) gives 225.
                dip = pt2Y - pt1Y;
                a = pt2X - pt1X;
                c = Math.Atan(a/dip);
                Double b = c/(Math.PI/2)*90;
                angle = 180 - b;
            }
            else
            {
                // pt2 is above pt1. For example, (0,0) to (1,-1) gives b = 45, so 405 wraps to 45;
                // (0,0) to (-1,-1) gives b = -45 and an angle of 315.
                dip = pt1Y - pt2Y;
                a = pt2X - pt1X;
                c = Math.Atan(a/dip);
                Double b = c/(Math.PI/2)*90;
                angle = 360 + b;
                if (angle >= 360)
                {
                    angle -= 360;
                }
            }

            return angle;
        }

        /// <summary>
        /// Axis-aligned pairs return a signed difference, negative when pt2 lies above or left of
        /// pt1. Diagonal pairs return the positive length of the segment.
        /// </summary>
        public static Double CalculateDistance(Point pt1, Point pt2)
        {
            Double diff, dist, hyp;
            if (pt1.X == pt2.X)
            {
                dist = pt2.Y - pt1.Y;
            }
            else if (pt1.Y == pt2.Y)
            {
                dist = pt2.X - pt1.X;
            }
            else
            {
                // For diagonal pairs the bearing picks the quadrant. Each quadrant converts it to
                // the angle from the horizontal and divides the horizontal offset by its cosine.
                Double angle = CalculateAngle(pt1, pt2);
                if (angle == 270)
                {
                    dist = pt1.X - pt2.X;
                }
                else if (angle == 0)
                {
                    dist = pt1.Y - pt2.Y;
                }
                else if (angle == 90)
                {
                    dist = pt2.X - pt1.X;
                }
                else if (angle == 180)
                {
                    dist = pt2.Y - pt1.Y;
                }
                else if (angle > 270)
                {
                    // Example: (0,0) to (-3,-4) has bearing 323.13, which gives 53.13 degrees.
                    // With cos = 0.6 and diff = 3, the distance is 5.
                    diff = pt1.X - pt2.X;
                    angle = 90 - (360 - angle);
                    Double radians = DegreesToRadians(angle);
                    dist = diff/Math.Cos(radians);
                }
                else if (angle > 180)
                {
                    // Example: (0,0) to (-3,4) has bearing 216.87, which becomes 360 - 216.87 - 90
                    // = 53.13, so 3 / 0.6 = 5.
                    diff = pt1.X - pt2.X;
                    angle = 360 - (angle) - 90;
                    Double radians = DegreesToRadians(angle);
                    dist = diff/Math.Cos(radians);
                }
                else if (angle > 90)
                {
                    // Example: (0,0) to (3,4) has bearing 143.13, which becomes 53.13, so 3 / 0.6
                    // = 5.
                    diff = pt2.X - pt1.X;
                    angle -= 90;
                    Double radians = DegreesToRadians(angle);
                    dist = diff/Math.Cos(radians);
                }
                else
                {
                    // Example: (0,0) to (3,-4) has bearing 36.87, which becomes 53.13, so 3 / 0.6
                    // = 5.
                    diff = pt2.X - pt1.X;
                    angle = 90 - angle;
                    Double radians = DegreesToRadians(angle);
                    dist = diff/Math.Cos(radians);
                }
            }
            return dist;
        }

        /// <summary>
        /// Finds where a line leaving the rectangle's centre at lineAngle crosses its border, in
        /// coordinates relative to the top-left corner. The point is then pushed outward along the
        /// line by targetSymbolDistance.
        /// </summary>
        public static Point CalculateRectangleIntersection(Double rectWidth, Double rectHeight, Double lineAngle,
            Double targetSymbolDistance)
        {
            Point point = new Point();

            // This is the bearing from the centre to the bottom-right corner. For a 4 x 2
            // rectangle it is 116.57; the other three corners then sit at 243.43, 63.43 and
            // 296.57.
            Double angleRightTop =
                CalculateAngle(new Point(0, 0),
                    new Point(rectWidth/2, rectHeight/2));
            Double angleRightBottom = 360 - angleRightTop;
            Double angleLeftTop = 180 - angleRightTop;
            Double angleLeftBottom = 360 - angleLeftTop;

            Double lineAngleRadians = DegreesToRadians(lineAngle);
            Double targetSymbolDistanceX = Math.Sin(lineAngleRadians)*targetSymbolDistance;
            Double targetSymbolDistanceY = Math.Cos(lineAngleRadians)*targetSymbolDistance;

            // Bearings that hit a corner exactly are matched with == before the edge ranges. These
            // return the corner the line points to, offset by the sine and cosine components.
            if (lineAngle == angleRightTop)
            {
                point.X = rectWidth + targetSymbolDistanceX;
                point.Y = rectHeight + targetSymbolDistanceY;
            }
            else if (lineAngle == angleRightBottom)
            {
                point.X = 0 - targetSymbolDistanceX;
                point.Y = rectHeight + targetSymbolDistanceY;
            }
            else if (lineAngle == angleLeftBottom)
            {
                point.X = 0 - targetSymbolDistanceX;
                point.Y = 0 - targetSymbolDistanceY;
            }
            else if (lineAngle == angleLeftTop)
            {
                point.X = rectWidth + targetSymbolDistanceX;
                point.Y = 0 - targetSymbolDistanceY;
            }
            else if (lineAngle > angleLeftBottom || lineAngle < angleLeftTop)
            {
                // The line exits through the top edge. For a 4 x 2 rectangle at 45 degrees,
                // (h/2)*tan = 1, so the hit is at (3,0) before the offset.
                point.Y = 0;

                Double lineAngleRadians2 = DegreesToRadians(lineAngle);
                Double yLenth = rectHeight/2;
                Double xLenth = yLenth*Math.Tan(lineAngleRadians2);
                point.X = rectWidth/2 + xLenth;
                Double targetSymbolDistanceX2 = Math.Sin(lineAngleRadians2)*targetSymbolDistance;
                Double targetSymbolDistanceY2 = Math.Cos(lineAngleRadians2)*targetSymbolDistance;
                point.X += targetSymbolDistanceX2;
                point.Y -= targetSymbolDistanceY2;
            }
            else if (lineAngle > angleLeftTop && lineAngle < angleRightTop)
            {
                // The line exits through the right edge. At 100 degrees in a 4 x 2 rectangle, the
                // complement is 80 and 2 / tan(80) = 0.353, giving (4, 1.353).
                point.X = rectWidth;

                Double lineAngleInv = 180 - lineAngle;
                Double lineAngleRadiansInv = DegreesToRadians(lineAngleInv);
                Double xLenth = rectWidth/2;
                Double yLenth = xLenth/Math.Tan(lineAngleRadiansInv);
                point.Y = rectHeight/2 + yLenth;
                Double targetSymbolDistanceX2 = Math.Sin(lineAngleRadiansInv)*targetSymbolDistance;
                Double targetSymbolDistanceY2 = Math.Cos(lineAngleRadiansInv)*targetSymbolDistance;
                point.X += targetSymbolDistanceX2;
                point.Y += targetSymbolDistanceY2;
            }
            else if (lineAngle > angleRightTop && lineAngle < angleRightBottom)
            {
                // The line exits through the bottom edge. At 180 degrees the complement is 0, so
                // the hit is (w/2, h) and the offset adds straight down.
                point.Y = rectHeight;

                Double lineAngleInv = 180 - lineAngle;
                Double lineAngleRadiansInv = DegreesToRadians(lineAngleInv);
                Double yLenth = rectHeight/2;
                Double xLenth = yLenth*Math.Tan(lineAngleRadiansInv);
                point.X = rectWidth/2 + xLenth;
                Double targetSymbolDistanceX2 = Math.Sin(lineAngleRadiansInv)*targetSymbolDistance;
                Double targetSymbolDistanceY2 = Math.Cos(lineAngleRadiansInv)*targetSymbolDistance;
                point.X += targetSymbolDistanceX2;
                point.Y += targetSymbolDistanceY2;
            }
            else
            {
                // The line exits through the left edge. At 260 degrees, lineAngle2 = 80, giving
                // (0, 1.353) for a 4 x 2 rectangle.
                point.X = 0;

                Double lineAngle2 = lineAngle - 180;
                Double lineAngleRadiansInv = DegreesToRadians(lineAngle2);
                Double xLenth = rectWidth/2;
                Double yLenth = xLenth/Math.Tan(lineAngleRadiansInv);
                point.Y = rectHeight/2 + yLenth;
                Double targetSymbolDistanceX2 = Math.Sin(lineAngleRadiansInv)*targetSymbolDistance;
                Double targetSymbolDistanceY2 = Math.Cos(lineAngleRadiansInv)*targetSymbolDistance;
                point.X -= targetSymbolDistanceX2;
                point.Y += targetSymbolDistanceY2;
            }

            return point;
        }

        public static Double RadiansToDegrees(Double radians)
        {
            return radians*(180/Math.PI);
        }

        public static Double DegreesToRadians(Double degrees)
        {
            return degrees*(Math.PI/180);
        }

        /// <summary>
        /// Turns a bearing around, for example 270 to 90. One subtraction suffices for inputs below
        /// 540.
        /// </summary>
        public static Double GetInverseAngle(Double angle)
        {
            Double inverseAngle = angle + 180;
            if (inverseAngle >= 360) inverseAngle -= 360;
            return inverseAngle;
        }

        /// <summary>
        /// North subtracts from Y because Y grows downward. Undefined returns an unchanged copy of
        /// start.
        /// </summary>
        public static Point CalculatePoint(Point start, OrthogonalDirection direction, Double distance)
        {
            Point result = new Point(start.X, start.Y);

            switch (direction)
            {
                case OrthogonalDirection.North:
                    result.Y -= distance;
                    break;
                case OrthogonalDirection.East:
                    result.X += distance;
                    break;
                case OrthogonalDirection.South:
                    result.Y += distance;
                    break;
                case OrthogonalDirection.West:
                    result.X -= distance;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// With backwards set, the point moves opposite to direction by the same distance.
        /// </summary>
        public static Point CalculatePoint(Point point, OrthogonalDirection direction, Double distance, Boolean backwards)
        {
            if (backwards) { direction = GetReverseDirection(direction); }

            return CalculatePoint(point, direction, distance);
        }

        /// <summary>
        /// Moves a single coordinate with the same sign rules as CalculatePoint. The caller must
        /// pass X for East or West and Y for North or South. Undefined yields NaN.
        /// </summary>
        public static Double TranslateCoordinate(Double coordinate, OrthogonalDirection direction, Double distance)
        {
            Double result = Double.NaN;

            switch (direction)
            {
                case OrthogonalDirection.North:
                    result = coordinate - distance;
                    break;
                case OrthogonalDirection.East:
                    result = coordinate + distance;
                    break;
                case OrthogonalDirection.South:
                    result = coordinate + distance;
                    break;
                case OrthogonalDirection.West:
                    result = coordinate - distance;
                    break;
                default:
                    break;
            }

            return result;
        }

        public static Boolean IsVerticalDirection(OrthogonalDirection direction)
        {
            return direction == OrthogonalDirection.South || direction == OrthogonalDirection.North;
        }

        public static Boolean IsHorizontalDirection(OrthogonalDirection direction)
        {
            return direction == OrthogonalDirection.East || direction == OrthogonalDirection.West;
        }

        /// <summary>
        /// Only exactly horizontal or vertical pairs get a direction. Diagonal or identical points
        /// give Undefined.
        /// </summary>
        public static OrthogonalDirection GetOrthogonalDirection(Point startPoint, Point endPoint)
        {
            OrthogonalDirection direction = OrthogonalDirection.Undefined;

            if (endPoint.X == startPoint.X)
            {
                if (endPoint.Y > startPoint.Y)
                {
                    direction = OrthogonalDirection.South;
                }
                else if (endPoint.Y < startPoint.Y)
                {
                    direction = OrthogonalDirection.North;
                }
            }
            else if (endPoint.Y == startPoint.Y)
            {
                if (endPoint.X > startPoint.X)
                {
                    direction = OrthogonalDirection.East;
                }
                else if (endPoint.X < startPoint.X)
                {
                    direction = OrthogonalDirection.West;
                }
            }

            return direction;
        }

        /// <summary>
        /// Values other than the four compass directions, such as Undefined, are returned
        /// unchanged.
        /// </summary>
        public static OrthogonalDirection GetReverseDirection(OrthogonalDirection direction)
        {
            switch (direction)
            {
                case OrthogonalDirection.North:
                    direction = OrthogonalDirection.South;
                    break;
                case OrthogonalDirection.East:
                    direction = OrthogonalDirection.West;
                    break;
                case OrthogonalDirection.South:
                    direction = OrthogonalDirection.North;
                    break;
                case OrthogonalDirection.West:
                    direction = OrthogonalDirection.East;
                    break;
                default:
                    break;
            }

            return direction;
        }

        /// <summary>
        /// All four edges count as inside.
        /// </summary>
        public static Boolean IsPointWithinRect(Point point, Rect rect)
        {
            return point.X >= rect.Left && point.X <= rect.Right && point.Y >= rect.Top && point.Y <= rect.Bottom;
        }
    }
}
