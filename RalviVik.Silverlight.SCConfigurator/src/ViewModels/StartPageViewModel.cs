/*
 * Backs the start page: it owns a ConfigGridVM and re-raises the grid's loading, deleting,
 * default-loading, header-loading and header-save events as its own, with itself as sender. A
 * single LinkClicked command dispatches start-page menu items by name. The items lead to a
 * default-configuration load for a SmartConnect type, a duplicate-configuration dialog, or an
 * import from file. The command is enabled only while the current user has rights, and a
 * RightsChanged subscription on the shared event aggregator makes it re-query that state. The
 * constructor creates the grid and wires the forwarding, and LoadInitialData then loads the grid's
 * data.
 */
using System;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Commands;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Controls;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
  public class StartPageViewModel : BaseViewModel
  {
    #region Properties
    public ConfigGridVM GridVM
    {
      get;
      set;
    }
    #endregion

    #region Events
    public event PublicDelegates.SmartConnectConfigurationStartLoadingDelegate SmartConnectConfigurationStartLoading;
    public event PublicDelegates.SmartConnectHeadersStartLoadingDelegate SmartConnectHeadersStartLoading;
    public event PublicDelegates.SmartConnectConfigurationDefaultStartLoadingDelegate SmartConnectConfigurationDefaultStartLoading;
    public event PublicDelegates.SmartConnectConfigurationStartDeletingDelegate SmartConnectConfigurationStartDeleting;
    public event PublicDelegates.SmartConnectHeaderSaveStartDelegate SmartConnectHeaderSaveStart;
    /// <summary>
    /// Not fed from the grid: this is raised only after the duplicate dialog closes with OK and a
    /// header is selected. It carries that header instead of event args.
    /// </summary>
    public event PublicDelegates.StartDuplicateOfConfigurationDelegate StartDuplicateOfConfiguration;
    #endregion

    #region Commands
    public DelegateCommand<object> LinkClicked { get; set; }
    #endregion

    #region Core Functions
    /// <summary>
    /// The base view model's data is loaded before the grid's.
    /// </summary>
    public override void LoadInitialData()
    {
      base.LoadInitialData();
      GridVM.LoadInitialData();
    }

    #region Constructor

    public StartPageViewModel(AppViewModel viewModel) :
      base(viewModel)
    {
      // CanExecuteLinkClicked reads Model.CurrentUserHasRights each time the command is queried.
      LinkClicked = new DelegateCommand<object>(OnLinkClicked, CanExecuteLinkClicked);

      GridVM = new ConfigGridVM(viewModel);

      // This must follow the GridVM assignment, since it subscribes to that grid's events. A grid
      // assigned later through the public setter is not wired.
      RegisterEvents();
    }

    private void RegisterEvents()
    {
      GridVM.SmartConnectConfigurationStartLoading += new PublicDelegates.SmartConnectConfigurationStartLoadingDelegate(GridVM_SmartConnectConfigurationStartLoading);
      GridVM.SmartConnectConfigurationStartDeleting += new PublicDelegates.SmartConnectConfigurationStartDeletingDelegate(GridVM_SmartConnectConfigurationStartDeleting);
      GridVM.SmartConnectConfigurationDefaultStartLoading += new PublicDelegates.SmartConnectConfigurationDefaultStartLoadingDelegate(GridVM_SmartConnectConfigurationDefaultStartLoading);
      GridVM.SmartConnectHeadersStartLoading += new PublicDelegates.SmartConnectHeadersStartLoadingDelegate(GridVM_SmartConnectHeadersStartLoading);
      GridVM.SmartConnectHeaderSaveStart += new PublicDelegates.SmartConnectHeaderSaveStartDelegate(GridVM_SmartConnectHeaderSaveStart);
      // Rights changes come through the shared Prism event aggregator rather than from the grid.
      EventService.Aggregator.GetEvent<RightsChanged>().Subscribe(OnRightsChanged);
    }

    /// <summary>
    /// Raises the headers-loading event itself, stamping the current time as the start and this
    /// view model as sender.
    /// </summary>
    private void StartLoadingHeaders()
    {
      // Each raise checks for subscribers first, because invoking an event with no handlers would
      // throw a NullReferenceException.
      if (SmartConnectHeadersStartLoading != null)
      {
        SmartConnectHeadersStartLoading(this,
                                              new SmartConnectHeadersLoadingEventArgs
                                              {
                                                LoadingStartedTime = DateTime.Now
                                              });
      }
    }

    private void GridVM_SmartConnectHeaderSaveStart(object sender, SmartConnectHeaderSaveEventArgs args)
    {
      if (SmartConnectHeaderSaveStart != null)
      {
        // The grid's own args instance is passed on unchanged; only the sender becomes this view
        // model.
        SmartConnectHeaderSaveStart(this, args);
      }
    }

    void GridVM_SmartConnectHeadersStartLoading(object sender, SmartConnectHeadersLoadingEventArgs args)
    {
      if (SmartConnectHeadersStartLoading != null)
      {
        SmartConnectHeadersStartLoading(this, args);
      }
    }

    void GridVM_SmartConnectConfigurationDefaultStartLoading(object sender, SmartConnectConfigurationStartingEventArgs args)
    {
      if (SmartConnectConfigurationDefaultStartLoading != null)
      {
        SmartConnectConfigurationDefaultStartLoading(this, args);
      }
    }

    void GridVM_SmartConnectConfigurationStartDeleting(object sender, SmartConnectDeletingEventArgs args)
    {
      if (SmartConnectConfigurationStartDeleting != null)
      {
        SmartConnectConfigurationStartDeleting(this, args);
      }
    }

    void GridVM_SmartConnectConfigurationStartLoading(object sender, SmartConnectLoadingEventArgs args)
    {
      if (SmartConnectConfigurationStartLoading != null)
      {
        SmartConnectConfigurationStartLoading(this, args);
      }
    }
    #endregion

    #endregion

    #region Events
    private bool CanExecuteLinkClicked(object e)
    {
      return Model.CurrentUserHasRights;
    }

    /// <summary>
    /// The command parameter is matched by item name; a parameter that is not a StartPageMenuItem,
    /// or an unknown name, does nothing.
    /// </summary>
    private void OnLinkClicked(object args)
    {
      StartPageMenuItem item = args as StartPageMenuItem;
      if (item != null)
      {
        switch (item.Name)
        {
          // The search and index items raise the same default-loading event and differ only in
          // SCType; e.g. itmSmartIndex sends SmartIndexEnhancement.
          case "itmSmartSearch":
            if (SmartConnectConfigurationDefaultStartLoading != null)
            {
              SmartConnectConfigurationDefaultStartLoading(this,
                                                    new SmartConnectConfigurationStartingEventArgs
                                                      {
                                                        LoadingStartTime = DateTime.Now,
                                                        SCType = SmartConnectType.SmartSearch
                                                      });
            }
            break;
          case "itmSmartIndex":
            if (SmartConnectConfigurationDefaultStartLoading != null)
            {
              SmartConnectConfigurationDefaultStartLoading(this,
                                                    new SmartConnectConfigurationStartingEventArgs
                                                    {
                                                      LoadingStartTime = DateTime.Now,
                                                      SCType = SmartConnectType.SmartIndexEnhancement
                                                    });
            }
            break;
          case "itmDuplicateOfExistingSettings":
            // The dialog receives the grid view model, and OnShowDuplicateDialogClosed handles its
            // result.
            MessageBoxService.ShowDuplicateConfigurationDialog(GridVM, OnShowDuplicateDialogClosed);
            break;
          case "itmImportConfiguration":
            // Import is handed straight to the main view model rather than raised as an event.
            MainViewModel.LoadConfigurationFromFile();
            break;
        }
      }
    }

    private void OnShowDuplicateDialogClosed(object sender, MessageBoxButtonClickEventArgs e)
    {
      // The window is closed whichever button was pressed. Duplication proceeds only on OK with a
      // selected header; otherwise nothing is raised.
      e.Window.Close();
      if (e.MessageResult == MessageBoxResult.OK)
      {
        if (GridVM.SelectedHeader != null)
        {
          if (StartDuplicateOfConfiguration != null)
          {
            StartDuplicateOfConfiguration(this, GridVM.SelectedHeader);
          }
        }
      }
    }

    public void OnRightsChanged(RightsChangedEventArgs e)
    {
      // Makes bound controls re-evaluate CanExecuteLinkClicked against the updated rights.
      LinkClicked.RaiseCanExecuteChanged();
    }
    #endregion
  }
}
