/*
 * Marks the scanner plugin for installation info through an attribute; the class adds no members.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Plugin
{
	using RalviVik.Desktop.Plugins.Contract;

	/// <summary>
	/// The Id matches the one on the scanner view plugin.
	/// </summary>
	[InstallationInfoPlugin(Id = "Scanner", ServiceName = "")]
	public class ScannerInstallationInfoPlugin : IInstallationInfoPlugin
	{
	}
}
