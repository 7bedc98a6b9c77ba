/*
 * Shows an error message in a child window, built from an exception's message and stack trace,
 * from a page address that was not found, or from a given message and details. The OK button
 * closes the window with a positive result.
 */
namespace RalviVik.Silverlight.SCConfigurator
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public partial class ErrorWindow : ChildWindow
    {
        public ErrorWindow(Exception e)
        {
            InitializeComponent();

            if (e != null)
            {
                // The message and the stack trace are separated by one blank line.
                this.ErrorTextBox.Text = e.Message + Environment.NewLine + Environment.NewLine + e.StackTrace;
            }
        }
        public ErrorWindow(Uri uri)
        {
            InitializeComponent();

            if (uri != null)
            {
                ErrorTextBox.Text = "Page not found: \"" + uri + "\"";
            }
        }

        public ErrorWindow(string message, string details)
        {
            InitializeComponent();
            this.ErrorTextBox.Text = message + Environment.NewLine + Environment.NewLine + details;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a ChildWindow closes it.
            this.DialogResult = true;
        }

    }
}
