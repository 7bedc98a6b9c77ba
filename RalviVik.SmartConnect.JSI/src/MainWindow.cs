/*
 * Provides a window whose install and uninstall buttons run a helper executable from the
 * application's own folder with elevated rights, passing /install or /uninstall. Both handlers
 * share one routine that waits for the helper to finish and reports the result in a message box.
 * An exit code of zero means success, and any other value means failure. An exception thrown while
 * starting or waiting on the process is shown as an error message instead.
 */
namespace RalviVik.SmartConnect.JSI
{
    using System;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using System.Reflection;
    using System.IO;

    public partial class MainWindow : System.Windows.Window {
        /// <summary>
        /// The helper's file name is resolved against the directory of the running assembly, not
        /// the current working directory.
        /// </summary>
        private const string PROGRAM_NAME = "ScreenScrapeJavaSupport.exe";

        public MainWindow() {
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
        }

        private void Button_Click_Install(object sender, RoutedEventArgs e) {
            string successMessage = "The Java support files have been installed.";
            string failedMessage = "The Java support failed to install.";
            string parameter = "/install";
            ExecuteInstallation(successMessage, failedMessage, parameter);
        }

        private static void ExecuteInstallation(string successMessage, string failedMessage, string parameter) {
            string folder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            string installProgram = System.IO.Path.Combine(folder, PROGRAM_NAME);

            // UseShellExecute must be true for the runas verb to request elevation; if the user
            // declines the prompt, Process.Start throws and the catch shows its message.
            ProcessStartInfo info = new ProcessStartInfo(installProgram, parameter) {
                CreateNoWindow = true,
                UseShellExecute = true,
                Verb = "runas"
            };

            try {
                Process process = Process.Start(info);
                process.WaitForExit();
                // Refresh updates the process object's cached information before ExitCode is read.
                process.Refresh();
                if (process.ExitCode == 0)
                    MessageBox.Show(successMessage, "Java Support Installer", MessageBoxButton.OK, MessageBoxImage.Information);
                else
                    MessageBox.Show(failedMessage, "Java Support Installer", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Java Support Installer", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Button_Click_Uninstall(object sender, RoutedEventArgs e) {
            string successMessage = "The Java support files have been uninstalled.";
            string failedMessage = "The Java support failed to uninstall.";
            string parameter = "/uninstall";
            ExecuteInstallation(successMessage, failedMessage, parameter);
        }
    }
}
