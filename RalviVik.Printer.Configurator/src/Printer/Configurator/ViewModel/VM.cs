/*
 * An abstract ViewModelBase for the configurator's view models. The constructor calls
 * InitializeCommands and then RegisterForMessages, both virtual, and the base registration sends
 * PrinterConfigurationVM messages to the overridable OnCurrentConfigurationChanged. Cleanup
 * removes that subscription. Shared access to localized strings, the locator and the service data
 * factory is also provided.
 */
using System;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Silverlight.WAFClient;
using System.Windows;

namespace RalviVik.Printer.Configurator.ViewModel
{
  public abstract class VM : ViewModelBase
  {
    public object Resources
    {
      get
      {
        return App.Instance.CustomResources.LocalizedStrings;
      }
    }
    /// <summary>
    /// Virtual calls made here run derived overrides before the derived constructor bodies, so
    /// fields those bodies set are still unset at that point.
    /// </summary>
    public VM()
    {
        InitializeCommands();
        RegisterForMessages();
    }

    /// <summary>
    /// The locator instance for this application.
    /// </summary>
    public ViewModelLocator Locator
    {
      get
      {
        ViewModelLocator oLocator = null;
        // Returns null when the application resources have no Locator entry or that entry is not a
        // ViewModelLocator.
        if (Application.Current.Resources.Contains("Locator"))
        {
          oLocator = Application.Current.Resources["Locator"] as ViewModelLocator;
        }
        return oLocator;
      }
    }

    /// <summary>
    /// Provides access to the ServiceModelBuilder for the application.
    /// </summary>
    public ServiceDataFactory MB
    {
      get
      {
        return RalviVik.Printer.Configurator.App.Instance.ServiceModelBuilder;
      }
    }

    internal virtual void InitializeCommands()
    {
    }

    /// <summary>
    /// Overrides must call the base to keep the configuration-change subscription.
    /// </summary>
    protected virtual void RegisterForMessages()
    {
      Messenger.Default.Register<PrinterConfigurationVM>(
        this, OnCurrentConfigurationChanged);
    }

    /// <summary>
    /// Derived classes unregister their own messages and then call this, as FieldItemsVM does.
    /// </summary>
    public override void Cleanup()
    {
      Messenger.Default.Unregister<PrinterConfigurationVM>(
        this, OnCurrentConfigurationChanged);

      base.Cleanup();
    }

    internal virtual void RaiseCanExecuteChangedForAllCommands()
    {
    }

    /// <summary>
    /// Receives every PrinterConfigurationVM sent through the default messenger, and does nothing
    /// unless overridden.
    /// </summary>
    protected virtual void OnCurrentConfigurationChanged(PrinterConfigurationVM config)
    {
    }
  }
}
