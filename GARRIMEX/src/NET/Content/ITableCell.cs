/*
 * Table cell exposing its text block and a back color setter.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface ITableCell
	{
		ITextBlock TextBlock { get; }

		void SetBackColor ( sx_color color );
	}

}
