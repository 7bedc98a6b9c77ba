using System.ServiceModel;
using RalviVik.Desktop;

namespace RalviVik.Jobs
{
    /// <summary>
    /// The desktop service's job manager: takes a document (its files, companion pieces and parameters) for a user's
    /// target system and queues it as a job of the named activity.
    /// </summary>
    [ServiceContract(Namespace = "http://schemas.ralvivik.com/Jobs")]
    public interface IJobManager
    {
        [OperationContract]
        void EnqueueJob(
            string userSecurityIdentifier,
            TargetSystemId targetSystemId,
            string activity,
            string[] documents,
            string[] pieces,
            Parameters parameters,
            bool moveFiles);
    }
}
