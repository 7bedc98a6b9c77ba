using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.Controls4;
using RalviVik.Printer.Configurator.ViewModel;
using GalaSoft.MvvmLight.Command;
#if OLDER_VM_COPY  // namespace of the older copy below, not in the tree
using RalviVik.Printer.Configurator.Base;
#endif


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

    // Older copy of FixedValueDialogVM, left out (OLDER_VM_COPY is never defined): the full copy in FixedValueDialogVM.cs is built.
#if OLDER_VM_COPY
    /// <summary>
    /// View model for entering a fixed value as text. The caller reads ApplyChanges and Payload
    /// after the dialog closes; there is no callback.
    /// </summary>
    public class FixedValueDialogVM : VM
    {
        public RelayCommand ApplyCmd { get; private set; }
        public RelayCommand CancelCmd { get; private set; }

        private string payload;
        private string expression;

        public FixedValueDialogVM(string expression)
        {
            this.Expression = expression;
            // Starts with an empty string instead of null so the bound TextBox and the caller
            // always get a string.
            this.Payload = "";
        }

        /// <summary>
        /// Will be set to True when the user clicks the Ok button. With this property the caller may determine
        /// if the changes should be applied or not.
        /// </summary>
        public bool ApplyChanges { get; set; }

        /// <summary>
        /// The Payload as string, input via a TextBox.
        /// </summary>
        public string Payload
        {
            get { return this.payload; }
            set { this.payload = value; RaisePropertyChanged("Payload"); }
        }

        /// <summary>
        /// A reference must be provided when this ViewModel is instantiated. When 
        /// the OK button is clicked this reference will be used to get the "OwnerWindow"
        /// Via this mechanism the problem with ChildWindows using overlays (and hence
        /// are not really OwnerWindows, see here: https://silverlight.codeplex.com/workitem/15959)
        /// can be worked around.
        /// </summary>
        public WAFChildWindow Dialog { get; set; }

        internal override void InitializeCommands()
        {
            base.InitializeCommands();
            // OK has no CanExecute check, so an empty payload can be applied.
            ApplyCmd = new RelayCommand(OnApply);
            CancelCmd = new RelayCommand(OnCancel);
        }

        private void OnApply()
        {
            ApplyChanges = true;
            CloseDialog();
        }

        private void OnCancel()
        {
            ApplyChanges = false;
            CloseDialog();
        }

        private void CloseDialog()
        {
            if (Dialog != null)
            {
                Dialog.Close();
            }
        }

        /// <summary>
        /// Only ApplyCmd is refreshed; it has no CanExecute, so this does not change its state.
        /// </summary>
        internal override void RaiseCanExecuteChangedForAllCommands()
        {
            ApplyCmd.RaiseCanExecuteChanged();
        }

        public string Expression
        {
            get
            {
                return expression;
            }
            set
            {
                expression = value;
                RaisePropertyChanged("Expression");
            }
        }
    }
#endif
}
