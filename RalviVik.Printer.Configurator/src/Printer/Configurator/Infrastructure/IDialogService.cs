/*
 * Abstracts user dialogs behind callbacks: notification messages such as info, warning, error and
 * confirmation hand the user's response back as INotificationMessageArgs, file pickers hand back
 * FileInfo objects or a Stream, and the configurator's own dialogs each take their view model.
 * Results come through callbacks rather than return values, so callers continue their work inside
 * the callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RalviVik.Printer.Configurator.Popups;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    public interface IDialogService
    {
        /// <summary>
        /// Fullest overload: message type, every button caption and the button set are given
        /// explicitly. The other Show methods take a narrower set of captions.
        /// </summary>
        void ShowMessage(NotificationMessageType messageType, string title, string mainText, string secondaryText, string okBtnText, string yesBtnText, string noBtnText, string cancelBtnText, NotificationMessageButtons buttons, Action<INotificationMessageArgs> callback);
        void ShowMessage(NotificationMessageType messageType, NotificationMessageButtons buttons, NotificationButtonCaptions buttonCaptions, INotificationMessageArgs messageArgs, Action<INotificationMessageArgs> callback);
        void ShowInfo(string title, string mainText, string secondaryText, string okBtnText, Action<INotificationMessageArgs> callback = null);
        void ShowWarning(string title, string mainText, string secondaryText, string yesBtnText, string noBtnText, string cancelBtnText, Action<INotificationMessageArgs> callback);
        void ShowWarning(string title, string mainText, string secondaryText, string okBtnText);
        void ShowError(string title, string mainText, string secondaryText, string okBtnText, Action<INotificationMessageArgs> callback = null);
        void ShowError(NotificationArgs notificationArgs, Action<INotificationMessageArgs> callback);
        void ShowConfirmation(string title, string mainText, string secondaryText, string yesBtnText, string noBtnText, string cancelBtnText, Action<INotificationMessageArgs> callback);
        void ShowFixedDialog(FixedValueDialogVM vm);
        void ShowBasketDocSelectionDlg(BasketDocSelectionDlgVM vm);
        void ShowMissingSampleDocDlg(MissingSampleDocDlgVM vm);
        void ShowSaveDialog(SaveDialogVM vm);
        void OpenFile(string filter, Action<FileInfo> callback);
        void OpenFiles(string filter, Action<IEnumerable<FileInfo>> callback);
        void SaveFile(string filter, Action<Stream> callback);
        /// <summary>
        /// Returns a Guid naming this processing message. Pass it to CloseProcessingMessage(Guid)
        /// to close that one; the parameterless overload takes no identifier.
        /// </summary>
        Guid ShowProcessingMessage(string title, string mainText, string secondaryText);
        void CloseProcessingMessage();
        void CloseProcessingMessage(Guid id);
    }
}
