/*
 * Stores an unsigned lower and upper bound. The constructor sets both, and the Min and Max setters
 * can change them later.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class Cardinality
	{
		private uint min, max;

		public Cardinality(uint min, uint max)
		{
			this.min = min;
			this.max = max;
		}

		public uint Min { get { return this.min; } set { this.min = value; } }
		public uint Max { get { return this.max; } set { this.max = value; } }
	}
}
