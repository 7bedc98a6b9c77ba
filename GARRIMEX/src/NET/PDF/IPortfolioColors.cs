/*
 * Holds five sx_color_f_rgb colors: background, card background, card border, primary text and
 * secondary text.
 */
using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IPortfolioColors
	{
		sx_color_f_rgb Background { get; set; }
		sx_color_f_rgb CardBackground { get; set; }
		sx_color_f_rgb CardBorder { get; set; }
		sx_color_f_rgb PrimaryText { get; set; }
		sx_color_f_rgb SecondaryText { get; set; }
	}
}
