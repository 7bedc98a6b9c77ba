/*
 * Holds a page's links, addressed by position from zero up to Count. FindItem looks up a link at a
 * point, and one overload also takes a link to start from. New links are added either as local
 * targets or as URIs, each with the rectangle it covers.
 */
using System.Drawing;

namespace GARRIMEX.NET.XPS
{
    public interface ILinks
    {
		uint Count { get; }

		ILink Item(uint uItem);
		ILink FindItem(PointF p, ILink pFrom);
		ILink FindItem(PointF p);
		void AddLocal(uint uPage, RectangleF rc);
		void AddLocal(string sName, RectangleF rc, IDocument pTarget);
		void AddURI(string sURI, RectangleF rc);
		void Remove(uint uItem);
	}
}
