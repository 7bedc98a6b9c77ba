/*
 * Carries the MessageBoxResult of a clicked button, the ChildWindow that showed it, and an untyped
 * Tag.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System.Windows;
    using System.Windows.Controls;

    public class MessageBoxButtonClickEventArgs
    {
        public MessageBoxResult MessageResult { get; set; }

        public ChildWindow Window { get; set; }

        public object Tag { get; set; }
    }
}
