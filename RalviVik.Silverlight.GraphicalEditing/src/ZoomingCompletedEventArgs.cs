/*
 * Read-only payload reporting the zoom rate in effect once zooming has finished.
 */
using System.Windows;
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ZoomingCompletedEventArgs
	{
		private double zoomRate;

		public ZoomingCompletedEventArgs(double newZoomRate)
		{
			this.zoomRate = newZoomRate;
		}

		public double ZoomRate
		{
			get { return this.zoomRate; }
		}
	}
}
