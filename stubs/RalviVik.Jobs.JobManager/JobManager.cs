// Stands in for the job manager of the desktop service (not in the tree): it runs no job, it keeps each job it is
// handed so that a caller can see what reached it, and takes the files it is told to move into the job's own folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            if (moveFiles)
            {
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "RalviVik", "Jobs", Guid.NewGuid().ToString("N"))).FullName;
                documents = documents.Select(file => Move(file, folder)).ToArray();
                pieces = pieces.Select(file => Move(file, folder)).ToArray();
            }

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

        private static string Move(string file, string folder)
        {
            string moved = Path.Combine(folder, Path.GetFileName(file));
            File.Move(file, moved);
            return moved;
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
