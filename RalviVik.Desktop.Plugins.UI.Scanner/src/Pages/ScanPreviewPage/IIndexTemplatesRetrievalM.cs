using System;
using RalviVik.Jobs.Licenses;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public delegate void IndexTemplatesLoadedEventHandler(object sender, IndexTemplatesLoadedEventArgs args);

    /// <summary>
    /// The storage settings (index templates) of a target system, loaded from its config service.
    /// </summary>
    public interface IIndexTemplatesRetrievalM
    {
        event IndexTemplatesLoadedEventHandler IndexTemplatesLoaded;
        event ErrorEventHandler ErrorOccured;
        void ReInitialize();
        void Load(TargetSystemId targetSystemId, LicenseInfo licenseInfo);
        void DeInitialize();
        IndexTemplateM GetRefreshedIndexTemplateM(TargetSystemId targetSystemId, string configurationName, Guid configurationId);
    }
}
