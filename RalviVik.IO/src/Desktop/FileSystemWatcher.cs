/*
 * Watches each user's import folder and turns each PDF that appears there into an enqueued job.
 * ManageWatchers starts one watcher per user from the system configuration and keeps the static
 * userWatchers map in step with user-added and user-removed events; all of these paths take the
 * same type-wide lock. For each file event, OnFileEvent takes one of four slots and runs
 * AsyncOnFileEvent on a task. That method claims the path, waits until the file can be opened, and
 * calls EnqueueJobFromFiles. The job's target system and activity come from the folder levels
 * below the import root, and same-named sibling files go along as extra pieces.
 */
using System;
using System.IO;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using RalviVik.Desktop.Configuration;
using RalviVik.Desktop.Logging;
using RalviVik.Jobs;
using RalviVik.Jobs.Desktop;
using RalviVik.PDF;
using RalviVik.PDF.Dyna;

namespace RalviVik.Desktop
{
    using Resources = IO.Properties.Resources;

    public class FileSystemWatcher : RalviVik.IO.FileSystemWatcher
    {
        /// <summary>
        /// Producer string that EnqueueJobFromFiles compares with the PDF's producer field to
        /// detect print output that carries embedded control statements.
        /// </summary>
        private const string PrinterPsProducer = "RalviVik Printer PS";

        private static ILogger logger = Logger.GetLogger(typeof(FileSystemWatcher));

        private UserConfig config;
        private Guid id;
        private IJobManager jobManager;

        /// <summary>
        /// Set only by ManageWatchers and shared by every instance; no other shown code reads it.
        /// </summary>
        private static IEngine engine = null;
        /// <summary>
        /// Running watchers keyed by the user's security identifier, so each user has at most one
        /// entry; it is guarded by the lock on typeof(FileSystemWatcher).
        /// </summary>
        private static ConcurrentDictionary<string, FileSystemWatcher> userWatchers =
            new ConcurrentDictionary<string, FileSystemWatcher>();

        /// <summary>
        /// These delegates default to the real file APIs and can be swapped through the static
        /// properties below; WaitForFurtherChanges probes files only through FileOpenRead.
        /// </summary>
        private static Func<string, DateTime> fileLastWriteTime = File.GetLastWriteTime;
        private static Func<string, Stream> fileOpenRead = File.OpenRead;

        /// <summary>
        /// Time the watcher waits for the file to get writable
        /// </summary>
        private TimeSpan waitTime = new TimeSpan(0, 0, 5);

        /// <summary>
        /// Prevents multiple handling of a file to import.
        /// </summary>
        private ConcurrentDictionary<string, string> filesProcessing = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Caps concurrent AsyncOnFileEvent runs at four; each slot is taken in OnFileEvent and
        /// given back in AsyncOnFileEvent's outer finally.
        /// </summary>
        private SemaphoreSlim parallelEventsHandling = new SemaphoreSlim(4);

        /// <summary>
        /// GetRootPath runs as the base constructor's argument, so a null config throws
        /// ArgumentNullException before the base class creates the folder.
        /// </summary>
        public FileSystemWatcher(UserConfig config, IJobManager jobManager) : base(GetRootPath(config))
        {
            id = Guid.NewGuid();

            // A null jobManager argument falls back to the shared JobManager.Instance; if that is
            // also null, construction fails with ArgumentException.
            if (jobManager == null)
            {
                this.jobManager = JobManager.Instance;
            }
            else
            {
                this.jobManager = jobManager;
            }

            if (this.jobManager == null)
            {
                throw new ArgumentException("JobManager is not initialized and argument is null.");
            }

            this.config = config;

            // Subscribes before Start is called, so events from the rescan, which runs as soon as
            // the monitor thread starts, already reach OnFileEvent.
            this.FileEvent += OnFileEvent;

            logger.Debug($"FileSystemWatcher created for user {config.User.SecurityIdentifier} " +
                         $"watching folder '{GetRootPath(config)}'.");
        }

