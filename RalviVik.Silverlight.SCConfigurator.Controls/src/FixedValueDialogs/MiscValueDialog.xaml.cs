/*
 * Lets the user enter a general fixed value and reports Apply or Cancel through
 * FixedValueDialogClosed. The constructor binds the control to a FixedValueDialogVM and shortens
 * the text box limit when the field being edited is a date. The buttons and the Enter key each end
 * in RaiseCloseEvent. It copies the view model's value, plus the field definition and wrapper from
 * the original event arguments, into a new FixedValueEventArgs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using static RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects.PublicDelegates;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.Localization;

namespace RalviVik.Silverlight.SCConfigurator.Controls.FixedValueDialogs
{
    public partial class MiscValueDialog : UserControl, IFixedValueDialog
    {
        #region Datamembers

        /// <summary>
        /// The single view model for bindings and close handling; it is assigned once, in the
        /// constructor.
        /// </summary>
        private FixedValueDialogVM VM;
        #endregion

        #region Events

        public event FixedValueDialogClosedDelegate FixedValueDialogClosed;

        #endregion

        #region Constructors

        public MiscValueDialog() : this(null)
        {
        }

        public MiscValueDialog(FixedValueDialogVM vm)
        {
            InitializeComponent();
            // When no view model is passed, one is built from empty event arguments.
            if (vm == null)
                vm = new FixedValueDialogVM(new FixedValueEventArgs(), null);

            VM = vm;
            DataContext = VM;
            // Only fields whose DWFieldType is Date get a 7-character cap; all other types keep
            // the limit set in the markup.
            if (VM.EventArgs.FieldDef.DWFieldType == DWFieldType.Date)
            {
                ValueTextBox.MaxLength = 7;
            }
            // The handler keeps the name DateValueDialog_KeyUp in this class. It receives key-up
            // events that bubble up from the controls inside the dialog.
            KeyUp += DateValueDialog_KeyUp;
        }
        #endregion

        #region Private Methods

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            // Disabled before the event is raised, so a second click cannot raise OK again.
            btnApply.IsEnabled = false;
            RaiseCloseEvent(MessageBoxResult.OK);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel skips the validity check, so the dialog can be dismissed even with invalid
            // input.
            RaiseCloseEvent(MessageBoxResult.Cancel);
        }

        private void DateValueDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter applies only with valid input and only when the text box does not accept line
            // breaks; in a multi-line box, Enter is left to insert a new line.
            if (e.Key == Key.Enter && VM.IsValid && !ValueTextBox.AcceptsReturn)
            {
                RaiseCloseEvent(MessageBoxResult.OK);
            }
        }

        private void RaiseCloseEvent(MessageBoxResult result)
        {
            // New arguments are built rather than passing VM.EventArgs on, so Result and Value
            // describe this dialog's outcome; Tag hands the listener the view model itself.
            FixedValueDialogClosed?.Invoke(this, new FixedValueEventArgs()
            {
                Result = result,
                Value = VM.Value,
                FieldDef = VM.EventArgs.FieldDef,
                Wrapper = VM.EventArgs.Wrapper,
                Tag = VM
            });
        }
        #endregion

        #region Properties
        public ChildWindow ParentPopup { get; set; }

        public FixedValueDialogVM FixedValueDlgVM
        {
            get
            {
                return VM;
            }

        }

        #endregion
    }
}
