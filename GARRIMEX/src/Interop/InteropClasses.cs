/*
 * Wraps native GARRIMEX graphics and PDF interface pointers in managed classes that implement the
 * matching NET interfaces, one wrapper per interface. Each wrapper only stores the pointer passed
 * to its constructor, and none of the shown members read or release it.
 */
namespace GARRIMEX.Interop
{
	class CPaletteData : NET.Graphics.IPaletteData
	{
		/// <summary>
		/// Set only by the constructor, and a null argument is stored unchanged.
		/// </summary>
		internal unsafe GARRIMEX.Graphics.IPaletteData* m_pNObj;

		internal unsafe CPaletteData(GARRIMEX.Graphics.IPaletteData* pPaletteData)
		{
			m_pNObj = pPaletteData;
		}
	}

	class CColor : NET.Graphics.IColor
	{
		internal unsafe GARRIMEX.Graphics.IColor* m_pNObj;

		internal unsafe CColor(GARRIMEX.Graphics.IColor* pColor)
		{
			m_pNObj = pColor;
		}
	}

	class CMatrix : NET.Graphics.IMatrix
	{
		internal unsafe GARRIMEX.Graphics.IMatrix* m_pNObj;

		internal unsafe CMatrix(GARRIMEX.Graphics.IMatrix* pMatrix)
		{
			m_pNObj = pMatrix;
		}
	}

	namespace PDF
	{
		class CPointsArray : NET.PDF.IPointsArray
		{
			internal unsafe GARRIMEX.PDF.IPointsArray* m_pNObj;

			internal unsafe CPointsArray(GARRIMEX.PDF.IPointsArray* pPointsArray)
			{
				m_pNObj = pPointsArray;
			}
		}
	}
}
