/*
 * Builds the child window's content, binds it to the given view model, and closes the window each
 * time that model raises Closing.
 */
using GalaSoft.MvvmLight.Messaging;

using RalviVik.Printer.Configurator.ViewModel;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    public partial class DateFormatDialog : RalviVik.Silverlight.Controls4.WAFChildWindow 
    {
        public DateFormatDialog(DateFormatDialogVM vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            vm.Closing += this.Close;
        }
    }
}
