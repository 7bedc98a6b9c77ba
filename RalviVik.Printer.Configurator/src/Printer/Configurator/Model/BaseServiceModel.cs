using System;
using System.Windows;
using RalviVik.Silverlight.WAFClient;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Base of the configurator's settings-service models, run through App.ServiceModelBuilder:
    /// once the subclass reports IsLoaded, Loaded is raised and then each post callback gets the
    /// model (Self). SourceType defaults to the current mode's document source.
    /// </summary>
    public abstract class BaseServiceModel<T> : ServiceData where T : BaseServiceModel<T>
    {
        private readonly Action<T>[] postCallbacks;

        protected BaseServiceModel(params Action<T>[] postCallbacks)
        {
            this.postCallbacks = postCallbacks ?? new Action<T>[0];
            if (Locator != null && Locator.CurrentMode != null)
            {
                SourceType = Locator.CurrentMode.Config.SourceType;
            }
        }

        /// <summary>
        /// The document source the configurations are read and saved for.
        /// </summary>
        public DocumentSourceType SourceType { get; protected set; }

        /// <summary>
        /// The application's locator, or null while no "Locator" resource is registered.
        /// </summary>
        public ViewModelLocator Locator
        {
            get
            {
                ViewModelLocator oLocator = null;
                if (Application.Current != null && Application.Current.Resources.Contains("Locator"))
                {
                    oLocator = Application.Current.Resources["Locator"] as ViewModelLocator;
                }
                return oLocator;
            }
        }

        internal abstract T Self { get; }

        /// <summary>
        /// A new run starts without the errors of an earlier one.
        /// </summary>
        public override void Execute()
        {
            LastError = null;
            ErrorMsg = null;
        }

        protected override void RaiseLoad()
        {
            base.RaiseLoad();
            foreach (Action<T> callback in postCallbacks)
            {
                if (callback != null)
                    callback(Self);
            }
        }
    }
}
