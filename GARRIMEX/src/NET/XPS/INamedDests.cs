/*
 * Maps destination names to a page and a point. Names are listed by index up to Count, while
 * SetDest and Remove edit entries by name.
 */
using System.Drawing;

namespace GARRIMEX.NET.XPS
{
	public interface INamedDests
	{
		uint Count { get; }
		string GetName(uint uIndex);
		uint GetDestPage(string sName);
		uint GetDestPoint(string sName, ref PointF p);
		void SetDest(string sName, uint page, PointF p);
		void Remove(string sName);
	}
}
