using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// The busy indicator of a status bar: a running (indeterminate) progress bar; its owner shows
    /// it while a service call is in progress and hides it afterwards through its Visibility.
    /// </summary>
    public class ProcessingIndicator : ProgressBar
    {
        public ProcessingIndicator()
        {
            IsIndeterminate = true;
        }
    }
}
