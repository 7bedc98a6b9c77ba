/*
 * Offers a tray-menu command that opens the "Scanner" view of the tray application once one has
 * been assigned. Setting TrayApp raises CanExecuteChanged so bound UI re-queries CanExecute, and
 * Execute repeats that check before calling Show.
 */
using System;
using System.Windows.Input;
using RalviVik.Desktop.Plugins.Contract;

namespace RalviVik.Desktop.Plugins.Scanner
{
    [CommandPlugin(Id = "GoToScanApp",
        Order = 1,
        GroupId = "Desktop",
        GroupOrder = 100
    )]
    public class StartScanCommand
        : ICommandPlugin, ICommand
    {
        static StartScanCommand()
        {
            // Runs once, before first use, so the thread that first touches the class fixes the
            // label language for every instance.
            RalviVik.Desktop.Plugins.UI.Scanner.Properties.Resources.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        }
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return TrayApp != null;
        }

        public void Execute(object parameter)
        {
            // Without an assigned TrayApp, Execute silently does nothing.
            if (this.CanExecute(parameter))
                TrayApp.Show("Scanner");
        }

        public RalviVik.Desktop.ITrayApplication TrayApp
        {
            get { return _trayApp; }
            set
            {
                _trayApp = value;
                // Fires with null event arguments, and is skipped when there are no subscribers.
                if (this.CanExecuteChanged != null)
                    this.CanExecuteChanged(this, null);
            }
        }

        public IContextMenuItem ContextMenuItem
        {
            get
            {
                // Built once and reused, so the label keeps the text read on first access.
                if (_contextMenuItem == null)
                {
                    _contextMenuItem = new ContextMenuItem(RalviVik.Desktop.Plugins.UI.Scanner.Properties.Resources.TrayLabel, false);
                }

                return _contextMenuItem;
            }
        }

        public Boolean Visible
        {
            get { return true; }
        }

        public event EventHandler VisibilityChanged;
        public event EventHandler LabelChanged;


        public IServiceInstanceCache ServiceInstanceCache { get; set; }

        private RalviVik.Desktop.ITrayApplication _trayApp;
        private IContextMenuItem _contextMenuItem;
    }
}
