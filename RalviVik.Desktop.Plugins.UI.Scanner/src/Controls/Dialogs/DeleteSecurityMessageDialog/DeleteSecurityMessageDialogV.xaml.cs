/*
 * Code-behind for a yes/no confirmation window. Enter acts as Yes and Escape as No, and either
 * choice is written both to the window's DialogResult and to the view model before the window
 * closes. The key handler is attached on Loaded and detached on Unloaded, so it only runs while
 * the window is shown.
 */
using System.Windows;
using System.Windows.Input;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.Dialogs.DeleteSecurityMessageDialog
{
    /// <summary>
    /// Interaction logic for DeleteSecurityMessageDialogV.xaml
    /// </summary>
    public partial class DeleteSecurityMessageDialogV
    {
        public DeleteSecurityMessageDialogV()
        {
            InitializeComponent();

            Loaded += OnLoaded;
            Unloaded += OnUnloaded;

            // The Yes button starts with focus.
            YesButton.Focus();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            KeyDown += HandleKeys;
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            KeyDown -= HandleKeys;
        }

        private void HandleKeys(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // The click handlers are called directly with placeholder arguments, because
                // neither reads its sender or event args.
                NoButton_Click(new object(), new RoutedEventArgs());
            }
            if (e.Key == Key.Return)
            {
                YesButton_Click(new object(), new RoutedEventArgs());
            }
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            // The view model copy lets callers read the answer from the DataContext after closing.
            // The cast yields null for any other DataContext type, so the DataContext must be a
            // DeleteSecurityMessageDialogVM.
            DialogResult = true;
            (DataContext as DeleteSecurityMessageDialogVM).DialogResult = true;
            Close();
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            (DataContext as DeleteSecurityMessageDialogVM).DialogResult = false;
            Close();
        }
    }
}
