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
        /// Inside the click handlers the parameter e hides this field; only Callback, which has no
        /// parameter named e, reaches it.
        /// </summary>
        private readonly ConfirmDialogArgs e;
        public ConfirmDialog(ConfirmDialogArgs e)
        {
            InitializeComponent();
            this.e = e;
            txtMessage.Text = e.Message;
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            Callback(MessageBoxResult.No);
        }

        /// <summary>
        /// The answer is written into the caller's own args object, which is then handed back to
        /// the caller.
        /// </summary>
        private void Callback(MessageBoxResult messageBoxResult)
        {            
            e.MessageResult = messageBoxResult;
            e.Callback(e);
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            Callback(MessageBoxResult.Yes);
        }
    }
}
