/*
 * Hosts the OCR provider service over HTTP in a console process and keeps it running only while a
 * watched parent process is alive. Main first checks for the counter install and uninstall
 * switches and exits if one is given. Otherwise it reads an optional parent process id and URL
 * from the arguments, opens the service host with a basic HTTP endpoint and metadata publishing,
 * and polls once a second. The loop ends when Ctrl+C sets the shared shutdown flag, when the
 * runtime starts shutting down, or when the parent exits; the host is then closed, or aborted
 * after a communication failure.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using RalviVik.OCR.Common;
using RalviVik.OCR.Services.ProviderService;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Description;
using RalviVik.Logging.Log4net;

namespace RalviVik.OCR.Services.ProviderServiceConsole
{
    /// <summary>
    /// Thrown from the polling loop in Main when no parent process was found to watch.
    /// </summary>
    public class StartingOCRProviderProcessFailed : Exception
    {
        public StartingOCRProviderProcessFailed(string message) : base(message)
        {

        }
    }

    class ProviderServiceConsole
    {
        /// <summary>
        /// Shared between the Ctrl+C handler, which sets it, and the polling loop in Main, which
        /// reads it and also sets it once the parent process exits.
        /// </summary>
        static bool shutDownApplication = false;
        /// <summary>
        /// Holds the process the service watches. If it is null, Main ends by throwing
        /// StartingOCRProviderProcessFailed.
        /// </summary>
        static Process parentProcess = null;

        static void Main(string[] args)
        {
            // The counter switches are handled before any hosting, so running with one of them
            // only installs or removes the counters and then exits.
            if (RegisterOrUnregisterPerformanceCounters(args))
            {
                return;
            }

            Console.CancelKeyPress += Console_CancelKeyPress;

            // int.TryParse writes 0 here when parsing fails, so when the first argument is a URL
            // the id becomes 0 and FindParentProcess falls back to looking up processes by name.
            int parentProcessId = -1;
            // default URL to connect service
            string url = "http://localhost:9009/DwOCR/ProviderService";
            if (args != null && args.Length > 0)
            {
                if (int.TryParse(args[0], out parentProcessId))
                {
                    // first try to convert 'args[0]' in 'parentProcessId' integer
                    if (args.Length == 2)
                    {
                        // if args[0] has been parsed then take args[1] as url
                        url = args[1];
                    }
                }
                else
                {
                    // if 'args[0]' cannot be parsed as number then we assume it is the URL
                    url = args[0];
                }
            }

            // An argument that is not a well-formed absolute URI makes this throw before the host
            // is created.
            Uri uri = new Uri(url);
            ServiceHost selfHost = new ServiceHost(typeof(Service), uri);

            try
            {
                // The binding is built from a named configuration entry, so an entry with that
                // name must exist in the application configuration.
                BasicHttpBinding binding = new BasicHttpBinding("BasicHttpBinding_IOCRProviderService");
                selfHost.AddServiceEndpoint(typeof(RalviVik.OCR.Services.ProviderService.IService), binding, uri);

                // Enabling HTTP GET lets clients fetch the service metadata from the same base
                // address.
                ServiceMetadataBehavior smd = new ServiceMetadataBehavior();
                smd.HttpGetEnabled = true;
                selfHost.Description.Behaviors.Add(smd);

                selfHost.Open();
                
                Log.Info(string.Format("The OCR provider service is listening to port {0}", uri));
                Log.Info("Press <Ctrl+C> to terminate service.");
                Log.Info("");
                Console.Out.Flush();


                // ParentProcess is used so that it is ensured that this process is 
                // only active as long as its parent is also active.
                parentProcess = FindParentProcess(parentProcessId);

                // Each pass sleeps one second and then checks the watched parent. A null parent
                // throws StartingOCRProviderProcessFailed, which the CommunicationException
                // handler below does not catch, so the exception leaves Main.
                while (!Environment.HasShutdownStarted && !shutDownApplication)
                {
                    Thread.Sleep(1000);
                    if (parentProcess != null)
                    {
                        if (parentProcess.HasExited)
                        {
                            shutDownApplication = true;
                        }
                    }
                    else
                    {
                        throw new StartingOCRProviderProcessFailed(OCRCommon.Error_StartOCRProvicerProcessFailed);
                    }
                }
                selfHost.Close();
            }
            catch (CommunicationException cEx)
            {
                Log.Info(string.Format("An exception occurred: {0}", cEx.Message));
                // Abort ends the host immediately, without the orderly shutdown that Close
                // performs.
                selfHost.Abort();
            }
        }

        private static ILogger logger = Logger.GetLogger(typeof(ProviderServiceConsole));

        /// <summary>
        /// Returns the process to watch, or null. With a positive id it looks up that process and
        /// returns null if the process has already exited or the lookup throws. Otherwise it
        /// searches by process name and accepts a match only when exactly one process has the first
        /// name; it tries the second name only when the first name matches none. For example, two
        /// processes with the first name give null, and the second name is never searched.
        /// </summary>
        private static Process FindParentProcess(int parentProcessId)
        {
            if (parentProcessId > 0)
            {
                try
                {
                    var parentProcess = Process.GetProcessById(parentProcessId);
                    if (parentProcess.HasExited)
                    {
                        logger.Error("Possible parent process is already gone.");
                        return null;
                    }
                    logger.Debug(string.Format("Found parent process with id {0}", parentProcess.Id));
                    return parentProcess;
                }
                catch (Exception ex)
                {
                    logger.Error("Unable to detect parent process.", ex);
                    return null;
                }
            }
            else
            {
                var ralviVikDesktopAgent = Process.GetProcessesByName("RalviVik.DesktopService");

                logger.Debug(string.Format("Found in total {0} possible RalviVik.DesktopService.exe parent processes.", ralviVikDesktopAgent.Count()));
                Process result = null;
                if (ralviVikDesktopAgent.Count() > 1)
                {
                    var processIds = from p in ralviVikDesktopAgent select p.Id;
                    foreach (var processId in processIds)
                    {
                        logger.Error(string.Format("Found more than one possible RalviVik.DesktopService.exe parent process. ProcessId is {0}.", processId));
                    }
                    
                } else if(ralviVikDesktopAgent.Count() == 1)
                {
                    result = ralviVikDesktopAgent.First();
                }
                else
                {
                    logger.Error("No possible RalviVik.Desktop.exe parent process could be found.");
                    var ocrAgent = Process.GetProcessesByName("DWOCRService");

                    logger.Debug(string.Format("Found in total {0} possible DWOCRService.exe parent processes.", ocrAgent.Count()));
                    if (ocrAgent.Count() > 1)
                    {
                        var processIds = from p in ocrAgent select p.Id;
                        foreach (var processId in processIds)
                        {
                            logger.Error(string.Format("Found more than one possible DWOCRService.exe parent process. ProcessId is {0}.", processId));
                        }

                    }
                    else if(ocrAgent.Count() == 0)
                    {
                        logger.Error("No possible DWOCRService.exe parent process could be found.");
                    }
                    else
                    {
                        result = ocrAgent.First();
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Only sets the flag that the polling loop in Main reads between its one-second sleeps.
        /// </summary>
        static void Console_CancelKeyPress(object sender, ConsoleCancelEventArgs e)
        {
            shutDownApplication = true;
        }

        /// <summary>
        /// Register or unregister performance counters based on the command line arguments.
        /// </summary>
        /// <param name="args">The command line arguments.</param>
        /// <returns>true if one of the performance counter argument is found. Otherwise, false.</returns>
        private static bool RegisterOrUnregisterPerformanceCounters(string[] args)
        {
            if (args != null && args.Length > 0)
            {
                // The switches are compared without regard to case, so "-installcounters" also
                // matches.
                if (string.Equals(args[0], "-InstallCounters", StringComparison.InvariantCultureIgnoreCase))
                {
                    OcrPerformanceCounter.InstallCounters();
                }
                else if (string.Equals(args[0], "-UninstallCounters", StringComparison.InvariantCultureIgnoreCase))
                {
                    OcrPerformanceCounter.UninstallCounters();
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // Reached only when one of the two switches matched and its action ran.
            return true;
        }
    }
}
