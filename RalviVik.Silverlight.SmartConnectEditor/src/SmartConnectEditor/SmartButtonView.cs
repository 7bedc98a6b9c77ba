namespace RalviVik.Silverlight.SmartConnectEditor
{
    using RalviVik.Silverlight.GraphicalEditing;

    /// <summary>The SmartConnect button placed on the captured window.</summary>
    public class SmartButtonView : NodeView
    {
        public SmartButtonView()
        {
            this.DefaultStyleKey = typeof(SmartButtonView);
        }
    }
}
