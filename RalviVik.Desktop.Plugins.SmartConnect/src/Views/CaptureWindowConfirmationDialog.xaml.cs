/*
 * Shows a captured screenshot and waits for the user to accept it, ask for a new capture or
 * cancel, and closes itself when the capture operation's remaining time runs out. The constructor
 * first gets the remaining time from the base class, which throws if none is left, then starts the
 * close timer, builds the bound screenshot from the capture's bitmap and frees the GDI handle.
 * Button handlers set the hosting window's DialogResult, and Enlarge and Shrink only switch the
 * bound State between "Enlarged" and "Default".
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Grabber;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace RalviVik.Desktop.Plugins.SmartConnect.Views
{
    public partial class CaptureWindowConfirmationDialog : SCUserControl
    {
        /// <summary>
        /// Frees the GDI bitmap handle that GetHbitmap creates in the constructor.
        /// </summary>
        [DllImport("gdi32")]
        private static extern int DeleteObject(IntPtr o);

        private Data data;

        /// <summary>
        /// Set to true by No and false by Cancel; Yes and the timeout leave it unchanged.
        /// </summary>
        public bool MakeScreenshotAgain
        {
            get;
            set;
        }

        /// <summary>
        /// True from construction on; only the timeout handler sets it to false.
        /// </summary>
        public bool DidUserRespond
        {
            get;
            private set;
        }

        /// <summary>
        /// DataContext of the control, raising PropertyChanged only when an assigned value differs
        /// from the current one.
        /// </summary>
        private class Data : INotifyPropertyChanged
        {
            private BitmapSource screenshot = default(BitmapSource);
			public BitmapSource Screenshot
			{
				get
				{
					return this.screenshot;
				}
				set
				{
					BitmapSource previousScreenshot = this.screenshot;
					this.screenshot = value;
					// For BitmapSource this compares references, so assigning the same image again
					// raises nothing.
					if (previousScreenshot != value)
					{
						this.NotifyPropertyChanged("Screenshot");
					}
				}
			}
            private string state = default(string);
			public string State
			{
				get
				{
					return this.state;
				}
				set
				{
					string previousState = this.state;
					this.state = value;
					if (previousState != value)
					{
						this.NotifyPropertyChanged("State");
					}
				}
			}
            #region INotifyPropertyChanged Members

            public event PropertyChangedEventHandler PropertyChanged;

            public void NotifyPropertyChanged(String propertyName)
            {
                var propertyHandler = PropertyChanged;
                if (propertyHandler != null)
                {
                    propertyHandler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            #endregion
        }

        private static readonly ILogger logger = Logger.GetLogger(typeof(CaptureWindowConfirmationDialog));

        public CaptureWindowConfirmationDialog(CaptureResult cr)
        {
            // Throws before InitializeComponent when no time is left, so no dialog content is
            // built in that case.
            TimeSpan timeout = CalculateTimout();
            StartCloseTimer(timeout);
            DidUserRespond = true;
            InitializeComponent();
            // The handle is deleted in the finally block even if building the BitmapSource throws.
            IntPtr bitmapHandler = cr.Bitmap.GetHbitmap();
            try
            {
                BitmapSource bSource = Imaging.CreateBitmapSourceFromHBitmap(
                    bitmapHandler,
                    IntPtr.Zero,
                    Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
                data = new Data { State = "Default", Screenshot = bSource };
                DataContext = data;
            }
            finally
            {
                DeleteObject(bitmapHandler);
            }
        }

        protected override void OnTimoutCloseWindow(object sender, EventArgs e)
        {
            logger.Debug("About to close the window CaptureWindowConfirmationDialog because user did not respond.");
            // Set before the base call closes the window, so callers see false after the dialog
            // returns.
            DidUserRespond = false;
            base.OnTimoutCloseWindow(sender, e);
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            // Passing true reports acceptance of the shown screenshot.
            ParentWindow.DialogResult = true;
        }

        private void Enlarge_Click(object sender, RoutedEventArgs e)
        {
            data.State = "Enlarged";
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            // Reports rejection together with a request to capture again; Cancel reports the same
            // result without that request.
            MakeScreenshotAgain = true;
            ParentWindow.DialogResult = false;
        }

        private void Shrink_Click(object sender, RoutedEventArgs e)
        {
            data.State = "Default";
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            MakeScreenshotAgain = false;
            ParentWindow.DialogResult = false;
        }
    }
}
