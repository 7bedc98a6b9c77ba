/*
 * Code-behind for a modal dialog that asks for a scan profile name. OK and Cancel, or Enter and
 * Escape, write the same true or false result to both the hosting window and the
 * NewScanProfileDialogVM data context, then close the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.Dialogs.NewScanProfileDialog
{
    public partial class NewScanProfileDialogV : UserControl
    {
        public NewScanProfileDialogV(string scanProfileName)
        {
            InitializeComponent();

            this.Loaded += OnLoaded;
            this.Unloaded += OnUnloaded;

            // SelectedText replaces the empty selection, which puts the proposed name into the
            // box.
            ScanProfileNameTextBox.Focus();
            ScanProfileNameTextBox.SelectedText = scanProfileName;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The handler is added on load and removed on unload, so repeated load cycles keep at
            // most one key handler attached.
            this.KeyDown += HandleKeys;
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            this.KeyDown -= HandleKeys;
        }

        private void HandleKeys(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                CancelButton_Click(new object(), new RoutedEventArgs());
            }

            // Enter saves only while the view model allows saving, whereas Escape always cancels.
            if (e.Key == Key.Enter && (this.DataContext as NewScanProfileDialogVM).IsSaveEnabled)
            {
                OkButton_Click(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Throws NotSupportedException unless the control's logical parent is a Window.
        /// </summary>
        private Window ParentWindow
        {
            get
            {
                Window parentWindow = this.Parent as Window;

                if (parentWindow == null)
                {
                    throw new NotSupportedException("NewScanProfileDialogV is a UserControl that must have a Window as its parent.");
                }

                return parentWindow;
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            this.ParentWindow.DialogResult = true;
            (this.DataContext as NewScanProfileDialogVM).DialogResult = true;
            this.ParentWindow.Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.ParentWindow.DialogResult = false;
            (this.DataContext as NewScanProfileDialogVM).DialogResult = false;
            this.ParentWindow.Close();
        }
    }
}
