/*
 * Declares portfolio settings: initial view and initial document, a read-only root folder and
 * color set, and a navigator fetched with a bCreate flag.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.NAV;

namespace GARRIMEX.NET.PDF
{
	public interface IPortfolio
	{
		portfolio_view InitialView { get; set; }
		IPortfolioFile InitialDoc { get; set; }
		IPortfolioFolder RootFolder { get; }
		IPortfolioColors Colors { get; }
		INavigator GetNavigator([MarshalAs(UnmanagedType.U1)] bool bCreate);
	}
}
