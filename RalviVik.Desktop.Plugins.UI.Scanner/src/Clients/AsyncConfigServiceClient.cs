using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;
using RalviVik.Jobs.Licenses;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Clients
{
    /// <summary>
    /// The outcome of loading a target system's index templates: the templates, or the error.
    /// </summary>
    public class GetIndexTemplatesEventArgs : EventArgs
    {
        public GetIndexTemplatesEventArgs(IEnumerable<IndexTemplateM> result)
        {
            Result = result;
        }

        public GetIndexTemplatesEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public bool HasError
        {
            get { return Exception != null; }
        }

        public IEnumerable<IndexTemplateM> Result { get; private set; }

        public Exception Exception { get; private set; }
    }

    /// <summary>
    /// The config service client of one target system and licence: loads the index templates through a
    /// ConfigServiceClient in the background and reports them through GetIndexTemplatesCompleted. The licence is data
    /// the target system granted; nothing here checks it.
    /// </summary>
    public class AsyncConfigServiceClient : IAsyncConfigServiceClient
    {
        private readonly TargetSystemId targetSystemId;

        public AsyncConfigServiceClient(TargetSystemId targetSystemId, LicenseInfo licenseInfo)
        {
            this.targetSystemId = targetSystemId;
        }

        public event EventHandler<GetIndexTemplatesEventArgs> GetIndexTemplatesCompleted = delegate { };

        public void GetIndexTemplates()
        {
            var client = CreateClient();
            Task.Factory.StartNew(() =>
            {
                GetIndexTemplatesEventArgs args;
                try
                {
                    args = new GetIndexTemplatesEventArgs(client.GetIndexTemplates());
                }
                catch (Exception ex)
                {
                    args = new GetIndexTemplatesEventArgs(ex);
                }

                GetIndexTemplatesCompleted(this, args);
            });
        }

        public IndexTemplateM GetRefreshedIndexTemplate(TargetSystemId targetSystemId, string configurationName, Guid configurationId)
        {
            return CreateClient().GetRefreshedIndexTemplate(targetSystemId, configurationName, configurationId);
        }

        private IConfigServiceClient CreateClient()
        {
            return new ConfigServiceClient(targetSystemId);
        }
    }
}
