using System.Windows.Controls;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.Contract;

namespace RalviVik.Desktop.Plugins.Base
{
    /// <summary>
    /// A view the desktop's main window shows; the host reads View, Label and Icon, hands in the
    /// FrameworkFacade and calls Unload when the view is closed.
    /// </summary>
    public abstract partial class BaseViewPlugin
    {
        protected static ILogger logger = Logger.GetLogger(typeof(BaseViewPlugin));

        public IFrameworkFacade FrameworkFacade { get; set; }

        /// <summary>
        /// Set by the host, as for command plug-ins: where the service plug-ins register the services they started.
        /// </summary>
        public IServiceInstanceCache ServiceInstanceCache { get; set; }

        protected abstract Control MainViewSection { get; }

        public Control View
        {
            get { return MainViewSection; }
        }

        public abstract string Label { get; }

        /// <summary>
        /// The icon as the hexadecimal code point of a glyph of the desktop's icon font.
        /// </summary>
        public abstract string Icon { get; }

        public abstract void ShowHelp();

        public void Unload()
        {
            OnUnloaded();
        }

        protected virtual void OnUnloaded()
        {
        }
    }
}
