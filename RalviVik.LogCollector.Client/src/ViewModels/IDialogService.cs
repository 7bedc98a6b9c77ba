/*
 * Declares the dialog calls view models can make: choosing a folder, showing error, information or
 * progress dialogs with an optional owner window, and closing the current dialog.
 */
using System.Windows;

namespace RalviVik.LogCollector.Client.ViewModels
{
    public interface IDialogService
    {
        string ShowFolderDialog();
        bool? ShowErrorDialog(string title, object dataContext, string text, Window owner = null);
        bool? ShowInformationDialog(string title, object dataContext, string text, string confirmationText, string cancelationText, Window owner = null);
        bool? ShowWorkInProgressDialog(string title, object dataContext, string text, Window owner = null);
        void CloseCurrentDialog();
    }
}
