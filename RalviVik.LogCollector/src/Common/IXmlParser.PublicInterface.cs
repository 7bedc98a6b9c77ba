/*
 * Declares XML operations that read log levels and log paths from files and change a stored log
 * level.
 */
using System.Collections.Generic;
using RalviVik.LogCollector.Configuration;
using RalviVik.LogCollector.Serlialization;

namespace RalviVik.LogCollector.Common
{
	public interface IXmlParser
	{
		IList<LogLevel> GetLogLevels(string path);

		IEnumerable<string> ParseLogPathsFromConfig(string configPath);
		/// <summary>
		/// The name argument may be left out, in which case it is null.
		/// </summary>
		void UpdateLogLevel(string path, string elementName, string logLevel, string name = null);
	}
}
