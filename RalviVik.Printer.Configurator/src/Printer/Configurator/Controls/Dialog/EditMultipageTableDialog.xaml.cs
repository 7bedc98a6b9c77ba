/*
 * Shows the multipage table editor in a child window bound to the given view model, and closes the
 * window when that view model raises Closing.
 */
using GalaSoft.MvvmLight.Messaging;

using RalviVik.Printer.Configurator.ViewModel;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    public partial class EditMultipageTableDialog : RalviVik.Silverlight.Controls4.WAFChildWindow
    {
        public EditMultipageTableDialog(EditMultipageTableDialogVM vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            vm.Closing += new System.Action(vm_Closing);
        }

        void vm_Closing()
        {
            this.Close();
        }
    }
}
