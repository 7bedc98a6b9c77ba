/*
 * Lets the user pick the store dialog and storage target (file cabinet or basket) for the current
 * printer configuration, and applies that choice to the configuration. OnNavigatedTo passes
 * OnFCInfoLoaded to MB.Load. That handler fills the cabinet, dialog and basket lists, restores the
 * selections from the configuration, runs a one-time version transformation and reports changes in
 * the target dialog. Selecting a dialog loads the full StoreDialog into cachedDialogs, and setting
 * AssignedDialog rewrites the recognition target through DialogChanger. On navigation,
 * FlushChanges runs CheckDialog, which may confirm a dialog switch and load the file cabinet
 * before calling back.
 */
#region NameSpaces

using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Model.ServiceModels;
using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.WAFServices.DataContracts.WebBaskets;
using System.Windows.Navigation;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Silverlight.Common;
using RalviVik.Printer.Configurator.Model;
using System.Windows;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Jobs.Config;
using GalaSoft.MvvmLight.Command;
using RalviVik.WAFServices.DataContracts.Common;
using System.Collections.ObjectModel;
using RalviVik.Silverlight.Controls4;

#endregion

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class GeneralVM : PageVM
    {
        #region members

        /// <summary>
        /// Id returned by ShowProcessingMessage in OnNavigatedTo. OnFCInfoLoaded hands it back to
        /// CloseProcessingMessage on both its early-exit path and its normal path.
        /// </summary>
        Guid processingDialogID = Guid.Empty;
        /// <summary>
        /// Full store dialogs keyed by dialog Guid. Entries are added only in OnGetDialogFinished,
        /// which keeps the first dialog per Guid. The cache is emptied on each navigation to the
        /// page, so dialogs are fetched anew.
        /// </summary>
        Dictionary<Guid, StoreDialog> cachedDialogs;
        /// <summary>
        /// File cabinet headers keyed by cabinet Guid, rebuilt in OnFCInfoLoaded. WrapStoreDialogs
        /// and PopulateTargetDialogInfo index it directly, so a dialog whose cabinet Guid is not a
        /// key makes the indexer throw KeyNotFoundException there.
        /// </summary>
        Dictionary<Guid, FileCabinetHeader> cachedHeaders;
        /// <summary>
        /// Guid of the configuration shown at the last navigation. A mismatch in OnNavigatedTo
        /// means another configuration has been opened since.
        /// </summary>
        Guid currentConfigID = Guid.Empty;
        bool comingFromStartPage = false;

        /// <summary>
        /// changesFlushedCallback, overwriteExisting and tag hold CheckDialog's arguments while
        /// GetFileCabinetM runs. OnGotFileCabinet receives only the result and must still pass
        /// these values to the callback.
        /// </summary>
        Action<bool, object> changesFlushedCallback;
        bool overwriteExisting = false;
        object tag;
        /// <summary>
        /// Set once Transformer.TransformConfigurationToCurrentVersion has run for the current
        /// configuration, so returning to the page neither transforms nor reports again. It is
        /// reset when the current configuration becomes null.
        /// </summary>
        bool configurationWasTransformedToCurrentVersion = false;

        #endregion

        #region constructor

        public GeneralVM(MainViewModel main)
            : base(main)
        {
            // Both caches are created here and never reassigned, so the Clear calls elsewhere
            // always act on these same instances.
            cachedDialogs = new Dictionary<Guid, StoreDialog>();
            cachedHeaders = new Dictionary<Guid, FileCabinetHeader>();
        }

        #endregion

        #region protected overwrites

        /// <summary>
        /// Subscribes to PrinterConfigurationVM property-change messages so that selection state
        /// can be dropped when the new value is null.
        /// </summary>
        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();

            Messenger.Default.Register<PropertyChangedMessage<PrinterConfigurationVM>>(
                this,
                OnCurrentConfigurationChanged);
        }

        /// <summary>
        /// Unregisters exactly the message type and handler that RegisterForMessages registered,
        /// before the base cleanup runs.
        /// </summary>
        public override void Cleanup()
        {
            Messenger.Default.Unregister<PropertyChangedMessage<PrinterConfigurationVM>>(
                this,
                OnCurrentConfigurationChanged);
            
            base.Cleanup();
        }

        /// <summary>
        /// Handles the NavigatedTo event of the Page control.
        /// </summary>
        /// <param name="e">NavigationEventArgs</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Another configuration has been opened, so the previous configuration's full dialog
            // is cleared. SelectedDialogAvailableFields then falls back to the new configuration's
            // target fields until a dialog is loaded.
            if (currentConfigID != Main.CurrentConfiguration.Model.Header.Guid)
            {
                this.currentConfigID = Main.CurrentConfiguration.Model.Header.Guid;

                this.SelectedDialogFull = null;
                comingFromStartPage = true;
            }

            // Localized texts for the processing message shown while cabinet, dialog and basket
            // information is being fetched.
            string loadingHeadline = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Loading");

            string loadingMain1 =
                App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Loading_DialogsMain");

            string loadingSec1 =
                            App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Loading_DialogsSec");

            this.processingDialogID = Locator.DialogService.ShowProcessingMessage(loadingHeadline, loadingMain1, loadingSec1);

            // Headers handed over through TempSDHeaders are copied and the property is set to
            // null, so they serve this one navigation only. Without them, null is passed on.
            List<DialogHeader> storeDialogHeaders = null;
            if (Main.CurrentConfiguration.TempSDHeaders != null)
            {
                storeDialogHeaders = new List<DialogHeader>();
                storeDialogHeaders.AddRange(Main.CurrentConfiguration.TempSDHeaders);
                Main.CurrentConfiguration.TempSDHeaders = null;
            }

            // Clearing the cache forces every dialog selected after this navigation to be fetched
            // again through GetDialogM.
            this.cachedDialogs.Clear();

            // The cabinet and dialog Guids are read from the store act's target item without the
            // null checks used elsewhere. The configuration must therefore have a store target
            // item at this point.
            RalviVik.Jobs.Config.ProcessDefAccessor pda =
                new Jobs.Config.ProcessDefAccessor(Main.CurrentConfiguration.Model.BusinessProcess);

            Guid fileCabGuid = pda.StoreActConfig.Target.Item.FileCabinetGuid;
            Guid checkDialogValidity = pda.StoreActConfig.Target.Item.DialogGuid;

            // The processing message opened above is closed in OnFCInfoLoaded. If the
            // configuration is gone by then, that handler closes the message and returns early.
            MB.Load<GetFCInfoM>(OnFCInfoLoaded, storeDialogHeaders, fileCabGuid, checkDialogValidity);
        }

        /// <summary>
        /// Only FlushType.Navigate is handled. For any other type the callback is not invoked at
        /// all.
        /// </summary>
        public override void FlushChanges(Action<bool, object> callback, FlushType type, object tag)
        {
            switch (type)
            {
                case FlushType.Navigate:
                    CheckDialog(callback, tag);
                    break;

            }
        }

        /// <summary>
        /// RadGridLoaded is a RelayCommand built without a can-execute predicate, so there is no
        /// command state to refresh.
        /// </summary>
        internal override void RaiseCanExecuteChangedForAllCommands()
        {

        }
		
		#endregion       

        #region Event Handlers

        /// <summary>
        /// Called when the current configuration is changed.
        /// </summary>
        /// <param name="propertyChangedMessage"></param>
        private void OnCurrentConfigurationChanged(PropertyChangedMessage<PrinterConfigurationVM> propertyChangedMessage)
        {
            // Only a null new value clears the selection, the assigned dialog and the
            // transformation flag. Switching to another configuration is detected in OnNavigatedTo
            // by comparing Guids. If Main.CurrentConfiguration is already null here, the
            // AssignedDialog setter only stores null.
            if (propertyChangedMessage.NewValue == null)
            {
                this.SelectedDialog = null;
                this.AssignedDialog = null;
                this.configurationWasTransformedToCurrentVersion = false;
            }
        }
        
        #endregion

        #region private methods

        internal override void InitializeCommands()
        {
            base.InitializeCommands();

            // When the grid has loaded, SelectedStoreDialogVM is re-raised so the grid picks up
            // the row matching SelectedDialog.
            this.RadGridLoaded = new RelayCommand(() =>
                {
                    RaisePropertyChanged("SelectedStoreDialogVM");
                });
        }

        /// <summary>
        /// Marks the next load as coming from the start page. OnFCInfoLoaded clears the flag once
        /// selections are restored.
        /// </summary>
        public void SetStartPageIndicator()
        {
            this.comingFromStartPage = true;
        }
        #endregion

        #region click actions, action: check dialog

        /// <summary>
        /// Checks Dialog whether it is accessible or not
        /// </summary>
        /// <param name="callback">Callback if all seems ok or user wants to continue the action</param>
        /// <param name="tag">Tag, will be called with callback</param>
        private void CheckDialog(Action<bool, object> callback, object tag)
        {
            // Navigation flushes pass true for overwriteExisting, so the callback receives true as
            // its first argument on every path.
            CheckDialog(callback, tag, true);
        }
        /// <summary>
        /// Settles the page's selected dialog against the assigned one, then calls
        /// callback(overwriteExisting, tag). With no selection, the callback runs directly. With
        /// nothing assigned yet, SetAssignedDialog runs. If the dialog Guid, target type or basket
        /// name differs, the dialog is reassigned; when the Guid differs and the configuration uses
        /// fields, the user is asked first. In that case the callback runs from the warning handler
        /// instead of at the end.
        /// </summary>
        private void CheckDialog(Action<bool, object> callback, object tag, bool overwriteExisting)
        {
            #region no target selected
            bool warningSent = false;
            if (SelectedDialog != null)
            {
                if (AssignedDialog == null)
                {
                    this.SetAssignedDialog();
                }
                else if (AssignedDialog.Guid != SelectedDialog.Guid ||
                    GetTargetType() != TargetType ||
                    (targetType == StoreTargetType.Basket && SelectedBasket.Name != GetCurrentBasketName()))
                {
                    // Example: assigned Guid A, selected Guid B, and
                    // DialogChanger.ConfigurationUsesFields is true, so a warning is shown. With
                    // the same Guid but a changed basket name, no warning is shown and
                    // SetAssignedDialog reapplies the selected dialog with the new target
                    // settings.
                    warningSent = AssignedDialog.Guid != SelectedDialog.Guid && DialogChanger.ConfigurationUsesFields(Main.CurrentConfiguration.Model); 
                    if (warningSent)
                    {
                        #region Action

                        string btnYes =
                            App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");

                        string btnNo =
                            App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");

                        string msgHeadline =
                            App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");

                        string msgContent =
                            App.Instance.Localization.GetLocalizedString("DWPC_DiffDialog_mainMsg");

                        string msgContent2 =
                            App.Instance.Localization.GetLocalizedString("DWPC_DiffDialog_secMsg");

                        Locator.DialogService.ShowWarning(
                                                        msgHeadline,
                                                        msgContent,
                                                        msgContent2,
                                                        btnYes, btnNo, String.Empty,
                                                        e =>
                                                        {
                                                            // A Negative result applies the selected dialog
                                                            // through SetAssignedDialog. Any other result leaves
                                                            // the assigned dialog as it is. The callback is
                                                            // invoked in both cases.
                                                            if (e.DialogResult == NotificationWindowButtonType.Negative)
                                                            {
                                                                this.SetAssignedDialog();
                                                            }

                                                            if (callback != null)
                                                            {
                                                                // Same cabinet check as below: if the assigned
                                                                // dialog's cabinet differs from the one the
                                                                // configuration holds, or none is held, the cabinet
                                                                // is fetched and the callback is deferred to
                                                                // OnGotFileCabinet.
                                                                Guid fcGuid = Guid.Empty;
                                                                if (_assignedDialog != null)
                                                                {
                                                                    fcGuid = _assignedDialog.Header.FileCabinetGuid;
                                                                }
                                                                if (fcGuid != Guid.Empty && Main.CurrentConfiguration != null)
                                                                {
                                                                    if (Main.CurrentConfiguration.FileCabinet == null ||
                                                                        Main.CurrentConfiguration.FileCabinet.Guid != fcGuid)
                                                                    {
                                                                        this.changesFlushedCallback = callback;
                                                                        this.overwriteExisting = overwriteExisting;
                                                                        this.tag = tag;

                                                                        GetFileCabinetM getFCModel =
                                                                            new GetFileCabinetM(
                                                                                Locator.ConfigSettingsService,
                                                                                fcGuid,
                                                                                OnGotFileCabinet);

                                                                        getFCModel.Execute();
                                                                        // The return keeps the callback from also running
                                                                        // directly; OnGotFileCabinet invokes it after the
                                                                        // fetch.
                                                                        return;
                                                                    }
                                                                }

                                                                callback(overwriteExisting, tag);
                                                            }
                                                        });

                        #endregion
                    }
                    else
                    {
                        this.SetAssignedDialog();
                    }

                }
            }

            // Without a pending warning, the callback runs here. The backing field _assignedDialog
            // is read instead of the AssignedDialog getter, which would look up the cache and
            // might start a load.
            if (callback != null && !warningSent)
            {
                Guid fcGuid = Guid.Empty;
                if (_assignedDialog != null)
                {
                    fcGuid = _assignedDialog.Header.FileCabinetGuid;
                }

                // Example: the assigned dialog lives in cabinet C2 and the configuration holds C1.
                // The arguments are stored, GetFileCabinetM fetches C2, and the method returns. If
                // the Guid is empty or the cabinets match, the callback runs immediately.
                if (fcGuid != Guid.Empty && Main.CurrentConfiguration != null)
                {
                    if (Main.CurrentConfiguration.FileCabinet == null || Main.CurrentConfiguration.FileCabinet.Guid != fcGuid)
                    {
                        this.changesFlushedCallback = callback;
                        this.overwriteExisting = overwriteExisting;
                        this.tag = tag;

                        GetFileCabinetM getFCModel =
                            new GetFileCabinetM(Locator.ConfigSettingsService, fcGuid, OnGotFileCabinet);

                        getFCModel.Execute();
                        return;
                    }
                }

                callback(overwriteExisting, tag);
            }
            #endregion
        }

        /// <summary>
        /// On success, the loaded cabinet replaces the configuration's cabinet, its field metadata
        /// is merged into the configuration for AssignedDialog, and the stored callback runs with
        /// the stored flag and tag. On failure, only an error is shown and the stored callback is
        /// not invoked, so the flush does not complete.
        /// </summary>
        private void OnGotFileCabinet(GetFileCabinetResult result)
        {
            if (result.Error == null && result.FileCabinet != null)
            {
                //assign the loaded fc in any case to the configuration
                if (Main.CurrentConfiguration != null)
                {
                    Main.CurrentConfiguration.FileCabinet = result.FileCabinet;
                    DialogChanger.EnrichFieldInformation(
                        Main.CurrentConfiguration.Model, 
                        result.FileCabinet,
                        AssignedDialog);
                }

                this.changesFlushedCallback(overwriteExisting, tag);
            }
            else
            {
                string btnOkText =
                    App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                string mainErrorMsg =
                    App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");

                string secErrorMsg =
                    App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetFC");

                string tertErrorMsg = string.Empty;

                // The third error line is the exception message when there is one. Otherwise, when
                // there is no error but also no cabinet, it is a localized text formatted with the
                // requested cabinet Guid.
                if (result.Error != null)
                {
                    tertErrorMsg = result.Error.Message;
                }
                else
                {
                    tertErrorMsg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetFCforDigitsInfo", result.FileCabinetGuid);
                }
       
                Locator.DialogService.ShowError(
                    mainErrorMsg,
                    secErrorMsg,
                    tertErrorMsg,
                    btnOkText);
            }
        }

        /// <summary>
        /// Applies SelectedDialog as the assigned dialog. From cachedDialogs this happens at once.
        /// Otherwise MB.Load gets OnGetDialogFinished, the Guid and an action that assigns m.Dialog
        /// to AssignedDialog. Without a selection, nothing happens.
        /// </summary>
        private void SetAssignedDialog()
        {
            if (SelectedDialog == null)
            {
                return;
            }
            if (cachedDialogs.ContainsKey(SelectedDialog.Guid))
            {
                AssignedDialog = cachedDialogs[SelectedDialog.Guid];
            }
            else
            {
                MB.Load<GetDialogM>(OnGetDialogFinished, SelectedDialog.Guid, 
                    new Action<GetDialogM>((m) => { AssignedDialog = m.Dialog; }));
            }
        }

        /// <summary>
        /// Same reconciliation as CheckDialog, for the save path, but it never loads the file
        /// cabinet. callback(saveConfigModel) runs after the warning is answered, or directly when
        /// no warning was shown.
        /// </summary>
        public void UpdateTargetDialog(
            Action<SaveConfigM> callback, SaveConfigM saveConfigModel)
        {
            #region no target selected
            bool warningSent = false;
            if (SelectedDialog != null)
            {
                if (AssignedDialog == null)
                {
                    this.SetAssignedDialog();
                }
                else if (AssignedDialog.Guid != SelectedDialog.Guid ||
                    GetTargetType() != TargetType ||
                    (targetType == StoreTargetType.Basket && SelectedBasket.Name != GetCurrentBasketName()))
                {
                    warningSent = AssignedDialog.Guid != SelectedDialog.Guid && DialogChanger.ConfigurationUsesFields(Main.CurrentConfiguration.Model);
                    if (warningSent)
                    {
                        #region Action

                        string btnYes =
                            App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");

                        string btnNo =
                            App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");

                        string msgHeadline =
                            App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");

                        string msgContent =
                            App.Instance.Localization.GetLocalizedString("DWPC_DiffDialog_mainMsg");

                        string msgContent2 =
                            App.Instance.Localization.GetLocalizedString("DWPC_DiffDialog_secMsg");

                        Locator.DialogService.ShowWarning(
                                                        msgHeadline,
                                                        msgContent,
                                                        msgContent2,
                                                        btnYes, btnNo, String.Empty,
                                                        e =>
                                                        {
                                                            if (e.DialogResult == NotificationWindowButtonType.Negative)
                                                            {
                                                                this.SetAssignedDialog();
                                                            }

                                                            if (callback != null)
                                                            {
                                                               callback(saveConfigModel);
                                                            }
                                                        });

                        #endregion
                    }
                    else
                    {
                        this.SetAssignedDialog();
                    }

                }
            }

            if (callback != null && !warningSent)
            {
                callback(saveConfigModel);
            }
            #endregion
        }

        /// <summary>
        /// Reads the target type from the configuration, not the page. A FileCabinetTarget item
        /// gives FileCabinet, any other item gives Basket, and a missing store act, target or item
        /// also gives FileCabinet. Callers compare the result with TargetType to detect a change
        /// made on the page.
        /// </summary>
        private StoreTargetType GetTargetType()
        {
            ProcessDefAccessor pda = new ProcessDefAccessor(Main.CurrentConfiguration.Model.BusinessProcess);

            if (pda.StoreActConfig != null && pda.StoreActConfig.Target != null && pda.StoreActConfig.Target.Item != null)
            {
                if (pda.StoreActConfig.Target.Item is FileCabinetTarget)
                {
                    return StoreTargetType.FileCabinet;
                }
                return StoreTargetType.Basket;
            }
            return StoreTargetType.FileCabinet;
        }

        /// <summary>
        /// Linear search returning the first header with the given Guid, or null when none matches.
        /// </summary>
        private FileCabinetHeader FindFileCabinetHeader(
            IEnumerable<FileCabinetHeader> fcHeaders, 
            Guid fcGuid)
        {
            FileCabinetHeader fcHeader = null;

            foreach (FileCabinetHeader header in fcHeaders)
            {
                if (header.Guid == fcGuid)
                {
                    fcHeader = header;
                    break;
                }
            }

            return fcHeader;
        }

        #endregion

        #region Event Handler Methos - OnModelLoaded

        /// <summary>
        /// Order matters here. cachedHeaders is rebuilt before WrapStoreDialogs, which looks up
        /// each dialog's cabinet name in it. FCItemsSource is set before the selection steps,
        /// because GetSelectDialog and SelectedStoreDialogVM search its dialog headers.
        /// </summary>
        private void OnFCInfoLoaded(GetFCInfoM model)
        {
            // The configuration may have been closed during the load, but the processing message
            // still has to be closed.
            if (this.Main.CurrentConfiguration == null)
            {
                this.Locator.DialogService.CloseProcessingMessage(this.processingDialogID);
                return;
            }

            this.FCItemsSource = new Tuple<IEnumerable<FileCabinetHeader>, IEnumerable<DialogHeader>>(
                        model.FileCabinetHeaders,
                        model.StoreDialogHeaders);

            this.cachedHeaders.Clear();

            // The dictionary was just cleared and duplicates are not skipped, so two cabinet
            // headers with the same Guid make Add throw ArgumentException.
            model.FileCabinetHeaders.ForEach(i => this.cachedHeaders.Add(i.Guid, i));

            this.StoreDialogsList.Clear();
            this.StoreDialogsList.AddRange(this.WrapStoreDialogs(model.StoreDialogHeaders));

            RalviVik.Jobs.Config.ProcessDefAccessor pda =
                new Jobs.Config.ProcessDefAccessor(this.Main.CurrentConfiguration.Model.BusinessProcess);

            // saveNotNeccessary stays true unless the store target names a non-empty cabinet Guid.
            // It only gates the transformation notice further down.
            bool saveNotNeccessary = true;
            if (pda.StoreActConfig != null && pda.StoreActConfig.Target != null && pda.StoreActConfig.Target.Item != null)
            {
                if (pda.StoreActConfig.Target.Item.FileCabinetGuid != Guid.Empty)
                {
                    saveNotNeccessary = false;
                }
                if (pda.StoreActConfig.Target.Item is FileCabinetTarget)
                {
                    this.TargetType = StoreTargetType.FileCabinet;

                    // A missing StoreTargetName is filled in from the cabinet header with the
                    // target's Guid. If no header matches, the name stays empty.
                    if (string.IsNullOrEmpty(this.Main.CurrentConfiguration.Model.Header.StoreTargetName))
                    {
                        FileCabinetTarget fcTarget = pda.StoreActConfig.Target.Item as FileCabinetTarget;
                        FileCabinetHeader fcHeader = FindFileCabinetHeader(model.FileCabinetHeaders, fcTarget.FileCabinetGuid);
                        if (fcHeader != null)
                        {
                            this.Main.CurrentConfiguration.Model.Header.StoreTargetName = fcHeader.Name;
                        }
                    }
                }
                else
                {
                    this.TargetType = StoreTargetType.Basket;

                    // Any target item that is not a FileCabinetTarget is treated as a
                    // BasketTarget. A basket target without a Guid is matched by name against the
                    // loaded baskets; on a match the Guid is written into the configuration and an
                    // info message is shown. Example: BasketName "Inbox" with an empty Guid takes
                    // the Guid of the loaded basket named "Inbox".
                    BasketTarget basketTarget = pda.StoreActConfig.Target.Item as BasketTarget;
                    if (basketTarget.BasketGuid == Guid.Empty)
                    {
                        WebBasket basket = GetBasket(model.WebBaskets, basketTarget.BasketName);
                        if (basket != null)
                        {
                            basketTarget.BasketGuid = basket.Guid;

                            string msgHeadline =
                                App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");

                            string msgContent =
                                App.Instance.Localization.GetLocalizedString("DWPC_Info_BasketGuidAdded");

                            string msgContent2 =
                                App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                            Locator.DialogService.ShowInfo(
                                                            msgHeadline,
                                                            msgContent,
                                                            null,
                                                            msgContent2);
                        }
                    }
                }
            }

            this.BasketList.Clear();
            this.BasketList.AddRange(model.WebBaskets);
            // Without a configured recognition dialog, an existing selection is kept and re-raised
            // so bindings refresh; otherwise the first dialog header and the first basket are
            // selected. With a configured dialog, both selections are restored from the
            // configuration.
            if (pda.RecognizeActConfig == null || pda.RecognizeActConfig.Header.Target == null || pda.RecognizeActConfig.Header.Target.DialogGuid == Guid.Empty )
            {
                if (this.SelectedDialog != null)
                {
                    this.RaisePropertyChanged(SelectedDialogPropertyName);
                }
                else if (this.FCItemsSource.Item2.Count() > 0)
                {
                    this.SelectedDialog = this.FCItemsSource.Item2.ElementAt(0);
                }

                if (SelectedBasket != null)
                {
                    this.RaisePropertyChanged(SelectedBasketPropertyName);
                }
                else if (this.BasketList.Count > 0)
                {
                    this.SelectedBasket = this.BasketList[0];
                }
            }
            else
            {
                this.SetSelectedDialog();
                this.SetSelectedBasket();
            }

            // The processing message is closed only after lists and selections are in place.
            this.Locator.DialogService.CloseProcessingMessage(this.processingDialogID);

            RaisePropertyChanged("SelectedDialogName");
            RaisePropertyChanged(SelectedDialogAvailableFieldsPropertyName);

            if (this.comingFromStartPage)
            {
                this.comingFromStartPage = false;
            }

            // The transformation is attempted at most once per configuration. Its notice appears
            // only when something was changed and the store target already names a cabinet Guid.
            bool configurationWasTransformed = false;
            if (!configurationWasTransformedToCurrentVersion)
            {
                configurationWasTransformed = Infrastructure.Transformer.TransformConfigurationToCurrentVersion(this.Main.CurrentConfiguration.Model, this.Locator.CurrentMode);
                configurationWasTransformedToCurrentVersion = true;
            }
            if (configurationWasTransformed && !saveNotNeccessary)
            {
                this.ShowConfigTransformedInfo();
            }

            // When the loaded info includes the store dialog, the configuration is adapted to any
            // changes in that dialog.
            if (model.StoreDialog != null)
            {
                this.GetAndHandleTargetDialogChanges(model.FileCabinet, model.StoreDialog);
            }

            // Re-evaluates the warning indicator now that FCItemsSource holds the dialogs the user
            // can access.
            this.DialogValidator.RaiseValidation();            
        }

        /// <summary>
        /// Picks the secondary text. A configuration whose mode's original source type is Scan but
        /// whose header now says Import gets the scan-specific text. Every other combination gets
        /// the general one.
        /// </summary>
        private void ShowConfigTransformedInfo()
        {
            RalviVik.WAFServices.DataContracts.Common.DocumentSourceType originalSourceType = this.Locator.CurrentMode.OriginalSourceType;
            RalviVik.WAFServices.DataContracts.Common.DocumentSourceType currentSourceType = this.Main.CurrentConfiguration.Model.Header.SourceType;

            string msgHeadline =
                App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");

            string msgContent =
                App.Instance.Localization.GetLocalizedString("DWPC_Info_ConfigTransformed");
                                                    
           string msgContent2 =
            App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

            if (originalSourceType == DocumentSourceType.Scan && currentSourceType == DocumentSourceType.Import)
            {
                string msgContent3 =
                    App.Instance.Localization.GetLocalizedString("DWPC_Info_ScanConfigTransformedSec");                                   

                Locator.DialogService.ShowInfo(
                                                msgHeadline,
                                                msgContent,
                                                msgContent3,
                                                msgContent2);
            }
            else
            {
                string msgContent3 =
                    App.Instance.Localization.GetLocalizedString("DWPC_Info_ConfigTransformedSec");

                Locator.DialogService.ShowInfo(
                                                msgHeadline,
                                                msgContent,
                                                msgContent3,
                                                msgContent2);
            }
        }

        /// <summary>
        /// Returns the first basket whose name equals basketName by ordinal string comparison, or
        /// null.
        /// </summary>
        private WebBasket GetBasket(
            IEnumerable<WebBasket> baskets,
            string basketName)
        {
            WebBasket wabBsk = null;

            foreach (WebBasket basket in baskets)
            {
                if (basket.Name == basketName)
                {
                    wabBsk = basket;
                    break;
                }
            }

            return wabBsk;
        }

        /// <summary>
        /// Wraps each dialog header in a StoreDialogVM together with its cabinet name from
        /// cachedHeaders, keeping the order of sdHeaders.
        /// </summary>
        private IEnumerable<StoreDialogVM> WrapStoreDialogs(
            ObservableCollection<DialogHeader> sdHeaders)
        {
            List<StoreDialogVM> storeDialogsVM = new List<StoreDialogVM>();

            foreach (DialogHeader header in sdHeaders)
            {
                storeDialogsVM.Add(
                    new StoreDialogVM(
                        header, 
                        cachedHeaders[header.FileCabinetGuid].Name));
            }

            return storeDialogsVM;
        }

        /// <summary>
        /// Selects the dialog header whose Guid the recognition target names. GetSelectDialog
        /// returns null when that header was not loaded, which collapses the warning indicator; the
        /// SelectedDialog setter does not raise that visibility itself, so it is raised here.
        /// </summary>
        private void SetSelectedDialog()
        {
            if (this.Main.CurrentConfiguration != null)
            {
                RalviVik.Jobs.Config.ProcessDefAccessor pda =
                    new Jobs.Config.ProcessDefAccessor(
                            this.Main.CurrentConfiguration.Model.BusinessProcess);

                if (pda.RecognizeActConfig != null && pda.RecognizeActConfig.Header.Target != null)
                {
                    this.SelectedDialog = this.GetSelectDialog(pda.RecognizeActConfig.Header.Target.DialogGuid);
                    this.RaisePropertyChanged(WarningIndicatorVisibilityPropertyName);
                }
            }
        }

        /// <summary>
        /// The basket is restored only for a BasketTarget. It is matched by Guid, or by name when
        /// the stored Guid is empty.
        /// </summary>
        private void SetSelectedBasket()
        {
            if (this.Main.CurrentConfiguration != null)
            {
                RalviVik.Jobs.Config.ProcessDefAccessor pda =
                    new Jobs.Config.ProcessDefAccessor(
                            this.Main.CurrentConfiguration.Model.BusinessProcess);

                if (pda.StoreActConfig != null && pda.StoreActConfig.Target != null && pda.StoreActConfig.Target.Item != null
                    && pda.StoreActConfig.Target.Item is BasketTarget)
                {
                    BasketTarget basketTarget = pda.StoreActConfig.Target.Item as BasketTarget;

                    this.SelectedBasket = this.GetSelectBaket(basketTarget.BasketGuid, basketTarget.BasketName);
                    this.RaisePropertyChanged(WarningIndicatorVisibilityPropertyName);
                }
            }
        }

        /// <summary>
        /// Returns the basket name stored in the configuration's basket target. It is an empty
        /// string when there is no configuration or the target is not a basket.
        /// </summary>
        private string GetCurrentBasketName()
        {
            string basketname = string.Empty;

            if (this.Main.CurrentConfiguration != null)
            {
                RalviVik.Jobs.Config.ProcessDefAccessor pda =
                    new Jobs.Config.ProcessDefAccessor(
                            this.Main.CurrentConfiguration.Model.BusinessProcess);

                if (pda.StoreActConfig != null && pda.StoreActConfig.Target != null && pda.StoreActConfig.Target.Item != null
                    && pda.StoreActConfig.Target.Item is BasketTarget)
                {
                    basketname = ((BasketTarget)pda.StoreActConfig.Target.Item).BasketName;
                }
            }

            return basketname;
        }

        /// <summary>
        /// Same cache-or-load pattern as SetAssignedDialog, for a given header instead of
        /// SelectedDialog.
        /// </summary>
        private void AssignDialog(DialogHeader header)
        {
            if (this.cachedDialogs.ContainsKey(header.Guid))
            {
                this.AssignedDialog = this.cachedDialogs[header.Guid];
            }
            else
            {
                MB.Load<GetDialogM>(OnGetDialogFinished, header.Guid,
                    new Action<GetDialogM>((m) => { AssignedDialog = m.Dialog; }));
            }
        }

        /// <summary>
        /// A cache hit sets SelectedDialogFull synchronously. Otherwise OnGetDialogFinished is
        /// passed to MB.Load to set it later.
        /// </summary>
        private void LoadStoreDialog(Guid guid)
        {
            if (this.cachedDialogs.ContainsKey(guid))
            {
                this.SelectedDialogFull = this.cachedDialogs[guid];
            }
            else
            {
                MB.Load<GetDialogM>(OnGetDialogFinished, guid);
            }
        }

        /// <summary>
        /// This is the handler passed with every GetDialogM load in this class, including the loads
        /// made to assign a dialog, so each of them also replaces SelectedDialogFull. A result for
        /// a Guid that is already cached does not replace the cached dialog.
        /// </summary>
        private void OnGetDialogFinished(GetDialogM model)
        {
            if (!this.cachedDialogs.ContainsKey(model.DialogID))
            {
                this.cachedDialogs.Add(model.DialogID, model.Dialog);
            }

            this.SelectedDialogFull = model.Dialog;
        }

        /// <summary>
        /// Compares the configured recognition target with the current store dialog and cabinet. It
        /// then adapts the configuration, and the editor graph's model when one is open, and merges
        /// field metadata. RecognizeActConfig and its target are dereferenced, so both must be
        /// present.
        /// </summary>
        private void GetAndHandleTargetDialogChanges(DWFileCabinet fileCabinet, StoreDialog dialog)
        {
            if (dialog == null)
            {
                return;
            }

            RalviVik.Jobs.Config.ProcessDefAccessor pda =
                new Jobs.Config.ProcessDefAccessor(this.Main.CurrentConfiguration.Model.BusinessProcess);

            RecognitionTarget target = pda.RecognizeActConfig.Header.Target;
            DialogChanges dialogChanges = DialogChanger.GetDialogChanges(target, dialog, fileCabinet);

            ModelVM editorModel = null;
            if (this.Locator.Indexing.EditorModel != null && this.Locator.Indexing.EditorModel.CurrentGraph != null)
            {
                editorModel = this.Locator.Indexing.EditorModel.ModelVM;
            }

            List<string> clearedFieldNames;
            bool elementsDeletedFromConfig = DialogChanger.AdaptConfigurationToDialogChanges(
                this.Main.CurrentConfiguration.Model, editorModel, dialogChanges, out clearedFieldNames);

            bool fieldInfoUpdated = DialogChanger.EnrichFieldInformation(
                this.Main.CurrentConfiguration.Model, fileCabinet, dialog);

            // A report is shown for changes beyond reordering when the target was not
            // reconstructed from the index act config, or whenever field info was updated. The
            // reconstruction flag is cleared afterwards, so it suppresses the report for this one
            // load only.
            if ((dialogChanges.ContainsChangesBeyondReordering
                    && !this.Locator.CurrentMode.RecognizeActConfigTargetWasReconstructedFromIndexActConfig)
                || fieldInfoUpdated)
            {
                this.ReportDialogChanges(dialogChanges, elementsDeletedFromConfig, fieldInfoUpdated, clearedFieldNames);
            }
            this.Locator.CurrentMode.RecognizeActConfigTargetWasReconstructedFromIndexActConfig = false;
        }

        /// <summary>
        /// Builds a bulleted list of added, removed and renamed fields plus cleared locked fields.
        /// Removed fields make the message a warning; otherwise it is an info. When only metadata
        /// was updated, a separate short info is shown instead.
        /// </summary>
        private void ReportDialogChanges(
            DialogChanges dlgChanges,
            bool elementsDeletedFromConfig,
            bool fieldInfoUpdated,
            List<string> clearedFieldNames)
        {
            bool fieldsRemoved = dlgChanges.RemovedFields.Count > 0;

            string msgHeadline =
                App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");

            string msgContent;
            string msgContent2;

            string btnOkText =
                App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

            if (dlgChanges.ContainsChangesBeyondReordering)
            {
                msgContent =
                    App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_TargetDialogChanged_main");

                msgContent2 =
                    App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_TargetDialogChanged_sec1") + "\n";

                foreach (DialogField addedField in dlgChanges.AddedFields)
                {
                    msgContent2 = msgContent2 + "\n" + Constants.BlackCircle + " " +
                        App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_TargetDialogChanged_FldAdded", addedField.DisplayName);
                }

                foreach (RecognitionField removedField in dlgChanges.RemovedFields)
                {
                    msgContent2 = msgContent2 + "\n" + Constants.BlackCircle + " " +
                        App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_TargetDialogChanged_FldRemoved", removedField.DlgLabel);
                }

                foreach (FieldLabelChange labelChange in dlgChanges.FieldLabelChanges)
                {
                    msgContent2 = msgContent2 + "\n" + Constants.BlackCircle + " " +
                        App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_TargetDialogChanged_FldRenamed", labelChange.OldLabel, labelChange.NewLabel);
                }

                // Example: clearedFieldNames ["Date", "Total"] becomes "'Date', 'Total'" with the
                // plural text. A single "Date" becomes "'Date'" with the singular text.
                if (clearedFieldNames.Count > 0)
                {
                    string fieldNames = "'" + clearedFieldNames[0] + "'";

                    if (clearedFieldNames.Count == 1)
                    {
                        msgContent2 = msgContent2 + "\n" + Constants.BlackCircle + " " +
                            App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_TargetDialogChanged_LockedFieldCleared", fieldNames);
                    }
                    else
                    {
                        for (int i = 1; i < clearedFieldNames.Count; i++)
                        {
                            fieldNames = fieldNames + ", '" + clearedFieldNames[i] + "'";
                        }

                        msgContent2 = msgContent2 + "\n" + Constants.BlackCircle + " " +
                            App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_TargetDialogChanged_LockedFieldsCleared", fieldNames);
                    }
                }

                msgContent2 = msgContent2 + "\n\n" +
                    App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_TargetDialogChanged_sec2");

                // An extra sentence is appended when configuration elements were deleted or the
                // dialog changes cleared fields.
                if (elementsDeletedFromConfig || dlgChanges.ClearedFieldsCount > 0)
                {
                    msgContent2 = msgContent2 + " " +
                        App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_TargetDialogChanged_sec3");
                }

                if (fieldsRemoved)
                {
                    msgHeadline =
                        App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Warning");

                    Locator.DialogService.ShowWarning(
                                                    msgHeadline,
                                                    msgContent,
                                                    msgContent2,
                                                    btnOkText);
                }
                else
                {
                    msgHeadline =
                        App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");

                    Locator.DialogService.ShowInfo(
                                                    msgHeadline,
                                                    msgContent,
                                                    msgContent2,
                                                    btnOkText);
                }
                // The return keeps the metadata notice from appearing as a second message.
                return;
            }

            if (fieldInfoUpdated)
            {
                msgContent =
                    App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_FieldMetaDataUpdated");

                msgContent2 =
                    App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_FieldMetaDataUpdated_sec");

                Locator.DialogService.ShowInfo(
                                                msgHeadline,
                                                msgContent,
                                                msgContent2,
                                                btnOkText);
            }
        }

        #endregion

        #region binding properties

        #region WarningIndicatorVisibility

        /// <summary>
        /// Indicator about the visibility of the warning indicator which represents a not accessible dialog
        /// </summary>
        public const string WarningIndicatorVisibilityPropertyName = "WarningIndicatorVisibility";

        /// <summary>
        /// Visible whenever a dialog is selected. Whether the dialog is actually accessible is
        /// evaluated by DialogValidator.
        /// </summary>
        public Visibility WarningIndicatorVisibility
        {
            get
            {
                Visibility visibility = Visibility.Visible;

                if (SelectedDialog == null)
                {
                    visibility = Visibility.Collapsed;
                }

                return visibility;
            }
        }
        #endregion

        #region WarningIndicatorTooltip

        /// <summary>
        /// Tooltip text for the warning indicator which represents a not accessible dialog
        /// </summary>
        public string WarningIndicatorTooltip 
        {
            get
            {
                // The generic tooltip is used unless both the referenced dialog name and cabinet
                // name are non-empty. Both stay empty until FCItemsSource has been loaded.
                string tooltip =
                    App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DialogNotAccesibleToolTip");

                string dialgName = ReferencedDialogName;
                string fcName = ReferencedFileCabinetName;

                if (!string.IsNullOrEmpty(dialgName) && !string.IsNullOrEmpty(fcName))
                {
                    tooltip = 
                        App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DialogNotAccesibleToolTipWithNames", fcName, dialgName);
                }

                return tooltip;
            }
        }
        #endregion

        #region Validation

        WarningIndicatorValidator m_DialogValidator;
        /// <summary>
        /// Created lazily on first access. The lambda re-reads AssignedTargetDialogAccessible on
        /// each evaluation, so RaiseValidation in OnFCInfoLoaded reflects the headers just loaded.
        /// </summary>
        public WarningIndicatorValidator DialogValidator
        {
            get 
            {
                if (m_DialogValidator == null)
                {
                    m_DialogValidator = new WarningIndicatorValidator(()
                        => this.AssignedTargetDialogAccessible);
                }
                return m_DialogValidator; 
            }
        }

        /// <summary>
        /// True only when the configuration names a non-empty target dialog Guid and that Guid is
        /// among the dialog headers in FCItemsSource. Before the first load it is false.
        /// </summary>
        private bool AssignedTargetDialogAccessible
        {
            get
            {
                bool accessible = false;

                ProcessDefAccessor pda = new Jobs.Config.ProcessDefAccessor(this.Main.CurrentConfiguration.Model.BusinessProcess);
                if (pda.RecognizeActConfig != null && pda.RecognizeActConfig.Header.Target != null && pda.RecognizeActConfig.Header.Target.DialogGuid != Guid.Empty)
                {
                    if (this.FCItemsSource != null)
                    {
                        RalviVik.WAFServices.DataContracts.FileCabinet.DialogHeader tmpDHeader =
                            FCItemsSource.Item2.Where(d => d.Guid == pda.RecognizeActConfig.Header.Target.DialogGuid).FirstOrDefault();

                        accessible = tmpDHeader != null;
                    }
                }
                return accessible;
            }
        }
        #endregion

        #region sources

        #region ReferencedTarget

        /// <summary>
        /// The configuration's recognition target, or null when there is no configuration,
        /// recognize act or target.
        /// </summary>
        private RecognitionTarget ReferencedTarget
        {
            get
            {
                RecognitionTarget referencedTarget = null;
                if (this.Main.CurrentConfiguration != null)
                {
                    RalviVik.Jobs.Config.ProcessDefAccessor pda =
                        new Jobs.Config.ProcessDefAccessor(
                            this.Main.CurrentConfiguration.Model.BusinessProcess);
                    if (pda.RecognizeActConfig != null && pda.RecognizeActConfig.Header.Target != null)
                    {
                        referencedTarget = pda.RecognizeActConfig.Header.Target;
                    }
                }
                return referencedTarget;
            }
        }
        #endregion

        #region ReferencedDialogName

        /// <summary>
        /// The dialog name stored in the recognition target. It is returned only once FCItemsSource
        /// is set and the target Guid is non-empty. SelectedDialogName falls back to it when
        /// nothing is selected.
        /// </summary>
        private string ReferencedDialogName
        {
            get
            {
                string name = string.Empty;

                if (this.Main.CurrentConfiguration != null)
                {
                    RalviVik.Jobs.Config.ProcessDefAccessor pda =
                        new Jobs.Config.ProcessDefAccessor(
                            this.Main.CurrentConfiguration.Model.BusinessProcess);

                    if (pda.RecognizeActConfig != null && pda.RecognizeActConfig.Header.Target != null 
                        && pda.RecognizeActConfig.Header.Target.DialogGuid != Guid.Empty && this.FCItemsSource != null)
                    {
                        name = pda.RecognizeActConfig.Header.Target.DialogName;
                    }
                }

                return name;
            }
        }
        #endregion

        #region ReferencedFileCabinetName

        /// <summary>
        /// Same rule as ReferencedDialogName, for the cabinet name. It reads
        /// Main.CurrentConfiguration without a null check, so it needs an open configuration.
        /// </summary>
        private string ReferencedFileCabinetName
        {
            get
            {
                string name = string.Empty;

                RalviVik.Jobs.Config.ProcessDefAccessor pda =
                    new Jobs.Config.ProcessDefAccessor(
                        this.Main.CurrentConfiguration.Model.BusinessProcess);

                if (pda.RecognizeActConfig != null && pda.RecognizeActConfig.Header.Target != null
                    && pda.RecognizeActConfig.Header.Target.DialogGuid != Guid.Empty && this.FCItemsSource != null)
                {
                    name = pda.RecognizeActConfig.Header.Target.FileCabinetName;
                }

                return name;
            }
        }
        #endregion

        public RelayCommand RadGridLoaded { get; private set; }

        /// <summary>
        /// The <see cref="FCItemsSource" /> property's name.
        /// </summary>
        public const string FCItemsSourcePropertyName = "FCItemsSource";

        /// <summary>
        /// Item1 holds the cabinet headers and Item2 the dialog headers from the last GetFCInfoM.
        /// The field is null until the first load.
        /// </summary>
        private Tuple<IEnumerable<FileCabinetHeader>, IEnumerable<DialogHeader>> fcItemsSource;

        public Tuple<IEnumerable<FileCabinetHeader>, IEnumerable<DialogHeader>> FCItemsSource
        {
            get
            {
                return this.fcItemsSource;
            }

            set
            {
                // Reference comparison. OnFCInfoLoaded builds a new tuple on each load, so every
                // load raises the change.
                if (this.fcItemsSource == value)
                {
                    return;
                }

                this.fcItemsSource = value;
                this.RaisePropertyChanged(FCItemsSourcePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="SelectedDialogAvailableFields" /> property's name.
        /// </summary>
        public const string SelectedDialogAvailableFieldsPropertyName = "SelectedDialogAvailableFields";

        /// <summary>
        /// One shared instance that the getter below refills whenever the full dialog is loaded.
        /// </summary>
        BulkObservableCollection<DialogField> selectedDialogAvailableFields =
            new BulkObservableCollection<DialogField>();

        /// <summary>
        /// With the full dialog loaded, its fields are copied into the shared collection after
        /// clearing it, so consumers see that same instance refreshed. Otherwise a new collection
        /// is built from the recognition target's fields, or an empty one when there are none.
        /// </summary>
        [NavigationNotify(true)]
        public BulkObservableCollection<DialogField> SelectedDialogAvailableFields
        {
            get
            {
                if (this.SelectedDialogFull != null && this.SelectedDialogFull.Fields != null)
                {
                    this.selectedDialogAvailableFields.Clear();
                    this.selectedDialogAvailableFields.AddRange(SelectedDialogFull.Fields);
                    return this.selectedDialogAvailableFields;
                }
                else if (ReferencedTarget != null && ReferencedTarget.Fields != null 
                    && ReferencedTarget.Fields.Count > 0)
                {
                    // Converts the stored recognition fields to DialogField, so the configured
                    // fields can be listed before the full dialog is available.
                    BulkObservableCollection<DialogField> referencedTargetDialogFields = new BulkObservableCollection<DialogField>();
                    foreach (RecognitionField fld in ReferencedTarget.Fields)
                    {
                        referencedTargetDialogFields.Add(
                            new DialogField(fld.Guid, fld.DWFieldType, fld.DBFieldName)
                            {
                                DisplayName = fld.DlgLabel,
                                Visible = fld.Visible,
                                DynamicEntry = fld.DynamicEntry,
                                FixedEntry = fld.FixedEntry,
                                Locked = fld.Locked,
                                Mask = fld.Mask
                            });
                    }
                    return referencedTargetDialogFields;
                }
                else
                {
                    return new BulkObservableCollection<DialogField>();
                }
            }
        }
        #endregion

        /// <summary>
        /// The <see cref="SelectedDialogFull" /> property's name.
        /// </summary>
        public const string SelectedDialogFullPropertyName = "SelectedDialogFull";

        StoreDialog selectedDialogFull;

        #region SelectedDialogFull

        [NavigationNotify(true)]
        public StoreDialog SelectedDialogFull
        {
            get
            {
                return this.selectedDialogFull;
            }

            // A change also refreshes the available-fields list and the warning visibility, which
            // both depend on the full dialog.
            set
            {
                if (this.selectedDialogFull == value)
                {
                    return;
                }

                this.selectedDialogFull = value;
                this.RaisePropertyChanged(SelectedDialogFullPropertyName);

                this.RaisePropertyChanged(SelectedDialogAvailableFieldsPropertyName);
                this.RaisePropertyChanged(WarningIndicatorVisibilityPropertyName);
            }
        }
        #endregion

        /// <summary>
        /// The <see cref="SelectedDialog" /> property's name.
        /// </summary>
        public const string SelectedDialogPropertyName = "SelectedDialog";
        private DialogHeader selectedDialog;

        #region SelectedDialog
        /// <summary>
        /// Sets and gets the SelectedDialog property.
        /// Loads the full dialog too when being set.
        /// </summary>
        [NavigationNotify(true)]
        public DialogHeader SelectedDialog
        {
            get
            {
                return this.selectedDialog;
            }
            // The steps run in this order. SelectedDialogName is raised, then LoadStoreDialog
            // runs, which on a cache hit sets SelectedDialogFull. Only after that is
            // SelectedDialog's own change raised with its old and new values. Setting null leaves
            // the previous SelectedDialogFull in place.
            set
            {
                if (this.selectedDialog == value)
                {
                    return;
                }

                DialogHeader oldValue = this.selectedDialog;
                this.selectedDialog = value;
                this.RaisePropertyChanged("SelectedDialogName");

                if (value != null)
                {
                    LoadStoreDialog(value.Guid);
                }
                this.RaisePropertyChanged<DialogHeader>(SelectedDialogPropertyName, oldValue, value, true);

                this.RaisePropertyChanged("SelectedStoreDialogVM");
            }
        }
        #endregion
        
        public string SelectedDialogName
        {
            get
            {
                if (this.SelectedDialog != null)
                {
                    return this.SelectedDialog.Name;
                }
                else
                {
                    return this.ReferencedDialogName;
                }
            }
        }

        /// <summary>
        /// The <see cref="AssignedDialog" /> property's name.
        /// </summary>
        public const string AssignedDialogPropertyName = "AssignedDialog";

        private StoreDialog _assignedDialog;

        #region AssignedDialog
        /// <summary>
        /// The model
        /// </summary>
        [NavigationNotify(true)]
        public StoreDialog AssignedDialog
        {
            // This getter has side effects. It copies the dialog named by the recognition target
            // from cachedDialogs into _assignedDialog. On a cache miss it starts a load whose
            // action re-raises AssignedDialog, and until then it returns whatever _assignedDialog
            // already held. Without a configuration or recognize act it returns null but leaves
            // the backing field unchanged.
            get
            {
                if (this.Main.CurrentConfiguration == null)
                {
                    return null;
                }

                RalviVik.Jobs.Config.ProcessDefAccessor pda = new Jobs.Config.ProcessDefAccessor(this.Main.CurrentConfiguration.Model.BusinessProcess);
                if (pda.RecognizeActConfig == null)
                {
                    return null;
                }

                RalviVik.Jobs.Config.RecognitionTarget tar = pda.RecognizeActConfig.Header.Target;
                if (tar != null)
                {
                    if (this.cachedDialogs.ContainsKey(tar.DialogGuid))
                    {
                        _assignedDialog = this.cachedDialogs[tar.DialogGuid];
                    }
                    else
                    {
                        MB.Load<GetDialogM>(OnGetDialogFinished, tar.DialogGuid,
                            new Action<GetDialogM>((m) => 
                                { 
                                    RaisePropertyChanged(AssignedDialogPropertyName);
                                }));
                    }
                }
                return _assignedDialog;
            }
            // With a configuration open, the setter rewrites the configuration's target through
            // DialogChanger.ChangeDialog. It uses a target built from the dialog, the page's
            // TargetType and SelectedBasket, then selects the matching header. In that case value
            // must be non-null, since its Guid and Header are read.
            set
            {
                if (this.Main.CurrentConfiguration == null)
                {
                    this._assignedDialog = value;
                    return;
                }
                this._assignedDialog = value;

                Guid basketGuid = SelectedBasket != null ? SelectedBasket.Guid : Guid.Empty;
                ModelVM model = null;
                if (this.Locator.Indexing.EditorModel != null && this.Locator.Indexing.EditorModel.CurrentGraph != null)
                {
                    model = this.Locator.Indexing.EditorModel.ModelVM;
                }
                
                DialogChanger.ChangeDialog(
                    this.Main.CurrentConfiguration.Model, model, this.Main.CurrentConfiguration.FileCabinet,
                    this._assignedDialog, PopulateTargetDialogInfo(this._assignedDialog), 
                    this.TargetType, SelectedBasketName, basketGuid);

                // Keeps SelectedDialog in step with the assigned dialog. It becomes null when the
                // header is not among FCItemsSource's dialog headers.
                SelectedDialog = this.GetSelectDialog(value.Header.Guid);
            }
        }
        #endregion
        
        /// <summary>
        /// Scans all dialog headers without stopping, so with duplicate Guids the last match wins;
        /// it returns null when none match. FCItemsSource must be set before this is called.
        /// </summary>
        private DialogHeader GetSelectDialog(Guid id)
        {
            DialogHeader header = null;

            FCItemsSource.Item2.ForEach(i =>
                {
                    if (i.Guid == id)
                    {
                        header = i;
                    }
                });

            return header;
        }

        /// <summary>
        /// A non-empty basketGuid is matched by Guid only, and an empty one falls back to the name.
        /// Example: an empty Guid with name "Inbox" yields the first basket named "Inbox". Returns
        /// null when nothing matches.
        /// </summary>
        private WebBasket GetSelectBaket(Guid basketGuid, string name)
        {
            WebBasket header = this.BasketList.FirstOrDefault(b =>
            {
                if (basketGuid != Guid.Empty)
                {
                    return b.Guid == basketGuid;
                }
                else
                {
                    return b.Name == name;
                }
            }
            );

            return header;
        }

        /// <summary>
        /// Builds a fresh recognition target from a store dialog and skips hidden fields. A field
        /// whose DBFieldName exists in the configured target keeps that field's ValueTargets; other
        /// fields get one empty connection list. The cabinet name comes from cachedHeaders, so the
        /// dialog's cabinet must be present there.
        /// </summary>
        private RecognitionTarget PopulateTargetDialogInfo(StoreDialog dlg)
        {
            var tar = RecognitionTargetFactory.Create();
            tar.DialogGuid = dlg.Guid;
            tar.DialogName = dlg.Header.Name;
            tar.DialogType = DWDialogTypes.StoreDialog;
            tar.FileCabinetGuid = dlg.Header.FileCabinetGuid;
            tar.FileCabinetName = cachedHeaders[dlg.Header.FileCabinetGuid].Name;

            dlg.Fields.ForEach(dlgFld =>
            {
                if (dlgFld.Visible == false)
                {
                    return;
                }

                RecognitionField fld = RecognitionFieldFactory.Create();
                
                fld.DBFieldName = dlgFld.DBName;
                fld.DlgLabel = dlgFld.DisplayName;
                fld.DWFieldType = dlgFld.Type;
                fld.Guid = dlgFld.FieldGuid;
                fld.Locked = dlgFld.Locked;
                fld.Mask = dlgFld.Mask;
                fld.OrderNumber = dlgFld.OrderNumber;
                fld.Visible = dlgFld.Visible;
                fld.FixedEntry = dlgFld.FixedEntry;

                // A null DynamicEntry is stored as the enum's default value.
                if (dlgFld.DynamicEntry != null)
                {
                    fld.DynamicEntry = dlgFld.DynamicEntry.Value;
                }
                else
                {
                    fld.DynamicEntry = default(WAFServices.DataContracts.Common.DWSystemVariableName);
                }

                //for fields that exist also in the already configured target
                //add its value Targets
                if (ReferencedTarget != null && ReferencedTarget.Fields.Count > 0)
                {
                    foreach (RecognitionField lcFld in ReferencedTarget.Fields)
                    {
                        if (fld.DBFieldName == lcFld.DBFieldName)
                        {
                            fld.ValueTargets = lcFld.ValueTargets;
                            break;
                        }
                    }

                    //otherwise create new connection list
                    if (fld.ValueTargets == null)
                    {
                        // No field of the configured target has this DBFieldName, so the field
                        // starts with a single empty connection list.
                        fld.ValueTargets = new ObservableCollection<ObservableCollection<Connection>>();
                        fld.ValueTargets.Add(new ObservableCollection<Connection>());
                    }
                }
                else
                {
                    //create an connection list for new fields
                    //only by the first in order to see the 
                    //recognizedDocument connection candidates
                    fld.ValueTargets = new ObservableCollection<ObservableCollection<Connection>>();
                    fld.ValueTargets.Add(new ObservableCollection<Connection>());
                }

                tar.Fields.Add(fld);
            });

            return tar;
        }
        #endregion

        /// <summary>
        /// The <see cref="TargetType" /> property's name.
        /// </summary>
        public const string TargetTypePropertyName = "TargetType";

        private StoreTargetType targetType;

        #region target type
        /// <summary>
        /// Sets and gets the TargetType property.
        /// </summary>
        public StoreTargetType TargetType
        {
            get
            {
                return this.targetType;
            }
            // The target type chosen on the page. CheckDialog and UpdateTargetDialog compare it
            // with the configuration's type, and the AssignedDialog setter passes it to
            // ChangeDialog.
            set
            {
                if (this.targetType == value)
                {
                    return;
                }

                this.targetType = value;
                this.RaisePropertyChanged(TargetTypePropertyName);
            }
        }
        #endregion

        /// <summary>
        /// The <see cref="SelectedBasket" /> property's name.
        /// </summary>
        public const string SelectedBasketPropertyName = "SelectedBasket";

        private WebBasket selectedBasket;

        #region SelectedWebBasket

        /// <summary>
        /// Sets and gets the SelectedWebBasket property.
        /// </summary>
        public WebBasket SelectedBasket
        {
            // With no explicit selection and a non-empty list, the getter returns the first basket
            // without storing it. SelectedBasketName and the AssignedDialog setter therefore also
            // see that basket.
            get
            {
                if (this.selectedBasket == null && this.basketList != null && this.basketList.Count > 0)
                {
                    return this.BasketList[0];
                }
                else
                {
                    return this.selectedBasket;
                }
            }
            set
            {
                if (this.selectedBasket == value)
                {
                    return;
                }

                this.selectedBasket = value;
                this.RaisePropertyChanged(SelectedBasketPropertyName);
            }
        }


        /// <summary>
        /// Gets SelectedBasketName.
        /// </summary>
        public string SelectedBasketName
        {
            get
            {
                // An empty string when no basket is available, which is what ChangeDialog then
                // receives as the basket name.
                if (this.SelectedBasket != null)
                {
                    return this.SelectedBasket.Name;
                }
                else
                {
                    return "";
                }
            }
        }

        #endregion

        /// <summary>
        /// The <see cref="BasketList" /> property's name.
        /// </summary>
        public const string BasketListPropertyName = "BasketList";

        /// <summary>
        /// OnFCInfoLoaded refills this instance in place, so replacing it through the setter is the
        /// only way to raise BasketList.
        /// </summary>
        BulkObservableCollection<WebBasket> basketList = new BulkObservableCollection<WebBasket>();

        #region BasketList

        /// <summary>
        /// Sets and gets the BasketList property.  
        /// </summary>
        public BulkObservableCollection<WebBasket> BasketList
        {
            get
            {
                return this.basketList;
            }

            set
            {
                if (this.basketList == value)
                {
                    return;
                }

                this.basketList = value;
                this.RaisePropertyChanged(BasketListPropertyName);
            }
        }
        #endregion


        #region Printer Configuration

        /// <summary>
        /// Sets and gets the PrinterConfiguration Name.
        /// Changes the associated model too.
        /// </summary>
        public string PrinterConfigurationName
        {
            get
            {
                return Main.CurrentConfiguration.Model.Header.Name;
            }
            // Example: "  Invoices " is trimmed and stored as "Invoices". "default" in any casing,
            // or a name that fails IsLegalFileName, shows an error and keeps the stored name. In
            // every case the change is raised later on the dispatcher so the text box shows the
            // stored value.
            set
            {
                value = value.Trim();

                string mainErrorMsg = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                string secErrorMsg = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_IllegalConfigName");
                string btnOkText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                if (value.ToUpper() == "DEFAULT")
                {
                    Locator.DialogService.ShowError(
                            mainErrorMsg,
                            secErrorMsg,
                            App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ConfigurationNameIsDefault"),
                            btnOkText);
                }
                else if (!Constants.IsLegalFileName(value))
                {
                    Locator.DialogService.ShowError(
                            mainErrorMsg,
                            secErrorMsg,
                            App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_IllegalConfigNameSec"),
                            btnOkText);
                }
                else
                {
                    Main.CurrentConfiguration.Model.Header.Name = value;
                }
                System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {   // refreshes the textbox so that a refused or trimmed
                        // name is shown as it is stored in the configuration
                        RaisePropertyChanged("PrinterConfigurationName");
                    });
            }
        }
        /// <summary>
        /// Lets other code refresh the bound name after Header.Name was changed directly.
        /// </summary>
        public void RaisePrinterConfigurationNameChanged()
        {
            this.RaisePropertyChanged("PrinterConfigurationName");
        }
        #endregion

        /// <summary>
        /// The <see cref="StoreDialogsList" /> property's name.
        /// </summary>
        public const string StoreDialogsListPropertyName = "StoreDialogsList";

        /// <summary>
        /// Refilled in place by OnFCInfoLoaded from the wrapped dialog headers.
        /// </summary>
        private BulkObservableCollection<StoreDialogVM> storeDialogsList = new BulkObservableCollection<StoreDialogVM>();

        #region StoreDialogsList
        /// <summary>
        /// Sets and gets the StoreDialogsList property.  
        /// </summary>
        public BulkObservableCollection<StoreDialogVM> StoreDialogsList
        {
            get
            {
                return this.storeDialogsList;
            }

            set
            {
                if (this.storeDialogsList == value)
                {
                    return;
                }

                this.storeDialogsList = value;
                this.RaisePropertyChanged(StoreDialogsListPropertyName);
            }
        }
        #endregion

        #region SelectedStoreDialog

        public StoreDialogVM SelectedStoreDialogVM
        {
            // Returns the wrapper in StoreDialogsList whose Guid matches the selected dialog. With
            // no selection or no match it returns a new StoreDialogVM(null) instead of null.
            get
            {
                if (this.SelectedDialog == null)
                {
                    return new StoreDialogVM(null);
                }

                int index = -1;
                for (int i = 0; i < this.StoreDialogsList.Count; i++)
                {
                    if (this.StoreDialogsList[i].Model.Guid == this.SelectedDialog.Guid)
                    {
                        index = i;
                        break;
                    }
                }

                if (index != -1)
                {
                    return this.StoreDialogsList[index];
                }
                else
                {
                    return new StoreDialogVM(null);
                }
            }

            // Maps the grid's wrapper back to the dialog header with the same Guid in
            // FCItemsSource. Null is ignored and an unknown Guid leaves the selection unchanged.
            // Setting SelectedDialog then loads the full dialog.
            set
            {
                if (value == null)
                {
                    return;
                }

                int index = -1;

                for (int i = 0; i < this.FCItemsSource.Item2.Count(); i++)
                {
                    DialogHeader header = this.FCItemsSource.Item2.ElementAt(i);
                    if (header != null && header.Guid == value.Model.Guid)
                    {
                        index = i;
                        break;
                    }
                }

                if (index != -1)
                {
                    this.SelectedDialog = this.FCItemsSource.Item2.ElementAt(index);
                }
            }
        }
        #endregion
    }
}
