namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System.Windows.Controls.Primitives;

    /// <summary>
    /// Payload of FieldsPanelScrolled: the scroll of the fields panel, the scroll bar as sender and the panel as original source.
    /// </summary>
    public class ScrollBarScrolledEventArgs
    {
        public ScrollEventArgs ScrollEventArgs { get; set; }

        public object sender { get; set; }

        public object OriginalSource { get; set; }
    }
}
