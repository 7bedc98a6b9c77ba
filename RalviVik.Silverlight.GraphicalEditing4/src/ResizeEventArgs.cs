/*
 * Event data for a resize. It adds the starting width and height and the dragged handle's
 * direction to the move data of its base class, which holds the starting canvas position and the
 * mouse deltas.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
	public class ResizeEventArgs : MoveEventArgs
	{
		private ResizeDirection direction;
		private double startWidth;
		private double startHeight;

		/// <summary>
		/// Position and deltas are passed to MoveEventArgs. Each value added here can be changed
		/// later through its setter.
		/// </summary>
		public ResizeEventArgs(double startCanvasLeft, double startCanvasTop, double startWidth, double startHeight, double mouseDeltaX, double mouseDeltaY, ResizeDirection direction)
			: base(startCanvasLeft, startCanvasTop, mouseDeltaX, mouseDeltaY)
		{
            this.direction = direction;
            this.startWidth = startWidth;
            this.startHeight = startHeight;
        }

        public ResizeDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public double StartWidth
        {
            get { return startWidth; }
            set { startWidth = value; }
        }

        public double StartHeight
        {
            get { return startHeight; }
            set { startHeight = value; }
        }
    }
}
