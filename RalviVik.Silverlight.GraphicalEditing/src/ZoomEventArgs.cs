/*
 * Read-only zoom request holding a ZoomType, an optional rate and an optional center point.
 */
using System.Windows;
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ZoomEventArgs
	{
		private ZoomType zoomType;
		private double zoomRate;
		private Point center;

		public ZoomEventArgs(ZoomType zoomType)
		{
			this.zoomType = zoomType;
			// Requests built from a type alone carry rate -1, and their center stays (0, 0) unless
			// the two-argument constructor sets it.
			this.zoomRate = -1;
		}

		public ZoomEventArgs(ZoomType zoomType, Point center) :
			this(zoomType)
		{
			this.center = center;
		}

		public ZoomEventArgs(double zoomRate)
		{
			this.zoomRate = zoomRate;
			// For example, new ZoomEventArgs(1.5) gives ZoomToRate, rate 1.5 and center (0, 0).
			this.zoomType = ZoomType.ZoomToRate;
		}

		public ZoomType ZoomType
		{
			get
			{
				return this.zoomType;
			}
		}

		public double ZoomRate
		{
			get
			{
				return this.zoomRate;
			}
		}

		public Point Center
		{
			get
			{
				return this.center;
			}
		}
	}
}
