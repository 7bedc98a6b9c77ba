/*
 * Names tooltip strings for the tools; most have a first and second row entry, the two add tools
 * only one.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
    public enum StringName {
        SelectTooltip,
        SelectTooltip_SecondRow,
        DeleteTooltip,
        DeleteTooltip_SecondRow,
        ZoomInTooltip,
        ZoomInTooltip_SecondRow,
        ZoomOutTooltip,
        ZoomOutTooltip_SecondRow,
        PanTooltip,
        PanTooltip_SecondRow,
        AddNodeTooltip,
        AddLinkTooltip
    }
}
