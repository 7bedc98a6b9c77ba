namespace RalviVik.LogCollector.Configuration
{
  using System.Collections.Generic;

  /// <summary>
  /// This interface defines all methods and properties that are required for application log settings.
  /// </summary>
  internal interface ISettingsAdapter
  {
    /// <summary>
    /// Gets the current applications.
    /// </summary>
    IEnumerable<Application> CurrentApplications { get; }

    /// <summary>
    /// Gets the latest applications.
    /// </summary>
    IEnumerable<Application> LatestApplications { get; }

    /// <summary>
    /// Gets or sets the last used log level.
    /// </summary>
    string LastUsedLogLevel { get; set; }

    /// <summary>
    /// Gets the settings path.
    /// </summary>
    string SettingsPath { get; }

    /// <summary>
    /// Gets the user settings path.
    /// </summary>
    string UserSettingsPath { get; }

    /// <summary>
    /// The add application.
    /// </summary>
    /// <param name="application">
    /// The application.
    /// </param>
    void AddApplication(Application application);

    /// <summary>
    /// The add log 4 net config file.
    /// </summary>
    /// <param name="application">
    /// The application.
    /// </param>
    /// <param name="f">
    /// The f.
    /// </param>
    void AddLog4NetConfigFile(Application application, Log4NetFile f);

    /// <summary>
    /// The add log file.
    /// </summary>
    /// <param name="application">
    /// The application.
    /// </param>
    /// <param name="f">
    /// The f.
    /// </param>
    void AddLogFile(Application application, LogFile f);

    /// <summary>
    /// The application exists.
    /// </summary>
    /// <param name="moduleName">
    /// The module name.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    bool ApplicationExists(string moduleName);

    /// <summary>
    /// The clear log files.
    /// </summary>
    /// <param name="a">
    /// The a.
    /// </param>
    void ClearLogFiles(Application a);

    /// <summary>
    /// The get current configured level.
    /// </summary>
    /// <param name="targetApplications">The target Applications.</param>
    /// <param name="file">The component.</param>
    /// <param name="level">The logger.</param>
    /// <returns>The log level.</returns>
    string GetCurrentLevel(IEnumerable<Application> targetApplications, Log4NetFile file, LogLevel level);

    /// <summary>
    /// The get default configured level.
    /// </summary>
    /// <param name="cf">The component.</param>
    /// <param name="lf">The logger.</param>
    /// <returns>The log level.</returns>
    string GetDefaultLevel(Log4NetFile cf, LogLevel lf);

    /// <summary>
    /// The get log files.
    /// </summary>
    /// <param name="a">
    /// The a.
    /// </param>
    /// <returns>
    /// The <see cref="IEnumerable"/>.
    /// </returns>
    IEnumerable<LogFile> GetLogFiles(Application a);

    /// <summary>
    /// The get log for net files.
    /// </summary>
    /// <param name="a">
    /// The a.
    /// </param>
    /// <returns>
    /// The <see cref="IEnumerable"/>.
    /// </returns>
    IEnumerable<Log4NetFile> GetLogForNetFiles(Application a);

    /// <summary>
    /// The is module logging enabled.
    /// </summary>
    /// <param name="moduleName">
    /// The module name.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    bool IsModuleLoggingEnabled(string moduleName);

    /// <summary>
    /// The load settings.
    /// </summary>
    void LoadSettings();

    /// <summary>
    /// The manual changes exist.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    bool ManualChangesExist();

    /// <summary>
    /// The reload module settings.
    /// </summary>
    void ReloadModuleSettings();

    /// <summary>
    /// The save user settings.
    /// </summary>
    void SaveUserSettings();

    /// <summary>
    /// The set current as default.
    /// </summary>
    void SetCurrentAsDefault();

    /// <summary>
    /// The sync applications.
    /// </summary>
    void SyncApplications();

    /// <summary>
    /// The toggle module logging.
    /// </summary>
    /// <param name="moduleName">
    /// The module name.
    /// </param>
    void ToggleModuleLogging(string moduleName);

    /// <summary>
    /// The update log level.
    /// </summary>
    /// <param name="level">
    /// The level.
    /// </param>
    void UpdateLogLevel(string level);

    /// <summary>
    /// The update module.
    /// </summary>
    /// <param name="moduleName">
    /// The module name.
    /// </param>
    /// <param name="logFilePath">
    /// The log file path.
    /// </param>
    void UpdateModule(string moduleName, string logFilePath);
  }
}
