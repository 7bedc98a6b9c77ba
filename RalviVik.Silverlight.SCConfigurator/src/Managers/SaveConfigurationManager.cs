/*
 * Runs the save flow for the current configuration. PerformSave picks a path by SaveType and shows
 * dialogs through MessageBoxService, and each answer goes to a private callback that either opens
 * the next dialog or saves. An AfterSaveEventArgs travels as the Tag of every dialog's args. It
 * carries the pending close or new-configuration step from one callback to the next, and for an
 * overwrite it also carries the chosen header. Every save ends in SaveCurrentConfiguration, which
 * needs AVM set, and then PerformAfterSaveOperation may raise StateChanged with Close or StartNew.
 */
using System;
using System.Windows;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;
using RalviVik.Silverlight.SCConfigurator.Model;
using RalviVik.Silverlight.SCConfigurator.ViewModels;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Managers
{
    /// <summary>
    /// Drives the save flow through chained dialogs; each callback moves the flow on and the final
    /// outcome is reported through StateChanged.
    /// </summary>
    public class SaveConfigurationManager
    {
        #region Fields


        /// <summary>
        /// Recreated on every PerformSave call, so the callbacks validate with the validator of the
        /// most recent call. It stays null until PerformSave has run once.
        /// </summary>
        private SaveValidator m_SaveValidator;

        /// <summary>
        /// Supplies the current configuration, the stored headers and the relationships. Every save
        /// reads and writes through it.
        /// </summary>
        private ISCModelProvider modelProvider;
        
        /// <summary>
        /// Backing field for State. PerformSave resets it to None at the start of each flow.
        /// </summary>
        private SaveState m_StateResult;

        #endregion

        #region Ctor
        /// <summary>
        /// No validator is created here. The callbacks rely on PerformSave having created one
        /// first.
        /// </summary>
        public SaveConfigurationManager(ISCModelProvider mProvider)
        {
            modelProvider = mProvider;
            State = SaveState.None;
        }
        #endregion

        #region Events  

        /// <summary>
        /// Raised when a flow reaches an outcome: Close, StartNew, or None on Cancel from the
        /// ask-to-save-before-close dialog. A plain save with nothing queued raises nothing.
        /// </summary>
        public event StateChangedDelegate StateChanged;
        public delegate void StateChangedDelegate(object sender, StateChangedEventArgs e);

        #endregion

        #region Public Methode

        /// <summary>
        /// args is optional: args[0] is the SmartConnectType for AskToSaveNew, and args[1] may be
        /// an AfterSaveEventArgs to carry a pending close or new from an earlier step.
        /// </summary>
        public void PerformSave(SaveType sType, params object[] args )
        {
            // Each flow starts from None, so a State left over from an earlier flow is never
            // reported again.
            m_StateResult = SaveState.None;
            m_SaveValidator = new SaveValidator(modelProvider);

            // A plain SaveCurrent or SaveAs keeps this default tag with SaveType None, so
            // PerformAfterSaveOperation later matches neither branch and raises no event.
            AfterSaveEventArgs afterSaveArgs = new AfterSaveEventArgs();
            afterSaveArgs.SaveType = SaveType.None;

            if (modelProvider.CurrentConfiguration != null)
            {
                // Validity is stored on the header before saving so it is persisted with the
                // configuration.
                modelProvider.CurrentConfiguration.Header.IsValid = modelProvider.IsConfigurationValid();
            }
            // Only a two-element array replaces the default tag. For example, the Close path calls
            // back with {null, afterSaveArgs}, so its CloseAfterSave marker survives into the
            // SaveCurrent path, while a call with no extra args passes an empty array and keeps
            // the default.
            if (args.Length == 2 && args[1] is AfterSaveEventArgs)
            {
                afterSaveArgs = (AfterSaveEventArgs)args[1];
            }

            switch (sType)
            {
                case SaveType.SaveCurrent:
                    // Built even when the configuration is valid, because SaveOnSaveConfirm reads
                    // the Tag from these args in both branches.
                    ConfirmDialogArgs confirmSaveDialogArgs = new ConfirmDialogArgs()
                    {
                        Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_AskToSaveWhenNotValid_MI"),
                        SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_AskToSaveWhenNotValid"),
                        Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_AskToSaveWhenNotValidTitle"),
                        Callback = this.OnAskToSaveWhenNotValid,
                        Tag = afterSaveArgs
                    };

                    // Invalid configurations need the user's confirmation; valid ones go straight
                    // on.
                    if (!modelProvider.IsCurrentConfigurationValid)
                    {
                        MessageBoxService.ConfirmDialog(confirmSaveDialogArgs);
                    }
                    else
                    {
                        // Called directly with the dialog args as sender; only their Tag is used,
                        // so the pending step is kept.
                        this.SaveOnSaveConfirm(confirmSaveDialogArgs);
                    }
                    break;
                case SaveType.SaveAs :
                    // Save As always opens the naming dialog. OnShowSaveAsDialog then inserts
                    // under a new guid unless the name clashes and the user approves an overwrite.
                    var saveAsArgs = new SaveAsDialogArgs()
                    {
                        Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_SaveConfigurations_Title"),
                        Header = modelProvider.CurrentConfiguration.Header,
                        IsNameEditable = true,
                        Callback = this.OnShowSaveAsDialog,
                        Tag = afterSaveArgs
                    };

                    MessageBoxService.ShowSaveAsConfigurationDialog(saveAsArgs);               
                    break;
                case SaveType.Close:
                    {
                        // Marks the follow-up so a close happens only after the save succeeds or
                        // is declined.
                        afterSaveArgs.SaveType = SaveType.CloseAfterSave;
                        // An unchanged configuration closes at once without saving or asking.
                        if (modelProvider.IsCurrentConfigurationChanged)
                        {
                            // Reuses the SaveCurrent path with args[1] set, so the after-save step
                            // runs once saving is done.
                            this.PerformSave(SaveType.SaveCurrent, new object[] { null, afterSaveArgs });
                        }
                        else
                        {
                            this.State = SaveState.Close;
                            this.OnStateChanged(new StateChangedEventArgs() { State = State });
                        }
                        break;
                    }
                // Unlike Close, this path asks Yes/No/Cancel before saving, and OnAskToSaveClosed
                // handles the answer.
                case SaveType.AskToSaveClose:
                    {
                        afterSaveArgs.SaveType = SaveType.CloseAfterSave;
                        if (modelProvider.IsCurrentConfigurationChanged)
                        {
                            AskToSaveDialogArgs askToSaveArgs = new AskToSaveDialogArgs()
                            {
                                Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_AskToSaveBeforeClose"),
                                Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_AskToSaveBeforeCloseTitle"),
                                Callback = this.OnAskToSaveClosed,
                                Header = modelProvider.CurrentConfiguration.Header,
                                Tag = afterSaveArgs
                            };

                            // The header entered in this dialog comes back as PrivHeader and is
                            // validated in OnAskToSaveClosed.
                            MessageBoxService.ShowAskToSaveDialog(askToSaveArgs);
                        }
                        else
                        {
                            this.State = SaveState.Close;
                            this.OnStateChanged(new StateChangedEventArgs() { State = State });
                        }
                        break;
                    }
                case SaveType.AskToSaveNew:
                    {
                        // args[0] must be a SmartConnectType here, or the cast throws.
                        afterSaveArgs.SCType = ((SmartConnectType)args[0]);
                        if (modelProvider.IsCurrentConfigurationChanged)
                        {
                            // Set only when there are unsaved changes, so
                            // PerformAfterSaveOperation can start the new configuration after the
                            // save.
                            afterSaveArgs.SaveType = SaveType.AskToSaveNew;
                            ConfirmDialogArgs askToSave = new ConfirmDialogArgs()
                            {
                                Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_AskToSaveBeforeStartNewOne"),
                                Callback = this.OnCurrentNotSavedWhenNew,
                                Tag = afterSaveArgs
                            };

                            MessageBoxService.ConfirmDialog(askToSave);
                        }
                        else
                        {
                            // Nothing to save, so StartNew is raised directly with the requested
                            // type.
                            this.State = SaveState.StartNew;
                            this.OnStateChanged(new StateChangedEventArgs() { State = State, scType = afterSaveArgs.SCType });
                        }
                        break;
                    }
            }
        }

        #endregion


        #region EventHandling

        /// <summary>
        /// The null check lets a flow finish quietly when nobody has subscribed.
        /// </summary>
        private void OnStateChanged(StateChangedEventArgs e)
        {
            // Check if there are any Subscribers
            if (StateChanged != null)
            {
                // Raise the Event
                StateChanged(this, e);
            }
        }

        #region Save

        private void SaveCurrentConfiguration(SaveFlags flag)
        {
            // Relationships are read from the assignment page only when it reports changes; AVM
            // must be set before saving.
            if (AVM.NeedToGetInfo)
            {
                modelProvider.Relationships = AVM.GetRelationships();
            }

            modelProvider.SaveCurrentConfiguration(flag);
            // Cleared after saving, so the next save reuses the stored Relationships unless the
            // page reports changes again.
            AVM.NeedToGetInfo = false;
        }

        /// <summary>
        /// An existing header guid means the configuration is already stored, so it is updated
        /// rather than inserted.
        /// </summary>
        private SaveFlags DetermineFlag(Guid guid)
        {
            // Used by OnAskToSaveClosed with the current header's guid. An already stored
            // configuration yields UPDATE, and one never stored yields INSERT.
            if (modelProvider.Headers.ContainsHeaderGuid(guid))
            {
                return SaveFlags.UPDATE;
            }
            
            return SaveFlags.INSERT;
        }

        #endregion

        #endregion

        #region Propertyies

        public TestAndAssignPageViewModel AVM { get; set; }

        /// <summary>
        /// The setter is private, so only this class's flow changes the reported state.
        /// </summary>
        public SaveState State
        {
            get { return m_StateResult; }
            private set { m_StateResult = value; }
        }

        #endregion


        #region Callbacks
        /// <summary>
        /// Handles the ask-to-save-before-close dialog. Yes validates the entered header, No closes
        /// without saving, and Cancel reports None so the caller knows the close was abandoned.
        /// </summary>
        private void OnAskToSaveClosed(AskToSaveDialogArgs e)
        {
            AfterSaveEventArgs tag = e.Tag as AfterSaveEventArgs;
            switch (e.MessageResult)
            {
                case MessageBoxResult.Yes:
                    {
                        PrivateHeader newHeader = e.PrivHeader;
                        // Validated as AskToSaveClose. The flag on a DoSave result depends on
                        // whether the configuration is already stored, unlike the Save As path,
                        // which always inserts.
                        SaveResult result = m_SaveValidator.ValidateOperation(SaveType.AskToSaveClose, newHeader);
                        switch (result.ResultType)
                        {
                            // Deny means the name clashes with a stored configuration; its guid is
                            // kept so an approved overwrite updates that record.
                            case SaveResultType.Deny:
                                newHeader.Guid = ((SmartConnectHeader)result.ResultObject).Guid;
                                tag.Tag = newHeader;
                                ConfirmDialogArgs confirmDialog = new ConfirmDialogArgs()
                                {
                                    Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_ConfigurationOverwriteMainInstruction"),
                                    SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_ConfigurationOverwriteConfirmMessage"),
                                    Tag = tag,
                                    Callback = this.OnOverwriteAsk
                                };
                                MessageBoxService.ConfirmDialog(confirmDialog);
                                break;
                            case SaveResultType.DoSave:
                                // Keeps the current guid so DetermineFlag can tell update from
                                // insert. An INSERT still gets a fresh guid in SaveAsFromDialog.
                                newHeader.Guid = modelProvider.CurrentConfiguration.Header.Guid;
                                SaveFlags flag = DetermineFlag(newHeader.Guid);
                                SaveAsFromDialog(newHeader, flag, tag);
                                break;
                        }
                        break;
                    }
                case MessageBoxResult.No:
                    // No skips saving and closes straight away.
                    this.State = SaveState.Close;
                    this.OnStateChanged(new StateChangedEventArgs() { State = State });
                    break;
                case MessageBoxResult.Cancel:
                    this.State = SaveState.None;
                    this.OnStateChanged(new StateChangedEventArgs() { State = State });
                    break;
            }

            // The dialog is closed on every answer, including Cancel.
            e.Window.Close();
        }

        /// <summary>
        /// The tag here carries SaveType AskToSaveNew and the requested SCType from PerformSave.
        /// </summary>
        private void OnCurrentNotSavedWhenNew(ConfirmDialogArgs e)
        {
            AfterSaveEventArgs tag = e.Tag as AfterSaveEventArgs;
            if (e.MessageResult == MessageBoxResult.No)
            {
                this.State = SaveState.StartNew;
                // No discards the changes and starts the new configuration at once.
                OnStateChanged(new StateChangedEventArgs() { State = State, scType = tag.SCType });
            }
            else
            {
                // Any answer other than No saves first, then starts the new configuration through
                // the tag.
                PerformSave(SaveType.SaveCurrent, new object[] { tag.SCType, tag });
            }
        }

        /// <summary>
        /// Yes goes on to SaveOnSaveConfirm, which may still open Save As for a configuration never
        /// stored.
        /// </summary>
        private void OnAskToSaveWhenNotValid(ConfirmDialogArgs e)
        {
            AfterSaveEventArgs tag = e.Tag as AfterSaveEventArgs;
            if (e.MessageResult == MessageBoxResult.Yes)
            {
                SaveOnSaveConfirm(e);
            }
            else
            {
                // Declining to save an invalid configuration still completes the pending close or
                // new.
                PerformAfterSaveOperation(tag);
            }
        }

        /// <summary>
        /// A null tag means a plain save with nothing queued, so no state change is raised.
        /// </summary>
        private void PerformAfterSaveOperation(AfterSaveEventArgs tag)
        {
            if (tag == null)
            {
                return;
            }

            // Only these two markers trigger an event. A tag with SaveType None ends silently.
            if (tag.SaveType == SaveType.AskToSaveNew)
            {
                State = SaveState.StartNew;
                OnStateChanged(new StateChangedEventArgs() { State = State, scType = tag.SCType });
            }
            else if (tag.SaveType == SaveType.CloseAfterSave)
            {
                State = SaveState.Close;
                OnStateChanged(new StateChangedEventArgs() { State = State });
            }
        }

        /// <summary>
        /// The sender must be MessageBoxBaseArgs or a subclass; it comes either from a dialog
        /// callback or from the direct call in PerformSave.
        /// </summary>
        private void SaveOnSaveConfirm(object sender)
        {
            AfterSaveEventArgs tag = (sender as MessageBoxBaseArgs).Tag as AfterSaveEventArgs;
            // A configuration never stored has no matching guid and must be named through Save As
            // first.
            if (modelProvider.Headers.ContainsHeaderGuid(modelProvider.CurrentConfiguration.Header.Guid))
            {
                // A stored configuration is updated in place, and then the queued close or new
                // runs.
                SaveCurrentConfiguration(SaveFlags.UPDATE);
                PerformAfterSaveOperation(tag);
            }
            else
            {
                // Passes the same tag on, so the pending step runs only once the Save As flow
                // saves.
                var saveAsArgs = new SaveAsDialogArgs()
                {
                    Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_SaveConfigurations_Title"),
                    Header = modelProvider.CurrentConfiguration.Header,
                    IsNameEditable = true,
                    Callback = this.OnShowSaveAsDialog,
                    Tag = tag
                };

                MessageBoxService.ShowSaveAsConfigurationDialog(saveAsArgs);
            }

        }

        /// <summary>
        /// Any answer other than OK only closes the window. No event is raised, so a queued close
        /// or new is dropped.
        /// </summary>
        private void OnShowSaveAsDialog(SaveAsDialogArgs e)
        {
            AfterSaveEventArgs tag = e.Tag as AfterSaveEventArgs;
            if (e.MessageResult == MessageBoxResult.OK)
            {
                PrivateHeader newHeader = e.PrivHeader;
                // Validated as SaveAs; a Deny result carries the clashing stored header as
                // ResultObject.
                SaveResult result = m_SaveValidator.ValidateOperation(SaveType.SaveAs, newHeader);
                switch (result.ResultType)
                {
                    case SaveResultType.Deny:
                        newHeader.Guid = ((SmartConnectHeader)result.ResultObject).Guid;
                        // The header is stashed on the tag so OnOverwriteAsk can save it with the
                        // clashing record's guid.
                        tag.Tag = newHeader;
                        ConfirmDialogArgs confirmDialog = new ConfirmDialogArgs()
                        {
                            Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_ConfigurationOverwriteMainInstruction"),
                            SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_ConfigurationOverwriteConfirmMessage"),
                            Tag = tag,
                            Callback = this.OnOverwriteAsk
                        };
                        MessageBoxService.ConfirmDialog(confirmDialog);
                        break;
                    case SaveResultType.DoSave:
                        // Save As always inserts, even when the current configuration is already
                        // stored, so it produces a separate record.
                        SaveAsFromDialog(newHeader, SaveFlags.INSERT, tag);
                        break;
                }
            }

            // Closed after handling, so the window goes away on every answer.
            e.Window.Close();
        }

        /// <summary>
        /// Declining the overwrite raises no state change, so any queued close or new is dropped.
        /// </summary>
        private void OnOverwriteAsk(ConfirmDialogArgs e)
        {
            AfterSaveEventArgs tag = e.Tag as AfterSaveEventArgs;
            if (e.MessageResult == MessageBoxResult.Yes)
            {
                // Set by the Deny branch before this dialog opened. Its guid is that of the
                // clashing record, so UPDATE overwrites that record.
                PrivateHeader newHeader = tag.Tag as PrivateHeader;
                if (newHeader != null)
                {
                    SaveAsFromDialog(newHeader, SaveFlags.UPDATE, tag);
                }
            }
        }

        #endregion

        /// <summary>
        /// Copies the dialog values onto the current header before saving.
        /// </summary>
        private void SaveAsFromDialog(PrivateHeader header, SaveFlags flag, AfterSaveEventArgs e)
        {
            // These header values are written before the flag check, so both insert and update
            // save the names and flags from the dialog.
            modelProvider.CurrentConfiguration.Header.Active = header.IsActive;
            modelProvider.CurrentConfiguration.Header.Description = header.Description;
            modelProvider.CurrentConfiguration.Header.Name = header.Name;

            if (flag == SaveFlags.INSERT)
            {
                // Insert gets a fresh guid, and every relationship is repointed to it so links
                // follow the new record.
                modelProvider.CurrentConfiguration.Header.Guid = Guid.NewGuid();
                foreach (var relationship in modelProvider.Relationships)
                {
                    // Without this, relationships would still point at the guid the configuration
                    // had before the insert.
                    relationship.SourceID = modelProvider.CurrentConfiguration.Header.Guid;
                }
            }
            else
            {
                // Takes the guid from the dialog header, which is either the current one or the
                // clashing record's, so that record is the one updated. Relationships are left as
                // they are.
                modelProvider.CurrentConfiguration.Header.Guid = header.Guid;
            }

            // Hotkey changes go through the model provider rather than straight onto the header.
            modelProvider.ChangeHotkeyModifier(header.ModKey);
            modelProvider.ChangeHotkey(header.MainKey);
            // Saving comes before the after-save step, so a queued close or new only runs once the
            // data has been saved.
            SaveCurrentConfiguration(flag);
            PerformAfterSaveOperation(e);
        }
    }
}
