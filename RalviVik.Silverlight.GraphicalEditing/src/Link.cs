/*
 * A graph link carrying only the key inherited from GraphElement.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class Link : GraphElement
	{
		public Link()
		{
		}
	}
}
