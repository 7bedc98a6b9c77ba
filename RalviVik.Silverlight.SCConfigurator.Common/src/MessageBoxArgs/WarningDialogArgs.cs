namespace RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs
{
    /// <summary>Arguments of the warning notification.</summary>
    public class WarningDialogArgs : MessageBoxBaseArgs
    {
    }
}
