/*
 * Hosts the capture service over HTTP for a parent process and keeps running until the parent
 * exits, a client requests shutdown, or 0 is pressed. Main takes the parent process id and the
 * base address, kills any other instance in this session, resolves the parent, creates the host
 * and starts a separate thread for a hidden form used by the imaging component. The main thread
 * then polls; the parent's HasExited and the static shutDownRequested flag, set from the service's
 * event, end the wait, after which the host is closed and the imaging component disposed.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using RalviVik.Desktop.CaptureService.Service;
using RalviVik.Desktop.CaptureService.Twain;
using RalviVik.Desktop.Logging;
using RalviVik.Wcf;

namespace RalviVik.Desktop.CaptureService.Host
{
    static class Program
    {
        private static ILogger logger = Logger.GetLogger(typeof(Program));
        /// <summary>
        /// WaitForShutDown polls this process, so it must be resolved before that loop runs.
        /// </summary>
        private static Process parentProcess;
        private static ServiceHost captureService;
        /// <summary>
        /// Set by the service's shutdown event and read by the polling loop; it is never reset.
        /// </summary>
        private static bool shutDownRequested = false;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // Arguments must be the parent process id, then the base address; any other count
            // exits before anything starts.
            if (args.Length != 2)
            {
                logger.Error("Wrong number of arguments detected.");
                System.Console.WriteLine("Wrong number of arguments detected.");
                return;
            }
            var parentProcessId = args[0];
            var serviceUrl = args[1];
            logger.Info("RalviVik CaptureService {0} is starting in session {1}...", GetVersion(),
                Process.GetCurrentProcess().SessionId);
            try
            {
                EnsureOnlyOnceInstancePerSession();
                parentProcess = GetDesktopProcess(parentProcessId);
                // Subscribed before the host is created, so a shutdown request from the first call
                // is not missed.
                CaptureServiceAsync.OnShutDownServiceRequested +=
                    CaptureService_OnShutDownServiceRequested;
                StartCaptureService(serviceUrl);
                StartWinFormForTwain();

                logger.Info("CaptureService is listening...");
                WaitForShutDown();

                logger.Info("CaptureService will shut down. The shutdown has been requested by client or parent process has exited.");
                // Application.Exit ends the message loop on the form's thread before the host is
                // closed and the imaging component disposed.
                Application.Exit();

                StopCaptureService();
            }
            catch (ParentProcessAlreadyExitedException)
            {
                logger.Info("Parent process with id {0} has already exited. Shuting down now...", parentProcessId);
            }
            catch (Exception ex)
            {
                logger.Fatal("An unexpected error occured. Application will terminate.", ex);
            }
            //WE MUST NOT MANUALLY TERMINATE THIS APPLICATION; WAIT UNTIL PROCESS ENDS ITSELF 
        }

        private static string GetVersion()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // CodeBase is a file URI, so it is converted to a local path before the version
            // resource is read.
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(new Uri(assembly.CodeBase).LocalPath);
            return fvi.FileVersion;
        }


		/// <summary>
		/// Kills another running instance of the Host in the current session, if there is one.
		/// </summary>
		private static void EnsureOnlyOnceInstancePerSession()
        {
            var currentProcess = Process.GetCurrentProcess();
            // Candidates are other processes with this name in the same session; only the first
            // one found is killed.
            var conflictingInstance = Process.GetProcessesByName("RalviVik.Desktop.CaptureService.Host")
                .Where(x => x.SessionId == currentProcess.SessionId)
                .Where(x => x.Id != currentProcess.Id)
                .FirstOrDefault();
            if (conflictingInstance != null)
            {
                try
                {
                    logger.Warning("A running instance of CaptureServiceService will be killed...");
                    conflictingInstance.Kill();
                    // Kill does not wait for the process to end, so half a second is given before
                    // startup continues.
                    System.Threading.Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    // A failed kill is only logged; startup goes on.
                    logger.Error("Could not kill other instance of CaptureServiceService.", ex);
                }
            }
        }

        private static void CaptureService_OnShutDownServiceRequested(object sender, EventArgs e)
        {
            shutDownRequested = true;
        }
        private static void StartCaptureService(string serviceUrl)
        {
            var baseAddress = new Uri(serviceUrl);

            captureService = HttpServiceHostFactory.Create(
                typeof(CaptureServiceAsync),
                new[] { baseAddress },
                "http://dev.ralvivik.com/desktopConfig",
                typeof(RalviVik.Desktop.CaptureService.Contract.Interfaces.ICaptureServiceAsync).FullName,
                false,
                null,
                false
            );
        }
        private static void StartWinFormForTwain()
        {
            // The form and its message loop run on their own thread so the main thread stays free
            // to poll.
            Thread thread = new Thread(new ThreadStart(delegate ()
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                HiddenForm twainForm = new HiddenForm(true);
                ImagingComponent.MainForm = twainForm;
                // Reading Handle creates the window handle, so it exists before Initialize runs.
                ImagingComponent.Handle = twainForm.Handle;

                ImagingComponent.Initialize();

                // Run form
                Application.Run(twainForm);
            }));

            thread.Start();
        }
        private static void WaitForShutDown()
        {
            var key = new ConsoleKeyInfo();
            System.Console.WriteLine("***** Enter 0 to exit RalviVik Capture Service *****");
            // Ends on 0 from the main row or numpad, parent exit, or a shutdown request. The inner
            // loop checks every 250 ms even with no key pressed, and ReadKey is skipped once a
            // stop condition holds so it cannot block; if the parent exits at 1.1 s, the 1.25 s
            // check sees it and the loop ends.
            while (key.Key != ConsoleKey.D0 && key.Key != ConsoleKey.NumPad0 && !parentProcess.HasExited && !shutDownRequested)
            {
                while ((!System.Console.KeyAvailable) && !parentProcess.HasExited && !shutDownRequested)
                {
                    Thread.Sleep(250);
                }
                if (!parentProcess.HasExited && !shutDownRequested)
                {
                    key = System.Console.ReadKey(true);
                }
            }
        }
        private static void StopCaptureService()
        {
            try
            {
                // Only an opened host is closed; the imaging component is disposed in either case.
                if ((captureService != null) && (captureService.State == CommunicationState.Opened))
                {
                    captureService.Close();
                }
                ImagingComponent.Dispose();
            }
            catch (Exception ex)
            {
                // Errors here are logged and swallowed, so Main still returns normally.
                logger.Error("CaptureService shut down failed with exception.", ex);
            }
        }
        private static Process GetDesktopProcess(string parentProcessId)
        {
            try
            {
                // "abc" raises FormatException and becomes a detection exception; an id with no
                // process, or one too large for int, reaches the general catch and is wrapped as
                // well.
                var id = int.Parse(parentProcessId);
                var parent = Process.GetProcessById(id);
                if (parent.HasExited)
                {
                    throw new ParentProcessAlreadyExitedException("Parent process is already gone.");
                }
                return parent;
            }
            catch (FormatException)
            {
                throw new ParentProcessDetectionException("Unable to parse process id of parent process.");
            }
            catch (ParentProcessAlreadyExitedException)
            {
                // Rethrown unchanged so the general catch below does not turn it into a detection
                // failure.
                throw;
            }
            catch (Exception ex)
            {
                logger.Error("Unable to detect parent process.", ex);
                throw new ParentProcessDetectionException("No possible parent process found.");
            }
        }
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception innerException = null;
            try
            {
                // ExceptionObject need not be an Exception; in that case null is logged.
                innerException = e.ExceptionObject as Exception;
                logger.Error("Unhandled exception occurred.", innerException);
            }
            catch
            {
                logger.Error("Unhandled exception occurred, but details could not be serialized.");
                if (innerException != null)
                {
                    logger.Error("Message is: " + innerException.Message);
                }
            }
        }
    }
    /// <summary>
    /// Raised for a parent id that cannot be parsed or resolved; Main handles it only in its
    /// general catch.
    /// </summary>
    internal class ParentProcessDetectionException : Exception
    {
        public ParentProcessDetectionException(string message) : base(message)
        {

        }
    }
    internal class ParentProcessAlreadyExitedException : Exception
    {
        public ParentProcessAlreadyExitedException(string message) : base(message)
        {

        }
    }
}
