namespace RalviVik.Silverlight.SmartConnectEditor
{
    using RalviVik.Silverlight.GraphicalEditing;

    /// <summary>A list (table) zone on the screenshot.</summary>
    public class ListZoneView : ZoneView
    {
    }
}
