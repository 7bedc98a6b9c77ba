/*
 * Two contracts for fetching index templates from a configuration service. The blocking form
 * returns them directly. The asynchronous form's GetIndexTemplates returns nothing and reports its
 * result through GetIndexTemplatesCompleted. Refreshing a single template is synchronous in both
 * forms.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Clients
{
    public interface IConfigServiceClient
    {
        IEnumerable<IndexTemplateM> GetIndexTemplates();
        IndexTemplateM GetRefreshedIndexTemplate(TargetSystemId targetSystemId, string configurationName, Guid configurationId);
    }

    public interface IAsyncConfigServiceClient
    {
        void GetIndexTemplates();
        event EventHandler<GetIndexTemplatesEventArgs> GetIndexTemplatesCompleted;
        IndexTemplateM GetRefreshedIndexTemplate(TargetSystemId targetSystemId, string configurationName, Guid configurationId);
    }
}
