/*
 * Lets the user enter a date-type fixed value and reports the result through
 * FixedValueDialogClosed. The constructor binds the control to a FixedValueDialogVM. The Apply
 * button, the Cancel button and the Enter key each end in RaiseCloseEvent, which sends the view
 * model's current value together with the field definition and wrapper from its original event
 * arguments.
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
    public partial class DateValueDialog : UserControl, IFixedValueDialog
    {
        #region Datamembers

        /// <summary>
        /// The one view model behind both the bindings and every close path; it is set once in the
        /// constructor and is never null after that.
        /// </summary>
        private FixedValueDialogVM VM;
        #endregion

        #region Events

        public event FixedValueDialogClosedDelegate FixedValueDialogClosed;
        #endregion

        #region Constructors

        /// <summary>
        /// Passes null to the main constructor, which then builds a default view model.
        /// </summary>
        public DateValueDialog() : this(null)
        {
        }

        public DateValueDialog(FixedValueDialogVM vm)
        {
            InitializeComponent();
            // A missing view model is replaced by one built from empty event arguments, so the
            // handlers below can use VM without null checks.
            if (vm == null)
                vm = new FixedValueDialogVM(new FixedValueEventArgs(), null);

            VM = vm;
            // Markup bindings resolve against the same object whose Value and IsValid the handlers
            // read.
            DataContext = VM;
            KeyUp += DateValueDialog_KeyUp;
        }

        #endregion

        #region Private Methods

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            // Disabling the button first means it cannot be clicked again and raise a second OK.
            btnApply.IsEnabled = false;
            RaiseCloseEvent(MessageBoxResult.OK);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseCloseEvent(MessageBoxResult.Cancel);
        }

        private void DateValueDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter applies only when the view model reports valid input; otherwise the key is
            // ignored and the dialog stays open.
            if (e.Key == Key.Enter && VM.IsValid)
            {
                RaiseCloseEvent(MessageBoxResult.OK);
            }
        }

        private void RaiseCloseEvent(MessageBoxResult result)
        {
            // If nothing is subscribed, nothing happens and the dialog does not close itself. Tag
            // carries the whole view model to the listener.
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
