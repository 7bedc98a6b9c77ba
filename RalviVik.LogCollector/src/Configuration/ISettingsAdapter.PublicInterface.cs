using System.Collections.Generic;

namespace RalviVik.LogCollector.Configuration
{
	/// <summary>
	/// Allows remote manipulation of the config files on a remotely installed machine
	/// </summary>
	public interface ISettingsAdapter
	{
		string LastUsedLogLevel { get; set; }


		/// <summary>
		/// Applications as currently held, as distinct from LatestApplications, the set just synced
		/// from the machine.
		/// </summary>
		IEnumerable<Application> CurrentApplications { get; }

		/// <summary>
		/// The list of applications that were just synced from the machine in questions
		/// </summary>
		IEnumerable<Application> LatestApplications { get; }


		/// <summary>
		/// Abstracted file path of the settings file used by LogCollector
		/// </summary>
		string SettingsPath { get; }
		/// <summary>
		/// A path kept apart from SettingsPath, so user settings have their own location.
		/// </summary>
		string UserSettingsPath { get; }

		/// <summary>
		/// Adds a *virtual* log4net config file to the application (Doesn't directly affect the machine in question)
		/// </summary>
		void AddLog4NetConfigFile(Application a, Log4NetFile f);

		/// <summary>
		/// Adds a *virtual* log file to the application (Doesn't directly affect the machine in question)
		/// </summary>
		void AddLogFile(Application a, LogFile f);

		bool ApplicationExists(string applicationName);

		/// <summary>
		/// Clears all the *virtual* log files from the application (Doesn't directly affect the machine in question)
		/// </summary>
		void ClearLogFiles(Application a);

		/// <summary>
		/// The default level for one LogLevel entry of a log4net file; GetCurrentLevel gives the
		/// current one.
		/// </summary>
		string GetDefaultLevel(Log4NetFile f, LogLevel l);


		IEnumerable<LogFile> GetLogFiles(Application a);


		IEnumerable<Log4NetFile> GetLogForNetFiles(Application a);

		bool IsModuleLoggingEnabled(string moduleName);

		/// <summary>
		/// Loads settings 
		/// </summary>
		void LoadSettings();

		/// <summary>
		/// Tells whether levels were changed by hand outside UpdateLogLevel.
		/// </summary>
		bool ManualChangesExist();

		/// <summary>
		/// Reloads settings for only modules
		/// </summary>
		void ReloadModuleSettings();


		void SaveUserSettings();
		void SetCurrentAsDefault();

		/// <summary>
		/// Updates LogCollector's internal collection of applications to reflect any
		/// changes that have been made to the machine in question during this collection session
		/// </summary>
		void SyncApplications();


		void ToggleModuleLogging(string moduleName);

		/// <summary>
		/// Update the CURRENT log4net files to target the level specified at "level"
		/// </summary>
		/// <param name="level"></param>
		void UpdateLogLevel(string level);

		/// <summary>
		/// Resolves the level of one LogLevel entry across all the given applications, not just
		/// one.
		/// </summary>
		string GetCurrentLevel(IEnumerable<Application> targetApplications, Log4NetFile file, LogLevel level);
		void UpdateModule(string moduleName, string logFilePath);
		/// <summary>
		/// Adds an application to the set the adapter tracks.
		/// </summary>
		void AddApplication(Application application);
	}
}
