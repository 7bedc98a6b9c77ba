/*
 * Watches a root folder and its subfolders for PDF files and passes each Created or Changed
 * notification on through FileEvent. Start creates the system watcher with events still off and
 * launches a monitor thread. On each pass, that thread recreates the root if needed, turns on
 * event raising, and raises a synthetic Created event for every PDF present, oldest first. Passes
 * are spaced by the configured interval. Stop disposes the system watcher and sets it to null,
 * which ends the monitor loop at its next check.
 */
using RalviVik.Desktop.Logging;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace RalviVik.IO
{
    public class FileSystemWatcher
    {
        private static ILogger logger = Logger.GetLogger(typeof(FileSystemWatcher));

        private System.IO.FileSystemWatcher watcher;
        /// <summary>
        /// Marked volatile so a running monitor thread sees at once that a later Start has replaced
        /// it, and then exits.
        /// </summary>
        private volatile Thread monitorThread;
        private string rootPath;

        public event EventHandler<System.IO.FileSystemEventArgs> FileEvent;

        /// <summary>
        /// Interval between fallback rescans, in seconds; the constructor may override the default
        /// of 120 from the TimerBasedDirectoryWatchSeconds app setting.
        /// </summary>
        protected int timerBasedDirectoryWatchSeconds = 120;

        /// <summary>
        /// A root folder that cannot be created is only logged; the instance is still built, and
        /// the monitor loop tries again later.
        /// </summary>
        public FileSystemWatcher(string rootPath)
        {
            this.SetTimerBasedDirectoryWatchSeconds();

            var directoryInfo = new DirectoryInfo(rootPath);
            try
            {
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to instanciate new FileSystemWatcher.", ex);
            }

            this.rootPath = rootPath;
        }

        public string RootPath => rootPath;

        public virtual void Start()
        {
            try
            {
                logger.Debug(
                    $"Starting FileSystemWatcher for path '{this.RootPath}'.");

                // Restarting disposes any earlier watcher first, so only one system watcher is
                // live per instance. The old monitor thread ends once it is no longer the current one.
                Stop();
                // New system watchers do not raise events until EnableRaisingEvents is set, which
                // the monitor thread does on its first pass.
                watcher = new System.IO.FileSystemWatcher(rootPath, "*.pdf");
                watcher.IncludeSubdirectories = true;
                watcher.Created += OnFileCreated;
                watcher.Changed += OnFileChanged;
                watcher.Error += OnError;

                var watchThread = new Thread(() => MonitorWatcherWithFallback());
                monitorThread = watchThread;
                watchThread.Start();
            }
            catch (Exception ex)
            {
                logger.Error("FileSystemWatcher could not be started.", ex);
            }
        }

        /// <summary>
        /// Notifies when the instance of FileSystemWatcher has an internal error.
        /// </summary>
        /// <param name="sender"><see cref="System.IO.FileSystemWatcher"/></param>
        /// <param name="e"></param>
        private void OnError(object sender, System.IO.ErrorEventArgs e)
        {
            logger.Error("FileSystemWatcher encountered an error.", e.GetException());
        }

        #region Fallback mechanism to watch directory if the watcher does not work.

        private void MonitorWatcherWithFallback()
        {
            // Loops only while this instance is started, this thread is still the current monitor,
            // and the process is not shutting down.
            while (watcher != null && monitorThread == Thread.CurrentThread && !Environment.HasShutdownStarted)
            {
                try
                {
                    DirectoryInfo rootDirectoryInfo = new DirectoryInfo(rootPath);
                    // The continue still runs the finally, so a root that cannot be recreated is
                    // tried again only after a full interval.
                    if (!RecreateDirectory(rootDirectoryInfo))
                    {
                        continue;
                    }

                    // Set again on every pass, which also switches events back on if they have
                    // been turned off since the last pass.
                    if (!watcher.EnableRaisingEvents)
                    {
                        logger.Debug(
                            "FileSystemWatcher is enabled to raise Events on " + watcher.Path);

                        watcher.EnableRaisingEvents = true;
                    }

                    // if the watcher was already started and raises in any case events there could be files 
                    // that be imported twice, the watcher will raise Events on these files again but received
                    // events of queued jobs will be ignored.
                    var files = rootDirectoryInfo.GetFiles("*.pdf", SearchOption.AllDirectories)
                        .OrderBy(p => p.CreationTime).ToArray();
                    // Every PDF still present is reported again on every pass, so subscribers must
                    // tolerate repeated Created events for the same path.
                    foreach (System.IO.FileInfo file in files)
                    {
                        logger.Debug(
                            $"Creating a file event for file '{file.FullName}'.");

                        OnFileCreated(
                            this,
                            new System.IO.FileSystemEventArgs(WatcherChangeTypes.Created, file.DirectoryName, file.Name));
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Fallback mechanism in FileSystemWatcher encountered an error.", ex);
                }
                finally
                {
                    // Sleep longer time and also exit on shutdown
                    this.Sleep(1000 * timerBasedDirectoryWatchSeconds);
                }
            }

            if (watcher != null)
            {
                logger.Debug("FileSystemWatcher stopped monitoring of " + watcher.Path);
            }
        }

        /// <summary>
        /// Sleep, but check the status of the shutdown event a little bit more often
        /// </summary>
        /// <param name="milliseconds"></param>
        private void Sleep(int milliseconds)
        {
            // Naps in chunks of at most 500 ms so that Stop, a restart or shutdown ends the wait
            // early. A request for 1200 ms sleeps 500, 500 and then 200 ms.
            while (milliseconds > 0 && watcher != null && monitorThread == Thread.CurrentThread && !Environment.HasShutdownStarted)
            {
                Thread.Sleep(Math.Min(500, milliseconds));
                milliseconds -= 500;
            }
        }

        /// <summary>
        /// Returns whether the folder exists or could be created. For a path containing
        /// RalviVik\Desktop\Drop, the part in front of it must already exist: for
        /// D:\Data\RalviVik\Desktop\Drop\In, D:\Data\ is checked and nothing is created if it is
        /// absent.
        /// </summary>
        private static bool RecreateDirectory(DirectoryInfo info)
        {
            try
            {
                if (info.Exists)
                {
                    return true;
                }

                int idx = info.FullName.IndexOf(@"RalviVik\Desktop\Drop");
                if (idx > 0)
                {
                    DirectoryInfo rootDir = new DirectoryInfo(info.FullName.Substring(0, idx));
                    if (!rootDir.Exists)
                    {
                        return false;
                    }
                }

                info.Create();
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("Creation of drop folder failed.", ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Does not wait for the monitor thread; that thread notices the null watcher in its loop
        /// or its sleep checks and then stops.
        /// </summary>
        public virtual void Stop()
        {
            if (watcher == null) return;
            watcher.Dispose();
            watcher = null;
        }

        private void OnFileRenamed(object sender, System.IO.RenamedEventArgs e)
        {
        }

        /// <summary>
        /// Changed and Created notifications are forwarded the same way, with this instance as the
        /// sender; OnFileCreated also receives the synthetic rescan events.
        /// </summary>
        private void OnFileChanged(object sender, System.IO.FileSystemEventArgs e)
        {
            if (FileEvent != null)
                FileEvent(this, e);
        }

        private void OnFileCreated(object sender, System.IO.FileSystemEventArgs e)
        {
            if (FileEvent != null)
                FileEvent(this, e);
        }

        /// <summary>
        /// A missing, blank or non-integer setting leaves the interval at 120 seconds; any value
        /// that parses as an integer is used as it is.
        /// </summary>
        private void SetTimerBasedDirectoryWatchSeconds()
        {
            var valueInConfig = System.Configuration.ConfigurationManager.AppSettings.Get("TimerBasedDirectoryWatchSeconds");
            if (!string.IsNullOrWhiteSpace(valueInConfig) && int.TryParse(valueInConfig, out int watchSeconds))
            {
                this.timerBasedDirectoryWatchSeconds = watchSeconds;
            }
        }
    }
}
