// Stands in for the job manager of the desktop service (not in the tree): it runs no job, it keeps each job it is
// handed so that a caller can see what reached it.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RalviVik.Desktop;

namespace RalviVik.Jobs
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class JobManager : IJobManager
    {
        private readonly List<Job> jobs = new List<Job>();

        public static JobManager Instance { get; } = new JobManager();

        public IList<Job> Jobs
        {
            get { lock (jobs) return jobs.ToArray(); }
        }

        public void EnqueueJob(string userSecurityIdentifier, TargetSystemId targetSystemId, string activity,
            string[] documents, string[] pieces, Parameters parameters, bool moveFiles)
        {
            lock (jobs)
            {
                jobs.Add(new Job
                {
                    UserSecurityIdentifier = userSecurityIdentifier,
                    TargetSystemId = targetSystemId,
                    Activity = activity,
                    Documents = documents,
                    Pieces = pieces,
                    Parameters = parameters
                });
            }
        }

        /// <summary>
        /// Opens the job manager at the url (BasicHttpBinding), as the desktop service offers it.
        /// </summary>
        public ServiceHost Open(string url)
        {
            var host = new ServiceHost(this, new Uri(url));
            host.AddServiceEndpoint(typeof(IJobManager), new BasicHttpBinding(), string.Empty);
            host.Open();
            return host;
        }
    }

    public class Job
    {
        public string UserSecurityIdentifier { get; set; }
        public TargetSystemId TargetSystemId { get; set; }
        public string Activity { get; set; }
        public string[] Documents { get; set; }
        public string[] Pieces { get; set; }
        public Parameters Parameters { get; set; }
    }
}
