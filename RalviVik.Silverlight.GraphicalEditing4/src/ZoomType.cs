/*
 * Kinds of zoom request, including a default zoom and an explicit rate.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
    public enum ZoomType
    {
        ZoomIn, ZoomOut, ZoomToFitPage,
        ZoomToFitWidth, ZoomToDefault, ZoomToRate
    }
}
