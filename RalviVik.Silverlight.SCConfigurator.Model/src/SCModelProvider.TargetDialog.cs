using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    /// <summary>
    /// The target-dialog part of the provider that no other file holds: loading a dialog for a
    /// clean-up, cleaning a loaded dialog and assigning another dialog to the configuration.
    /// </summary>
    public partial class SCModelProvider
    {
        // The delegates behind the AnchorAdded, AnchorMoved and AnchorRemoved accessors (SCModelProvider.Changes.cs).
        private PublicDelegates.AnchorAddedDelegate anchorAdded;
        private PublicDelegates.AnchorModifiedDelegate anchorMoved;
        private PublicDelegates.AnchorModifiedDelegate anchorRemoved;

        /// <summary>
        /// Loads the dialog of the given header; userState comes back with the dialog to
        /// CleanUpResultForDialog.
        /// </summary>
        private void StartLoadingDialog<T>(T header, object userState) where T : DialogHeader
        {
            if (header == null)
                return;
            if (header is SearchDialogHeader)
                serviceClient.GetSearchDialogAsync(loginInfo.Session, header.Guid, SearchDialogContentFilterFlag.Whole, userState);
            else if (header is StoreDialogHeader)
                serviceClient.GetStoreDialogAsync(loginInfo.Session, header.Guid, StoreDialogContentFilterFlag.Whole, userState);
            else if (header is InfoDialogHeader)
                serviceClient.GetInfoDialogAsync(loginInfo.Session, header.Guid, InfoDialogContentFilterFlag.Whole, userState);
            PublishDialogLoadingEvent(header);
        }

        /// <summary>
        /// Strips the system fields off a loaded dialog. When it is the current configuration's
        /// target dialog, its fields become the ones the configuration is adapted to.
        /// </summary>
        private void CleanUpResultForDialog<T>(Dialog<T> dialog, object userState) where T : DialogHeader
        {
            if (dialog == null)
                return;
            ClearSysFields(dialog);

            var header = CurrentConfiguration != null ? CurrentConfiguration.Header as RecognitionHeader : null;
            if (header != null && header.Target != null && header.Target.DialogGuid == dialog.Header.Guid)
            {
                dialogFields = dialog.Fields;
            }
        }

        /// <summary>
        /// Makes the given dialog of the given file cabinet the configuration's target and adapts
        /// the configuration's fields to it (once the file cabinet is loaded).
        /// </summary>
        public void ChangeDialog<T>(Dialog<T> dialog, FileCabinetHeader fcheader) where T : DialogHeader
        {
            var header = CurrentConfiguration != null ? CurrentConfiguration.Header as RecognitionHeader : null;
            if (dialog == null || fcheader == null || header == null)
                return;

            ClearSysFields(dialog);
            if (header.Target == null)
                header.Target = new RecognitionTarget { Fields = new ObservableCollection<RecognitionField>() };

            header.Target.FileCabinetGuid = fcheader.Guid;
            header.Target.FileCabinetName = fcheader.Name;
            header.Target.DialogGuid = dialog.Header.Guid;
            header.Target.DialogName = dialog.Header.Name;
            header.Target.Header = dialog.Header;
            if (dialog.Header is SearchDialogHeader)
                header.Target.DialogType = DWDialogTypes.Search;
            else if (dialog.Header is StoreDialogHeader)
                header.Target.DialogType = DWDialogTypes.Store;
            else if (dialog.Header is InfoDialogHeader)
                header.Target.DialogType = DWDialogTypes.InfoDialog;

            dialogFields = dialog.Fields;
            configurationAdaptedToDialog = false;

            if (SelectedFC != null && SelectedFC.Guid == fcheader.Guid)
                AdaptConfigurationToDialog(dialogFields);
            else
                StartLoadingFileCabinet(fcheader.Guid);
        }
    }
}
