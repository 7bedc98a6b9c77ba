/*
 * Code-behind for the notification view; once the view has loaded, it moves keyboard focus into
 * the plugin and then onto the dialog's button.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    public partial class NotificationBody : UserControl
    {
        public NotificationBody()
        {
            InitializeComponent();

            Loaded += NotificationBody_Loaded;
        }

        private void NotificationBody_Loaded(object sender, RoutedEventArgs e)
        {
            // Queued on the dispatcher so it runs after the Loaded handling; Yes gets focus after
            // OK, so Yes wins when both are visible.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    HtmlPage.Plugin.Focus();

                    if (btnOK.Visibility == Visibility.Visible)
                    {
                        btnOK.Focus();
                    }

                    if (btnYes.Visibility == Visibility.Visible)
                    {
                        btnYes.Focus();
                    }
                });
        }
    }
}
