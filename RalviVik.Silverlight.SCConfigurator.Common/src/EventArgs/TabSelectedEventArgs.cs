/*
 * Carries which tab of the editor tab sheet was selected, as a settable TabsheetTabType.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.Silverlight.SCConfigurator.Common.Enums;

    /// <summary>
    /// Payload of EditorTabsheetTabSelected.
    /// </summary>
    public class TabSelectedEventArgs
    {
        public TabsheetTabType SelectedTabType { get; set; }
    }
}
