/*
 * Creates job manager clients through ClientFactory, so callers can depend on the factory
 * interface and substitute it.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Clients;
using RalviVik.Jobs;
using System.Diagnostics.CodeAnalysis;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    [ExcludeFromCodeCoverage]
    public class JobManagerClientFactory : IJobManagerClientFactory
    {
        public RalviVik.Jobs.IJobManager Create()
        {
            return ClientFactory.CreateJobManagerClient();
        }        
    }
}
