/*
 * Contract between the scan page and its scan control. The page sets the facade and the view
 * state, reads the chosen profile, storage setting and auto-upload flag, and reacts to the
 * control's events.
 */
using System;
using System.Threading.Tasks;
using RalviVik.Desktop.Plugins.Base;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanControlControl
{
    /// <summary>
    /// The scan control as the scan page drives it: profile and storage setting, acquire and cancel, auto upload.
    /// </summary>
    public interface IScanControlControlVM
    {
        IFrameworkFacade FrameworkFacade { get; set; }
        /// <summary>
        /// ScanPreviewPageVM moves this through Initializing, Scanning, Cancelling and Ready as
        /// acquisitions start and end.
        /// </summary>
        ScanPreviewPageVM.ViewState CurrentViewState { get; set; }
        bool AutoUploadEnabled { get; set; }
        ScanTemplateM SelectedScanTemplate { get; }
        IndexTemplateM SelectedIndexTemplate { get; }
        /// <summary>
        /// The page answers OnReady by setting CurrentViewState to Ready.
        /// </summary>
        event EventHandler OnReady;
        event AutoUploadEnabledChangedEventHandler OnAutoUploadEnabledChanged;
        event AcquisitioStartedEventHandler OnAcquisitionStarted;
        event AcquisitioCanceledEventHandler OnAcquisitionCanceled;
        event ErrorEventHandler OnErrorOccured;
        Task Initialize();
        void DeInitialize();
        /// <summary>
        /// The page calls Persist after every auto-upload toggle, whether it was switched on or
        /// off.
        /// </summary>
        void Persist();
    }
}
