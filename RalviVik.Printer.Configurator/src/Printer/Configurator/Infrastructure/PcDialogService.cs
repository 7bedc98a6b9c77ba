namespace RalviVik.Printer.Configurator.Infrastructure {
    #region

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Controls;
    using RalviVik.Printer.Configurator.Popups;
    using RalviVik.Silverlight.Controls4;

    #endregion

    /// <summary>
    /// Core application dialog service
    /// </summary>
    public class PcDialogService : IDialogService {
        #region Public methods

        #region Messages

        /// <summary>
        /// Display a message box with custom title, message and buttons
        /// and invoke the callback when the message is closed.
        /// </summary>
        /// <param name="title">The header text.</param>
        /// <param name="mainText">The main message.</param>
        /// <param name="secondaryText">The additional message. (usually explanation why this message is displayed)</param>
        /// <param name="okBtnText">The ok button text.</param>
        /// <param name="yesBtnText">The yes button text.</param>
        /// <param name="noBtnText">The no button text.</param>
        /// <param name="cancelBtnText">The cancel button text.</param>
        /// <param name="buttons">The buttons to be shown.</param>
        /// <param name="callback">An action invoked when the message are closed.</param>
        public void ShowMessage(NotificationMessageType messageType, string title, string mainText, string secondaryText, string okBtnText, string yesBtnText, string noBtnText, string cancelBtnText, NotificationMessageButtons buttons, Action<INotificationMessageArgs> callback) {
            // The captions go both into the message args and into a separate captions object,
            // because Create takes them separately.
            var messageArgs = new NotificationMessageArgs(title, mainText, secondaryText, okBtnText, yesBtnText, noBtnText, cancelBtnText);
            var notificationButtonCaptions = new NotificationButtonCaptions { ButtonOKText = okBtnText, ButtonCancelText = cancelBtnText,ButtonYesText=yesBtnText,ButtonNoText=noBtnText};

            var notification = NotificationWindow.Create(messageType, buttons, notificationButtonCaptions, messageArgs, callback);

            notification.Show();
        }

        /// <summary>
        /// Show a message box with different buttons and Captions
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="buttons"></param>
        /// <param name="buttonCaptions"></param>
        /// <param name="messageArgs"></param>
        /// <param name="callback"></param>
        public void ShowMessage(NotificationMessageType messageType, NotificationMessageButtons buttons, NotificationButtonCaptions buttonCaptions, INotificationMessageArgs messageArgs, Action<INotificationMessageArgs> callback) {
            var notification = NotificationWindow.Create(messageType, buttons, buttonCaptions, messageArgs, callback);

            notification.Show();
        }

        /// <summary>
        /// Show an information message
        /// </summary>
        /// <param name="title">The header title.</param>
        /// <param name="mainText">The main message.</param>
        /// <param name="secondaryText">The additional message. (usually explanation why this message is displayed)</param>
        /// <param name="callback"></param>
        public void ShowInfo(string title, string mainText, string secondaryText, string okBtnText, Action<INotificationMessageArgs> callback) {
            var messageArgs = new NotificationMessageArgs(title, mainText, secondaryText, okBtnText);
            var notificationButtonCaptions = new NotificationButtonCaptions { ButtonOKText = okBtnText};

            var notification = NotificationWindow.Create(NotificationMessageType.Information, NotificationMessageButtons.OK, notificationButtonCaptions, messageArgs, callback);

            notification.Show();
        }

        /// <summary>
        /// Displays a warning to user
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="mainText">The warning.</param>
        /// <param name="secondaryText">The additional message.</param>
        /// <param name="yesBtnText">The yes button text.</param>
        /// <param name="noBtnText">The no button text.</param>
        /// <param name="cancelBtnText">The cancel text.</param>
        /// <param name="callback"></param>
        public void ShowWarning(string title, string mainText, string secondaryText, string yesBtnText, string noBtnText, string cancelBtnText, Action<INotificationMessageArgs> callback) {
            // The OK caption is null because this warning only offers Yes, No and optionally
            // Cancel.
            var messageArgs = new NotificationMessageArgs(title, mainText, secondaryText, null, yesBtnText, noBtnText, cancelBtnText);
            var notificationButtonCaptions = new NotificationButtonCaptions { ButtonYesText = yesBtnText, ButtonNoText = noBtnText, ButtonCancelText = cancelBtnText};
            
            // A null or empty cancel caption drops the Cancel button and shows only Yes and No.
            if (string.IsNullOrEmpty(cancelBtnText)) {
                var notification = NotificationWindow.Create(NotificationMessageType.Warning, NotificationMessageButtons.YesNo, notificationButtonCaptions, messageArgs, callback);
                notification.Show();
            }
            else {
                var notification = NotificationWindow.Create(NotificationMessageType.Warning, NotificationMessageButtons.YesNoCancel, notificationButtonCaptions, messageArgs, callback);
                notification.Show();
            }
        }

        /// <summary>
        /// Displays a warning to user
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="mainText">The warning.</param>
        /// <param name="secondaryText">The additional message.</param>
        /// <param name="okBtnText">The ok button text.</param>
        public void ShowWarning(string title, string mainText, string secondaryText, string okBtnText) {
            var messageArgs = new NotificationMessageArgs(title, mainText, secondaryText, okBtnText);
            var notificationButtonCaptions = new NotificationButtonCaptions { ButtonOKText = okBtnText };

            // No callback, so the caller cannot react when this warning is closed.
            var notification = NotificationWindow.Create(NotificationMessageType.Warning, NotificationMessageButtons.OK, notificationButtonCaptions, messageArgs, null);
                notification.Show();
        }

        /// <summary>
        /// Displays an error message
        /// </summary>
        /// <param name="args"></param>
        public void ShowError(NotificationArgs args, Action<INotificationMessageArgs> callback) {
            // Unpacks the argument object into the text overload; args must not be null.
            ShowError(args.Title, args.MainText, args.SecondaryText, args.OkButtonText, callback);
        }

        /// <summary>
        /// Display an error message
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="mainText">The error message.</param>
        /// <param name="secondaryText">The additional message.</param>
        /// <param name="okBtnText">The text for the OK button.</param>
        /// <param name="callback"></param>
        public void ShowError(string title, string mainText, string secondaryText, string okBtnText, Action<INotificationMessageArgs> callback) {
            var messageArgs = new NotificationMessageArgs(title, mainText, secondaryText, okBtnText);
            var notificationButtonCaptions = new NotificationButtonCaptions { ButtonOKText = okBtnText };

            var notification = NotificationWindow.Create(NotificationMessageType.Error,NotificationMessageButtons.OK, notificationButtonCaptions, messageArgs, callback);

            notification.Show();
        }

        /// <summary>
        /// Shows the Confirmation message
        /// The Confirmation messages ask the user to confirm or cancel the execution of a certain code
        /// </summary>
        /// <param name="title"></param>
        /// <param name="mainText"></param>
        /// <param name="secondaryText"></param>
        /// <param name="yesBtnText"></param>
        /// <param name="noBtnText"></param>
        /// <param name="cancelBtnText"></param>
        /// <param name="callback"></param>
        public void ShowConfirmation(string title, string mainText, string secondaryText, string yesBtnText, string noBtnText, string cancelBtnText, Action<INotificationMessageArgs> callback) {
            var messageArgs = new NotificationMessageArgs(title, mainText, secondaryText, null, yesBtnText, noBtnText, cancelBtnText);
            var notificationButtonCaptions = new NotificationButtonCaptions { ButtonCancelText=cancelBtnText,ButtonYesText = yesBtnText, ButtonNoText = noBtnText}; 
            // As with warnings, an empty cancel caption means only Yes and No are offered.
            if (string.IsNullOrEmpty(cancelBtnText)) {
                var notification = NotificationWindow.Create(NotificationMessageType.Confirmation, NotificationMessageButtons.YesNo, notificationButtonCaptions, messageArgs, callback);
                notification.Show();
            }
            else {
                 var notification = NotificationWindow.Create(NotificationMessageType.Confirmation, NotificationMessageButtons.YesNoCancel, notificationButtonCaptions, messageArgs, callback);
                notification.Show();
            }
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// Shows a dialog to input a fixed value
        /// </summary>
        /// <param name="vm"></param>
        public void ShowFixedDialog(FixedValueDialogVM vm) {
            // The close button is hidden, so the dialog can only be dismissed through its own
            // controls.
            var dlg = new FixedValueDialog(vm) { Title = vm.DialogTitle, HasCloseButton = false };
            dlg.Show();
        }

        /// <summary>
        /// Shows the docucment selection dialog
        /// </summary>
        /// <param name="vm"></param>
        public void ShowBasketDocSelectionDlg(BasketDocSelectionDlgVM vm) {
            var dlg = new BasketDocSelectionDlg(vm);
            dlg.Show();
        }

        public void ShowMissingSampleDocDlg(MissingSampleDocDlgVM vm) {
            var dlg = new MissingSampleDocDlg(vm);
            dlg.Show();
        }

        public void ShowSaveDialog(SaveDialogVM vm) {
            var dlg = new SaveDialog(vm);
            dlg.Show();
        }

        #endregion

        #region FileOpen/Save

        /// <summary>
        /// Opens a OpenFileDialog window
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="callback">The callback.</param>
        public void OpenFile(string filter, Action<FileInfo> callback) {
            // Stays null unless the user confirms a file.
            FileInfo fileToOpen = null;

            // Multiselect is off, so File holds the single chosen file.
            var openFileDialog = new OpenFileDialog { Multiselect = false};
            // A null or empty filter leaves the dialog's default filter in place.
            if (!string.IsNullOrEmpty(filter)) {
                openFileDialog.Filter = filter;
            }

            bool? dialogResult = openFileDialog.ShowDialog();
            // ShowDialog returns null or false when the user cancels, so the callback then
            // receives null and must handle it; the null check adds nothing beyond
            // GetValueOrDefault.
            if (dialogResult.GetValueOrDefault() && dialogResult != null) {
                fileToOpen = openFileDialog.File;
            }

            // The callback always runs, whether a file was chosen or not.
            callback.Invoke(fileToOpen);
        }

        /// <summary>
        /// Opens the files.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="callback">The callback.</param>
        public void OpenFiles(string filter, Action<IEnumerable<FileInfo>> callback) {
            IEnumerable<FileInfo> filesToOpen = null;

            // Multiselect is on, so Files is read instead of File.
            var openFileDialog = new OpenFileDialog { Multiselect = true};
            if (!string.IsNullOrEmpty(filter)) {
                openFileDialog.Filter = filter;
            }

            bool? dialogResult = openFileDialog.ShowDialog();
            if (dialogResult.GetValueOrDefault() && dialogResult != null) {
                filesToOpen = openFileDialog.Files;
            }

            // The callback always runs; a cancelled dialog passes null rather than an empty
            // sequence.
            callback.Invoke(filesToOpen);
        }

        /// <summary>
        /// Opens a SaveFileDialog window to input a file stream.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="callback">The callback.</param>
        public void SaveFile(string filter, Action<Stream> callback) {
            Stream fileStreamToSave = null;

            var saveFileDialog = new SaveFileDialog();
            if (!string.IsNullOrEmpty(filter)) {
                saveFileDialog.Filter = filter;
            }

            // Silverlight only allows file dialogs in response to a user action, so this method
            // must be called from an input handler.
            bool? dialogResult = saveFileDialog.ShowDialog();
            if (dialogResult.GetValueOrDefault() && dialogResult != null) {
                // The stream is opened here but handed to the callback, which owns it and must
                // dispose it; on cancel the callback gets null.
                fileStreamToSave = saveFileDialog.OpenFile();
            }

            callback.Invoke(fileStreamToSave);
        }

        #endregion

        #region Processing

        /// <summary>
        /// Maps each id returned by ShowProcessingMessage to its open window so it can be closed
        /// later by id or all together.
        /// </summary>
        private Dictionary<Guid, NotificationWindow> ProcessingWindows = new Dictionary<Guid, NotificationWindow>();

        /// <summary>
        /// Displays the processing message.
        /// </summary>
        public Guid ShowProcessingMessage(string title, string mainText, string secondaryText) {
            // A fresh Guid each call, so concurrent processing messages never share a key and the
            // ContainsKey check below should always pass.
            Guid returnGuid = Guid.NewGuid();
            var notificationArgs = new NotificationMessageArgs(title, mainText, secondaryText);

            // Captions and callback are null because a processing notice has no user response to
            // handle.
            NotificationWindow notification = NotificationWindow.Create(NotificationMessageType.Processing, NotificationMessageButtons.OK, null, notificationArgs, null);

            if (!ProcessingWindows.ContainsKey(returnGuid)) {
                ProcessingWindows.Add(returnGuid, notification);
            }

            notification.Show();
            return returnGuid;
        }

        /// <summary>
        /// Closes all Processing messages
        /// </summary>
        public void CloseProcessingMessage() {
            // Closes every tracked window, including ones other callers still expect to close by
            // id; their later close by id then does nothing.
            if (ProcessingWindows.Count > 0) {

                foreach (var notificationBefore in ProcessingWindows) {
                    notificationBefore.Value.Close();
                }
                // Clearing after the loop, not during it, avoids changing the dictionary while it
                // is being enumerated.
                ProcessingWindows.Clear();
            }

        }

        /// <summary>
        /// Closes the processing message given the message identiefier
        /// </summary>
        /// <param name="id"></param>
        public void CloseProcessingMessage(Guid id) {
            // An unknown or already closed id is ignored, so closing twice does nothing.
            if (ProcessingWindows.ContainsKey(id)) {
                
                ProcessingWindows[id].Close();
                ProcessingWindows.Remove(id);
            }
        }

        #endregion

        #endregion
    }
}
