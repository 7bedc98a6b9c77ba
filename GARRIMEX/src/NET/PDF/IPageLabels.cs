/*
 * Describes a page label range by its starting number, label_style and prefix string.
 */
using System;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IPageLabels : IDisposable
	{
		uint StartNum { get; set; }
		label_style Style { get; set; }
		string Prefix { get; set; }
	}
}
