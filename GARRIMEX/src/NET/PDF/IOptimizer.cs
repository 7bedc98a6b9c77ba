/*
 * Runs optimization passes over document areas, each taking a uint option value. It also converts
 * color spaces toward a target and hands out image options per color mode.
 */
using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IOptimizer
	{
		void Document(uint opt);
		void Pages(uint opt);
		void NamedDests(uint opt);
		void Outlines(uint opt);
		void Links(uint opt);
		void Fields(uint opt);
		void LogicalStructure(uint opt);
		void Images(uint opt);
		void Compression(uint opt);
		void ColorSpaces(ColorSpace target, uint opt);
		IImageOptimizer GetImageOptions(color_mode cm);
	}
}
