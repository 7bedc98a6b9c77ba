using System.Windows;
using System.Windows.Controls;

using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Printer.Configurator.ViewModel;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    public partial class SelectFieldDialog : RalviVik.Silverlight.Controls4.WAFChildWindow
    {
        public SelectFieldDialog(SelectFieldDialogVM vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            vm.Closing += this.Close;
        }

        /// <summary>
        /// Only an XML item (not a group) is a selection of the XML tree, as XmlTargetVM has it.
        /// </summary>
        private void XmlItems_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            ((SelectFieldDialogVM)this.DataContext).XmlTargetVM.SelectedItem = e.NewValue as XmlItemVM;
        }
    }
}
