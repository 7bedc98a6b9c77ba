using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.Controls4;
using RalviVik.Printer.Configurator.ViewModel;
using GalaSoft.MvvmLight.Command;


namespace RalviVik.Printer.Configurator.Popups
{
    public partial class FixedValueDialog : WAFChildWindow
    {

        public FixedValueDialog(FixedValueDialogVM vm)
        {
            InitializeComponent();

            // Provide a reference to this object since the base "ChildWindow" uses overlays. So "this" does not reference this 
            // Object but an absorber plain grid. This is required for getting the main window as an "OwnerWindow"
            vm.Dialog = this;
            this.DataContext = vm;
        }

    }
}
