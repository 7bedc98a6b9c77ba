using System.Threading;
using System.Windows.Controls;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.Base;
using RalviVik.Desktop.Plugins.Contract;
using RalviVik.Desktop.Plugins.UI.SmartConnect.Properties;
using RalviVik.Desktop.Plugins.UI.SmartConnect.ViewModels;
using RalviVik.Desktop.Plugins.UI.SmartConnect.Views;
using RalviVik.SmartConnect.Client.Help;

namespace RalviVik.Desktop.Plugins.UI.SmartConnect
{
    /// <summary>
    /// The SmartConnect page of the desktop's main window, which the "Manage SmartConnect apps" command shows.
    /// </summary>
    [ViewPlugin(Id = "SmartConnect")]
    public class SmartConnectViewPlugin : BaseViewPlugin
    {
        private PluginMainVM mainVM;

        static SmartConnectViewPlugin()
        {
            BaseViewPlugin.logger = Logger.GetLogger(typeof(SmartConnectViewPlugin));
            Resources.Culture = Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// A new view and model on every access; the model reads the configurations as it is made.
        /// </summary>
        protected override Control MainViewSection
        {
            get
            {
                mainVM = new PluginMainVM(ServiceInstanceCache.Retrieve, FrameworkFacade);
                mainVM.Initialize();
                return new PluginMainV { DataContext = mainVM };
            }
        }

        public override string Label
        {
            get { return Resources.DwSmartConnectPluginLabel; }
        }

        /// <summary>
        /// No glyph of the icon font is known for SmartConnect: a blank one.
        /// </summary>
        public override string Icon
        {
            get { return string.Empty; }
        }

        public override void ShowHelp()
        {
            base.ShowHelp(Topics.SmartConnect_anwenden_DesktopApps, Resources.MessageBoxTitle);
        }

        protected override void OnUnloaded()
        {
            base.OnUnloaded();
            if (mainVM != null)
                mainVM.DeInitialize();
        }
    }
}
