using System;

namespace RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs
{
    /// <summary>Arguments of the confirm dialog; Callback gets them back once the user answers.</summary>
    public class ConfirmDialogArgs : MessageBoxBaseArgs
    {
        public Action<ConfirmDialogArgs> Callback { get; set; }
    }
}
