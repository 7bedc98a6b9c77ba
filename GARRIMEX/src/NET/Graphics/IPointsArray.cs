/*
 * Declares an indexed PointF list with get-by-ref, set, insert and remove by index.
 */
namespace GARRIMEX.NET.Graphics
{
    public interface IPointsArray
    {
        uint PointsCount { get; }
        void GetPoint(uint uInd,ref System.Drawing.PointF pt);
	    void SetPoint(uint uInd,System.Drawing.PointF pt);
	    void InsertPoint(uint uInd,System.Drawing.PointF pt);
	    void RemovePoint(uint uInd);
    }
}
