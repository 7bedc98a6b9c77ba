using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Silverlight.Controls4;
using GalaSoft.MvvmLight.Command;
#if OLDER_VM_COPY  // namespace of the older copy below, not in the tree
using RalviVik.Printer.Configurator.Base;
#endif

namespace RalviVik.Printer.Configurator.Popups
{
    public partial class MissingSampleDocDlg : WAFChildWindow
    {
        public MissingSampleDocDlg(MissingSampleDocDlgVM vm)
        {
            InitializeComponent();

            // Provide a reference to this object since the base "ChildWindow" uses overlays. So "this" does not reference this 
            // Object but an absorber plain grid. This is required for getting the main window as an "OwnerWindow"
            vm.Dialog = this;
            this.DataContext = vm;
        }

        // The compiled MissingSampleDocDlgVM has no cancel command: Cancel closes the window and leaves the
        // sample document unset, as the "no sample document" option does.
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }

    // Older copy of MissingSampleDocDlgVM, left out (OLDER_VM_COPY is never defined): the full copy in MissingSampleDocDlgVM.cs is built.
#if OLDER_VM_COPY
    /// <summary>
    /// View model for the missing sample document notice. It shows two fixed texts, and the caller
    /// reads ApplyChanges after closing to learn whether OK or Cancel was chosen.
    /// </summary>
    public class MissingSampleDocDlgVM : VM
    {
        public RelayCommand ApplyCmd { get; private set; }
        public RelayCommand CancelCmd { get; private set; }

        private string mainInstructionText;
        private string secondaryInstructionText;

        /// <summary>
        /// The texts are set once here; the properties have no setters and raise no change
        /// notification.
        /// </summary>
        public MissingSampleDocDlgVM(string mainInstruction, string secondaryInstruction)
        {
            mainInstructionText = mainInstruction;
            secondaryInstructionText = secondaryInstruction;
        }

        /// <summary>
        /// Will be set to True when the user clicks the Ok button. With this property the caller may determine
        /// if the changes should be applied or not.
        /// </summary>
        public bool ApplyChanges { get; set; }

        /// <summary>
        /// A reference must be provided when this ViewModel is instantiated. When 
        /// the OK button is clicked this reference will be used to get the "OwnerWindow"
        /// Via this mechanism the problem with ChildWindows using overlays (and hence
        /// are not really OwnerWindows, see here: https://silverlight.codeplex.com/workitem/15959)
        /// can be worked around.
        /// </summary>
        public WAFChildWindow Dialog { get; set; }

        public string MainInstructionText
        {
            get
            {
                return mainInstructionText;
            }
        }

        public string SecondaryInstructionText
        {
            get
            {
                return secondaryInstructionText;
            }
        }

        /// <summary>
        /// Neither command has a CanExecute check, so both buttons are always enabled.
        /// </summary>
        internal override void InitializeCommands()
        {
            base.InitializeCommands();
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

        /// <summary>
        /// Without a Dialog reference the commands only set ApplyChanges and the window stays open.
        /// </summary>
        private void CloseDialog()
        {
            if (Dialog != null)
            {
                Dialog.Close();
            }
        }

    }
#endif
}
