/*
 * Extends IImages with placement: each picture's page area as a ref sx_quad, and index searches by
 * point or by area from a start index.
 */
using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IPictures : IImages
	{
		void GetPageArea(uint uIndex, ref sx_quad quad);
		uint FindAtPoint(System.Drawing.PointF pt, uint StartFrom);
		uint FindWithinArea(System.Drawing.RectangleF rc, uint StartFrom, uint options);
	}
}
