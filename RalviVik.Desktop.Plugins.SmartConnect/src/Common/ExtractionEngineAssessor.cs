using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Threading;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    /// <summary>
    /// Picks the extraction engine for a window from the application database (036 ApplicationDatabase, JSON)
    /// that DownloadDatabase fetches; an application it does not list ends in TargetApplicationUnknownException,
    /// with the database's default engine as the guess.
    /// </summary>
    internal class ExtractionEngineAssessor : IExtractionEngineAssessor
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(ExtractionEngineAssessor));

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        private ApplicationDatabase database;

        public void DownloadDatabase(string settingsServiceUrl)
        {
            // The call returns at once. Until the download finishes, and after it fails, database
            // stays null and Assess throws without a guess.
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    using (var client = new WebClient())
                    using (var stream = new MemoryStream(client.DownloadData(settingsServiceUrl)))
                    {
                        database = (ApplicationDatabase)new DataContractJsonSerializer(typeof(ApplicationDatabase)).ReadObject(stream);
                    }
                }
                catch (Exception ex)
                {
                    logger.Warning("Downloading the application database failed.", ex);
                }
            });
        }

        public ExtractionEngine Assess(IntPtr hwnd)
        {
            // The field is read once so that a download finishing mid-call cannot mix two
            // databases.
            var db = database;
            uint pid;
            GetWindowThreadProcessId(hwnd, out pid);
            string path;
            // GetProcessById throws when the process has already exited. MainModule can throw for
            // a process this one may not inspect.
            using (var process = Process.GetProcessById((int)pid))
                path = process.MainModule.FileName;

            // The first entry in list order wins. A keyword matches anywhere in the full path,
            // ignoring case; otherwise the image name must equal the file name.
            var match = db?.SupportedApplications?.FirstOrDefault(app =>
                (!string.IsNullOrEmpty(app.PathKeyword) && path.IndexOf(app.PathKeyword, StringComparison.OrdinalIgnoreCase) >= 0)
                || (app.ProcessInformation != null && string.Equals(Path.GetFileName(path), app.ProcessInformation.ApplicationImageName, StringComparison.OrdinalIgnoreCase)));
            if (match != null)
                return match.Toolkit;

            ExtractionEngine guess;
            // A default engine name that names no ExtractionEngine member gives no guess.
            if (db != null && Enum.TryParse(db.DefaultExtractionEngine, out guess))
                throw new TargetApplicationUnknownException(guess);
            throw new TargetApplicationUnknownException();
        }
    }
}
