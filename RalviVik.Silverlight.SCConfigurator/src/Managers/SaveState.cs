/*
 * Declares three save-state values: Close, None and StartNew.
 */
#region Using Directives


#endregion

namespace RalviVik.Silverlight.SCConfigurator.Managers
{
    public enum SaveState
    {
        Close,
        None,
        StartNew
    }



}
