/*
 * A tool definition that also holds zoom settings: whether zooming is animated, the animation
 * duration in milliseconds, and whether the current zoom rate is shown. The ToolType comes from
 * the caller instead of being fixed by the class.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ZoomToolDefinition : ToolDefinition
	{
		private bool animateZooming;
		private int zoomAnimationDurationMS;
		private bool showCurrentZoomRate;

		public ZoomToolDefinition(ToolType type, string iconSource, bool animateZooming, int zoomDuration, bool showCurrentZoomRate)
			: base(type, iconSource)
		{
			this.animateZooming = animateZooming;
			// The duration is stored without any range check, and all three settings can be
			// changed later through their setters.
			this.zoomAnimationDurationMS = zoomDuration;
			this.showCurrentZoomRate = showCurrentZoomRate;
		}

		public bool AnimateZooming
		{
			get { return animateZooming; }
			set { animateZooming = value; }
		}

		public int ZoomAnimationDurationMS
		{
			get { return zoomAnimationDurationMS; }
			set { zoomAnimationDurationMS = value; }
		}

		public bool ShowCurrentZoomRate
		{
			get { return showCurrentZoomRate; }
			set { showCurrentZoomRate = value; }
		}
	}
}
