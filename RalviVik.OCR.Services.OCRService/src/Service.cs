using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Security.Policy;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Xml.Linq;
using RalviVik.Common.ProcessPool;
using RalviVik.DocumentContentProcessing;
using RalviVik.Logging.Log4net;
using RalviVik.Logging.Log4net.OCR;
using RalviVik.OCR.Common;
using RalviVik.OCR.Services.OCRService.Exceptions;
using RalviVik.Settings.Barcode;
using RalviVik.Settings.Interop;
using RalviVik.Settings.OCR;

namespace RalviVik.OCR.Services.OCRService
{
    #region Class Service
    /// <summary>
    /// This class exports the operations of the OCR service. 
    /// The WCF OCR service is a wrapper around this class.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Service : IService
    {
        #region Fields and Constructor
        //
        // logger
        //
        private static ILogger logger = Logger.GetLogger(typeof(Service));

        //
        // Contains the variable ocrConfiguration saved by the service read from the config file at startup.
        //
        private OcrServiceSettings ocrServiceSettings;

        //
        // Singleton: create only one instance for our service because each instance creates an own ProcessPool
        //
        private static Service instance = null;
        public static Service Get()
        {
            // The lock on typeof(Service) makes sure concurrent first callers of Get() create only
            // one instance. The constructor also assigns instance, inside the same lock when it is
            // reached through Get().
            lock (typeof(Service))
            {
                if (instance == null)
                {
                    instance = new Service();
                }
            }
            return instance;
        }

        //
        //performance counter for the data collector of the ocr service
        //
        private OcrPerformanceCounter ocrServicePerfCounter = OcrPerformanceCounter.Get();

        //
        // Contains settings from config file. It is the maximum time we wait for a result.
        //
        private TimeSpan timeOut = new TimeSpan(0, 1, 0);

        //
        // Evaluate ocr service settings, start cache and performance counter thread.
        // Prepare a pool of processes which wait for query.
        //
        public Service()
        {
            // The constructor publishes itself as the singleton instance. This way, an instance
            // created directly by the WCF host (InstanceContextMode.Single) is the same one that
            // Get() later returns. Only one ProcessPool set then exists per service.
            try
            {
                logger.Info("Create OCR service.");

                ocrServiceSettings = SettingsReader.ReadOcrServiceSettings();

                // The cache settings are applied before any request is served.
                // TimeoutForOpenDocuments is given in milliseconds in the configuration.
                DocumentCache.Get().CacheClearTimeSpan = ocrServiceSettings.CacheClearTimeSpan;
                DocumentCache.Get().TimeoutForOpenDocuments = TimeSpan.FromMilliseconds(ocrServiceSettings.TimeoutForOpenDocuments);

                // TimeoutForRequests is in milliseconds. For example, 30000 gives a 30 s wait for
                // each call. The one-minute field initializer applies only until this line runs.
                timeOut = TimeSpan.FromMilliseconds(ocrServiceSettings.TimeoutForRequests);

                // The instance is assigned before StartMinProviders. If starting the providers
                // throws, instance still points to this half-initialised object, while the
                // exception propagates to the host.
                instance = this;

                StartMinProviders();
            }
            catch (Exception ex)
            {
                // The failure is logged here because the host may swallow or rewrap it. It is then
                // rethrown, so the service does not start with missing settings.
                logger.Error("Creating OCR Service failed.", ex);
                throw;
            }
        }

        /// <summary>
        /// Starts the provider if MinCount for provider configured.
        /// </summary>
        private void StartMinProviders()
        {
            // Only the default provider's pool is created at startup, and only when MinCount > 0.
            // Pools of other providers are created lazily by the first ProcessPool.Get for their
            // id.
            if (ocrServiceSettings.ProcessPool.MinCount > 0)
            {
                Guid defaultProviderId = GetDefaultProviderID();

                ProcessPool.Get(defaultProviderId);
            }
        }

        /// <summary>
        /// Shuts down our OCR service. Is called when our service will go down.
        /// This method destroys IProcess-Objects. These objects contain send and receive thread.
        /// So we destroy them also, else method ProcessPool.Shutdown() will hang.
        /// </summary>
        public void Shutdown()
        {
            logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "Start removing documents from cache ...");
            // The document cache is disposed before the pools are shut down. Open documents hold
            // processes taken from the pools, and those processes must be released before
            // ProcessPool.Shutdown.
            DocumentCache.Get().Dispose();
            logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "Start shutting down Process pools ...");
            ProcessPool.Shutdown();
        }

        #endregion

        #region Open & Close Documents

        /// <summary>
        /// Opens a single document in document cach and toggles random ReadAccessToken.
        /// </summary>
        /// <param name="document">Local document file.</param>
        /// <returns>Random descriptor which grants read access to the document.</returns>
        public Guid OpenLocalDocument(LocalDocument document)
        {
            Guid result = Guid.Empty;

            try
            {
                if (document == null)
                    throw new Exceptions.InvalidDocument();

                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start OpenLocalDocument for file {0}.", document.FileName));

                // The returned Guid is the only handle for later calls on the open document. On
                // failure HandleException throws, so Guid.Empty is never returned to a client.
                result = DocumentCache.Get().Add(document);
                // The open-documents counter is raised only after Add succeeded, so a failed open
                // leaves it unchanged.
                ocrServicePerfCounter.IncrementOpenDocuments();
            }
            catch (Exception ex)
            {
                // document may be null here because this catch also handles the InvalidDocument
                // thrown above. In that case an empty file name is put into the message.
                HandleException(ex, String.Format(OCRCommon.OpenDocumentFailed, document == null ? string.Empty : document.FileName), "OCRService: OpenDocumentFile");
            }

            logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("OpenDocumentFile for file {0} returns Document ID {1}.", document.FileName, result));
            return result;
        }

        /// <summary>
        /// Opens a single (image)document in document cach and toggles random ReadAccessToken.
        /// </summary>
        /// <param name="document">Binary document.</param>
        /// <returns>Random descriptor which grants read access to the document.</returns>
        public Guid OpenDocument(BinaryDocument document)
        {
            Guid result = Guid.Empty;

            try
            {
                if (document == null)
                    throw new Exceptions.InvalidDocument();

                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start OpenDocument. Open binary with {0} bytes.", document.Content.Length));

                result = DocumentCache.Get().Add(document);
                ocrServicePerfCounter.IncrementOpenDocuments();
            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.OpenBinaryDocumentFailed, "OCRService: OpenDocument");
            }

            logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("OpenDocumentImages returns document Id {0}.", result));
            return result;
        }

        /// <summary>
        /// Closed a list of documents and toggles ReadAccessToken.
        /// </summary>
        /// <param name="documentIds">Local documents.</param>
        /// <returns>List of random descriptor which grants read access to the documents.</returns>
        public void CloseDocuments(Guid[] documentIds)
        {
            try
            {
                // An empty id list is treated as invalid input and not as a no-op.
                if (documentIds == null || documentIds.Length == 0)
                    throw new Exceptions.InvalidDocument();

                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start CloseDocuments. Close {0} documents", documentIds.Length));

                foreach (Guid documentId in documentIds)
                {
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("CloseDocument for document Id {0}.", documentId));
                    // The counter is decremented once for each id passed in, whether or not that
                    // id is currently in the cache. Duplicate ids are decremented twice.
                    ocrServicePerfCounter.DecrementOpenDocuments();
                }

                // All ids are removed in one call after the loop. An exception here happens after
                // the counter has already been decremented.
                DocumentCache.Get().Remove(documentIds);
            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.ClosingDocumentsFailed, "OCRService: CloseDocuments");
            }
            logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "CloseDocuments finished.");
        }

        #endregion

        #region RunformeOperation
        /// <summary>
        /// Returns an array of providers.
        /// </summary>
        public ProviderInfo[] RegisteredProviders()
        {

            List<ProviderInfo> result = new List<ProviderInfo>();
            try
            {
                foreach (OcrProvider ocrProvider in ocrServiceSettings.OcrProviders.ProviderList)
                {
                    // A provider is flagged as default by Guid equality with the configured
                    // DefaultProvider. At most one entry is flagged, unless ProviderList contains
                    // the same Guid twice.
                    bool isDefault = ocrServiceSettings.OcrProviders.DefaultProvider == ocrProvider.ProviderGuid;
                    ProviderInfo provInfo = new ProviderInfo() { Name = ocrProvider.ProviderName, Id = ocrProvider.ProviderGuid, IsDefaultProvider = isDefault };
                    result.Add(provInfo);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.RegisteredProvidersFailed, "OCRService: RegisteredProviders");
            }

            return result.ToArray();
        }

        /// <summary>
        /// Improves the local document.
        /// </summary>
        /// <param name="document">Local document file.</param>
        /// <param name="settings">Local document file.</param>
        /// <returns>By default an improved binary. It depends on settings what to return.</returns>
        public EnhancementResult Enhance(InputDocument document, EnhanceSettings settings)
        {
            EnhancementResult result = null;
            try
            {
                if (document == null)
                    throw new Exceptions.InvalidDocument();

                if (document is LocalDocument)
                {
                    string filename = ((LocalDocument)document).FileName;
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, String.Format("Start Enhance for file {0}.", filename));

                }
                else
                {
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, String.Format("Start Enhance for a stream."));
                }

                // A missing settings object and an empty ProviderID both fall back to the default
                // provider. The second check also covers settings that the client sent with no
                // provider.
                if (settings == null)
                {
                    settings = new EnhanceSettings(GetDefaultProviderID());
                }
                if (settings.ProviderID == Guid.Empty)
                {
                    settings.ProviderID = GetDefaultProviderID();
                }

                // ProcessPool.Get creates the pool for this provider on first use. The cast to
                // IOCRProcess assumes that every pooled process implements it.
                IProcess process = ProcessPool.Get(settings.ProviderID).Process;

                IOCRProcess ocrProc = process as IOCRProcess;

                ICommand command = new EnhanceFileCommand(ocrProc, document, settings);
                Request request = new Request(command, ocrProc.OnExceptionThrown);

                ocrProc.AddRequestToQueue(request);

                // The call waits for at most timeOut. Without a timeout it could block a WCF
                // worker thread forever if an engine process hangs.
                if (!request.Finished.WaitOne(timeOut))
                {
                    // We got timeout. Decline the request and return a message.
                    request.Decline = true;
                    string timeoutName = document is LocalDocument ? ((LocalDocument)document).FileName : "";
                    throw new OCRServiceException(string.Format(OCRCommon.Timeout, timeoutName, "Enhance"));
                }

                // A successful request with a null Result, and no recorded exception, returns null
                // to the client without any fault.
                if (request.ExecutionSucceeded && (request.Command as EnhanceFileCommand).Result != null)
                {
                    result = (request.Command as EnhanceFileCommand).Result;
                }
                else if (request.ExecutionException != null)
                {
                    HandleException(request.ExecutionException, OCRCommon.EnhanceDocumentFailed, "OCRService: Enhance");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.EnhanceDocumentFailed, "OCRService: Enhance");
            }

            return result;


        }
        #endregion

        #region Read Zones

        /// <summary>
        /// Extracts all lines of the document.
        /// </summary>
        /// <param name="documentId">Descriptor provides read access to the document (from open).</param>
        /// <param name="settings">Settings choose zone, read areas, switches barcode recognition on/off.</param>
        /// <returns>The result contains offsets and the extracted text as xml.</returns>
        public ResultLinesDocument GetLines(InputDocument document, ZoneSettings[] settings)
        {
            List<ResultLinesZone> resultZones = new List<ResultLinesZone>();

            Stopwatch watch = Stopwatch.StartNew();
            string filename;

            // The file name is taken before the null check, so that the finally block can always
            // log it. A stream document logs an empty name.
            if (document is LocalDocument)
            {
                filename = ((LocalDocument)document).FileName;
            }
            else
            {
                filename = "";
            }
            try
            {
                // The null check is inside the try block, so the InvalidDocument exception is
                // turned into a fault by HandleException.
                if (document == null)
                {
                    throw new Exceptions.InvalidDocument();
                }

                // Null or empty zone settings are rejected. Without this check, no request would
                // be queued and the call would return an empty result.
                if (settings == null || settings.Length == 0)
                {
                    throw new Exceptions.InvalidSettings(document.Id);
                }

                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start GetLines for file {0}.", filename));

                // Create (or get from DocumentCache) Document class and get it's Process.
                Dictionary<Guid, List<ZoneSettings>> settingsPerProvider = GetSettingsPerProvider(settings);

                // Welche Prozesse sind noch nicht abgearbeitet ?
                List<Request> allRequests = new List<Request>();

                // Every request is queued before any of them is waited on, so the different
                // providers work at the same time. The wait loop below only collects the results.
                foreach (Guid providerId in settingsPerProvider.Keys)
                {
                    IProcess process = ProcessPool.Get(providerId).Process;
                    IOCRProcess ocrProc = process as IOCRProcess;

                    GetLinesCommand command = new GetLinesCommand(ocrProc, document, settingsPerProvider[providerId].ToArray());
                    Request request = new Request(command, ocrProc.OnExceptionThrown);

                    allRequests.Add(request);

                    // We can call the same OCRProzess multiple times. Only one is recognition-exclusive.
                    ocrProc.AddRequestToQueue(request);


                }

                // check, whether timeout has elapsed.
                DateTime endTime = DateTime.Now + timeOut;
                // All requests share one deadline, so the whole call waits at most timeOut and not
                // timeOut per provider. For example, with a 60 s timeout and a first provider that
                // needs 45 s, the second provider gets at most the remaining 15 s.
                foreach (Request request in allRequests)
                {
                    // nowTime is read once per request so that the deadline test and the wait
                    // length use the same instant. Without the nowTime > endTime test, endTime -
                    // nowTime could become negative, and WaitOne rejects a negative TimeSpan.
                    DateTime nowTime = DateTime.Now;

                    // A request that has already finished successfully is taken without waiting.
                    // This lets providers that were quick not consume any of the shared deadline.
                    if (request.ExecutionSucceeded && (request.Command as GetLinesCommand).Result != null)
                    {
                        resultZones.AddRange((request.Command as GetLinesCommand).Result.ResultZones);
                    }
                    else
                    {
                        // The first request that misses the deadline aborts the whole call. Zones
                        // already collected from other providers are discarded.
                        if (nowTime > endTime || !request.Finished.WaitOne(endTime - nowTime))
                        {
                            // We got timeout. Decline the request and return a message.
                            request.Decline = true;
                            throw new OCRServiceException(string.Format(OCRCommon.Timeout, document.Id, "GetLines"));
                        }

                        // This block is reached only after the request finished in time. A
                        // recorded execution exception is turned into a fault here, and the catch
                        // below passes that fault on.
                        if (!request.ExecutionSucceeded || (request.Command as GetLinesCommand).Result == null)
                        {
                            if (request.ExecutionException != null)
                            {
                                HandleException(request.ExecutionException, OCRCommon.GetLinesFailed, "OCRService: GetLines");
                            }
                        }
                        resultZones.AddRange((request.Command as GetLinesCommand).Result.ResultZones);
                    }
                }

            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.GetLinesFailed, "OCRService: GetLines");
            }
            finally
            {
                // The finally block runs on success, timeout and fault alike, so every call is
                // counted in the extraction timing.
                watch.Stop();
                // ElapsedTicks are Stopwatch ticks, in units of Stopwatch.Frequency, and not
                // TimeSpan ticks of 100 ns.
                ocrServicePerfCounter.IncrementTextExtractionCounter(watch.ElapsedTicks);
                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("GetLines for file {0} has finished.", filename));
            }


            // This line is reached only when no exception occurred, so document is not null here.
            return new ResultLinesDocument(document.Id, resultZones.ToArray());
        }

        /// <summary>
        /// Extracts all lines of the document.
        /// </summary>
        /// <param name="documentId">Descriptor provides read access to the document (from open).</param>
        /// <param name="settings">Settings choose zone, read areas, switches barcode recognition on/off.</param>
        /// <returns>The result contains offsets and the extracted text as xml.</returns>
        public ResultLinesDocument GetLinesOfOpenDocument(Guid documentId, ZoneSettings[] settings)
        {
            List<ResultLinesZone> resultZones = new List<ResultLinesZone>();

            Stopwatch watch = Stopwatch.StartNew();

            try
            {
                if (documentId == Guid.Empty)
                {
                    throw new Exceptions.InvalidDocument();
                }

                if (settings == null || settings.Length == 0)
                {
                    throw new Exceptions.InvalidSettings(documentId);
                }

                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start GetLinesOfOpenDocument for document id {0}.", documentId));


                // Create (or get from DocumentCache) Document class and get it's Process.
                Dictionary<Guid, List<ZoneSettings>> settingsPerProvider = GetSettingsPerProvider(settings);

                // Welche Prozesse sind noch nicht abgearbeitet ?
                List<Request> allRequests = new List<Request>();
                // The open document is looked up in the cache by id. Its own process for each
                // provider is used instead of taking one from the pool, so work on the same open
                // document goes to the same processes.
                Document document = DocumentCache.Get()[documentId];

                foreach (Guid providerId in settingsPerProvider.Keys)
                {
                    // The document supplies a process for each provider. All zone requests of one
                    // provider therefore queue on the same process.
                    IOCRProcess ocrProc = document.GetProcess(providerId);

                    GetLinesOfOpenDocumentCommand command = new GetLinesOfOpenDocumentCommand(ocrProc, documentId, settingsPerProvider[providerId].ToArray());
                    Request request = new Request(command, ocrProc.OnExceptionThrown);

                    allRequests.Add(request);
                    // We can call the same OCRProzess multiple times. Only one is recognition-exclusive.
                    ocrProc.AddRequestToQueue(request);
                }

                // check, whether timeout has elapsed.
                DateTime endTime = DateTime.Now + timeOut;
                foreach (Request request in allRequests)
                {
                    DateTime nowTime = DateTime.Now;

                    if (request.ExecutionSucceeded && (request.Command as GetLinesOfOpenDocumentCommand).Result != null)
                    {
                        resultZones.AddRange((request.Command as GetLinesOfOpenDocumentCommand).Result.ResultZones);
                    }
                    else
                    {
                        if (nowTime > endTime || !request.Finished.WaitOne(endTime - nowTime))
                        {
                            // We got timeout. Decline the request and return a message.
                            request.Decline = true;
                            throw new OCRServiceException(string.Format(OCRCommon.TimeoutDocId, documentId, "GetLinesOfOpenDocument"));
                        }

                        if (!request.ExecutionSucceeded || (request.Command as GetLinesOfOpenDocumentCommand).Result == null)
                        {
                            if (request.ExecutionException != null)
                            {
                                HandleException(request.ExecutionException, OCRCommon.GetLinesFailed, "OCRService: GetLinesOfOpenDocument");
                            }
                        }
                        resultZones.AddRange((request.Command as GetLinesOfOpenDocumentCommand).Result.ResultZones);
                    }
                }

            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.GetLinesFailed, "OCRService: GetLinesOfOpenDocument");
            }
            finally
            {
                watch.Stop();
                // Calls on open documents are timed in their own counter, separate from the
                // one-shot extraction calls.
                ocrServicePerfCounter.IncrementTextExtractionOfOpenDocumentCounter(watch.ElapsedTicks);
                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Leave GetLinesOfOpenDocument for document id {0}.", documentId));
            }

            return new ResultLinesDocument(documentId, resultZones.ToArray());
        }

        /// <summary>
        /// Extracts all words of the document and returns their positions in a resulting xml file.
        /// </summary>
        /// <param name="documentId">Descriptor provides read access to the document (from open).</param>
        /// <param name="settings">Settings choose zone, read areas, switches barcode recognition on/off.</param>
        /// <returns>The result contains offsets and the extracted text as xml.</returns>
        public ResultWordsDocument GetWords(InputDocument document, ZoneSettings[] settings)
        {
            List<ResultWordsZone> resultZones = new List<ResultWordsZone>();

            Stopwatch watch = Stopwatch.StartNew();

            string filename = "";

            if (document is LocalDocument)
            {
                filename = ((LocalDocument)document).FileName;
            }
            else
            {
                filename = "";
            }

            try
            {
                if (document == null)
                {
                    throw new Exceptions.InvalidDocument();
                }

                if (settings == null || settings.Length == 0)
                {
                    throw new Exceptions.InvalidSettings(document.Id);
                }

                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start GetWords for file {0}.", filename));

                // Create (or get from DocumentCache) Document class and get it's Process.
                Dictionary<Guid, List<ZoneSettings>> settingsPerProvider = GetSettingsPerProvider(settings);

                // Welche Prozesse sind noch nicht abgearbeitet ?
                List<Request> allRequests = new List<Request>();

                foreach (Guid providerId in settingsPerProvider.Keys)
                {
                    IProcess process = ProcessPool.Get(providerId).Process;
                    IOCRProcess ocrProc = process as IOCRProcess;

                    GetWordsCommand command = new GetWordsCommand(ocrProc, document, settingsPerProvider[providerId].ToArray());
                    Request request = new Request(command, ocrProc.OnExceptionThrown);

                    allRequests.Add(request);
                    // We can call the same OCRProzess multiple times. Only one is recognition-exclusive.
                    ocrProc.AddRequestToQueue(request);
                }

                // check, whether timeout has elapsed.
                DateTime endTime = DateTime.Now + timeOut;
                foreach (Request request in allRequests)
                {
                    DateTime nowTime = DateTime.Now;

                    if (request.ExecutionSucceeded && (request.Command as GetWordsCommand).Result != null)
                    {
                        resultZones.AddRange((request.Command as GetWordsCommand).Result.ResultZones);
                    }
                    else
                    {
                        if (nowTime > endTime || !request.Finished.WaitOne(endTime - nowTime))
                        {
                            // We got timeout. Decline the request and return a message.
                            request.Decline = true;
                            throw new OCRServiceException(string.Format(OCRCommon.Timeout, document.Id, "GetWords"));
                        }

                        if (!request.ExecutionSucceeded || (request.Command as GetWordsCommand).Result == null)
                        {
                            if (request.ExecutionException != null)
                            {
                                HandleException(request.ExecutionException, OCRCommon.GetWordsFailed, "OCRService: GetWords");
                            }
                        }
                        resultZones.AddRange((request.Command as GetWordsCommand).Result.ResultZones);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.GetWordsFailed, "OCRService: GetWords");
            }
            finally
            {
                watch.Stop();
                ocrServicePerfCounter.IncrementTextExtractionCounter(watch.ElapsedTicks);
                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Leave GetWords for file {0}.", filename));
            }

            return new ResultWordsDocument(document.Id, resultZones.ToArray());
        }

        /// <summary>
        /// Extracts all words of the document and returns their positions in a resulting xml file.
        /// </summary>
        /// <param name="documentId">Descriptor provides read access to the document (from open).</param>
        /// <param name="settings">Settings choose zone, read areas, switches barcode recognition on/off.</param>
        /// <returns>The result contains offsets and the extracted text as xml.</returns>
        public ResultWordsDocument GetWordsOfOpenDocument(Guid documentId, ZoneSettings[] settings)
        {
            List<ResultWordsZone> resultZones = new List<ResultWordsZone>();

            Stopwatch watch = Stopwatch.StartNew();

            try
            {
                if (documentId == Guid.Empty)
                {
                    throw new Exceptions.InvalidDocument();
                }

                if (settings == null || settings.Length == 0)
                {
                    throw new Exceptions.InvalidSettings(documentId);
                }

                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start GetWordsOfOpenDocument for document id {0}.", documentId));

                // Create (or get from DocumentCache) Document class and get it's Process.
                Dictionary<Guid, List<ZoneSettings>> settingsPerProvider = GetSettingsPerProvider(settings);

                // Welche Prozesse sind noch nicht abgearbeitet ?
                List<Request> allRequests = new List<Request>();
                Document document = DocumentCache.Get()[documentId];

                foreach (Guid providerId in settingsPerProvider.Keys)
                {
                    IOCRProcess ocrProc = document.GetProcess(providerId);

                    GetWordsOfOpenDocumentCommand command = new GetWordsOfOpenDocumentCommand(ocrProc, documentId, settingsPerProvider[providerId].ToArray());
                    Request request = new Request(command, ocrProc.OnExceptionThrown);

                    allRequests.Add(request);
                    // We can call the same OCRProzess multiple times. Only one is recognition-exclusive.
                    ocrProc.AddRequestToQueue(request);
                }

                // check, whether timeout has elapsed.
                DateTime endTime = DateTime.Now + timeOut;
                foreach (Request request in allRequests)
                {
                    DateTime nowTime = DateTime.Now;

                    if (request.ExecutionSucceeded && (request.Command as GetWordsOfOpenDocumentCommand).Result != null)
                    {
                        resultZones.AddRange((request.Command as GetWordsOfOpenDocumentCommand).Result.ResultZones);
                    }
                    else
                    {
                        if (nowTime > endTime || !request.Finished.WaitOne(endTime - nowTime))
                        {
                            // We got timeout. Decline the request and return a message.
                            request.Decline = true;
                            throw new OCRServiceException(string.Format(OCRCommon.TimeoutDocId, documentId, "GetWordsOfOpenDocument"));
                        }

                        if (!request.ExecutionSucceeded || (request.Command as GetWordsOfOpenDocumentCommand).Result == null)
                        {
                            if (request.ExecutionException != null)
                            {
                                HandleException(request.ExecutionException, OCRCommon.GetWordsFailed, "OCRService: GetWordsOfOpenDocument");
                            }
                        }
                        resultZones.AddRange((request.Command as GetWordsOfOpenDocumentCommand).Result.ResultZones);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.GetWordsFailed, "OCRService: GetWordsOfOpenDocument");
            }
            finally
            {
                watch.Stop();
                ocrServicePerfCounter.IncrementTextExtractionOfOpenDocumentCounter(watch.ElapsedTicks);
                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Leave GetWordsOfOpenDocument for doucment id {0}.", documentId.ToString()));
            }

            return new ResultWordsDocument(documentId, resultZones.ToArray());
        }


        /// <summary>
        /// Extracts all words of the document and returns their positions in a resulting xml file.
        /// </summary>
        /// <param name="documentId">Descriptor provides read access to the document (from open).</param>
        /// <param name="settings">Settings choose zone, read areas, switches barcode recognition on/off.</param>
        /// <returns>The result contains offsets and the extracted text as xml.</returns>
        public ResultTextDocument GetText(InputDocument document, ZoneSettings[] settings)
        {
            List<ResultTextZone> resultZones = new List<ResultTextZone>();

            Stopwatch watch = Stopwatch.StartNew();

            string filename = "";

            if (document is LocalDocument)
            {
                filename = ((LocalDocument)document).FileName;
            }
            else
            {
                filename = "";
            }
            try
            {
                if (document == null)
                {
                    throw new Exceptions.InvalidDocument();
                }

                if (settings == null || settings.Length == 0)
                {
                    throw new Exceptions.InvalidSettings(document.Id);
                }

                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start GetText for file {0}.", filename));

                // Create (or get from DocumentCache) Document class and get it's Process.
                Dictionary<Guid, List<ZoneSettings>> settingsPerProvider = GetSettingsPerProvider(settings);

                // Welche Prozesse sind noch nicht abgearbeitet ?
                List<Request> allRequests = new List<Request>();

                foreach (Guid providerId in settingsPerProvider.Keys)
                {
                    IProcess process = ProcessPool.Get(providerId).Process;
                    IOCRProcess ocrProc = process as IOCRProcess;

                    GetTextCommand command = new GetTextCommand(ocrProc, document, settingsPerProvider[providerId].ToArray());
                    Request request = new Request(command, ocrProc.OnExceptionThrown);

                    allRequests.Add(request);

                    // We can call the same OCRProzess multiple times. Only one is recognition-exclusive.
                    ocrProc.AddRequestToQueue(request);
                }

                DateTime endTime = DateTime.Now + timeOut;
                foreach (Request request in allRequests)
                {
                    DateTime nowTime = DateTime.Now;

                    if (request.ExecutionSucceeded && (request.Command as GetTextCommand).Result != null)
                    {
                        resultZones.AddRange((request.Command as GetTextCommand).Result.ResultZones);
                    }
                    else
                    {
                        if (nowTime > endTime || !request.Finished.WaitOne(endTime - nowTime))
                        {
                            // We got timeout. Decline the request and return a message.
                            request.Decline = true;
                            throw new OCRServiceException(string.Format(OCRCommon.Timeout, Guid.Empty, "GetText"));
                        }

                        if (!request.ExecutionSucceeded || (request.Command as GetTextCommand).Result == null)
                        {
                            if (request.ExecutionException != null)
                            {
                                HandleException(request.ExecutionException, OCRCommon.GetTextFailed, "OCRService: GetText");
                            }
                        }
                        resultZones.AddRange((request.Command as GetTextCommand).Result.ResultZones);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.GetTextFailed, "OCRService: GetText");
            }
            finally
            {
                watch.Stop();
                ocrServicePerfCounter.IncrementTextExtractionCounter(watch.ElapsedTicks);
                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Leave GetText for file {0}.", filename));
            }

            return new ResultTextDocument(document.Id, resultZones.ToArray());
        }

        /// <summary>
        /// Extracts all text of the document and returns their positions in a resulting xml file.
        /// </summary>
        /// <param name="documentId">Id</param>
        /// <param name="settings">Settings choose zone, read areas, switches barcode recognition on/off.</param>
        /// <returns>The result contains offsets where each text can be found on the page.</returns>
        public ResultTextDocument GetTextOfOpenDocument(Guid documentId, ZoneSettings[] settings)
        {
            List<ResultTextZone> resultZones = new List<ResultTextZone>();

            Stopwatch watch = Stopwatch.StartNew();

            try
            {
                // There is no Guid.Empty check here. An empty or unknown id is left to the cache
                // indexer below.
                if (settings == null || settings.Length == 0)
                {
                    throw new Exceptions.InvalidSettings(documentId);
                }

                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start GetTextOfOpenDocument for document id {0}.", documentId));

                // Create (or get from DocumentCache) Document class and get it's Process.
                Dictionary<Guid, List<ZoneSettings>> settingsPerProvider = GetSettingsPerProvider(settings);

                // Welche Prozesse sind noch nicht abgearbeitet ?
                List<Request> allRequests = new List<Request>();
                // The cache indexer is used for the lookup. Whatever it throws for an unknown id
                // is converted into a GetTextFailed fault by the catch below.
                Document document = DocumentCache.Get()[documentId];

                foreach (Guid providerId in settingsPerProvider.Keys)
                {
                    IOCRProcess ocrProc = document.GetProcess(providerId);

                    GetTextOfOpenDocumentCommand command = new GetTextOfOpenDocumentCommand(ocrProc, documentId, settingsPerProvider[providerId].ToArray());
                    Request request = new Request(command, ocrProc.OnExceptionThrown);

                    allRequests.Add(request);

                    // We can call the same OCRProzess multiple times. Only one is recognition-exclusive.
                    ocrProc.AddRequestToQueue(request);
                }

                DateTime endTime = DateTime.Now + timeOut;
                foreach (Request request in allRequests)
                {
                    DateTime nowTime = DateTime.Now;

                    if (request.ExecutionSucceeded && (request.Command as GetTextOfOpenDocumentCommand).Result != null)
                    {
                        resultZones.AddRange((request.Command as GetTextOfOpenDocumentCommand).Result.ResultZones);
                    }
                    else
                    {
                        if (nowTime > endTime || !request.Finished.WaitOne(endTime - nowTime))
                        {
                            // We got timeout. Decline the request and return a message.
                            request.Decline = true;
                            throw new OCRServiceException(string.Format(OCRCommon.TimeoutDocId, documentId, "GetTextOfOpenDocument"));
                        }

                        if (!request.ExecutionSucceeded || (request.Command as GetTextOfOpenDocumentCommand).Result == null)
                        {
                            if (request.ExecutionException != null)
                            {
                                HandleException(request.ExecutionException, OCRCommon.GetTextFailed, "OCRService: GetTextOfOpenDocument");
                            }
                        }

                        // The command is read after the error handling. If that handling threw,
                        // this line is never reached.
                        GetTextOfOpenDocumentCommand getTextOfOpenDocumentCommand = request.Command as GetTextOfOpenDocumentCommand;
                        resultZones.AddRange(getTextOfOpenDocumentCommand.Result.ResultZones);
                    }
                }

            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.GetTextFailed, "OCRService: GetTextOfOpenDocument");
            }
            finally
            {
                watch.Stop();
                ocrServicePerfCounter.IncrementTextExtractionOfOpenDocumentCounter(watch.ElapsedTicks);
                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Leave GetTextOfOpenDocument for document id {0}.", documentId));
            }

            return new ResultTextDocument(documentId, resultZones.ToArray());
        }

        #endregion

        #region GetTextAndBarcode
        /// <summary>
        /// Recognise the text and/or barcode and returns it as xml document.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="pageNumber"></param>
        /// <param name="settings"></param>
        /// <returns>Xml document as byte array.</returns>
        public ResultXmlText GetTextXml(InputDocument document, int pageNumber, OCRSettings settings)
        {
            ResultXmlText result = new ResultXmlText();

            Stopwatch watch = Stopwatch.StartNew();

            string filename = "";

            if (document is LocalDocument)
            {
                filename = ((LocalDocument)document).FileName;
                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start GetTextXML for file {0}.", filename));

            }
            else
            {
                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "Start GetTextXML for memory stream.");
                filename = ""; ;
            }
            try
            {
                if (document == null)
                {
                    throw new Exceptions.InvalidDocument();
                }

                Guid providerId = Guid.Empty;
                // Without settings, the configured DefaultProvider is used directly, without the
                // list check in GetDefaultProviderID. With settings, the provider comes from the
                // settings header.
                if (settings == null)
                {
                    providerId = ocrServiceSettings.OcrProviders.DefaultProvider;
                }
                else
                {
                    providerId = settings.Settings.Header.ProviderGuid;
                }

                IProcess process = ProcessPool.Get(providerId).Process;
                IOCRProcess ocrProc = process as IOCRProcess;

                GetTextXmlCommand command = new GetTextXmlCommand(ocrProc, document, pageNumber, settings);
                Request request = new Request(command, ocrProc.OnExceptionThrown);

                ocrProc.AddRequestToQueue(request);

                // The same per-call timeout applies as in Enhance. The request is declined, and
                // the client gets a timeout fault naming the file, or an empty name for streams.
                if (!request.Finished.WaitOne(timeOut))
                {
                    // We got timeout. Decline the request and return a message.
                    request.Decline = true;
                    throw new OCRServiceException(string.Format(OCRCommon.Timeout, filename, "GetTextXml"));
                }

                if (request.ExecutionSucceeded && (request.Command as GetTextXmlCommand).Result != null)
                {
                    result = (request.Command as GetTextXmlCommand).Result;
                }
                else if (request.ExecutionException != null)
                {
                    HandleException(request.ExecutionException, OCRCommon.GetTextXmlFailed, "OCRService: GetTextXml");
                }

            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.GetTextXmlFailed, "OCRService: GetTextXML");
            }
            finally
            {
                watch.Stop();
                ocrServicePerfCounter.IncrementTextExtractionCounter(watch.ElapsedTicks);
                // Streams have no file name, so a shorter log text is used for them.
                if (string.IsNullOrEmpty(filename))
                {
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "Leave GetTextXML");
                }
                else
                {
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Leave GetTextXML for file {0}.", filename));
                }

            }

            return result;
        }

        /// <summary>
        /// Recognises the barcode and ocr and get the resultXmlText document.
        /// </summary>
        /// <param name="document">Find the node of the dataset which is similar to this compare node.</param>
        /// <param name="pageNumber">Indicates the page number of this barcode compare.</param>
        /// <param name="ocrSettings">Ocr Settings to configure the settings of barcode and ocr detection</param>
        /// <param name="barcodeSettings">Barcode Settings to configure the settings of barcode and ocr detection</param>
        /// <returns></returns>
        public ResultXmlText GetTextAndBarcodeXml(InputDocument document, int pageNumber, OCRSettings ocrSettings, BarcodeSettings barcodeSettings)
        {
            string filename = "";
            ResultXmlText result = new ResultXmlText();

            Stopwatch watch = Stopwatch.StartNew();
            try
            {

                // The type test is inside the try block here, unlike the other operations. A null
                // document is not a LocalDocument, so it takes the stream branch and logs before
                // InvalidDocument is thrown.
                if (document is LocalDocument)
                {
                    filename = ((LocalDocument)document).FileName;
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start GetTextAndBarcodeXml for file {0}.", filename));

                }
                else
                {
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "Start GetTextAndBarcodeXml for memory stream.");
                    filename = "";
                }

                if (document == null)
                {
                    throw new Exceptions.InvalidDocument();
                }

                // The default provider is always used. The provider in ocrSettings does not affect
                // which process handles this call.
                Guid providerId = ocrServiceSettings.OcrProviders.DefaultProvider;

                IProcess process = ProcessPool.Get(providerId).Process;
                IOCRProcess ocrProc = process as IOCRProcess;

                GetTextAndBarcodeXmlCommand command = new GetTextAndBarcodeXmlCommand(ocrProc, document, pageNumber, ocrSettings, barcodeSettings);
                Request request = new Request(command, ocrProc.OnExceptionThrown);

                ocrProc.AddRequestToQueue(request);

                if (!request.Finished.WaitOne(timeOut))
                {
                    // We got timeout. Decline the request and return a message.
                    request.Decline = true;
                    throw new OCRServiceException(string.Format(OCRCommon.Timeout, filename, "GetTextXml"));
                }

                if (request.ExecutionSucceeded && (request.Command as GetTextAndBarcodeXmlCommand).Result != null)
                {
                    result = (request.Command as GetTextAndBarcodeXmlCommand).Result;
                }
                else if (request.ExecutionException != null)
                {
                    HandleException(request.ExecutionException, OCRCommon.GetTextAndBarcodeXmlFailed, "OCRService: GetTextAndBarcodeXml");
                }

            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.GetTextAndBarcodeXmlFailed, "OCRService: GetTextAndBarcodeXml");
            }
            finally
            {
                watch.Stop();
                // Combined text and barcode calls are timed in the full-page barcode counter, not
                // in the text extraction counter.
                ocrServicePerfCounter.IncrementFullpageBarcodeProcessingTime(watch.ElapsedTicks);
                if (string.IsNullOrEmpty(filename))
                {
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "Leave GetTextAndBarcodeXml");
                }
                else
                {
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Leave GetTextAndBarcodeXml for file {0}.", filename));
                }
            }

            return result;
        }
        #endregion

        #region GetBarcode
        /// <summary>
        /// Recognises the barcode and get the resultXmlText document.
        /// </summary>
        /// <param name="document">Find the node of the dataset which is similar to this compare node.</param>
        /// <param name="pageNumber">Indicates the page number of this barcode compare.</param>
        /// <param name="barcodeSettings">Barcode Settings to configure the settings of barcode detection</param>
        /// <returns>Recognized barcodes as ResultXmlText.</returns>
        public ResultXmlText GetBarcodeXml(InputDocument document, int pageNumber, BarcodeSettings barcodeSettings)
        {
            ResultXmlText result = new ResultXmlText();

            Stopwatch watch = Stopwatch.StartNew();

            string filename = "";

            if (document is LocalDocument)
            {
                filename = ((LocalDocument)document).FileName;
                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Start GetBarcodeXml for file {0}.", filename));

            }
            else
            {
                logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "Start GetTextXML for memory stream.");
                filename = ""; ;
            }
            try
            {
                if (document == null)
                {
                    throw new Exceptions.InvalidDocument();
                }

                // Barcode recognition always runs on the default provider's pool.
                Guid providerId = ocrServiceSettings.OcrProviders.DefaultProvider;

                IProcess process = ProcessPool.Get(providerId).Process;
                IOCRProcess ocrProc = process as IOCRProcess;

                GetBarcodeXmlCommand command = new GetBarcodeXmlCommand(ocrProc, document, pageNumber, barcodeSettings);
                Request request = new Request(command, ocrProc.OnExceptionThrown);

                ocrProc.AddRequestToQueue(request);

                if (!request.Finished.WaitOne(timeOut))
                {
                    // We got timeout. Decline the request and return a message.
                    request.Decline = true;
                    throw new OCRServiceException(string.Format(OCRCommon.Timeout, filename, "GetTextXml"));
                }

                if (request.ExecutionSucceeded && (request.Command as GetBarcodeXmlCommand).Result != null)
                {
                    result = (request.Command as GetBarcodeXmlCommand).Result;
                }
                else if (request.ExecutionException != null)
                {
                    HandleException(request.ExecutionException, OCRCommon.GetTextAndBarcodeXmlFailed, "OCRService: GetBarcodeXml");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, OCRCommon.GetTextAndBarcodeXmlFailed, "OCRService: GetBarcodeXml");
            }
            finally
            {
                watch.Stop();
                // Barcode-only calls share the full-page barcode timing counter with
                // GetTextAndBarcodeXml.
                ocrServicePerfCounter.IncrementFullpageBarcodeProcessingTime(watch.ElapsedTicks);
                if (string.IsNullOrEmpty(filename))
                {
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, "Leave GetBarcodeXml");
                }
                else
                {
                    logger.Debug(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format("Leave GetBarcodeXml for file {0}.", filename));
                }

            }

            return result;
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Order the settings by provider guid.
        /// </summary>
        /// <param name="settings">Collection of settings.</param>
        /// <returns>Settings ordered by provider.</returns>
        private Dictionary<Guid, List<ZoneSettings>> GetSettingsPerProvider(ZoneSettings[] settings)
        {
            // Zones are grouped by provider, and one request is sent per provider. The caller
            // appends result zones group by group, so the output order follows the groups and not
            // the input order. For example, settings A(p1), B(p2), C(p1) become p1:[A, C] and
            // p2:[B], and the zones come back as A, C, B. Dictionary enumeration order is not
            // guaranteed, so the order of the groups is not fixed either.
            Dictionary<Guid, List<ZoneSettings>> settingsPerProvider = new Dictionary<Guid, List<ZoneSettings>>();

            foreach (ZoneSettings setting in settings)
            {
                Guid providerId = setting.ProviderId;
                // A zone with an empty ProviderId goes to the default provider. If no valid
                // default is configured, GetDefaultProviderID throws, and the whole request fails.
                if (providerId == Guid.Empty)
                {
                    providerId = GetDefaultProviderID();
                }
                if (!settingsPerProvider.ContainsKey(providerId))
                {
                    settingsPerProvider.Add(providerId, new List<ZoneSettings>());
                }
                settingsPerProvider[providerId].Add(setting);
            }
            return settingsPerProvider;
        }

        /// <summary>
        /// Is the user has configured a provider?
        /// </summary>
        /// <returns>Provider id of configured provider.</returns>
        private Guid GetDefaultProviderID()
        {
            // The default provider is accepted only if it is non-empty and also listed in
            // ProviderList. Otherwise NoDefaultProviderSet is thrown. Callers rely on this
            // exception rather than on a sentinel value.
            Guid providerId = Guid.Empty;
            bool found = false;

            providerId = ocrServiceSettings.OcrProviders.DefaultProvider;
            foreach (OcrProvider provider in ocrServiceSettings.OcrProviders.ProviderList)
            {
                if (ocrServiceSettings.OcrProviders.DefaultProvider == provider.ProviderGuid)
                {
                    found = true;
                }
            }
            if (providerId == Guid.Empty || !found)
            {
                throw new NoDefaultProviderSet();
            }

            return providerId;
        }

        /// <summary>
        /// Handle the exceptions.
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="message">Fault message</param>
        /// <param name="operation">The operation where the error occured.</param>
        private void HandleException(Exception ex, string message, string operation)
        {
            logger.Error(new OCRMessageContext() { serviceID = "-1", logType = "OCR Service" }, string.Format(OCRCommon.OcrServiceOperationFailed, operation), ex);
            ocrServicePerfCounter.IncrementErrors();
            if (ex is System.ServiceModel.FaultException<ExceptionInfo>)
            {
                // HandleException never returns normally; every path throws a
                // FaultException<ExceptionInfo>. So a call inside a try block always ends in the
                // surrounding catch. That catch calls HandleException again. The fault is already
                // a FaultException<ExceptionInfo>, so it passes through unchanged, but it is
                // logged and counted in the error counter a second time.
                throw ex;
            }

            // With TransmitExceptionTrace set, the client gets the full ex.ToString(), including
            // the stack trace and inner exceptions. Without it, the client gets only ex.Message.
            // In both cases the client also gets the assembly-qualified type name of the original
            // exception.
            if (ocrServiceSettings.TransmitExceptionTrace)
            {
                ExceptionInfo exceptionInfo = new ExceptionInfo(operation, ex.ToString(), ex.GetType().AssemblyQualifiedName);
                throw new System.ServiceModel.FaultException<ExceptionInfo>(exceptionInfo, message);
            }
            else
            {
                ExceptionInfo exceptionInfo = new ExceptionInfo(operation, ex.Message, ex.GetType().AssemblyQualifiedName);
                throw new System.ServiceModel.FaultException<ExceptionInfo>(exceptionInfo, message);
            }
        }

        /// <summary>
        /// Xml serializer for a DocumentContent object.
        /// </summary>
        private static XmlSerializer docContentSerializer = new XmlSerializer(typeof(DocumentContent));

        #endregion
    }
    #endregion
}
