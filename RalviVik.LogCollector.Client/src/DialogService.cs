/*
 * Shows the application's dialogs: a folder picker, error and yes/no dialogs, and a non-blocking
 * progress dialog, all built on DWDialog. When the owner is the MainWindow, its RectWholeView
 * rectangle is turned into a dimmed, click-blocking overlay while a dialog is open. Only the
 * progress dialog is remembered in currentDialog. CloseCurrentDialog closes it, and
 * ShowErrorDialog calls that first, so an error replaces a running progress dialog.
 */
namespace RalviVik.LogCollector.Client
{
    using System.Windows;
    using System.Windows.Media;
    using RalviVik.Wpf.Controls;
    using System;
    using System.Windows.Forms;

    using RalviVik.LogCollector.Client.ViewModels;

    using MessageBox = System.Windows.MessageBox;

    /// <summary>
    /// Implementation of IDialogService
    /// </summary>
    internal class DialogService : IDialogService
    {
        #region Fields

        /// <summary>
        /// Holds only the dialog opened by ShowWorkInProgressDialog. It is null when no progress
        /// dialog is open.
        /// </summary>
        private DWDialog currentDialog;

        #endregion

        #region Constructors and Destructors

        public DialogService()
        {
            this.currentDialog = null;
        }

        #endregion

        #region Public Methods and Operators

        public string ShowFolderDialog()
        {
            // The return value of ShowDialog is ignored. The selected path is empty when nothing
            // was chosen, and callers treat empty as cancelled.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.ShowDialog();
            return dialog.SelectedPath ?? string.Empty;
        }

        public bool? ShowErrorDialog(string title, object dataContext, string text, Window owner = null)
        {
            // Closes any open progress dialog first, so an error reported during a running
            // collection is not shown behind it.
            this.CloseCurrentDialog();
            
            DWDialog dlg = this.CreateDialog(title, dataContext, text, DWNotificationType.error, DWDialogButtons.ok, Properties.Resources.ButtonOK, Properties.Resources.ButtonCancel, owner);

            // The type check is exact, so only a MainWindow owner gets the overlay. Other owners,
            // or none, get a plain modal dialog.
            if (owner != null && owner.GetType().Equals(typeof(MainWindow)))
            {
                return ShowModalDialog(owner, dlg);
            }

            return dlg.ShowDialog();
        }

        public bool? ShowInformationDialog(
            string title, 
            object dataContext, 
            string text, 
            string confirmationText, 
            string cancelationText, 
            Window owner = null)
        {
            DWDialog dlg = this.CreateDialog(
                title,
                dataContext, 
                text, 
                DWNotificationType.hint, 
                DWDialogButtons.yesno, 
                confirmationText, 
                cancelationText, 
                owner);

            if (owner != null && owner.GetType().Equals(typeof(MainWindow)))
            {
                return ShowModalDialog(owner, dlg);
            }

            return dlg.ShowDialog();
        }

        /// <summary>
        /// Returns without waiting for the user. The dialog is queued on the main window's
        /// dispatcher, and the caller later closes it with CloseCurrentDialog.
        /// </summary>
        public bool? ShowWorkInProgressDialog(string title, object dataContext, string text, Window owner = null)
        {
            DWDialogVM vm = new DWDialogVM
                                {
                                    NotificationType = DWNotificationType.progress,
                                    Buttons = 0,
                                    TitleText = title,
                                    SecondaryText = text
                                };

            DWDialog dlg = new DWDialog(vm);
            dlg.ShowActivated = true;

            if (owner != null && owner.IsActive)
            {
                dlg.Owner = owner;
                dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            this.currentDialog = dlg;

            var mw = owner as MainWindow;

            // Dims and locks the main window right away, before the queued ShowDialog runs.
            mw.RectWholeView.Opacity = 0.5;
            mw.RectWholeView.Fill = Brushes.Black;
            mw.RectWholeView.Visibility = Visibility.Visible;
            mw.RectWholeView.IsHitTestVisible = true;

            // BeginInvoke queues the blocking ShowDialog, so this method and its caller carry on.
            // The caller can then start background work while the dialog is open.
            mw.Dispatcher.BeginInvoke(new Action(() => { dlg.ShowDialog(); }));

            // The handler is added after queuing, but both steps run on the dispatcher thread, so
            // it is in place before the dialog opens. It removes the overlay however the dialog
            // closes.
            dlg.Closed += (target, args) =>
                         {
                             mw.RectWholeView.Visibility = Visibility.Collapsed;
                             mw.RectWholeView.IsHitTestVisible = false;
                         };

            // Read before the queued dialog has opened, so it carries no user choice.
            return dlg.DialogResult;
        }

        public void CloseCurrentDialog()
        {
            if (this.currentDialog != null)
            {
                this.currentDialog.Close();
                this.currentDialog = null;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Overlay and dialog share one sequence: the overlay goes on, ShowDialog blocks until the
        /// user closes the dialog, then the overlay goes off and the dialog's result is returned.
        /// </summary>
        private static bool? ShowModalDialog(Window owner, Window dlg)
        {
            MainWindow mw = owner as MainWindow;

            mw.RectWholeView.Opacity = 0.5;
            mw.RectWholeView.Fill = Brushes.Black;
            mw.RectWholeView.Visibility = Visibility.Visible;
            mw.RectWholeView.IsHitTestVisible = true;

            bool? result = dlg.ShowDialog();
            
            mw.RectWholeView.Visibility = Visibility.Collapsed;
            mw.RectWholeView.IsHitTestVisible = false;

            return result;
        }

        /// <summary>
        /// Copies the texts, icon type and button set into a DWDialogVM. The dataContext argument
        /// is not used here.
        /// </summary>
        private DWDialog CreateDialog(
            string title, 
            object dataContext, 
            string text, 
            DWNotificationType type, 
            DWDialogButtons buttons, 
            string okButtonText,
            string cancelButtonText,
            Window owner = null)
        {
            DWDialogVM vm = new DWDialogVM
                                {
                                    NotificationType = type,
                                    Buttons = buttons,
                                    TitleText = title,
                                    SecondaryText = text,
                                    OkButtonText = okButtonText,
                                    CancelButtonText = cancelButtonText
                                };

            DWDialog dlg = new DWDialog(vm);
            dlg.ShowActivated = true;

            // Only an active owner is used for centring. Without one, the dialog gets a taskbar
            // entry and a window title, so it can still be found when no main window is in front.
            if (owner != null && owner.IsActive)
            {
                dlg.Owner = owner;
                dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                dlg.ShowInTaskbar = true;
                dlg.Title = "RalviVik Logfile Collector";
                dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            return dlg;
        }

        #endregion
    }
}
