namespace RalviVik.Silverlight.SmartConnectEditor
{
    using RalviVik.Silverlight.GraphicalEditing;

    /// <summary>An anchor on the screenshot that locates the zones.</summary>
    public class SmartAnchorView : NodeView
    {
        public SmartAnchorView()
        {
            this.DefaultStyleKey = typeof(SmartAnchorView);
        }
    }
}
