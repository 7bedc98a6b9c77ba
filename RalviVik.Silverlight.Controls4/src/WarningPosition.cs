/*
 * Placements of the warning popup relative to the element it annotates.
 */
namespace RalviVik.Silverlight.Controls4 {
    public enum WarningPosition {
        TopLeft,
        TopRight,
        Right,
        BottomRight,
        BottomLeft,
        Left
    }
}
