/*
 * Code-behind for the date format dialog: it builds its markup, makes a FormatDialogVM both its VM
 * and its DataContext, and carries a settable ParentPopup for the hosting ChildWindow.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.FormatDialogs;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Controls.DefineFormatDialogs
{
    public partial class DateFormatDialog : UserControl, IFormatDialog
    {
        public DateFormatDialog()
            : this(null)
        {
            // used for designer only
        }

        public DateFormatDialog(FormatDialogVM vm)
        {
            InitializeComponent();

            // A null view model, as from the parameterless constructor, is replaced by a
            // DateFormatDialogVM built from empty event args and an empty culture list, so
            // bindings always have a source.
            if (vm == null)
            {
                vm = new DateFormatDialogVM(new FormatDialogEventArgs(), new BulkObservableCollection<CultureWrapper>());
            }
            VM = vm;
            // DataContext is the same instance as VM, so code using VM sees what the view binds
            // to.
            DataContext = VM;
        }

        /// <summary>
        /// Set by the caller; nothing in this class reads it.
        /// </summary>
        public ChildWindow ParentPopup { get; set; }

        public FormatDialogVM VM { get; private set; }
    }
}
