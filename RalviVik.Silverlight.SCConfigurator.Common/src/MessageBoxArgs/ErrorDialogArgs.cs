using System;

namespace RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs
{
    /// <summary>Arguments of the error dialog; Callback gets them back once the user answers.</summary>
    public class ErrorDialogArgs : MessageBoxBaseArgs
    {
        public Action<ErrorDialogArgs> Callback { get; set; }

        /// <summary>The error whose message the dialog shows as its secondary text.</summary>
        public Exception Exception { get; set; }
    }
}
