/*
 * Holds one column's width across a resize: the old width in pixels and as a fraction, and a new
 * pixel width that only counts once NewWidthDetermined is set. The constructor leaves NewWidthPx
 * at zero and the flag false, so a caller must set both before relying on the new width.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
	public class ColumnWidth
	{
		public ColumnWidth(double widthPx, double widthFraction)
		{
			oldWidthPx = widthPx;
			oldWidthFraction = widthFraction;
			newWidthDetermined = false;
		}
		
		private double newWidthPx;
		private double oldWidthPx;
		private double oldWidthFraction;
		
		
		public double OldWidthPx
		{
			get { return oldWidthPx; }
			set { oldWidthPx = value; }
		}
		
		public double NewWidthPx
		{
			get { return newWidthPx; }
			set { newWidthPx = value; }
		}
		
		public double OldWidthFraction
		{
			get { return oldWidthFraction; }
			set { oldWidthFraction = value; }
		}
		
		private bool newWidthDetermined;
		
		public bool NewWidthDetermined
		{
			get { return newWidthDetermined; }
			set { newWidthDetermined = value; }
		}
	}
}
