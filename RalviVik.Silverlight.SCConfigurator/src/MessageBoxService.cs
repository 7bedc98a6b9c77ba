/*
 * Creates the configurator's dialogs and notification windows and shows them. Most methods take an
 * args object and fill in a localized title when needed. They then build either a
 * NotificationWindow or a WAFChildWindow holding a dialog user control, and store that window in
 * the args object's Window property. Showing always comes after that assignment, because the
 * create helpers never call Show themselves. The test and copy dialogs take no args object: they
 * wire the caller's ButtonClickedHandler to the dialog's ButtonClicked event instead.
 */
namespace RalviVik.Silverlight.SCConfigurator
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    using RalviVik.Silverlight.Controls4;
    using RalviVik.Silverlight.SCConfigurator.Common;
    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
    using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;
    using RalviVik.Silverlight.SCConfigurator.Controls.Dialogs;
    using RalviVik.Silverlight.SCConfigurator.ViewModels;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using ExecutionResultType = RalviVik.WAFServices.DataContracts.SmartConnect.ExecutionResultType;

    public static class MessageBoxService
    {
        /// <summary>
        /// Wraps the given user control in a child window with no close button and stores it on
        /// e.Window without showing it. Callers set any remaining flags on e and then call
        /// e.Window.Show().
        /// </summary>
        private static void CreatePopup(MessageBoxBaseArgs e, UserControl content)
        {
            var window = new WAFChildWindow
            {
                Title = e.Title,
                HasCloseButton = false,
                Content = content
            };
            e.Window = window;
        }

        #region Notifications

        /// <summary>
        /// Unlike the other notifications, this uses a NotificationWindow constructor that takes no
        /// button captions and no callback. The window is returned and also stored on e.Window, but
        /// it is not shown; the caller decides when to display it.
        /// </summary>
        public static NotificationWindow ProcessingDialog(ProcessingDialogArgs e)
        {
            if (String.IsNullOrEmpty(e.Title))
            {
                e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleProcessing");
            }
            var noti = new NotificationWindow(NotificationMessageType.Processing, NotificationMessageButtons.OK, e, null, null);
            e.Window = noti;

            return noti;
        }


        /// <summary>
        /// Create window for notify user on main form area
        /// </summary>
        private static void CreateNotifictaionWindow(NotificationMessageType msgType, NotificationMessageButtons msgButtons, INotificationMessageArgs e, Action<INotificationMessageArgs> callback)
        {
            // A title the caller has already set is kept; only a null or empty title is replaced.
            // A type outside these five cases leaves the empty title unchanged.
            if (String.IsNullOrEmpty(e.Title))
            {
                switch (msgType)
                {
                    case NotificationMessageType.Error:
                        e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleError");
                        break;
                    case NotificationMessageType.Info:
                        e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleInfo");
                        break;
                    case NotificationMessageType.Question:
                        e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleQuestion");
                        break;
                    case NotificationMessageType.Warning:
                        e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleWarning");
                        break;
                    case NotificationMessageType.Processing:
                        e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleProcessing");
                        break;
                }
            }
            // All four captions are looked up every time, whatever msgButtons asks for, so the
            // window can label any button combination.
            var captions = new NotificationButtonCaptions
                {
                    ButtonOKText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnOK"),
                    ButtonYesText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnYes"),
                    ButtonNoText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnNo"),
                    ButtonCancelText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_btnCancel")
                };
            // The callback is passed through unchanged and may be null. The window is stored on
            // e.Window but not shown, so every public caller must call e.Window.Show() afterwards.
            var noti = new NotificationWindow(msgType, msgButtons, e, true, captions, callback);
            e.Window = noti;
        }

        #region Confirm dialog (Yes No)
        public static void ConfirmDialog(ConfirmDialogArgs e)
        {
            // The lambda adapts the untyped Action<INotificationMessageArgs> to the typed callback
            // by casting its argument back to ConfirmDialogArgs. It calls e.Callback without a
            // null check, so e.Callback must be set before this method is used.
            CreateNotifictaionWindow(NotificationMessageType.Question, NotificationMessageButtons.YesNo, e, a => { e.Callback.Invoke((ConfirmDialogArgs)a); });
            e.Window.Show();
        }
        #endregion Confirm dialog (Yes No)

        #region InfoDialog
        public static void Dialog(string title, string msg, NotificationMessageType warnLevel)
        {
            // Any message type can be used here, including Error or Warning, even though the args
            // type is InfoDialogArgs. No callback is attached, so the user's response is not
            // reported back.
            var e = new  InfoDialogArgs();
            e.Title = title;
            e.MainText = msg;
            var inf = e;
            CreateNotifictaionWindow(warnLevel, NotificationMessageButtons.OK, inf, null);
            inf.Window.Show();
        }

        public static void InfoDialog(string msg)
        {
            // The empty title makes CreateNotifictaionWindow fall back to the localized Info
            // title.
            Dialog("", msg, NotificationMessageType.Info);
        }
        
        public static void InfoDialog(InfoDialogArgs e)
        {
            CreateNotifictaionWindow(NotificationMessageType.Info, NotificationMessageButtons.OK, e, null);
            e.Window.Show();
        }

        #endregion InfoDialog

        #region WarningDialog
        public static void WarningDialog(string msg)
        {
            // The empty title makes CreateNotifictaionWindow fall back to the localized Warning
            // title.
            Dialog("", msg, NotificationMessageType.Warning);
        }

        public static void WarningDialog(WarningDialogArgs e)
        {
            CreateNotifictaionWindow(NotificationMessageType.Warning, NotificationMessageButtons.OK, e, null);
            e.Window.Show();
        }
        #endregion WarningDialog

        #region ErrorDialog

        /// <summary>
        /// A null exception produces an error window with an empty message body. An empty caption
        /// gets the default Error title.
        /// </summary>
        public static void ErrorDialog(string caption, Exception ex)
        {
            string text = String.Empty;
            if (ex != null)
            {
                text = ex.Message;
            }
            Dialog(caption, text, NotificationMessageType.Error);
        }

        public static void ErrorDialog(ErrorDialogArgs e)
        {
            if (e.Exception != null)
            {
                // The exception's message replaces any SecondaryText the caller set, while
                // MainText is left as given. For example, a timeout exception puts its message
                // under the caller's own main text.
                e.SecondaryText = e.Exception.Message;
            }
            // The typed callback is wrapped only when one exists. Otherwise null is passed, so no
            // response handler is attached to the window.
            if (e.Callback != null)
            {
                CreateNotifictaionWindow(NotificationMessageType.Error, NotificationMessageButtons.OK, e, a => { e.Callback.Invoke((ErrorDialogArgs)a); });
            }
            else
            {
                CreateNotifictaionWindow(NotificationMessageType.Error, NotificationMessageButtons.OK, e, null);
            }
            e.Window.Show();
        }
        #endregion ErrorDialog

        #endregion Notifications


        #region Saving Configurations

        public static void ShowEditConfigurationsDialog(SaveAsDialogArgs e)
        {
            // The title is always overwritten from the connector type, even if the caller set one.
            // A SmartConnectType outside these three cases keeps whatever title e already had.
            switch (e.Header.SmartConnectType)
            {
                case SmartConnectType.SmartSearch:
                    e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_EditConfigurationDialog_TitleSmartSearch");
                    break;
                case SmartConnectType.SmartIndexEnhancement:
                    e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_EditConfigurationDialog_TitleSmartIndex");
                    break;
                case SmartConnectType.SmartStore:
                    e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_EditConfigurationDialog_TitleSmartStore");
                    break;
            }
            // The same EditConfigurationWindow serves both editing and save-as. The two methods
            // differ only in the title keys and in the IsNameEditable value, which is set on e
            // after the window has been built from it and before Show.
            CreatePopup(e, new EditConfigurationWindow(e));
            e.IsNameEditable = false;
            e.Window.Show();
        }

        public static void ShowSaveAsConfigurationDialog(SaveAsDialogArgs e)
        {
            // Save-as reuses the AskToSaveDialog title keys rather than separate save-as keys.
            switch (e.Header.SmartConnectType)
            {
                case SmartConnectType.SmartSearch:
                    e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_AskToSaveDialog_TitleSmartSearch");
                    break;
                case SmartConnectType.SmartIndexEnhancement:
                    e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_AskToSaveDialog_TitleSmartIndex");
                    break;
                case SmartConnectType.SmartStore:
                    e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_AskToSaveDialog_TitleSmartStore");
                    break;
            }
            CreatePopup(e, new EditConfigurationWindow(e));
            e.IsNameEditable = true;
            e.Window.Show();
        }

        /// <summary> Shows child window for asking save configuration</summary>
        public static void ShowAskToSaveDialog(AskToSaveDialogArgs e)
        {
            switch (e.Header.SmartConnectType)
            {
                case SmartConnectType.SmartSearch:
                    e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_AskToSaveDialog_TitleSmartSearch");
                    break;
                case SmartConnectType.SmartIndexEnhancement:
                    e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_AskToSaveDialog_TitleSmartIndex");
                    break;
                case SmartConnectType.SmartStore:
                    e.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_AskToSaveDialog_TitleSmartStore");
                    break;
            }
            // The AskToSaveDialog receives the same args object that holds the window, so it can
            // reach e.Window and the header through it.
            CreatePopup(e, new AskToSaveDialog(e));
            e.Window.Show();
        }

     #endregion Saving Configurations
        
        #region Test Configuration

        /// <summary>  Shows child window for testing configuration </summary>
        public static void ShowTestConfigurationDialog(ExecutionResultType exType,
            RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects.PublicDelegates.ButtonClickedHandler closed)
        {
            // The window is built directly rather than through CreatePopup, because there is no
            // args object to store it on. Only the dialog keeps a reference to it.
            var w = new WAFChildWindow
            {
                Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_TestResults_Title"),
                HasCloseButton = false,
            };

            var DialogUC = new TestResultsDialog(w);
            // A new view model is built from the execution result and the language handler for
            // each call, and the dialog binds to it.
            var VM = new TestResultsVM(exType, App.Instance.SCC.LanguageHandler);
            DialogUC.DataContext = VM;
            // The caller learns about the user's choice only through this handler, which is
            // subscribed to the dialog's ButtonClicked event.
            DialogUC.ButtonClicked += closed;

            w.Content = DialogUC;
            w.Show();
        }

        #endregion Test Configuration

        #region Copy Configuration

        /// <summary>  Shows child window for copying configuration </summary>
        public static void ShowDuplicateConfigurationDialog(
            ConfigGridVM GridVM,
            RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects.PublicDelegates.ButtonClickedHandler closed)
        {
            // A fixed width of 550 is set here, unlike the other child windows, which take their
            // default size.
            var w = new WAFChildWindow
                {
                    Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_CopyConfiguration_Title"),
                    HasCloseButton = false,
                    Width = 550
                };

            var DialogUC = new CopyConfigurationDialog(w);
            // The dialog binds to the caller's existing grid view model instance, not a copy, so
            // anything it changes through bindings is visible to the caller afterwards.
            DialogUC.DataContext = GridVM;
            DialogUC.ButtonClicked += closed;

            w.Content = DialogUC;
            w.Show();
        }

        #endregion Copy Configuration


    }
}
