using System.Collections.Generic;

namespace RalviVik.LogCollector.Configuration
{
	/// <summary>
	/// Printer PS logging is checked and toggled per application path; RalviVik printer logging
	/// takes no path.
	/// </summary>
	public interface IModuleLoggingAdapter
	{
		bool IsPrinterPSLoggingEnabled(string applicationPath);
		string TogglePrinterPSLogging(string applicationPath);
		bool IsRalviVikPrinterLoggingEnabled();
		IEnumerable<string> ToggleRalviVikPrinterLogging();
	}
}
