/*
 * Geometry helpers in screen coordinates, where Y grows downward. Angles are bearings in degrees
 * measured clockwise from north (up). CalculateAngle returns values in [0,360), and
 * CalculateDistance and CalculateRectangleIntersection build on it. The orthogonal helpers move
 * points or single coordinates along the OrthogonalDirection values, reverse a direction, and
 * classify axis-aligned point pairs. The class is static and keeps no state.
 */
using System;
using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public static class Trigonometry
	{
		/// <summary>
		/// Returns 0 for north, 90 for east, 180 for south, 270 for west, and 0 for identical
		/// points.
		/// </summary>
		public static double CalculateAngle(Point pt1, Point pt2)
		{
			double startX = pt1.X;
			double startY = pt1.Y;
			double endX = pt2.X;
			double endY = pt2.Y;

			double angle, opside, aktuang, degangle;
			double alpha = 0;
			if (endY == startY)
			{
				if (endX > startX)
					alpha = 90.0;
				else if (endX < startX)
					alpha = 270.0;
			}
			else if (endX == startX)
			{
				if (endY > startY)
					alpha = 180.0;
				else if (endY < startY)
					alpha = 0.0;
			}
			else
			{
				// Example for a point below the start: start (0,0), end (1,1). Atan(1/1) is 45
				// degrees, so the result is 180 - 45 = 135, which is south-east.
				if (endY > startY)
				{
					opside = endY - startY;
					angle = endX - startX;
					aktuang = Math.Atan(angle / opside);
					degangle = ((aktuang / (Math.PI / 2.0)) * 90);
					alpha = (180.0) - degangle;
				}
				else
				{
					opside = startY - endY;
					angle = endX - startX;
					aktuang = Math.Atan(angle / opside);
					degangle = ((aktuang / (Math.PI / 2.0)) * 90);
					alpha = 360.0 + degangle;
					if (alpha >= 360.0) 
						alpha -= 360.0;
				}
			}
			return alpha;
		}

		public static double CalculateDistance(Point pt1, Point pt2)
		{
			double e, alpha, gamma, c;

			// For axis-aligned points the result is the signed difference pt2 minus pt1, so (5,0)
			// to (2,0) gives -3. Equal points give 0.
			if (pt1.X == pt2.X)
				c = pt2.Y - pt1.Y;
			else if (pt1.Y == pt2.Y)
				c = pt2.X - pt1.X;
			else
			{
				// For diagonal points the result is the positive length. The horizontal leg is
				// divided by the cosine of the angle between the line and the horizontal. Example:
				// (0,0) to (-1,-1) has angle 315, so alpha is 45 and the result is 1 / cos 45° ≈
				// 1.414.
				double angle = CalculateAngle(pt1, pt2);
				if (angle == 270.0)
					c = (pt1.X - pt2.X);
				else if (angle == 0.0)
					c = (pt1.Y - pt2.Y);
				else if (angle == 90.0)
					c = (pt2.X - pt1.X);
				else if (angle == 180.0)
					c = (pt2.Y - pt1.Y);
				else if (angle > 270.0)
				{
					e = pt1.X - pt2.X;
					alpha = 90.0 - (360.0 - angle);
					gamma = DegreesToRadians(alpha);
					c = e / Math.Cos(gamma);
				}
				else if (angle > 180.0)
				{
					e = pt1.X - pt2.X;
					alpha = (360.0 - angle) - 90;
					gamma = DegreesToRadians(alpha);
					c = e / Math.Cos(gamma);
				}
				else if (angle > 90)
				{
					e = pt2.X - pt1.X;
					alpha = angle - 90;
					gamma = DegreesToRadians(alpha);
					c = e / Math.Cos(gamma);
				}
				else
				{
					e = pt2.X - pt1.X;
					alpha = 90 - angle;
					gamma = DegreesToRadians(alpha);
					c = e / Math.Cos(gamma);
				}
			}
			return c;
		}

		/// <summary>
		/// Returns where a line from the rectangle's center at bearing lineAngle crosses its edge.
		/// The result is in local coordinates with the origin at the top-left, pushed
		/// targetSymbolDistance further along the line.
		/// </summary>
		public static Point CalculateRectangleIntersection(double rectWidth, double rectHeight, double lineAngle, double targetSymbolDistance)
		{
			Point offset = new Point();
				
			// diagAngle is the bearing from the center to the bottom-right corner. The derived
			// values are the bottom-left corner (diagAngleSouth), the top-right corner
			// (diagAngleWest) and the top-left corner (diagAngleNorth). For a 100×50 rectangle
			// these are 116.57, 243.43, 63.43 and 296.57.
			double diagAngle = CalculateAngle(new Point(0, 0), new Point(rectWidth / 2, rectHeight / 2));
			double diagAngleSouth = 360 - diagAngle;
			double diagAngleWest = 180 - diagAngle;
			double diagAngleNorth = 360 - diagAngleWest;

			double destLineAngleRads = DegreesToRadians(lineAngle);
			double translationYSienna = Math.Sin(destLineAngleRads) * targetSymbolDistance;
			double translationXSienna = Math.Cos(destLineAngleRads) * targetSymbolDistance;
			
			// A corner is chosen only on exact equality with its bearing. These branches start
			// from that corner and add the sine term to X and the cosine term to Y as written.
			if (lineAngle == diagAngle)
			{
				offset.X = rectWidth + translationYSienna;
				offset.Y = rectHeight + translationXSienna;
			}
			else if (lineAngle == diagAngleSouth)
			{
				offset.X = 0 - translationYSienna;
				offset.Y = rectHeight + translationXSienna;
			}
			else if (lineAngle == diagAngleNorth)
			{
				offset.X = 0 - translationYSienna;
				offset.Y = 0 - translationXSienna;
			}
			else if(lineAngle == diagAngleWest)
			{
				offset.X = rectWidth + translationYSienna;
				offset.Y = 0 - translationXSienna;
			}
			else if (lineAngle > diagAngleNorth || lineAngle < diagAngleWest)
			{
				offset.Y = 0;
				double angleAlpha = DegreesToRadians(lineAngle);
				double offsetHeightPart = (rectHeight / 2);
				double hypFirst = offsetHeightPart * Math.Tan(angleAlpha);
				offset.X = (rectWidth / 2) + hypFirst;

				double translationY = Math.Sin(angleAlpha) * targetSymbolDistance;
				double translationX = Math.Cos(angleAlpha) * targetSymbolDistance;
                        
				offset.X += translationY;
				offset.Y -= translationX;
			}
			else if (lineAngle > diagAngleWest && lineAngle < diagAngle)
			{
				offset.X = rectWidth;
				double angle = 180 - lineAngle;
				double angleAlpha = DegreesToRadians(angle);
				double offsetWidthPart = (rectWidth / 2);
				double kathFirst = offsetWidthPart / Math.Tan(angleAlpha);
                        
				offset.Y = (rectHeight / 2) + kathFirst;
                        
				double translationY = Math.Sin(angleAlpha) * targetSymbolDistance;
				double translationX = Math.Cos(angleAlpha) * targetSymbolDistance;

				offset.X += translationY;
				offset.Y += translationX;
			}
			else if (lineAngle > diagAngle && lineAngle < diagAngleSouth)
			{
				offset.Y = rectHeight;
				double angle = 180 - lineAngle;
				double angleAlpha = DegreesToRadians(angle);
				double offsetHeightPart = (rectHeight / 2);
				double hypFirst = offsetHeightPart * Math.Tan(angleAlpha);
				offset.X = (rectWidth / 2) + hypFirst;

				double translationY = Math.Sin(angleAlpha) * targetSymbolDistance;
				double translationX = Math.Cos(angleAlpha) * targetSymbolDistance;
                        
				offset.X += translationY;
				offset.Y += translationX;
			}
			else
			{
				// Left edge, reached for bearings between diagAngleSouth and diagAngleNorth. The
				// vertical offset from center uses the bearing minus 180.
				offset.X = 0;
				double angle = lineAngle - 180;
				double angleAlpha = DegreesToRadians(angle);
				double offsetWidthPart = (rectWidth / 2);
				double kathFirst = (offsetWidthPart / Math.Tan(angleAlpha));
                        
				offset.Y = (rectHeight / 2) + kathFirst;
                        
				double translationY = Math.Sin(angleAlpha) * targetSymbolDistance;
				double translationX = Math.Cos(angleAlpha) * targetSymbolDistance;

				offset.X -= translationY;
				offset.Y += translationX;
			}
			return offset;
		}

		public static double RadiansToDegrees(double radians)
		{
			return radians * (180 / Math.PI);
		}

		public static double DegreesToRadians(double degrees)
		{
			return degrees * (Math.PI / 180);
		}

		public static double GetInverseAngle(double angle)
		{
			// Only one wrap is applied, so the result stays in [0,360) only for inputs in [0,360).
			// Example: 270 gives 90.
			double inverseAngle = angle + 180;
			if (inverseAngle >= 360)
			{
				inverseAngle -= 360;
			}
			return inverseAngle;
		}

		/// <summary>
		/// North decreases Y because screen Y grows downward. Undefined returns the start point
		/// unchanged.
		/// </summary>
		public static Point CalculatePoint(Point start, OrthogonalDirection direction, double distance)
		{
			Point newPoint = new Point(start.X, start.Y);

			switch (direction)
			{
				case OrthogonalDirection.North:
					newPoint.Y -= distance;
					break;
				case OrthogonalDirection.East:
					newPoint.X += distance;
					break;
				case OrthogonalDirection.South:
					newPoint.Y += distance;
					break;
				case OrthogonalDirection.West:
					newPoint.X -= distance;
					break;
			}
			return newPoint;
		}


		/// <summary>
		/// With backwards set, the move goes the opposite way, for example North becomes a move of
		/// +distance in Y.
		/// </summary>
		public static Point CalculatePoint(Point point, OrthogonalDirection direction, double distance, bool backwards)
		{
			if (backwards)
				direction = GetReverseDirection(direction);

			return CalculatePoint(point, direction, distance);
		}

		/// <summary>
		/// The caller picks which coordinate to pass. East and South add, North and West subtract,
		/// and Undefined returns NaN. Example: 10 moved West by 3 gives 7.
		/// </summary>
		public static double TranslateCoordinate(double coordinate, OrthogonalDirection direction, double distance)
		{
			double newCoordinate = double.NaN;

			switch (direction)
			{
				case OrthogonalDirection.North:
					newCoordinate = coordinate - distance;
					break;
				case OrthogonalDirection.East:
					newCoordinate = coordinate + distance;
					break;
				case OrthogonalDirection.South:
					newCoordinate = coordinate + distance;
					break;
				case OrthogonalDirection.West:
					newCoordinate = coordinate - distance;
					break;
			}
			return newCoordinate;
		}

		public static bool IsVerticalDirection(OrthogonalDirection direction)
		{
			return direction == OrthogonalDirection.South || direction == OrthogonalDirection.North;
		}

		public static bool IsHorizontalDirection(OrthogonalDirection direction)
		{
			return direction == OrthogonalDirection.East || direction == OrthogonalDirection.West;
		}

		/// <summary>
		/// Returns Undefined for identical points and for any pair that differs in both X and Y.
		/// </summary>
		public static OrthogonalDirection GetOrthogonalDirection(Point startPoint, Point endPoint)
		{
			OrthogonalDirection ortDirection = OrthogonalDirection.Undefined;

			if (endPoint.X == startPoint.X)
			{
				if (endPoint.Y > startPoint.Y)
					ortDirection = OrthogonalDirection.South;
				else if (endPoint.Y < startPoint.Y)
					ortDirection = OrthogonalDirection.North;
			}
			else if (endPoint.Y == startPoint.Y)
			{
				if (endPoint.X > startPoint.X)
					ortDirection = OrthogonalDirection.East;
				else if (endPoint.X < startPoint.X)
					ortDirection = OrthogonalDirection.West;
			}
			return ortDirection;
		}

		/// <summary>
		/// Undefined is returned unchanged.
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
			}
			return direction;
		}

		/// <summary>
		/// All four edges are inclusive, so a point on the border counts as inside.
		/// </summary>
		public static bool IsPointWithinRect(Point point, Rect rect)
		{
			return (point.X >= rect.Left && point.X <= rect.Right && point.Y >= rect.Top && point.Y <= rect.Bottom);
		}
	}
}
