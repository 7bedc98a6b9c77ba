/*
 * Declares loading of local and remote settings for a target system, with the results and errors
 * reported through events. It also saves settings and refreshes an index template by configuration
 * name and id. Initialize and LoadRemoteSettings each take the target system as an argument, and
 * the property can also read or replace it.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using TargetSystemInfo = RalviVik.Desktop.TargetSystemInfo;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public interface ISettingsRetrievalM 
    {
        event LocalSettingsLoadedEventHandler LocalSettingsLoaded;
        event RemoteSettingsLoadedEventHandler RemoteSettingsLoaded;
        event ErrorEventHandler ErrorOccured;
        void Initialize(TargetSystemInfo targetSystemInfo);
        void LoadRemoteSettings(TargetSystemInfo targetSystemInfo);
        void DeInitialize();
        IndexTemplateM GetRefreshedIndexTemplateM(string configurationName, Guid configurationId);
        void Persist(PersistableSettings settings);

        TargetSystemInfo TargetSystemInfo { get; set; }
    }
}
