/*
 * Lets the user enter a text fixed value and reports the outcome through FixedValueDialogClosed.
 * The constructor binds the control to a FixedValueDialogVM, creating an empty one if none is
 * supplied. The Apply and Cancel clicks and the Enter key all call RaiseCloseEvent. It publishes
 * the result together with the view model's value, its original field definition and wrapper, and
 * the view model itself as Tag.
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
    public partial class TextValueDialog : UserControl, IFixedValueDialog
    {
        #region Datamembers

        /// <summary>
        /// Set only in the constructor, never null after it, and read by the bindings and the close
        /// logic alike.
        /// </summary>
        private FixedValueDialogVM fixedValueDlgVM;

        #endregion

        #region Events

        public event FixedValueDialogClosedDelegate FixedValueDialogClosed;
        #endregion

        #region Constructors

        /// <summary>
        /// Forwards null so the main constructor supplies a default view model.
        /// </summary>
        public TextValueDialog() : this(null)
        {
        }

        public TextValueDialog(FixedValueDialogVM vm)
        {
            InitializeComponent();

            // The fallback view model starts from empty event arguments, so the handlers can read
            // it without null checks.
            if (vm == null)
                vm = new FixedValueDialogVM(new FixedValueEventArgs(), null);

            fixedValueDlgVM = vm;
            // Bindings in the markup resolve against this view model, which is also where Value
            // and IsValid are read on close.
            DataContext = fixedValueDlgVM;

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
            // Disabled before the event is raised, so a repeated click cannot send OK twice.
            btnApply.IsEnabled = false;
            RaiseCloseEvent(MessageBoxResult.OK);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel ignores IsValid, so the dialog can always be dismissed.
            RaiseCloseEvent(MessageBoxResult.Cancel);
        }

        private void DateValueDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter confirms only for valid input in a text box that does not accept line breaks;
            // when AcceptsReturn is true, Enter only adds a new line.
            if (e.Key == Key.Enter && fixedValueDlgVM.IsValid && !ValueTextBox.AcceptsReturn)
            {
                RaiseCloseEvent(MessageBoxResult.OK);
            }
        }

        private void RaiseCloseEvent(MessageBoxResult result)
        {
            // A fresh argument object carries this dialog's Result and Value; with no subscriber
            // nothing is raised and the dialog does not close itself.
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
