/*
 * Backs the screenshot capture page: a click command raises CaptureScreenshotClicked with the
 * start time and whether the capture should go only to the clipboard. That flag can be bound and
 * is reset to false whenever initial data is loaded.
 */
namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    using System;
    using Microsoft.Practices.Prism.Commands;
    using Common.EventArgs;

    public class CapturePageViewModel : BaseViewModel
    {
        public event CaptureScreenshotClickedDelegate CaptureScreenshotClicked;

        public DelegateCommand<object> MouseLeftButtonClick { get; set; }

        private bool isClipboardOnly;

        public bool IsClipboardOnly
        {
            get { return isClipboardOnly; }
            set
            {
                isClipboardOnly = value;
                // Raising PropertyChanged keeps a bound control in step with the flag.
                this.OnPropertyChanged("IsClipboardOnly");
            }
        }


        public CapturePageViewModel(AppViewModel viewModel)
            : base(viewModel)
        {
            this.MouseLeftButtonClick = new DelegateCommand<object>(this.OnStackPanelClicked);
        }

        public override void LoadInitialData()
        {
            base.LoadInitialData();
            // Runs after the base load, so every reload starts with the clipboard-only option
            // turned off.
            this.IsClipboardOnly = false;
        }

        private void OnStackPanelClicked(object obj)
        {
            // Without subscribers the click does nothing. Otherwise the arguments record the local
            // click time and the current clipboard-only setting.
            if(CaptureScreenshotClicked != null)
                this.CaptureScreenshotClicked(this, 
                    new ScreenshotLoadingEventArgs() {
                        LoadingStartTime = DateTime.Now,
                        IsClipboardOnly = this.isClipboardOnly
                    });
        }

        public delegate void CaptureScreenshotClickedDelegate(object sender, ScreenshotLoadingEventArgs args);
    }
}
