/*
 * Contract for a format dialog hosted in a child window, exposing the format view model it edits.
 */
using System.Windows.Controls;
using RalviVik.Silverlight.SCConfigurator.Common.FormatDialogs;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    public interface IFormatDialog
    {
        ChildWindow ParentPopup { get; set; }

        FormatDialogVM VM { get; }
    }
}
