/*
 * Represents one pooled provider process running the provider service console executable, reached
 * over a BasicHttp WCF client at an address built from the base URL, provider Guid and process
 * number. InitProcess repeatedly creates the client and asks the provider to initialize its
 * engine. ShutDownProcess later sends a shutdown and closes the client only if that initialization
 * succeeded. Load combines queued, running and waiting requests so the pool can compare processes.
 * OnExceptionThrown handles failed requests by logging, marking the request, rebuilding the client
 * or killing the process.
 */
using System;
using System.ServiceModel;
using RalviVik.Common.ProcessPool;
using RalviVik.Logging.Log4net;
using RalviVik.Logging.Log4net.OCR;
using RalviVik.OCR.Common;
using RalviVik.OCR.Services.OCRService.Exceptions;
using RalviVik.OCR.Services.OCRService.ProviderService;
using RalviVik.Settings.OCR;

namespace RalviVik.OCR.Services.OCRService
{
    public class Process : RalviVik.Common.ProcessPool.Process, IOCRProcess
    {
        private const string providerServicePath = "RalviVik.OCR.Services.ProviderServiceConsole.exe";
        private Guid providerGuid;
        private ILogger logger = RalviVik.Logging.Log4net.Logger.GetLogger(typeof(Process));

        private ProviderServiceClient client;
        private bool engineInitialized = false;
        private int documentCount = 0;
        private bool executesRequest = false;
        private OcrServiceSettings ocrSettings;

        public Process(int processId, Guid providerGuid, OcrServiceSettings ocrServiceSettings)
            : base(processId, providerServicePath, ocrServiceSettings.OcrProviders.BaseServiceURL)
        {
            this.providerGuid = providerGuid;
            this.endpointAddress = new EndpointAddress(GetProviderServiceUrl(processId, providerGuid, ocrServiceSettings));
            this.ocrSettings = ocrServiceSettings;
        }

        /// <summary>
        /// Joins the parts with underscores: base URL B, provider Guid G and process number 3 give
        /// B_G_3, so each process of each provider gets its own endpoint.
        /// </summary>
        private static string GetProviderServiceUrl(int processId, Guid providerGuid, OcrServiceSettings ocrServiceSettings)
        {
            return string.Format("{0}_{1}_{2}", ocrServiceSettings.OcrProviders.BaseServiceURL, providerGuid, processId);
        }

        /// <summary>
        /// Write-only flag; each change also refreshes LastAccessTime.
        /// </summary>
        public bool ExecutesRequest
        {
            set
            {
                LastAccessTime = DateTime.Now;
                executesRequest = value;
            }
        }

        /// <summary>
        /// Queue length plus one for a request being executed and one for a request waiting to be
        /// queued: two queued, one running and one waiting give 4.
        /// </summary>
        public override int Load
        {
            get
            {
                int load = QueueSize;
                if (executesRequest)
                {
                    load++;
                }
                if (RequestWaitingToBeQueued)
                {
                    load++;
                }
                return load;
            }
        }

        public void IncrementDocuments(int count)
        {
            documentCount += count;
        }

        /// <summary>
        /// A count that would go negative is logged at Debug level and clamped to zero.
        /// </summary>
        public void DecrementDocuments(int count)
        {
            documentCount -= count;
            if (documentCount < 0)
            {

                Logger.Debug(new OCRMessageContext() { serviceID = Id.ToString(), logType = "Provider Service" }, string.Format("Invalid number of open documents for process {0}", Id), null);
                documentCount = 0;
            }
            
        }

        public Guid Provider
        {
            get { return providerGuid; }
        }

        /// <summary>
        /// Creates the client on first use and again after ShutDownProcess has cleared it.
        /// </summary>
        public ProviderServiceClient Client
        {
            get
            {
                if (client == null)
                {
                    NewClient();
                }
                return client;
            }
        }

        /// <summary>
        /// Makes up to 30 tries, pausing one second after each failed one; success breaks out
        /// before the pause. A provider fault increments tryCount before comparing it with
        /// maxTries, so a fault on try 29 brings it to 30 and is rethrown. Endpoint-not-found and
        /// other exceptions increment after logging. After 30 such failures tryCount is 31, the
        /// loop ends and ProviderInitailizationFailed is thrown.
        /// </summary>
        protected override void InitProcess()
        {
            const int maxTries = 30;
            Logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service"}, string.Format("Initialize OCR engine for the started provider process {0}", Id.ToString()), null);
            int tryCount = 1;
            while (tryCount <= maxTries)
            {
                try
                {
                    // Creates a fresh client for every try, so a channel left faulted by the
                    // previous try is not reused.
                    NewClient();
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Try to initialize OCR engine of OCR provider process {0} (count={1})", Id, tryCount), null);
                    Client.InitProvider(this.Provider);
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format(OCRCommon.EngineInitializationSuccess, Id), null);
                    engineInitialized = true;
                    break;
                }
                catch (FaultException<ExceptionInfo> e)
                {
                    string faultException = OCRCommon.FaultExceptionText;
                    string exceptionText = string.Format(faultException, e.Detail.Operation, e.Detail.Message, e.Detail.Exception);
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Exception occured during initialization of provider process {0} : {1}", Id, exceptionText), null);
                    tryCount++;
                    if (tryCount == maxTries)
                    {
                        logger.Fatal(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format(OCRCommon.EngineNotInitialized2, Id), null);
                        throw;
                    } 
                }
                catch (EndpointNotFoundException e)
                {
                    // An unreachable endpoint is only retried while the process state is Found. In
                    // any other state initialization fails at once, wrapping the endpoint error.
                    if (State != ProcessState.Found)
                    {
                        logger.Fatal(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format(OCRCommon.EngineNotInitialized2, Id), null);
                        throw new ProviderInitailizationFailed(e);
                    }  
                    string failMessage = OCRCommon.EngineInitializationFailed;
                    string failTxt = string.Format(failMessage, Id.ToString());
                    // Only the final try logs at Fatal and Error; earlier failures go to Debug.
                    if (tryCount == maxTries)
                    {
                        logger.Fatal(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "Last try of initialization failed.", e);
                        logger.Error(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, failTxt, null);
                    }
                    else
                    {
                        logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "", e);
                        logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, failTxt, null);
                    }

