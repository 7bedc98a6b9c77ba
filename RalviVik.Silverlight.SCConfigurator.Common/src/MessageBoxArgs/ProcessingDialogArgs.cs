namespace RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs
{
    /// <summary>Arguments of the processing notification.</summary>
    public class ProcessingDialogArgs : MessageBoxBaseArgs
    {
    }
}
