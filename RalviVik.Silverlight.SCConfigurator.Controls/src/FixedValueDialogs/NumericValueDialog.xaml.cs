/*
 * Lets the user enter a numeric fixed value and reports the outcome through
 * FixedValueDialogClosed. The constructor makes a FixedValueDialogVM both the data context and the
 * source of the closing values. Apply, Cancel and the Enter key all lead to RaiseCloseEvent, which
 * wraps the result code, the view model's value and the original field definition and wrapper in
 * new event arguments.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using static RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects.PublicDelegates;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.Localization;

namespace RalviVik.Silverlight.SCConfigurator.Controls.FixedValueDialogs
{
    public partial class NumericValueDialog : UserControl, IFixedValueDialog
    {
        #region Datamembers

        /// <summary>
        /// Assigned once in the constructor and never null afterwards; exposed read-only through
        /// FixedValueDlgVM.
        /// </summary>
        private FixedValueDialogVM fixedValueDlgVM;

        #endregion

        #region Events

        public event FixedValueDialogClosedDelegate FixedValueDialogClosed;
        #endregion

        #region Constructors

        /// <summary>
        /// Chains to the main constructor with null, which causes a default view model to be
        /// created.
        /// </summary>
        public NumericValueDialog() : this(null)
        {
        }

        public NumericValueDialog(FixedValueDialogVM vm)
        {
            InitializeComponent();

            // Builds a fallback view model from empty event arguments when the caller passes none.
            if (vm == null)
                vm = new FixedValueDialogVM(new FixedValueEventArgs(), null);

            fixedValueDlgVM = vm;
            DataContext = fixedValueDlgVM;

            // Attached to the whole control, so Enter pressed in any focused child reaches the
            // handler.
            KeyUp += DateValueDialog_KeyUp;
        }

        #endregion

        #region Properties

        public FixedValueDialogVM FixedValueDlgVM { get { return fixedValueDlgVM; } }

        public ChildWindow ParentPopup { get; set; }
        #endregion

        #region Private Methods

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            // Turning the button off before raising OK keeps it from being clicked a second time.
            btnApply.IsEnabled = false;
            RaiseCloseEvent(MessageBoxResult.OK);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // No validity check here, so invalid input never blocks cancelling.
            RaiseCloseEvent(MessageBoxResult.Cancel);
        }

        private void DateValueDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // All three conditions must hold: Enter, valid input, and a text box that does not
            // accept line breaks. In a multi-line box, Enter stays a newline.
            if (e.Key == Key.Enter && fixedValueDlgVM.IsValid && !ValueTextBox.AcceptsReturn)
            {
                RaiseCloseEvent(MessageBoxResult.OK);
            }
        }

        private void RaiseCloseEvent(MessageBoxResult result)
        {
            // If there are no subscribers, this does nothing and the dialog stays as it is. Tag
            // gives the listener the full view model beyond the copied fields.
            FixedValueDialogClosed?.Invoke(this, new FixedValueEventArgs()
            {
                Result = result,
                Value = fixedValueDlgVM.Value,
                FieldDef = fixedValueDlgVM.EventArgs.FieldDef,
                Wrapper = fixedValueDlgVM.EventArgs.Wrapper,
                Tag = fixedValueDlgVM
            });
        }
        #endregion
    }
}