                    tryCount++;
                }
                catch (Exception e)
                {
                    string failMessage = OCRCommon.EngineInitializationFailed;
                    string failTxt = string.Format(failMessage, Id.ToString());
                    if (tryCount == maxTries)
                    {
                        logger.Fatal(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "", e);
                        logger.Error(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, failTxt, null);
                    }
                    else
                    {
                        logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "", e);
                        logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, failTxt, null);
                    }

                    tryCount++;
                }

                System.Threading.Thread.Sleep(1000);


            }
            if (tryCount > maxTries)
            {
                string initializeFailed = string.Format(OCRCommon.EngineNotInitialized2, Id);
                logger.Fatal(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, initializeFailed,null);
                throw new ProviderInitailizationFailed();
            }
        }

        public void NewClient()
        {
            // Binding settings come from the named binding configuration; the address is the
            // per-process endpoint set in the constructor.
            var binding = new BasicHttpBinding("BasicHttpBinding_OCRProviderService");
            client = new ProviderServiceClient(binding, EndpointAddress);
            // Every call on this client is bounded by the configured request timeout.
            client.InnerChannel.OperationTimeout = GetOperationTimeout();
            if (client == null)
            {
                throw new CreationPoviderClientFailed();
            }
        }

        /// <summary>
        /// TimeoutForRequests is taken as milliseconds, so 60000 gives a one-minute TimeSpan.
        /// </summary>
        private TimeSpan GetOperationTimeout()
        {
            return TimeSpan.FromMilliseconds(ocrSettings.TimeoutForRequests);
        }

        /// <summary>
        /// Any exception from the performance counter update or the base handler is logged and not
        /// rethrown.
        /// </summary>
        protected override void ProcessExited(object sender, EventArgs e)
        {

            try
            {
                OcrPerformanceCounter.Get().SetProviderProcessCount(QueueSize);
                base.ProcessExited(sender, e);
            }
            catch (Exception ex)
            {
                logger.Error(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format(OCRCommon.UnexpectedExceptionDuringProcessShutDown , Id.ToString() ), ex);
            }
            
        }

        protected override void ShutDownProcess()
        {
            // Only an initialized engine gets the shutdown call. The client is then closed and
            // cleared so the Client property builds a new one on next use.
            if(engineInitialized)
            {
                logger.Info(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Shut down the provider process {0}.", Id), null);
                client.BeginShutDown();
                engineInitialized = false;
                logger.Info(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Close client connection for provider process {0}.", Id), null);
                client.Close();
                client = null;
            }
        }

        /// <summary>
        /// Provider faults put formatted detail on the request as its error. Timeouts are only
        /// logged and leave the request without an error. Communication errors mark the request and
        /// then repair the connection. Anything else is only logged.
        /// </summary>
        public void OnExceptionThrown(Request sender, Exception ex)
        {
            if (ex is FaultException<ExceptionInfo>)
            {
                var faultEx = ex as FaultException<ExceptionInfo>;
                string faultException = OCRCommon.FaultExceptionText;
                string exceptionText = string.Format(faultException, faultEx.Detail.Operation, faultEx.Detail.Message, faultEx.Detail.Exception);
                sender.SetError(exceptionText);
                logger.Error(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format(" Error for provider process {0}: {1}.", Id, exceptionText), null);
            }
            else if (ex is TimeoutException)
            {
                logger.Info(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Timeout occured for provider process {0}.", Id), ex);
            }
            else if (ex is CommunicationException)
            {
                var commEx = ex as CommunicationException;
                logger.Fatal(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Communication exception occured for provider process {0}.", Id), commEx);
                sender.SetError(commEx.ToString());
                // A faulted channel is aborted before deciding whether to kill the process or
                // reconnect.
                if (Client.State == CommunicationState.Faulted)
                {
                    Client.Abort();
                }
                if (commEx.InnerException != null)
                {
                    if (commEx.InnerException is System.Net.WebException)
                    {
                        var webEx = commEx.InnerException as System.Net.WebException;
                        // A refused connection means the process is unreachable, so it is killed;
                        // other web errors rebuild only the client. A CommunicationException whose
                        // inner exception is of another type gets neither.
                        if (webEx.Status == System.Net.WebExceptionStatus.ConnectFailure)
                        {
                            Kill();
                        }
                        else
                        {
                            NewClient();
                        }

                    }

                }
                else
                {
                    NewClient();
                }

                
            }
            else
            {
                logger.Fatal(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Unknown error occured for provider process {0}.", Id), ex);
            }

        }
      
    }
}
