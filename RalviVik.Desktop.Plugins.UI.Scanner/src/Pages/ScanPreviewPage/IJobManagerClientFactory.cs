/*
 * Declares a factory whose Create method returns a job manager.
 */
using RalviVik.Jobs;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public interface IJobManagerClientFactory
    {
        IJobManager Create();
    }
}
