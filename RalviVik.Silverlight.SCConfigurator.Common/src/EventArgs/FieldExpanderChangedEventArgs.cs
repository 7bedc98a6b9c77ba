/*
 * Carries the sender of an expander change and whether it is expanded.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class FieldExpanderChangedEventArgs
    {
        public object Sender { get; set; }

        public bool IsExpanded { get; set; }
    }
}
