/*
 * Base for jobs that work on one document page. Execute serializes work on the page through the
 * page's ResourceLock, skips pages marked for deletion, and runs the subclass's InternalExecute,
 * logging any exception instead of letting it escape. Subclasses report failures through page
 * state, not exceptions.
 */
using System;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;

namespace RalviVik.Desktop.Scanner.PdfProducer.PageJobs
{
    internal abstract class BaseJob: IJob
    {
        private static ILogger logger = Logger.GetLogger(typeof(BaseJob));

        public BaseJob(IDocumentPage page)
        {
            this.Page = page;
        }

        public IDocumentPage Page { get; private set; }
        
        public void Execute()
        {
            // Any other code that takes the same ResourceLock is excluded while the job runs, so
            // page fields change as one unit.
            lock (this.Page.ResourceLock)
            {
                if (this.Page.IsMarkedForDeletion == true)
                {
                    return; // nothing to do here...
                }

                {
                    // An exception is logged and swallowed here, so a failing job never stops the
                    // caller that runs the jobs.
                    try
                    {
                        this.InternalExecute();
                    }
                    catch (Exception exc)
                    {
                        logger.Error("Error occured in job! Message:" + exc.Message, exc);
                    }
                }
            }
        }

        protected abstract void InternalExecute();
    }
}
