namespace RalviVik.Silverlight.SmartConnectEditor
{
    using RalviVik.Silverlight.GraphicalEditing;

    /// <summary>Base of the zone views on the screenshot (item and list zones); a link starts at a zone.</summary>
    public abstract class ZoneView : NodeView
    {
        protected ZoneView()
        {
            this.DefaultStyleKey = typeof(ZoneView);
        }
    }
}
