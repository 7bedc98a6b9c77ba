/*
 * Binds the child window to the view model passed in, so the window closes itself whenever that
 * model raises its Closing event.
 */
using GalaSoft.MvvmLight.Messaging;

using RalviVik.Printer.Configurator.ViewModel;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    public partial class NumberFormatDialog : RalviVik.Silverlight.Controls4.WAFChildWindow 
    {
        public NumberFormatDialog(NumberFormatDialogVM vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            vm.Closing += this.Close;
        }
    }
}
