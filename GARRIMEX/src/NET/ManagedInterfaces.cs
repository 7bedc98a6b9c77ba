/*
 * Declares managed contracts for a viewer event callback and for an editable, index-addressed list
 * of PointF values.
 */
using System.Drawing;

namespace GARRIMEX.NET
{
	public delegate void ViewerEventHandler(Viewer.IViewerEvent ve);
 
	namespace PDF
	{
		//managed interfaces declarations
		public interface IPointsArray
		{
			uint PointsCount { get; }

			/// <summary>
			/// The ref parameter lets the implementation fill the caller's variable.
			/// </summary>
			void GetPoint(uint uInd, ref PointF pt);

			void SetPoint(uint uInd, PointF pt);

			void InsertPoint(uint uInd, PointF pt);

			void RemovePoint(uint uInd);
		}
	}
}
