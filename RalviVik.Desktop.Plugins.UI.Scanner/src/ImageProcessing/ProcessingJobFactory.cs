/*
 * Builds ProcessingJob instances for a page and wires their processing steps into task chains.
 * Each job carries an imaging chain in ImagingStep, run on the high-priority queue, and a step in
 * RecognitionStep, run on the low-priority queue as a continuation of whatever ImagingStep holds
 * when that step is added. The first step of a chain is created unstarted and its start is handed
 * to the job through SetStartProcessing; each later step runs only after its predecessor ran to
 * completion. So imaging steps must be added before recognition steps.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Threading.Tasks.Schedulers;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.Steps;
using RalviVik.Isolation;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    internal class ProcessingJobFactory : IProcessingJobFactory
    {
        private static ILogger logger = Logger.GetLogger(typeof(ProcessingJobFactory));

        /// <summary>
        /// Both queues come from one root scheduler; imaging steps go to the high queue and
        /// recognition or content-rotation steps to the low one.
        /// </summary>
        private readonly TaskScheduler highPriorityScheduler;
        private readonly TaskScheduler lowPriorityScheduler;

        private readonly IGenericSerializer genericSerializer;
        private readonly IOcrClientFactory ocrClientFactory;
        private readonly IRecognizerFactory recognizerFactroy;
        private readonly IFilesystemFacade filesystemFacade;

        public ProcessingJobFactory() :
            this(
                TaskSchedulerSingletonHolder.Get(),
                new GenericFilesystemSerializer(),
                new OcrClientFactory(),
                new RecognizerFactory(),
                new FilesystemFacade())
        { }

        public ProcessingJobFactory(IQueuedTaskScheduler rootScheduler,
            IGenericSerializer genericSerializer,
            IOcrClientFactory ocrClientFactory,
            IRecognizerFactory recognizerFactroy,
            IFilesystemFacade filesystemFacade)
        {
            this.highPriorityScheduler = rootScheduler.ActivateNewQueue(0);
            this.lowPriorityScheduler = rootScheduler.ActivateNewQueue(1);

            this.genericSerializer = genericSerializer;
            this.ocrClientFactory = ocrClientFactory;
            this.recognizerFactroy = recognizerFactroy;
            this.filesystemFacade = filesystemFacade;
        }

        /// <summary>
        /// Only checks that the page folder exists and reads its saved settings; this method chains
        /// no steps onto the returned job.
        /// </summary>
        public ProcessingJob LoadJobFromFilesystem(Guid pageId, string baseDirectory)
        {
            // The page folder name is the id in "N" format, 32 hex digits without hyphens,
            // matching the path CreateDefaultJob writes settings to.
            var pageDir = Path.Combine(baseDirectory, pageId.ToString("N"));
            if (!filesystemFacade.ExistsDirectory(pageDir))
            {
                logger.Error("Page with id '{0}' could not be found in base directory '{1}'.", pageId, baseDirectory);
                throw new PageNotFoundException();
            }

            var settings = genericSerializer.Deserialize<ProcessingSettings>(Path.Combine(pageDir, "processingSettings.xml"));

            // If the deserializer returns null, default settings are used instead of failing.
            return new ProcessingJob(pageId, settings ?? new ProcessingSettings(), baseDirectory);
        }

        public ProcessingJob CreateDefaultJob(PageProperties properties, ProcessingSettings settings, string baseDirectory)
        {
            var processingJob = new ProcessingJob(properties, settings, baseDirectory);

            // Settings are written before any step is chained, so LoadJobFromFilesystem can later
            // rebuild the job from processingSettings.xml.
            genericSerializer.Serialize<ProcessingSettings>(settings, Path.Combine(baseDirectory, properties.Id.ToString("N"), "processingSettings.xml"));

            // Default chain: optional enhancement with auto-rotate, then image creation, then
            // recognition after the whole imaging chain.
            if (settings.IsEnhancementEnabled)
            {
                AddEnhanceImageContinuation(processingJob, true);
            }

            AddCreateImagesContinuation(processingJob);
            AddRecognizeContentContinuation(processingJob);

            return processingJob;
        }

        public ProcessingJob CreateRecognitionJob(PageProperties properties, ProcessingSettings settings, string baseDirectory)
        {
            var processingJob = new ProcessingJob(properties, settings, baseDirectory);

            // ImagingStep is null here, so recognition becomes the root task and is started
            // directly on the low-priority queue.
            AddRecognizeContentContinuation(processingJob);

            return processingJob;
        }

        public ProcessingJob CreatePreviewJob(PageProperties properties, ProcessingSettings settings, string baseDirectory)
        {
            var processingJob = new ProcessingJob(properties, settings, baseDirectory);

            // Preview jobs get only an imaging step; this method sets no RecognitionStep.
            AddCreatePreviewImageContinuation(processingJob);

            return processingJob;
        }

        public ProcessingJob CreateRotationJob(PageProperties properties, ProcessingSettings settings, RotateFlipType rotation, string baseDirectory)
        {
            var processingJob = new ProcessingJob(properties, settings, baseDirectory);

            processingJob.Properties.IsReplacement = true;

            // Order matters: rotation becomes the root task, enhancement runs without auto-rotate,
            // images are recreated, and content rotation continues from the last imaging task.
            AddRotateImageContinuation(processingJob, rotation);
            if (settings.IsEnhancementEnabled)
            {
                AddEnhanceImageContinuation(processingJob, false);
            }

            AddCreateImagesContinuation(processingJob);
            AddRotateContentContinuation(processingJob, rotation);

            logger.Debug("Created '{0}' for page with id {1}", "ProcessingJob", processingJob.Id.ToString("N"));

            return processingJob;
        }

        private void AddRotateImageContinuation(ProcessingJob processingJob, RotateFlipType rotation)
        {
            // The step object is created inside the lambda, so it is built when the task runs, not
            // when the chain is assembled; the Task argument is unused and is null for a root
            // task.
            Action<Task> step = t =>
            {
                var rotateSourceImageStep = new RotateSourceImageStep(filesystemFacade);
                rotateSourceImageStep.Execute(processingJob, rotation);
                logger.Debug("Finished '{0}' for page with id {1}", "RotateSourceImageStep", processingJob.Id.ToString("N"));
            };

            processingJob.ImagingStep = CreateTaskOrContinuation(processingJob.ImagingStep, step, processingJob, highPriorityScheduler);
        }

        private void AddEnhanceImageContinuation(ProcessingJob processingJob, bool autoRotate)
        {
            Action<Task> step = t =>
            {
                var enhanceImageStep = new EnhanceImageStep(ocrClientFactory, filesystemFacade);
                enhanceImageStep.Execute(processingJob, autoRotate);
                logger.Debug("Finished '{0}' for page with id {1}", "EnhanceImageStep", processingJob.Id.ToString("N"));
            };

            processingJob.ImagingStep = CreateTaskOrContinuation(processingJob.ImagingStep, step, processingJob, highPriorityScheduler);
        }

        private void AddCreateImagesContinuation(ProcessingJob processingJob)
        {
            Action<Task> step = t =>
            {
                var createImagesStep = new CreateImagesStep(filesystemFacade);
                createImagesStep.Execute(processingJob);
                logger.Debug("Finished '{0}' for page with id {1}", "CreateImagesStep", processingJob.Id.ToString("N"));
            };

            processingJob.ImagingStep = CreateTaskOrContinuation(processingJob.ImagingStep, step, processingJob, highPriorityScheduler);
        }

        private void AddCreatePreviewImageContinuation(ProcessingJob processingJob)
        {
            Action<Task> step = t =>
            {
                var createPreviewStep = new CreatePreviewOnlyStep();
                createPreviewStep.Execute(processingJob);
                logger.Debug("Finished '{0}' for page with id {1}", "CreatePreviewStep", processingJob.Id.ToString("N"));
            };

            processingJob.ImagingStep = CreateTaskOrContinuation(processingJob.ImagingStep, step, processingJob, highPriorityScheduler);
        }

        private void AddRecognizeContentContinuation(ProcessingJob processingJob)
        {
            Action<Task> step = t =>
            {
                var recognizeContentStep = new RecognizeContentStep(recognizerFactroy, filesystemFacade);
                recognizeContentStep.Execute(processingJob);
                logger.Debug("Finished '{0}' for page with id {1}", "RecognizeContentStep", processingJob.Id.ToString("N"));
            };

            // Reads ImagingStep as it is at this call, so imaging steps added afterwards would not
            // precede recognition.
            processingJob.RecognitionStep = CreateTaskOrContinuation(processingJob.ImagingStep, step, processingJob, lowPriorityScheduler);
        }

        private void AddRotateContentContinuation(ProcessingJob processingJob, RotateFlipType rotation)
        {
            Action<Task> step = t =>
            {
                var rotateContentStep = new RotateContentStep(filesystemFacade);
                rotateContentStep.Execute(processingJob, rotation);
                logger.Debug("Finished '{0}' for page with id {1}", "RotateContentStep", processingJob.Id.ToString("N"));
            };

            // Like recognition, content rotation waits for the imaging chain built so far and runs
            // on the low-priority queue.
            processingJob.RecognitionStep = CreateTaskOrContinuation(processingJob.ImagingStep, step, processingJob, lowPriorityScheduler);
        }

        /// <summary>
        /// Either starts a new chain or extends one, returning the task that later steps should
        /// continue from.
        /// </summary>
        private Task CreateTaskOrContinuation(Task rootTask, Action<Task> action, ProcessingJob job, TaskScheduler scheduler)
        {
            Task newTask;
            if (rootTask == null)
            {
                logger.Debug("Creating root task for page with id '{0}'.", job.Id.ToString("N"));
                // The root task is created unstarted and tied to the job's cancel token; the job
                // decides when to start it by invoking the delegate given to SetStartProcessing,
                // which starts it on the chosen scheduler.
                newTask = new Task(() => action(null), job.CancelToken, TaskCreationOptions.None);
                job.SetStartProcessing(() => newTask.Start(scheduler));
            }
            else
            {
                logger.Debug("Creating continuation task for page with id '{0}'.", job.Id.ToString("N"));
                newTask =
                    rootTask.ContinueWith(action, job.CancelToken, TaskContinuationOptions.OnlyOnRanToCompletion, scheduler);
            }
            return newTask;
        }
    }
}
