/*
 * Holds the yes/no answer the confirmation view writes before closing.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.Dialogs.DeleteSecurityMessageDialog
{
    public class DeleteSecurityMessageDialogVM
    {
        public bool DialogResult { get; set; }
    }
}
