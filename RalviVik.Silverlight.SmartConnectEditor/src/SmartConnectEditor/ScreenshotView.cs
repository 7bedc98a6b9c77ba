namespace RalviVik.Silverlight.SmartConnectEditor
{
    using RalviVik.Silverlight.GraphicalEditing;

    /// <summary>The screenshot node beneath all other elements.</summary>
    public class ScreenshotView : NodeView
    {
        public ScreenshotView()
        {
            this.DefaultStyleKey = typeof(ScreenshotView);
        }
    }
}
