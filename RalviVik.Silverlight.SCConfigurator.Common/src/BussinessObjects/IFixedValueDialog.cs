/*
 * Contract for a fixed-value dialog: exposes its view model, hosting child window and a closed
 * event.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    public interface IFixedValueDialog
    {
        event PublicDelegates.FixedValueDialogClosedDelegate FixedValueDialogClosed;

        System.Windows.Controls.ChildWindow ParentPopup { get; set; }

        FixedValueDialogVM FixedValueDlgVM { get; }
    }
}
