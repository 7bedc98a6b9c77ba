namespace RalviVik.Silverlight.SmartConnectEditor
{
    using RalviVik.Silverlight.GraphicalEditing;

    /// <summary>An item zone on the screenshot: one recognized value.</summary>
    public class ItemZoneView : ZoneView
    {
    }
}
