/*
 * Shows a yes/no confirmation message taken from the args and reports the answer back through
 * those same args. Each button stores its result in the args and then invokes the callback that
 * the args carry.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Dialogs
{
    public partial class ConfirmDialog : UserControl
    {
        /// <summary>
        /// The args the dialog was opened with; Callback writes the answer into them.
        /// </summary>
        private readonly ConfirmDialogArgs args;
        public ConfirmDialog(ConfirmDialogArgs e)
        {
            InitializeComponent();
            this.args = e;
            txtMessage.Text = e.Message;
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            Callback(MessageBoxResult.No);
        }

        /// <summary>
        /// The result is written before the callback runs, so the handler reads it from the args it
        /// receives. The args' Callback must be non-null, because it is invoked without a check.
        /// </summary>
        private void Callback(MessageBoxResult messageBoxResult)
        {            
            args.MessageResult = messageBoxResult;
            args.Callback(args);
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            Callback(MessageBoxResult.Yes);
        }
    }
}
