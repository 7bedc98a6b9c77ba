namespace RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs
{
    /// <summary>Arguments of the info notification.</summary>
    public class InfoDialogArgs : MessageBoxBaseArgs
    {
    }
}
