using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    /// <summary>
    /// The scan profiles by id, loaded from and saved to the application settings.
    /// </summary>
    public interface IScanTemplateRepository
    {
        event EventHandler<Guid> OnScanTemplateAdded;
        event EventHandler<Guid> OnScanTemplateRemoved;
        event EventHandler<Guid> OnScanTemplateSaved;
        IEnumerable<ScanTemplateM> ScanTemplates { get; }
        ScanTemplateM GetTemplate(Guid id);
        void Add(ScanTemplateM scanTemplate);
        void Initialize(IEnumerable<ScanTemplateM> loadedScanTemplates);
        void Remove(Guid id);
        void Save(ScanTemplateM scanTemplate);
    }

    /// <summary>
    /// The scanner's persisted choices: profiles, last used profile and storage setting, auto upload.
    /// </summary>
    public interface IPersistableScanSettings
    {
        IScanTemplateRepository ScanTemplateRepository { get; }
        Guid LastUsedIndexTemplateID { get; }
        Guid LastUsedScanTemplateID { get; }
        bool IsAutoUploadEnabled { get; }
        void Load();
        void Persist(bool isAutoUploadEnabled, Pages.ScanPreviewPage.IndexTemplateM lastUsedIndexTemplate, ScanTemplateM lastUsedScanTemplate);
    }

    internal interface IGenericSerializer
    {
        void Serialize<T>(T o, string path);
        T Deserialize<T>(string path);
    }

    /// <summary>
    /// A task scheduler whose queues run by priority (lower first).
    /// </summary>
    public interface IQueuedTaskScheduler
    {
        TaskScheduler ActivateNewQueue(int priority);
    }

    /// <summary>
    /// The outside QueuedTaskScheduler as 049's IQueuedTaskScheduler.
    /// </summary>
    internal class QueuedTaskScheduler : System.Threading.Tasks.Schedulers.QueuedTaskScheduler, IQueuedTaskScheduler
    {
        public QueuedTaskScheduler(TaskScheduler targetScheduler, int maxConcurrencyLevel)
            : base(targetScheduler, maxConcurrencyLevel)
        {
        }
    }
}
