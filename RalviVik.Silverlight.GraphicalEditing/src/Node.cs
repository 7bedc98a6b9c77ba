/*
 * A graph node storing its canvas position and size as plain doubles; the constructor takes left
 * and top first, then width and height, and all four stay freely settable without checks.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class Node : GraphElement
	{
		private double width;
		private double height;
		private double left;
		private double top;

		public Node(double canvasLeft, double canvasTop, double width, double height)
		{
			this.left = canvasLeft;
			this.top = canvasTop;
			this.width = width;
			this.height = height;
		}

		public double Width
		{
			get { return width; }
			set { width = value; }
		}

		public double Height
		{
			get { return height; }
			set { height = value; }
		}

		public double Left
		{
			get { return left; }
			set { left = value; }
		}

		public double Top
		{
			get { return top; }
			set { top = value; }
		}
	}
}
