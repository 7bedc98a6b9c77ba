/*
 * Declares a disposable page transition with an auto-flip value, a duration, a style and a
 * direction.
 */
using System;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IPageTransition : IDisposable
	{
		uint AutoFlip { get; set; }
		uint Duration { get; set; }
		page_transition Style { get; set; }
		page_trans_dir Direction { get; set; }
	}
}
