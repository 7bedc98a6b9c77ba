/*
 * Carries the canvas left and top coordinates of a drop, set once at construction and exposed
 * read-only to handlers.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class DropEventArgs : EventArgs
	{
		private double canvasLeft;
		private double canvasTop;

		public DropEventArgs(double canvasLeft, double canvasTop)
		{
			this.canvasLeft = canvasLeft;
			this.canvasTop = canvasTop;
		}

		public double CanvasLeft
		{
			get { return this.canvasLeft; }
		}

		public double CanvasTop
		{
			get { return this.canvasTop; }
		}
	}
}
