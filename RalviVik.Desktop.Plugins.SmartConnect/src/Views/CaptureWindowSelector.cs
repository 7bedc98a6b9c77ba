using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.WindowsApi;
using RalviVik.WindowsApi.Utils;

namespace RalviVik.Desktop.Plugins.SmartConnect.Views
{
    /// <summary>
    /// Lets the user pick a window: the hook handler reports the mouse, a marker frames the top-level
    /// window under it, and a click chooses it. Closes with no choice (DidUserRespond false) when the
    /// capture time runs out.
    /// </summary>
    public class CaptureWindowSelector : IDisposable
    {
        private const uint GA_ROOT = 2;

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(System.Drawing.Point point);

        private readonly HookHandlerView hookHandlerView;
        private readonly MarkerWindow marker = new MarkerWindow();

        public CaptureWindowSelector(HookHandlerView hookHandlerView)
        {
            this.hookHandlerView = hookHandlerView;
            DidUserRespond = true;
            marker.WindowStyle = WindowStyle.None;
            marker.AllowsTransparency = true;
            marker.Background = Brushes.Transparent;
            marker.BorderBrush = Brushes.Red;
            marker.BorderThickness = new Thickness(3);
            marker.Topmost = true;
            marker.ShowInTaskbar = false;
            hookHandlerView.CaptureLocationClicked += OnClicked;
            hookHandlerView.CaptureLocationMouseOver += OnMouseOver;
        }

        public string Title
        {
            get { return marker.Title; }
            set { marker.Title = value; }
        }

        public bool DidUserRespond { get; private set; }

        public IntPtr ClickedWindowHandle { get; private set; }

        public bool? ShowDialog()
        {
            TimeSpan remaining = OperationTimouts.CaptureWindowTimeout - (DateTime.Now - ApplicationHolder.StartOfLastCaptureScreenOperation) - TimeSpan.FromSeconds(5);
            if (remaining <= TimeSpan.Zero)
            {
                DidUserRespond = false;
                return null;
            }
            var timer = new DispatcherTimer { Interval = remaining };
            timer.Tick += (s, e) => { timer.Stop(); DidUserRespond = false; marker.Close(); };
            timer.Start();
            try
            {
                return marker.ShowDialog();
            }
            finally
            {
                timer.Stop();
            }
        }

        private static IntPtr RootWindowAt(int x, int y)
        {
            return UserAPI.GetAncestor(WindowFromPoint(new System.Drawing.Point(x, y)), GA_ROOT);
        }

        private void OnClicked(object sender, int x, int y)
        {
            ClickedWindowHandle = RootWindowAt(x, y);
            marker.Dispatcher.BeginInvoke(new Action(() => marker.DialogResult = true));
        }

        private void OnMouseOver(object sender, int x, int y)
        {
            RECT rect;
            UserAPI.GetWindowRect(RootWindowAt(x, y), out rect);
            marker.Dispatcher.BeginInvoke(new Action(() =>
            {
                marker.Left = rect.left;
                marker.Top = rect.top;
                marker.Width = rect.right - rect.left;
                marker.Height = rect.bottom - rect.top;
            }));
        }

        public void Dispose()
        {
            hookHandlerView.CaptureLocationClicked -= OnClicked;
            hookHandlerView.CaptureLocationMouseOver -= OnMouseOver;
        }
    }
}
