/*
 * Carries the canvas position of a drop, as left and top coordinates, to drop event handlers; both
 * values are fixed at construction and read-only.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing4
{
	/// <summary>
	/// EventArgs containing information for drop events.
	/// </summary>
	public class DropEventArgs : EventArgs
	{
		private double canvasLeft;
		private double canvasTop;

		public DropEventArgs( double canvasLeft, double canvasTop )
		{
			this.canvasLeft = canvasLeft;
			this.canvasTop = canvasTop;
		}

		public double CanvasLeft
		{
			get { return canvasLeft; }
		}

		public double CanvasTop
		{
			get { return canvasTop; }
		}
	}
}
