/*
 * Edits a configuration header for a save-as flow. A PrivateHeader built from the args' Header
 * becomes the DataContext for the bindings. Save or Cancel then hands that header back through the
 * args' callback, together with OK or Cancel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Dialogs
{
    public partial class EditConfigurationWindow : UserControl
    {
        public PrivateHeader pHeader { get; set; }
        private readonly SaveAsDialogArgs e;
        public EditConfigurationWindow(SaveAsDialogArgs e)
        {
            InitializeComponent();
            this.e = e;
            // The name box is locked unless the args allow renaming.
            txtName.IsEnabled = e.IsNameEditable;

            pHeader = new PrivateHeader(e.Header);
            
            DataContext = pHeader;
            
            btSave.Click += btSave_Click;
            btCancel.Click += btCancel_Click;
        }

        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            Callback(MessageBoxResult.Cancel);
        }

        private void btSave_Click(object sender, RoutedEventArgs e)
        {
            Callback(MessageBoxResult.OK);            
        }

        private void Callback(MessageBoxResult res)
        {
            this.e.MessageResult = res;

            // The edited header is attached on Cancel as well, so the callback must check
            // MessageResult before using it.
            this.e.PrivHeader = pHeader;

            this.e.Callback(this.e);
        }
    }
}
