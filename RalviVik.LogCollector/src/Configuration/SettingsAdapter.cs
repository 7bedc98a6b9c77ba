namespace RalviVik.LogCollector.Configuration
{
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;

  using RalviVik.LogCollector.Common;
  using RalviVik.LogCollector.Serlialization;

  /// <summary>
  /// Provides access to the application's log configurations.
  /// </summary>
  internal class SettingsAdapter : ISettingsAdapter
  {
    #region Constants and Fields
    /// <summary>
    /// The default desktop settings path.
    /// </summary>
    private const string DEFAULTDESKTOPSETTINGSPATH = @"Settings\ApplicationsLogSettingsDesktop.xml";

    /// <summary>
    /// The default settings path.
    /// </summary>
    private const string DEFAULTSETTINGSPATH = @"Settings\ApplicationsLogSettings.xml";

    /// <summary>
    /// The ralvivik printer.
    /// </summary>
    private const string DWPRINTER = "RalviVik Printer";

    /// <summary>
    /// The printer ps.
    /// </summary>
    private const string PRINTERPS = "PrinterPS";

    /// <summary>
    /// The file system adapter.
    /// </summary>
    private readonly IFileSystemAdapter fileSystemAdapter;

    /// <summary>
    /// The global settings.
    /// </summary>
    private ApplicationsLogSettings globalSettings;

    /// <summary>
    /// The module adapter.
    /// </summary>
    private readonly IModuleLoggingAdapter moduleAdapter;

    /// <summary>
    /// The registry adapter.
    /// </summary>
    private readonly IRegistryAdapter registryAdapter;

    /// <summary>
    /// The serialization handler.
    /// </summary>
    private readonly ISerializationHandler<ApplicationsLogSettings> serializationHandler;

    /// <summary>
    /// The user settings.
    /// </summary>
    private ApplicationsLogSettings userSettings;
    #endregion

    #region Constructors and Destructors
    /// <summary>
    /// Initializes a new instance of the <see cref="SettingsAdapter"/> class.
    /// </summary>
    public SettingsAdapter()
      : this(new RegistryAdapter(), new FileSystemAdapter(), new SerializationHandler())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SettingsAdapter"/> class.
    ///   Default constructor.
    /// </summary>
    /// <param name="registryAdapter">The registry adapter.</param>
    /// <param name="fileSystemAdapter">The file system adapter.</param>
    /// <param name="serializationHandler">The serialization handler.</param>
    internal SettingsAdapter(IRegistryAdapter registryAdapter, IFileSystemAdapter fileSystemAdapter, ISerializationHandler<ApplicationsLogSettings> serializationHandler)
      : this(registryAdapter, fileSystemAdapter, serializationHandler, new ModuleAdapter(registryAdapter))
    {
    }

    /// <summary>
    /// The user settings path.
    /// </summary>
    private string userSettingsPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "RalviVik\\LogCollector\\Settings\\ApplicationsLogSettings.xml");

    /// <summary>
    /// Initializes a new instance of the <see cref="SettingsAdapter"/> class.
    /// </summary>
    /// <param name="registryAdapter">
    /// The registry adapter.
    /// </param>
    /// <param name="fileSystemAdapter">
    /// The file system adapter.
    /// </param>
    /// <param name="serializationHandler">
    /// The serialization handler.
    /// </param>
    /// <param name="moduleAdapter">
    /// The module adapter.
    /// </param>
    internal SettingsAdapter(IRegistryAdapter registryAdapter, IFileSystemAdapter fileSystemAdapter, ISerializationHandler<ApplicationsLogSettings> serializationHandler, IModuleLoggingAdapter moduleAdapter)
    {
      // The relative Settings directory resolves against the process working directory, so it is
      // created there before any settings file can be saved or found.
      this.fileSystemAdapter = fileSystemAdapter;
      if (!fileSystemAdapter.DirectoryExists(Path.GetDirectoryName(DEFAULTSETTINGSPATH)))
      {
        fileSystemAdapter.CreateDirectory(Path.GetDirectoryName(DEFAULTSETTINGSPATH));
      }

      // Both settings start empty so the properties below never return null before LoadSettings
      // runs; if no settings file exists they stay empty.
      this.globalSettings = new ApplicationsLogSettings();
      this.userSettings = new ApplicationsLogSettings();

      this.registryAdapter = registryAdapter;
      this.serializationHandler = serializationHandler;
      this.moduleAdapter = moduleAdapter;
    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets the current applications.
    /// </summary>
    public IEnumerable<Application> CurrentApplications
    {
      get
      {
        // Global settings are the shipped application list; LatestApplications is the per-user
        // copy kept under the roaming profile.
        return this.globalSettings.Applications;
      }
    }

    /// <summary>
    /// Gets the latest applications.
    /// </summary>
    public IEnumerable<Application> LatestApplications
    {
      get
      {
        return this.userSettings.Applications;
      }
    }

    /// <summary>
    /// Gets the settings path.
    /// </summary>
    public string SettingsPath
    {
      get
      {
        // The desktop file name is returned whenever the default file is missing, even if the
        // desktop file is missing too; LoadSettings then leaves the empty defaults in place.
        if (!fileSystemAdapter.FileExists(DEFAULTSETTINGSPATH))
        {
          return DEFAULTDESKTOPSETTINGSPATH;
        }
        else
        {
          return DEFAULTSETTINGSPATH;
        }
      }
    }

    /// <summary>
    /// Gets the user settings path.
    /// </summary>
    public string UserSettingsPath
    {
      get
      {
        return this.userSettingsPath;
      }
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// The add application.
    /// </summary>
    /// <param name="application">
    /// The application.
    /// </param>
    public void AddApplication(Application application)
    {
      this.globalSettings.AddApplication(application);
    }

    /// <summary>
    /// The add log 4 net config file.
    /// </summary>
    /// <param name="application">
    /// The application.
    /// </param>
    /// <param name="f">
    /// The f.
    /// </param>
    public void AddLog4NetConfigFile(Application application, Log4NetFile f)
    {
      if (this.ApplicationExists(application.Name))
      {
        // Matching uses Application.Equals while the guard above checks by name, so an application
        // with an equal name but unequal fields passes the guard and First then throws.
        this.globalSettings.Applications.Where(a => a.Equals(application)).Select(a => a).First().AddLog4NetFile(f);
      }
      else
      {
        // ArgumentException treats the second argument as the parameter name, so the application
        // name is not substituted into the message.
        throw new System.ArgumentException("The application {0} does not exist in the current context!", application.Name);
      }
    }

    /// <summary>
    /// The add log file.
    /// </summary>
    /// <param name="application">
    /// The application.
    /// </param>
    /// <param name="f">
    /// The f.
    /// </param>
    public void AddLogFile(Application application, LogFile f)
    {
      if (this.ApplicationExists(application.Name))
      {
        this.globalSettings.Applications.Where(a => a.Equals(application)).Select(a => a).First().AddLogFile(f);
      }
      else
      {
        throw new System.ArgumentException("The application {0} does not exist in the current context!", application.Name);
      }
    }

    /// <summary>
    /// The application exists.
    /// </summary>
    /// <param name="moduleName">
    /// The module name.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    public bool ApplicationExists(string moduleName)
    {
      bool exists = this.globalSettings.ApplicationExists(moduleName);
      // PrinterPS counts as present only when it has an install path; an entry added by
      // UpdateModule with an empty path reports false here.
      if (exists && moduleName.Equals(PRINTERPS))
      {
        return !string.IsNullOrEmpty(this.globalSettings.GetApplication(PRINTERPS).Path);
      }

      return exists;
    }

    /// <summary>
    /// The clear log files.
    /// </summary>
    /// <param name="a">
    /// The a.
    /// </param>
    public void ClearLogFiles(Application a)
    {
      // GetApplication is called by name; its behaviour for an unknown name decides whether this
      // throws.
      this.globalSettings.GetApplication(a.Name).LogFiles.Clear();
    }

    /// <summary>
    /// The get log files.
    /// </summary>
    /// <param name="a">
    /// The a.
    /// </param>
    /// <returns>
    /// The <see cref="IEnumerable"/>.
    /// </returns>
    public IEnumerable<LogFile> GetLogFiles(Application a)
    {
      return this.globalSettings.GetApplication(a.Name).LogFiles;
    }

    /// <summary>
    /// The get log for net files.
    /// </summary>
    /// <param name="a">
    /// The a.
    /// </param>
    /// <returns>
    /// The <see cref="IEnumerable"/>.
    /// </returns>
    public IEnumerable<Log4NetFile> GetLogForNetFiles(Application a)
    {
      return this.globalSettings.GetApplication(a.Name).Log4NetConfigFiles;
    }

    /// <summary>
    /// The is module logging enabled.
    /// </summary>
    /// <param name="moduleName">
    /// The module name.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    /// <exception cref="ArgumentException">
    /// </exception>
    public bool IsModuleLoggingEnabled(string moduleName)
    {
      // Only the two module names below are recognised; the comparison is ordinal and
      // case-sensitive, and any other name throws.
      if (moduleName.Equals(DWPRINTER))
      {
        return this.moduleAdapter.IsRalviVikPrinterLoggingEnabled();
      }

      if (moduleName.Equals(PRINTERPS))
      {
        // Short-circuit order matters: the path is checked before it is handed to the module
        // adapter, so an unconfigured PrinterPS reads as disabled rather than failing.
        return this.globalSettings.ApplicationExists(moduleName) && !string.IsNullOrEmpty(this.globalSettings.GetApplication(moduleName).Path) && this.moduleAdapter.IsPrinterPSLoggingEnabled(this.globalSettings.GetApplication(moduleName).Path);
      }

      throw new System.ArgumentException("The module {0} is unknown!", moduleName);
    }

    /// <summary>
    /// The reload module settings.
    /// </summary>
    public void ReloadModuleSettings()
    {
      // Forces each module into the enabled state: if it is already on it is toggled off first,
      // then the unconditional toggle turns it back on, refreshing its log file list.
      if (this.IsModuleLoggingEnabled(DWPRINTER))
      {
        this.ToggleModuleLogging(DWPRINTER);
      }

      // After this toggle DWPRINTER is on whether or not it was on before.
      this.ToggleModuleLogging(DWPRINTER);

      if (this.IsModuleLoggingEnabled(PRINTERPS))
      {
        this.ToggleModuleLogging(PRINTERPS);
      }

      this.ToggleModuleLogging(PRINTERPS);
    }

    /// <summary>
    /// The toggle module logging.
    /// </summary>
    /// <param name="moduleName">
    /// The module name.
    /// </param>
    /// <exception cref="ArgumentException">
    /// </exception>
    public void ToggleModuleLogging(string moduleName)
    {
      if (moduleName.Equals(DWPRINTER))
      {
        this.TogglePrinterLogging();
        return;
      }

      if (moduleName.Equals(PRINTERPS))
      {
        this.TogglePrinterPSLogging();
        return;
      }

      throw new System.ArgumentException("The module {0} is unknown!", moduleName);
    }

    /// <summary>
    /// The update module.
    /// </summary>
    /// <param name="moduleName">
    /// The module name.
    /// </param>
    /// <param name="logFilePath">
    /// The log file path.
    /// </param>
    public void UpdateModule(string moduleName, string logFilePath)
    {
      if (!this.globalSettings.ApplicationExists(moduleName))
      {
        // A missing module is created with empty path and the user settings are saved, although
        // the entry is added to the global settings.
        this.globalSettings.AddApplication(new Application(moduleName, string.Empty, string.Empty, false));
        this.SaveUserSettings();
      }

      if (this.IsModuleLoggingEnabled(moduleName))
      {
        Application a = this.globalSettings.GetApplication(moduleName);

        // Duplicate paths are skipped so repeated toggles do not grow the log file list.
        if (!a.LogFiles.Any(lf => lf.Path.Equals(logFilePath)))
        {
          a.AddLogFile(new LogFile(logFilePath));
        }
      }
      else
      {
        this.globalSettings.GetApplication(moduleName).LogFiles.Clear();
      }
    }

    /// <summary>
    /// The toggle printer logging.
    /// </summary>
    private void TogglePrinterLogging()
    {
      // ToList forces the toggle to run once before UpdateModule is called for each returned path;
      // with no paths nothing is updated.
      this.moduleAdapter.ToggleRalviVikPrinterLogging().ToList().ForEach(p => this.UpdateModule(DWPRINTER, p));
    }

    /// <summary>
    /// The toggle printer ps logging.
    /// </summary>
    private void TogglePrinterPSLogging()
    {
      string appPath = this.globalSettings.GetApplication(PRINTERPS).Path;

      if (!string.IsNullOrEmpty(appPath))
      {
        string logFilePath = this.moduleAdapter.TogglePrinterPSLogging(this.globalSettings.GetApplication(PRINTERPS).Path);

        // The adapter result is checked after toggling: if logging is now off, the stored log
        // files are cleared and the returned path is ignored.
        if (!this.moduleAdapter.IsPrinterPSLoggingEnabled(this.globalSettings.GetApplication(PRINTERPS).Path))
        {
          this.globalSettings.GetApplication(PRINTERPS).LogFiles.Clear();
          return;
        }

        // The returned path is mapped first and then searched recursively; every .log file found
        // is appended without a duplicate check.
        IEnumerable<string> paths = this.fileSystemAdapter.GetFiles(Mapping.Instance.MapPath(logFilePath), "*.log", SearchOption.AllDirectories);

        foreach (string s in paths)
        {
          this.globalSettings.GetApplication(PRINTERPS).LogFiles.Add(new LogFile(s));
        }
      }
    }
    #endregion

    #region Resinstate manual changes
    /// <summary>
    /// Gets or sets the last used log level.
    /// </summary>
    public string LastUsedLogLevel
    {
      get
      {
        // Never returns null, so callers can use IsNullOrEmpty or Equals directly.
        return this.userSettings.LastUsedLevel ?? string.Empty;
      }

      set
      {
        this.userSettings.LastUsedLevel = value;
      }
    }

    /// <summary>
    /// The get current configured level.
    /// </summary>
    /// <param name="targetApplications">The target Applications.</param>
    /// <param name="file">The component.</param>
    /// <param name="level">The logger.</param>
    /// <returns>Return the log level.</returns>
    public string GetCurrentLevel(IEnumerable<Application> targetApplications, Log4NetFile file, LogLevel level)
    {
      foreach (Application a in targetApplications)
      {
        foreach (Log4NetFile f in a.Log4NetConfigFiles)
        {
          if (f.Equals(file))
          {
            foreach (LogLevel l in f.LogLevelSettings)
            {
              if (l.LevelType.Equals(level.LevelType) && l.Name.Equals(level.Name))
              {
                return l.Level;
              }
            }
          }
        }
      }

      return string.Empty;
    }

    /// <summary>
    /// The get default configured level.
    /// </summary>
    /// <param name="cf">The component.</param>
    /// <param name="lf">The logger.</param>
    /// <returns>The log level.</returns>
    public string GetDefaultLevel(Log4NetFile cf, LogLevel lf)
    {
      // userSettings is set in the constructor and only replaced by a load result, so
      // LatestApplications is normally the source.
      IEnumerable<Application> targetApplications = this.userSettings == null ? this.CurrentApplications : this.LatestApplications;

      return this.GetCurrentLevel(targetApplications, cf, lf);
    }

    /// <summary>
    /// The manual changes exist.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    public bool ManualChangesExist()
    {
      bool lastUsedKnown = !string.IsNullOrEmpty(this.LastUsedLogLevel);

      foreach (Application a in this.CurrentApplications)
      {
        foreach (Log4NetFile f in a.Log4NetConfigFiles)
        {
          foreach (LogLevel l in f.LogLevelSettings)
          {
            // With a last used level recorded, any logger differing from it counts as a manual
            // change; otherwise each logger is compared with its level in the user settings.
            if ((lastUsedKnown && !l.Level.Equals(this.LastUsedLogLevel)) || (!lastUsedKnown && !l.Level.Equals(this.GetDefaultLevel(f, l))))
            {
              return true;
            }
          }
        }
      }

      return false;
    }

    /// <summary>
    /// The set current as default.
    /// </summary>
    public void SetCurrentAsDefault()
    {
      foreach (Application a in this.LatestApplications)
      {
        foreach (Log4NetFile f in a.Log4NetConfigFiles)
        {
          foreach (LogLevel l in f.LogLevelSettings)
          {
            // Copies each global level into the user settings, matched by file and by logger type
            // and name; a logger missing from the global settings gets an empty string.
            l.Level = this.GetCurrentLevel(this.CurrentApplications, f, l);
          }
        }
      }

      // Clearing the last used level makes ManualChangesExist compare against these new defaults.
      this.userSettings.LastUsedLevel = string.Empty;
      this.SaveUserSettings();
    }

    /// <summary>
    /// The sync applications.
    /// </summary>
    public void SyncApplications()
    {
      // SequenceEqual is order-sensitive, so a reordering alone also triggers a sync and save.
      if (!this.CurrentApplications.SequenceEqual(this.LatestApplications))
      {
        // Missing entries are added before stale ones are removed; both loops iterate over ToList
        // copies because the user list changes during the loop.
        this.AddMissingApplications();
        this.RemoveRedundantApplications();
        this.SaveUserSettings();
      }
    }

    /// <summary>
    /// The update log level.
    /// </summary>
    /// <param name="level">
    /// The level.
    /// </param>
    public void UpdateLogLevel(string level)
    {
      this.userSettings.LastUsedLevel = level;
    }

    /// <summary>
    /// The add missing applications.
    /// </summary>
    private void AddMissingApplications()
    {
      foreach (Application s in this.CurrentApplications.ToList())
      {
        if (!this.LatestApplications.Contains(s))
        {
          this.userSettings.AddApplication(s);
        }
      }
    }

    /// <summary>
    /// The remove redundant applications.
    /// </summary>
    private void RemoveRedundantApplications()
    {
      foreach (Application s in this.LatestApplications.ToList())
      {
        if (!this.CurrentApplications.Contains(s))
        {
          this.userSettings.RemoveApplication(s);
        }
      }
    }
    #endregion

    #region Serialization
    /// <summary>
    /// The load settings.
    /// </summary>
    public void LoadSettings()
    {
      if (this.fileSystemAdapter.FileExists(this.SettingsPath))
      {
        // User settings are loaded only when a global settings file exists; otherwise both stay at
        // their previous values.
        this.globalSettings = this.serializationHandler.Load(this.SettingsPath);
        if (fileSystemAdapter.FileExists(this.UserSettingsPath))
        {
          this.userSettings = this.serializationHandler.Load(this.UserSettingsPath);
        }
        else
        {
          // The first run shares one instance between global and user settings, so later changes
          // to either affect both until the next load.
          this.userSettings = this.globalSettings;
          this.SaveUserSettings();
        }
      }
    }

    /// <summary>
    /// The save user settings.
    /// </summary>
    public void SaveUserSettings()
    {
      this.serializationHandler.Save(this.UserSettingsPath, this.userSettings);
    }
    #endregion
  }
}
