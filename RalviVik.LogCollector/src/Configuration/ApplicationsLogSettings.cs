/*
 * Holds the applications to collect logs for, looked up by name, plus the last used level string,
 * serialized as a data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.LogCollector.Configuration
{
    [DataContract(Name = "ApplicationsLogSettings", Namespace = "RalviVik.LogCollector.Applications")]
    public class ApplicationsLogSettings
    {
        private List<Application> applications;

        public ApplicationsLogSettings()
        {
            applications = new List<Application>();
        }

        /// <summary>
        /// The given list is kept as is, not copied, so changes through either reference are
        /// shared.
        /// </summary>
        public ApplicationsLogSettings(List<Application> applications)
        {
            this.applications = applications;
        }

        [DataMember]
        public List<Application> Applications
        {
            get
            {
                return applications;
            }

            set
            {
                applications = value;
            }
        }

        [DataMember]
        public string LastUsedLevel { get; set; }

        /// <summary>
        /// An application whose Name already appears is dropped silently, even if its Executable
        /// differs.
        /// </summary>
        public void AddApplication(Application application)
        {
            if (!ApplicationExists(application.Name))
            {
                applications.Add(application);
            }
        }

        public bool ApplicationExists(string name)
        {
            foreach (Application app in applications)
            {
                if (app.Name.Equals(name))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first application whose name matches exactly and case-sensitively, or null
        /// when none does.
        /// </summary>
        public Application GetApplication(string name)
        {
            foreach (Application app in applications)
            {
                if (app.Name.Equals(name))
                {
                    return app;
                }
            }

            return null;
        }

        public void RemoveApplication(Application application)
        {
            // The name check only guards the call; List.Remove then matches by Application.Equals,
            // so an entry with the same name but another executable stays.
            if (ApplicationExists(application.Name))
            {
                applications.Remove(application);
            }
        }
    }
}
