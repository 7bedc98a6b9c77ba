/*
 * Three-button prompt that shows the message from AskToSaveDialogArgs and reports the chosen
 * MessageBoxResult through the args' callback. The header is wrapped in a PrivateHeader that also
 * serves as DataContext, and that same instance is handed back with the result, so the caller
 * receives the object the view was bound to.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Dialogs
{
    public partial class AskToSaveDialog : UserControl
    {
        /// <summary>
        /// Kept from the constructor and filled in on each click; the callback receives this same
        /// args object.
        /// </summary>
        private AskToSaveDialogArgs e;
        
        public PrivateHeader pHeader { get; set; }

        public AskToSaveDialog(AskToSaveDialogArgs e)
        {
            InitializeComponent();
            this.e = e;

            txtMessage.Text = e.Message;

            pHeader = new PrivateHeader(e.Header);
            this.DataContext = pHeader;
        }

        private void OnButtonClicked(MessageBoxResult result)
        {
            // Result and header are written into the stored args before the callback runs, so the
            // callback reads them from its argument.
            e.MessageResult = result;            
            e.PrivHeader = pHeader;
            e.Callback.Invoke(e);
        }

        /// <summary>
        /// The handlers' own e parameter hides the args field, but they only pass a fixed result to
        /// OnButtonClicked.
        /// </summary>
        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            OnButtonClicked(MessageBoxResult.No);
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            OnButtonClicked(MessageBoxResult.Yes);        
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            OnButtonClicked(MessageBoxResult.Cancel);        
        }
    }
}
