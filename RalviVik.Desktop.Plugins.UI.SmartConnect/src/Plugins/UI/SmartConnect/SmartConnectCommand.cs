using System;
using System.CodeDom.Compiler;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using RalviVik.Desktop.Plugins.Contract;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.UI.SmartConnect.Properties;

namespace RalviVik.Desktop.Plugins.UI.SmartConnect
{
    /// <summary>
    /// SmartConnect specific implementation of the ICommandPlugin
    /// </summary>
    [CommandPlugin(Id = "GoToSmartConnectApp", Order = 3, GroupId = "Desktop", GroupOrder = 100)]
    public class SmartConnectCommand : ICommandPlugin, ICommand
    {
        #region Static Constructors

        /// <summary>
        /// Static constructor
        /// </summary>
        static SmartConnectCommand()
        {
            // Resource lookups here use CurrentCulture, not CurrentUICulture; this runs once
            // before first use of the type, so later culture changes on the thread are not picked
            // up.
            Resources.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        }

        #endregion

        #region Events

        /// <summary>
        /// Can Execute Changed
        /// </summary>
        public event EventHandler CanExecuteChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Test if the SmartConnect is ready to handle a command
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Returns true if a tray application is set</returns>
        public bool CanExecute(object parameter)
        {
            return (this.TrayApp != null);
        }

        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            // Guard repeats CanExecute because callers may invoke Execute without checking; with
            // no tray application the call does nothing.
            if (CanExecute(parameter))
            {
                // The string key selects which screen the tray application opens; it must match
                // the name the tray application registers for it.
                TrayApp.Show("SmartConnect");
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Trayapplication for holding the SmartConnect implementation
        /// </summary>
        public ITrayApplication TrayApp
        {
            get { return this._trayApp; }
            set
            {
                this._trayApp = value;
                // Raised on every assignment, including null or the same instance, so bound menu
                // items re-query CanExecute.
                if (this.CanExecuteChanged != null)
                {
                    // Sender is this command and event args are null, so handlers must not
                    // dereference the args.
                    this.CanExecuteChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Context menu item contract object that provides all the information that is needed for the context menu item generation
        /// for a command plugin
        /// </summary>
        public IContextMenuItem ContextMenuItem
        {
            get
            {
                // Built lazily on first access and then cached, so the label text is fixed in the
                // culture active at that moment.
                return this._cmi ??
                       (this._cmi = new ContextMenuItem(Resources.TrayLabelSmartConnect, false));
            }
        }

        /// <summary>
        /// SmartConnectPlugin is always visible
        /// </summary>
        public bool Visible
        {
            // Fixed true, so VisibilityChanged is never raised.
            get { return true; }
        }
        
        /// <summary>
        /// Visibility Changed Event
        /// </summary>
        public event EventHandler VisibilityChanged;

        /// <summary>
        /// Label Changed Event
        /// </summary>
        public event EventHandler LabelChanged;

        #endregion
        /// <summary>
        /// The cache where already created Services can be stored and retrieved
        /// </summary>
        public IServiceInstanceCache ServiceInstanceCache { get; set; }

        #region Member Vars

        /// <summary>
        /// Trayapplication object as member variable
        /// </summary>
        private ITrayApplication _trayApp;
        private IContextMenuItem _cmi;

        #endregion
    }
}
