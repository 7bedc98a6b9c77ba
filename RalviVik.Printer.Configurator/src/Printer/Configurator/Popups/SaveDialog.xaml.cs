/*
 * Code-behind for the save window: it builds the XAML content, gives the view model a
 * back-reference so its commands can close this window, and binds to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Printer.Configurator.Popups
{
    public partial class SaveDialog : WAFChildWindow
    {

        #region constructor

        public SaveDialog(SaveDialogVM vm)
        {
           
            InitializeComponent();
            vm.Dialog = this;
            this.DataContext = vm;
            
        }

        #endregion constructor
    }
}
