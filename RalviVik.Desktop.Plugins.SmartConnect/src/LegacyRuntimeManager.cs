/*
 * Detects a legacy SmartConnect runtime for the current user, reads its selected extraction
 * toolkit from a user.config file, and offers to uninstall it. Detection checks these in order:
 * running processes in this session, shortcut files in the Startup and Programs folders, and an
 * uninstall entry under HKCU. The uninstall flow runs on a background task and shows every message
 * box on the UI side through the dispatcher. It then deletes the startup shortcut, kills the
 * process, runs rundll32 with the registry uninstall string, and checks that the registry entry is
 * gone. Each failure type maps to its own error dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Linq;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Exceptions;
using RalviVik.Desktop.Plugins.SmartConnect.Properties;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using Microsoft.Win32;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
    /// <summary>
    /// Instance state is only the dispatcher and search root; detection, registry and process
    /// helpers are static and share the static logger.
    /// </summary>
    internal class LegacyRuntimeManager
    {
        /// <summary>
        /// Used to show message boxes from the background uninstall task; Invoke blocks that task
        /// until the box returns.
        /// </summary>
        private readonly IDispatcher dispatcher;
        /// <summary>
        /// Base folder searched by RetrieveSelectedExtractionToolkit for RalviVik* folders and the
        /// Apps\2.0\Data folder.
        /// </summary>
        private readonly string rootDirectory;

        private static ILogger logger = RalviVik.Desktop.Logging.Logger.GetLogger(typeof(LegacyRuntimeManager));

        /// <summary>
        /// Raised from inside the background task, not through the dispatcher, with the manager as
        /// sender and null event args.
        /// </summary>
        public static event EventHandler LegacyRuntimeHasBeenUninstalledSuccessfully;

        /// <summary>
        /// Defaults the search root to the user's LocalApplicationData folder.
        /// </summary>
        public LegacyRuntimeManager(IDispatcher dispatcher)
            : this(dispatcher, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData))
        {}

        public LegacyRuntimeManager(IDispatcher dispatcher, string rootDirectory)
        {
            // An empty string is rejected with the same ArgumentNullException as null.
            if (string.IsNullOrEmpty(rootDirectory))
            {
                throw new ArgumentNullException("rootDirectory");
            }

            this.dispatcher = dispatcher;
            this.rootDirectory = rootDirectory;
        }

        /// <summary>
        /// Lets callers refuse to continue while a legacy process runs in this session; the message
        /// reports the first match's PID and session.
        /// </summary>
        public static void ThrowIfLegacyRuntimeIsRunning()
        {
            // The returned query is deferred, so Count() and each First() call look up the process
            // list again.
            var legacyProcesses = RetrieveLegayRuntimeProcessesInSameSession();
            if (legacyProcesses.Count() > 0)
            {
                throw new LegacyRuntimeDetectedException(
                    string.Format("Legacy runtime with PID '{0}' detected in session {1}.", legacyProcesses.First().Id, legacyProcesses.First().SessionId));
            }
        }

        /// <summary>
        /// Returns ExtractionEngine.Undefined when no matching settings file exists or when any step
        /// fails, including an unparsable value, because every exception is caught and logged here.
        /// </summary>
        public ExtractionEngine RetrieveSelectedExtractionToolkit()
        {
            try
            {
                var parentDirectories = new List<string>();

                // Candidate roots are every top-level folder starting with "RalviVik" plus the
                // ClickOnce data folder when it exists; each one is searched recursively for
                // user.config.
                var directoriesInRootDirectory = Directory.EnumerateDirectories(this.rootDirectory, "RalviVik*", SearchOption.TopDirectoryOnly);
                // Candidate built as root\Apps\2.0\Data; it is added only when the folder exists.
                var pathToSmartConnectConfig = Path.Combine(this.rootDirectory, "Apps", "2.0", "Data");
                parentDirectories.AddRange(directoriesInRootDirectory);
                if (Directory.Exists(pathToSmartConnectConfig))
                {
                    parentDirectories.Add(pathToSmartConnectConfig);
                }

                // With no candidate folders the method falls through to Undefined.
                if (parentDirectories.Count > 0)
                {
                    var filesInAppsData = new List<string>();
                    foreach (var directory in parentDirectories)
                    {
                        var configFiles = Directory.EnumerateFiles(directory, "user.config", SearchOption.AllDirectories);
                        filesInAppsData.AddRange(configFiles);
                    }

                    // RalviVik* folders are searched before the Apps data folder, and the first
                    // file containing the marker text decides the result.
                    foreach (var file in filesInAppsData)
                    {
                        logger.Debug(string.Format("Checking file '{0}' if it is the legacy SmartConnect configuration file...", file));
                        if (IsSmartConnectConfigFile(file))
                        {
                            logger.Debug(string.Format("Found legacy SmartConnect configuration file in '{0}'.", file));
                            // Returns null when no GrabberSDKMethod setting is found; TryParse
                            // then fails, the parse throws, and the catch below yields Undefined.
                            var toolkitAsString = SearchInXmlTreeForExtractionTookit(file);
                            // Returning here, or throwing on a bad value, stops the search, so
                            // later matching files are never examined.
                            return ParseToolkitValueOrThrow(toolkitAsString);
                        }
                    }
                }
            }
            catch (Exception e)
 	        {
                logger.Warning("Unable to retrieve selected extraction toolkit of SmartConnect legacy runtime version.", e);
            }

            return ExtractionEngine.Undefined;
        }

        /// <summary>
        /// A plain substring test on the raw text, not an XML check; an unreadable file is logged
        /// and treated as non-matching so the search goes on.
        /// </summary>
        private static bool IsSmartConnectConfigFile(string path)
        {
            try
            {
                string fileContent = File.ReadAllText(path);
                if (fileContent.Contains("RalviVik.SmartConnect.Client"))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                logger.Warning(string.Format("Unable to read file '{0}'.", path), e);
            }

            return false;
        }

        /// <summary>
        /// Walks a fixed shape: the root element, its first child, that element's first child, and
        /// then that element's children. For the first child whose name attribute is
        /// GrabberSDKMethod, it returns the text of its first descendant. Load and lookup
        /// exceptions propagate to the caller's catch.
        /// </summary>
        private static string SearchInXmlTreeForExtractionTookit(string path)
        {
            var document = XDocument.Load(path);
            var rootElement = document.Elements().FirstOrDefault();
            if (rootElement != null)
            {
                var nextElement = rootElement.Elements().FirstOrDefault();
                if (nextElement != null)
                {
                    var setting = nextElement.Elements().FirstOrDefault();
                    if (setting != null)
                    {
                        foreach (var element in setting.Elements())
                        {
                            if (element.Attribute("name").Value == "GrabberSDKMethod")
                            {
                                // Descendants() yields the setting's nested elements, so the value
                                // is taken from its first inner element rather than the setting's
                                // own text.
                                var settingElement = element.Descendants().FirstOrDefault();
                                if (settingElement != null)
                                {
                                    return settingElement.Value;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        private static ExtractionEngine ParseToolkitValueOrThrow(string value)
        {
            ExtractionEngine toolkit;
            // Matching ignores case, and Enum.TryParse also accepts numeric strings; a null value
            // makes TryParse return false.
            var isKnownToolkit = Enum.TryParse<ExtractionEngine>(value, ignoreCase: true, result: out toolkit);
            if (isKnownToolkit)
            {
                logger.Debug(string.Format(
                    "Extracted value '{0}' from configuration file and parsed it successfully.", value));
                return toolkit;
            }

            logger.Warning(string.Format("Unable to parse extracted value '{0}'.", value));
            // The exception carries no message; RetrieveSelectedExtractionToolkit logs it and
            // returns Undefined.
            throw new UnableToParseExtractioEngineValueException();
        }

        /// <summary>
        /// Returns right after starting the task, so callers cannot observe completion. Every
        /// exception is caught inside the task and turned into a log entry plus an error dialog.
        /// </summary>
        public void UnInstallLegacyRuntimerIfInstalledAsync()
        {
            var task = new Task(() =>
            {
                try
                {
                    // Detection itself may throw UnableToUnInstallLegacyRuntimeException when the
                    // running process is outside local app data; the second catch handles that.
                    if (DetectLegacyRuntimeInstallation())
                    {
                        logger.Info("Detected SmartConnect legacy runtime version. Asking user to uninstall...");
                        
                        // Dispatcher.Invoke returns object, hence the cast; the task waits here
                        // for the user's answer.
                        var result = (MessageBoxResult)this.dispatcher.Invoke(
                            new Func<MessageBoxResult>(() => MessageBox.Show(
                                Resources.UninstallLegacyRuntime,
                                Resources.MessageBoxTitle,
                                MessageBoxButton.OKCancel,
                                MessageBoxImage.Asterisk)));

                        // With OKCancel, closing the box also yields Cancel, which ends the task
                        // without further messages.
                        if (result == MessageBoxResult.Cancel)
                        {
                            return;
                        }

                        logger.Info("Initiate uninstall of Smart Connect legacy runtime.");
                        UnInstallLegacyRuntime();

                        // Raised only after UnInstallLegacyRuntime returned without throwing, and
                        // before the success message is shown.
                        LegacyRuntimeHasBeenUninstalledSuccessfully(this, null);

                        this.dispatcher.Invoke(new Action(() => MessageBox.Show(
                            Resources.UninstallLegacyRuntimeFinished,
                            Resources.MessageBoxTitle,
                            MessageBoxButton.OK,
                            MessageBoxImage.Asterisk)));
                    }
                }
                catch (UninstallNotCompletedException e)
                {
                    // Reached when rundll32 exited with code 0 but the registry uninstall entry
                    // still exists.
                    logger.Warning("Legacy Smart Connect runtime could not be uninstalled. Probably user pressed cancel.", e);
                    this.dispatcher.Invoke(new Action(() => MessageBox.Show(
                            Resources.UninstallLegacyRuntimeFailed,
                            Resources.MessageBoxTitle,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error)));
                }
                catch (UnableToUnInstallLegacyRuntimeException e)
                {
                    // Reached when detection found a running legacy process whose main module path
                    // is not under local app data.
                    logger.Warning("Legacy Smart Connect runtime could not be uninstalled because not click once deployed.", e);
                    this.dispatcher.Invoke(new Action(() => MessageBox.Show(
                            Resources.UninstallLegacyRuntimeFailedNoClickOnce,
                            Resources.MessageBoxTitle,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error)));
                }
                catch (Exception e)
                {
                    // Covers every other failure, such as a missing or unexpected uninstall
                    // string, a non-zero exit code, or process access errors.
                    logger.Warning("Legacy Smart Connect runtime could not be uninstalled.", e);
                    this.dispatcher.Invoke(new Action(() => MessageBox.Show(
                            Resources.UninstallLegacyRuntimeFailed,
                            Resources.MessageBoxTitle,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error)));
                }
            });
            // Start schedules the work on the current TaskScheduler.
            task.Start();

            // Do not wait to not block 
        }

        /// <summary>
        /// Returns true on the first positive check; a running process outside local app data
        /// throws instead, so the shortcut and registry checks are skipped.
        /// </summary>
        private static bool DetectLegacyRuntimeInstallation()
        {
            var legacyProcesses = RetrieveLegayRuntimeProcessesInSameSession();
            if (legacyProcesses.Count() > 0)
            {
                // check if process was started through ClickOnce installation
                // ClickOnce installation path of legacy runtime is C:\Users\[Username]\AppData\Local\Apps\2.0\RCB20NNB.P95\RYZEWW8N.H0A\docu..ient_deb0a5b9f1f0219c_0002.0000_2ba611085df90394\RalviVik.SmartConnect.Client.exe
                var processPath = legacyProcesses.First().MainModule.FileName;
                // Compares the executable's full path against the LocalApplicationData folder, for
                // example a path under ...\AppData\Local\Apps\2.0\... passes. Reading MainModule
                // can itself throw, and that exception propagates to the caller.
                if (processPath.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)))
                {
                    logger.Info("Runtime legacy detection: detected running process with main module path in local app data.");
                    return true;
                }
                else
                {
                    logger.Warning(string.Format(
                        "Found SmartConnect legacy runtime but main module path does not match ClickOnce deployment. Path is '{0}'.", processPath));
                    throw new UnableToUnInstallLegacyRuntimeException();
                }
            }
            else
            {
                logger.Debug("No legacy runtime process detected.");
            }

            // is legacy runtime autostart on startup entry?
            string startupPath;
            try
            {
                startupPath = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
                logger.Debug(string.Format("Calculated startup path is '{0}'.", startupPath));
                if (Directory.Exists(startupPath))
                {
                    // Contains is applied to the full path, so a match anywhere in the path or
                    // file name counts.
                    var matchedEntries = Directory
                        .EnumerateFiles(startupPath)
                        .Where(x => x.Contains(Contract.Constants.RuntimeVersion1ShortcutName));

                    if (matchedEntries.Count() > 0)
                    {
                        logger.Info("Runtime legacy detection: detected entry in Start/StartUp folder.");
                        return true;
                    }
                }
            }
            catch
            {
                // Logs and rethrows, so enumeration errors reach the uninstall task's generic
                // catch.
                logger.Error("Search in startup path failed.");
                throw;
            }
            
            // user has on windows 7 manually created shortcut - which does not work anymore since the app was started
            // with a RalviVik signed certificate - but if user has started it manually
            string programsPath;
            try
            {
                // Looks in Programs\RalviVik\Smart Connect for the runtime's shortcut.
                programsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), "RalviVik", "Smart Connect");
                logger.Debug(string.Format("Calculated programs path is '{0}'.", programsPath));
                if (Directory.Exists(programsPath))
                {
                    var matchedEntries = Directory
                        .EnumerateFiles(programsPath)
                        .Where(x => x.Contains(Contract.Constants.RuntimeVersion1ShortcutName));

                    if (matchedEntries.Count() > 0)
                    {
                        logger.Info("Runtime legacy detection: detected entry in Start/All Programs folder.");
                        return true;
                    }
                }
            }
            catch
            {
                logger.Error("Search in programs path failed.");
                throw;
            }
            
            // legacy runtime detected if registry contains an uninstall entry for the smart connect client
            string uninstallString = RetrieveUninstallStringFromRegistry();

            // RetrieveUninstallStringFromRegistry turns registry errors into null, so a failed
            // read counts as not installed.
            if (!string.IsNullOrEmpty(uninstallString))
            {
                logger.Info("Runtime legacy detection: detected registry entry in Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall.");
                return true;
            }

            logger.Debug("Runtime legacy detection: No legacy runtime was detected.");
            return false;
        }

        /// <summary>
        /// The uninstall string is validated before any destructive step, so a missing or
        /// unexpected entry leaves the shortcut and process untouched.
        /// </summary>
        private void UnInstallLegacyRuntime()
        {
            // 1. retrieve uninstall string from registry
            string uninstallString = RetrieveUninstallStringFromRegistry();
            // A plain Exception, which the task maps to the generic failure dialog.
            if (string.IsNullOrEmpty(uninstallString))
            {
                throw new Exception("Uninstall string is null or empty.");
            }

            if (!uninstallString.Contains("RalviVik.SmartConnectClient.application"))
            {
                throw new Exception("Uninstall string seems to be corrupt.");
            }

            // 2. configure autostart is a registry entry - this is already deleted when RetrieveUninstallStringFromRegistry() returned entry
            // additionally the startup.lnk must be removed
            var startUpFolder = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            // File.Delete does not throw when the shortcut file is absent.
            File.Delete(Path.Combine(startUpFolder, Contract.Constants.RuntimeVersion1ShortcutName));

            // 3. terminate runtime
            var legacyProcess = RetrieveLegayRuntimeProcessesInSameSession().FirstOrDefault();
            if (legacyProcess != null)
            {
                // Only the first matching process in this session is killed.
                legacyProcess.Kill();
            }

            var rundll32 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "rundll32.exe");
            // The marker check above guarantees the string is at least 39 characters long, so
            // removing its first 13 characters cannot fail. The remainder is passed as rundll32's
            // argument string.
            var startInfo = new ProcessStartInfo(rundll32, uninstallString.Remove(0, 13));
            using (var process = Process.Start(startInfo))
            {
                // Blocks the background task until rundll32 exits; any non-zero exit code becomes
                // a generic failure.
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new Exception("ExitCode was not 0.");
                }
            }

            // 4. check if uninstall string is deleted in registry
            uninstallString = RetrieveUninstallStringFromRegistry();
            // An entry that is still present means the uninstall did not finish, which the task
            // reports with the failure dialog.
            if (!string.IsNullOrEmpty(uninstallString))
            {
                throw new UninstallNotCompletedException();
            }
        }

        /// <summary>
        /// Scans HKCU uninstall subkeys for one whose DisplayName equals "RalviVik Smart Connect
        /// Client" exactly (case-sensitive). It returns that key's UninstallString, or null when
        /// none matches. Any exception is logged and also yields null.
        /// </summary>
        static string RetrieveUninstallStringFromRegistry()
        {
            string foundUninstallString = null;
            try
            {
                using (var uninstallRoot = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall"))
                {
                    if (uninstallRoot != null)
                    {
                        foreach (var subKeyName in uninstallRoot.GetSubKeyNames())
                        {
                            // Each subkey is reopened read-only from HKCU by full path and
                            // disposed after the check.
                            using (var subKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\" + subKeyName))
                            {
                                if (subKey != null)
                                {
                                    var displayName = subKey.GetValue("DisplayName") as string;
                                    // A missing or non-string DisplayName becomes null and is
                                    // skipped.
                                    if (displayName != "RalviVik Smart Connect Client")
                                    {
                                        continue;
                                    }

                                    // The first matching key ends the scan even if its
                                    // UninstallString is missing, in which case null is returned.
                                    foundUninstallString = subKey.GetValue("UninstallString") as string;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Warning("Retrieving uninstall string from registry failed.", e);
                return null;
            }

            return foundUninstallString;
        }

        static IEnumerable<Process> RetrieveLegayRuntimeProcessesInSameSession()
        {
            // Limiting results to the caller's session keeps other users' instances out of
            // detection and Kill.
            int currentSessionId = Process.GetCurrentProcess().SessionId;
            // GetProcessesByName expects the name without extension; Replace strips every ".exe"
            // occurrence from the image name.
            var processImageName = Contract.Constants.RuntimeVersion1ImageName.Replace(".exe", string.Empty);

            var processesInSameSession = Process.GetProcessesByName(processImageName)
                          .Where(x => x.SessionId == currentSessionId);
            return processesInSameSession;
        }
    }
}