        private static string GetRootPath(UserConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException();
            }

            return config.ImportRootPath;
        }

        #region Overrides

        public override void Start()
        {
            base.Start();
        }

        public override void Stop()
        {
            base.Stop();
        }

        #endregion

        /// <summary>
        /// Runs on the base watcher's event thread and blocks it until a slot frees. With the
        /// default of 120 seconds it waits up to 120000 ms; if the wait fails, the event is dropped
        /// and only a warning is logged.
        /// </summary>
        private void OnFileEvent(object sender, System.IO.FileSystemEventArgs args)
        {
            if (parallelEventsHandling.Wait(timerBasedDirectoryWatchSeconds * 1000))
            {
                // The task releases the semaphore slot itself, so this method must not release it
                // on the success path.
                var thread = new Task(() => this.AsyncOnFileEvent(sender, args));
                thread.Start();
            }
            else
            {
                logger.Warning($"The file event will be dropped. The system is too busy.");
            }
        }

        private void AsyncOnFileEvent(object sender, System.IO.FileSystemEventArgs args)
        {
            try
            {
                // Only Created events are handled; Changed events still pass through the outer
                // finally, which releases the slot.
                if (args.ChangeType == WatcherChangeTypes.Created)
                {
                    // Checking and adding under one lock stops two overlapping events for the same
                    // path, such as a real Created event and a rescan event, from both enqueuing
                    // it. The early return still runs the outer finally and releases the slot.
                    lock (this)
                    {
                        if (filesProcessing.ContainsKey(args.FullPath))
                        {
                            logger.Debug($"File already handeled {args.FullPath}");
                            return;
                        }

                        logger.Verbose($"Add file '{args.FullPath}' to processing list");
                        filesProcessing.AddOrUpdate(args.FullPath, args.FullPath, (oldKey, oldValues) => args.FullPath);
                    }

                    try
                    {
                        logger.Verbose("Wait until file isn't locked anymore.");
                        // Throws TimeoutException if the file stays unopenable for waitTime, and
                        // FileNotFoundException if the file has disappeared. In both cases no job
                        // is created and the user is not notified.
                        WaitForFurtherChanges(args.FullPath, waitTime);
                        try
                        {
                            // Errors while building or enqueuing the job, including a folder name
                            // that is not a number, are reported to the user as a notification.
                            EnqueueJobFromFiles(config, args.FullPath);
                        }
                        catch (Exception jobInfoFailed)
                        {
                            logger.Error("Failed to create a job for " + args.FullPath, jobInfoFailed);
                            NotifyUser(args.Name, Resources.JobCouldNotBeStarted, jobInfoFailed);
                        }
                    }
                    catch (TimeoutException)
                    {
                        logger.Warning("The file is not accessible. {0}", args.FullPath);
                    }
                    catch (FileNotFoundException)
                    {
                        // Nothing to do. 
                    }
                    finally
                    {
                        logger.Debug($"Remove file '{args.FullPath}' from processing list.");
                        // Removing the path in finally lets a later event for the same path, such
                        // as the next periodic rescan, import the file again if it is still in the
                        // folder.
                        this.filesProcessing.TryRemove(args.FullPath, out _);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("DwFileSystemWatcher encountered error in OnFileEvent.", ex);
            }
            finally
            {
                parallelEventsHandling.Release();
                logger.Debug($"Finished event for file {args.FullPath}.");
            }
        }

        /// <summary>
        /// Shows a three-second error notification to the watcher's own user, identified by
        /// security identifier, with the file name and the exception message.
        /// </summary>
        private void NotifyUser(string file, string title, Exception failed)
        {
            var notification = new Notification()
            {
                Icon = NotificationIcon.Error,
                Title = title,
                Message = string.Format(Resources.ErrorProcessingFile, file, failed.Message),
                Milliseconds = 3000
            };

            notification.Show(this.config.User.SecurityIdentifier);
        }

        private static Func<string, Stream> FileOpenRead
        {
            get => fileOpenRead;
            set => fileOpenRead = value;
        }

        private static Func<string, DateTime> FileLastWriteTime
        {
            get => fileLastWriteTime;
            set => fileLastWriteTime = value;
        }

        /// <summary>
        /// Wait for file access or raise exception if the maximum waitTime is exceeded
        /// </summary>
        /// <param name="filepath">file to wait for</param>
        /// <param name="waitTime"></param>
        private static void WaitForFurtherChanges(string filepath, TimeSpan waitTime)
        {
            try
            {
                // Polls about every 100 ms until the file opens for reading. A file held open for
                // 300 ms is typically freed after three or four attempts, and with the default
                // five-second waitTime the loop gives up at the first check past the deadline.
                var timeout = DateTime.Now + waitTime;
                bool lockedExclusive = false;
                do
                {
                    if (DateTime.Now > timeout)
                    {
                        throw new TimeoutException(string.Format("File was not available within {0}", waitTime));
                    }

                    try
                    {
                        // Opening and disposing the stream right away only tests access; any
                        // failure other than a missing file is counted as still locked.
                        using (FileOpenRead(filepath))
                        {
                            lockedExclusive = false;
                        }
                    }
                    catch (FileNotFoundException)
                    {
                        throw;
                    }
                    catch
                    {
                        lockedExclusive = true;
                    }

                    if (lockedExclusive)
                        Thread.Sleep(100);
                } while (lockedExclusive);
            }
            catch (FileNotFoundException)
            {
                throw;
            }
            catch (TimeoutException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Any other unexpected exception is logged and swallowed here, so the caller goes
                // on to enqueue the job as if the file were free.
                logger.Error("Error in DwFileSystemWatcher while waiting for changes.", ex);
            }
        }

        /// <summary>
        /// Must be called once before watching begins. It subscribes to configuration changes and
        /// starts one watcher per configured user, all under the type lock so that Shutdown and the
        /// add or remove handlers cannot interleave.
        /// </summary>
        public static void ManageWatchers(IEngine engine)
        {
            if (engine == null)
            {
                throw new ArgumentNullException(nameof(engine));
            }

            FileSystemWatcher.engine = engine;

            try
            {
                var systemConfig = SystemConfig.Get();
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(typeof(FileSystemWatcher), ref lockTaken);
                    systemConfig.UserConfigRemoved += OnUserConfigRemoved;
                    systemConfig.UserConfigAdded += OnUserConfigAdded;
                    foreach (var user in systemConfig.Users)
                    {
                        var userConfig = systemConfig.GetUserConfig(user);
                        logger.Debug($"Start watcher for user '{user.UserName}' and path '{userConfig.ImportRootPath}'.");
                        var watcher = new FileSystemWatcher(userConfig, null);
                        watcher.Start();
                        // A second entry for the same security identifier replaces the stored
                        // watcher.
                        userWatchers.AddOrUpdate(user.SecurityIdentifier, watcher, (oldKey, oldValue) => watcher);
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(typeof(FileSystemWatcher));
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Exception while creating DwFileSystemWatcher for all users.", ex);
            }
        }

        /// <summary>
        /// Unsubscribes the configuration handlers first, so no new watcher can be added while the
        /// existing ones are stopped and the map is cleared.
        /// </summary>
        public static void Shutdown()
        {
            try
            {
                var systemConfig = SystemConfig.Get();
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(typeof(FileSystemWatcher), ref lockTaken);
                    systemConfig.UserConfigRemoved -= OnUserConfigRemoved;
                    systemConfig.UserConfigAdded -= OnUserConfigAdded;
                    foreach (var watcher in userWatchers.Values)
                    {
                        logger.Debug($"Stop watcher for path '{watcher.RootPath}'.");
                        watcher.Stop();
                    }

                    userWatchers.Clear();
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(typeof(FileSystemWatcher));
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error during shutdown of filesystem watchers.", ex);
            }
        }

        /// <summary>
        /// Starts a watcher for a newly configured user; failures are logged and not rethrown into
        /// the configuration event.
        /// </summary>
        private static void OnUserConfigAdded(WindowsUserInfo user)
        {
            try
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(typeof(FileSystemWatcher), ref lockTaken);
                    var userConfig = SystemConfig.Get().GetUserConfig(user);
                    logger.Debug($"Start watcher for user '{user.UserName}' and path '{userConfig.ImportRootPath}'.");
                    var watcher = new FileSystemWatcher(userConfig, null);
                    watcher.Start();
                    // If this user already has a watcher, the old one is stopped before the new
                    // one takes its place, so at most one watcher keeps running per identifier.
                    userWatchers.AddOrUpdate(
                            user.SecurityIdentifier, 
                            watcher, 
                            (oldKey, oldValue) =>
                            {   if (oldValue != null) oldValue.Stop();
                                return watcher;
                            });
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(typeof(FileSystemWatcher));
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error creating FileSystemWatcher for new user config.", ex);
            }
        }

        /// <summary>
        /// Stops the user's watcher and then drops it from the map; a user without a watcher is
        /// ignored.
        /// </summary>
        private static void OnUserConfigRemoved(WindowsUserInfo user)
        {
            try
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(typeof(FileSystemWatcher), ref lockTaken);
                    FileSystemWatcher watcher;
                    if (userWatchers.TryGetValue(user.SecurityIdentifier, out watcher))
                    {
                        logger.Debug($"Stop watcher for user '{watcher.RootPath}'.");
                        watcher.Stop();
                        userWatchers.TryRemove(user.SecurityIdentifier, out watcher);
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(typeof(FileSystemWatcher));
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error during removing FileSystemWatcher due to removed UserConfig.", ex);
            }
        }

        /// <summary>
        /// Builds and enqueues one job for the dropped file. Extra pieces come either from
        /// same-named sibling files or, when there are none, from control statements extracted from
        /// the PDF. The job's parameters record the file's metadata and mark the document source as
        /// the printer.
        /// </summary>
        public void EnqueueJobFromFiles(UserConfig config, string path)
        {
            logger.Debug("Enqueue job from file {0}", path);
            var file = new FileInfo(path);

            string activityToStart;
            // For "report.pdf" this gives "report.", so the search pattern "report.*" finds
            // siblings that share the base name.
            string fileNameBase = Path.GetFileNameWithoutExtension(file.Name) + '.';
            var pieces = new List<string>();
            var filenameLength = fileNameBase.Length;
            foreach (var fileInWatchedDir in file.Directory.EnumerateFiles(fileNameBase + "*"))
            {
                // The part after the base name must contain no further dot: "report.xml"
                // qualifies, "report.v2.xml" does not. The check on the next line stops the
                // dropped file itself from listing itself as a piece.
                if (fileInWatchedDir.Name.Length <= filenameLength ||
                    fileInWatchedDir.Name.Substring(fileNameBase.Length).Contains('.') == false)
                {
                    if (fileInWatchedDir.FullName != file.FullName)
                    {
                        pieces.Add(fileInWatchedDir.FullName);
                    }
                }
            }

            // The PDF is inspected only when no sibling pieces were found; the file saved by the
            // cleaning step, when it is not null, becomes the single piece.
            if (pieces.Count == 0)
            {
                using (var pdf = new RalviVik.PDF.Dyna.PdfDocument(file.FullName, ParsingDepth.Standard))
                {
                    if (pdf.PdfInfo.Producer == PrinterPsProducer && pdf.HasControlStatements())
                    {
                        var newPdf = pdf.CleanPdfAndSaveControlStatementsFile(PrinterPsProducer);
                        if (newPdf != null)
                            pieces.Add(newPdf);
                    }
                }
            }

            var parameters = new Parameters();
            var fileInformation = GetFileInformation(file);
            parameters.SetSerializable(Parameter.Keys.FileInfo, fileInformation);
            parameters.Set(Parameter.Keys.DocumentSource, DocumentSource.Printer);

            // With overwrite set to false, an ImportStart value already present in the parameters
            // is kept.
            parameters.Set(
                Parameter.Keys.ImportStart,
                fileInformation.CreationTime.ToUniversalTime(),
                overwrite: false);

            var targetSystem = GetTargetSystem(config, file, out activityToStart);
            // The cast with ?. passes a null target system id when GetTargetSystem returns null.
            // The file itself goes in as the main document and the collected siblings as pieces.
            jobManager.EnqueueJob(
                config.User.SecurityIdentifier,
                ((ITargetSystemIdContainer)targetSystem)?.TargetSystemId,
                activityToStart,
                new[] { file.FullName },
                pieces.ToArray(),
                parameters,
                true);
        }

        /// <summary>
        /// Reads the folder path below the import root. The first level must be a numeric target
        /// system id, and the optional second level names the activity; deeper levels are ignored.
        /// </summary>
        private ITargetSystem GetTargetSystem(UserConfig config, FileInfo file, out string activityToStart)
        {
            var rootPath = new DirectoryInfo(config.ImportRootPath);
            string pathAfterRoot = file.Directory.FullName.Substring(rootPath.FullName.Length);

            string[] path = pathAfterRoot.Split(new[] { Path.DirectorySeparatorChar.ToString() }, StringSplitOptions.None);
            var idx = 0;
            // On Windows the remainder usually starts with a separator: a file under
            // root\12\Invoice gives "\12\Invoice", which splits to ["", "12", "Invoice"], so idx
            // becomes 1, the id is 12 and the activity is "Invoice".
            if (path[0] == string.Empty && path.Length > 1)
            {
                idx = 1;
            }

            if (path.Length > 1 + idx)
            {
                activityToStart = path[idx + 1];
            }
            else
            {
                activityToStart = null;
            }

            // A file directly under root\12 gives a null activity. A file in the root itself
            // leaves [""], so int.Parse throws FormatException, and AsyncOnFileEvent turns that
            // into a user notification.
            int targetSystemId = int.Parse(path[idx]);
            return config.GetTargetSystem(targetSystemId);
        }

        private static string GetJobTempPath(string jobPath, FileInfo toMove)
        {
            string fullpath = Path.Combine(jobPath, toMove.Name);
            if (fullpath.Length > 200 && toMove.Name.Length > 50)
                fullpath = Path.Combine(jobPath, toMove.Name.Substring(0, 50 - toMove.Extension.Length) + toMove.Extension);
            return fullpath;
        }

        private static string GetNewName(FileInfo toMove, int postfix)
        {
            int lenExt = toMove.Extension == null ? 0 : toMove.Extension.Length;

            // Get the start length that we keep - the remaining Length is chars + extension at max
            int startLen = toMove.Name.Length - lenExt;
            return toMove.Name.Substring(0, startLen) + postfix + toMove.Extension;
        }

        private static FileInformation GetFileInformation(FileInfo file)
        {
            FileInformation fInfo = new FileInformation();

            // Refresh the Timestamps for the document
            file.Refresh();

            // Times are taken after the refresh, so they describe the file as it is once the wait
            // is over.
            fInfo.CreationTime = file.CreationTimeUtc;
            fInfo.ModificationTime = file.LastWriteTimeUtc;
            fInfo.DirectoryName = file.Directory.Name;
            // Strips the dot, so ".pdf" is stored as "pdf", and Name below holds only the base
            // name.
            fInfo.Extension = file.Extension.Replace(".", string.Empty);
            fInfo.FullName = file.FullName;
            fInfo.Name = Path.GetFileNameWithoutExtension(file.Name);
            fInfo.NameWithExtension = file.Name;
            // A folder at a drive root has no parent, and in that case ParentDirectoryName is
            // stored as null.
            if (file.Directory.Parent != null)
            {
                fInfo.ParentDirectoryName = file.Directory.Parent.Name;
            }
            else
            {
                fInfo.ParentDirectoryName = null;
            }

            return fInfo;
        }
    }
}
