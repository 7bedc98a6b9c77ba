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
        }
    }
}
